/*
 * On each cast, stacks one buff on its own owner a configured number of times, tagging every stack
 * with an effect ID and a second fixed value.
 */
using UnityEngine;
using MMLib;
namespace BELVOLOR
{
	public class SkillDragonBallGuard : BaseSkill
	{
		protected bool m_bAddControllImmuneState = false;

		//激活被动技能。
		public override void OnActivate()
		{
			base.OnActivate();
		}

		//取消激活被动技能。
		public override void OnDeactivate()
		{
			base.OnDeactivate();
		}

		//释放该技能
		public override void OnSpellStart()
		{
			base.OnSpellStart();
			RefreshBuff();
		}

		/// <summary>
		/// Adds ValueIntArray[0] stacks; zero or less adds none.
		/// </summary>
		private void RefreshBuff()
		{
			//加宝石buff
			for (int index = Config.ValueIntArray[0], i = 0; i < index; ++i)
			{
				BuffStackData data = HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, m_Owner, this, Config.BuffArray[0]);
				if (data != null)
				{
					data.SetExtraParam(EStackIntParam.nExtraValue1, Config.EffectArray[0]);
					data.SetExtraParam(EStackIntParam.nExtraValue2, 5);
				}
			}
		}
	}
}
