/*
 * Loads six assistant configuration tables and keeps the client's copy of the player's assistants
 * up to date from game-server messages. Initialize starts the six table loads and registers the
 * network handlers. Each load callback that succeeds counts down the number of pending tables, and
 * the service state reaches Initialized only when all six have reported. The base-info table also
 * builds one player record per configured assistant. Server notifications then fill in level,
 * points and flags on those records, recompute which assistants can be upgraded, and raise a
 * refresh event for listeners. Card-draw requests and responses follow the same pattern: a request
 * goes out, and the response handler updates stored state and the UI.
 */
#define YLM_LOG_ERROR_ON

using System;
using System.Collections.Generic;
using UnityEngine;
using net;
using pelnelix;
using tsf4g_tdr_csharp;
using CyteTia.Framework;

namespace CyteTia
{
    public class AssistantSys : Singleton<AssistantSys>, IInitializeable, IAssistantSys
    {
        protected CyteTia.Framework.eServiceState m_eServiceState = CyteTia.Framework.eServiceState.None;
        /// <summary>
        /// Tables still to load; it starts at 6, one for each LoadBinFileData call in Initialize. A
        /// callback that hits an error or gets a null list returns before CheckBinLoaded, so the
        /// count stays above zero and the state never reaches Initialized.
        /// </summary>
        private int m_iNeedLoadBinNum = 6;
        private BinStringTable m_AssistantBaseConfStringTable;

        /// <summary>
        /// Base config keyed by AssistantNo. Dictionary.Add throws on a duplicate AssistantNo while
        /// the table loads.
        /// </summary>
        private Dictionary<int, AssistantBaseInfoConf> m_dicAssistantBaseConf = new Dictionary<int, AssistantBaseInfoConf>();
        /// <summary>
        /// Attribute rows keyed first by AssistantNo and then by AssistantStepNo. The step number
        /// is the value the getters receive as a level.
        /// </summary>
        private Dictionary<int, Dictionary<int, AssistantAttrEffectConf>> m_dicAssistantAttr = new Dictionary<int, Dictionary<int, AssistantAttrEffectConf>>();
        /// <summary>
        /// Upgrade cost rows, nested the same way as m_dicAssistantAttr: assistant number, then
        /// step number.
        /// </summary>
        private Dictionary<int, Dictionary<int, AssistantCostConf>> m_dicAssistantCost = new Dictionary<int, Dictionary<int, AssistantCostConf>>();
        private List<AssistantWarAttr> m_lstAssistantWarAttr = new List<AssistantWarAttr>();

        /// <summary>
        /// Assistant currently set for combat. It is overwritten by a successful set-fight response
        /// and by every own/update notification.
        /// </summary>
        private int m_iCurFightAssistantID = 0;
        private long m_llTotalFightValue = 0;
        /// <summary>
        /// Whole-roster attribute data from the latest own/update notification. Each such message
        /// replaces it.
        /// </summary>
        public CSAssistantAttrInfo AllAssistantAttr = null;

        public FastEvent<ChooseAssistantCardInfoHandler> OnNotifyChooseAssistantInfo = new FastEvent<ChooseAssistantCardInfoHandler>();
        /// <summary>
        /// One entry per row of the base-info table, created when that table loads. Server updates
        /// only change entries that already exist. An iAssistantLevel above zero is what the
        /// getters treat as an assistant the player owns.
        /// </summary>
        public List<OneAssistantInfo> m_lstPlayerAssistantInfo = new List<OneAssistantInfo>();

        public GameObject ObjAssistantUICache = null;

        public FastEvent<System.Action> NotifyRefreshAllAssistantInfo = new FastEvent<System.Action>(eCSharSysEvent.eOnAssistantInfoRefreshed);

        /// <summary>
        /// Most recent card-draw response, kept whether or not its iResult reports success.
        /// </summary>
        private CSChooseAssistantCardRes m_ChooseAssistantCard = null;

        List<ChooseAssistantConf> m_lstChooseAssistantConf = new List<ChooseAssistantConf>();
        List<AssistantCardPoolConf> m_lstAssistantCardPool = new List<AssistantCardPoolConf>();

        public AssistantSys() { }
        public int CurFightAssistantID { get { return m_iCurFightAssistantID; } }
        public long TotalFightValue { get { return m_llTotalFightValue; } }
        public uint uiServiceLevel { get; set; }

