/*
 * When battle starts, gives the owner two buffs that ignore lifetime: one changes an attribute by
 * a percentage and the other by a flat value. It listens for gameplay messages from OnActivate to
 * OnDeactivate. RefreshBuff is virtual, so a subclass can change what is applied.
 */
using MMLib;

namespace BELVOLOR
{
    public class SkillModifyBuffToughness : BaseSkill
    {
        public override void OnActivate()
        {
            base.OnActivate();

            HUSingleton<WorldManager>.Instance.OnGameplayMsgEvent += GameplayMsgHandler;
        }

        public override void OnDeactivate()
        {
            base.OnDeactivate();

            HUSingleton<WorldManager>.Instance.OnGameplayMsgEvent -= GameplayMsgHandler;
        }

        public void GameplayMsgHandler(EGamplayMsg msg)
        {
            if (msg == EGamplayMsg.EnterBattle)
            {
                RefreshBuff();
            }
        }

        protected virtual void RefreshBuff()
        {
            // First buff: attribute type ValueIntArray[0] scaled by ValueIntArray[1] percent, so
            // 15 gives 0.15. nIgnoreLifeTime set to 1 drops its lifetime.
            var buff = HUSingleton<BuffManager>.Instance.AddBuffBySkill(Owner, Owner, this, Config.BuffArray[0]);
            if (buff != null)
            {
                buff.SetExtraParam(EStackIntParam.nAttrTypeValue, Config.ValueIntArray[0]);
                buff.SetExtraParam(EStackFloatParam.fAttrModifyRatio, Config.ValueIntArray[1] * 0.01f);
                buff.SetExtraParam(EStackIntParam.nIgnoreLifeTime, 1);
            };

            // Second buff: flat ValueIntArray[2] on attribute ValueIntArray[3], with the ratio set
            // to zero.
            buff = HUSingleton<BuffManager>.Instance.AddBuffBySkill(Owner, Owner, this, Config.BuffArray[1]);
            if (buff != null)
            {
                buff.SetExtraParam(EStackIntParam.nAttrModifyValue, Config.ValueIntArray[2]);
                buff.SetExtraParam(EStackIntParam.nAttrTypeValue, Config.ValueIntArray[3]);
                buff.SetExtraParam(EStackFloatParam.fAttrModifyRatio, 0);
                buff.SetExtraParam(EStackIntParam.nIgnoreLifeTime, 1);
            };
        }
    }
}
