/*
 * Lists the player's auto arena fight records in a recycling scroll list, with one fixed-height
 * row per AutoArenaRecordData. RefreshUI first requests the records if they have not been fetched,
 * and builds rows only once HaveReqRecords is set. An empty list shows a placeholder label instead
 * of rows.
 */
namespace BELVOLOR;

using System.Collections.Generic;
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.UI;

public class AutoArenaRecordLineLoopData : LoopScrollBaseData
{
    public AutoArenaRecordData data;
    public override float GetSize()
    {
        // Every record row reports a height of 146 to the scroll list.
        return 146;
    }
    public AutoArenaRecordLineLoopData(AutoArenaRecordData data)
    {
        this.data = data;
    }
}

public class UIAutoArenaRecordPage : DecorateMono
{
    private Text titleText;
    private LoopScrollRect recordScroll;
    private AutoArenaWindowData _pageData;
    private bool _isInit = false;
    List<AutoArenaRecordLineLoopData> LoopData = new List<AutoArenaRecordLineLoopData>();
    GameObject staticLabel;
    private void Init()
    {
        LoadContent();
        _isInit = true;
    }

    private void LoadContent()
    {
        titleText = UIUtil.FindComponent<Text>(transform, "bg/title/titleLabel");
        recordScroll = UIUtil.FindComponent<LoopScrollRect>(transform, "bg/memberScroll");
        staticLabel = UIUtil.FindComponent<Transform>(transform, "bg/staticLabel").gameObject;
    }

    public void RefreshUI(AutoArenaWindowData data)
    {
        if (_isInit == false)
        {
            Init();
        }
        _pageData = data;
        // Until the records are fetched, this only sends the request; the title and rows keep
        // whatever they showed before.
        if (_pageData.HaveReqRecords == false)
        {
            CS2GSHandler.ReqGetAutoArenaFightReplays();
            return;
        }
        titleText.text = data.RecordPageTitle;

        recordScroll.ClearCells();
        LoopData.Clear();

        foreach (var i in data.RecordDataList)
        {
            LoopData.Add(new AutoArenaRecordLineLoopData(i));
        }
        // The cells are already cleared at this point, so an empty list leaves the scroll blank
        // behind the placeholder.
        if (LoopData.Count == 0)
        {
            staticLabel.SetActive(true);
            return;
        }
        else
        {
            staticLabel.SetActive(false);
        }
        recordScroll.PrepareData(LoopData.ToArray());
        recordScroll.SetDataHandler((t, d, i) => DataHandler(t, d, i));
        recordScroll.RefillCells(0);
        // Scrolling is enabled only above five rows; 6 records scroll and 5 do not.
        if (LoopData.Count > 5)
        {
            recordScroll.vertical = true;
        }
        else
        {
            recordScroll.vertical = false;
        }
    }
    /// <summary>
    /// Binds one cell: a single shared row helper is pointed at the cell's transform, given the
    /// data array and index for its buttons, and then filled with that record.
    /// </summary>
    private void DataHandler(Transform trans, LoopScrollBaseData[] data, int index)
    {
        AutoArenaRecordLoopItemUI.Instance.ReloadContent(trans);
        AutoArenaRecordLoopItemUI.Instance.InitButtonEvents(data, index);
        AutoArenaRecordLoopItemUI.Instance.Refresh(data[index]);
    }
}
