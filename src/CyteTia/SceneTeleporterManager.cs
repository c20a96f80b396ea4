/*
 * Keeps the teleporters of the current scene: static ones read from the MapTransConf table and
 * dynamic ones pushed by the game server. Each is described by a TeleporterInfo and shown by
 * instantiating a prefab that loads asynchronously. PreInit must run first because it creates
 * every collection; Init then registers the three server handlers, and FillStaticTeleporterInfo
 * fills the static table that CreateSceneStaticTeleporters, the route search and the lookups read.
 * Every loaded prefab comes back through _OnTeleporterPrefabLoaded, which files it by teleporter
 * type. Route queries search backwards from the destination map through static teleporters, using
 * shared chain state that _GetTransferPath resets before each search.
 */
namespace CyteTia
{
    using UnityEngine;
    using System;
    using System.Collections.Generic;
    using CyteTia.Framework;
    using pelnelix;

    public class SceneTeleporterManager
    {
        /// <summary>
        /// Row count of the MapTransConf table, set by FillStaticTeleporterInfo; the route search
        /// sizes its tried-portal array by it, with key k at array index k - 1.
        /// </summary>
        private int m_nStaticTeleporterCount;
        /// <summary>
        /// Static teleporters keyed by table row index, not by teleporter ID; the values are
        /// structs, so every read returns a copy.
        /// </summary>
        private Dictionary<uint, TeleporterInfo> m_dicStaticTeleporterInfos;
        /// <summary>
        /// Route-search chain: depth d holds the map the search is trying to reach at that depth,
        /// and depth 0 holds the final destination. A candidate teleporter is rejected when its
        /// source map sits at any depth from 0 to the current one, which stops the search from
        /// looping.
        /// </summary>
        private Dictionary<int, int> m_dicAccompanyDstMapID;
        /// <summary>
        /// Current recursion depth into m_dicAccompanyDstMapID; each nested call raises it and its
        /// caller lowers it again after the call returns.
        /// </summary>
        private int m_nAccompanyIndex;
        /// <summary>
        /// False until the outermost search call seeds depth 0; nested calls then see true and only
        /// step the depth.
        /// </summary>
        private bool m_bRecordTransferInfo;
        private List<GameObject> m_listStaticTeleporters;
        private Dictionary<uint, TeleporterInfo> m_dicDynamicTeleporterInfos;
        /// <summary>
        /// IDs in the order their dynamic instances were first stored, used to find those instances
        /// again when the scene's dynamic teleporters are cleared.
        /// </summary>
        private List<uint> m_listDynamicTeleporterIDs;
        private Dictionary<uint, GameObject> m_dicDynamicTeleporters;
        /// <summary>
        /// The hero's country byte, cached here; it is read again while it is still 0 or less.
        /// </summary>
        private int m_nHeroCountryId;

        public event SceneTeleporterEvent SceneTeleporterChangeEvent;

        public SceneTeleporterManager()
        {
        }

        /// <summary>
        /// Destroys every stored dynamic instance, then empties the dynamic IDs, instances and
        /// infos; the server info handler calls it before rebuilding the full list, and UnInit
        /// calls it on teardown.
        /// </summary>
        public void _ClearSceneDynamicTeleporters()
        {
            for (int i = 0; i < this.m_listDynamicTeleporterIDs.Count; i++)
            {
                // A delete notice removes the instance but leaves its ID in the list, so this
                // check skips IDs that no longer have an instance.
                if (this.m_dicDynamicTeleporters.ContainsKey(this.m_listDynamicTeleporterIDs[i]))
                {
                    UnityEngine.Object.Destroy(this.m_dicDynamicTeleporters[this.m_listDynamicTeleporterIDs[i]]);
                }
            }
            this.m_dicDynamicTeleporters.Clear();
            this.m_listDynamicTeleporterIDs.Clear();
            this.m_dicDynamicTeleporterInfos.Clear();
        }

        /// <summary>
        /// Destroys every instantiated static prefab whatever its map; the infos in
        /// m_dicStaticTeleporterInfos stay, so the next scene can be built from them.
        /// </summary>
        private void _ClearSceneStaticTeleporters()
        {
            for (int i = 0; i < this.m_listStaticTeleporters.Count; i++)
            {
                UnityEngine.Object.Destroy(this.m_listStaticTeleporters[i]);
            }
            this.m_listStaticTeleporters.Clear();
        }

