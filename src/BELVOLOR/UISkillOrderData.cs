/*
 * Shared state for the skill-order popup. The popup sizes and fills the per-hero arrays on open,
 * each indexed the same as BaseHeroData, and reads them back when saving.
 */
using System.Collections.Generic;
using MMLib.UI;

namespace BELVOLOR
{
	public class UISkillOrderData : UIBaseData
	{
		public Dictionary<int,int> CurrentHeroPosData; //在SkillPosPopup被点保存时，CurrentHeroPosData传参
		public List<ITeamPosHero> BaseHeroData; //在SkillPosPopup中的SkillPosItems，根据该List刷新，根据当前SkillPosPopup中的heroId，以及该List，可确定各个英雄的position

		public bool[] InitEnable; //初始时TeamPosSkillList是否选中
		public bool[] SkillEnable; //当前TeamPosSkillList是否选中运转

		public int[] InitPosId; //Item被初始化时的position，{0,1,2,3,4...}
		public int[] CurrentPosId; //Item当前被拖动的position
		public int[] TargetPosId; //Item被拖动后被放下时的position
		public int DragIndex = -1; //拖动的TeamPosSkillList的Id

		/// <summary>
		/// Chooses which stored skill slot is read per hero and which save request runs.
		/// </summary>
		public TeamPosType Type;
		public TeamPosSourceType sourceType;
		public int sourcePara;
		public string sourceString;
		public int CurrentPetId;
	}
}
