/*
 * Renders the artifact tab for one hero and sends artifact level-up and exchange requests.
 * RefreshUI is the entry point: on first call it finds child widgets by path and binds the button
 * handlers, then it either uses the given ArtifactInfo or looks up the hero's own, showing an
 * unlock label when the hero is below the configured level. RefreshArtiUI fills the name, frame,
 * stars, icon, level, attribute rows and costs, and caches the cost row. The click handlers read
 * _heroId and _artifactCostInfo at click time, so they act on whatever the latest drawn refresh
 * stored.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using MMLib;
using MMLib.UI;


namespace BELVOLOR
{
    /// <summary>
    /// 神器tab 页面控件
    /// </summary>
    public class UIArtifactBottom : DecorateMono
    {
        Image _artifactIcon;
        Image _artifactFrame; //神器品质框
        Image _stars;
        RectTransform _starsRect;
        Text _artifactName;
        Text _artifactLevel;
        Transform _artifacAttriPanel;
        /// <summary>
        /// Attribute row widgets gathered once in Init; RefreshArtiUI shows one row per attribute
        /// and hides the rest.
        /// </summary>
        UIArtifactAttriItem[] _attriArray;

        GameObject _levelUpPanel;
        Text _levelCoinCost;
        Text _levelItemCost;
        Image _levelUpBtn;
        GameObject _maxLevelIcon;

        Text _changeCoinCost;
        Text _changeItemCost;
        GameObject _changeBtn;

        GameObject _tipBtn;
        GameObject _unlockLabel;

        GameObject _isLockPanel;

        Text _itemLeft;

        bool _isInit = false;
        /// <summary>
        /// Artifact, cost row and hero id from the last refresh that reached RefreshArtiUI.
        /// </summary>
        ArtifactInfo _artifactInfo;
        ArtifactCostInfo _artifactCostInfo;
        int _heroId;

        /// <summary>
        /// Must run before anything reads the widget fields: LoadContent fills them, and the
        /// attribute rows are gathered from the attribute panel it finds.
        /// </summary>
        void Init()
        {
            LoadContent();

            _attriArray = UIUtil.SetComponentsInChildren<UIArtifactAttriItem>(_artifacAttriPanel);

            UIEventListener.Get(_levelUpBtn.gameObject).OnClick = (a, b) =>
            {
                // Sends the request only when the gold balance and the count of item 17 both cover
                // the cached level-up cost; otherwise this handler sends nothing.
                if (User.Me.IsGoldEnough(_artifactCostInfo.LvlupGold) && User.Me.IsItemEnough(17,_artifactCostInfo.LvlupItem))
                {
                    CS2GSHandler.ReqArtifactLevelUp(_heroId);
                }
            };

            UIEventListener.Get(_changeBtn).OnClick = (a, b) =>
            {
                // Same check as level-up, but against the exchange costs of the cached row.
                if (User.Me.IsGoldEnough(_artifactCostInfo.ChangeGold) && User.Me.IsItemEnough(17, _artifactCostInfo.ChangeItem))
                {
                    CS2GSHandler.ReqArtifactExchange(_heroId);
                }
            };

            UIEventListener.Get(_tipBtn).OnClick = (a, b) =>
            {
                // Shows a localized help text in a message box; it does not depend on the current
                // hero.
                var content = LocalizationHelper.FormatString("Local_CS_ZYY_71");

                var tipWinData = new MessageBoxPopupData();
                tipWinData.MessageType = MessageBoxType.白框提示板适配高度;
                tipWinData.Content = content;
                DQWindowManager.Instance.OpenWindow<UIMessageBoxPopup>(tipWinData);
              };

            _isInit = true;
        }

        void LoadContent()
        {
            // Paths are relative to this component; the unlock label and the remaining-item text
            // sit outside the Artifact node, so they stay visible when that node is hidden.
            _isLockPanel = UIUtil.FindComponent<Transform>(transform,"Artifact").gameObject;
            _artifactName = UIUtil.FindComponent<Text>(transform,"Artifact/artifactPanel/title");
            _artifactIcon = UIUtil.FindComponent<Image>(transform, "Artifact/artifactPanel/artifactItem/icon");
            _artifactFrame = UIUtil.FindComponent<Image>(transform, "Artifact/artifactPanel/artifactItem/frame");
            _artifactLevel = UIUtil.FindComponent<Text>(transform,"Artifact/artifactPanel/artifactItem/level");
            _artifacAttriPanel = UIUtil.FindComponent<Transform>(transform,"Artifact/artifactPanel/artifactAttris");
            _stars = UIUtil.FindComponent<Image>(transform, "Artifact/artifactPanel/artifactItem/stars");
            _starsRect = UIUtil.FindComponent<RectTransform>(transform, "Artifact/artifactPanel/artifactItem/stars");

            _levelUpPanel = UIUtil.FindComponent<Transform>(transform,"Artifact/levelUpPanel").gameObject;
            _levelCoinCost = UIUtil.FindComponent<Text>(transform,"Artifact/levelUpPanel/ItemCost/coinCost");
            _levelItemCost = UIUtil.FindComponent<Text>(transform,"Artifact/levelUpPanel/ItemCost/itemCost");
            _levelUpBtn = UIUtil.FindComponent<Image>(transform,"Artifact/levelUpPanel/levelUpButton");
            _maxLevelIcon = UIUtil.FindComponent<Transform>(transform,"Artifact/topLevelTip").gameObject;

            _changeCoinCost = UIUtil.FindComponent<Text>(transform,"Artifact/changePanel/ItemCost/coinCost");
            _changeItemCost = UIUtil.FindComponent<Text>(transform,"Artifact/changePanel/ItemCost/itemCost");
            _changeBtn = UIUtil.FindComponent<Transform>(transform,"Artifact/changePanel/changeButton").gameObject;

            _tipBtn = UIUtil.FindComponent<Transform>(transform,"Artifact/tipButton").gameObject;
            _unlockLabel = UIUtil.FindComponent<Transform>(transform, "Text").gameObject;

            _itemLeft = UIUtil.FindComponent<Text>(transform, "itemShow/Iconpanel/Value");
        }

        /// <summary>
        /// When artifactInfo is given it is drawn as is, skipping the hero lookup and the level
        /// check.
        /// </summary>
        public void RefreshUI(int heroId, ArtifactInfo artifactInfo = null)
        {
            if (!_isInit)
            {
                Init();
            }

            if ( artifactInfo == null )
            {
                HeroInfo heroInfo = User.Me.GetHeroById(heroId);
                if (heroInfo == null)
                {
                    return;
                }
                // Resonance heroes are judged by RealLevel, others by Level; if the unlock level
                // were 40, a hero at level 39 would get the unlock label.
                int heroLevel = heroInfo.UserData.IsResonance? heroInfo.UserData.RealLevel : heroInfo.UserData.Level;
                if ( heroLevel < GameConfig.SpeModuleUnlockConfigs.HeroArtifactLevel)
                {
                    // Hides the whole Artifact node and shows the unlock label instead; _heroId
                    // and the cached artifact keep their previous values.
                    _isLockPanel.SetActive(false);
                    _unlockLabel.SetActive(true);
                }
                else
                {
                    artifactInfo = heroInfo.UserData.Artifact;
                    if (artifactInfo == null)
                    {
                        // The hero qualifies but has no artifact yet: asks the server to check and
                        // returns without drawing, so the screen keeps its previous content until
                        // a later refresh.
                        CS2GSHandler.ReqArtifactCheck(heroInfo.UserData.UserHeroId);
                        MMLogger.Log("40级以上---------英雄没有神器");
                        return;
                    }
                    _artifactInfo = artifactInfo;
                    _heroId = heroId;
                    RefreshArtiUI(_artifactInfo);
                }
            }
            else
            {
                _artifactInfo = artifactInfo;
                _heroId = heroId;
                RefreshArtiUI(_artifactInfo);
            }

            // Runs on both the drawn and the locked path, but not after the early returns above.
            _itemLeft.text = User.Me.FateStone.ToString();
        }
        /// <summary>
        /// Callers store _artifactInfo before calling, so the parameter and the field are the same
        /// object here.
        /// </summary>
        void RefreshArtiUI(ArtifactInfo artifactInfo)
        {
            // Reverses the locked state that RefreshUI may have set.
            _isLockPanel.SetActive(true);
            _unlockLabel.SetActive(false);
            _artifactName.text = artifactInfo.LocalName;
            int lastLevel = _artifactInfo.Level;
            _artifactFrame.sprite = MMSingleton<UISpriteManager>.Instance.GetSpriteByPath(artifactInfo.FramePath);
            _stars.sprite = UIUtil.GetStarLevelSprite(artifactInfo.Star);
            _starsRect.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, UIUtil.GetStarImageWidth(artifactInfo.Star));
            _artifactIcon.sprite = MMSingleton<UISpriteManager>.Instance.GetSpriteByPath(_artifactInfo.IconPath);
            _artifactLevel.text = LocalizationHelper.FormatString("Local_CS_ZYY_1", lastLevel);

            List<ArtiItem> opList = _artifactInfo.GetAttriList();

            // With 4 rows and 2 attributes, rows 0 and 1 are filled and rows 2 and 3 hidden;
            // attributes beyond the row count are not shown.
            for (int i = 0; i < _attriArray.Length; i++)
            {
                if (i < opList.Count)
                {
                    _attriArray[i].gameObject.SetActive(true);
                    _attriArray[i].RefreshUI(opList[i]);
                }
                else
                {
                    _attriArray[i].gameObject.SetActive(false);
                }
            }

            // The cost row is looked up by the artifact's current level and cached for the click
            // handlers.
            _artifactCostInfo = HUSingleton<EquipManager>.Instance.GetArtifactCostByLevel(_artifactInfo.Level);
            // When no row exists, the panels and cost texts keep what the previous refresh set.
            if (_artifactCostInfo != null)
            {
                _levelUpPanel.SetActive(true);
                _maxLevelIcon.SetActive(false);

                _levelCoinCost.text = UIUtil.GetLargeNumDisplay(_artifactCostInfo.LvlupGold);//升级的话没必要转化-1是满级的配置
                _levelItemCost.text = UIUtil.GetLargeNumDisplay(_artifactCostInfo.LvlupItem);
                _changeCoinCost.text = UIUtil.GetLargeNumDisplay(_artifactCostInfo.ChangeGold);
                _changeItemCost.text = UIUtil.GetLargeNumDisplay(_artifactCostInfo.ChangeItem);
                // The cost texts are already written, so the exchange costs still show at max
                // level; only the level-up panel is swapped for the max-level icon.
                if (_artifactCostInfo.LvlupGold == -1)  // 满级
                {
                    _maxLevelIcon.SetActive(true);
                    _levelUpPanel.SetActive(false);
                }

            }
        }
    }
}