        /// <summary>
        /// Entry point for route searches. The reset must come first because _CalculateTransferPath
        /// seeds depth 0 of the chain only when m_bRecordTransferInfo is false; stale entries from
        /// a previous search would otherwise mark maps as already visited.
        /// </summary>
        private Dictionary<uint, int> _GetTransferPath(int nSrcMapID, Vector2 srcPosition, int nDstMapID, Vector2 dstPosition, int nDstCountryID)
        {
            this._ResetTransferPathCheckInfo();
            if (this.m_nHeroCountryId <= 0)
            {
                this._AcquireHeroCountryID();
            }
            // -1 means the hero's own country, refreshed just above when the cached value is not
            // positive.
            if (nDstCountryID == -1)
            {
                nDstCountryID = this.m_nHeroCountryId;
            }
            return this._CalculateTransferPath(nSrcMapID, srcPosition, nDstMapID, dstPosition, nDstCountryID);
        }

        /// <summary>
        /// All three notices come from the game server connection; _UnRegisterMsgHandlers mirrors
        /// this list for UnInit.
        /// </summary>
        private void _RegisterMsgHandlers()
        {
            Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)net.EnmCmdID.CS_NOTIFY_DYN_TRANS_INFO, new MsgProcessCallback(this._OnResponseDynamicTeleporterInfo), eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)net.EnmCmdID.CS_NOTIFY_ADD_DYN_TRANS, new MsgProcessCallback(this._OnResponseAddDynamicTeleporter), eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)net.EnmCmdID.CS_NOTIFY_DEL_DYN_TRANS, new MsgProcessCallback(this._OnResponseDeleteDynamicTeleporter), eYlmConnectorType.GameSvr);
        }

        private void _ResetTransferPathCheckInfo()
        {
            this.m_dicAccompanyDstMapID.Clear();
            this.m_nAccompanyIndex = 0;
            this.m_bRecordTransferInfo = false;
        }

        private void _UnRegisterMsgHandlers()
        {
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)net.EnmCmdID.CS_NOTIFY_DYN_TRANS_INFO, new MsgProcessCallback(this._OnResponseDynamicTeleporterInfo), eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)net.EnmCmdID.CS_NOTIFY_ADD_DYN_TRANS, new MsgProcessCallback(this._OnResponseAddDynamicTeleporter), eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)net.EnmCmdID.CS_NOTIFY_DEL_DYN_TRANS, new MsgProcessCallback(this._OnResponseDeleteDynamicTeleporter), eYlmConnectorType.GameSvr);
        }

        /// <summary>
        /// Destroys the previous scene's static instances, then starts a prefab load for each
        /// static teleporter that leaves nCurrentMapID and has a prefab path. The instances appear
        /// later in _OnTeleporterPrefabLoaded, which receives the info as its custom parameter.
        /// </summary>
        public void CreateSceneStaticTeleporters(int nCurrentMapID)
        {
            this._ClearSceneStaticTeleporters();
            // Static keys run from 1 to the table size because FillStaticTeleporterInfo uses
            // the table index as the key. A table row that returned null leaves a gap, which is
            // skipped here.
            for (uint key = 1; key <= this.m_nStaticTeleporterCount; key++)
            {
                TeleporterInfo info;
                if (!this.m_dicStaticTeleporterInfos.TryGetValue(key, out info))
                {
                    continue;
                }
                if (nCurrentMapID == info.m_nSrcMapID)
                {
                    // Rows whose effect prefab string was null keep a null path and get no visual
                    // object.
                    if (info.m_strTeleporterPrefabPath != null)
                    {
                        IResourceManager resourceManager = (IResourceManager) CyteTia.Framework.GameKernel.Get(EServiceType.ResourceManager);
                        if (resourceManager != null)
                        {
                            resourceManager.LoadResource(info.m_strTeleporterPrefabPath, typeof(GameObject), new ResourceLoadedCallback(this._OnTeleporterPrefabLoaded), info, true, false);
                        }
                    }
                }
            }
            // Refreshes the cached hero country, which route searches use when no country is
            // given.
            this._AcquireHeroCountryID();
        }

        // 0 and 10 are accepted for any country; other values must equal the requested country.
        private static bool _MatchesDstCountry(TeleporterInfo info, int nDstCountryID)
        {
            return (info.m_nDstCountryID == 0) || (info.m_nDstCountryID == 10) || (info.m_nDstCountryID == nDstCountryID);
        }

        /// <summary>
        /// Depth-first backward search. It returns teleporter IDs keyed 0, 1, 2 and so on in travel
        /// order, or an empty dictionary when no route exists, when either map ID is not positive,
        /// or when both IDs are equal. It first looks for a single teleporter going straight from
        /// nSrcMapID to nDstMapID. Failing that, it takes each teleporter arriving at nDstMapID
        /// whose source map is not on the chain, searches for a route to that source map, and
        /// appends the teleporter. Example: teleporter 7 goes from map 1 to map 2, and teleporter 9
        /// goes from map 2 to map 3. Asking for 1 to 3 finds 9, recurses for 1 to 2, gets {0:7},
        /// and returns {0:7, 1:9}.
        /// </summary>
        private Dictionary<uint, int> _CalculateTransferPath(int nSrcMapID, Vector2 srcPosition, int nDstMapID, Vector2 dstPosition, int nDstCountryID)
        {
            bool[] triedPortals = new bool[this.m_nStaticTeleporterCount];
            for (uint i = 0; i < this.m_nStaticTeleporterCount; i++)
            {
                triedPortals[i] = false;
            }
            // Only the outermost call seeds the chain; each nested call moves one depth further,
            // and its caller undoes that after the call returns.
            if (!this.m_bRecordTransferInfo)
            {
                this.m_nAccompanyIndex = 0;
                this.m_dicAccompanyDstMapID.Add(this.m_nAccompanyIndex, nDstMapID);
                this.m_bRecordTransferInfo = true;
            }
            else
            {
                this.m_nAccompanyIndex++;
            }
            Dictionary<uint, int> dictionary = new Dictionary<uint, int>();
            if (((nSrcMapID > 0) && (nDstMapID > 0)) && (nSrcMapID != nDstMapID))
            {
                for (uint j = 1; j <= this.m_nStaticTeleporterCount; j++)
                {
                    TeleporterInfo info;
                    if (this.m_dicStaticTeleporterInfos.TryGetValue(j, out info))
                    {
                        // Country filter. 0 and 10 are accepted for any country, and other values
                        // must equal the requested country. The hops tried below check it as
                        // well.
                        if (_MatchesDstCountry(info, nDstCountryID))
                        {
                            // A direct hop ends the search at this depth as a single-entry route.
                            if ((info.m_nSrcMapID == nSrcMapID) && (info.m_nDstMapID == nDstMapID))
                            {
                                dictionary.Add(0, info.m_nTeleporterID);
                                return dictionary;
                            }
                        }
                    }
                }
                // Second pass: teleporters that land on nDstMapID are tried in table order, and
                // the first one with a route to its source map wins; route lengths are never
                // compared.
                for (uint k = 1; k <= this.m_nStaticTeleporterCount; k++)
                {
                    TeleporterInfo info2;
                    if (this.m_dicStaticTeleporterInfos.TryGetValue(k, out info2))
                    {
                        if ((info2.m_nDstMapID == nDstMapID) && !triedPortals[k - 1] && _MatchesDstCountry(info2, nDstCountryID))
                        {
                            bool onChain = false;
                            // Only depths up to the current one are checked; deeper entries can be
                            // left over from a sibling branch and get overwritten by the next
                            // recursion.
                            for (int chainIndex = 0; chainIndex <= this.m_nAccompanyIndex; chainIndex++)
                            {
                                if (info2.m_nSrcMapID == this.m_dicAccompanyDstMapID[chainIndex])
                                {
                                    onChain = true;
                                    break;
                                }
                            }
                            if (!onChain)
                            {
                                // The slot one level deeper may already exist from an earlier
                                // branch, so it is either added or overwritten.
                                if (!this.m_dicAccompanyDstMapID.ContainsKey(this.m_nAccompanyIndex + 1))
                                {
                                    this.m_dicAccompanyDstMapID.Add(this.m_nAccompanyIndex + 1, info2.m_nSrcMapID);
                                }
                                else
                                {
                                    this.m_dicAccompanyDstMapID[this.m_nAccompanyIndex + 1] = info2.m_nSrcMapID;
                                }
                                Dictionary<uint, int> subPath = this._CalculateTransferPath(nSrcMapID, srcPosition, info2.m_nSrcMapID, info2.m_vPosition, nDstCountryID);
                                // Undoes the increment made when the nested call started, so the
                                // next candidate is recorded at the same depth.
                                this.m_nAccompanyIndex--;
                                if ((subPath != null) && (subPath.Count > 0))
                                {
                                    // Copies the sub-route in key order, so its hops keep indices
                                    // 0 to n-1 in this result.
                                    for (uint m = 0; m < subPath.Count; m++)
                                    {
                                        int teleporterID = 0;
                                        if (subPath.TryGetValue(m, out teleporterID))
                                        {
                                            dictionary.Add(m, teleporterID);
                                        }
                                    }
                                    // Using key Count puts this teleporter after the copied hops,
                                    // as the last step into nDstMapID.
                                    dictionary.Add((uint) dictionary.Count, info2.m_nTeleporterID);
                                    break;
                                }
                                // triedPortals is local to this call, so marks made here do not stop
                                // other recursion levels from trying the same portal.
                                triedPortals[k - 1] = true;
                            }
                            else
                            {
                                // The source map is already on the chain, so following this
                                // teleporter would loop.
                                triedPortals[k - 1] = true;
                            }
                        }
                        else
                        {
                            // Wrong destination map or country.
                            triedPortals[k - 1] = true;
                        }
                    }
                }
            }
            return dictionary;
        }

        /// <summary>
        /// Reads the country from the hero's byte attribute; when there is no hero yet, the cached
        /// value stays as it was.
        /// </summary>
        private void _AcquireHeroCountryID()
        {
            SceneActor hero = ((IActorManager) CyteTia.Framework.GameKernel.Get(EServiceType.ActorManager)).GetHero();
            if (hero != null)
            {
                this.m_nHeroCountryId = hero.Attribute.GetByteAttribute(net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_BYTE_COUNTRY);
            }
        }

        /// <summary>
        /// Adds one server-pushed teleporter and notifies listeners; its visual object appears
        /// later, when the prefab load completes.
        /// </summary>
        private void _OnResponseAddDynamicTeleporter(CSMsgResult result, net.CSPKG msg)
        {
            if (result == CSMsgResult.NoError)
            {
                this._CreateDynamicTeleporter(msg.stBody.stCSNotifyAddDynTrans.stDynTransInfo);
                if (this.SceneTeleporterChangeEvent != null)
                {
                    this.SceneTeleporterChangeEvent();
                }
            }
        }

        /// <summary>
        /// Removes the info and destroys the instance for the given ID when either is present;
        /// listeners are notified even when the ID was unknown.
        /// </summary>
        private void _OnResponseDeleteDynamicTeleporter(CSMsgResult result, net.CSPKG msg)
        {
            if (result == CSMsgResult.NoError)
            {
                int iDynTransID = msg.stBody.stCSNotifyDelDynTrans.iDynTransID;
                if (this.m_dicDynamicTeleporterInfos.ContainsKey((uint) iDynTransID))
                {
                    this.m_dicDynamicTeleporterInfos.Remove((uint) iDynTransID);
                }
                if (this.m_dicDynamicTeleporters.ContainsKey((uint) iDynTransID))
                {
                    UnityEngine.Object.Destroy(this.m_dicDynamicTeleporters[(uint) iDynTransID]);
                    this.m_dicDynamicTeleporters.Remove((uint) iDynTransID);
                }
                if (this.SceneTeleporterChangeEvent != null)
                {
                    this.SceneTeleporterChangeEvent();
                }
            }
        }

        /// <summary>
        /// Full replacement: the server list becomes the whole set of dynamic teleporters, rebuilt
        /// from its first iDynTransCnt entries.
        /// </summary>
        private void _OnResponseDynamicTeleporterInfo(CSMsgResult result, net.CSPKG msg)
        {
            if (result == CSMsgResult.NoError)
            {
                this._ClearSceneDynamicTeleporters();
                for (int i = 0; i < msg.stBody.stCSNotifyDynTransInfo.iDynTransCnt; i++)
                {
                    this._CreateDynamicTeleporter(msg.stBody.stCSNotifyDynTransInfo.astDynTransInfo[i]);
                }
                if (this.SceneTeleporterChangeEvent != null)
                {
                    this.SceneTeleporterChangeEvent();
                }
            }
        }

        /// <summary>
        /// Builds a dynamic TeleporterInfo from a server record. The source map is the scene that
        /// is current when the notice is handled, or -1 when no scene manager is available, so
        /// GetTeleporterInfoList by map matches it only against that scene.
        /// </summary>
        private void _CreateDynamicTeleporter(net.CSDynTransInfo stDynTransInfo)
        {
            TeleporterInfo info = new TeleporterInfo();
            int nCurrentMapID = -1;
            ISceneMgr sceneMgr = (ISceneMgr) CyteTia.Framework.GameKernel.Get(EServiceType.SceneMgr);
            if (sceneMgr != null)
            {
                nCurrentMapID = sceneMgr.GetCurrentSceneID();
            }
            info.m_nTeleporterID = stDynTransInfo.iTransSeq;
            info.m_eTeleporterType = TeleporterType.TELEPORTER_TYPE_DYNAMIC;
            info.m_nSrcMapID = nCurrentMapID;
            // The server record carries no indices, country, radius or camera values, so these are
            // fixed to -1 or 0.
            info.m_nSrcMapTeleporterIndex = -1;
            info.m_nDstMapID = stDynTransInfo.iDstMapID;
            info.m_nDstMapTeleporterIndex = -1;
            info.m_strDstTeleporterName = StringUtility.UTF8BytesToString(ref stDynTransInfo.szDstTransName);
            info.m_nDstCountryID = -1;
            info.m_vPosition = new Vector2((float) stDynTransInfo.iPosX, (float) stDynTransInfo.iPosZ);
            info.m_DstPosition = info.m_vPosition;
            info.m_nRadius = 0;
            info.m_fInitCameraRotationY = 0f;
            info.m_fInitCameraDistance = 0f;
            string strPrefabPath = StringUtility.UTF8BytesToString(ref stDynTransInfo.szPrefab);
            // Converts the separators and adds the extension; for example, fx\gate becomes
            // fx/gate.prefab.
            info.m_strTeleporterPrefabPath = strPrefabPath.Replace('\\', '/');
            info.m_strTeleporterPrefabPath = info.m_strTeleporterPrefabPath + ".prefab";
            // iDirection is an int, converted to float and used as the Y rotation in degrees.
            info.m_fRotationY = stDynTransInfo.iDirection;
            IResourceManager resourceManager = (IResourceManager) CyteTia.Framework.GameKernel.Get(EServiceType.ResourceManager);
            if (resourceManager != null)
            {
                resourceManager.LoadResource(info.m_strTeleporterPrefabPath, typeof(GameObject), new ResourceLoadedCallback(this._OnTeleporterPrefabLoaded), info, true, false);
            }
            // Dictionary.Add throws ArgumentException when this iTransSeq is already stored.
            this.m_dicDynamicTeleporterInfos.Add((uint) info.m_nTeleporterID, info);
        }

        /// <summary>
        /// Shared completion callback for both static and dynamic prefab loads. customParam is the
        /// TeleporterInfo passed to LoadResource, unboxed here as a copy.
        /// </summary>
        private void _OnTeleporterPrefabLoaded(UnityEngine.Object resource, string error, string resourcePath, object customParam)
        {
            if (resource != null)
            {
                GameObject teleporter = UnityEngine.Object.Instantiate(resource) as GameObject;
                if (teleporter != null)
                {
                    TeleporterInfo info = (TeleporterInfo) customParam;
                    // Stored positions are in hundredths of a world unit, so each is divided by
                    // 100; for example, (1250, 800) becomes x 12.5, z 8.
                    teleporter.transform.position = Scene.Get3DPos(new Vector3(info.m_vPosition.x / 100f, 0f, info.m_vPosition.y / 100f), 1000f);
                    teleporter.transform.eulerAngles = new Vector3(0f, info.m_fRotationY, 0f);
                    if (info.m_eTeleporterType == TeleporterType.TELEPORTER_TYPE_STATIC)
                    {
                        this.m_listStaticTeleporters.Add(teleporter);
                    }
                    else
                    {
                        // A second load for the same ID replaces the older instance; only the
                        // first load records the ID in m_listDynamicTeleporterIDs, so this path
                        // adds no duplicates to the list.
                        GameObject existing;
                        if (this.m_dicDynamicTeleporters.TryGetValue((uint) info.m_nTeleporterID, out existing))
                        {
                            UnityEngine.Object.Destroy(existing);
                        }
                        else
                        {
                            this.m_listDynamicTeleporterIDs.Add((uint) info.m_nTeleporterID);
                        }
                        this.m_dicDynamicTeleporters[(uint) info.m_nTeleporterID] = teleporter;
                    }
                }
            }
            else if (error != null)
            {
                Debug.Error(error);
            }
        }

        /// <summary>
        /// Reads one MapDynTransConf row by ID; returns null when the data center, either table or
        /// the row is unavailable.
        /// </summary>
        public MapDynTransConf GetMapTransConfByID(uint uiID)
        {
            MapDynTransConf conf = null;
            IDataCenter dataCenter = (IDataCenter) CyteTia.Framework.GameKernel.Get(EServiceType.DataCenter);
            if (dataCenter != null)
            {
                TableDataManager tableManager = dataCenter.GetTableManager();
                BinStringTable binStringTable = dataCenter.GetBinStringTable<MapDynTransConf>();
                if ((tableManager != null) && (binStringTable != null))
                {
                    TableData table = tableManager.GetTable<MapDynTransConf>();
                    if (table != null)
                    {
                        conf = (MapDynTransConf) table.GetData(uiID, 0);
                    }
                }
            }
            return conf;
        }

        /// <summary>
        /// Converts a route into infos in travel order, walking keys 0 to Count-1. Each teleporter
        /// ID is used as a key of m_dicStaticTeleporterInfos, whose indexer throws
        /// KeyNotFoundException when that key is absent. An empty route gives an empty list.
        /// </summary>
        public List<TeleporterInfo> GetTeleporterInfoList(int nSrcMapID, Vector2 srcPosition, int nDstMapID, Vector2 dstPosition, int nDstCountryID = -1)
        {
            Dictionary<uint, int> dictionary = this._GetTransferPath(nSrcMapID, srcPosition, nDstMapID, dstPosition, nDstCountryID);
            List<TeleporterInfo> list = new List<TeleporterInfo>();
            for (int i = 0; i < dictionary.Count; i++)
            {
                TeleporterInfo item = this.m_dicStaticTeleporterInfos[(uint) dictionary[(uint) i]];
                list.Add(item);
            }
            return list;
        }

        /// <summary>
        /// Lists the teleporters that leave nCurrentMapID: static ones in table-row order, then,
        /// unless excluded, dynamic ones in dictionary enumeration order.
        /// </summary>
        public List<TeleporterInfo> GetTeleporterInfoList(int nCurrentMapID, bool bContainsDynamicTeleporter = true)
        {
            List<TeleporterInfo> list = new List<TeleporterInfo>();
            for (uint i = 1; i <= this.m_nStaticTeleporterCount; i++)
            {
                TeleporterInfo item;
                if (!this.m_dicStaticTeleporterInfos.TryGetValue(i, out item))
                {
                    continue;
                }
                if (nCurrentMapID == item.m_nSrcMapID)
                {
                    list.Add(item);
                }
            }
            if (bContainsDynamicTeleporter)
            {
                foreach (KeyValuePair<uint, TeleporterInfo> pair in this.m_dicDynamicTeleporterInfos)
                {
                    TeleporterInfo item = pair.Value;
                    if (nCurrentMapID == item.m_nSrcMapID)
                    {
                        list.Add(item);
                    }
                }
            }
            return list;
        }

        /// <summary>
        /// Always assigns both out fields. The camera values come from the teleporter the hero
        /// stands in. A teleporter with destination map 0 and destination index 0 counts only when
        /// the hero's experience attribute is 0. Otherwise, that case and the case with no
        /// teleporter found return false with zeros.
        /// </summary>
        public bool GetTeleporterCameraInfo(int nCurrentMapID, Vector3 heroPos, out TeleporterCameraInfo cameraInfo)
        {
            TeleporterInfo info = new TeleporterInfo();
            bool useCamera = false;
            if (this.GetTeleporterByPos(nCurrentMapID, heroPos, ref info))
            {
                if ((info.m_nDstMapID == 0) && (info.m_nDstMapTeleporterIndex == 0))
                {
                    SceneActor hero = ((IActorManager) CyteTia.Framework.GameKernel.Get(EServiceType.ActorManager)).GetHero();
                    if (hero != null)
                    {
                        long longAttribute = hero.Attribute.GetLongAttribute(net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_LL_EXP);
                        if (longAttribute == 0L)
                        {
                            useCamera = true;
                        }
                    }
                }
                else
                {
                    useCamera = true;
                }
            }
            if (useCamera)
            {
                cameraInfo.m_fInitCameraRotation = info.m_fInitCameraRotationY;
                cameraInfo.m_fInitCameraDistance = info.m_fInitCameraDistance;
            }
            else
            {
                cameraInfo.m_fInitCameraRotation = 0f;
                cameraInfo.m_fInitCameraDistance = 0f;
            }
            return useCamera;
        }

        /// <summary>
        /// Returns the first static teleporter on nCurrentMapID whose circle contains the hero's x
        /// and z, in dictionary enumeration order; dynamic teleporters are not searched. The centre
        /// is the destination position when that is not (0,0), otherwise the teleporter's own
        /// position, divided by 100 in both cases. Example: a centre of (1000, 2000) becomes (10,
        /// 20), and a hero at x 12, z 20 is 2 away, so it matches when the radius is 2 or more.
        /// findInfo is left unchanged when nothing matches.
        /// </summary>
        public bool GetTeleporterByPos(int nCurrentMapID, Vector3 heroPos, ref TeleporterInfo findInfo)
        {
            foreach (KeyValuePair<uint, TeleporterInfo> pair in this.m_dicStaticTeleporterInfos)
            {
                if (pair.Value.m_nSrcMapID == nCurrentMapID)
                {
                    TeleporterInfo info = pair.Value;
                    float distance = 0f;
                    if ((info.m_DstPosition.x == 0f) && (info.m_DstPosition.y == 0f))
                    {
                        distance = Vector2.Distance(info.m_vPosition / 100f, new Vector2(heroPos.x, heroPos.z));
                    }
                    else
                    {
                        distance = Vector2.Distance(info.m_DstPosition / 100f, new Vector2(heroPos.x, heroPos.z));
                    }
                    if (distance <= info.m_nRadius)
                    {
                        findInfo = info;
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Loads every MapTransConf row into m_dicStaticTeleporterInfos and returns true once the
        /// table exists, even when some rows are missing. A second call without UnInit in between
        /// makes Dictionary.Add throw ArgumentException on the first repeated key.
        /// </summary>
        public bool FillStaticTeleporterInfo()
        {
            bool filled = false;
            IDataCenter dataCenter = (IDataCenter) CyteTia.Framework.GameKernel.Get(EServiceType.DataCenter);
            if (dataCenter != null)
            {
                TableDataManager tableManager = dataCenter.GetTableManager();
                BinStringTable binStringTable = dataCenter.GetBinStringTable<MapTransConf>();
                if ((tableManager != null) && (binStringTable != null))
                {
                    TableData table = tableManager.GetTable<MapTransConf>();
                    if (table != null)
                    {
                        // Rows are read by index from 1 to the table size, and that index, not
                        // conf.iID, becomes the key.
                        this.m_nStaticTeleporterCount = table.GetSize();
                        string prefabPath = null;
                        for (uint i = 1; i <= this.m_nStaticTeleporterCount; i++)
                        {
                            MapTransConf conf = (MapTransConf) table.GetData(i, 0);
                            if (conf != null)
                            {
                                TeleporterInfo info = new TeleporterInfo();
                                info.m_nTeleporterID = conf.iID;
                                info.m_eTeleporterType = TeleporterType.TELEPORTER_TYPE_STATIC;
                                info.m_nSrcMapID = conf.iMapID;
                                info.m_nSrcMapTeleporterIndex = conf.iTransID;
                                info.m_nDstMapID = conf.iDstMapID;
                                info.m_nDstMapTeleporterIndex = conf.iDstTransID;
                                info.m_strDstTeleporterName = binStringTable.GetStringByID(conf.szDstTransName);
                                info.m_nDstCountryID = conf.iDstCountryID;
                                info.m_vPosition = new Vector2((float) conf.iPosX, (float) conf.iPosZ);
                                info.m_DstPosition = new Vector2((float) conf.iDstPosX, (float) conf.iDstPosZ);
                                info.m_nRadius = conf.iRadius;
                                // Uses the same path conversion as dynamic teleporters:
                                // backslashes become slashes and .prefab is appended.
                                prefabPath = binStringTable.GetStringByID(conf.szTransEffectPrefab);
                                if (prefabPath != null)
                                {
                                    info.m_strTeleporterPrefabPath = prefabPath.Replace('\\', '/');
                                    info.m_strTeleporterPrefabPath = info.m_strTeleporterPrefabPath + ".prefab";
                                }
                                info.m_fRotationY = conf.fRotation;
                                info.m_fInitCameraRotationY = conf.fCameraRotation;
                                info.m_fInitCameraDistance = conf.fCameraDistance;
                                this.m_dicStaticTeleporterInfos.Add(i, info);
                            }
                        }
                        filled = true;
                    }
                }
            }
            return filled;
        }

        /// <summary>
        /// Must follow PreInit, because the handlers use the dynamic collections that PreInit
        /// creates.
        /// </summary>
        public void Init()
        {
            this._RegisterMsgHandlers();
        }

        /// <summary>
        /// Creates every collection, which all other methods assume exist; calling it again drops
        /// all data without destroying any instances.
        /// </summary>
        public void PreInit()
        {
            this.m_dicStaticTeleporterInfos = new Dictionary<uint, TeleporterInfo>();
            this.m_dicAccompanyDstMapID = new Dictionary<int, int>();
            this.m_nAccompanyIndex = 0;
            this.m_listStaticTeleporters = new List<GameObject>();
            this.m_dicDynamicTeleporterInfos = new Dictionary<uint, TeleporterInfo>();
            this.m_listDynamicTeleporterIDs = new List<uint>();
            this.m_dicDynamicTeleporters = new Dictionary<uint, GameObject>();
        }

        /// <summary>
        /// Unregisters the server notices first so no handler rebuilds dynamic state during
        /// teardown, then destroys both kinds of instance and empties the static infos so that
        /// FillStaticTeleporterInfo can run again.
        /// </summary>
        public void UnInit()
        {
            this._UnRegisterMsgHandlers();
            this._ClearSceneDynamicTeleporters();
            this._ClearSceneStaticTeleporters();
            this.m_dicStaticTeleporterInfos.Clear();
        }

        public enum TeleporterType
        {
            TELEPORTER_TYPE_STATIC,
            TELEPORTER_TYPE_DYNAMIC
        }

        public struct TeleporterCameraInfo
        {
            public float m_fInitCameraRotation;
            public float m_fInitCameraDistance;
        }

        /// <summary>
        /// Value type: every dictionary read and callback parameter is a copy, so changing a
        /// retrieved info does not change the stored one. Positions are in hundredths of a world
        /// unit, while m_nRadius is compared in world units.
        /// </summary>
        public struct TeleporterInfo
        {
            public int m_nTeleporterID;
            public SceneTeleporterManager.TeleporterType m_eTeleporterType;
            public int m_nSrcMapID;
            public int m_nSrcMapTeleporterIndex;
            public int m_nDstMapID;
            public int m_nDstMapTeleporterIndex;
            public string m_strDstTeleporterName;
            public int m_nDstCountryID;
            public Vector2 m_vPosition;
            public Vector2 m_DstPosition;
            public int m_nRadius;
            public string m_strTeleporterPrefabPath;
            public float m_fRotationY;
            public float m_fInitCameraRotationY;
            public float m_fInitCameraDistance;
        }
    }
}
