/*
 * Empty abstract base for the data passed to window Open calls; the generic subclass adds a lazily
 * created shared instance of T.
 */
namespace MMLib.UI
{
    public abstract class UIBaseData 
    {

        protected UIBaseData()
        {}

    }

    /// <summary>
    /// 单件基于UIBaseData的类
    /// 不允许窗口类继承此类
    /// 窗口类应该直接继承自UIBaseData然后将自身比函数以委托的方式注入到此类的互动中
    /// 参考PopupDialogData
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class UISingletonBaseData<T> : UIBaseData where T : new()
    {
        private static T _instance;

        public static T Instance
        {
            get
            {
                // Created the first time Instance is read and reused afterwards.
                if (_instance == null)
                {
                    _instance = new T();
                }
                return _instance;
            }
       }
    }




}
