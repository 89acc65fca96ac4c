/*
 * Holds the state for a hero team recommendation popup: current page, entries and their loop
 * cells, the hero, and comment and upload flags; heroNeedLevel defaults to 100.
 */
using System.Collections.Generic;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using MMLib;
using MMLib.UI;

namespace BELVOLOR
{
    public class HeroTeamRecPopupData : UIBaseData
    {
        public int curPage;
        public List<TeamRecItemData> recDataList = new List<TeamRecItemData>();
        public List<TeamRecItemLoopData> recItemLoopData = new List<TeamRecItemLoopData>();
        public HeroInfo hero;
        public int heroNeedLevel = 100;
        public bool isCommentedToday;
        public bool canUpload;
    }
    
}
