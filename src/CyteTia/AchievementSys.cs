/*
 * An achievement service that keeps only its lifecycle state. Initialize marks it Initialized at
 * once with nothing to load, UnInitialize marks it Shutdown, and the per-frame Update does no
 * work.
 */
using CyteTia.Framework;
using UnityEngine;
using CyteTia;
using tsf4g_tdr_csharp;
using pelnelix;

namespace CyteTia
{
    class AchievementSys : IInitializeable, IUpdateable, IAchievementSys
    {
        private bool m_bIsDataInited;
        protected eServiceState m_eServiceState;

        public uint uiServiceLevel
        {
            get;
            set;
        }

        public void Initialize()
        {
            m_eServiceState = eServiceState.Initialized;
        }
        public void UnInitialize()
        {
            m_eServiceState = eServiceState.Shutdown;
        }

        public eServiceState GetServiceState()
        {
            return m_eServiceState;
        }

        public void Update()
        {
        }
    }
}
