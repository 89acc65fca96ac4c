/*
 * Data for one hero cell in the looping list: the template, the level shown, and flags for team
 * membership and resonance styling.
 */
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.UI;
namespace BELVOLOR
{
	public class UIBaseHeroLoopScrollData : LoopScrollBaseData
	{
		public HeroInfoTemplate HeroTemplate;
		public bool IsInTeam;
		public int Level;
		public bool IsResonance;

		public UIBaseHeroLoopScrollData(HeroInfoTemplate template, int level, bool isInTeam, bool isResonance)
		{
			this.HeroTemplate = template;
			this.IsInTeam = isInTeam;
			this.Level = level;
			this.IsResonance = isResonance;
		}
	}
}
