/*
 * Popup listing the auto arena rewards of one district. Open takes an AutoArenaRewardPopupData
 * whose ValidRewardList has already been filtered and wraps each entry as a scroll row in the
 * data's own LoopData list. It then fills the recycling scroll and plays the opening tween. The
 * close button only deactivates the window.
 */
namespace BELVOLOR;

using System.Collections.Generic;
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.UI;
public class AutoArenaRewardPopupData : UIBaseData
{
    public int CurrentRankID = 0;
    public string RankString;
    public List<AutoArenaRewardInfo> ValidRewardList = new();
    public List<AutoArenaPrizeLoopData> LoopData = new();
}
[UIWindow("AutoArenaWindow/AutoArenaRewardPopup", UIWindowType.Popup)]
public class UIAutoArenaRewardPopup : UIBaseWindow
{
    private Text title;
    private Button closeButton;
    private LoopScrollRect rewardScroll;
    private AutoArenaRewardPopupData _pageData;
    protected override void Init()
    {
        base.Init();
        closeButton.gameObject.GetOrAddComponent<UIEventListener>().OnClick = (GameObject a, UnityEngine.EventSystems.PointerEventData b) =>
        {
            // Closing only deactivates the GameObject; the data and cells stay as they are until
            // the next Open.
            gameObject.SetActive(false);
        };

    }
    protected override void LoadContent()
    {
        closeButton = UIUtil.FindComponent<Button>(transform, "bg/closeButton");
        rewardScroll = UIUtil.FindComponent<LoopScrollRect>(transform, "bg/content/prizeScroll");
        title = UIUtil.FindComponent<Text>(transform, "bg/title");
    }
    public override void Open(UIBaseData baseData)
    {
        base.Open(baseData);
        _pageData = baseData as AutoArenaRewardPopupData;
        RefreshUI();
        gameObject.GetComponent<UITweenAnimationController>().PlayTweenAnimation(1);
    }

    private void RefreshUI()
    {
        rewardScroll.ClearCells();
        // LoopData lives on the passed data object, so it is cleared first; without this,
        // reopening with the same data would add every reward a second time.
        _pageData.LoopData.Clear();
        title.text = LocalizationHelper.FormatString("Local_CS_JG_192", LocalizationHelper.FormatString(_pageData.RankString));
        foreach (var i in _pageData.ValidRewardList)
        {
            _pageData.LoopData.Add(new AutoArenaPrizeLoopData(i));
        }

        rewardScroll.PrepareData(_pageData.LoopData.ToArray());
        rewardScroll.SetDataHandler((t, d, i) => DataHandler(t, d, i));

        rewardScroll.RefillCells(0);
        // Scrolling is enabled only above six rows; with exactly six, the list stays fixed.
        if (_pageData.LoopData.Count > 6)
        {
            rewardScroll.vertical = true;
        }
        else
        {
            rewardScroll.vertical = false;
        }
    }

    /// <summary>
    /// Same binding pattern as the record page: one shared row helper is reloaded onto each cell,
    /// then given its button events and its reward data.
    /// </summary>
    private void DataHandler(Transform trans, LoopScrollBaseData[] data, int index)
    {
        AutoArenaRewardLineUI.Instance.ReloadContent(trans);
        AutoArenaRewardLineUI.Instance.InitButtonEvents(data, index);
        AutoArenaRewardLineUI.Instance.Refresh(data[index]);

    }

}
