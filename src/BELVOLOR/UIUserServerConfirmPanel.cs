/*
 * Asks the player to confirm a move to another server and, on confirm, sends the change request
 * with the id stored by the latest RefreshUI call. The first RefreshUI runs Init, which finds the
 * buttons and wires them; close and cancel only hide this panel.
 */
using DG.Tweening;
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.UI;

namespace BELVOLOR
{
    /// <summary>
    ///  服务器更改确认UI
    /// </summary>
    public class UIUserServerConfirmPanel : DecorateMono
    {
        private GameObject _closeButton;
        private GameObject _confirmBtn;
        private GameObject _cancelBtn;
        private GameObject _serverComfirmPanel;
        private bool _isInit;
        private int _changeServerId;

        private void Init()
        {
            LoadContent();

            UIEventListener.Get(_closeButton).OnClick = delegate { _serverComfirmPanel.SetActive(false); };

            UIEventListener.Get(_cancelBtn).OnClick = delegate { _serverComfirmPanel.SetActive(false); };

            UIEventListener.Get(_confirmBtn).OnClick = delegate
            {
                MMLogger.Log("服务器更改请求 id  " + _changeServerId);
                // The panel stays open after the request; only close or cancel hide it.
                CS2LSHandler.RequestServerChange(_changeServerId);
            };

            _isInit = true;
        }

        private void LoadContent()
        {
            _closeButton = UIUtil.FindComponent<Transform>(transform, "bg/closeButton").gameObject;
            _confirmBtn = UIUtil.FindComponent<Transform>(transform, "bg/checkButton").gameObject;
            _cancelBtn = UIUtil.FindComponent<Transform>(transform, "bg/cancelButton").gameObject;
            _serverComfirmPanel = gameObject;
        }

        /// <summary>
        /// 刷新服务器更改确认界面UI
        /// </summary>
        /// <param name="serverId">要更改到的服务器id</param>
        public void RefreshUI(int serverId)
        {
            if (!_isInit)
                Init();
            // Stored after Init, and the confirm handler reads this field when it is clicked, so
            // it sends the most recently given id.
            _changeServerId = serverId;
        }
    }
}
