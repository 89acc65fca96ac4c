/*
 * Draws one cell of the sign-in reward list. ReloadContent binds the child widgets of a pooled
 * cell, InitButtonEvents wires press handlers for that cell's reward, and Refresh fills the
 * widgets from the entry's UILoginRewardItemData and shared effect. A single static Instance is
 * reused for every cell, so the three calls must run in that order for each cell, because the
 * later ones read the fields the reload set. Pressing today's icon can send the sign-in request,
 * and a tip window for the reward type stays open while the icon is held.
 */
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace BELVOLOR
{
    public class UILoginRewardItem : LoopMonoBase
    {
        private Transform _itemTrans;
        private Image _bg;
        private GameObject _getPanel;
        private Image _rewardIcon;
        private Image _countryIcon;
        private Image _rightIcon;
        private Image _frame;
        private Text _countLabel;
        private RectTransform _starsRect;
        private Image _stars;
        private GameObject _itemSpine;
        private Text _signDateLabel;
        /// <summary>
        /// The item data is captured by the closures, so each press acts on the entry that was
        /// bound when the handlers were wired.
        /// </summary>
        public override void InitButtonEvents(LoopScrollBaseData[] data, int index)
        {
            UILoginRewardItemData itemData = (data[index] as UILoginRewardItemLoopData).itemData;
            UIEventListener.Get(_rewardIcon.gameObject).OnDown = (go, ped) =>
            {
                // Only today's cell reacts to status: CanGet asks the server to sign in, and IsGet
                // shows the already-signed message. Every cell still goes on to show its tip.
                if (itemData.isToday)
                {
                    if (itemData.status == LoginRewardItemStatus.CanGet)
                    {
                        CS2GSHandler.ReqGetSignToday();
                    }
                    if (itemData.status == LoginRewardItemStatus.IsGet)
                    {
                        UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_ZYY_37"));
                    }
                }
                // The tip kind follows the reward type; any type other than these six opens no
                // tip.
                CommonReward reward = itemData.reward;
                if (reward.Type == RewardType.英雄碎片)
                {
                    UITipWindowData tipData = new UITipWindowData();
                    tipData.tipType = TipType.FRAGTIP;
                    UIFragTipData fragData = new UIFragTipData();
                    fragData.heroFragInfo = reward.heroFragInfo;
                    fragData.userFragCount = (int)reward.Count;
                    tipData.fragData = fragData;
                    tipData.isSetPos = false;
                    DQWindowManager.Instance.OpenWindow<UITipWindow>(tipData);
                }
                else if (reward.Type == RewardType.装备)
                {
                    UITipWindowData tipData = new UITipWindowData();
                    tipData.tipType = TipType.EQUIPTIP;
                    tipData.isSetPos = false;
                    tipData.equipInfo = reward.equipInfo;
                    DQWindowManager.Instance.OpenWindow<UITipWindow>(tipData);
                }
                else if (reward.Type == RewardType.道具)
                {
                    UITipWindowData tipData = new UITipWindowData();
                    tipData.tipType = TipType.ITEMTIP;
                    tipData.isSetPos = false;
                    tipData.itemInfo = reward.itemInfo;
                    DQWindowManager.Instance.OpenWindow<UITipWindow>(tipData);
                }
                else if (reward.Type == RewardType.装备宝箱)
                {
                    UITipWindowData tipData = new UITipWindowData();
                    tipData.tipType = TipType.BOXTIP;
                    tipData.isSetPos = false;
                    tipData.boxTipData = new UIBoxTipData();
                    tipData.boxTipData.boxInfo = reward.equipBoxInfo;
                    DQWindowManager.Instance.OpenWindow<UITipWindow>(tipData);
                }
                else if (reward.Type == RewardType.宠物宝箱)
                {
                    UITipWindowData tipData = new UITipWindowData();
                    tipData.tipType = TipType.PETBOXTIP;
                    tipData.isSetPos = false;
                    tipData.petBoxInfo = new UIPetBoxTipData();
                    tipData.petBoxInfo.boxInfo = reward.petBoxInfo;
                    tipData.petBoxInfo.curNum = (int)reward.Count;
                    DQWindowManager.Instance.OpenWindow<UITipWindow>(tipData);
                }
                else if (reward.Type == RewardType.宠物碎片) {
                    UITipWindowData tipData = new UITipWindowData();
                    tipData.tipType = TipType.PETFRAGDETAILTIP;
                    tipData.isSetPos = false;
                    tipData.petFragInfo = reward.petFragInfo;
                    DQWindowManager.Instance.OpenWindow<UITipWindow>(tipData);
                }
            };
            // Releasing the icon closes the tip, so it stays open only while the icon is held
            // down.
            UIEventListener.Get(_rewardIcon.gameObject).OnUp = (go, ped) =>
            {
                DQWindowManager.Instance.CloseWindow<UITipWindow>();
            };
        }

        /// <summary>
        /// Binds the widgets under the given cell transform, and hides the get panel and the
        /// country and right icons until Refresh decides what to show.
        /// </summary>
        public override void ReloadContent(Transform trans)
        {
            _bg = UIUtil.FindComponent<Image>(trans, "bg");
            _getPanel = UIUtil.FindComponent<Transform>(trans, "getPanel").gameObject;
            _countryIcon = UIUtil.FindComponent<Image>(trans, "country");
            _rightIcon = UIUtil.FindComponent<Image>(trans, "rightIcon");
            _rewardIcon = UIUtil.FindComponent<Image>(trans, "icon");
            _frame = UIUtil.FindComponent<Image>(trans, "frame");
            _countLabel = UIUtil.FindComponent<Text>(trans, "label");
            _starsRect = UIUtil.FindComponent<RectTransform>(trans, "stars");
            _stars = UIUtil.FindComponent<Image>(trans, "stars");
            _itemTrans = UIUtil.FindComponent<Transform>(trans, "");
            _itemSpine = UIUtil.FindComponent<Transform>(trans, "loginItemSpine").gameObject;
            _signDateLabel = UIUtil.FindComponent<Text>(trans, "signDate");
            _getPanel.SetActive(false);
            _countryIcon.gameObject.SetActive(false);
            _rightIcon.gameObject.SetActive(false);
        }

        public override void Refresh(LoopScrollBaseData data)
        {
            UILoginRewardItemData itemData = (data as UILoginRewardItemLoopData).itemData;
            var effect = (data as UILoginRewardItemLoopData).effect;
            RefreshUI(itemData, effect);
        }

        /// <summary>
        /// The optional icons and the spine are reset first because pooled cells keep the state of
        /// the entry they showed before.
        /// </summary>
        private void RefreshUI(UILoginRewardItemData data, GameObject effect)
        {
            _countryIcon.gameObject.SetActive(false);
            _rightIcon.gameObject.SetActive(false);
            if (_itemSpine != null)
            {
                _itemSpine.SetActive(false);
            }
            UILoginRewardItemData rewardData = data;
            SetBg(data.status, effect);
            // The date label shows the entry's 1-based dataId.
            _signDateLabel.text = rewardData.dataId.ToString();
            CommonReward commonReward = rewardData.reward;
            // Equipment hides the count and sizes the star strip from the template's EquipStar.
            if (commonReward.Type == RewardType.装备)
            {
                _countLabel.gameObject.SetActive(false);
                _stars.transform.gameObject.SetActive(true);
                _stars.sprite = UIUtil.GetStarLevelSprite(commonReward.equipInfo.EquipTemplate.EquipStar);
                _starsRect.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, UIUtil.GetStarImageWidth(commonReward.equipInfo.EquipTemplate.EquipStar));
                _rewardIcon.sprite = UIUtil.GetRewardIconSprite(commonReward);
            }
            else if (commonReward.Type == RewardType.英雄碎片)
            {
                // The country icon appears only for a nonzero country value; hero fragments always
                // show the right icon, the count and the fragment's own star image.
                if ((int)commonReward.heroFragInfo.Country != 0)
                {
                    _countryIcon.gameObject.SetActive(true);
                    _countryIcon.sprite = MMLib.MMSingleton<UISpriteManager>.Instance.GetSprite("Hero", UIUtil.GetColoredNationIconSpriteNameByHeroNation(commonReward.heroFragInfo.Country));
                }
                _rightIcon.gameObject.SetActive(true);
                _countLabel.gameObject.SetActive(true);
                _countLabel.text = commonReward.Count.ToString();
                _stars.transform.gameObject.SetActive(true);
                _stars.sprite = commonReward.heroFragInfo.StarImage;
                _starsRect.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, commonReward.heroFragInfo.StarImageWidth);
                _rewardIcon.sprite = UIUtil.GetRewardIconSprite(commonReward);
            }
            else
            {
                _countLabel.gameObject.SetActive(true);
                _countLabel.text = commonReward.Count.ToString();
                _stars.transform.gameObject.SetActive(false);
                _rewardIcon.sprite = UIUtil.GetRewardIconSprite(commonReward);
                // The spine is shown only for 道具 rewards whose ItemLevel is Myhsic and that are
                // not yet collected.
                if (commonReward.Type == RewardType.道具 && commonReward.itemInfo.ItemLevel == (int)ItemQualityType.Myhsic && data.status != LoginRewardItemStatus.IsGet)
                {
                    //特殊道具需要继续显示spine
                    ShowSpine(_itemTrans);
                }
            }
        }

        /// <summary>
        /// Turns on the spine object bound in ReloadContent.
        /// </summary>
        public void ShowSpine(Transform trans)
        {
            _itemSpine.SetActive(true);
        }

        /// <summary>
        /// Sets the background and the get panel by status. Statuses other than these three change
        /// nothing.
        /// </summary>
        private void SetBg(LoginRewardItemStatus status, GameObject effect)
        {
            switch (status)
            {
                case LoginRewardItemStatus.CantGet:
                    {
                        _getPanel.SetActive(false);
                        _bg.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Activity", "2.5_1_1");
                        // The first child of the icon is where the CanGet branch parents the
                        // shared effect, so it is hidden when a reused cell is no longer
                        // claimable.
                        if (_rewardIcon.transform.childCount > 0)
                        {
                            Transform child = _rewardIcon.transform.GetChild(0);
                            if (child != null)
                            {
                                child.gameObject.SetActive(false);
                            }
                        }
                        break;
                    }
                case LoginRewardItemStatus.CanGet:
                    {
                        _getPanel.SetActive(false);
                        _bg.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Activity", "2.5_1_2");
                        // Moves the shared effect under this cell's icon, at zero local position
                        // and unit scale.
                        effect.SetActive(true);
                        effect.transform.parent = _rewardIcon.transform;
                        effect.transform.localPosition = Vector3.zero;
                        effect.transform.localScale = new Vector3(1, 1, 1);
                        break;
                    }
                case LoginRewardItemStatus.IsGet:
                    {
                        _getPanel.SetActive(true);
                        _bg.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Activity", "2.5_1_1");
                        // Collected cells show the get panel and hide the icon's first child in
                        // the same way as CantGet.
                        if (_rewardIcon.transform.childCount > 0)
                        {
                            Transform child = _rewardIcon.transform.GetChild(0);
                            if (child != null)
                            {
                                child.gameObject.SetActive(false);
                            }
                        }
                        break;
                    }
            }
        }
        /// <summary>
        /// Shared instance through which the sign-in panel's DataHandler draws every cell.
        /// </summary>
        public static UILoginRewardItem Instance = new UILoginRewardItem();
    }
}
