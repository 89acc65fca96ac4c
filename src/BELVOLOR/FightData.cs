/*
 * Keeps per-fight damage and healing totals for two sides. FightStats.Initialize records the host
 * team as TeamA and the enemy team as TeamB, with one entry per non-null member plus one pet entry
 * per side. AddStatsData then adds an actor's numbers to the entry whose ActorInfo or PetInfo
 * matches. The GetTotal methods sum a side's heroes and pet.
 */
using System.Collections.Generic;
using System.Text;
namespace BELVOLOR
{
    public class HeroFightData
    {
        public IActorInfo ActorInfo;
        public int TotalDamage = 0;
        public int TotalHeal = 0;
        /// <summary>
        /// Defaults to 1 but is overwritten with the actor's Attr.Level by CreateFightData.
        /// </summary>
        public int Level = 1;
    }

    public class PetFightData
    {
        public IPetInfo PetInfo;
        public int TotalHeal = 0;
        public int TotalDamage = 0;
    }
    public class FightStats
    {
        /// <summary>
        /// Set by Initialize and null until then, which AddStatsData and the total methods check
        /// for.
        /// </summary>
        public List<HeroFightData> TeamA { get; protected set; }
        public List<HeroFightData> TeamB { get; protected set; }
        public EFightTag FightTagA { get; protected set; }
        public EFightTag FightTagB { get; protected set; }


        //宠物数据
        public PetFightData TeamAPet { get; protected set; }
        public PetFightData TeamBPet { get; protected set; }

        public void Initialize(BaseTeam localHostTeam, BaseTeam enemyTeam, EFightTag fightTagA, EFightTag fightTagB)
        {
            // A capacity of 5 is only an initial size, so larger teams still fit.
            TeamA = new List<HeroFightData>(5);
            TeamB = new List<HeroFightData>(5);
            FightTagA = fightTagA;
            FightTagB = fightTagB;
            //TeamA
            foreach (var member in localHostTeam.Members)
            {
                if (member == null)
                    continue;
                HeroFightData data = CreateFightData(member);
                TeamA.Add(data);
            }
            //TeamB
            foreach (var member in enemyTeam.Members)
            {
                if (member == null)
                    continue;
                HeroFightData data = CreateFightData(member);
                TeamB.Add(data);
            }
            //Pet
            TeamAPet = new PetFightData();
            TeamBPet = new PetFightData();
            if (localHostTeam.Pet != null) 
            {
                TeamAPet.PetInfo = localHostTeam.Pet.PetInfo;   
            }
            if (enemyTeam.Pet != null)
            {
                TeamBPet.PetInfo = enemyTeam.Pet.PetInfo;
            }
        }

        private HeroFightData CreateFightData(Actor member)
        {
            // Keeps the ActorInfo that AddStatsData later compares against, plus the level at
            // creation time.
            return new HeroFightData { ActorInfo = member.ActorInfo, Level = member.Attr.Level };
        }

        public void AddStatsData(Actor actor, int nDamage, int nHeal)
        {
            // Calls made before Initialize are ignored.
            if (TeamA == null || TeamB == null)
                return;
            // Pets are matched against each side's PetInfo with ==; a pet matching neither side is
            // not counted.
            if (actor is Pet)
            {
                var pet = actor as Pet;
                //Pet
                if (TeamAPet.PetInfo == pet.PetInfo)
                {
                    this.TeamAPet.TotalDamage += nDamage;
                    this.TeamAPet.TotalHeal += nHeal;
                }
                else if (TeamBPet.PetInfo == pet.PetInfo)
                {
                    this.TeamBPet.TotalDamage += nDamage;
                    this.TeamBPet.TotalHeal += nHeal;
                }
            }
            else
            {
                //TeamA
                foreach (var v in TeamA)
                {
                    if (v.ActorInfo == actor.ActorInfo)
                    {
                        v.TotalDamage += nDamage;
                        v.TotalHeal += nHeal;
                        return;
                    }
                }
                //TeamB
                foreach (var v in TeamB)
                {
                    if (v.ActorInfo == actor.ActorInfo)
                    {
                        v.TotalDamage += nDamage;
                        v.TotalHeal += nHeal;
                        return;
                    }
                }
            }
        }

        public string ToDescription()
        {
            StringBuilder builder = new StringBuilder();
            builder.AppendLine("TeamA");
            foreach (var v in TeamA)
            {
                // Pet totals are not part of this text.
                builder.AppendFormat("{0}/{1} Damage:{2} Heal:{3}\r\n", v.ActorInfo, v.Level, v.TotalDamage, v.TotalHeal);
            }
            builder.AppendLine("TeamB");
            foreach (var v in TeamB)
            {
                builder.AppendFormat("{0}/{1} Damage:{2} Heal:{3}\r\n", v.ActorInfo, v.Level, v.TotalDamage, v.TotalHeal);
            }
            return builder.ToString();
        }

        public int GetTotalDamage(bool bIsTeamA)
        {
            int totalDamage = 0;
            // Example: TeamA heroes with 100 and 250 damage and a pet with 50 give 400. Before
            // Initialize every list is null and the result is 0.
            if (bIsTeamA) 
            {
                if (TeamA != null) 
                {
                    foreach (var v in TeamA)
                    {
                        totalDamage += v.TotalDamage;
                    }
                }

                if (TeamAPet != null) 
                {
                    totalDamage += TeamAPet.TotalDamage;
                }
            }
            else 
            {
                if (TeamB != null)
                {
                    foreach (var v in TeamB)
                    {
                        totalDamage += v.TotalDamage;
                    }
                } 
                if (TeamBPet != null) 
                {
                    totalDamage += TeamBPet.TotalDamage;
                }
            }
            return totalDamage;
        }

        public int GetTotalHeal(bool bIsTeamA)
        {
            // Works like GetTotalDamage, summing TotalHeal for the chosen side's heroes and then
            // its pet.
            int totalHeal = 0;
            if (bIsTeamA)
            {
                if (TeamA != null)
                {
                    foreach (var v in TeamA)
                    {
                        totalHeal += v.TotalHeal;
                    }
                }
                if (TeamAPet != null)
                {
                    totalHeal += TeamAPet.TotalHeal;
                }
            }
            else
            {
                if (TeamB != null)
                {
                    foreach (var v in TeamB)
                    {
                        totalHeal += v.TotalHeal;
                    }
                }
                if (TeamBPet != null)
                {
                    totalHeal += TeamBPet.TotalHeal;
                }
            }
            return totalHeal;
        }
    }
}
