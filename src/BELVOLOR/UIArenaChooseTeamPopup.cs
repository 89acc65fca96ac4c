/*
 * Provides one row of a looping scroll list of suits. UISuitSelectItemLoopData wraps a
 * UISuitSelectItemData record for the list, and UISuitSelectItem binds that record to a row view.
 * ReloadContent must run first so the row's Image and label are found. Refresh then shows the name
 * and picks the selected or unselected sprite, and a click broadcasts event 88 through the message
 * system with the row index and suit id.
 */
using DG.Tweening;
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

namespace BELVOLOR
{   
    public class UISuitSelectItemLoopData : LoopScrollBaseData
    {

        public UISuitSelectItemData SuitSortData;
        public UISuitSelectItemLoopData(UISuitSelectItemData suitSortData)
    {
        SuitSortData = suitSortData;
    }
    }

    public class UISuitSelectItemData{
        public int suitId;
        public string suitName;
        public bool isSelect;
    }

    public class UISuitSelectItem:LoopMonoBase
    {   
        public static UISuitSelectItem Instance = new UISuitSelectItem();
        Image _bg;
        Text _suitName;



        public override void InitButtonEvents(LoopScrollBaseData[] data, int index)
        {
            // The handler reads data[index] when it is clicked, not when it is wired, so it sees
            // whatever entry the array holds at that moment.
            UIEventListener.Get(_bg.gameObject).OnClick = delegate(GameObject a, PointerEventData b)
            {   
                var suitsData = data[index] as UISuitSelectItemLoopData;
                HUSingleton<MMMessageSystem>.Instance.CastEvent(this, new SuitSelectItemEventArgs(88, index, suitsData.SuitSortData.suitId));
            };
        }

        public override void ReloadContent(Transform trans)
        {
            _bg = UIUtil.FindComponent<Image>(trans, "");
            _suitName = UIUtil.FindComponent<Text>(trans, "btnLabel");
            
            
        }

        public override void Refresh(LoopScrollBaseData data)
        {   

            var Data = (data as UISuitSelectItemLoopData).SuitSortData;
           _suitName.text = Data.suitName;
            
            // isSelect only changes the background sprite; the label text is set the same way in
            // both cases.
            if(!Data.isSelect){
                _bg.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Common", "1_8_4_1");
            }else{
               _bg.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Common", "1_8_4_2");
            }
        }
    }
}
