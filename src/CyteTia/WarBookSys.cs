/*
 * Tracks the hero's progress through five numbered war books, each held as a chapter and step, and
 * works out which next step the hero can currently afford. Initialize registers two game-server
 * message handlers and a connect handler, asks BinFileLoader to load the cost, effect and
 * description tables through callbacks that fill the lists, and seeds every book at chapter 1 step
 * 0. Server replies overwrite an item's chapter and step, then raise WarbookLearning or
 * WarbookUpdates. The Next lookups treat the row that follows the current row in list order as the
 * next step, so table rows must be stored in step order within each book. The red point compares
 * the server's day of month, captured on connect, with a day kept in client settings.
 */
using System;
using System.Collections.Generic;
using CyteTia.Framework;

namespace CyteTia
{
    using tsf4g_tdr_csharp = net;
    public partial class WarBookSys : CyteTia.Framework.IInitializeable, IWarBookSys
    {
        /// <summary>
        /// Number of WarBookItem entries Initialize creates, so book numbers run from 1 to 5.
        /// </summary>
        private const Int32 maxWarbookCount = 5;

        /// <summary>
        /// Set to Initialized at the end of Initialize and to Shutdown by UnInitialize, and
        /// returned by GetServiceState.
        /// </summary>
        protected CyteTia.Framework.eServiceState m_eServiceState;

        /// <summary>
        /// String table that arrives with the description file, kept so callers can resolve text
        /// referenced by ClientBingShuDesc rows.
        /// </summary>
        private BinStringTable m_bingShuDescStringTable;

        /// <summary>
        /// One entry per book, updated in place by server responses; the same list instance is
        /// exposed through warBookItems, so callers see those updates.
        /// </summary>
        private List<WarBookItem> m_warBookItems = new List<WarBookItem>();
        /// <summary>
        /// The three config lists are filled in file order by the load callbacks, and the Next
        /// lookups depend on that order.
        /// </summary>
        private List<pelnelix.BingShuCostConf> m_BingShuCostConfList = new List<pelnelix.BingShuCostConf>();
        private List<pelnelix.BingShuEffectConf> m_BingShuEffectConfList = new List<pelnelix.BingShuEffectConf>();
        private List<pelnelix.ClientBingShuDesc> m_BingShuDescList = new List<pelnelix.ClientBingShuDesc>();

        /// <summary>
        /// Raised after a full learn-list notification has been applied.
        /// </summary>
        public event Action WarbookUpdates;
        /// <summary>
        /// Raised with the book number after a successful learn response.
        /// </summary>
        public event Action<int> WarbookLearning;
        public BinStringTable bingShuDescStringTable { get { return m_bingShuDescStringTable; } }
        public List<WarBookItem> warBookItems { get { return m_warBookItems; } }

        /// <summary>
        /// Day of month (1 to 31) of the server time at the last successful game-server connect;
        /// stays 0 until the first one.
        /// </summary>
        private int serverDay;

        public uint uiServiceLevel { get; set; }

        public void Initialize()
        {
            RegisterNetworkHandler();

            BinFileLoader.LoadBinFileData<pelnelix.BingShuCostConf>("BinFile/bingshu/c_bingshu_cost_conf.bin", _BinBingShuCostLoadedCallback);
            BinFileLoader.LoadBinFileData<pelnelix.BingShuEffectConf>("BinFile/bingshu/c_bingshu_effect_conf.bin", _BinBingShuEffectLoadedCallback);
            BinFileLoader.LoadBinFileData<pelnelix.ClientBingShuDesc>("BinFile/bingshu/c_bingshu_desc_conf.bin", _BinBingShuDescLoadedCallback);

            // Chapter 1 step 0 marks a book with nothing learned yet, and the Next lookups treat
            // exactly this pair as the start of a book.
            for (int i = 0; i < maxWarbookCount; i++)
            {
                WarBookItem item = new WarBookItem();
                item.iBingshuNo = (i + 1);
                item.iBingshuChapterNo = 1;
                item.iBingshuStepNo = 0;
                m_warBookItems.Add(item);
            }
            m_eServiceState = CyteTia.Framework.eServiceState.Initialized;
        }

