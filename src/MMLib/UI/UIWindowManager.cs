/*
 * Keeps one cached window object per window class and drives opening, closing and destruction
 * through that cache. OpenWindow finds a cached instance by type or builds one from the class's
 * UIWindowAttribute, then closes other open Normal windows. It places the window at the next z
 * depth and last among its siblings, opens it, gives a Popup a sorting order above every other
 * open window, and raises OnUIWindowOpen. CloseWindow, and the closing of Normal windows when
 * another opens, raise OnUIWindowClose, while the bulk close and destroy paths raise no events.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using System.Reflection;
using BELVOLOR;

namespace MMLib.UI
{
    public class UIWindowManager 
    {
        public delegate void WindowOpenEventHandler(UIBaseWindow window);
        public delegate void WindowCloseEventHandler(UIBaseWindow window);

        /// <summary>
        /// 打开窗口事件
        /// </summary>
        public event WindowOpenEventHandler OnUIWindowOpen;

        /// <summary>
        /// 关闭窗口事件
        /// </summary>
        public event WindowCloseEventHandler OnUIWindowClose;

        /// <summary>
        /// Parents that CreateWindow picks by window type; a null parent leaves the window at the
        /// scene root.
        /// </summary>
        protected Transform _normalWindowParent;
        protected Transform _fixedWindowParent;
        protected Transform _popupWindowParent;

        /// <summary>
        /// 永远保持最大，方便弹出窗口设置sorting order
        /// </summary>
        protected int _maxSortingOrder;

        /// <summary>
        /// 所有的UI窗口都缓存在这里
        /// </summary>
        protected List<UIBaseWindow> _cachedWindows = new List<UIBaseWindow>();


        public virtual void Initialize()
        {
            _maxSortingOrder = 0;
        }

        public virtual T OpenWindow<T>(UIBaseData baseData = null) where T : UIBaseWindow, new()
        {
            // 'is T' also matches subclasses, so the first cached window whose class is T or
            // derives from T is taken.
            var window = _cachedWindows.Find(t =>
            {
                return t is T;
            });

            if (window == null)
            {
                window = CreateWindow<T>();
                _cachedWindows.Add(window);
            }
            else
            {
                // An already open window is not moved, reordered or announced again; it is only
                // refreshed when its attribute allows it.
                if (window.IsOpened)
                {
                    if (window.AllowOpenRefresh)
                    {
                        window.OpenRefresh(baseData);
                    }
                    return window as T;
                }
            }

            if (window.WindowType == UIWindowType.Normal)
            {
                // Runs before GetNextZDepth, so the closed Normal windows no longer count toward
                // the depth.
                CloseOtherNormalWindows();
            }

            window.transform.localPosition = new Vector3(0, 0, GetNextZDepth());
            // As the last sibling, the window draws on top of the other windows under the same
            // parent.
            window.transform.SetAsLastSibling();

            window.Open(baseData);

            // Done after Open, when the window itself already counts as open, which is why
            // GetNextSortingOrder skips it explicitly.
            if (window.WindowType == UIWindowType.Popup)
            {
                UIDepth depthCpt = window.gameObject.GetComponent<UIDepth>();
                if (depthCpt != null)
                {
                    int order = GetNextSortingOrder(window);
                    depthCpt.SetDepth(order);
                }
            }

            TriggerOnWindowOpen(window);

            return window as T;
        }

        public virtual void CloseWindow<T>() where T : UIBaseWindow
        {
            var window = _cachedWindows.Find(t =>
            {
                return t is T;
            });

            if (window != null)
            {
                // There is no IsOpened check, so closing a window that is already closed still
                // raises OnUIWindowClose.
                window.Close();
                TriggerOnWindowClose(window);
            }
        }

        /// <summary>
        /// 关闭所有当前打开的窗口
        /// </summary>
        public void CloseAllActiveWindow()
        {
            for (int i = 0; i < _cachedWindows.Count; ++i)
            {
                var window = _cachedWindows[i];
                if (window.IsOpened)
                {
                    // Unlike CloseWindow, this raises no close events.
                    window.Close();
                }
            }
        }


        public virtual void DestroyWindow<T>() where T : UIBaseWindow
        {
            var window = _cachedWindows.Find(t =>
            {
                return t is T;
            });

            if (window != null)
            {
                // Removed from the cache first, so a later OpenWindow of the same type builds a
                // fresh instance; no close event is raised.
                _cachedWindows.Remove(window);
                window.DestroyWindow();
            }
        }

        public virtual T GetWindow<T>() where T : UIBaseWindow
        {
            var window = _cachedWindows.Find(t =>
            {
                return t is T;
            });

            return window as T;
        }

        public virtual bool CheckIsOpen(string windowName)
        {
            var window = _cachedWindows.Find(t =>
            {
                // WindowName is the full type name set on the first Open, so class Foo in
                // namespace Bar matches "Bar.Foo", and a window that was never opened matches
                // nothing.
                return t.WindowName == windowName;
            });

            if (window != null && window.IsOpened)
            {
                return true;
            }

            return false;
        }

        public virtual bool CheckIsOpen<T>() where T : UIBaseWindow
        {
            var window = _cachedWindows.Find(t =>
            {
                return t is T;
            });

            if (window != null && window.IsOpened)
            {
                return true;
            }

            return false;
        }

        public virtual UIBaseWindow GetWindow(string windowName)
        {
            var window = _cachedWindows.Find(t =>
            {
                return t.WindowName == windowName;
            });

            return window;
        }

        public virtual T CreateWindow<T>(bool ActiveGameObject=true) where T : UIBaseWindow, new()
        {
            // With inherit set to false, only an attribute placed on T itself counts; without one
            // the result is null, so T must carry UIWindowAttribute for OpenWindow to work.
            var customAttributes = typeof(T).GetCustomAttributes(typeof(UIWindowAttribute), false);
            if (customAttributes == null || customAttributes.Length == 0)
            {
                return default(T);
            }

            var attribute = customAttributes[0] as UIWindowAttribute;
            string path = attribute.Path;

            var go = ObjectManager.Instance.InstantiateWithoutCache(path, null);
            T window = new T();
            window.SetBaseData(go, attribute.WindowType, attribute.ZDepthOffset,attribute.AllowOpenRefresh);

            switch (window.WindowType)
            {
                case UIWindowType.Fixed:
                    // SetParent with false keeps the prefab's local values; Repeated windows share
                    // the popup parent.
                    go.transform.SetParent(_fixedWindowParent, false);
                    break;
                case UIWindowType.Normal:
                    go.transform.SetParent(_normalWindowParent, false);
                    break;
                case UIWindowType.Popup:
                case UIWindowType.Repeated:
                    go.transform.SetParent(_popupWindowParent, false);
                    break;
            }

            go.transform.localPosition = Vector3.zero;

            // An inactive object makes IsOpened false, so the window is left out of updates and
            // depth scans until it is opened.
            if (!ActiveGameObject)
                go.SetActive(false);

            return window;
        }

        public virtual void OnUpdate()
        {
            for (int i = 0; i < _cachedWindows.Count; ++i)
            {
                var window = _cachedWindows[i];
                if (window.IsOpened)
                {
                    window.OnUpdate();
                }
            }
        }

        public virtual void Terminate()
        {
            for (int i = 0; i < _cachedWindows.Count; ++i)
            {
                // Destroys every cached window before the list is cleared, so the manager starts
                // empty again.
                _cachedWindows[i].Terminate();
            }

            _cachedWindows.Clear();
            _maxSortingOrder = 0;
        }

        /// <summary>
        /// 打印所有打开的窗口
        /// </summary>
        public void LogAllActiveWindow()
        {
            for (int i = 0; i < _cachedWindows.Count; ++i)
            {
                var window = _cachedWindows[i];

                // Lists closed windows too, each with its state.
                MMLogger.Log(string.Format("window name = {0}, state = {1}", window.WindowName, window.IsOpened ? "opened" : "closed"));
            }
        }

        protected float GetNextZDepth()
        {
            // Starts at 0 and takes the smallest z plus ZDepthOffset over the open windows, so the
            // result is never above 0; open windows at z -100 with offset -50 and at z 0 with
            // offset 0 give -150.
            var zDepth = 0f;
            for (int i = 0; i < _cachedWindows.Count; ++i)
            {
                var window = _cachedWindows[i];
                if (window.IsOpened)
                {
                    MMLogger.Log("check window : " + window.WindowName + window.transform.localPosition.z + "_" +
                                window.ZDepthOffset);

                    float tempZ = window.transform.localPosition.z + window.ZDepthOffset;
                    if (tempZ < zDepth)
                    {
                        zDepth = tempZ;
                    }
                }
            }

            return zDepth;
        }

        /// <summary>
        /// 关闭所有已打开的Normal类型窗口
        /// </summary>
        protected void CloseOtherNormalWindows()
        {
            for (int i = 0; i < _cachedWindows.Count; ++i)
            {
                var window = _cachedWindows[i];
                // Each window closed here raises OnUIWindowClose, as CloseWindow does.
                if (window.IsOpened && window.WindowType == UIWindowType.Normal)
                {
                    window.Close();
                    TriggerOnWindowClose(window);

                    MMLogger.Log("close window" + window.WindowName);
                }
            }
        }

        protected int GetNextSortingOrder(UIBaseWindow nextOpen)
        {
            // Takes the highest MaxSortingOrder among the other open windows that have a UIDepth
            // and adds 50: windows at 120 and 80 give 170, and no such window gives 50.
            int order = 0;
            for (int i = 0; i < _cachedWindows.Count; ++i)
            {
                var window = _cachedWindows[i];
                if (window.IsOpened && window != nextOpen && window.UIDepthCpt != null)
                {
                    int tempOrder = window.UIDepthCpt.MaxSortingOrder;
                    if (tempOrder > order)
                    {
                        order = tempOrder;
                    }
                }
            }

            order += 50;
            return order;
        }

        protected void TriggerOnWindowOpen(UIBaseWindow window)
        {
            // The check is needed because an event with no subscribers is null.
            if (OnUIWindowOpen != null)
            {
                OnUIWindowOpen(window);
            }
        }

        protected void TriggerOnWindowClose(UIBaseWindow window)
        {
            if (OnUIWindowClose != null)
            {
                OnUIWindowClose(window);
            }
        }
    }

    /// <summary>
    /// Describes a window class for CreateWindow; the constructor merges several parameter
    /// spellings into Path, ZDepthOffset, AllowOpenRefresh and WindowType.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class UIWindowAttribute : Attribute
    {
        public string Path;
        public int ZDepthOffset;
        public bool AllowOpenRefresh;
        public UIWindowType WindowType;
        public bool isResident;
        /// <summary>
        /// Unlike the Path field, assigning the lowercase path property wraps the value in the
        /// prefab folder and extension.
        /// </summary>
        public string path { get { return Path; } set { Path = string.Format("Assets/Contents/Prefab/UIWindowPrefab/{0}.prefab", value); } }
        public UIWindowType type { get { return WindowType; } set { WindowType = value; } }

        // The other names and options the windows write: uiWindowPrefabPath/resPath for path, uiWindowType/windowType for type, layer for zOffset.
        public UIWindowAttribute(string path = null, UIWindowType type = UIWindowType.Popup, int zOffset = 0,bool allowOpenRefresh = false,
            string uiWindowPrefabPath = null, string resPath = null, UIWindowType uiWindowType = UIWindowType.Popup, UIWindowType windowType = UIWindowType.Popup, int layer = 0,
            int invokeOrder = 0, bool isSyncOpen = true, int escCallbackType = 0, bool autoDestroy = false, bool forbidCoexit = true, bool canNavigateBack = false)
        {
            // Uses the first non-null of path, uiWindowPrefabPath and resPath, so "Bag" becomes
            // "Assets/Contents/Prefab/UIWindowPrefab/Bag.prefab".
            Path = string.Format("Assets/Contents/Prefab/UIWindowPrefab/{0}.prefab", path ?? uiWindowPrefabPath ?? resPath);
            // Both offsets add up, so zOffset -50 and layer -10 give -60.
            ZDepthOffset = zOffset + layer;
            AllowOpenRefresh = allowOpenRefresh;
            // Takes the first of type, uiWindowType and windowType that is not Popup, or Popup if
            // none is; type Popup with uiWindowType Normal gives Normal.
            WindowType = type != UIWindowType.Popup ? type : uiWindowType != UIWindowType.Popup ? uiWindowType : windowType;
        }

        /// <summary>
        /// The layer enum's integer value is passed as zOffset, so Default adds 0.
        /// </summary>
        public UIWindowAttribute(string path, UIWindowType type, UILayer layer, bool allowOpenRefresh) : this(path, type, (int)layer, allowOpenRefresh) { }
    }

    public enum UILayer
    {
        Default = 0,
    }
}
