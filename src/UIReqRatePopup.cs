/*
 * Shows a popup that asks the player to rate the game and handles its three buttons. LoadContent
 * finds the buttons by path under bg, and Init relies on those fields to hook up the click
 * handlers.
 */
using BELVOLOR;
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

[UIWindow("ReqRatePopup/ReqRatePopup", UIWindowType.Popup)]
public class UIReqRatePopup : UIBaseWindow
{
    private GameObject _checkBtn;
    private GameObject _refuseBtn;
    private GameObject _laterBtn;
    protected override void LoadContent()
    {
        _checkBtn = UIUtil.FindComponent<Transform>(this.transform, "bg/checkBtn").gameObject;
        _refuseBtn = UIUtil.FindComponent<Transform>(this.transform, "bg/refuseBtn").gameObject;
        _laterBtn = UIUtil.FindComponent<Transform>(this.transform, "bg/laterBtn").gameObject;
    }

    protected override void Init()
    {
        base.Init();
        
        #region 事件监听
        
        UIEventListener.Get(_checkBtn.gameObject).OnClick = On_checkBtn_Click;
        UIEventListener.Get(_refuseBtn.gameObject).OnClick = On_refuseBtn_Click;
        UIEventListener.Get(_laterBtn.gameObject).OnClick = On_laterBtn_Click;

        #endregion
    }

    /// <summary>
    /// Records the rating through DataLogManager, opens the configured rating link, then closes the
    /// popup.
    /// </summary>
    void On_checkBtn_Click(GameObject obj, PointerEventData eventData)
    {
        HUSingleton<DataLogManager>.Instance.StoreRate();
        Application.OpenURL(GameConfig.CommonGameConfigs.RatingUrl);
        DQWindowManager.Instance.CloseWindow<UIReqRatePopup>();
    }

    void On_refuseBtn_Click(GameObject obj, PointerEventData eventData)
    {
        DQWindowManager.Instance.CloseWindow<UIReqRatePopup>();
        // Refusing also turns rating off for the current user, while Later only closes the popup
        // and leaves that state alone.
        User.Me.DisableRating();
    }
    void On_laterBtn_Click(GameObject obj, PointerEventData eventData)
    {
        DQWindowManager.Instance.CloseWindow<UIReqRatePopup>();
    }
}
