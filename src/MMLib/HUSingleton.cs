/*
 * Creates one shared T the first time Instance is read, then returns that same object on every
 * later read.
 */
namespace MMLib
{
    public class HUSingleton<T> where T : new()
    {
        private static T _instance;

        public static T Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new T();
                }
                return _instance;
            }
        }
    }
}
