/*
 * Keeps one shared flag that says whether a collider should be enabled, and updates it from the
 * performance detector's FPS-change events. The instance is created lazily and registers its
 * handler at that point; Destory unregisters it and drops the instance.
 */
namespace CyteTia
{
    using CyteTia.Framework;

    public class PlayerPortHelper
    {
        /// <summary>
        /// Starts true, so EnableColider reports enabled until the first FPS event arrives.
        /// </summary>
        private bool m_bEnableColder = true;
        private static PlayerPortHelper ms_instance = null;

        static PlayerPortHelper()
        {
        }

        public bool EnableColider
        {
            get
            {
                return this.m_bEnableColder;
            }
        }

        public static void Create()
        {
            if (ms_instance == null)
            {
                ms_instance = new PlayerPortHelper();
                // Registration happens only when a new instance is built, so repeated Create calls
                // do not add handlers.
                Singleton<PerformanceDetector>.Instance.OnFPSChangedEvent.RegisterHandler(new OnFPSChangedCallback(ms_instance.OnFPSChangedEvent));
            }
        }

        public static void Destory()
        {
            if (ms_instance != null)
            {
                Singleton<PerformanceDetector>.Instance.OnFPSChangedEvent.UnregisterHandler(new OnFPSChangedCallback(ms_instance.OnFPSChangedEvent));
            }
            // The next Instance call builds a fresh object, with the flag reset to true and the
            // handler registered again.
            ms_instance = null;
        }

        public static PlayerPortHelper Instance()
        {
            if (ms_instance == null)
            {
                Create();
            }
            return ms_instance;
        }

        private void OnFPSChangedEvent(eFPSType eType)
        {
            // Only the normal FPS type enables the flag; every other type disables it.
            if (eType == eFPSType.normal)
            {
                this.m_bEnableColder = true;
            }
            else
            {
                this.m_bEnableColder = false;
            }
        }
    }
}
