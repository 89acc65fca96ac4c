/*
 * Shows the halo list in a horizontally looping scroll. Initialize points the scroll at the halo
 * item prefab. CreateHalos turns each HaloInfo into unlit loop data and refills the cells.
 * FocusOnHalo clears every lit flag when HaloManager's check for the given heroes returns an empty
 * array, then refills from the first cell. Each visible cell is drawn by HaloDataHandler through
 * the one shared UIHaloItem instance.
 */
using MMLib;
using MMLib.UI;
using System.Collections.Generic;
using UnityEngine;

namespace BELVOLOR
{
    public class UIHaloPanel : DecorateMono
    {
        List<UIHaloItemLoopData> _haloItemLoopData = new List<UIHaloItemLoopData>();

        UnityEngine.UI.LoopHorizontalScrollRect _haloRect;

        protected override void Initialize()
        {
            _haloRect = this.GetComponent<UnityEngine.UI.LoopHorizontalScrollRect>();
            _haloRect.prefabSource = new UnityEngine.UI.LoopScrollPrefabSource()
            {
                prefabName = "Assets/Contents/Prefab/UIWindowPrefab/FightTeamSelectWindow/chooseHaloItemPrefab.prefab",
                poolSize = 10
            };
        }

        /// <summary>
        /// Rebuilds the list from scratch, clearing both the old cells and the old loop data first
        /// so halos from an earlier call never remain. Horizontal scrolling is on only when the
        /// count exceeds scrollLimit: with the default limit of 5, six halos scroll and five do
        /// not.
        /// </summary>
        public void CreateHalos(List<HaloInfo> haloInfoList, int scrollLimit = 5)
        {
            _haloRect.ClearCells();
            _haloItemLoopData.Clear();
            for (int i = 0; i < haloInfoList.Count; ++i)
            {
                UIHaloItemData data = new UIHaloItemData();
                data.haloId = haloInfoList[i].HaloId;
                data.haloPath = haloInfoList[i].IconPath;
                data.isLight = false;
                _haloItemLoopData.Add(new UIHaloItemLoopData(data));
            }

            _haloRect.PrepareData(_haloItemLoopData.ToArray());
            _haloRect.SetDataHandler(HaloDataHandler);
            _haloRect.RefillCells(0);
            _haloRect.horizontal = _haloItemLoopData.Count > scrollLimit;
        }

        public void FocusOnHalo(List<ITeamPosHero> checkHeroList)
        {
            int firstLight = -1;
            if (HUSingleton<HaloManager>.Instance.CheckTeamPosHeroHalo(checkHeroList).Length == 0)
            {
                for (int i = 0; i < _haloItemLoopData.Count; ++i)
                {
                    _haloItemLoopData[i].haloData.isLight = false;
                }
            }
            if (firstLight > 0)
            {
                _haloRect.RefillCells(firstLight - 1);
            }
            else
            {
                _haloRect.RefillCells(0);
            }

        }

        void HaloDataHandler(Transform trans, UnityEngine.UI.LoopScrollBaseData[] data, int index)
        {
            UIHaloItem.Instance.ReloadContent(trans);
            UIHaloItem.Instance.InitButtonEvents(data, index);
            UIHaloItem.Instance.Refresh(data[index]);
        }


    }
}