        #region InterfaceOfIServiceModule
        public void Initialize()
        {
            BinFileLoader.LoadBinFileData<AssistantBaseInfoConf>("BinFile/assistant/c_assistant_base_info_conf.bin", OnAssistantBaseConfBinLoaded);
            BinFileLoader.LoadBinFileData<AssistantAttrEffectConf>("BinFile/assistant/c_assistant_attr_effect_conf.bin", OnAssistantAttrBinLoaded);
            BinFileLoader.LoadBinFileData<AssistantCostConf>("BinFile/assistant/c_assistant_cost_conf.bin", OnAssistantCostBinLoaded);
            BinFileLoader.LoadBinFileData<AssistantWarAttr>("BinFile/assistant/c_assistant_war_attr_conf.bin", OnAssistantWarAttrBinLoaded);
            BinFileLoader.LoadBinFileData<AssistantChooseCardConf>("BinFile/assistant/c_assistant_choose_card_conf.bin", OnAssistantChooseCardConfBinLoaded);
            BinFileLoader.LoadBinFileData<AssistantCardPoolConf>("BinFile/assistant/c_assistant_card_pool_conf.bin", OnAssistantCardPoolBinLoaded);

            NetworkSys.Instance.RegisterMsgHandler((uint)EnmCmdID.CS_RES_UPGRADE_ASSISTANT_LEVEL, OnResponseUpgradeAssistantLevel, eYlmConnectorType.GameSvr);
            NetworkSys.Instance.RegisterMsgHandler((uint)EnmCmdID.CS_RES_SET_FIGHT_ASSISTANT, OnResponseSetFightAssistant, eYlmConnectorType.GameSvr);
            NetworkSys.Instance.RegisterMsgHandler((uint)EnmCmdID.CS_NOTIFY_OWN_ASSISTANT_INFO, OnNotifyOwnAssistantInfo, eYlmConnectorType.GameSvr);
            NetworkSys.Instance.RegisterMsgHandler((uint)EnmCmdID.CS_NOTIFY_UPDATE_ASSISTANT_INFO, OnNotifyUpdateAssistantInfo, eYlmConnectorType.GameSvr);
            NetworkSys.Instance.RegisterMsgHandler((uint)EnmCmdID.CS_CHOOSE_ASSISTANT_CARD_RES, OnResChooseAssistantCard, eYlmConnectorType.GameSvr);
            NetworkSys.Instance.RegisterMsgHandler((uint)EnmCmdID.CS_NOTIFY_CHOOSE_ASSISTANT_CARD_INFO, OnNotifyChooseAssistantCardInfo, eYlmConnectorType.GameSvr);
        }

        public void UnInitialize()
        {
            m_eServiceState = CyteTia.Framework.eServiceState.Shutdown;
            NetworkSys.Instance.UnRegisterMsgHandler((uint)EnmCmdID.CS_RES_UPGRADE_ASSISTANT_LEVEL, OnResponseUpgradeAssistantLevel, eYlmConnectorType.GameSvr);
            NetworkSys.Instance.UnRegisterMsgHandler((uint)EnmCmdID.CS_RES_SET_FIGHT_ASSISTANT, OnResponseSetFightAssistant, eYlmConnectorType.GameSvr);
            NetworkSys.Instance.UnRegisterMsgHandler((uint)EnmCmdID.CS_NOTIFY_OWN_ASSISTANT_INFO, OnNotifyOwnAssistantInfo, eYlmConnectorType.GameSvr);
            NetworkSys.Instance.UnRegisterMsgHandler((uint)EnmCmdID.CS_NOTIFY_UPDATE_ASSISTANT_INFO, OnNotifyUpdateAssistantInfo, eYlmConnectorType.GameSvr);

            NetworkSys.Instance.UnRegisterMsgHandler((uint)EnmCmdID.CS_CHOOSE_ASSISTANT_CARD_RES, OnResChooseAssistantCard, eYlmConnectorType.GameSvr);
            NetworkSys.Instance.UnRegisterMsgHandler((uint)EnmCmdID.CS_NOTIFY_CHOOSE_ASSISTANT_CARD_INFO, OnNotifyChooseAssistantCardInfo, eYlmConnectorType.GameSvr);
        }

        public CyteTia.Framework.eServiceState GetServiceState()
        {
            return m_eServiceState;
        }
        #endregion

        #region TaskLoadBin
        /// <summary>
        /// Called once by each load callback that succeeds. With 6 pending, the first five calls
        /// set Initializing and the sixth sets Initialized.
        /// </summary>
        private void CheckBinLoaded()
        {
            --m_iNeedLoadBinNum;
            if (m_iNeedLoadBinNum <= 0)
            {
                m_eServiceState = CyteTia.Framework.eServiceState.Initialized;
            }
            else
            {
                m_eServiceState = CyteTia.Framework.eServiceState.Initializing;
            }
        }

        private void OnAssistantBaseConfBinLoaded(List<tsf4g_csharp_interface> listLoadedBinData, BinStringTable binStringTable, string error)
        {
            if (null != error)
            {
                Debug.Error(error);
                return;
            }

            if (null == listLoadedBinData)
            {
                return;
            }

            // Both collections are cleared before refilling, so reloading the table rebuilds the
            // player records. Levels and flags already received from the server are lost until the
            // next notification.
            m_dicAssistantBaseConf.Clear();
            m_lstPlayerAssistantInfo.Clear();
            for (var i = 0; i < listLoadedBinData.Count; ++i)
            {
                // The player record below holds a reference to this same conf object, so both
                // views share one instance.
                var AssistantBaseInfoConf = listLoadedBinData[i] as AssistantBaseInfoConf;
                m_dicAssistantBaseConf.Add(AssistantBaseInfoConf.AssistantNo, AssistantBaseInfoConf);

                OneAssistantInfo info = new OneAssistantInfo();
                info.iAssistantNo = AssistantBaseInfoConf.AssistantNo;
                info.baseConf = AssistantBaseInfoConf;
                m_lstPlayerAssistantInfo.Add(info);
            }

            // Kept so that GetAssistantBaseConfStringTable can resolve string IDs from this table.
            // It stays null until this load succeeds.
            m_AssistantBaseConfStringTable = binStringTable;
            CheckBinLoaded();
        }

