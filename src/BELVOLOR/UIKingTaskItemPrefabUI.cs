/*
 * Binds one king task row in a recycled scroll list. ReloadContent caches the row's widgets, and
 * Refresh picks which of the Waiting, Doing or Finished parts to show from the task status.
 * InitButtonEvents wires the buttons for the task at an index. The buttons open the hero-selection
 * popup, lock or unlock the task through a server request, ask to finish early when the player has
 * enough diamonds, or collect a finished task. RefreshTimeText updates only the countdown text of
 * a Doing row, without a full Refresh.
 */
using UnityEngine;
using MMLib.UI;
using UnityEngine.UI;
using MMLib;

namespace BELVOLOR
{
    public class UIKingTaskItemPrefabUI : LoopMonoBase
    {
        public static UIKingTaskItemPrefabUI Instance = new UIKingTaskItemPrefabUI();
        
        Image bg;
        Text titleLabel;
        Transform stars;
        CommonRewardItemUI reward;

        Transform commonPart;
        Transform waitingPart;
        Transform doingPart;
        Transform finishedPart;

        Button detailButton;
        Button lockButton;
        Text needTimeLabel;
        Text timeCounterLabel;
        Image progressImage;
        Text needDiamondLabel;
        Button quickFinishButton;
        Button finishButton;

        Image[] starArray;
        public override void InitButtonEvents(LoopScrollBaseData[] data, int index)
        {
            // The task is captured by the closures when they are wired, so each handler acts on
            // that task until InitButtonEvents runs again for the index.
            var currentData = (data[index]) as UIKingTaskLoopData;
            var thisData = currentData.TaskData;
            UIEventListener.Get(detailButton.gameObject).OnClick = (a, b) =>
                {
                    KingTaskSelectHeroPopupData taskData = new KingTaskSelectHeroPopupData();
                    taskData.CurrentTaskData = thisData;
                    // The popup opens with the All country filter and every hero the player owns
                    // as a candidate, while SelectedHeroInfoList starts empty.
                    taskData.ChooseType = HeroCountryType.All;
                    taskData.ValidHeroInfoList = User.Me.GetHeroes();
                    DQWindowManager.Instance.OpenWindow<UIKingTaskSelectHeroPopup>(taskData);
                };

            UIEventListener.Get(lockButton.gameObject).OnClick = (a, b) =>
            {
                // Passes true unless the task is currently Locked, so the same button sends
                // opposite values depending on the current state.
                CS2GSHandler.ReqSetKingTaskLockState(thisData.TaskStatus != KingTaskStatus.Locked, thisData.TaskID);
            };

            UIEventListener.Get(quickFinishButton.gameObject).OnClick = (a, b) =>
            {
                // No request is sent when the diamond check fails.
                if (!User.Me.IsDiamondEnough(thisData.QuickFinishCostDiamond))
                {
                    return;
                }
                CS2GSHandler.ReqQuickFinishKingTask(thisData.TaskID);
            };

            UIEventListener.Get(finishButton.gameObject).OnClick = (a, b) =>
            {
                CS2GSHandler.ReqRecieveKingTask(thisData.TaskID);
            };
        }

        public override void ReloadContent(Transform transform)
        {
            bg = transform.FindComponent<Image>("");
            titleLabel = transform.FindComponent<Text>("Common/title");
            stars = transform.FindComponent<Transform>("Common/stars");
            reward = transform.SetComponent<CommonRewardItemUI>("Common/Reward");

            commonPart = transform.FindComponent<Transform>("Common");
            waitingPart = transform.FindComponent<Transform>("Waiting");
            doingPart = transform.FindComponent<Transform>("Doing");
            finishedPart = transform.FindComponent<Transform>("Finished");

            detailButton = transform.FindComponent<Button>("Waiting/detailButton");
            lockButton = transform.FindComponent<Button>("Waiting/lockButton");
            needTimeLabel = transform.FindComponent<Text>("Waiting/costTimeLabel");
            timeCounterLabel = transform.FindComponent<Text>("Doing/progressBar/fillLine/counterLabel");
            progressImage = transform.FindComponent<Image>("Doing/progressBar/fillLine");
            needDiamondLabel = transform.FindComponent<Text>("Doing/quickFinishButton/diamondBg/priceLabel");
            quickFinishButton = transform.FindComponent<Button>("Doing/quickFinishButton");
            finishButton = transform.FindComponent<Button>("Finished/finishButton");

            // All star children are activated before GetComponentsInChildren, which skips inactive
            // objects by default, so starArray also picks up stars the prefab had hidden.
            for (int i = 0; i < stars.childCount; i++)
			{
                stars.GetChild(i).gameObject.SetActive(true);
			}
            starArray = stars.GetComponentsInChildren<Image>();
        }

