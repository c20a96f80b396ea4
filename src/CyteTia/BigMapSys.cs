/*
 * Loads the big-map, map-scale, icon-path and two revive config tables through BinFileLoader
 * callbacks, and indexes each into a dictionary by map ID, icon ID, revive number or environment
 * ID. Public lookups read these dictionaries and the kept string tables, and only see data once
 * the matching callback has run. A registered network handler forwards live map-icon notifications
 * to the Map component of the open map UI. GetHomeTransDest chains map config, revive environment
 * and revive common rows to a destination map. BinStringTable resolves string IDs as byte offsets
 * into zero-terminated UTF-8 data.
 */
using System;
using System.Collections.Generic;
using System.Text;
using bralevan;
using pelnelix;
using CyteTia.Framework;
using net;
using UnityEngine;
using tsf4g_tdr_csharp;


namespace CyteTia
{
    public class BigMapSys : IInitializeable, IBigMapSys
    {
        public uint uiServiceLevel
        {
            get;
            set;
        }

        /// <summary>
        /// Map ID to every c_bigmap_info row with that ID, in file order; several rows (one per
        /// NPC) may share a map.
        /// </summary>
        private Dictionary<int, List<ClientBigMapInfo>> m_dicBigMapData;
        /// <summary>
        /// One scale row per map; for a duplicate map ID the first row is kept and later ones are
        /// logged and dropped.
        /// </summary>
        private Dictionary<int, ClientBigMapScaleInfo> m_dicBigMapScaleData;
        /// <summary>
        /// Icon ID to sprite, filled once when the icon path table arrives; sprites are loaded
        /// eagerly, not on lookup.
        /// </summary>
        private Dictionary<Int16, Sprite> m_DicBigMapIconSprite;

        /// <summary>
        /// Kept from the loader so string-ID fields in rows can be turned into text later.
        /// </summary>
        private BinStringTable m_bigMapStringTable;
        private BinStringTable m_bigMapScaleStringTable;
        private BinStringTable m_bigMapIconResPathStringTable;

        /// <summary>
        /// Atlas holding all map icons; each icon is a named sprite inside it.
        /// </summary>
        private string BIGMAP_ICON_IMAGE_PATH = "Resources/UI/Texture/MapUI/MapUI_rgbs/MapUI_RGB_32";
        protected eServiceState m_eServiceState;
        /// <summary>
        /// Created at declaration rather than in Initialize; for either revive table, a later row
        /// with the same key overwrites the earlier one.
        /// </summary>
        private Dictionary<int, C_ReviveEnvironment> m_dicReviveEnviron = new Dictionary<int, C_ReviveEnvironment>();
        private Dictionary<int, C_ReviveCommon> m_dicRevivieCommon = new Dictionary<int, C_ReviveCommon>();

 	    public void Initialize()
        {
            // Dictionaries must exist before the loads are requested, because the callbacks clear
            // and fill them.
            m_dicBigMapData = new Dictionary<int, List<ClientBigMapInfo>>();
            m_dicBigMapScaleData = new Dictionary<int, ClientBigMapScaleInfo>();

            m_DicBigMapIconSprite = new Dictionary<short, Sprite>();
            BinFileLoader.LoadBinFileData<ClientBigMapInfo>("BinFile/bigmap/c_bigmap_info.bin", OnBigMapResourceBinLoaded);
            BinFileLoader.LoadBinFileData<ClientBigMapScaleInfo>("BinFile/bigmap/c_bigmap_scale_info.bin", OnBigMapScaleResourceBinLoaded);
            BinFileLoader.LoadBinFileData<ClientBigMapIconResInfo>("BinFile/bigmap/c_bigmap_icon_respath.bin", OnBigMapIconResPathBinLoaded);
            BinFileLoader.LoadBinFileData<C_ReviveCommon>("BinFile/revive/c_revive_common.bin", OnReviveCommonBinLoaded);
            BinFileLoader.LoadBinFileData<C_ReviveEnvironment>("BinFile/revive/c_revive_envir.bin", OnReviveEnvirBinLoaded);

            // Must be matched by the unregistration in UnInitialize with the same command,
            // callback and connector.
            Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)EnmCmdID.CS_NOTIFY_MAP_ICON, OnResponseGetPosInfo, eYlmConnectorType.GameSvr);

