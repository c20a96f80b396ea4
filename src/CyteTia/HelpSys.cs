/*
 * Loads the help screen's main-tab and sub-tab tables from binary files, keeps their string
 * tables, and opens the help UI on a chosen sub-tab. Initialize starts both loads. Each load
 * callback stores its data and calls _OnBinLoaded, and the service state turns Initialized only
 * after both string tables have arrived, in either order. Sub-tabs are grouped by main ID, which
 * is the sub ID divided by 100. Opening a page goes through the UI system, either directly when
 * the help UI exists or through a load callback that selects the menus.
 */
namespace CyteTia
{
    using System.Collections.Generic;
    using tsf4g_tdr_csharp;
    using UnityEngine;
    using bralevan;
    using CyteTia.Framework;

    public class HelpSys : Singleton<HelpSys>, IInitializeable, IHelpSys
    {
        /// <summary>
        /// 主标签页配置
        /// </summary>
        protected List<ClientHelpMainTabInfo> m_HelpMainTabConfig;

        /// <summary>
        /// 子标签页配置
        /// </summary>
        protected Dictionary<uint, List<ClientHelpSubTabInfo>> m_HelpSubTabConfig;

        /// 主标签页配置中的字符串
        protected BinStringTable m_HelpMainTabConfigStringTable;
        
        /// 子标签页配置中的字符串
        protected BinStringTable m_HelpSubTabConfigStringTable;
        /// <summary>
        /// Set to Initializing by Initialize, to Initialized by _OnBinLoaded once both tables are
        /// in, and to Shutdown by UnInitialize.
        /// </summary>
        private eServiceState m_eServiceState;

        public HelpSys()
        {
        }

        public uint uiServiceLevel{get;set;}
        public void Initialize()
        {
            // The state is set before the loads start, so GetServiceState reports Initializing
            // while they are pending; a failed load leaves it there.
            m_eServiceState = eServiceState.Initializing;
            LoadHelpConfig();
        }

        public void UnInitialize()
        {
            m_eServiceState = eServiceState.Shutdown;
            m_HelpMainTabConfigStringTable = null;
            m_HelpSubTabConfigStringTable = null;
        }

        public eServiceState GetServiceState()
        {
            return m_eServiceState;
        }
        
        /// 获取主ID
        public uint GetMainID(uint unSubID)
        {
            // Integer division drops the last two digits, e.g. sub ID 203 gives main ID 2 and 101
            // gives 1.
            return unSubID / 100;
        }
        
        public void LoadHelpConfig()
        {
            BinFileLoader.LoadBinFileData<ClientHelpMainTabInfo>(@"BinFile/help/c_help_conf_main.bin", _BinLoadedHelpMainConfigCallback);
            BinFileLoader.LoadBinFileData<ClientHelpSubTabInfo>(@"BinFile/help/c_help_conf_sub.bin", _BinLoadedHelpSubConfigCallback);
        }
        
        /// <summary>
        /// On error this only logs and returns, so m_HelpSubTabConfig and the sub string table keep
        /// their previous values and the state does not advance.
        /// </summary>
        protected void _BinLoadedHelpSubConfigCallback(List<tsf4g_csharp_interface> listLoadedBinData, BinStringTable binStringTable, string error)
        {
            if (error != null)
            {
                Debug.Error(error);
                return;
            }
            // Rebuilds the map from scratch. Each entry is keyed on HelpSubID / 100, the same rule
            // as GetMainID, and entries keep file order within their main ID.
            m_HelpSubTabConfig = new Dictionary<uint, List<ClientHelpSubTabInfo>>();
            for (int i = 0; i < listLoadedBinData.Count; ++i)
            {
                ClientHelpSubTabInfo data = listLoadedBinData[i] as ClientHelpSubTabInfo;
                uint mainId = data.HelpSubID / 100;
                List<ClientHelpSubTabInfo> list = null;
                if(!m_HelpSubTabConfig.TryGetValue(mainId, out list))
                {
                    list = new List<ClientHelpSubTabInfo>();
                    m_HelpSubTabConfig.Add(mainId, list);
                }
                list.Add(data);
            }
            // Stored only after the map is built, since _OnBinLoaded tests this field to decide
            // that the service is ready.
            m_HelpSubTabConfigStringTable = binStringTable;
            _OnBinLoaded();
        }
        
