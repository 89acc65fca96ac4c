/*
 * Popup listing the heroes produced by a fragment summon. Open stores the passed data and plays
 * the heroes' voice effects. It then wraps each HeroInfo in row data and hands the array to a
 * pooled vertical loop scroll, whose per-cell callback delegates to the shared UIFragHero. The
 * confirm button hides the popup, closes the tip window and raises a tutorial event.
 */
using MMLib;
using MMLib.UI;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace BELVOLOR
{
    public class UIFragSummonSuccessPopupData : UIBaseData
    {
        public List<HeroInfo> summonedHeroes;
        /// <summary>
        /// CreateFragHeros appends to this list without clearing it. UIFragTips builds a new data
        /// object for each summon result.
        /// </summary>
        public List<UIFragHeroItemLoopData> fragHeroLoopData = new List<UIFragHeroItemLoopData>();
    }

    [UIWindow("TipWindow/FragSummonSuccessPopup", UIWindowType.Popup)]
    public class UIFragSummonSuccessPopup : UIBaseWindow
    {
        Transform _content;
        GameObject _confirmBtn;
        LoopVerticalScrollRect _contentScroll;

        UIFragSummonSuccessPopupData _uiData;
        List<UIFragHero> _fragHeroList = new List<UIFragHero>();

        protected override void Init()
        {
            base.Init();
            UIEventListener.Get(_confirmBtn).OnClick = delegate (GameObject arg0, UnityEngine.EventSystems.PointerEventData argData)
            {
                
                gameObject.SetActive(false);
                DQWindowManager.Instance.CloseWindow<UITipWindow>();
                HUSingleton<MMMessageSystem>.Instance.CastEvent((int)MessageType.Tutorial, "Tutorial");
            };
        }

        protected override void LoadContent()
        {
            _content = UIUtil.FindComponent<Transform>(transform, "bg/contentBg/LoopScrollRect/Viewport/Content");
            _contentScroll = UIUtil.FindComponent<LoopVerticalScrollRect>(transform, "bg/contentBg/LoopScrollRect");
            _confirmBtn = UIUtil.FindComponent<Transform>(transform, "bg/confirmButton").gameObject;

            // Rows are instantiated from this prefab, with a pool of 10.
            _contentScroll.prefabSource = new LoopScrollPrefabSource
            {
                prefabName = "Assets/Contents/Prefab/UIWindowPrefab/TipWindow/fragHeroItem.prefab",
                poolSize = 10,
            };
        }

        void CreateFragHeros()
        {
            // Old cells are cleared before the new rows are built. The handler is set before
            // RefillCells so that it exists when the cells are filled.
            _contentScroll.ClearCells();

            for(int i=0;i< _uiData.summonedHeroes.Count; i++)
            {
                _uiData.fragHeroLoopData.Add(new UIFragHeroItemLoopData(_uiData.summonedHeroes[i]));
            }

            _contentScroll.PrepareData(_uiData.fragHeroLoopData.ToArray());
            _contentScroll.SetDataHandler(DataHandler);
            _contentScroll.RefillCells();

            // Scrolling is enabled only past eight rows. Example: 9 heroes can scroll, while 8 or
            // fewer stay fixed.
            _contentScroll.vertical = (_uiData.fragHeroLoopData.Count > 8) ? true : false;
        }

        /// <summary>
        /// Per-cell callback. The order matters: rebind the shared row to this cell, then wire its
        /// click, then paint it.
        /// </summary>
        void DataHandler(Transform trans, LoopScrollBaseData[] data, int index)
        {
            UIFragHero.Instance.ReloadContent(trans);
            UIFragHero.Instance.InitButtonEvents(data, index);
            UIFragHero.Instance.Refresh(data[index]);
        }

        void RefreshUI()
        {
            //播放英雄语音
            HUSingleton<CommonConfig>.Instance.PlayHeroSoundEffect(_uiData.summonedHeroes);
            //设置英雄数据
            CreateFragHeros();
        }

        public override void Open(UIBaseData baseData)
        {
            base.Open(baseData);
            // RefreshUI reads summonedHeroes, so baseData must be a UIFragSummonSuccessPopupData
            // with that list set.
            _uiData = baseData as UIFragSummonSuccessPopupData;
            RefreshUI();
        }

    }
}
