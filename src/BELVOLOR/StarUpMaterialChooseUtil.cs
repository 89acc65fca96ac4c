/*
 * Holds the data for a star-up material selection popup: a scroll-row item that pairs a hero with
 * a chosen flag, the popup's temporary selection state, and a refresh message that carries the
 * chosen hero IDs for a material.
 */
using MMLib;
using MMLib.UI;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using static BELVOLOR.HeroFilterButtonUI;

namespace BELVOLOR
{
    public class StarUpMaterialHeroItemLoopData : LoopScrollBaseData
    {
        public HeroInfo HeroData;
        public bool IsChosen;
        /// <summary>
        /// The ic argument becomes IsChosen.
        /// </summary>
        public StarUpMaterialHeroItemLoopData(HeroInfo heroData,bool ic)
        {
            HeroData = heroData;
            IsChosen = ic;
        }
    }

    public class HeroStarUpMaterialChoosePopupUIData : UIBaseData
    {
        //不会送到逻辑的零时数据
        public int matID;
        public int needNum;
        public List<int> originSelectHeroIDList = new List<int>();
        public List<HeroInfo> allValidHero = new List<HeroInfo>();
        public List<int> currentSelectHeroIDList = new List<int>();
        public List<StarUpMaterialHeroItemLoopData> loopDataList = new List<StarUpMaterialHeroItemLoopData>();

    }

    public class CheckMaterialListEventArgs : MMMessageEventArgs
    {
        public List<int> chooseHeroList;
        public int matID;
        /// <summary>
        /// Every instance passes Constant.UIToUI_Refresh to the base. infoList is kept by
        /// reference, so later changes to that list show through chooseHeroList.
        /// </summary>
        public CheckMaterialListEventArgs(int msgId, List<int> infoList,int id) : base(msgId, Constant.UIToUI_Refresh)
        {
            chooseHeroList = infoList;
            matID = id;
        }
    }
}
