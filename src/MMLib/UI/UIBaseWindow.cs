/*
 * Base for a window backed by one GameObject, where being open means that object is active. The
 * manager calls SetBaseData after instantiating the window, then Open. The first Open runs Init,
 * which calls LoadContent and InitEventListener and then records WindowName, while later opens
 * only reactivate the object. Close deactivates without releasing anything, and DestroyWindow or
 * Terminate removes listeners and destroys the object.
 */
using UnityEngine;
using MMLib;
using System;

namespace MMLib.UI
{
    public class UIBaseWindow
    {

        #region 成员变量
        public GameObject WindowGO;
        public string WindowName;
        public UIWindowType WindowType;
        public int ZDepthOffset;
        public bool AllowOpenRefresh;

        private UIDepth _uiDepthCpt;

        private bool _isInitialzed;
        #endregion

        #region 对子类透明
        public bool IsOpened
        {
            // Uses activeSelf, so a window whose own object is active counts as open even under an
            // inactive parent.
            get { return WindowGO.activeSelf; }
        }

        public Transform transform
        {
            get { return WindowGO.transform; }
        }

        public GameObject gameObject
        {
            get { return WindowGO; }
        }

        public UIDepth UIDepthCpt
        {
            get
            {
                // If the object has no UIDepth, the cached value stays null and the lookup repeats
                // on every access.
                if (_uiDepthCpt == null)
                {
                    _uiDepthCpt = gameObject.GetComponent<UIDepth>();
                }
                return _uiDepthCpt;
            }
        }
        #endregion


        #region 生命周期
        /// <summary>
        /// 在窗口UI挂载上后会调用
        /// </summary>
        public virtual void SetBaseData(GameObject windowGo, UIWindowType type, int zOffset, bool allowOpenRefresh)
        {
            WindowGO = windowGo;
            WindowType = type;
            ZDepthOffset = zOffset;
            AllowOpenRefresh = allowOpenRefresh;
        }

        protected virtual void Init()
        {
            // Set before the hooks run, so an Open called from LoadContent or InitEventListener
            // does not start Init again.
            _isInitialzed = true;
            LoadContent();
            InitEventListener();
            // Assigned last, so overrides of the hooks still see WindowName unset on the first
            // open, and lookups by name find nothing until the window has been opened once.
            WindowName = GetType().ToString();
        }

        /// <summary>
        /// 在初始化后因加载所需的组件
        /// </summary>
        protected virtual void LoadContent()
        {
        }

        /// <summary>
        /// 初始化通信事件的监听
        /// </summary>
        protected virtual void InitEventListener()
        {
        }
        /// <summary>
        /// 当窗口Destroy执行
        /// 移除监听事件等
        /// </summary>
        protected virtual void RemoveEventListener()
        {
        }

        public virtual void OnUpdate()
        {
        }

        /// <summary>
        /// 销毁窗口必要的资源
        /// </summary>
        public virtual void DestroyWindow()
        {
            RemoveEventListener();
            UnityEngine.GameObject.Destroy(WindowGO);
        }

        public virtual void Terminate()
        {
            DestroyWindow();
        }

        /// <summary>
        /// 打开窗口，首次打开时先进行初始化
        /// </summary>
        public virtual void Open(UIBaseData baseData)
        {
            if (!_isInitialzed)
            {
                Init();
            }

            WindowGO.SetActive(true);
        }

        /// <summary>
        /// 在窗口查看的情况下多次根据参数信息对窗口进行操作
        /// </summary>
        public virtual void OpenRefresh(UIBaseData baseData)
        {
            // The default refresh just reopens: Init is skipped after the first time and
            // SetActive(true) changes nothing on an open window, so overrides must do the real
            // refresh.
            Open(baseData);
        }

       

        /// <summary>
        /// 关闭窗口
        /// </summary>
        public virtual void Close()
        {
            WindowGO.SetActive(false);
        }

        #endregion

        #region 工具
        public T GetComponent<T>() where T :Component
        {
            return WindowGO.GetComponent<T>();
        }

        public T Instantiate<T>(T original, Transform parent) where T : UnityEngine.Object
        {
            return UnityEngine.Object.Instantiate(original, parent);
        }

        public T Instantiate<T>(GameObject prefab, Transform parent = null) where T : DecorateMono, new()
        {
            T item = new T();
            GameObject instance = UnityEngine.Object.Instantiate(prefab) as GameObject;
            item.SetTransform(instance);
            // Parenting happens after the clone's hooks have run, and the clone keeps its world
            // position.
            if (parent!= null)
            {
                instance.transform.SetParent(parent);
            }
            return item;
        }
        #endregion
    }

}
