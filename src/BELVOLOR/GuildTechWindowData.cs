/*
 * Holds the guild tech window's state and rebuilds its per-line lists from the guild's tech
 * definitions and the player's learned levels. UpdateData replaces both lists with new ones. It
 * sorts each tech into the major list or the country list by TechType and groups it by TechLineID.
 * currentTech is carried across rebuilds by matching its UID.
 */
using DG.Tweening;
using MMLib;
using MMLib.UI;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace BELVOLOR
{
    public class GuildTechWindowData : UIBaseData
    {
        public List<GuildTechLineItemData> MajorTechLineDataList = new List<GuildTechLineItemData>();
        public List<GuildTechLineItemData> CountryTechLineDataList = new List<GuildTechLineItemData>();
        public bool isInNationPage = true;
        public GuildTechItemData currentTech;
        public void UpdateData()
        {
            MajorTechLineDataList = new List<GuildTechLineItemData>();
            CountryTechLineDataList = new List<GuildTechLineItemData>();
            // Items join their line in GuildTechInfoList order, which is the index order the line
            // view uses. A line entry is created the first time one of its techs appears.
            foreach (GuildTechInfo techInfo in HUSingleton<GuildManager>.Instance.GuildTechInfoList)
            {
                // A tech with no entry in GuildTechData stays at level 0.
                int techLevel = 0;
                User.Me.GuildTechData.TryGetValue(techInfo.TechUId, out techLevel);
                GuildTechItemData techData = new GuildTechItemData(techInfo.TechUId, techInfo.TechLineID, techLevel, (currentTech != null && (techInfo.TechUId == currentTech.TechUID)), techInfo.OrderId);
                // currentTech is swapped for the fresh object with the same UID, so later
                // selection changes land on the data the rebuilt lists hold.
                if(currentTech != null && techInfo.TechUId == currentTech.TechUID)
                {
                    currentTech = techData;
                }
                if (techInfo.TechType == 1)
                {
                    GuildTechLineItemData techLineData = MajorTechLineDataList.FindInternal<GuildTechLineItemData>((GuildTechLineItemData t) => { return t.TechLineID == techInfo.TechLineID; });
                    if (techLineData != null)
                    {
                        techLineData.TechItemDataList.Add(techData);
                    }
                    else
                    {
                        GuildTechLineItemData newTechLineData = new GuildTechLineItemData();
                        newTechLineData.TechLineID = techInfo.TechLineID;
                        newTechLineData.TechItemDataList.Add(techData);
                        MajorTechLineDataList.Add(newTechLineData);
                    }
                }
                else
                {
                    GuildTechLineItemData techLineData = CountryTechLineDataList.FindInternal<GuildTechLineItemData>((GuildTechLineItemData t) => { return t.TechLineID == techInfo.TechLineID; });
                    if (techLineData != null)
                    {
                        techLineData.TechItemDataList.Add(techData);
                    }
                    else
                    {
                        GuildTechLineItemData newTechLineData = new GuildTechLineItemData();
                        newTechLineData.TechLineID = techInfo.TechLineID;
                        newTechLineData.TechItemDataList.Add(techData);
                        CountryTechLineDataList.Add(newTechLineData);
                    }
                }
            }
        }
    }
}
