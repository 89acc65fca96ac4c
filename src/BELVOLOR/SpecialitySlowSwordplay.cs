/*
 * At battle start the owner gets two buffs, both with lifetime 0 and set up once per BattleStart
 * message. The first subtracts a flat ValueIntArray[0] from the attribute type chosen by
 * ValueIntArray[1], and the second scales by ValueIntArray[2] percent.
 */
namespace BELVOLOR
{
    public class SpecialitySlowSwordplay : BaseSkill
    {
        public override void OnActivate()
        {
            base.OnActivate();
            MMLib.HUSingleton<WorldManager>.Instance.OnGameplayMsgEvent += GameplayMsgHandler;
        }

        public override void OnDeactivate()
        {
            base.OnDeactivate();
            MMLib.HUSingleton<WorldManager>.Instance.OnGameplayMsgEvent -= GameplayMsgHandler;
        }
        
        protected void GameplayMsgHandler(EGamplayMsg msg)
        {
            if (EGamplayMsg.BattleStart != msg) return;

            BuffStackData addData = MMLib.HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, m_Owner, this,
                    Config.BuffArray[0]);
            if (addData != null)
            {
                // This is a flat penalty with a zero ratio: ValueIntArray[0] = 50 stores -50.
                addData.SetExtraParam(EStackIntParam.nAttrModifyValue, (-Config.ValueIntArray[0]));
                addData.SetExtraParam(EStackFloatParam.fAttrModifyRatio, 0);
                addData.SetExtraParam(EStackIntParam.nAttrTypeValue, Config.ValueIntArray[1]);
                addData.SetExtraParam(EStackIntParam.nLifeTime, 0);
            }

            // This runs even if the first add returned null, since the variable is only reused.
            addData = MMLib.HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, m_Owner, this,
                 Config.BuffArray[1]);
            if (addData != null)
            {
                addData.SetExtraParam(EStackIntParam.nAttrModifyValue, 0);
                // This is a ratio with a zero flat value: ValueIntArray[2] = 25 gives 0.25.
                addData.SetExtraParam(EStackFloatParam.fAttrModifyRatio, Config.ValueIntArray[2]*0.01f);
                addData.SetExtraParam(EStackIntParam.nLifeTime, 0);
            }
        }
    }
}
