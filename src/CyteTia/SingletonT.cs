using CyteTia.Framework;

namespace CyteTia
{
    /// <summary>
    /// Lazy, non-thread-safe singleton; the first access to Instance creates it.
    /// </summary>
    public class SingletonT<T> where T : new()
    {
        // Static member data used to implement the singleton pattern
        protected static T ms_Instance;

        public static T Instance
        {
            get
            {
                if (ms_Instance == null)
                {
                    ms_Instance = new T();
                }
                return ms_Instance;
            }
        }
    }
}
