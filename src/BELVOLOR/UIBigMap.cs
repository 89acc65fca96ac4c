/*
 * Opens the world map popup scrolled to the current stage and places a label with the stage's name
 * over its spot. The stage's MapPosition pair is read as x and y on a 0 to 1000 scale, with y
 * flipped. It is used twice: divided by 1000 for the scroll rect's normalized position, and scaled
 * into content coordinates for the info bar.
 */
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

namespace BELVOLOR
{
    public class UIBigMapData : UIBaseData
    {   
        public StageInfo currentStage;
    }

    [UIWindow(uiWindowPrefabPath: "MapPopup/BigMapPopup", uiWindowType: UIWindowType.Popup)]
    public class UIBigMap : UIBaseWindow
    {   
        UIBigMapData _uiData;
        RectTransform infoBar;
        Text stageName;
        Button closeBtn;
        ScrollRect mapScroll;

        protected override void LoadContent()
        {
            infoBar = UIUtil.FindComponent<RectTransform>(transform, "bg/mapScroll/Viewport/Content/bg");
            stageName = UIUtil.FindComponent<Text>(transform, "bg/mapScroll/Viewport/Content/bg/stageText");
            closeBtn = UIUtil.FindComponent<Button>(transform, "bg/closeBtn");
            mapScroll = UIUtil.FindComponent<ScrollRect>(transform, "bg/mapScroll");

            // The close handler is wired here in LoadContent and logs the scroll rect's horizontal
            // and vertical normalized positions before closing.
            UIEventListener.Get(closeBtn.gameObject).OnClick = (_, __) => 
            {
                MMLogger.Log("横向=" + mapScroll.horizontalNormalizedPosition.ToString() + "纵向=" + mapScroll.verticalNormalizedPosition.ToString());
                        DQWindowManager.Instance.CloseWindow<UIBigMap>();
            };
        }
        public override void Open(UIBaseData baseData)
        {
            base.Open(baseData);
            _uiData = baseData as UIBigMapData;
            gameObject.GetComponent<UITweenAnimationController>().PlayTweenAnimation(1, false, null);
            FitMapPosition();
        }

        public void FitMapPosition()
        {   
            var iniX = _uiData.currentStage.MapPosition[0];
            // Example: MapPosition (500, 300) gives iniY 700, newX 0.5*2560-38 = 1242 and newY
            // 0.7*2080-27 = 1429, with a normalized scroll of (0.5, 0.7).
            var iniY = 1000 - _uiData.currentStage.MapPosition[1];

            var newX = iniX / 1000f*2560f - 38;
            var newY = iniY / 1000f*2080f - 27;

            MMSingleton<CoroutineManager>.Instance.StartCoroutine(SetPosition(iniX / 1000f, iniY / 1000f));
            stageName.text = _uiData.currentStage.LocalName;
            infoBar.anchoredPosition = new Vector2(newX, newY);

        }

        /// <summary>
        /// Runs through CoroutineManager and waits for end of frame, so the scroll position is
        /// applied later in the frame while the info bar moves at once.
        /// </summary>
        IEnumerator SetPosition(float x, float y)
        {
            yield return new WaitForEndOfFrame();
            mapScroll.horizontalNormalizedPosition = x;
            mapScroll.verticalNormalizedPosition = y;
        }

    }

}