        public override void Refresh(LoopScrollBaseData data)
        {
            var currentData = (data) as UIKingTaskLoopData;
            var thisData = currentData.TaskData;

            bg.sprite = UIUtil.GetKingTaskBgByStar(thisData.Star);
            UIUtil.SetGameObjectShowArray(UIUtil.TransformArrayToGameObjectArray(starArray), thisData.Star);
            reward.RefreshUI(thisData.Reward);
            titleLabel.text =  thisData.TaskName;

            // All three status parts are hidden first so that only the current case's part shows.
            // A status not handled by the switch leaves all three hidden, with only the Common
            // part visible.
            waitingPart.gameObject.SetActive(false);
            doingPart.gameObject.SetActive(false);
            finishedPart.gameObject.SetActive(false);

            switch (thisData.TaskStatus)
            {
                case KingTaskStatus.Doing:
                    doingPart.gameObject.SetActive(true);

                    // A zero diamond cost shows a localized text in place of the number.
                    if (thisData.QuickFinishCostDiamond == 0)
                    {
                        needDiamondLabel.text = LocalizationHelper.FormatString("Local_CS_JG_6");
                    }
                    else
                    {
                        needDiamondLabel.text = thisData.QuickFinishCostDiamond.ToString();

                    }
                    
                    // The fill is the elapsed fraction. For example, NeedTime 3600 and RemainSec
                    // 900 give 1 - 0.25 = 0.75.
                    progressImage.fillAmount = 1 - (float)thisData.RemainSec / (float)thisData.NeedTime;
                    timeCounterLabel.text = MMUIHelper.FormatSecDisplay(thisData.RemainSec);
                    break;
                case KingTaskStatus.Waiting:
                case KingTaskStatus.Locked:
                    waitingPart.gameObject.SetActive(true);
                    // NeedTime/3600 is integer division, so the hours round down; 5400 seconds
                    // shows 1.
                    needTimeLabel.text =  LocalizationHelper.FormatString("Local_CS_JG_42",thisData.NeedTime/3600);
                    // Waiting and Locked share this part and differ only in the lock button's
                    // sprite.
                    if (thisData.TaskStatus == KingTaskStatus.Locked)
                    {
                        lockButton.GetComponent<Image>().sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Common", "1_lock_2");
                    }
                    else
                    {
                        lockButton.GetComponent<Image>().sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Common", "1_lock_1");
                    }
                    break;
                case KingTaskStatus.Finished:
                    finishedPart.gameObject.SetActive(true);
                    break;
            }
        }
        /// <summary>
        /// The counter label is looked up again on the given transform because the cached field may
        /// point at another row. This also overwrites the cached field. Rows that are not Doing are
        /// left untouched.
        /// </summary>
        public void RefreshTimeText(Transform trans, UnityEngine.UI.LoopScrollBaseData[] data, int index)
        {
            var currentData = (data[index]) as UIKingTaskLoopData;
            var thisData = currentData.TaskData;
            if (thisData.TaskStatus == KingTaskStatus.Doing)
            {
                timeCounterLabel = trans.FindComponent<Text>("Doing/progressBar/fillLine/counterLabel");
                timeCounterLabel.text = MMUIHelper.FormatSecDisplay(thisData.RemainSec);
            }

        }
    }

}