            // Marks the service initialized once loads are requested, not when they finish.
            m_eServiceState = eServiceState.Initialized;
        }

        public void UnInitialize()
        {
            m_eServiceState = eServiceState.Shutdown;
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)EnmCmdID.CS_NOTIFY_MAP_ICON, OnResponseGetPosInfo, eYlmConnectorType.GameSvr);

        }

        public eServiceState GetServiceState()
        {
            return m_eServiceState;
        }


        /// <summary>
        /// Groups rows by iMapID. For example, rows a, b, c with map 5 and d with map 7 give {5:
        /// [a, b, c], 7: [d]}. On an error or a null list the previous data and string table stay
        /// as they were.
        /// </summary>
        private void OnBigMapResourceBinLoaded(List<tsf4g_csharp_interface> listLoadedBinData, BinStringTable binStringTable, string error)
        {
            if (error != null)
            {
                Debug.Error(error);
                return;
            }

            if (listLoadedBinData == null)
                return;

            // Cleared first so a reload replaces the data instead of appending duplicate rows.
            m_dicBigMapData.Clear();

            for (int i = 0; i < listLoadedBinData.Count; ++i)
            {
                ClientBigMapInfo bigMapInfo = listLoadedBinData[i] as ClientBigMapInfo;
                List<ClientBigMapInfo> lstBigMapInfo = null;
                if(m_dicBigMapData.TryGetValue(bigMapInfo.iMapID, out lstBigMapInfo))
                {
                    lstBigMapInfo.Add(bigMapInfo);
                }else
                {
                    lstBigMapInfo = new List<ClientBigMapInfo>();
                    lstBigMapInfo.Add(bigMapInfo);
                    m_dicBigMapData.Add(bigMapInfo.iMapID, lstBigMapInfo);
                }
            }

            m_bigMapStringTable = binStringTable;
        }

        /// <summary>
        /// Unlike the map-info loader, this keeps one row per map and treats a repeat as a config
        /// error.
        /// </summary>
        private void OnBigMapScaleResourceBinLoaded(List<tsf4g_csharp_interface> listLoadedBinData, BinStringTable binStringTable, string error)
        {
            if (error != null)
            {
                Debug.Error(error);
                return;
            }

            if (listLoadedBinData == null)
                return;

            m_dicBigMapScaleData.Clear();

            for (int i = 0; i < listLoadedBinData.Count; ++i)
            {
                ClientBigMapScaleInfo bigMapScaleInfo = listLoadedBinData[i] as ClientBigMapScaleInfo;
                ClientBigMapScaleInfo info = null;

                if (m_dicBigMapScaleData.TryGetValue(bigMapScaleInfo.iMapID,out info))
                {
                    Debug.Error("大地圖縮放配置配置重復 iMapID:{0}", bigMapScaleInfo.iMapID);
                    continue;
                }

                m_dicBigMapScaleData.Add(bigMapScaleInfo.iMapID,bigMapScaleInfo);
            }

            m_bigMapScaleStringTable = binStringTable;
        }

        /// <summary>
        /// Needs both rows and a string table. The path table is stored before the loop because
        /// GetBigMapIconResPathStringTable reads it for each row. If the sprite manager is missing,
        /// the table is kept but the sprite dictionary stays empty.
        /// </summary>
        private void OnBigMapIconResPathBinLoaded(List<tsf4g_csharp_interface> listLoadedBinData, BinStringTable binStringTable, string error)
        {
            if (error != null)
            {
                Debug.Error(error);
                return;
            }

            if (listLoadedBinData == null)
                return;

            if (binStringTable == null)
                return;

            m_bigMapIconResPathStringTable = binStringTable;

            m_DicBigMapIconSprite.Clear();

            ISpriteManager spriteManager = GameKernel.Get<ISpriteManager>(EServiceType.SpriteManager);
            if (spriteManager == null)
                return;

            StringBuilder sb = new StringBuilder(256);

            for (int i = 0; i < listLoadedBinData.Count; ++i)
            {
                ClientBigMapIconResInfo bigMapIconInfo = listLoadedBinData[i] as ClientBigMapIconResInfo;

                Sprite sp = null;

                // The first path configured for an icon ID wins; repeats are logged and skipped.
                if(m_DicBigMapIconSprite.TryGetValue(bigMapIconInfo.iIconID,out sp))
                {
                    Debug.Error("大地圖icon圖標路徑配置重復 iconID:{0}", bigMapIconInfo.iIconID);
                    continue;
                }

                // szIconResPath holds a string ID, resolved here to the sprite's name inside the
                // atlas.
                string iconPathName = GetBigMapIconResPathStringTable(bigMapIconInfo.szIconResPath);
                sp = spriteManager.LoadSingleSpriteInMultipleSprite(BIGMAP_ICON_IMAGE_PATH, iconPathName,true);
                m_DicBigMapIconSprite.Add(bigMapIconInfo.iIconID, sp);
            }
        }

        /// <summary>
        /// An empty list counts as an error here, unlike the big-map loaders. The dictionary is not
        /// cleared, so a reload merges with the old rows and overwrites same-numbered ones.
        /// </summary>
        private void OnReviveCommonBinLoaded(List<tsf4g_csharp_interface> listLoadedBinData, BinStringTable binStringTable, string error)
        {
            if (error != null)
            {
                Debug.Error(error);
                return;
            }

            if (listLoadedBinData == null || listLoadedBinData.Count == 0)
            {
                Debug.Error("復活信息配置錯誤！");
                return;
            }

            for (var i = 0; i < listLoadedBinData.Count; ++i)
            {
                var reviveInfo = listLoadedBinData[i] as C_ReviveCommon;
                // Rows that are not C_ReviveCommon are skipped rather than stored as null.
                if (reviveInfo == null) continue;
                if (!m_dicRevivieCommon.ContainsKey(reviveInfo.ReviveNO))
                {
                    m_dicRevivieCommon.Add(reviveInfo.ReviveNO, reviveInfo);
                }
                else
                {
                    m_dicRevivieCommon[reviveInfo.ReviveNO] = reviveInfo;
                }
            }
        }

        /// <summary>
        /// Same handling as the common revive table, keyed by EnvironmentID.
        /// </summary>
        private void OnReviveEnvirBinLoaded(List<tsf4g_csharp_interface> listLoadedBinData, BinStringTable binStringTable, string error)
        {
            if (error != null)
            {
                Debug.Error(error);
                return;
            }

            if (listLoadedBinData == null || listLoadedBinData.Count == 0)
            {
                Debug.Error("復活環境配置錯誤！");
                return;
            }

            for (var i = 0; i < listLoadedBinData.Count; ++i)
            {
                var reviveInfo = listLoadedBinData[i] as C_ReviveEnvironment;
                if (reviveInfo == null) continue;
                if (!m_dicReviveEnviron.ContainsKey(reviveInfo.EnvironmentID))
                {
                    m_dicReviveEnviron.Add(reviveInfo.EnvironmentID, reviveInfo);
                }
                else
                {
                    m_dicReviveEnviron[reviveInfo.EnvironmentID] = reviveInfo;
                }
            }
        }

        /// <summary>
        /// Returns the shared list itself, or null when the map has no rows or data has not loaded.
        /// </summary>
        public List<ClientBigMapInfo> GetBigMapInfo( int iMapID)
        {
            List<ClientBigMapInfo> lstBigMapInfo = null;
            if(m_dicBigMapData.TryGetValue(iMapID, out lstBigMapInfo))
            {
                return lstBigMapInfo;
            }

            return null;
        }
        
        /// <summary>
        /// Linear scan of the map's rows, returning the first whose uiNPCID matches; null if the
        /// map or the NPC is absent.
        /// </summary>
        public ClientBigMapInfo GetBigMapOneInfo(int iMapID, uint uiNpcID)
        {
            List<ClientBigMapInfo> lstBigMapInfo = GetBigMapInfo(iMapID);
            if(lstBigMapInfo != null)
            {
                for (int i = 0; i < lstBigMapInfo.Count; ++i)
                {
                    ClientBigMapInfo info = lstBigMapInfo[i];

                    if (info.uiNPCID == uiNpcID)
                    {
                        return info;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Returns null while the map-info string table has not been loaded.
        /// </summary>
        public string GetBigMapStringTable(int iStringID)
        {
            return m_bigMapStringTable != null ? m_bigMapStringTable.GetStringByID(iStringID) : null;
        }


        /// <summary>
        /// Null when the map has no scale row.
        /// </summary>
        public ClientBigMapScaleInfo GetBigMapScaleInfo(int iMapID)
        {
            ClientBigMapScaleInfo info = null;

            if (m_dicBigMapScaleData.TryGetValue(iMapID, out info))
            {
                return info;
            }

            return null;
        }

        /// <summary>
        /// Resolves string IDs found in scale rows through the table kept by the scale loader.
        /// </summary>
        public string GetBigMapScaleStringTable(int iStringID)
        {
            return m_bigMapScaleStringTable.GetStringByID(iStringID);
        }

        /// <summary>
        /// Message CS_REQ_MAP_ICON asks the game server for live map icons; the answer arrives as CS_NOTIFY_MAP_ICON and is
        /// handled by OnResponseGetPosInfo.
        /// </summary>
        public void ReqBigMapIconInfo()
        {
            var req = ProtocolUtility.BuildCSMsg((uint)EnmCmdID.CS_REQ_MAP_ICON, 0u);
            req.stBody.stCSReqMapIcon.iReserved = 0;
            Singleton<NetworkSys>.Instance.SendCSMsg(ref req, eYlmConnectorType.GameSvr);
        }

        /// <summary>
        /// Failed results are ignored. The notification body is forwarded only when the map UI
        /// currently exists, so a notify arriving while it is closed is dropped.
        /// </summary>
        private void OnResponseGetPosInfo(CSMsgResult result, CSPKG msg)//GameSvr单服回包
         {
             if (result != CSMsgResult.NoError)
             {
                 return;
             }

             GameObject mapUI = ((IUISys)GameKernel.Get(EServiceType.UISys)).GetUI(UIID.UIID_MapUI);
             if (mapUI != null)
             {
                 Map map = mapUI.GetComponent<Map>();
                 map.UpdateBigMapIcon(msg.stBody.stCSNotifyMapIcon);
             }
         }

        public void ReqTranPos(int iBuyTag, int iPosX, int iPosZ)
        {

        }

        /// <summary>
        /// Returns null and logs when the ID has no sprite, which includes every ID before the icon
        /// table has loaded.
        /// </summary>
        public Sprite GetIconSpriteByID(Int16 IconID)
        {
            Sprite sp = null;
            if (m_DicBigMapIconSprite!= null&&m_DicBigMapIconSprite.TryGetValue(IconID, out sp))
            {

                return sp;
            }
            else
            {
                Debug.Error("大地圖系統：從配置中找不到iconid對應的資源");
            }

            return null;
        }

        private string GetBigMapIconResPathStringTable(int iStringID)
        {
            return m_bigMapIconResPathStringTable.GetStringByID(iStringID);
        }

        /// <summary>
        /// On success, deactivates all pooled point objects on the open map UI.
        /// </summary>
        private void OnResponseTranPos(CSMsgResult result, CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
            {
                return;
            }
            GameObject mapUI = ((IUISys)GameKernel.Get(EServiceType.UISys)).GetUI(UIID.UIID_MapUI);
            if (mapUI != null)
            {
                mapUI.GetComponent<Map>().DeactiveAllPointObjPool();
            }
        }
        public static ulong TRANS_POS_ITEM_ID = 110014;
        public static ulong TRANS_MAP_ITEM_ID = 110014;//地图传送ID

        /// <summary>
        /// 获取回城目的地
        /// </summary>
        /// <param name="curMapID">当前地图ID</param>
        /// <returns></returns>
        public int GetHomeTransDest(int curMapID = -1)
        {
            // A value of zero or below, including the default -1, means "use the current scene";
            // if the scene manager is missing, the ID stays non-positive and the method returns
            // -1.
            if (curMapID <= 0)
            {
                var sceneMgr = GameKernel.Get<ISceneMgr>(EServiceType.SceneMgr);
                if (sceneMgr != null)
                {
                    curMapID = sceneMgr.GetCurrentSceneID();
                }
            }

            if (curMapID > 0)
            {
                // Chain: MapConf.iReviveEnvir picks an environment, whose first ReviveList entry
                // picks a common revive row, whose MapID is the result. For example, map 1001 with
                // environment 3, ReviveList [20, 21] and row 20 having MapID 1000 returns 1000;
                // entry 21 is never consulted.
                var mapInfo = ((IDataCenter)GameKernel.Get(EServiceType.DataCenter)).GetTableData<MapConf>((uint)curMapID, 0u) as MapConf;
                if (mapInfo != null)
                {
                    C_ReviveEnvironment enviroInfo = null;
                    if(m_dicReviveEnviron.TryGetValue(mapInfo.iReviveEnvir, out enviroInfo) && enviroInfo != null)
                    {
                        C_ReviveCommon commonInfo = null;
                        if (m_dicRevivieCommon.TryGetValue(enviroInfo.ReviveList[0], out commonInfo) && commonInfo != null)
                        {
                            return commonInfo.MapID;
                        }
                    }
                }
            }
            // -1 means no destination could be resolved.
            return -1;
        }
    }
    /// <summary>
    /// Wraps a raw byte buffer in which each string ID is a byte offset, relative to m_nOffset, to
    /// a zero-terminated UTF-8 string.
    /// </summary>
    public class BinStringTable
    {
        public BinStringTable(byte[] rawBytes, int offset)
        {
            m_RawBytes = rawBytes;
            m_nOffset = offset;
        }

        /// <summary>
        /// For example, with offset 100 and ID 4, reading starts at byte 104 and stops at the next
        /// zero byte. A zero at 104 gives an empty string; a negative ID or a start outside the
        /// buffer gives null.
        /// </summary>
        public string GetStringByID(int nStringID)
        {
            if (nStringID < 0)
            {
                return null;
            }

            int nBytesOffset = nStringID + m_nOffset;
            // The negative check also catches a sum that overflowed int or a negative base offset.
            if (nBytesOffset < 0 || nBytesOffset >= m_RawBytes.Length)
            {
                return null;
            }

            int nStart = nBytesOffset;
            int nEnd = nStart;
            while (m_RawBytes[nEnd] != 0)
            {
                ++nEnd;
            }

            int nCount = nEnd - nStart;
            if (nCount == 0)
            {
                return string.Empty;
            }

            // Only the bytes before the terminator are copied, so the decoded string carries no
            // trailing zero.
            byte[] data = new byte[nCount];
            Buffer.BlockCopy(m_RawBytes, nStart, data, 0, nCount);

            string str = StringUtility.UTF8BytesToString(ref data);
            return str;
        }

        protected byte[] m_RawBytes;
        protected int m_nOffset;
    }
}