        private void OnAssistantAttrBinLoaded(List<tsf4g_csharp_interface> listLoadedBinData, BinStringTable binStringTable, string error)
        {
            if (null != error)
            {
                Debug.Error(error);
                return;
            }

            if (null == listLoadedBinData)
            {
                return;
            }

            m_dicAssistantAttr.Clear();
            for (var i = 0; i < listLoadedBinData.Count; ++i)
            {
                var AssistantAttr = listLoadedBinData[i] as AssistantAttrEffectConf;
                Dictionary<int, AssistantAttrEffectConf> dicCache = null;
                // Groups rows under their assistant: an existing inner dictionary is reused, and
                // otherwise one is created. A repeated (AssistantNo, AssistantStepNo) pair throws
                // from Add.
                if (m_dicAssistantAttr.TryGetValue(AssistantAttr.AssistantNo, out dicCache))
                {
                    dicCache.Add(AssistantAttr.AssistantStepNo, AssistantAttr);
                }
                else
                {
                    dicCache = new Dictionary<int, AssistantAttrEffectConf>();
                    dicCache.Add(AssistantAttr.AssistantStepNo, AssistantAttr);
                    m_dicAssistantAttr.Add(AssistantAttr.AssistantNo, dicCache);
                }
            }
            CheckBinLoaded();
        }

        private void OnAssistantCostBinLoaded(List<tsf4g_csharp_interface> listLoadedBinData, BinStringTable binStringTable, string error)
        {
            if (null != error)
            {
                Debug.Error(error);
                return;
            }

            if (null == listLoadedBinData)
            {
                return;
            }

            m_dicAssistantCost.Clear();
            for (var i = 0; i < listLoadedBinData.Count; ++i)
            {
                var AssistantCost = listLoadedBinData[i] as AssistantCostConf;
                Dictionary<int, AssistantCostConf> dicCache = null;
                // Same grouping as the attribute table: outer key is AssistantNo, inner key is
                // AssistantStepNo.
                if (m_dicAssistantCost.TryGetValue(AssistantCost.AssistantNo, out dicCache))
                {
                    dicCache.Add(AssistantCost.AssistantStepNo, AssistantCost);
                }
                else
                {
                    dicCache = new Dictionary<int, AssistantCostConf>();
                    dicCache.Add(AssistantCost.AssistantStepNo, AssistantCost);
                    m_dicAssistantCost.Add(AssistantCost.AssistantNo, dicCache);
                }
            }
            CheckBinLoaded();
        }

        private void OnAssistantWarAttrBinLoaded(List<tsf4g_csharp_interface> listLoadedBinData, BinStringTable binStringTable, string error)
        {
            if (null != error)
            {
                Debug.Error(error);
                return;
            }

            if (null == listLoadedBinData)
            {
                return;
            }

            m_lstAssistantWarAttr.Clear();
            for (var i = 0; i < listLoadedBinData.Count; ++i)
            {
                var AssistantWarAttrConf = listLoadedBinData[i] as AssistantWarAttr;
                m_lstAssistantWarAttr.Add(AssistantWarAttrConf);
            }
            CheckBinLoaded();
        }

        private void OnAssistantChooseCardConfBinLoaded(List<tsf4g_csharp_interface> listLoadedBinData, BinStringTable binStringTable, string error)
        {
            if (null != error)
            {
                Debug.Error(error);
                return;
            }

            if (null == listLoadedBinData)
            {
                return;
            }

            m_lstChooseAssistantConf.Clear();
            for (var i = 0; i < listLoadedBinData.Count; ++i)
            {
                var AssistantChooseConf = listLoadedBinData[i] as AssistantChooseCardConf;
                // Each raw row is wrapped through ChooseAssistantConf.BuildChooseAssistantConf.
                // The wrapper objects are later updated in place by
                // OnNotifyChooseAssistantCardInfo.
                m_lstChooseAssistantConf.Add(ChooseAssistantConf.BuildChooseAssistantConf(AssistantChooseConf));
            }
            CheckBinLoaded();
        }

        private void OnAssistantCardPoolBinLoaded(List<tsf4g_csharp_interface> listLoadedBinData, BinStringTable binStringTable, string error)
        {
            if (null != error)
            {
                Debug.Error(error);
                return;
            }

            if (null == listLoadedBinData)
            {
                return;
            }

            m_lstAssistantCardPool.Clear();
            for (var i = 0; i < listLoadedBinData.Count; ++i)
            {
                var AssistantPoolConf = listLoadedBinData[i] as AssistantCardPoolConf;
                m_lstAssistantCardPool.Add(AssistantPoolConf);
            }
            CheckBinLoaded();
        }

        #endregion

        public string GetAssistantBaseConfStringTable(int iStringID)
        {
            // Throws if the base-info table has not loaded yet, because the table reference is
            // still null.
            return m_AssistantBaseConfStringTable.GetStringByID(iStringID);
        }

        /// <summary>
        /// Returns null for an assistant number that is not configured.
        /// </summary>
        public AssistantBaseInfoConf GetAssistantBaseConf(int assistantNO)
        {
            AssistantBaseInfoConf retConf = null;
            m_dicAssistantBaseConf.TryGetValue(assistantNO, out retConf);
            return retConf;
        }

