/*
 * Holds the state of the hero-selection popup for one king task: the task, the heroes picked so
 * far, the candidate heroes, the list row data and a country filter.
 */
using System.Collections.Generic;
using MMLib;
using MMLib.UI;

namespace BELVOLOR
{
    public class KingTaskSelectHeroPopupData : UIBaseData
    {
        public KingTaskData CurrentTaskData;

        public List<HeroInfo> SelectedHeroInfoList = new List<HeroInfo>();
        public List<HeroInfo> ValidHeroInfoList = new List<HeroInfo>();
        public SelectTaskHeroItemLoopData[] loopSourceData;
        public HeroCountryType ChooseType;
        /// <summary>
        /// Assumes slots are filled in order from 0. For example, with NeedHeroNum 3 and two heroes
        /// selected it returns 2; with three or more selected, or NeedHeroNum 0, it returns -1.
        /// </summary>
        public int NextEmptyPositonID
        {
            get
            {
                for (int i = 0; i < CurrentTaskData.NeedHeroNum; i++)
                {
                    if (i > (SelectedHeroInfoList.Count - 1))
                    {
                        return i;
                    }
                }
                return -1;
            }
        }
    }
}