        public pelnelix.BingShuEffectConf FindNextBingShuEffectConf(int bingshuNO, int chapterNO, int stepNO)
        {
            // For the seed state there is no current row, so the first effect row of the book's
            // chapter 1 in list order is returned, whatever its StepNo.
            if (chapterNO == 1 && stepNO == 0)
            {
                int index = m_BingShuEffectConfList.FindIndex(x => (x.BingShuNo == bingshuNO && x.ChapterNo == chapterNO));
                return (index >= 0 ? m_BingShuEffectConfList[index] : null);
            }
            else
            {
                // Otherwise the exact current row is located and the row after it is returned only
                // if it belongs to the same book. With rows (1,1,1),(1,1,2),(1,2,1),(2,1,1),
                // current (1,1,2) yields (1,2,1), crossing into chapter 2, while current (1,2,1)
                // yields null because the next row is book 2. If the current row is missing, null
                // is returned.
                int index = m_BingShuEffectConfList.FindIndex(x => (x.BingShuNo == bingshuNO && x.ChapterNo == chapterNO && x.StepNo == stepNO));
                if (index >= 0 && index < m_BingShuEffectConfList.Count && (index + 1) > 0 && (index + 1) < m_BingShuEffectConfList.Count && m_BingShuEffectConfList[index + 1].BingShuNo == bingshuNO)
                {
                    return (m_BingShuEffectConfList[index + 1]);
                }
            }
            return (null);
        }

        /// <summary>
        /// Exact key match; returns the first matching row in list order, or null.
        /// </summary>
        public pelnelix.BingShuCostConf FindBingShuCostConf(int bingshuNO, int chapterNO, int stepNO)
        {
            return (m_BingShuCostConfList.Find(x => (x.BingShuNo == bingshuNO && x.ChapterNo == chapterNO && x.StepNo == stepNO)));
        }

        /// <summary>
        /// Same position-based rule as FindNextBingShuEffectConf, applied to the cost rows.
        /// </summary>
        public pelnelix.BingShuCostConf FindNextBingShuCostConf(int bingshuNO, int chapterNO, int stepNO)
        {
            if (chapterNO == 1 && stepNO == 0)
            {
                int index = m_BingShuCostConfList.FindIndex(x => (x.BingShuNo == bingshuNO && x.ChapterNo == chapterNO));
                return (index >= 0 ? m_BingShuCostConfList[index] : null);
            }
            else
            {
                int index = m_BingShuCostConfList.FindIndex(x => (x.BingShuNo == bingshuNO && x.ChapterNo == chapterNO && x.StepNo == stepNO));
                if (index >= 0 && index < m_BingShuCostConfList.Count && (index + 1) > 0 && (index + 1) < m_BingShuCostConfList.Count && m_BingShuCostConfList[index + 1].BingShuNo == bingshuNO)
                {
                    return (m_BingShuCostConfList[index + 1]);
                }
            }
            return (null);
        }


        public pelnelix.BingShuEffectConf FindBingShuEffectConf(int bingshuNO, int chapterNO, int stepNO)
        {
            return (m_BingShuEffectConfList.Find(x => (x.BingShuNo == bingshuNO && x.ChapterNo == chapterNO && x.StepNo == stepNO)));
        }

        /// <summary>
        /// Looks up chapter 1 step 1 by key, unlike the seed case of the Next lookups, which goes
        /// by list position.
        /// </summary>
        public pelnelix.BingShuEffectConf FindBingShuFirstEffectConf(int bingshuNO)
        {
            return (m_BingShuEffectConfList.Find(x => (x.BingShuNo == bingshuNO && x.ChapterNo == 1 && x.StepNo == 1)));
        }