        /// <summary>
        /// Linear scan that returns the first war-attribute row with a matching AssistantNo, or
        /// null if none matches.
        /// </summary>
        public AssistantWarAttr GetAssistantWarAttrInfo(int iAssistantNO)
        {
            for (int i = 0; i < m_lstAssistantWarAttr.Count; ++i)
            {
                AssistantWarAttr warAttr = m_lstAssistantWarAttr[i];
                if (warAttr != null)
                {
                    if (warAttr.AssistantNo == iAssistantNO)
                    {
                        return warAttr;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// The level is used as the step key. The method returns null when either the assistant or
        /// that step is not configured.
        /// </summary>
        public AssistantAttrEffectConf GetAssistantAttrInfo(int iAssistantNO, int iLevel)
        {
            Dictionary<int, AssistantAttrEffectConf> dicCache = null;
            if (m_dicAssistantAttr.TryGetValue(iAssistantNO, out dicCache))
            {
                AssistantAttrEffectConf warAttr = null;
                if (dicCache.TryGetValue(iLevel, out warAttr))
                {
                    return warAttr;
                }
            }
            return null;
        }

        /// <summary>
        /// Builds a new list of copies. Base attributes come first, then star attributes, and only
        /// nodes with a positive AttrID and a positive AttrValue are kept. Equal AttrIDs from the
        /// two arrays are not merged. An unknown assistant or level yields an empty list, never
        /// null.
        /// </summary>
        public List<AssistantAttrNode> GetAssistantAllAttrList(int iAssistantNO, int iLevel)
        {
            List<AssistantAttrNode> retList = new List<AssistantAttrNode>();
            AssistantAttrEffectConf warAttr = GetAssistantAttrInfo(iAssistantNO, iLevel);
            if (warAttr != null)
            {
                if (warAttr.AssistantAttrInfo != null)
                {
                    for (int i = 0; i < warAttr.AssistantAttrInfo.Length; ++i)
                    {
                        AssistantAttrNode attrNode = warAttr.AssistantAttrInfo[i];
                        if (attrNode != null && attrNode.AttrID > 0 && attrNode.AttrValue > 0)
                        {
                            AssistantAttrNode attrNodeCopy = new AssistantAttrNode();
                            attrNodeCopy.AttrID = attrNode.AttrID;
                            attrNodeCopy.AttrValue = attrNode.AttrValue;
                            retList.Add(attrNodeCopy);
                        }
                    }
                }

                if (warAttr.StarAttrInfo != null)
                {
                    for (int i = 0; i < warAttr.StarAttrInfo.Length; ++i)
                    {
                        AssistantAttrNode attrNode = warAttr.StarAttrInfo[i];
                        if (attrNode != null && attrNode.AttrID > 0 && attrNode.AttrValue > 0)
                        {
                            AssistantAttrNode attrNodeCopy = new AssistantAttrNode();
                            attrNodeCopy.AttrID = attrNode.AttrID;
                            attrNodeCopy.AttrValue = attrNode.AttrValue;
                            retList.Add(attrNodeCopy);
                        }
                    }
                }
            }

            return retList;
        }

        /// <summary>
        /// Star number of the given step, or 0 when that step has no attribute row.
        /// </summary>
        public int GetAssistantStarLev(int iAssistantNO, int iLevel)
        {
            int starLev = 0;
            AssistantAttrEffectConf warAttr = GetAssistantAttrInfo(iAssistantNO, iLevel);
            if (warAttr != null)
            {
                starLev = warAttr.StarNum;
            }
            return starLev;
        }

        /// <summary>
        /// Counts how many of this assistant's steps share the star number of the given level.
        /// Example: steps 1–3 at star 1 and steps 4–6 at star 2; level 5 gives star 2 and a count
        /// of 3. A level with no row gives star 0, so steps whose StarNum is 0 are counted.
        /// </summary>
        public int GetAssistantCurStarLev_MaxSubLev(int iAssistantNO, int iLevel)
        {
            int dwMaxSubLev = 0;
            int starLev = GetAssistantStarLev(iAssistantNO, iLevel);

            Dictionary<int, AssistantAttrEffectConf> dicCache = null;
            if (m_dicAssistantAttr.TryGetValue(iAssistantNO, out dicCache))
            {
                foreach (var child in dicCache)
                {
                    AssistantAttrEffectConf warAttr = child.Value;
                    if (warAttr != null && warAttr.AssistantNo == iAssistantNO && warAttr.StarNum == starLev)
                    {
                        ++dwMaxSubLev;
                    }
                }
            }
            return dwMaxSubLev;
        }

        /// <summary>
        /// Position of the given level among the steps that share its star, counted in the
        /// dictionary's enumeration order. It stops at the matching step. With steps 4, 5 and 6 at
        /// star 2 enumerated in that order, level 5 returns 2. If the level is never met, the
        /// result equals the full same-star count.
        /// </summary>
        public int GetAssistantCurStarLev_CurSubLev(int iAssistantNO, int iLevel)
        {
            int dwRetSubLev = 0;
            int starLev = GetAssistantStarLev(iAssistantNO, iLevel);

            Dictionary<int, AssistantAttrEffectConf> dicCache = null;
            if (m_dicAssistantAttr.TryGetValue(iAssistantNO, out dicCache))
            {
                foreach (var child in dicCache)
                {
                    AssistantAttrEffectConf warAttr = child.Value;
                    if (warAttr != null && warAttr.AssistantNo == iAssistantNO && warAttr.StarNum == starLev)
                    {
                        ++dwRetSubLev;
                        if (warAttr.AssistantStepNo == iLevel)
                        {
                            break;
                        }
                    }
                }
            }
            return dwRetSubLev;
        }


        /// <summary>
        /// Linear scan over the player records. It returns null for an assistant number that was
        /// absent from the base-info table.
        /// </summary>
        public OneAssistantInfo GetOneAssistantInfo(int iAssistantNO)
        {
            for (int i = 0; i < m_lstPlayerAssistantInfo.Count; ++i)
            {
                OneAssistantInfo info = m_lstPlayerAssistantInfo[i];
                if (info != null)
                {
                    if (info.iAssistantNo == iAssistantNO)
                    {
                        return info;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Cost to reach the given step. Callers pass the current level + 1 to get the next
        /// upgrade's cost. It returns null when no such row exists.
        /// </summary>
        public AssistantCostConf GetAssistantCostConf(int iAssistantNO, int iLevel)
        {
            Dictionary<int, AssistantCostConf> dicCache = null;
            if (m_dicAssistantCost.TryGetValue(iAssistantNO, out dicCache))
            {
                AssistantCostConf conf = null;
                if (dicCache.TryGetValue(iLevel, out conf))
                {
                    return conf;
                }
            }
            return null;
        }

        #region 助手升级
        public void ReqUpgradeAssistantLevel(int iAssistantNO)
        {
            CSPKG msg = ProtocolUtility.BuildCSMsg((uint)EnmCmdID.CS_REQ_UPGRADE_ASSISTANT_LEVEL);
            msg.stBody.stCSReqUpgradeAssistantLevel.iAssistantNo = iAssistantNO;
            OneAssistantInfo info = GetOneAssistantInfo(iAssistantNO);
            if (info != null)
            {
                // The requested step is always the next one, e.g. level 3 requests step 4. If
                // there is no player record, this field is not set here.
                msg.stBody.stCSReqUpgradeAssistantLevel.iAssistantStepNo = (short)(info.iAssistantLevel + 1);
            }
            NetworkSys.Instance.SendCSMsg(ref msg, eYlmConnectorType.GameSvr);
        }

        private void OnResponseUpgradeAssistantLevel(CSMsgResult result, CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
            {
                return;
            }
            CSResUpgradeAssistantLevel res = msg.stBody.stCSResUpgradeAssistantLevel;
            // Zero means success. Any other value is shown directly as a game text ID.
            if (res.iResult == 0)
            {
                OneAssistantInfo info = GetOneAssistantInfo(res.iAssistantNo);
                if (info != null)
                {
                    // The new level is written before the UI load is requested, because the load
                    // callback derives the old level as this value minus one.
                    info.iAssistantLevel = res.iAssistantStepNo;
                }
                // Info is passed as the load parameter and may be null when the assistant has no
                // record. AssistantLevelUpUILoadOK then skips Init.
                Singleton<UISys>.Instance.ReqLoadUI(UIID.UIID_AssistantLevelUpUI, AssistantLevelUpUILoadOK, info);

                if (null != NotifyRefreshAllAssistantInfo)
                {
                    NotifyRefreshAllAssistantInfo.Invoke();
                }
            }
            else
            {
                Singleton<GameTextManager>.Instance.ShowGameText((ENMGameTextID)res.iResult);
            }
        }
        private void AssistantLevelUpUILoadOK(object para, GameObject go)
        {
            if (go != null)
            {
                AssistantLevelUpUI ui = go.GetComponent<AssistantLevelUpUI>();
                if (ui != null)
                {
                    OneAssistantInfo info = para as OneAssistantInfo;
                    if (info != null)
                    {
                        // Shows the change from the previous step to the current one, e.g. level 4
                        // is shown as 3 → 4.
                        ui.Init(info.iAssistantNo, info.iAssistantLevel - 1, info.iAssistantLevel);
                    }
                }
            }
        }
        #endregion

        #region 设置助手
        public void ReqSetFightAssistant(int iAssistantNO)
        {
            CSPKG msg = ProtocolUtility.BuildCSMsg((uint)EnmCmdID.CS_REQ_SET_FIGHT_ASSISTANT);
            msg.stBody.stCSReqSetFightAssistant.iAssistantNo = iAssistantNO;
            NetworkSys.Instance.SendCSMsg(ref msg, eYlmConnectorType.GameSvr);
        }

        private void OnResponseSetFightAssistant(CSMsgResult result, CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
            {
                return;
            }
            CSResSetFightAssistant res = msg.stBody.stCSResSetFightAssistant;
            if (res.iResult == 0)
            {
                // Only a success response updates the local fight assistant. A failure leaves the
                // previous value in place.
                m_iCurFightAssistantID = res.iAssistantNo;
                if (null != NotifyRefreshAllAssistantInfo)
                {
                    NotifyRefreshAllAssistantInfo.Invoke();
                }

                Singleton<GameTextManager>.Instance.ShowGameText(ENMGameTextID.ASSISTANT_SET_TIPS);
            }
            else
            {
                Singleton<GameTextManager>.Instance.ShowGameText((ENMGameTextID)res.iResult);
            }
        }
        #endregion

        #region 请求助手信息，返回助手所有数据
        /// <summary>
        /// An assistant number of 0 is the default argument. The server replies through the
        /// own-assistant notification rather than a direct response handler.
        /// </summary>
        public void ReqAssistantInfo(int iAssistantNO = 0)
        {
            CSPKG msg = ProtocolUtility.BuildCSMsg((uint)EnmCmdID.CS_REQ_GET_OWN_ASSISTANT_INFO);
            msg.stBody.stCSReqGetOwnAssistantInfo.iAssistantNo = iAssistantNO;
            NetworkSys.Instance.SendCSMsg(ref msg, eYlmConnectorType.GameSvr);
        }

        private void OnNotifyOwnAssistantInfo(CSMsgResult result, CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
            {
                return;
            }
            CSNotifyOwnAssistantInfo res = msg.stBody.stCSNotifyOwnAssistantInfo;
            // A full snapshot is applied through the same path as incremental updates.
            UpdateAllAssistanInfo(res.iAssistantCnt, res.astAssistantInfo, res.iFightAssistantNo, res.llAssistantAddFightPower, res.stCSAssistantAttrInfo);
        }

        private void OnNotifyUpdateAssistantInfo(CSMsgResult result, CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
            {
                return;
            }
            CSNotifyUpdateAssistantInfo res = msg.stBody.stCSNotifyUpdateAssistantInfo;

            // A "new assistant" popup is considered only when the update carries exactly one
            // assistant.
            if (res.iAssistantCnt == 1 && res.astAssistantInfo.Length > 0)
            {
                CSOnePlayerAssistantInfoNode tempNew = res.astAssistantInfo[0];
                OneAssistantInfo tempCache = GetOneAssistantInfo(tempNew.iAssistantNo);
                // The check runs before UpdateAllAssistanInfo on purpose. The cached level must
                // still be 0 to detect that this update is the first time the player gets the
                // assistant. Moving it after the update would make the cached level nonzero and
                // suppress the popup. It also requires that the client has not yet seen the
                // assistant.
                if (tempCache != null && tempCache.iAssistantLevel == 0 && tempNew.iAssistantStepNo > 0 && tempNew.bClientHaveSee == 0)
                {
                    Singleton<UISys>.Instance.ReqLoadUI(UIID.UIID_AssistantPopUI, PopUILoadOK, tempNew);
                }
            }
            UpdateAllAssistanInfo(res.iAssistantCnt, res.astAssistantInfo, res.iFightAssistantNo, res.llAssistantAddFightPower, res.stCSAssistantAttrInfo);
        }
        private void PopUILoadOK(object para, GameObject go)
        {
            if (go != null)
            {
                AssistantPopUI ui = go.GetComponent<AssistantPopUI>();
                if (ui != null)
                {
                    CSOnePlayerAssistantInfoNode updateInfo = para as CSOnePlayerAssistantInfoNode;
                    if (updateInfo != null)
                    {
                        // The popup receives the new step from the server node, not from the
                        // cached record.
                        ui.Init(updateInfo.iAssistantNo, updateInfo.iAssistantStepNo, ePopType.eGetNew);
                    }
                }
            }
        }

        private void UpdateAllAssistanInfo(int iAssistantCnt, CSOnePlayerAssistantInfoNode[] astAssistantInfo, int iFightAssistantNo, long llAssistantAddFightPower, CSAssistantAttrInfo allAttrInfo)
        {
            // The fight assistant, total added fight power and roster attributes are replaced
            // outright by each message, even when the message covers only one assistant.
            m_iCurFightAssistantID = iFightAssistantNo;
            m_llTotalFightValue = llAssistantAddFightPower;
            AllAssistantAttr = allAttrInfo;
            // Bounded by both the reported count and the array length, so a count larger than the
            // array does not index past it.
            for (int i = 0; i < iAssistantCnt && i < astAssistantInfo.Length; ++i)
            {
                CSOnePlayerAssistantInfoNode tempNew = astAssistantInfo[i];
                OneAssistantInfo tempCache = GetOneAssistantInfo(tempNew.iAssistantNo);
                // Assistants absent from the base-info table have no record and are ignored.
                if (tempCache != null)
                {
                    tempCache.iAssistantLevel = tempNew.iAssistantStepNo;
                    tempCache.bActiveFlag = (tempNew.bActiveFlag == 1);
                    tempCache.iAssistantPoint = tempNew.iAssistantPoint;
                    tempCache.uiTotalUsedCnt = tempNew.dwTotalUsedCnt;
                    // A server flag of 0 for "client has seen" marks the assistant as new on the
                    // client.
                    tempCache.bIsNew = (tempNew.bClientHaveSee == 0);
                    tempCache.bClientHaveShowActive = (tempNew.bClientHaveShowActive == 1);
                }
            }
            // Upgrade flags depend on level and points just written, so they are recomputed here.
            // That call also raises the refresh event.
            UpdateAssistantCanUpgradeState();
        }

        public void ReqModifyHaveSeeFlag(int iAssistantNO)
        {
            CSPKG msg = ProtocolUtility.BuildCSMsg((uint)EnmCmdID.CS_REQ_MODIFY_ASSISTANT_HAVE_SEE_FLAG);
            msg.stBody.stCSReqModifyAssistantHaveSeeFlag.iAssistantNo = iAssistantNO;
            // The flag is always set to 1. These requests have no response handler here, and local
            // flags change only when the server sends an update notification.
            msg.stBody.stCSReqModifyAssistantHaveSeeFlag.bSeeFlag = 1;
            NetworkSys.Instance.SendCSMsg(ref msg, eYlmConnectorType.GameSvr);
        }

        public void ReqModifyHaveShowActiveFlag(int iAssistantNO)
        {
            CSPKG msg = ProtocolUtility.BuildCSMsg((uint)EnmCmdID.CS_REQ_MODIFY_ASSISTANT_HAVE_SHOW_ACTIVE_FLAG);
            msg.stBody.stCSReqModifyAssistantHaveShowActiveFlag.iAssistantNo = iAssistantNO;
            msg.stBody.stCSReqModifyAssistantHaveShowActiveFlag.bShowFlag = 1;
            NetworkSys.Instance.SendCSMsg(ref msg, eYlmConnectorType.GameSvr);
        }

        /// <summary>
        /// Returns true if any owned, active assistant either can upgrade or has not yet had its
        /// activation shown. Inactive or unowned assistants never count.
        /// </summary>
        public bool CheckAssistantNeedUpgradeOrActive()
        {
            for (int i = 0; i < m_lstPlayerAssistantInfo.Count; ++i)
            {
                OneAssistantInfo info = m_lstPlayerAssistantInfo[i];
                if (info != null && info.iAssistantLevel > 0 && info.bActiveFlag)
                {
                    if (info.bCanUpgrade)
                    {
                        return true;
                    }

                    if (!info.bClientHaveShowActive)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Re-evaluates bCanUpgrade for each owned, active assistant against the cost of its next
        /// step. Records that are inactive or have level 0 keep whatever flag they already had. The
        /// refresh event is raised even when nothing changed.
        /// </summary>
        public void UpdateAssistantCanUpgradeState()
        {
            for (int i = 0; i < m_lstPlayerAssistantInfo.Count; ++i)
            {
                OneAssistantInfo info = m_lstPlayerAssistantInfo[i];
                if (info != null && info.bActiveFlag && info.iAssistantLevel > 0)
                {
                    // When no cost row exists for the next step, as happens past the last
                    // configured step, the flag is set to false below.
                    AssistantCostConf conf = GetAssistantCostConf(info.iAssistantNo, info.iAssistantLevel + 1);
                    if (conf != null)
                    {
                        EnmMoneyType moneyType = (EnmMoneyType)conf.MoneyType;
                        long cans = 0;
                        // A bind-currency cost may be paid from the plain and bound balances
                        // combined. Example: a cost of 100 bind gold with 30 gold and 80 bind gold
                        // gives 110, which is enough. Other money types use only their own
                        // balance.
                        if (moneyType == EnmMoneyType.ENM_MONEY_TYPE_BIND_GOLD)
                        {
                            cans = ActorUtility.GetActorMoneyByType(EnmMoneyType.ENM_MONEY_TYPE_GOLD)
                                + ActorUtility.GetActorMoneyByType(EnmMoneyType.ENM_MONEY_TYPE_BIND_GOLD);
                        }
                        else if (moneyType == EnmMoneyType.ENM_MONEY_TYPE_BIND_SILVER)
                        {
                            cans = ActorUtility.GetActorMoneyByType(EnmMoneyType.ENM_MONEY_TYPE_SILVER)
                                + ActorUtility.GetActorMoneyByType(EnmMoneyType.ENM_MONEY_TYPE_BIND_SILVER);
                        }
                        else
                        {
                            cans = ActorUtility.GetActorMoneyByType(moneyType);
                        }

                        // Every condition must hold: enough points, a hero level at or above the
                        // limit, and enough money.
                        if (info.iAssistantPoint >= conf.CostPoint && ActorUtility.GetHeroLevel() >= conf.LimitLevel
                            && info.bActiveFlag && cans >= conf.MoneyCount)
                        {
                            info.bCanUpgrade = true;
                        }
                        else
                        {
                            info.bCanUpgrade = false;
                        }
                    }
                    else
                    {
                        info.bCanUpgrade = false;
                    }
                }
            }
            if (null != NotifyRefreshAllAssistantInfo)
            {
                NotifyRefreshAllAssistantInfo.Invoke();
            }
        }

        /// <summary>
        /// Only assistants with a level above 0 are returned. Passing false also drops those whose
        /// bActiveFlag is unset. The list is new, but it holds the live record objects.
        /// </summary>
        public List<OneAssistantInfo> GetPlayersAssistantList(bool bIncludeNotActivy = true)
        {
            List<OneAssistantInfo> listRet = new List<OneAssistantInfo>();
            for (int i = 0; i < m_lstPlayerAssistantInfo.Count; ++i)
            {
                OneAssistantInfo info = m_lstPlayerAssistantInfo[i];
                if (info != null && info.iAssistantLevel > 0)
                {
                    if (bIncludeNotActivy)
                    {
                        listRet.Add(info);
                    }
                    else if (info.bActiveFlag)
                    {
                        listRet.Add(info);
                    }
                }
            }
            return listRet;
        }

        /// <summary>
        /// Owned, active assistants whose activation has not yet been shown. These are the same
        /// ones that make CheckAssistantNeedUpgradeOrActive return true through
        /// bClientHaveShowActive.
        /// </summary>
        public List<OneAssistantInfo> GetNotShowActivityAssistantList()
        {
            List<OneAssistantInfo> listRet = new List<OneAssistantInfo>();
            for (int i = 0; i < m_lstPlayerAssistantInfo.Count; ++i)
            {
                OneAssistantInfo info = m_lstPlayerAssistantInfo[i];
                if (info != null && info.iAssistantLevel > 0 && info.bActiveFlag && !info.bClientHaveShowActive)
                {
                    listRet.Add(info);
                }
            }
            return listRet;
        }

        /// <summary>
        /// Maps the configured element affinity to a one-character display name. An unknown
        /// assistant or any other affinity value returns an empty string.
        /// </summary>
        public string GetAssistantElementName(int iAssisstant)
        {
            string retName = string.Empty;
            AssistantBaseInfoConf conf = GetAssistantBaseConf(iAssisstant);
            if (conf != null)
            {
                EnmAssistantElementAffinity ElementAffinity = (EnmAssistantElementAffinity)conf.ElementAffinity;
                switch (ElementAffinity)
                {
                    case EnmAssistantElementAffinity.Elm_wind:
                        retName = "風";
                        break;
                    case EnmAssistantElementAffinity.Elm_water:
                        retName = "水";
                        break;
                    case EnmAssistantElementAffinity.Elm_fire:
                        retName = "火";
                        break;
                    case EnmAssistantElementAffinity.Elm_earth:
                        retName = "土";
                        break;
                }
            }

            return retName;
        }
        #endregion

        #region 选择助手卡
        public void ReqChooseAssistantCard(ENMChooseAssistantCardType type, int MoneyType, int MoneyCnt)
        {
            // The response command ID is passed along with the request ID when the message is
            // built.
            CSPKG msg = ProtocolUtility.BuildCSMsg((uint)EnmCmdID.CS_CHOOSE_ASSISTANT_CARD_REQ, (uint)EnmCmdID.CS_CHOOSE_ASSISTANT_CARD_RES);
            msg.stBody.stCSChooseAssistantCardReq.iChooseCardType = (short)type;
            msg.stBody.stCSChooseAssistantCardReq.iCostMoneyType = (short)MoneyType;
            msg.stBody.stCSChooseAssistantCardReq.iCostMoneyNum = MoneyCnt;
            NetworkSys.Instance.SendCSMsg(ref msg, eYlmConnectorType.GameSvr);
        }

        private void OnResChooseAssistantCard(CSMsgResult result, CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
            {
                return;
            }

            // Stored before the result is checked, so GetChooseAssistantCard also returns failed
            // draws.
            m_ChooseAssistantCard = SysUtl.Clone<CSChooseAssistantCardRes>(ref msg.stBody.stCSChooseAssistantCardRes, CSChooseAssistantCardRes.CURRVERSION);
            if(m_ChooseAssistantCard.iResult == 0)
            {
                // When the show UI already exists, it is restarted with the new result. Otherwise
                // it is loaded, and it can read the result through GetChooseAssistantCard.
                ChooseAssistantShowUI item = Singleton<UISys>.Instance.GetUI<ChooseAssistantShowUI>(UIID.UIID_ChooseAssistantShow);
                if (null != item)
                    item.Restart();
                else
                    Singleton<UISys>.Instance.ReqLoadUI(UIID.UIID_ChooseAssistantShow);
            }
        }

        public CSChooseAssistantCardRes GetChooseAssistantCard()
        {
            return m_ChooseAssistantCard;
        }

        public void ReqChooseAssistantCardInfo()
        {
            CSPKG msg = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_REQ_CHOOSE_ASSISTANT_CARD_INFO);
            NetworkSys.Instance.SendCSMsg(ref msg, eYlmConnectorType.GameSvr);
        }

        private void OnNotifyChooseAssistantCardInfo(CSMsgResult result, CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
            {
                return;
            }

            CSNotifyChooseAssistantCardInfo res = msg.stBody.stCSNotifyChooseAssistantCardInfo;

            // Only the first iCnt nodes are used. Each is matched to a draw config by card type,
            // compared as short to fit the message field.
            for(int i = 0; i < res.iCnt;++i) {
                CSChooseAssistantCardNode CardNode = res.astCardNode[i];
                ChooseAssistantConf ChooseConf = m_lstChooseAssistantConf.Find(x => ((short)x.eChooseCardType == CardNode.iChooseCardType));
                // Nodes whose card type has no loaded config are skipped.
                if (null != ChooseConf) {
                    ChooseConf.UpadateInfo(CardNode);
                }
            }
            
            // Listeners get a single flag that is true if any draw type still has free draws left
            // after this update.
            OnNotifyChooseAssistantInfo.Invoke(ExistFreeChooseAssistant());
        }

        public ChooseAssistantConf GetChooseAssistConf(ENMChooseAssistantCardType type)
        {
            // Returns null when no config has the given card type.
            return m_lstChooseAssistantConf.Find(x=>(x.eChooseCardType == type));
        }

        public bool ExistFreeChooseAssistant()
        {
            // True when at least one draw type has iLeftFreeeCnt above zero. An empty config list
            // gives false.
            return null != m_lstChooseAssistantConf.Find(x => (x.iLeftFreeeCnt > 0));
        }

        public List<AssistantCardPoolConf> GetAssistantCardPoolConfList(ENMChooseAssistantCardType type)
        {
            List<AssistantCardPoolConf> AssistantCardPoolList = new List<AssistantCardPoolConf>();
            ChooseAssistantConf ChooseConf = GetChooseAssistConf(type);
            int iHeroLevel = ActorUtility.GetHeroLevel();
            // Keeps pool rows from the draw type's base pool whose level range includes the hero
            // level, with both ends inclusive. Example: at hero level 30, a 20–40 row is kept and
            // a 31–50 row is not.
            AssistantCardPoolList.AddRange(m_lstAssistantCardPool.FindAll(x => x.PoolID == ChooseConf.iBaseChooseCardPoolID && iHeroLevel >= x.MinLev && iHeroLevel <= x.MaxLev));
            return AssistantCardPoolList;
        }
        #endregion
    }
}
