/*
 * Suit choice card. RefreshUI shows the suit's icon and the SixSuitLocalDes text from EquipManager
 * and toggles the select button. Clicking the button sends the stored suit id to the server
 * through ReqSaveWarriorSelectHero.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using MMLib;
using MMLib.UI;

namespace BELVOLOR
{
    public class UIWarriorSuitItem : DecorateMono
    {
        private void Init()
        {
            this.LoadContent();
            UIEventListener.Get(this._selectBtn).OnClick = delegate(GameObject a, PointerEventData b)
            {
                MMLogger.Log("选择套装:_______  " + this._selectedSuitId);
                CS2GSHandler.ReqSaveWarriorSelectHero(this._selectedSuitId);
            };
            this._isInit = true;
        }

        private void LoadContent()
        {
            this._suitIcon = UIUtil.FindComponent<Image>(base.transform, "suitIcon/iconMask/icon", -1);
            this._suitDes = UIUtil.FindComponent<Text>(base.transform, "suitDes", -1);
            this._selectBtn = UIUtil.FindComponent<Transform>(base.transform, "selectButton", -1).gameObject;
            this._suitRectTrans = base.gameObject.GetComponent<RectTransform>();
        }

        public void RefreshUI(int suitId, bool isShow = true)
        {
            if (!this._isInit)
            {
                this.Init();
            }
            // Stored before the lookups, so the click handler, wired once in Init, sends the suit
            // that was last shown.
            this._selectedSuitId = suitId;
            this._suitIcon.sprite = UIUtil.GeSuitShowIconSprite(suitId);
            EquipSuitInfo suit = HUSingleton<EquipManager>.Instance.GetSuit(this._selectedSuitId);
            this._suitDes.text = suit.SixSuitLocalDes;
            if (isShow)
            {
                this._selectBtn.SetActive(true);
            }
            else
            {
                this._selectBtn.SetActive(false);
            }
        }

        private Image _suitIcon;

        private Text _suitDes;

        private GameObject _selectBtn;

        private bool _isInit;

        private int _selectedSuitId;

        private RectTransform _suitRectTrans;
    }
}
