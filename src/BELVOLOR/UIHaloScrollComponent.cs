/*
 * Shows a horizontal looping list of halo icons for team selection. Initialize sets the cell
 * prefab and a pool of 10. CreatHalos builds one unlit data entry per HaloInfo and fills the
 * cells. RefreshHaloPanel resubmits the same entries and refills the list. Each visible cell is
 * drawn by HaloDataHandler through the shared UIHaloItem instance.
 */
using System.Collections.Generic;
using System.Linq;
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.UI;

namespace BELVOLOR
{
    public class UIHaloScrollComponent : DecorateMono
    {
        private LoopHorizontalScrollRect _halosRect;

        protected override void Initialize()
        {
            base.Initialize();

            _halosRect = gameObject.GetComponent<LoopHorizontalScrollRect>();
            _halosRect.prefabSource = new LoopScrollPrefabSource()
            {
                prefabName = "Assets/Contents/Prefab/UIWindowPrefab/FightTeamSelectWindow/chooseHaloItemPrefab.prefab",
                poolSize = 10,
            };
        }

        private List<UIHaloItemLoopData> _halosItemLoopData = new List<UIHaloItemLoopData>();
        public void CreatHalos(List<HaloInfo> haloInfoList)
        {
            // Clears the old cells and data first, so calling this again replaces the list instead
            // of adding to it.
            _halosRect.ClearCells();
            _halosItemLoopData.Clear();
            for (int i = 0; i < haloInfoList.Count; i++)
            {
                var data = new UIHaloItemData();
                data.haloId = haloInfoList[i].HaloId;
                data.haloPath = haloInfoList[i].IconPath;
                data.isLight = false;
                _halosItemLoopData.Add(new UIHaloItemLoopData(data));
            }
            _halosRect.PrepareData(_halosItemLoopData.ToArray());
            _halosRect.SetDataHandler(HaloDataHandler);
            _halosRect.RefillCells();
            // Scrolling is turned on only when there are more than 5 halos. For example, 6 halos
            // can scroll and 5 cannot.
            _halosRect.horizontal = _halosItemLoopData.Count > 5;
        }

        public void RefreshHaloPanel(HaloInfo[] halo)
        {
            int index = -1;
            if (halo.Length != 0)
            {
                for (int i = 0; i < _halosItemLoopData.Count; i++)
                {
                }
            }
            else
            {
                // An empty halo array turns every entry off.
                for (int i = 0; i < _halosItemLoopData.Count; i++)
                {
                    _halosItemLoopData[i].haloData.isLight = false;
                }
            }

            _halosRect.PrepareData(_halosItemLoopData.ToArray());
            _halosRect.SetDataHandler(HaloDataHandler);
            // A positive index refills from the cell at index - 1. Otherwise the refill starts
            // from the beginning.
            if (index > 0)
            {
                _halosRect.RefillCells(index - 1);
            }
            else
            {
                _halosRect.RefillCells();
            }
        }

        /// <summary>
        /// Uses one shared UIHaloItem for every cell, so it binds the cell transform first, then
        /// its buttons, then the data, for each call.
        /// </summary>
        private void HaloDataHandler(Transform trans, LoopScrollBaseData[] data, int index)
        {
            UIHaloItem.Instance.ReloadContent(trans);
            UIHaloItem.Instance.InitButtonEvents(data,index);
            UIHaloItem.Instance.Refresh(data[index]);
        }
    }
}
