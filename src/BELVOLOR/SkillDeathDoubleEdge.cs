/*
 * Channelled multi-hit skill that grants its owner control immunity while channelling.
 * OnSpellStart resets the counters, turns on ControllImmune once, reads the hit cap and the
 * interval from config, and lands the first hit itself. OnChanneling then adds each frame delta to
 * a timer and lands another hit whenever the timer passes the interval, until the target dies or
 * the cap is reached. Each of these hits may also slow the target. OnChannelBreak and
 * OnChannelFinish remove the immunity only if OnSpellStart granted it.
 */
using MMLib;
using TrueSync;

namespace BELVOLOR
{
	/// <summary>
	/// 技能_临渊-玩家无敌
	/// </summary>
	public class SkillDeathDoubleEdge : BaseSkill
	{
		/// <summary>
		/// Hits landed in the current cast; the hit fired in OnSpellStart counts, so a cap of 3
		/// gives one opening hit plus two channelled hits.
		/// </summary>
		protected int m_nAttackCounter;

		protected int m_nIntervalTimer;

		/// <summary>
		/// True while this skill holds ControllImmune on the owner, so enable and disable each run
		/// once per grant.
		/// </summary>
		protected bool m_bBeginAttack = false;

		protected int m_nMaxAttackCount;
        protected int m_nIntervalTime;

        /// <summary>
        /// 技能启动
        /// </summary>
        public override void OnSpellFxStart()
		{
			// 特效
			base.OnSpellFxStart();
			HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, m_Owner, Config.EffectArray[0]);
		}

		/// <summary>
		/// 法术开始
		/// </summary>
		public override void OnSpellStart()
		{
			// DT伤害
			base.OnSpellStart();
			m_nAttackCounter = 0;
			m_nIntervalTimer = 0;

			// 免疫控制状态
			if(!m_bBeginAttack)
			{
				m_Owner.Attr.EnableBuffStatus(EBuffStatus.ControllImmune);
				m_bBeginAttack = true;
			}

			// Read at every spell start, so OnChanneling always compares against the current
			// config.
			m_nMaxAttackCount = Config.ValueIntArray[0];
            m_nIntervalTime = Config.ValueIntArray[1];

			// fire attack
			m_nAttackCounter++;
			HUSingleton<DamageManager>.Instance.DoHurt(m_Owner, Target, Config.SkillHurtPercent, Config.HurtType, EHurtBy.Skill);
			HUSingleton<AudioManager>.Instance.Play(Config.SoundArray[0]);
		}

        /// <summary>
        /// 正在吟唱
        /// </summary>
        /// <param name="nFrameDelta"></param>
        public override void OnChanneling(int nFrameDelta)
        {
			base.OnChanneling(nFrameDelta);
			if (Target.IsLogicDeath())
			{
				return;
			}
			// Once the cap is reached, later frames only advance the base channel and add no
			// damage.
			if (m_nAttackCounter >= m_nMaxAttackCount)
			{
				return;
			}
			m_nIntervalTimer += nFrameDelta;
			// The test is strict and the overshoot is carried over. With an interval of 300 and
			// deltas of 100, the timer reads 100, 200, 300 and then 400, so the hit fires and 100
			// remains for the next hit.
			if (m_nIntervalTimer > m_nIntervalTime)
			{
				// fire attack
				m_nIntervalTimer -= m_nIntervalTime;
				m_nAttackCounter++;
				HUSingleton<DamageManager>.Instance.DoHurt(m_Owner, Target, Config.SkillHurtPercent, Config.HurtType, EHurtBy.Skill);
				HUSingleton<AudioManager>.Instance.Play(Config.SoundArray[0]);

				// 每次攻击有概率给受击目标上减移速buff
				if (RandomMaker.FrameRandomer.FastRand(0, 100) < Config.ValueIntArray[2])
				{
					// ValueIntArray[2] is the percentage threshold compared with FastRand(0, 100).
					// A failed roll adds no buff, and a null result from AddBuffBySkill skips the
					// parameters.
					BuffStackData data = HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, Target, this, Config.BuffArray[0]);
					if (data != null)
					{
						data.SetExtraParam(EStackIntParam.nAttrModifyValue, 0);
						// The ratio is negated to make a reduction; for example, 20 becomes -0.2.
						data.SetExtraParam(EStackFloatParam.fAttrModifyRatio, -Config.ValueIntArray[3] * 0.01f);
						data.SetExtraParam(EStackIntParam.nAttrTypeValue, Config.ValueIntArray[4]);
						data.SetExtraParam(EStackIntParam.nLifeTime, Config.ValueIntArray[5]);
					}
				}
			}
		}

		/// <summary>
		/// 吟唱被打断
		/// </summary>
		public override void OnChannelBreak()
		{
            // 释放控制状态
            base.OnChannelBreak();
			if (m_bBeginAttack)
			{
				// Immunity is removed on break as well as on finish, so an interrupted channel
				// does not leave the owner immune.
				m_Owner.Attr.DisableBuffStatus(EBuffStatus.ControllImmune);
				m_bBeginAttack = false;
			}
		}

		/// <summary>
		/// 吟唱完成
		/// </summary>
		public override void OnChannelFinish()
		{
            // 释放控制状态
            base.OnChannelFinish();
			if(m_bBeginAttack)
			{
				m_Owner.Attr.DisableBuffStatus(EBuffStatus.ControllImmune);
				m_bBeginAttack = false;
			}
		}
	}
}
