/*
 * Passive that triggers itself when the owner's HP drops below a threshold. It listens to
 * ActorManager's global HP-change event and filters for the owner, a living owner and a skill that
 * is not in cooldown. It then calls OnSpellStart, which adds three self-buffs sharing the lifetime
 * ValueIntArray[4] and plays a sound.
 */
using MMLib;

namespace BELVOLOR
{
	/// <summary>
	/// 技能-猩红之眼
	/// </summary>
	public class SkillPassiveScarletEye : BaseSkill
	{
		/// <summary>
		/// 技能激活
		/// </summary>
		public override void OnActivate()
		{
			base.OnActivate();
			// This is a global event that fires for every actor, so the handler must filter by
			// owner.
			HUSingleton<ActorManager>.Instance.OnChangeHPEvent += OnChangeHP;
		}

		/// <summary>
		/// 技能注销
		/// </summary>
		public override void OnDeactivate()
		{
			base.OnDeactivate();
			HUSingleton<ActorManager>.Instance.OnChangeHPEvent -= OnChangeHP;
		}

		protected void OnChangeHP(Actor actor)
		{
			// Changes to any other actor's HP are ignored.
			if (actor != m_Owner)
			{
				return;
			}
			if (actor.IsLogicDeath())
			{
				return;
			}
			if(IsEnableStatus(ESkillStatus.SkillInCD))
			{
				// 技能CD中
				return;
			}
			// The float casts avoid integer division. For example, HP 300 of 1000 gives 30, which
			// triggers when ValueIntArray[0] is above 30, such as 35.
			if ((float)actor.Attr.HP / (float)actor.Attr.MaxHP * 100 < Config.ValueIntArray[0])
			{
				OnSpellStart();
			}
		}

		/// <summary>
		/// 法术开始
		/// </summary>
		public override void OnSpellStart()
		{
			// 在持续时间内增加攻击力
			base.OnSpellStart();
			BuffStackData data = HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, m_Owner, this, Config.BuffArray[0]);
			if (data != null)
			{
				data.SetExtraParam(EStackIntParam.nAttrModifyValue, Config.ValueIntArray[1]);
				data.SetExtraParam(EStackIntParam.nAttrTypeValue, Config.ValueIntArray[2]);
				data.SetExtraParam(EStackFloatParam.fAttrModifyRatio, 0f);
				data.SetExtraParam(EStackIntParam.nLifeTime, Config.ValueIntArray[4]);
			}
			data = HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, m_Owner, this, Config.BuffArray[1]);
			if (data != null)
			{
				// ValueIntArray[3] is a percentage turned into a damage-modify ratio.
				data.SetExtraParam(EStackFloatParam.fDamageModifyRatio, Config.ValueIntArray[3] * 0.01f);
				data.SetExtraParam(EStackIntParam.nLifeTime, Config.ValueIntArray[4]);
			}
			// 死亡时复活
			data = HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, m_Owner, this, Config.BuffArray[2]);
			if (data != null)
			{
				data.SetExtraParam(EStackIntParam.nLifeTime, Config.ValueIntArray[4]);
			}

			HUSingleton<AudioManager>.Instance.Play(Config.SoundArray[0]);
		}
	}
}
