/*
 * Pushes the radii set in the inspector into the PerformanceDetector singleton, once at Start and
 * again on every inspector edit after that. When the component is destroyed, it resets the
 * detector's graphics quality mode.
 */
using CyteTia.Framework;
using UnityEngine;


namespace CyteTia
{
    public class DynamicLoadConfig : MonoBehaviour
    {
        /// <summary>
        /// Unity can call OnValidate in the editor before Start runs. This flag keeps those early
        /// calls from configuring the detector before the component has started.
        /// </summary>
        private bool bStartOK=false;
        
        public int m_nMaxRadius = 2;
        public int m_nPreloadRadius = 3;
        public int m_nLOD0Radius = 1;
        public int m_nLOD1Radius = 1;
        public int m_nLOD2Radius = 1;
        public int m_nDynamicRadius = 1;
        public int m_fCameraFarClipDistance = 1000;


        // Use this for initialization
        void Start()
        {
            Singleton<PerformanceDetector>.Instance.SetUserDefineCheckRadias(m_nMaxRadius, m_nPreloadRadius, m_nLOD0Radius, m_nLOD1Radius, m_nLOD2Radius,m_nDynamicRadius);
            bStartOK = true;
        }


        /// <summary>
        /// Runs when a field changes in the inspector. After Start, the edited radii reach the
        /// detector without restarting play mode.
        /// </summary>
        void OnValidate()
        {
            if (bStartOK == true)
            {
                Singleton<PerformanceDetector>.Instance.SetUserDefineCheckRadias(m_nMaxRadius, m_nPreloadRadius, m_nLOD0Radius, m_nLOD1Radius, m_nLOD2Radius, m_nDynamicRadius);
            }
        }

        void OnDestroy()
        {
            CyteTia.Framework.Singleton<PerformanceDetector>.Instance.ResetGraphicsQualityMode();
        }

    }
}