        /// <summary>
        /// Description rows are keyed by ID, which is matched against the book number.
        /// </summary>
        public pelnelix.ClientBingShuDesc FindBingShuDescConf(int bingshuNO)
        {
            return (m_BingShuDescList.Find(x => (x.ID == bingshuNO)));
        }
        /// <summary>
        /// Returns the numbers of the books whose next cost row is affordable, using bound silver
        /// from the BINDGOLD attribute, the level from the PETLV attribute, and experience.
        /// </summary>
        public List<int> GetWarBookToLearnList()
        {
            List<int> result = new List<int>();
            IActorManager actorMgr = CyteTia.Framework.GameKernel.Get<IActorManager>(EServiceType.ActorManager);
            SceneActor mainActor = actorMgr.GetHero();
            int parentLV = mainActor.Attribute.GetIntAttribute((int)ACTORPROPERTY.PETLV);
            long learnCurSilver = mainActor.Attribute.GetLongAttribute((int)ACTORPROPERTY.BINDGOLD);
            long learnCurExp = mainActor.Attribute.GetLongAttribute((int)ACTORPROPERTY.EXP);
            for (int i = 0; i < m_warBookItems.Count; i++)
            {
                WarBookItem item = m_warBookItems[i];
                pelnelix.BingShuCostConf bingShuCost = FindNextBingShuCostConf(item.iBingshuNo, item.iBingshuChapterNo, item.iBingshuStepNo);
                // All three costs must be met. A null cost row, meaning no further step or tables
                // not yet loaded, leaves the book out. For example, with silver 500, level 30 and
                // exp 1000 against a cost of silver 400, limit 35 and exp 800, the book is
                // excluded on level alone.
                if (null != bingShuCost && learnCurSilver >= bingShuCost.CostBindSilver && parentLV >= bingShuCost.LimitLevel
                    && learnCurExp >= bingShuCost.CostExp)
                {
                    result.Add(item.iBingshuNo);
                }
            }
            return result;
        }
        /// <summary>
        /// Runs the same affordability test as GetWarBookToLearnList but stops at the first
        /// affordable book; the answer is then true only when the stored day differs from
        /// serverDay, so the red point shows at most once per server day after UpdateServerDay
        /// records it.
        /// </summary>
        public bool ShowRedPoint()
        {
            IMiscSettingSys miscSettingSys = CyteTia.Framework.GameKernel.Get<IMiscSettingSys >(EServiceType.MiscSettingSys);
            IActorManager actorMgr = CyteTia.Framework.GameKernel.Get<IActorManager>(EServiceType.ActorManager);
            SceneActor mainActor = actorMgr.GetHero();
            int parentLV = mainActor.Attribute.GetIntAttribute((int)ACTORPROPERTY.PETLV);
            long learnCurSilver = mainActor.Attribute.GetLongAttribute((int)ACTORPROPERTY.BINDGOLD);
            long learnCurExp = mainActor.Attribute.GetLongAttribute((int)ACTORPROPERTY.EXP);
            for (int i = 0; i < m_warBookItems.Count; i++)
            {
                WarBookItem item = m_warBookItems[i];
                pelnelix.BingShuCostConf bingShuCost = FindNextBingShuCostConf(item.iBingshuNo, item.iBingshuChapterNo, item.iBingshuStepNo);
                if (null != bingShuCost && learnCurSilver >= bingShuCost.CostBindSilver && parentLV >= bingShuCost.LimitLevel 
                    && learnCurExp >= bingShuCost.CostExp)
                {
                    // Day written earlier by UpdateServerDay.
                    int recordServerDay = miscSettingSys.GetClientSetting((int)ClientSettingEnum.WARDBOOK_REQINFO_DAY);
                    // Only the day of month is compared, so a day 5 recorded a month ago also
                    // counts as today on the next day 5.
                    if (recordServerDay == serverDay)
                    {
                        return false;
                    }
                    else
                    {                       
                        return true;
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Asks the settings system to store serverDay whenever it differs from the recorded day;
        /// once stored, this suppresses ShowRedPoint until the server day changes.
        /// </summary>
        public void UpdateServerDay()
        {
            IMiscSettingSys miscSettingSys = CyteTia.Framework.GameKernel.Get<IMiscSettingSys>(EServiceType.MiscSettingSys);
            int recordServerDay = miscSettingSys.GetClientSetting((int) ClientSettingEnum.WARDBOOK_REQINFO_DAY);
            if (recordServerDay != serverDay)
            {
                miscSettingSys.ReqModifySetting((int)ClientSettingEnum.WARDBOOK_REQINFO_DAY, serverDay);
            }
        }


        /// <summary>
        /// Appends every row. A duplicate key is logged but still appended, so the exact-match Find
        /// returns the earlier copy and the Next lookups may step onto the duplicate.
        /// </summary>
        protected void _BinBingShuCostLoadedCallback(List<tsf4g_tdr_csharp.tsf4g_csharp_interface> listLoadedBinData, BinStringTable binStringTable, string error)
        {
            for (var i = 0; i < listLoadedBinData.Count; ++i)
            {
                var BingShuCostConfData = listLoadedBinData[i] as pelnelix.BingShuCostConf;
                // The duplicate check searches only the rows appended so far in this load.
                if (FindBingShuCostConf(BingShuCostConfData.BingShuNo, BingShuCostConfData.ChapterNo, BingShuCostConfData.StepNo) != null)
                {
                    Debug.Error("BingShuCostConf Duplication ID {0} ChapterID {1} stepID {2}", BingShuCostConfData.BingShuNo, BingShuCostConfData.ChapterNo, BingShuCostConfData.StepNo);
                }
                m_BingShuCostConfList.Add(BingShuCostConfData);
            }
        }

        protected void _BinBingShuEffectLoadedCallback(List<tsf4g_tdr_csharp.tsf4g_csharp_interface> listLoadedBinData, BinStringTable binStringTable, string error)
        {
            for (var i = 0; i < listLoadedBinData.Count; ++i)
            {
                var BingShuEffectConfData = listLoadedBinData[i] as pelnelix.BingShuEffectConf;
                // The same duplicate handling as the cost table: log, then append anyway.
                if (FindBingShuEffectConf(BingShuEffectConfData.BingShuNo, BingShuEffectConfData.ChapterNo, BingShuEffectConfData.StepNo) != null)
                {
                    Debug.Error("BingShuEffectConf Duplication ID {0} ChapterID {1} stepID {2}", BingShuEffectConfData.BingShuNo, BingShuEffectConfData.ChapterNo, BingShuEffectConfData.StepNo);
                }
                m_BingShuEffectConfList.Add(BingShuEffectConfData);
            }
        }


        /// <summary>
        /// Keeps the delivered string table and appends the rows without any duplicate check.
        /// </summary>
        protected void _BinBingShuDescLoadedCallback(List<tsf4g_tdr_csharp.tsf4g_csharp_interface> listLoadedBinData, BinStringTable binStringTable, string error)
        {
            m_bingShuDescStringTable = binStringTable;
            for (var i = 0; i < listLoadedBinData.Count; ++i)
            {
                var BingShuDescData = listLoadedBinData[i] as pelnelix.ClientBingShuDesc;
                m_BingShuDescList.Add(BingShuDescData);
            }
        }
        /// <summary>
        /// Returns the highest StepNo among effect rows for the book and chapter, or 0 if there are
        /// none. For example, rows with steps 1, 3 and 2 in chapter 2 give 3.
        /// </summary>
        public int GetWarBookMaxStep(int bingshuNO, int chapterNO)
        {
            int maxStep = 0;
            for (int i = 0; i < m_BingShuEffectConfList.Count; i++)
            {
                if (m_BingShuEffectConfList[i].BingShuNo == bingshuNO && m_BingShuEffectConfList[i].ChapterNo == chapterNO
                    && m_BingShuEffectConfList[i].StepNo > maxStep)
                {
                    maxStep = m_BingShuEffectConfList[i].StepNo;
                }
            }
            return maxStep;
        }

        public void UnInitialize()
        {
            UnRegisterNetworkHandler();
            m_eServiceState = CyteTia.Framework.eServiceState.Shutdown;
        }

        public CyteTia.Framework.eServiceState GetServiceState()
        {
            return m_eServiceState;
        }

        private void RegisterNetworkHandler()
        {
            // Learn results go to ResLearnWarBook and full progress lists to ResLearnBookList; the
            // connect handler captures serverDay.
            Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)(net.EnmCmdID.CS_LEARN_BING_SHU_RES), ResLearnWarBook, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)(net.EnmCmdID.CS_NOTIFY_LEARN_BING_SHU_LIST), ResLearnBookList, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.m_OnConnectedEvent.RegisterHandler(_OnConnectSvr);
        }

        /// <summary>
        /// Unregisters the same handler methods that RegisterNetworkHandler added.
        /// </summary>
        private void UnRegisterNetworkHandler()
        {
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)(net.EnmCmdID.CS_LEARN_BING_SHU_RES), ResLearnWarBook, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)(net.EnmCmdID.CS_NOTIFY_LEARN_BING_SHU_LIST), ResLearnBookList, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.m_OnConnectedEvent.UnregisterHandler(_OnConnectSvr);
        }

