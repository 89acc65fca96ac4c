/*
 * Works as a page that is hidden by deactivation rather than as a window. The selection lives in
 * the passed ChooseChangeHeroPopupUIData as currentSelectID, a user hero id. Taps therefore write
 * straight into that data object and rebuild the list. The check button casts the selection with
 * the data's Choosetype and then hides the page. The close button hides it without casting, but
 * the data keeps any selection already made.
 */
using System.Collections.Generic;
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.UI;

namespace BELVOLOR
{
    /// <summary>
    /// The hero chooser inside the hero change window. A tap on a cell picks that hero (a second
    /// tap drops it); the check button sends the pick, or 0 for none, with the change it is for.
    /// </summary>
    public class UIChooseChangeHeroPage : DecorateMono
    {
        private Button _closeButton;
        private Button _checkButton;
        private LoopScrollRect _heroScroll;
        private Transform _emptyImg;
        private ChooseChangeHeroPopupUIData _uidata;
        private List<StarUpMaterialHeroItemLoopData> _loopDataList = new List<StarUpMaterialHeroItemLoopData>();

        protected override void Initialize()
        {
            _closeButton = UIUtil.FindComponent<Button>(transform, "bg/closeButton");
            _checkButton = UIUtil.FindComponent<Button>(transform, "bg/checkButton");
            _heroScroll = UIUtil.FindComponent<LoopScrollRect>(transform, "bg/frame/heroScroll");
            _emptyImg = UIUtil.FindComponent<Transform>(transform, "bg/frame/emptyImg");
            UIEventListener.Get(_closeButton.gameObject).OnClick = (go, data) =>
            {
                // This only hides the page; currentSelectID in the data stays as the taps left it.
                gameObject.SetActive(false);
            };
            UIEventListener.Get(_checkButton.gameObject).OnClick = (go, data) =>
            {
                HUSingleton<MMMessageSystem>.Instance.CastEvent(this, new SelectHeroToChangeEventArgs(MessageDefine.EVENT_SelectHeroToChange, _uidata.currentSelectID, _uidata.Choosetype));
                gameObject.SetActive(false);
            };
        }

        /// <summary>
        /// This must run before any tap or check, since both of them read _uidata.
        /// </summary>
        public void InitData(ChooseChangeHeroPopupUIData data)
        {
            _uidata = data;
            RefreshHeroes();
        }

        private void RefreshHeroes()
        {
            _loopDataList.Clear();
            foreach (HeroInfo hero in _uidata.allValidHero)
            {
                // Heroes are matched by UserData.UserHeroId, so two copies of the same hero are
                // told apart.
                _loopDataList.Add(new StarUpMaterialHeroItemLoopData(hero, hero.UserData.UserHeroId == _uidata.currentSelectID));
            }
            _emptyImg.gameObject.SetActive(_loopDataList.Count == 0);
            _heroScroll.PrepareData(_loopDataList.ToArray());
            _heroScroll.SetDataHandler(DataHandler);
            _heroScroll.RefillCells(0);
        }

        /// <summary>
        /// Cells are drawn like star-up material cells; the tap is handled here.
        /// </summary>
        private void DataHandler(Transform trans, LoopScrollBaseData[] data, int index)
        {
            HeroStarUpMaterialHeroItemUI.Instance.ReloadContent(trans);
            HeroStarUpMaterialHeroItemUI.Instance.Refresh(data[index]);
            // Each redraw of a cell replaces its icon handler, so the captured id always matches
            // the hero the cell currently shows.
            int heroUserID = (data[index] as StarUpMaterialHeroItemLoopData).HeroData.UserData.UserHeroId;
            UIEventListener.Get(UIUtil.FindComponent<Transform>(trans, "heroIcon").gameObject).OnClick = (go, eventData) =>
            {
                // Example: with 12 selected, tapping 12 clears the selection to 0 and tapping 15
                // selects 15.
                _uidata.currentSelectID = _uidata.currentSelectID == heroUserID ? 0 : heroUserID;
                RefreshHeroes();
            };
        }
    }
}
