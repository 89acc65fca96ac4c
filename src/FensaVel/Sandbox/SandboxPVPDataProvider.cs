/*
 * Supplies battle setup data read from the sandbox blackboard under fixed string keys: the hero
 * arrays for both sides, fortress skill arrays A and B, and pets A and B. GetRandomSeed decides
 * the seed on every call and stores it in a field, so GetCurrentRandomSeed repeats the last
 * decided seed, or 0 before any call.
 */
using System;
using BELVOLOR;

namespace FensaVel.Sandbox
{
    public class SandboxPVPDataProvider : IPVPData
    {
        public IActorInfo[] GetMyHeroes()
        {
            return SandboxGame.BlackBoard.GetInfo<IActorInfo[]>("SandboxMyHeroes");
        }

        public IActorInfo[] GetOpponentHeroes()
        {
            return SandboxGame.BlackBoard.GetInfo<IActorInfo[]>("SandboxOppoHeroes");
        }

        public IPetInfo GetMyPet()
        {
            return null;
        }

        public IPetInfo GetEnemyPet()
        {
            return null;
        }

        protected int m_nCurrentRandomSeed = 0;
        
        public int GetRandomSeed()
        {
            var isAutoRandom = SandboxGame.BlackBoard.GetInfo<bool>("SandboxIsAutoRandom");
            if (isAutoRandom)
            {
                // Unity's integer Range excludes its upper bound, so the seed lies between 0 and
                // int.MaxValue - 1. With auto random off, the stored blackboard value is returned
                // on every call.
                m_nCurrentRandomSeed = UnityEngine.Random.Range(0, int.MaxValue);
            }
            else
            {
                m_nCurrentRandomSeed = SandboxGame.BlackBoard.GetInfo<int>("SandboxRandomNum");
            }
            return m_nCurrentRandomSeed;
        }

        public int GetCurrentRandomSeed()
        {
            return m_nCurrentRandomSeed;
        }

        public ISkillInfo[] GetFortressA()
        {
            return SandboxGame.BlackBoard.GetInfo<ISkillInfo[]>("SandboxFortressA");
        }

        public ISkillInfo[] GetFortressB()
        {
            return SandboxGame.BlackBoard.GetInfo<ISkillInfo[]>("SandboxFortressB");
        }

        public IPetInfo GetPetA()
        {
            return SandboxGame.BlackBoard.GetInfo<IPetInfo>("SandboxPetA");
        }

        public IPetInfo GetPetB()
        {
            return SandboxGame.BlackBoard.GetInfo<IPetInfo>("SandboxPetB");
        }
    }
}
