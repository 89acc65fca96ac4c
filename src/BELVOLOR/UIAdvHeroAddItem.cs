/*
 * Makes one team slot clickable so a hero can be added to it. On click it records the slot index
 * under the "AddHeroPosId" key on GS2CSHandler.BlackBoard and then asks the server for the
 * add-hero page data. It binds its button lazily on the first RefreshUI.
 */
using MMLib.UI;
using UnityEngine;
using UnityEngine.EventSystems;

namespace BELVOLOR
{
    public class UIAdvHeroAddItem : DecorateMono
    {
        GameObject _addBtn;

        bool _isInit;
        int _index;
        private void Init()
        {
            LoadContent();

            // The lambda reads _index when the click happens, so it uses the value set by the
            // latest RefreshUI. The index is written to the blackboard before the request is sent.
            UIEventListener.Get(_addBtn).OnClick = (GameObject a, PointerEventData b) =>
            {
                GS2CSHandler.BlackBoard.WriteInt("AddHeroPosId", _index);
                CS2GSHandler.ReqGetAddHeroPageData();
            };
            _isInit = true;
        }

        void LoadContent()
        {
            _addBtn = UIUtil.FindComponent<Transform>(this.transform, "heroIcon").gameObject;
        }

        public void RefreshUI(int index)
        {
            // Init runs only once, so repeated refreshes do not stack click handlers.
            if (!_isInit)
            {
                Init();
            }

            _index = index;
        }
    }
}
