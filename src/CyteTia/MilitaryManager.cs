/*
 * Tracks the hero's military rank for the client. Rank, total merit and today's merit are read
 * live from the hero's attributes. The rank configuration table is loaded once into a dictionary
 * keyed by level. Level-up, award and award-status requests are sent to the game server, each
 * carrying the hero's current level. The matching responses arrive through handlers registered in
 * Initialize and are forwarded through ResLevelUp, ResAward and ResAwardStatus with the server's
 * result code. Initialize must run before any other member, because it captures the hero, the
 * string table and the config; UnInitialize removes the three handlers.
 */
using System;
using System.Collections.Generic;
using CyteTia.Framework;
using pelnelix;
using CyteTia;

namespace CyteTia
{
    /// <summary>
    /// Receives the server's byte result or status, widened to int.
    /// </summary>
    public delegate void MilitaryEvent(int result);

    public class MilitaryManager : Singleton<MilitaryManager>, IInitializeable, IMilitaryManager
    {
        public event MilitaryEvent ResLevelUp;
        public event MilitaryEvent ResAward;
        public event MilitaryEvent ResAwardStatus;

        /// <summary>
        /// Not cached: each read fetches the hero's current attribute, so it follows level changes
        /// pushed into the actor.
        /// </summary>
        public uint m_MilitaryLevel
        {
            get { return (uint)m_hero.Attribute.GetIntAttribute(AttributeKey.eMilitaryLevel); }
        }

        public long m_CurWuXunExp
        {
            get { return m_hero.Attribute.GetLongAttribute(AttributeKey.eArmsMeritNum); }
        }

        public long m_WuxunToday
        {
            get { return m_hero.Attribute.GetLongAttribute(AttributeKey.eArmsMeritAcquired); }
        }

        /// <summary>
        /// Set by _LoadMilitaryConf to the number of rows in the rank table; CanMilitaryLevelUp
        /// treats this value as the top level.
        /// </summary>
        public int m_MaxLevelNum{ get; set; }
        /// <summary>
        /// Written only by the award-status response: true when the server reports status 0, false
        /// for any other status.
        /// </summary>
        public bool m_CanAcquireAward { get; set; }

        public uint uiServiceLevel { get; set; }

        private Dictionary<uint, CMilitaryLevelConf> m_dicMilitaryConf;
        protected eServiceState m_eServiceState = eServiceState.None;
        BinStringTable binStringTable;
        IDataCenter m_DataCenter;
        SceneActor m_hero;

        /// <summary>
        /// 系统初始化
        /// </summary>
        public void Initialize()
        {
            // The hero is captured once here, so every attribute-backed property and request later
            // reads from this same actor.
            m_hero = GameKernel.Get<IActorManager>(EServiceType.ActorManager).GetHero();
            m_DataCenter = GameKernel.Get<IDataCenter>(EServiceType.DataCenter);
            binStringTable = m_DataCenter.GetBinStringTable<CMilitaryLevelConf>();
            _RegisterMsgHandlers();
            // The dictionary must exist before _LoadMilitaryConf, which adds into it.
            m_dicMilitaryConf = new Dictionary<uint, CMilitaryLevelConf>();
            _LoadMilitaryConf();
            m_eServiceState = eServiceState.Initialized;
        }

        /// <summary>
        /// 系统卸载
        /// </summary>
        public void UnInitialize()
        {
            // 设置标记为已关闭
            m_eServiceState = eServiceState.Shutdown;
            _UnRegisterMsgHandlers();
        }

        /// <summary>
        /// 获取系统状态
        /// </summary>
        public eServiceState GetServiceState()
        {
            return m_eServiceState;
        }

        /// <summary>
        /// 获得所有军衔配置
        /// </summary>
        public Dictionary<uint, CMilitaryLevelConf> GetMilitaryLevelConf()
        {
            return m_dicMilitaryConf;
        }

        /// <summary>
        /// 军衔升级判断
        /// </summary>
        /// <returns></returns>
        public bool CanMilitaryLevelUp()
        {
            CMilitaryLevelConf conf;
            // A level with no config row can never level up, so the method returns false without
            // checking merit.
            if (!m_dicMilitaryConf.TryGetValue(m_MilitaryLevel, out conf))
                return false;
            //军衔升级需要惊世功勋
            long nHas = m_CurWuXunExp;
            long nNeed = conf.ArmMeritNum;
            // Worked example: at level 3 with ArmMeritNum 500 and 400 merit held, 400 < 500 gives
            // false; with 600 held, the method goes on to the top-level check.
            if (nHas < nNeed)
            {
                return false;
            }
            else if (m_MaxLevelNum == m_MilitaryLevel)
            {
                return false;
            }
            else
            {
                return true;
            }
        }
        /// <summary>
        /// 请求军衔升级
        /// </summary>
        public void ReqLevelUpMilitary()
        {
            var req = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_REQ_MILITARY_LEVEL_UP, 0);
            // The level is read from the attribute at send time, so the server receives the hero's
            // level as it stands when the request is built.
            req.stBody.stCSReqMilitaryLevelUp.dwCurrLevel = (uint)m_hero.Attribute.GetIntAttribute(AttributeKey.eMilitaryLevel);
            Singleton<NetworkSys>.Instance.SendCSMsg(ref req, eYlmConnectorType.GameSvr);
        }

