/*
 * Holds the data passed between the hero-choice popup and its scroll cells: the data for each row,
 * the popup's selection state, and the event args a clicked cell posts on the "Fortress_U2U"
 * channel.
 */
using MMLib;
using System.Collections.Generic;
using DG.Tweening;
using MMLib.UI;
using UnityEngine;
using UnityEngine.UI;

#pragma warning disable
namespace BELVOLOR
{
	public class FortressChooseHeroItemUI : FortressCommonChooseHeroItemUI
	{
		/// <summary>
		/// One shared instance renders every cell; ReloadContent rebinds its fields to each cell in
		/// turn, so they reflect only the last cell bound.
		/// </summary>
		public static FortressChooseHeroItemUI Instance = new FortressChooseHeroItemUI();
	}

	public class FortressChooseHeroItemLoopData : LoopScrollBaseData
	{
		public FortressHeroInfo HeroData;
		public bool IsChosen;

		public FortressChooseHeroItemLoopData(FortressHeroInfo heroData, bool ic)
		{
			HeroData = heroData;
			IsChosen = ic;
		}
	}

	public class FortressChooseHeroPopupUIData : UIBaseData
	{
		public List<FortressHeroInfo> AllValidHero = new List<FortressHeroInfo>();
		/// <summary>
		/// Holds FortressUserHeroId values; the popup stops adding ids once the count reaches
		/// NeedNum.
		/// </summary>
		public List<int> CurrentSelectHeroIdList = new List<int>();
		public int NeedNum;
		public List<FortressChooseHeroItemLoopData> LoopDataList = new List<FortressChooseHeroItemLoopData>();
	}

    // 记录当前滚动列表点击的对象的唯一ID和对象的类型
    public class FortressChooseScrollItemEventArgs : MMMessageEventArgs
    {
		public FortressOptionType type;
        public int chooseID;

        public FortressChooseScrollItemEventArgs(int msgId, int id, FortressOptionType chooseType) : base(msgId, "Fortress_U2U")
        {
	        chooseID = id;
	        type = chooseType;
        }
    }
}
