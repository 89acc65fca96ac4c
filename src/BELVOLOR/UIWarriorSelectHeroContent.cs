/*
 * Drives the arena's hero-selection view from the shared arena data's WarriorStatus. It is hidden
 * when unjoined or at the reward stage, and shows only the player's selected heroes while
 * matching. While selecting it shows the option heroes; in other statuses it slides the chosen
 * option left to reveal the suit choices. Item arrays are collected once, in Init, on the first
 * RefreshUI. The option picked in UIWarriorSelectHeroItem is kept on the blackboard under
 * WarriorTempSelectHeroIndex, and PlayHero2SuitAnimation reads it back to animate that same slot.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.EventSystems;
using MMLib;
using MMLib.UI;

namespace BELVOLOR
{
    public class UIWarriorSelectHeroContent : DecorateMono
    {
        private void Init()
        {
            this.LoadContent();
            this._optionHeroList = UIUtil.SetComponentsInChildren<UIWarriorSelectHeroItem>(this._selectHeroListObj);
            this._userSelectedHeroList = UIUtil.SetComponentsInChildren<UIWarriorPositionHeroItem>(this._userSelectedHeroListObj);
            this._suitList = UIUtil.SetComponentsInChildren<UIWarriorSuitItem>(this._suitListObj);
            this._isInit = true;
        }

        private void LoadContent()
        {
            this._selectHeroPanel = UIUtil.FindComponent<Transform>(base.transform, "selectHeroPanel", -1);
            this._selectHeroListObj = UIUtil.FindComponent<Transform>(this._selectHeroPanel, "selectHeroList", -1);
            this._suitListObj = UIUtil.FindComponent<Transform>(this._selectHeroPanel, "suitList", -1);
            this._userSelectedHeroListObj = UIUtil.FindComponent<Transform>(base.transform, "selectedHeroPanel/heroList", -1);
        }

        public void SetRefWindowData(UIWarriorArenaData refData)
        {
            this._refData = refData;
        }

        public void RefreshUI()
        {
            if (!this._isInit)
            {
                this.Init();
            }
            // Starts hidden on every refresh; only RefreshSuitInfo, after the slide ends, shows it
            // again.
            this._suitListObj.gameObject.SetActive(false);
            if (this._refData.WarriorStatus == WarriorStatus.UnJoined || this._refData.WarriorStatus == WarriorStatus.GetReward)
            {
                this._selectHeroListObj.gameObject.SetActive(false);
                this._userSelectedHeroListObj.gameObject.SetActive(false);
            }
            else
            {
                // Relies on the enum order: only statuses strictly between UnJoined and GetReward
                // reach here. Matching refills the selected list without changing any visibility.
                if (this._refData.WarriorStatus > WarriorStatus.UnJoined && this._refData.WarriorStatus < WarriorStatus.GetReward)
                {
                    if (this._refData.WarriorStatus == WarriorStatus.Matching)
                    {
                        this.SetUserSelectedHeroList();
                    }
                    else
                    {
                        if (this._refData.WarriorStatus == WarriorStatus.SelectHero)
                        {
                            this._selectHeroListObj.gameObject.SetActive(true);
                            this.SetOptionHeroList();
                        }
                        else
                        {
                            this.PlayHero2SuitAnimation();
                        }
                        this._userSelectedHeroListObj.gameObject.SetActive(true);
                        this.SetUserSelectedHeroList();
                    }
                }
            }
        }

        /// <summary>
        /// The index is passed so the item can report which option was picked. OptionHeroList needs
        /// at least as many entries as there are option items.
        /// </summary>
        private void SetOptionHeroList()
        {
            for (int i = 0; i < this._optionHeroList.Length; i++)
            {
                this._optionHeroList[i].gameObject.SetActive(true);
                this._optionHeroList[i].RefreshUI(this._refData.OptionHeroList[i], i);
            }
            MMLogger.Log("选择英雄列表 结束");
        }

        /// <summary>
        /// Heroes fill slots in list order, not by team position; slots beyond the list are
        /// cleared.
        /// </summary>
        private void SetUserSelectedHeroList()
        {
            List<ArenaActorInfo> userSelectedHeroList = this._refData.UserSelectedHeroList;
            for (int i = 0; i < this._userSelectedHeroList.Length; i++)
            {
                if (i < userSelectedHeroList.Count)
                {
                    this._userSelectedHeroList[i].RefreshUI(true, userSelectedHeroList[i]);
                }
                else
                {
                    this._userSelectedHeroList[i].RefreshUI(false, null);
                }
            }
        }

        /// <summary>
        /// Runs as MoveToLeft's completion callback. Each suit item gets its matching SuitIdList
        /// entry with the select button shown, then tween animation 2 plays on the list.
        /// </summary>
        private void RefreshSuitInfo()
        {
            this._suitListObj.gameObject.SetActive(true);
            for (int i = 0; i < this._suitList.Length; i++)
            {
                this._suitList[i].RefreshUI(this._refData.SuitIdList[i], true);
            }
            this._suitListObj.GetComponent<UITweenAnimationController>().PlayTweenAnimation(2, false, null);
        }

        /// <summary>
        /// Shows only the picked slot, or slot 0 if nothing is stored. It refills that slot with
        /// TempSelectedHero and index -1 so its select button hides, then slides it left.
        /// </summary>
        public void PlayHero2SuitAnimation()
        {
            int selectedIndex = GS2CSHandler.BlackBoard.GetInt("WarriorTempSelectHeroIndex", 0);
            for (int i = 0; i < this._optionHeroList.Length; i++)
            {
                if (i == selectedIndex)
                {
                    this._optionHeroList[i].gameObject.SetActive(true);
                    this._optionHeroList[i].RefreshUI(this._refData.TempSelectedHero, -1);
                    this._optionHeroList[i].MoveToLeft(new Action(this.RefreshSuitInfo));
                }
                else
                {
                    this._optionHeroList[i].gameObject.SetActive(false);
                }
            }
        }

        private Transform _selectHeroPanel;

        private Transform _selectHeroListObj;

        private UIWarriorSelectHeroItem[] _optionHeroList;

        private Transform _suitListObj;

        private UIWarriorSuitItem[] _suitList;

        private Transform _userSelectedHeroListObj;

        private UIWarriorPositionHeroItem[] _userSelectedHeroList;

        private bool _isInit;

        private UIWarriorArenaData _refData;
    }
}
