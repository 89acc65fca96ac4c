/*
 * Popup that lists past senior arena champions in a loop scroll. Open stores the page data, and
 * RefreshUI wraps each record in a loop-data entry and feeds the entries to the scroll.
 * DataHandler draws each visible cell through the one shared SeniorArenaChampionShowPrefabUI
 * instance. A no-record marker is shown when the record list is empty.
 */
using MMLib.UI;
using UnityEngine.EventSystems;
using UnityEngine.UI;
namespace BELVOLOR
{
    [UIWindow("SeniorArenaWindow/SeniorArenaChampionHonorPage", UIWindowType.Popup)]
    public class SeniorArenaChampionHonorPageUI : UIBaseWindow
    {
        private SeniorArenaChampionHonorPageData _pageData;

        private Button closeButton;

        private LoopScrollRect recordScroll;

        private UnityEngine.GameObject _noRecordObj;

        protected override void Init()
        {
            base.Init();
            // Closing only deactivates the game object; it does not go through the window manager.
            UIEventListener.Get(closeButton.gameObject).OnClick = delegate
            {
                gameObject.SetActive(value: false);
            };
        }

        protected override void LoadContent()
        {
            closeButton = UIUtil.FindComponent<Button>(transform, "bg/closeButton");
            recordScroll = UIUtil.FindComponent<LoopScrollRect>(transform, "bg/content/chamScroll");
            _noRecordObj = UIUtil.FindComponent<UnityEngine.Transform>(transform, "bg/content/NoRecord").gameObject;
        }

        public override void Open(UIBaseData baseData)
        {
            base.Open(baseData);
            _pageData = (baseData as SeniorArenaChampionHonorPageData);
            RefreshUI();
            gameObject.GetComponent<UITweenAnimationController>().PlayTweenAnimation(1);
        }

        private void RefreshUI()
        {
            // Cells and LoopData are both cleared before rebuilding, so opening again with the
            // same data object does not duplicate entries.
            recordScroll.ClearCells();
            _pageData.LoopData.Clear();
            foreach (SeniorArenaChampionRecordInfo arenaChampionRecord in _pageData.ArenaChampionRecords)
            {
                _pageData.LoopData.Add(new SeniorArenaChampionShowLoopData(arenaChampionRecord));
            }
            if (_pageData.ArenaChampionRecords.Count == 0)
            {
                _noRecordObj.SetActive(value: true);
            }
            else
            {
                _noRecordObj.SetActive(value: false);
            }
            recordScroll.PrepareData(_pageData.LoopData.ToArray());
            recordScroll.SetDataHandler(DataHandler);
            recordScroll.RefillCells(0);
            // Scrolling is enabled only above six entries; with six or fewer, for example 4, the
            // list stays fixed.
            recordScroll.vertical = _pageData.LoopData.Count > 6;
        }

        private void DataHandler(UnityEngine.Transform trans, LoopScrollBaseData[] data, int index)
        {
            // The shared instance is rebound to this cell's transform before each refresh, so its
            // fields always point at the cell being drawn.
            SeniorArenaChampionShowPrefabUI.Instance.ReloadContent(trans);
            SeniorArenaChampionShowPrefabUI.Instance.InitButtonEvents(data, index);
            SeniorArenaChampionShowPrefabUI.Instance.Refresh(data[index]);
        }
    }
}