        protected void _BinLoadedHelpMainConfigCallback(List<tsf4g_csharp_interface> listLoadedBinData, BinStringTable binStringTable, string error)
        {
            if (error != null)
            {
                Debug.Error(error);
                return;
            }

            // Main tabs are kept as a flat list in file order, with no grouping.
            m_HelpMainTabConfig = new List<ClientHelpMainTabInfo>();
            for (int i = 0; i < listLoadedBinData.Count; ++i)
            {
                ClientHelpMainTabInfo data = listLoadedBinData[i] as ClientHelpMainTabInfo;
                m_HelpMainTabConfig.Add(data);
            }
            m_HelpMainTabConfigStringTable = binStringTable;
            _OnBinLoaded();
        }

        protected void _OnBinLoaded()
        {
            // The two string tables are the readiness signal; whichever callback runs second flips
            // the state.
            if (m_HelpMainTabConfigStringTable != null && m_HelpSubTabConfigStringTable != null)
            {
                m_eServiceState = eServiceState.Initialized;
            }
        }

        public string GetMainTabString(int nStringID)
        {
            return m_HelpMainTabConfigStringTable.GetStringByID(nStringID);
        }
        
        public string GetSubTabString(int nStringID)
        {
            return m_HelpSubTabConfigStringTable.GetStringByID(nStringID);
        }
        
        public List<ClientHelpMainTabInfo> GetMainInfo()
        {
            return m_HelpMainTabConfig;
        }
        
        public List<ClientHelpSubTabInfo> GetSubHelpInfo(uint unMainID)
        {
            // Returns null, not an empty list, for a main ID that has no sub-tabs.
            if (m_HelpSubTabConfig.ContainsKey(unMainID))
            {
                return m_HelpSubTabConfig[unMainID];
            }
            else
            {
                return null;
            }
        }
        
        public void ActiveHelpPage(uint unSubID)
        {
            IUISys uisys = (IUISys)GameKernel.Get(EServiceType.UISys);
            if (uisys != null)
            {
                GameObject goHelpUI = uisys.GetUI(UIID.UIID_HelpUI);
                // When the help UI does not exist yet, the load request carries unSubID as its
                // parameter so OnHelpUIStartOK can select the menus once loading finishes.
                if (goHelpUI == null)
                {
                    uisys.ReqLoadUI(UIID.UIID_HelpUI, null, null, 
                        UILayer.UILayer_Illegal, OnHelpUIStartOK, unSubID);
                }
                    
                // Queried again because the load request may already have produced the UI;
                // ActiveHelp is called here only in that case.
                goHelpUI = uisys.GetUI(UIID.UIID_HelpUI);
                if (goHelpUI != null)
                {
                    HelpUI ui = goHelpUI.GetComponent<HelpUI>();
                    ui.ActiveHelp(unSubID);
                }
            }
        }

        private void OnHelpUIStartOK(object para, GameObject go)
        {
            // The parameter is the boxed uint passed by ActiveHelpPage, so this unboxing cast
            // matches.
            uint unSubID = (uint)para;
            IUISys uisys = (IUISys)GameKernel.Get(EServiceType.UISys);
            if (uisys != null)
            {
                GameObject goHelpUI = uisys.GetUI(UIID.UIID_HelpUI);
                if (goHelpUI != null)
                {
                    HelpUI ui = goHelpUI.GetComponent<HelpUI>();
                    uint unMainID = GetMainID(unSubID);
                    // The main menu is enabled before the sub menu, using the main ID derived from
                    // the sub ID.
                    ui.EnableMenu(unMainID);
                    ui.EnbleSubMenu(unSubID);
                }
            }
        }
        
        public void ShowHelpUI()
        {
            // Sub ID 101 falls under main ID 1 by GetMainID.
            ActiveHelpPage(101);
        }
    }

}
