/*
 * Turns a hero's combat attributes into an id-to-value map and carries before and after maps for
 * the attribute change popup, which compares them.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using MMLib;
using MMLib.UI;

namespace BELVOLOR
{
	public class UIAttriChangeDataHelper
	{
		/// <summary>
		/// Keys 1 to 11 are fixed per attribute; the popup casts these keys to AttriType to get
		/// display names, so the numbering must line up with that enum.
		/// </summary>
		public static Dictionary<int, int> HeroFightAttriInfo2Dic(HeroFightAttriInfo attriInfo)
		{
			Dictionary<int, int> retDic = new Dictionary<int, int>();
			retDic.Add(1, attriInfo.SysMaxHP);
			retDic.Add(2, attriInfo.SysPhyAttack);
			retDic.Add(3, attriInfo.SysMagicAttack);
			retDic.Add(4, attriInfo.SysArmour);
			retDic.Add(5, attriInfo.SysMagicResist);
			retDic.Add(6, attriInfo.SysDodgeValue);
			retDic.Add(7, attriInfo.SysHitValue);
			retDic.Add(8, attriInfo.SysCritValue);
			retDic.Add(9, attriInfo.SysAntiCritValue);
			retDic.Add(10, attriInfo.SysCritHurtValue);
			retDic.Add(11, attriInfo.ExtraAttackSpeed);

			return retDic;
		}
	}
	/// <summary>
	/// Two snapshots made by HeroFightAttriInfo2Dic; the popup shows now minus pre for each key.
	/// </summary>
	public class UIAttriChangeData : UIBaseData
	{
		public Dictionary<int, int> attriInfoNow;
		public Dictionary<int, int> attriInfoPre;
		
	}
	
}
