/*
 * Builds and runs the game's UI layer on top of the shared window manager. Initialize must run
 * first: it reads the UI canvas root from GameMainUnity, then finds or instantiates the global
 * mask, guider window, scene-switch animation, common background, kanban background with its
 * Live2D figure, and the dynamic window parents, and keeps the canvas across scene loads. After
 * each window opens, OpenWindow shows or hides the two backgrounds depending on which windows are
 * open and reports the page to the data log. OnUpdate moves a particle effect to each left click,
 * and Terminate destroys the canvas.
 */
using DG.Tweening;
using MMLib;
using MMLib.UI;
using Spine.Unity;
using UnityEngine;
using UnityEngine.UI;

namespace BELVOLOR
{
    public class DQWindowManager : UIWindowManager
    {
        /// <summary>
        /// Created on first access with new rather than found in the scene, so nothing is set up
        /// until Initialize is called on it.
        /// </summary>
        private static DQWindowManager _instance;

        public static DQWindowManager Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new DQWindowManager();
                }
                return _instance;
            }
        }

        public Canvas UICanvas { get; private set; }
        /// <summary>
        /// Reads through UICanvas, so it throws until Initialize has assigned the canvas.
        /// </summary>
        public Camera UICamera { get { return UICanvas.worldCamera; } }

        public UIGlobalMask GlobalMask { get; private set; }
        public UIGuiderWindow GuiderWindow { get; private set; }
        public UISceneSwitch SceneSwitch { get; private set; }
        public ParticlePlayer ScreenClickEffect { get; private set; }
        public GameObject CommonBg { get; private set; }
        public GameObject KanbanBg { get; private set; }
        public GameObject Live2dKanBan { get; private set; }
        public Transform DynamicPanel { get; private set; }

        /// <summary>
        /// Cached in Initialize so OnUpdate can convert click positions into canvas-local
        /// coordinates on every frame.
        /// </summary>
        private RectTransform _canvasRect;

        public override void Initialize()
        {
            // Base setup runs before the window parent fields below are assigned.
            base.Initialize();
            //Init UICanvas and CanvasRect
            UICanvas = GameMainUnity.Instance.UICanvasRoot;
            _canvasRect = UICanvas.GetComponent<RectTransform>();

            GlobalMask = new UIGlobalMask();
            GlobalMask.SetTransform(UICanvas.transform.Find("Top/GlobalMask").gameObject);
            GlobalMask.gameObject.SetActive(false);

            // Instantiated under the canvas child "Guider" and hidden until needed.
            GameObject guider = ObjectManager.Instance.InstantiateWithoutCache("Assets/Contents/Prefab/UIWindowPrefab/GuiderWindow.prefab", UICanvas.transform.Find("Guider"));
            GuiderWindow = new UIGuiderWindow();
            GuiderWindow.SetTransform(guider);
            GuiderWindow.gameObject.SetActive(false);

            SceneSwitch = new UISceneSwitch();
            SceneSwitch.SetTransform(UICanvas.transform.Find("Top/SceneSwitchSpine").gameObject);
            // Makes the switch animation's mask image catch pointer events, so clicks do not reach
            // windows underneath it during a transition.
            SceneSwitch.transform.Find("mask").gameObject.GetComponent<Image>().raycastTarget = true;
            CommonBg = UICanvas.transform.Find("CommonBg").gameObject;
            CommonBg.SetActive(false);

            KanbanBg = ObjectManager.Instance.InstantiateWithoutCache("Assets/Contents/Prefab/UIWindowPrefab/KanbanBg.prefab", UICanvas.transform);
            KanbanBg.SetActive(false);

            // KanbanBg must exist before this lookup, and Live2DController depends on this child,
            // so these lines keep their order.
            Live2dKanBan = KanbanBg.transform.Find("live2D").gameObject;
            Live2DController.Instance.Initialize(Live2dKanBan.transform);
            DynamicPanel = UICanvas.transform.Find("Dynamic");
            // The normal, fixed and popup window parents are all children of the "Dynamic" node,
            // so each window type has its own layer.
            _normalWindowParent = DynamicPanel.Find("NormalWindow");
            _fixedWindowParent = DynamicPanel.Find("FixedWindow");
            _popupWindowParent = DynamicPanel.Find("PopupWindow");
            ScreenClickEffect = UICanvas.transform.Find("PingMu_point").GetComponent<ParticlePlayer>();
            // Stops Unity from destroying the canvas and all its children on a scene change;
            // Terminate destroys it explicitly instead.
            GameObject.DontDestroyOnLoad(UICanvas.gameObject);

            // Sorting starts again from zero after each Initialize.
            _maxSortingOrder = 0;
        }
        public void SetGlobalMask(bool isShow, bool isTransparent)
        {
            MMLogger.Log("set global mask " + isShow + " " + isTransparent);
            GlobalMask.gameObject.SetActive(isShow);
            if (isShow)
            {
                // Moving the mask to the last sibling draws it above its siblings, and
                // GetNextZDepth gives it the next depth value as its z position.
                GlobalMask.transform.SetAsLastSibling();
                GlobalMask.ShowMask(isTransparent, GetNextZDepth());
            }
        }

        public override T OpenWindow<T>(UIBaseData baseData = null)
        {
            // The background rules are checked after the base call, so the window being opened is
            // counted as open.
            T window = base.OpenWindow<T>(baseData);
            // The common background is hidden while a fight, fight replay or castle window is
            // open. For example, opening the castle window hides it even if other windows are
            // still open.
            if (CheckIsOpen("BELVOLOR.UIFightWindow") || CheckIsOpen("BELVOLOR.UIReplayFightWindow") || CheckIsOpen("BELVOLOR.UICastleWindow"))
            {
                CommonBg.SetActive(false);
            }
            else
            {
                CommonBg.SetActive(true);
            }
            // The kanban background, which holds the Live2D figure, is shown only while a castle
            // window, dialog popup or first name-setting popup is open.
            if (CheckIsOpen("BELVOLOR.UICastleWindow") || CheckIsOpen("BELVOLOR.UIDialogPopup") || CheckIsOpen("BELVOLOR.UIFirstSetNamePopup"))
            {
                KanbanBg.SetActive(true);
            }
            else
            {
                KanbanBg.SetActive(false);
            }
            // Every opened window's name is reported to the data log as the page being entered.
            HUSingleton<DataLogManager>.Instance.EnterPage(window.WindowName);

            return window;
        }
        public void SetCommonBg()
        {
            
        }
        public override void Terminate()
        {
            base.Terminate();

            // The canvas is destroyed only if Initialize set it.
            if (UICanvas != null)
                GameObject.Destroy(UICanvas.gameObject);
            SceneSwitch.Reset();
        }

        public override void OnUpdate()
        {
            base.OnUpdate();
            // Clicks are ignored if the "PingMu_point" effect was not found.
            if(ScreenClickEffect != null)
            {
                if (Input.GetMouseButtonDown(0))
                {
                    ScreenClickEffect.Play();
                    Vector2 localPos;
                    // Converts the screen click into a point in the canvas rectangle, seen from
                    // the UI camera, so the effect appears under the pointer.
                    RectTransformUtility.ScreenPointToLocalPointInRectangle(_canvasRect, Input.mousePosition, UICamera, out localPos);
                    ScreenClickEffect.transform.localPosition = localPos;
                }
            }
        }

        public void CloseAllPopups()
        {
            // Closes each cached window that is open and has the Popup type; fixed and normal
            // windows stay open.
            for (int i = 0; i < _cachedWindows.Count; i++)
            {
                UIBaseWindow window = _cachedWindows[i];
                if (window.IsOpened && window.WindowType == UIWindowType.Popup)
                {
                    window.Close();
                }
            }
        }

        /// <summary>
        /// Builds a schedule entry that calls SetCommonBg at a fixed time on baseTime's date, named
        /// after the part of the day it starts.
        /// </summary>
        private void CreateSchedule(int type,System.DateTime baseTime)
        {
            ScheduleInfo info = new ScheduleInfo();
            info.ArriveAction = SetCommonBg;
            if(type == 1)
            {
                // 19:00 plus 11 hours gives 06:00 on the next day. For example, a baseTime on the
                // 3rd gives 06:00 on the 4th.
                System.DateTime stime = new System.DateTime(baseTime.Year, baseTime.Month, baseTime.Day, 19, 0, 0) +
                        new System.TimeSpan(11, 0, 0);
                info.STime = TimeHelper.DateTimeToUnixTimeStamp(stime);
                info.ScheduleName = "ChangeBgToMorning";
            }
            else if(type == 2)
            {
                // Type 2 is 14:00 on the same date, and any other type gives 19:00 on the same
                // date.
                System.DateTime stime = new System.DateTime(baseTime.Year, baseTime.Month, baseTime.Day, 14, 0, 0);
                info.STime = TimeHelper.DateTimeToUnixTimeStamp(stime);
                info.ScheduleName = "ChangeBgToAfternoon";
            }
            else
            {
                System.DateTime stime = new System.DateTime(baseTime.Year, baseTime.Month, baseTime.Day, 19, 0, 0);
                info.STime = TimeHelper.DateTimeToUnixTimeStamp(stime);
                info.ScheduleName = "ChangeBgToNight";
            }

            if (HUSingleton<ScheduleManager>.Instance.ContainSchedule(info.ScheduleName))
            {
                HUSingleton<ScheduleManager>.Instance.AddSchedule(info);
            }
        }
        public int BgTimeState = 0;
    }
}