        /// <summary>
        /// 请求领取军衔奖励
        /// </summary>
        public void ReqAwardMilitary()
        {
            var req = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_REQ_GET_MILITARY_AWARD, 0);
            req.stBody.stCSReqGetMilitaryAward.dwCurrLevel = (uint)m_hero.Attribute.GetIntAttribute(AttributeKey.eMilitaryLevel);
            Singleton<NetworkSys>.Instance.SendCSMsg(ref req, eYlmConnectorType.GameSvr);
        }

        /// <summary>
        /// 请求领取军衔奖励领取状况
        /// </summary>
        public void ReqAwardStatusMilitary()
        {
            var req = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_REQ_GET_MILITARY_AWARD_STATUS, 0);
            req.stBody.stCSReqGetMilitaryAwardStatus.dwCurrLevel = (uint)m_hero.Attribute.GetIntAttribute(AttributeKey.eMilitaryLevel);
            Singleton<NetworkSys>.Instance.SendCSMsg(ref req, eYlmConnectorType.GameSvr);
        }

        /// <summary>
        /// 获得军衔的名称
        /// </summary>
        /// <param name="uLevel"></param>
        /// <returns></returns>
        public string GetMilitaryTitle(uint uLevel)
        {
            CMilitaryLevelConf conf;
            string strTitle = string.Empty;
            // An unconfigured level yields an empty string rather than null.
            if (m_dicMilitaryConf.TryGetValue(uLevel, out conf))
            {
                strTitle = binStringTable.GetStringByID(conf.MilitaryName);
            }
            return strTitle;
        }

        /// <summary>
        /// Reads the rank table's size from the data centre, records it as the top level, then
        /// copies each row into m_dicMilitaryConf. If the data centre, table manager or table is
        /// null, nCount stays 0, nothing is loaded, and m_MaxLevelNum keeps its previous value.
        /// </summary>
        private void _LoadMilitaryConf()
        {
            GameDataCentre data_Manager = GameKernel.Get<GameDataCentre>(EServiceType.DataCenter);
            int nCount = 0;
            TableDataManager TableData;
            if (data_Manager != null)
            {
                TableData = data_Manager.GetTableManager();
                if (TableData != null)
                {
                    if (TableData.GetTable<CMilitaryLevelConf>() != null)
                    {
                        nCount = TableData.GetTable<CMilitaryLevelConf>().GetSize();
                        m_MaxLevelNum = nCount;
                    }
                }    
            }
            for (int i = 0; i < nCount; ++i)
            {
                // Rows are fetched by IDs 1 through nCount but keyed by each row's own Level.
                // Dictionary.Add throws if two rows share a Level.
                CMilitaryLevelConf conf = data_Manager.GetTableData<CMilitaryLevelConf>((uint)(i + 1), 0) as CMilitaryLevelConf;
                m_dicMilitaryConf.Add(conf.Level, conf);
            }
        }

        void _RegisterMsgHandlers()
        {
            // These three registrations must match the three removals in _UnRegisterMsgHandlers,
            // or handlers stay attached after shutdown.
            Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)(net.EnmCmdID.CS_RES_MILITARY_LEVEL_UP), _OnResponseReqMilitaryLevelUp, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)(net.EnmCmdID.CS_RES_GET_MILITARY_AWARD), _OnResponseReqMilitaryAward, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)(net.EnmCmdID.CS_RES_GET_MILITARY_AWARD_STATUS), _OnResponseReqMilitaryAwardStatus, eYlmConnectorType.GameSvr);
        }

        void _UnRegisterMsgHandlers()
        {
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)(net.EnmCmdID.CS_RES_MILITARY_LEVEL_UP), _OnResponseReqMilitaryLevelUp, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)(net.EnmCmdID.CS_RES_GET_MILITARY_AWARD), _OnResponseReqMilitaryAward, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)(net.EnmCmdID.CS_RES_GET_MILITARY_AWARD_STATUS), _OnResponseReqMilitaryAwardStatus, eYlmConnectorType.GameSvr);
        }

        private void _OnResponseReqMilitaryLevelUp(CSMsgResult result, net.CSPKG msg)
        {
            // On a transport-level error the response is dropped and no event is raised.
            if (result != CSMsgResult.NoError)
                return;
            var rsp = msg.stBody.stCSResMilitaryLevelUp;
            if (ResLevelUp != null)
            {
                ResLevelUp((int)rsp.bResult);
            }
        }
        private void _OnResponseReqMilitaryAward(CSMsgResult result, net.CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
                return;
            var rsp = msg.stBody.stCSResGetMilitaryAward;
            if (ResAward != null)
            {
                ResAward((int)rsp.bResult);
            }
        }

        private void _OnResponseReqMilitaryAwardStatus(CSMsgResult result, net.CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
                return;
            var rsp = msg.stBody.stCSResGetMilitaryAwardStatus;
            // Status 0 is treated as "award available"; every other value clears the flag.
            if (rsp.bStatus == 0)
            {
                m_CanAcquireAward = true;
            }
            else
            {
                m_CanAcquireAward = false;
            }
            // The flag is stored before the hero UI refresh and before the event, so both run
            // after the new value is in place.
            Hero hero = Hero.GetHeroUI();
            if (hero != null)
            {
                hero.RefreshMilitaryRedPoint();
            }

            if (ResAwardStatus!=null)
            {
                ResAwardStatus(rsp.bStatus);
            }
        }
    }
}
