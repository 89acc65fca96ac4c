/*
 * Links battle results to the verify path. The VerifyManager singleton listens on "Battle2Verify"
 * and forwards events with MsgId 0 to CS2VSHandler.PushVerifyResult2GS. The event-args classes
 * carry battle setup data on "Verify2Battle" and the result, a fight id and a winner, on
 * "Battle2Verify".
 */
namespace BELVOLOR
{
    using MMLib;
    using System.Runtime.CompilerServices;

    public class VerifyManager : HUSingleton<VerifyManager>
    {
        private bool _isInit;

        private void HandleBattle2VerifyMsg(object sender, MMMessageEventArgs e)
        {
            // VerifyBattleEndEventArgs is built with MsgId 0, so it passes this check. The as-cast
            // yields null for any other args type that carries id 0.
            if (e.MsgId == 0)
            {
                CS2VSHandler.PushVerifyResult2GS(e as VerifyBattleEndEventArgs);
            }
        }

        public void Initialize()
        {
            // On a repeat call the listener is removed first, so the handler stays registered only
            // once. Delegates built from the same method and instance compare equal, which lets
            // RemoveListener match it.
            if (this._isInit)
            {
                this.ResetParams();
            }
            HUSingleton<MMMessageSystem>.Instance.AddListener(new MMMessageSystem.MMMessageDeleate(this.HandleBattle2VerifyMsg), "Battle2Verify");
            this._isInit = true;
        }

        private void ResetParams()
        {
            HUSingleton<MMMessageSystem>.Instance.RemoveListener(new MMMessageSystem.MMMessageDeleate(this.HandleBattle2VerifyMsg), "Battle2Verify");
        }
    }

    public class VerifyBattleEventArgs : MMMessageEventArgs
    {
        public VerfifyData BattleData;

        public VerifyBattleEventArgs(VerfifyData data) : base(0, "Verify2Battle")
        {
            this.BattleData = data;
        }
    }

    public class VerifyBattleEndEventArgs : MMMessageEventArgs
    {
        public int FightUId;
        public string Winner;

        public VerifyBattleEndEventArgs(int fightUId, string winner) : base(0, "Battle2Verify")
        {
            this.FightUId = fightUId;
            this.Winner = winner;
        }
    }

    public class VerfifyData
    {
        public int FightId;
        public IActorInfo[] TeamAHeroes;
        public IActorInfo[] TeamBHeroes;
        public int RandomSeed;
    }
}
