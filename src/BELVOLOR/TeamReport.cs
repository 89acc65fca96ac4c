/*
 * Plain data carriers: a TeamReport holds a list of TeamMemberData, each pairing a user hero ID
 * with that hero's combat statistics.
 */
using System.Collections.Generic;
using UnityEngine;

namespace BELVOLOR
{
	public class TeamMemberData
	{
		public int nUserHeroId;
		public int MaxHP;
		public int PhysicAttack;
		public int MagicAttack;
		public int Armour;
		public int MagicRegist;
		public int HitValue;
		public int DodgeValue;
		public int CritValue;
		public int AntiCritValue;
		public int CritHurtValue;
		public int ExtraAttackSpeed;
		public float BaseAttackTime;
	}
	
	public class TeamReport
	{
		public List<TeamMemberData> Datas;
	}
}
