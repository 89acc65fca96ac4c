/*
 * Builds and refreshes one column of six guild tech cells, along with the line's header icon and
 * reset button. RefreshUI runs init on first use, which loads the grey material shared by the
 * cells and hooks the reset button. The first refresh with fewer than six cells creates six cell
 * prefabs, and later refreshes reuse them in place. SetUnselected clears the selection frame on
 * every cell.
 */
using MMLib;
using MMLib.UI;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace BELVOLOR
{
    public class GuildTechLinePrefabUI : DecorateMono
    {
        Transform itemParent;
        Image topIcon;
        Image resetButton;

        /// <summary>
        /// Holds the latest line passed to RefreshUI. The reset handler reads its TechLineID when
        /// clicked.
        /// </summary>
        public GuildTechLineItemData lineData;
        public List<GuildTechItemPrefabUI> items = new List<GuildTechItemPrefabUI>();
        Material greyMat;

        private bool _isInit;
        private void init()
        {
            _isInit = true;
            LoadContent();
            greyMat = MMSingleton<ResourceManager>.Instance.Load<Material>("Assets/Contents/Mat/MatGrayImage.mat", EUnloadResType.eUnload_WhenCacheFull, 300f);

            UIEventListener.Get(resetButton.gameObject).OnClick = delegate (GameObject a, PointerEventData b)
            {
                // Sends the reset-cost request for this line, then stores the same line ID under
                // "WaitResetLine" on the GS2CSHandler blackboard.
                CS2GSHandler.ReqGetResetCost(lineData.TechLineID);
                GS2CSHandler.BlackBoard.WriteInt("WaitResetLine", lineData.TechLineID);
            };
        }

        private void LoadContent()
        {
            topIcon = UIUtil.FindComponent<Image>(transform, "topBg/lineIcon");
            resetButton = UIUtil.FindComponent<Image>(transform, "resetButton");
            itemParent = UIUtil.FindComponent<Transform>(transform, "parent");
        }

        public void RefreshUI(GuildTechLineItemData td)
        {
            if (!_isInit)
                init();
            lineData = td;
            if (lineData.TechLineID < 7)
                topIcon.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Hero", UIUtil.GetHeroMajorIconSpriteNameByHeroMajor((HeroMajorType)lineData.TechLineID));
            else
                topIcon.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Hero", UIUtil.GetColoredNationIconSpriteNameByHeroNation((HeroCountryType)(lineData.TechLineID - 6)));
            // Cells are built only while fewer than six exist. Each new cell is refreshed as it is
            // created, and this call returns right after building.
            if (items.Count < 6)
            {
                items.Clear();
                // TechItemDataList must hold at least six entries, and they are matched to cells
                // by list index, not by TechPos.
                for (int i = 0; i < 6; i++)
                {
                    GameObject itemObj = MMSingleton<ObjectManager>.Instance.InstantiateWithoutCache("Assets/Contents/Prefab/UIWindowPrefab/GuildWindow/guildTechItem.prefab", itemParent);
                    GuildTechItemPrefabUI deco = new GuildTechItemPrefabUI();
                    deco.SetTransform(itemObj);
                    deco.RefreshUI(lineData.TechItemDataList[i], greyMat);
                    itemObj.transform.localScale = new Vector3(1f, 1f, 1f);
                    // Cells stack downward 92 units apart starting at y = 200, so the sixth cell
                    // (i = 5) sits at y = -260.
                    itemObj.transform.localPosition = new Vector3(0, 200 - 92 * i, 0f);
                    items.Add(deco);
                }
                return;
            }
            for (int i = 0; i < items.Count; i++)
            {
                items[i].RefreshUI(lineData.TechItemDataList[i], greyMat);
            }
        }

        public void SetUnselected()
        {
            foreach(GuildTechItemPrefabUI guildTechItemPrefabUI in items)
            {
                guildTechItemPrefabUI.SetSelectState(false);
            }
        }
    }
}