        public void Update()
        {

        }

        /// <summary>
        /// Only sends the request; local progress changes when ResLearnWarBook receives the reply.
        /// </summary>
        public void ReqLearnWarBook(int bookNO, short bookChapterNO, short bookStepNO)
        {
            var cmd = ProtocolUtility.BuildCSMsg((uint)(net.EnmCmdID.CS_LEARN_BING_SHU_REQ));
            cmd.stBody.stCSLearnBingShuReq.iBingshuNo = bookNO;
            cmd.stBody.stCSLearnBingShuReq.iBingshuChapterNo = bookChapterNO;
            cmd.stBody.stCSLearnBingShuReq.iBingshuStepNo = bookStepNO;
            Singleton<NetworkSys>.Instance.SendCSMsg(ref cmd, eYlmConnectorType.GameSvr);
        }
        public void ReqQueryLearnWarkBookInfo(int bookNO)
        {
            var cmd = ProtocolUtility.BuildCSMsg((uint)(net.EnmCmdID.CS_QUERY_BING_SHU_LEARN_INFO_REQ));
            cmd.stBody.stCSQueryBingShuLearnInfoReq.iBingshuNo = bookNO;
            Singleton<NetworkSys>.Instance.SendCSMsg(ref cmd, eYlmConnectorType.GameSvr);
        }
        /// <summary>
        /// Ignores failed or null messages, and updates an item only when the response's bResult is
        /// 0.
        /// </summary>
        public void ResLearnWarBook(CSMsgResult result, net.CSPKG msg)
        {
            if (result != CSMsgResult.NoError || msg == null)
            {
                return;
            }
            for (int i = 0; i < m_warBookItems.Count; i++)
            {
                // Book numbers are unique from Initialize, so at most one item matches and raises
                // WarbookLearning.
                if (m_warBookItems[i].iBingshuNo == msg.stBody.stCSLearnBingShuRes.iBingshuNo && msg.stBody.stCSLearnBingShuRes.bResult == 0)
                {
                    m_warBookItems[i].iBingshuChapterNo = msg.stBody.stCSLearnBingShuRes.iBingshuChapterNo;
                    m_warBookItems[i].iBingshuStepNo = msg.stBody.stCSLearnBingShuRes.iBingshuStepNo;
                    if (null != WarbookLearning)
                    {
                        WarbookLearning(msg.stBody.stCSLearnBingShuRes.iBingshuNo);
                    }
                }
            }
        }
        /// <summary>
        /// Applies the first iCnt list entries, skipping book numbers that are not held locally;
        /// WarbookUpdates is raised even when iCnt is 0.
        /// </summary>
        public void ResLearnBookList(CSMsgResult result, net.CSPKG msg)
        {
            if (result != CSMsgResult.NoError || msg == null)
            {
                return;
            }
            for (int i = 0; i < msg.stBody.stCSNotifyLearnBingShuList.iCnt; i++)
            {
                for (int j = 0; j < m_warBookItems.Count; j++)
                {
                    if (m_warBookItems[j].iBingshuNo == msg.stBody.stCSNotifyLearnBingShuList.astLearnList[i].iBingshuNo)
                    {
                        m_warBookItems[j].iBingshuChapterNo = msg.stBody.stCSNotifyLearnBingShuList.astLearnList[i].iBingshuChapterNo;
                        m_warBookItems[j].iBingshuStepNo = msg.stBody.stCSNotifyLearnBingShuList.astLearnList[i].iBingshuStepNo;
                    }
                }
            }

            if (null != WarbookUpdates)
            {
                WarbookUpdates();
            }
        }

        /// <summary>
        /// Reacts only to game-server connects. On success it converts the server's seconds to a
        /// date and keeps the day; on failure serverDay keeps its previous value.
        /// </summary>
        protected void _OnConnectSvr(eYlmConnectorType connectType, Apollo.ApolloResult apolloResult, Apollo.ApolloLoginInfo apolloLoginInfo)
        {
            if (connectType != eYlmConnectorType.GameSvr)
            {
                return;
            }
            //仅在成功时进行处理
            if (apolloResult == Apollo.ApolloResult.Success)
            {
                DateTime serverDate = TimeUtility.GetDateTime((int)Singleton<NetworkSys>.Instance.GetServerSecond(eYlmConnectorType.GameSvr));
                serverDay = serverDate.Day;
            }
        }
    }
}
