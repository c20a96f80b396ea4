/*
 * Client-side ranking service that asks the game server for ranking descriptions and for pages of
 * ranking data, then caches the answers. Initialize registers the two response handlers, creates
 * the caches and resets the display type, and UnInitialize unregisters the handlers. A description
 * response rebuilds the description table and a map from list position to rank type. A data
 * response is merged page by page into a cache keyed by type and scope, then raised through
 * OnResRankData. DisplayRanking stores the type and scope to show and asks the UI system to load
 * the ranking list UI.
 */
namespace CyteTia
{
    public class RankingSystem : CyteTia.Framework.IInitializeable, IRankingSystem
    {
        public uint uiServiceLevel { get; set; }
        /// <summary>
        /// Entry count from the latest description response; it bounds the loop that rebuilds both
        /// description tables.
        /// </summary>
        private int m_nRankingListCount;
        /// <summary>
        /// Descriptions keyed by rank type, cleared and rebuilt on each description response.
        /// </summary>
        private System.Collections.Generic.Dictionary<uint, RankingListDesc> m_dicRankingListDesc;
        /// <summary>
        /// Cached ranking pages keyed by _CalculateRankingListDataKey(type, scope); each entry's
        /// records are indexed from zero and filled as pages arrive.
        /// </summary>
        private System.Collections.Generic.Dictionary<uint, RankingListData> m_dicRankingListData;
        /// <summary>
        /// Maps a position in the description response to its rank type, so key 0 gives the first
        /// listed type.
        /// </summary>
        private System.Collections.Generic.Dictionary<int, uint> m_dicRankingTypeRemapping;
        /// <summary>
        /// Type and scope to show when the ranking UI opens; ClearDisplayRankingType resets them to
        /// 2 and 1.
        /// </summary>
        private int m_nInitRankingType;
        private int m_nInitRankingScope;
        /// <summary>
        /// Raised after a data response has been cached, with the raw response as its single
        /// argument; filtered rank types never reach it.
        /// </summary>
        public FastEvent<RankDataEventHandler> OnResRankData = new FastEvent<RankDataEventHandler>();
        protected CyteTia.Framework.eServiceState m_eServiceState;
        public void Initialize()
        {
            _RegisterMsgHandlers();
            m_dicRankingListDesc = new System.Collections.Generic.Dictionary<uint, RankingListDesc>();
            m_dicRankingListData = new System.Collections.Generic.Dictionary<uint, RankingListData>();
            m_dicRankingTypeRemapping = new System.Collections.Generic.Dictionary<int, uint>();
            // Sets the defaults, so GetInitRankingType and GetInitRankingScope return 2 and 1
            // until DisplayRanking is called.
            ClearDisplayRankingType();
            m_eServiceState = CyteTia.Framework.eServiceState.Initialized;
        }
        public void UnInitialize()
        {
            m_eServiceState = CyteTia.Framework.eServiceState.Shutdown;
            // Fresh delegates built from the same methods on this instance compare equal to the
            // ones passed at registration.
            _UnRegisterMsgHandlers();
        }
        public CyteTia.Framework.eServiceState GetServiceState()
        {
            return m_eServiceState;
        }
        public void DisplayRanking(int nRankingType, int nRankingScope = 1)
        {
            // The values are stored before the UI load so they can be read back through
            // GetInitRankingType and GetInitRankingScope; they stay stored even when the UI system
            // is missing.
            m_nInitRankingType = nRankingType;
            m_nInitRankingScope = nRankingScope;
            IUISys uiSys = (IUISys)CyteTia.Framework.GameKernel.Get(EServiceType.UISys);
            if (uiSys != null)
            {
                uiSys.ReqLoadUI(UIID.UIID_RankingListUI, null, null, UILayer.UILayer_Illegal, null, null);
            }
        }
        public void ClearDisplayRankingType()
        {
            m_nInitRankingType = 2;
            m_nInitRankingScope = 1;
        }
        public void RequestGetRankDesc()
        {
            // The request carries no body fields; the reply is handled by _OnResponseGetRankDesc.
            net.CSPKG request = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_REQ_GET_RANK_DESC, 0u);
            CyteTia.Framework.Singleton<NetworkSys>.Instance.SendCSMsg(ref request, eYlmConnectorType.GameSvr, false, false, 0, 0f, NetExceptionProcessType.NO_PROCESS);
        }
        public void RequestGetRankData(uint uRankingType, byte byRankingScope, ushort uStartIndex, ushort uRequestNumber)
        {
            net.CSPKG request = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_REQ_GET_RANK_DATA, 0u);
            request.stBody.stCSReqGetRankData.dwRankType = uRankingType;
            request.stBody.stCSReqGetRankData.bRankScope = byRankingScope;
            request.stBody.stCSReqGetRankData.nStartIdx = uStartIndex;
            // Rank type 25 ignores the caller's count and always asks for 16 records.
            if (uRankingType == 25u)
            {
                uRequestNumber = 16;
            }
            request.stBody.stCSReqGetRankData.nNum = uRequestNumber;
            // The reply is handled by _OnResponseGetRankData, which merges it into the cache.
            CyteTia.Framework.Singleton<NetworkSys>.Instance.SendCSMsg(ref request, eYlmConnectorType.GameSvr, false, false, 0, 0f, NetExceptionProcessType.NO_PROCESS);
        }
        public int GetInitRankingType()
        {
            return m_nInitRankingType;
        }
        public int GetInitRankingScope()
        {
            return m_nInitRankingScope;
        }
        public System.Collections.Generic.Dictionary<uint, RankingListDesc> GetRankingListDesc()
        {
            // Returns the live dictionary rather than a snapshot, so callers see every later
            // rebuild.
            return m_dicRankingListDesc;
        }
        public System.Collections.Generic.Dictionary<int, uint> GetRankingTypeRemapping()
        {
            return m_dicRankingTypeRemapping;
        }
        public RankingListData GetRankingListData(uint dwRankingType, byte byRankingScope)
        {
            uint key = _CalculateRankingListDataKey(dwRankingType, byRankingScope);
            RankingListData rankingListData = null;
            // TryGetValue leaves null when nothing is cached for this type and scope, so callers
            // must handle null.
            m_dicRankingListData.TryGetValue(key, out rankingListData);
            return rankingListData;
        }
        private void _RegisterMsgHandlers()
        {
            CyteTia.Framework.Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)net.EnmCmdID.CS_RES_GET_RANK_DESC, new MsgProcessCallback(_OnResponseGetRankDesc), eYlmConnectorType.GameSvr);
            CyteTia.Framework.Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)net.EnmCmdID.CS_RES_GET_RANK_DATA, new MsgProcessCallback(_OnResponseGetRankData), eYlmConnectorType.GameSvr);
        }
        private void _UnRegisterMsgHandlers()
        {
            CyteTia.Framework.Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)net.EnmCmdID.CS_RES_GET_RANK_DESC, new MsgProcessCallback(_OnResponseGetRankDesc), eYlmConnectorType.GameSvr);
            CyteTia.Framework.Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)net.EnmCmdID.CS_RES_GET_RANK_DATA, new MsgProcessCallback(_OnResponseGetRankData), eYlmConnectorType.GameSvr);
        }
        private void _OnResponseGetRankDesc(CSMsgResult result, net.CSPKG msg)
        {
            // A failed response is dropped and leaves the previous tables unchanged.
            if (result != CSMsgResult.NoError)
            {
                return;
            }
            net.CSResGetRankDesc stCSResGetRankDesc = msg.stBody.stCSResGetRankDesc;
            _AnalysisRankingDesc(stCSResGetRankDesc);
        }
        private void _OnResponseGetRankData(CSMsgResult result, net.CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
            {
                return;
            }
            net.CSResGetRankData stCSResGetRankData = msg.stBody.stCSResGetRankData;
            uint rankType = stCSResGetRankData.dwRankType;
            // Responses for these four rank types are neither cached nor raised through
            // OnResRankData.
            if (rankType == 16u || rankType == 20u || rankType == 17u || rankType == 21u)
            {
                return;
            }
            _AnalysisRankingData(stCSResGetRankData);
            OnResRankData.Invoke(new object[] { stCSResGetRankData });
        }
        private void _AnalysisRankingDesc(net.CSResGetRankDesc stCSResGetRankDesc)
        {
            // Both tables are rebuilt from scratch, so a type missing from the new response
            // disappears.
            m_dicRankingListDesc.Clear();
            m_dicRankingTypeRemapping.Clear();
            m_nRankingListCount = stCSResGetRankDesc.nCnt;
            for (int i = 0; i < m_nRankingListCount; i++)
            {
                net.RankDesc rankDesc = stCSResGetRankDesc.astRankDescList[i];
                RankingListDesc desc = new RankingListDesc();
                desc.m_dwRankingType = rankDesc.dwRankType;
                desc.m_szRankingName = rankDesc.szRankName;
                desc.m_szClassName = rankDesc.szClassName;
                desc.m_dwNoDataTextID = rankDesc.dwNoDataTextID;
                desc.m_szRankingTips = rankDesc.szRankTips;
                desc.m_arrRecordNumberList = rankDesc.aRecordNumList;
                desc.m_byRankingScope = rankDesc.bRankScope;
                desc.m_bHideCurrRank = rankDesc.bHideCurrRank;
                // Dictionary.Add throws on a repeated rank type, which would stop the loop with
                // the tables only partly rebuilt.
                m_dicRankingListDesc.Add(desc.m_dwRankingType, desc);
                // The position i is the record's order in the response, not its rank type.
                m_dicRankingTypeRemapping.Add(i, desc.m_dwRankingType);
            }
        }
        private void _AnalysisRankingData(net.CSResGetRankData stCSResGetRankData)
        {
            uint key = _CalculateRankingListDataKey(stCSResGetRankData.dwRankType, stCSResGetRankData.bRankScope);
            // First page for this key: the array is sized to the end of the page, and slots before
            // nStartIdx stay default.
            if (!m_dicRankingListData.ContainsKey(key))
            {
                RankingListData newData = new RankingListData();
                _FillRankingData(newData, stCSResGetRankData, true);
                m_dicRankingListData.Add(key, newData);
                return;
            }
            if (stCSResGetRankData.nRankDataNum > 0)
            {
                RankingListData existing = m_dicRankingListData[key];
                // The page fits inside the current array, so it is overwritten in place. Example:
                // 50 cached, page start 20 count 10; 50 >= 30, so slots 20 to 29 are replaced, and
                // the array keeps 50 slots while the count drops to 30.
                if (existing.m_uRankingRecordNumber >= stCSResGetRankData.nStartIdx + stCSResGetRankData.nRankDataNum)
                {
                    _FillRankingData(existing, stCSResGetRankData, false);
                }
                else
                {
                    // The page reaches past the cached count, so the old records are copied out
                    // and a larger entry is built. Example: 20 cached, page start 20 count 10; 20
                    // < 30, so slots 0 to 19 come from the backup and slots 20 to 29 come from the
                    // response.
                    RankingRecord[] backup = new RankingRecord[(int)existing.m_uRankingRecordNumber];
                    _BackupsSrcRankingRecord(backup, existing);
                    m_dicRankingListData.Remove(key);
                    RankingListData merged = new RankingListData();
                    _SyncAndFillSrcRankingRecord(merged, stCSResGetRankData, backup);
                    m_dicRankingListData.Add(key, merged);
                }
            }
            else
            {
                // An empty page replaces the entry with one whose count equals nStartIdx and whose
                // records are all default, which drops anything cached.
                m_dicRankingListData.Remove(key);
                RankingListData emptyData = new RankingListData();
                _FillRankingData(emptyData, stCSResGetRankData, true);
                m_dicRankingListData.Add(key, emptyData);
            }
        }
        /// <summary>
        /// Writes the header, allocates a fresh array sized to the new count when bNeedNew is set,
        /// then places each received record at start index plus its page position; with bNeedNew
        /// false, the existing array must already reach that far.
        /// </summary>
        private void _FillRankingData(RankingListData rankingListData, net.CSResGetRankData stCSResGetRankData, bool bNeedNew)
        {
            _FillHeader(rankingListData, stCSResGetRankData);
            if (bNeedNew)
            {
                rankingListData.m_arrRankingRecords = new RankingRecord[(int)rankingListData.m_uRankingRecordNumber];
            }
            for (int i = 0; i < stCSResGetRankData.nRankDataNum; i++)
            {
                int recordIndex = rankingListData.m_uStartIndex + i;
                _FillRecordFromNet(rankingListData.m_arrRankingRecords, recordIndex, stCSResGetRankData.astRankDataList[i]);
            }
        }
        private void _BackupsSrcRankingRecord(RankingRecord[] srcRankingRecord, RankingListData rankingListData)
        {
            // Deep-copies each record through _CopyRecord, so the backup does not share property
            // arrays with the entry about to be removed.
            for (int i = 0; i < rankingListData.m_uRankingRecordNumber; i++)
            {
                _CopyRecord(srcRankingRecord, i, rankingListData.m_arrRankingRecords[i]);
            }
        }
        /// <summary>
        /// Builds the merged array: slots before nStartIdx come from the backup, and the rest come
        /// from the response, offset by nStartIdx. Copying from the backup assumes nStartIdx does
        /// not exceed the backed-up record count.
        /// </summary>
        private void _SyncAndFillSrcRankingRecord(RankingListData rankingListData, net.CSResGetRankData stCSResGetRankData, RankingRecord[] srcRankingRecord)
        {
            _FillHeader(rankingListData, stCSResGetRankData);
            rankingListData.m_arrRankingRecords = new RankingRecord[(int)rankingListData.m_uRankingRecordNumber];
            for (int i = 0; i < rankingListData.m_uRankingRecordNumber; i++)
            {
                if (i < stCSResGetRankData.nStartIdx)
                {
                    _CopyRecord(rankingListData.m_arrRankingRecords, i, srcRankingRecord[i]);
                }
                else
                {
                    _FillRecordFromNet(rankingListData.m_arrRankingRecords, i, stCSResGetRankData.astRankDataList[i - stCSResGetRankData.nStartIdx]);
                }
            }
        }
        private void _FillHeader(RankingListData rankingListData, net.CSResGetRankData stCSResGetRankData)
        {
            rankingListData.m_dwRankingType = stCSResGetRankData.dwRankType;
            rankingListData.m_byRankingScope = stCSResGetRankData.bRankScope;
            rankingListData.m_uStartIndex = stCSResGetRankData.nStartIdx;
            rankingListData.m_byPropertyCount = stCSResGetRankData.bTitleCnt;
            rankingListData.m_arrPropertyTitles = stCSResGetRankData.aszTitleList;
            rankingListData.m_arrPropertyType = stCSResGetRankData.aszValueType;
            rankingListData.m_uCurrentRank = stCSResGetRankData.nCurrRank;
            // The record count becomes the end of this page, not the greater of it and the old
            // count.
            rankingListData.m_uRankingRecordNumber = (ushort)(stCSResGetRankData.nStartIdx + stCSResGetRankData.nRankDataNum);
        }
        /// <summary>
        /// Gives the record a new property array and fills each property from the network value;
        /// bType selects which value field is set.
        /// </summary>
        private void _FillRecordFromNet(RankingRecord[] records, int recordIndex, net.RankData rankData)
        {
            records[recordIndex].m_byRecordPropertyCount = rankData.bCnt;
            records[recordIndex].m_arrRecordPropertys = new RecordProperty[(int)rankData.bCnt];
            RecordProperty[] properties = records[recordIndex].m_arrRecordPropertys;
            for (int i = 0; i < records[recordIndex].m_byRecordPropertyCount; i++)
            {
                net.RankValue rankValue = rankData.astRankValueList[i];
                net.RankValueBody body = rankValue.stValue;
                properties[i].m_byPropertyType = rankValue.bType;
                // Types outside 0 to 5 keep only their type byte and a default value.
                switch (rankValue.bType)
                {
                    case 0:
                        properties[i].m_RecordPropertyValue.m_ullValue = body.ullValue;
                        break;
                    case 1:
                        properties[i].m_RecordPropertyValue.m_szValue = body.szValue;
                        break;
                    case 2:
                        properties[i].m_RecordPropertyValue.m_byValue = body.bValue;
                        break;
                    case 3:
                        properties[i].m_RecordPropertyValue.m_RoleInfo.m_ullRoleID = body.brValue.ullRoleID;
                        properties[i].m_RecordPropertyValue.m_RoleInfo.m_szRoleName = body.brValue.szRoleName;
                        properties[i].m_RecordPropertyValue.m_RoleInfo.m_uIconID = body.brValue.dwIconID;
                        properties[i].m_RecordPropertyValue.m_RoleInfo.m_bStartFromGC = body.brValue.bStartFromGC;
                        properties[i].m_RecordPropertyValue.m_RoleInfo.m_dwSnsVipFlag = body.brValue.dwSnsVipFlag;
                        properties[i].m_RecordPropertyValue.m_RoleInfo.m_dwXinyueLevel = body.brValue.dwXinyueLevel;
                        break;
                    case 4:
                        properties[i].m_RecordPropertyValue.m_nValue = body.iValue;
                        break;
                    case 5:
                        // Types 4 and 5 share m_nValue; under the default unchecked cast, an
                        // unsigned value above int.MaxValue wraps negative, e.g. 3000000000
                        // becomes -1294967296.
                        properties[i].m_RecordPropertyValue.m_nValue = (int)body.dwValue;
                        break;
                }
            }
        }
        /// <summary>
        /// Mirrors _FillRecordFromNet for an existing record and gives the target its own property
        /// array, so later edits to either array do not affect the other.
        /// </summary>
        private void _CopyRecord(RankingRecord[] records, int recordIndex, RankingRecord source)
        {
            records[recordIndex].m_byRecordPropertyCount = source.m_byRecordPropertyCount;
            records[recordIndex].m_arrRecordPropertys = new RecordProperty[(int)source.m_byRecordPropertyCount];
            RecordProperty[] properties = records[recordIndex].m_arrRecordPropertys;
            for (int i = 0; i < records[recordIndex].m_byRecordPropertyCount; i++)
            {
                RecordProperty sourceProperty = source.m_arrRecordPropertys[i];
                RecordPropertyValue value = sourceProperty.m_RecordPropertyValue;
                properties[i].m_byPropertyType = sourceProperty.m_byPropertyType;
                // Uses the same type switch as _FillRecordFromNet, so an unknown type again copies
                // only the type byte.
                switch (sourceProperty.m_byPropertyType)
                {
                    case 0:
                        properties[i].m_RecordPropertyValue.m_ullValue = value.m_ullValue;
                        break;
                    case 1:
                        properties[i].m_RecordPropertyValue.m_szValue = value.m_szValue;
                        break;
                    case 2:
                        properties[i].m_RecordPropertyValue.m_byValue = value.m_byValue;
                        break;
                    case 3:
                        properties[i].m_RecordPropertyValue.m_RoleInfo.m_ullRoleID = value.m_RoleInfo.m_ullRoleID;
                        properties[i].m_RecordPropertyValue.m_RoleInfo.m_szRoleName = value.m_RoleInfo.m_szRoleName;
                        properties[i].m_RecordPropertyValue.m_RoleInfo.m_uIconID = value.m_RoleInfo.m_uIconID;
                        properties[i].m_RecordPropertyValue.m_RoleInfo.m_bStartFromGC = value.m_RoleInfo.m_bStartFromGC;
                        properties[i].m_RecordPropertyValue.m_RoleInfo.m_dwSnsVipFlag = value.m_RoleInfo.m_dwSnsVipFlag;
                        properties[i].m_RecordPropertyValue.m_RoleInfo.m_dwXinyueLevel = value.m_RoleInfo.m_dwXinyueLevel;
                        break;
                    case 4:
                        properties[i].m_RecordPropertyValue.m_nValue = value.m_nValue;
                        break;
                    case 5:
                        properties[i].m_RecordPropertyValue.m_nValue = value.m_nValue;
                        break;
                }
            }
        }
        private uint _CalculateRankingListDataKey(uint dwRankingType, byte byRankingScope)
        {
            // Combines type and scope as type*10 + scope, e.g. type 3 scope 1 gives 31. Keys stay
            // distinct only while scope is below 10: type 3 scope 12 gives 42, the same key as
            // type 4 scope 2.
            return dwRankingType * 10u + byRankingScope;
        }
        /// <summary>
        /// Returns null when the UI system is unavailable, when the ranking UI is not loaded, or
        /// when the UI object has no RankingListUI component.
        /// </summary>
        private RankingListUI _GetRankingListUI()
        {
            RankingListUI rankingListUI = null;
            IUISys uiSys = (IUISys)CyteTia.Framework.GameKernel.Get(EServiceType.UISys);
            if (uiSys != null)
            {
                UnityEngine.GameObject uiObject = uiSys.GetUI(UIID.UIID_RankingListUI);
                if (uiObject != null)
                {
                    rankingListUI = uiObject.GetComponent<RankingListUI>();
                }
            }
            return rankingListUI;
        }
    }
}
