/*
 * Shows the boss arrival popup with five head icons filled from the popup's boss dictionary. Init
 * loads the icon references and lists them in order. Open stores the data, and RefreshUI assigns a
 * sprite to each icon.
 */
using System.Collections.Generic;
using DG.Tweening;
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using Spine.Unity;

namespace BELVOLOR
{

    public class BossComingPopupData : UIBaseData
    {
        /// <summary>
        /// Keyed from 1. RefreshUI reads keys 1 through 5; the indexer throws KeyNotFoundException
        /// if any key is absent, while a null value is allowed.
        /// </summary>
        public Dictionary<int, BossInfo> BossInfoDic = new Dictionary<int, BossInfo>();
    }

    [UIWindow(uiWindowPrefabPath: "BossComingPopup/BossComingPopup", uiWindowType: UIWindowType.Popup)]
    public class UIBossComingPopup : UIBaseWindow
    {
        Image _headIcon1;
        Image _headIcon2;
        Image _headIcon3;
        Image _headIcon4;
        Image _headIcon5;
        [SerializeField] Transform[] _heroIconParents;
        [SerializeField] Vector2[] _heroIconPos;

        Transform _textBg;

        BossComingPopupData _pageData;
        SkeletonAnimation _spineAni;

        [SerializeField]private UIAnimationCurveObject _posMoveCurve;

        /// <summary>
        /// Filled in Init in slot order, so heroIcons[i] pairs with dictionary key i + 1.
        /// </summary>
        List<Image> heroIcons = new List<Image>();

        protected override void Init()
        {
            base.Init();
            // LoadContent is called here so the five head icon fields are set before they are
            // added to the list.
            LoadContent();
            heroIcons.Add(_headIcon1);
            heroIcons.Add(_headIcon2);
            heroIcons.Add(_headIcon3);
            heroIcons.Add(_headIcon4);
            heroIcons.Add(_headIcon5);
        }

        protected override void LoadContent()
        {
            // The head icons and text background are looked up under UIContent, while the spine
            // animation is found under the window root.
            var _contentTrans = UIUtil.FindComponent<Transform>(transform, "UIContent");
            _headIcon1 = UIUtil.FindComponent<Image>(_contentTrans, "hero1/iconMask/headIcon1");
            _headIcon2 = UIUtil.FindComponent<Image>(_contentTrans, "hero2/iconMask/headIcon2");
            _headIcon3 = UIUtil.FindComponent<Image>(_contentTrans, "hero3/iconMask/headIcon3");
            _headIcon4 = UIUtil.FindComponent<Image>(_contentTrans, "hero4/iconMask/headIcon4");
            _headIcon5 = UIUtil.FindComponent<Image>(_contentTrans, "hero5/iconMask/headIcon5");
            _textBg = UIUtil.FindComponent<Transform>(_contentTrans, "textBg");
            _spineAni = UIUtil.FindComponent<SkeletonAnimation>(transform, "circleAni");
        }

        public override void Open(UIBaseData baseData)
        {
            base.Open(baseData);
            _pageData = baseData as BossComingPopupData;
            RefreshUI();
        }

        private void RefreshUI()
        {   
            for (int i = 0; i < heroIcons.Count; i++)
            {
                var bossInfo = _pageData.BossInfoDic[i + 1];
                // A null entry shows the "19_fragment_1" sprite from the Common atlas; otherwise
                // the boss template's icon path is loaded.
                if (bossInfo == null) {
                    heroIcons[i].sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Common", "19_fragment_1");
                }
                else {
                    heroIcons[i].sprite = MMSingleton<UISpriteManager>.Instance.GetSpriteByPath(bossInfo.BossTemplate.IconPath);
                }
            }
            AnimationStart();
        }

        private void AnimationStart(){
        }
    }
}
