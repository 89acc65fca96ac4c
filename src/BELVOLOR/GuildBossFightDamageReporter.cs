/*
 * Collects a record of damage and healing for each event between actors in a fight, then writes
 * them as a comma-separated text report with a boss summary line. Add and Save are marked
 * Conditional("Beta"), so their call sites are compiled out unless that symbol is defined. The
 * first Add after a Save, or the first ever, clears old entries using m_bInit. Save calls
 * SetFinalData to gather the boss HP figures and the team's total damage, logs a summary, and
 * writes one file under FightReports. It then resets m_bInit so the next Add starts fresh.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;
using MMLib;

namespace BELVOLOR
{
	/// <summary>
	/// 伤害统计，用于战斗分析
	/// </summary>
	public class GuildBossFightDamageReporter : HUSingleton<GuildBossFightDamageReporter>
	{
		/// <summary>
		/// This is false until the first Add. Save returns early while it is false and sets it back
		/// to false when done.
		/// </summary>
		protected Boolean m_bInit = false;

		protected Int32 m_nTotalDamage = 0;
		protected Int32 m_nFinalHP = 0;

		protected Int32 m_nInitHP = 0;
		protected Int32 m_nMaxHP = 0;
		/// <summary>
		/// Sums TotalDamage over TeamA of the current fight stats. It then copies start, current
		/// and max HP from the first SpecialBoss found among the enemy team's members.
		/// </summary>
		public void SetFinalData()
		{
			FightStats stats = HUSingleton<WorldManager>.Instance.CurrentFightStats;

			m_nTotalDamage = 0;
			foreach (HeroFightData heroFightData in stats.TeamA)
			{
				m_nTotalDamage += heroFightData.TotalDamage;
			}

			//获取BOSS的生命值
			foreach (var actor in HUSingleton<TeamManager>.Instance.EnemyTeam.Members)
			{
				// A null member ends the scan, leaving the three HP fields at whatever they held
				// before.
				if (actor == null)
					return;
				else if (actor is SpecialBoss)
				{
					m_nInitHP = actor.Attr.StartHpValue;
					m_nFinalHP = actor.Attr.HP;
					m_nMaxHP = actor.Attr.MaxHP;
					break;
				}
			}
		}

		public class FightProfilerEntity
		{
			public ECampType CampType;		//阵营
			public Int32 nCasterInstaneID;	//角色
			public Int32 nTargetInstanceID;	//受击目标

			public Int32 nTargetInitHP;		//血量
			public Int32 nTargetHP;		//血量
			public Int32 nTargetMaxHP;	//最大生命值
			public Int32 nTargetLastHP;	//事件发生前血量

			public Int32 nDamageValue;	//伤害
			public Int32 nHealValue;	//治疗

			public override string ToString()
			{
				StringBuilder strBuilder = new StringBuilder();
				// Ten fields in the order of the header Save writes. The eighth is nTargetLastHP -
				// nTargetHP; for example, 500 before and 380 after gives 120.
				strBuilder.Append(CampType + "," + nCasterInstaneID + "," + nTargetInstanceID + "," + nTargetInitHP + "," + nTargetMaxHP + "," + nTargetHP + "," + nTargetLastHP + "," + (nTargetLastHP - nTargetHP) + "," + nDamageValue + "," + nHealValue);
				return strBuilder.ToString();
			}
		}
		protected List<FightProfilerEntity> m_Entitys = new List<FightProfilerEntity>();

		[Conditional("Beta")]
		public void Add(Actor actor, Actor target, Int32 nDamage, Int32 nHeal)
		{
			// This is a lazy reset: the first record after a Save drops whatever the list still
			// holds.
			if (!m_bInit)
			{
				m_bInit = true;
				m_Entitys.Clear();
			}

			FightProfilerEntity entity = new FightProfilerEntity();

			entity.CampType = actor.CampType;
			entity.nCasterInstaneID = actor.nInstanceID;
			entity.nTargetInstanceID = target.nInstanceID;

			entity.nTargetInitHP = target.Attr.StartHpValue;  //初始血量
			entity.nTargetHP = target.Attr.HP;
			entity.nTargetMaxHP = target.Attr.MaxHP;
			entity.nTargetLastHP = target.Attr.LastHP;

			entity.nDamageValue = nDamage;
			entity.nHealValue = nHeal;

			m_Entitys.Add(entity);
		}

		[Conditional("Beta")]
		public void Save()
		{
			if (!m_bInit)
				return;

			UnityEngine.Debug.Log("<color=red>战斗伤害分析统计</color>");

			SetFinalData();

			// The percent remaining is final HP * 100 / max HP; for example, 2500 of 10000 gives
			// 25. The comparison pairs HP lost (init - final) with the summed team damage.
			UnityEngine.Debug.Log(string.Format("<color=red>初始血量:{0},最终血量:{1} / {2}%,伤害对比:{3} - > {4}</color>", m_nInitHP, m_nFinalHP, MathUtility.Round5Float((m_nFinalHP*100f) / m_nMaxHP), m_nInitHP-m_nFinalHP, m_nTotalDamage));

			// The /.. puts FightReports one level above the data folder; GetFullPath below
			// resolves it.
			string path = UnityEngine.Application.dataPath + "/../FightReports";
			if (!Directory.Exists(path))
			{
				Directory.CreateDirectory(path);
			}

			// The name has minute resolution and the writer opens with append false, so two saves
			// in the same minute overwrite one report.
			path = path + "/" + DateTime.Now.ToString("yyyyMMdd_HHmm") + ".txt";
			path = Path.GetFullPath(path);
			
			StringBuilder sb = new StringBuilder();
			sb.AppendLine(string.Format("BossData: {0}->{1}/{2}= {3}%  {4}<=> {5}", m_nInitHP, m_nFinalHP, m_nMaxHP, (m_nFinalHP*100f)/m_nMaxHP, m_nInitHP - m_nFinalHP, m_nTotalDamage));
			sb.AppendLine(string.Format("{0},{1},{2},{3},{4},{5},{6},{7},{8},{9}", "CampType", "Caster", "Target", "TargetInitHP", "TargetMaxHP", "TargetHP", "TargetLastHP", "HPDiff", "DamageValue", "HealValue"));
			foreach (FightProfilerEntity item in m_Entitys)
			{
				sb.AppendLine(item.ToString());
			}

			// Passing false writes the file without a byte-order mark.
			UTF8Encoding encoder = new UTF8Encoding(false);
			using (StreamWriter writer = new StreamWriter(path, false, encoder))
			{
				writer.Write(sb.ToString());
			}

			UnityEngine.Debug.Log(string.Format("<color=red>详细数据存放在: {0}</color>", path));

			// This re-arms the clear in Add; the entries stay in memory until the next Add.
			m_bInit = false;
		}
	}
}
