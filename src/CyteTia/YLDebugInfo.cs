/*
 * Debug-overlay service that cycles through display modes and, while debug info is on, rebuilds a
 * list of text lines at most every half second. Initialize must run first: it creates the list,
 * subscribes DebugMemInfo to GenerateDebugString and finds the UI root. Update then clears the
 * list and raises the event so each subscriber appends its lines, and GetDebugInfoString hands out
 * that same list. SwitchShowDebugStatus steps the mode and enables or disables named components on
 * the UI root. UnInitialize drops the list, so Update and SwitchShowDebugStatus expect no calls
 * after it.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using CyteTia.Framework;

namespace CyteTia
{
    public class YLDebugInfo : IYLDebugInfo, IInitializeable, IUpdateable
    {
        public const float m_fDebugInfoUpdateInterval = 0.5f;

        /// <summary>
        /// Current display mode, stepped by SwitchShowDebugStatus. Update refreshes whenever this
        /// is at or above DCL_DEBUGINFO in the enum's order, a test separate from the
        /// bShowDebugInfo choice in the switch.
        /// </summary>
        eDebugInfoContentList mnShowStatus;

        /// <summary>
        /// Time.time of the last refresh; starting at 0, the first refresh comes once Time.time
        /// passes 0.5 seconds.
        /// </summary>
        float m_fLastUpdateTime;

        public List<string> m_ListDebugInfo;

        /// <summary>
        /// Each handler appends lines to the list it is given; Update clears that list just before
        /// raising the event.
        /// </summary>
        public event Action<List<string>> GenerateDebugString = EmptyAction<List<string>>.Empty;

        protected GameObject m_UIRootGameObject;

        protected eServiceState m_eServiceState;

        public uint uiServiceLevel { get; set; }

        public void Initialize()
        {
            m_ListDebugInfo = new List<string>();

            // Subscribing here means a second Initialize call would add DebugMemInfo twice and
            // double its lines.
            GenerateDebugString += this.DebugMemInfo;

            // If no object has this name, the field stays null and _ToggleDebugWindow does
            // nothing.
            m_UIRootGameObject = GameObject.Find("UIRoot_YL");

            m_eServiceState = eServiceState.Initialized;
        }

        public eServiceState GetServiceState()
        {
            return m_eServiceState;
        }

        public void UnInitialize()
        {
            m_eServiceState = eServiceState.Shutdown;

            m_ListDebugInfo = null;
        }

        public List<string> GetDebugInfoString()
        {
            // Returns the live list, which Update clears and refills in place, not a snapshot.
            return m_ListDebugInfo;
        }

        public void Update()
        {
            if (eDebugInfoContentList.DCL_DEBUGINFO <= mnShowStatus)
            {
                // Example: last refresh at 10.0 s; at 10.4 nothing happens, at 10.6 the list is
                // rebuilt. This limits how often DebugMemInfo's full object scans run.
                if (Time.time - m_fLastUpdateTime > m_fDebugInfoUpdateInterval)
                {
                    m_ListDebugInfo.Clear();

                    m_fLastUpdateTime = Time.time;

                    GenerateDebugString(m_ListDebugInfo);
                }
            }
        }

        public void DebugMemInfo(List<string> debugstringlist)
        {
            uint nTextureMem = 0;
            // Scans every loaded Texture, including ones not in the scene; debug builds use the
            // profiler's runtime size, other builds ResourceUtility.CalculateTextureSizeBytes.
            // Sizes are summed in bytes as uint.
            foreach (UnityEngine.Object obj in Resources.FindObjectsOfTypeAll(typeof(Texture)))
            {
                Texture texture = obj as Texture;
                int nSize = UnityEngine.Debug.isDebugBuild ? Profiler.GetRuntimeMemorySize(texture) : ResourceUtility.CalculateTextureSizeBytes(texture);
                nTextureMem += (uint)nSize;
            }
            // Bytes become MB by dividing by 1024*1024, e.g. 52428800 bytes gives "TextureMem:
            // 50.0000(MB)".
            debugstringlist.Add(string.Format("TextureMem: {0:F4}(MB)", (float)nTextureMem / (1024.0f * 1024.0f)));

            uint nMeshMem = 0;
            foreach (UnityEngine.Object obj in Resources.FindObjectsOfTypeAll(typeof(Mesh)))
            {
                Mesh mesh = obj as Mesh;
                int nSize = Profiler.GetRuntimeMemorySize(mesh);
                nMeshMem += (uint)nSize;
            }
            debugstringlist.Add(string.Format("MeshMem: {0:F4}(MB)", (float)nMeshMem / (1024.0f * 1024.0f)));

            debugstringlist.Add(string.Format("AllocatedMem: {0:F4}(MB)", (float)Profiler.GetTotalAllocatedMemory() / (1024.0f * 1024.0f)));

            debugstringlist.Add(string.Format("ReservedMem: {0:F4}(MB)", (float)Profiler.GetTotalReservedMemory() / (1024.0f * 1024.0f)));

            debugstringlist.Add(string.Format("MonoHeapSize: {0:F4}(MB)", (float)Profiler.GetMonoHeapSize() / (1024.0f * 1024.0f)));

            debugstringlist.Add(string.Format("MonoUsedSize: {0:F4}(MB)", (float)Profiler.GetMonoUsedSize() / (1024.0f * 1024.0f)));

            debugstringlist.Add(string.Format("Ping: {0:D}", NetworkSys.Instance.GetSendTimeOffsetmSec(eYlmConnectorType.GameSvr)));

            // Either service may be absent, in which case its lines are left out. The icon box
            // manager is looked up under the TelvoVexManager service type.
            IIconBoxManager pIconBoxManager = GameKernel.Get<IIconBoxManager>(EServiceType.TelvoVexManager);
            if (pIconBoxManager != null)
            {
                debugstringlist.Add(string.Format("GetTelvoVexPoolSize = {0}", pIconBoxManager.GetIconBoxPoolSize()));
                debugstringlist.Add(string.Format("GetImagePoolSize = {0}", pIconBoxManager.GetImagePoolSize()));
                debugstringlist.Add(string.Format("GetTextPoolSize = {0}", pIconBoxManager.GetTextPoolSize()));
                debugstringlist.Add(string.Format("GetUIEffectGreenPoolSize = {0}", pIconBoxManager.GetUIEffectGreenPoolSize()));
                debugstringlist.Add(string.Format("GetUIEffecPurplePoolSize = {0}", pIconBoxManager.GetUIEffecPurplePoolSize()));
            }

            IPerformanceDetector pPerformanceDetector = (IPerformanceDetector)GameKernel.Get(EServiceType.PerformanceDetector);
            if (pPerformanceDetector != null)
            {
                debugstringlist.Add(string.Format("TotalMemory: {0:F2}(MB)", pPerformanceDetector.GetAndroidTotalMemory()));
                debugstringlist.Add(string.Format("AvailableMemory: {0:F2}(MB)", pPerformanceDetector.GetAndroidAvailableMemory()));
                debugstringlist.Add(string.Format("ThresholdMemory: {0:F2}(MB)", pPerformanceDetector.GetAndroidThresholdMemory()));
                debugstringlist.Add(string.Format("TotalPss: {0:F2}(MB)", pPerformanceDetector.GetAndroidTotalPss()));
            }
        }

        public eDebugInfoContentList GetShowDebugStatus()
        {
            return mnShowStatus;
        }

        public void SwitchShowDebugStatus()
        {
            // Steps to the next mode and wraps to DCL_NONE on reaching DCL_SIZE, so repeated calls
            // cycle through every mode below DCL_SIZE.
            mnShowStatus = (eDebugInfoContentList)((int)mnShowStatus + 1);
            
            if (mnShowStatus >= eDebugInfoContentList.DCL_SIZE)
            {
                mnShowStatus = eDebugInfoContentList.DCL_NONE;
            }

            bool bShowFps = false;
            bool bShowDebugInfo = false;
            bool bShowStableUIToggle = false;

            // A mode without a case leaves all three flags false, which hides every window.
            switch (mnShowStatus)
            {
                case eDebugInfoContentList.DCL_NONE:
                    break;
                case eDebugInfoContentList.DCL_FPS:
                    bShowFps = true;
                    break;
                case eDebugInfoContentList.DCL_DEBUGINFO:
                    bShowDebugInfo = true;
                    break;
                case eDebugInfoContentList.DCL_STABLE_UI_TOGGLE:
                    bShowStableUIToggle = true;
                    break;
                case eDebugInfoContentList.DCL_BOTH:
                    bShowFps = true;
                    bShowDebugInfo = true;
                    bShowStableUIToggle = true;
                    break;
            }

            // All three windows are set on each call, so a window shown in the previous mode is
            // turned off here.
            _ToggleDebugWindow("ShowFPS", bShowFps);
            _ToggleDebugWindow("ShowDebugInfo", bShowDebugInfo);
            // With debug info hidden, stale lines are dropped so GetDebugInfoString returns an
            // empty list.
            if (!bShowDebugInfo)
            {
                m_ListDebugInfo.Clear();
            }
            _ToggleDebugWindow("StableUIToggle", bShowStableUIToggle);
        }

        /// <summary>
        /// Finds the component on the UI root by type name and adds it if absent, even when
        /// disabling, so after one switch all three exist on the root.
        /// </summary>
        protected void _ToggleDebugWindow(string windowName, bool bEnable)
        {
            GameObject uiRootGameObject = m_UIRootGameObject;
            if (uiRootGameObject != null)
            {
                MonoBehaviour windowMonoBehaviour = uiRootGameObject.GetComponent(windowName) as MonoBehaviour;
                if (windowMonoBehaviour == null)
                {
                    windowMonoBehaviour = uiRootGameObject.AddComponent(windowName) as MonoBehaviour;
                }
                windowMonoBehaviour.enabled = bEnable;
            }
        }
    }
}
