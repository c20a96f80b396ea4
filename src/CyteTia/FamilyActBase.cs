/*
 * Holds the client-side state of one family activity and builds the requests that change
 * activities on the game server. ActTime stores an hour, a minute and an auto-open flag.
 * FamilyActBase keeps one activity's id, color quality, open status, self-finish flag, award
 * status, today's and tomorrow's open times, and whether its time may be set. Init reads the
 * activity's UI configuration through the family service and, when the time is fixed, parses it
 * into today's open time; ClearData puts most fields back to their defaults. FamilyActMsgSender's
 * static methods each build one request packet and send it on the game-server connection.
 */
using System;
using net;
using bralevan;
using CyteTia.Framework;
using tsf4g_tdr_csharp;


namespace CyteTia
{
    /// <summary>
    /// One open time as hour and minute, plus an auto-open flag; Clear sets all three back to zero
    /// and false.
    /// </summary>
    public class ActTime
    {
        public ActTime()
        {}

        public void Clear()
        {
            btHour      = 0;
            btMinute    = 0;
            bAutoOpen   = false;
        }

        /// <summary>
        /// Stored as a byte, so the byte.Parse calls in Init accept only text for 0 to 255; a
        /// larger or non-numeric part throws instead of wrapping.
        /// </summary>
        public byte btHour      = 0;
        public byte btMinute    = 0;
        public bool bAutoOpen   = false;
    }

	public class FamilyActBase
    {
		public FamilyActBase()
        {
        }

        /// <summary>
        /// Read-only here; the id lives in the protected m_eActID, and Init looks up the
        /// configuration with it, so it has to be set before Init runs.
        /// </summary>
        public enmFamilyActID actType
        { 
            get{ return m_eActID; }
        }

        public      EnmColorQuality color
        {
            get{ return m_eColor; }
            set{ m_eColor = value; }
        }

        public virtual enmFamilyActStat     actStat
        {
            get{ return m_eActStat; }
            set{ m_eActStat = value; }
        }

        public virtual bool            selfFinish
        {
            get{ return m_bSelfFinish; }
            set{ m_bSelfFinish = value; }
        }

        public      EnmFamilyActAwardStat  awardStat
        {
            get{ return m_eAwardStat; }
            set{ m_eAwardStat = value; }
        }

        public      ActTime     todayOpenTime
        { get{ return m_stTodayOpenTime; } }

        public      ActTime     tomorrowOpenTime
        { get{ return m_stTomorrowOpenTime; } }

        //客戶端通過活動表UI配置來設置，策劃配置時候，可以選擇可設置和不可設置的活動
        public      bool        canSetTime
        { get{ return m_bIfCanSetTime; } }

        /// <summary>
        /// If the family service or this activity's configuration is missing, nothing changes. The
        /// fixed time is loaded only when the time can't be set: the string for szOptionTime is
        /// split on ':' and, with exactly two parts such as "20:30", today's open time becomes hour
        /// 20, minute 30; any other number of parts leaves it as it was.
        /// </summary>
        public virtual void Init()
        {
            IFamilySys familySys = GameKernel.Get<IFamilySys>(EServiceType.FamilySys);
            if (familySys != null)
            {
                FamilyActUIConf conf = familySys.GetFamilyActConfByID(m_eActID);
                if (conf != null)
                {
                    // Only the value 1 counts as settable; 0 or any other value means the time is
                    // fixed.
                    m_bIfCanSetTime = conf.bIfCanSetTime == 1 ? true : false;
                    if (conf.bIfCanSetTime != 1)
                    {
                        string value = familySys.familyActBinStringTable.GetStringByID(conf.szOptionTime);
                        string[] arr = value.Split(':');
                        if (arr.Length == 2)
                        {
                            this.todayOpenTime.btHour = byte.Parse(arr[0]);
                            this.todayOpenTime.btMinute = byte.Parse(arr[1]);
                        }
                    }
                }
            }
        }

        public virtual void UnInit()
        {
        }

        /// <summary>
        /// Keeps the activity id, the can-set-time flag and the self-finish flag. Clearing today's
        /// open time also wipes the fixed time that Init parsed, and in this file only Init writes
        /// it again.
        /// </summary>
        public virtual void ClearData()
        {
            color = EnmColorQuality.ENM_COLOR_QUALITY_WHITE;
            m_stTodayOpenTime.Clear();
            m_stTomorrowOpenTime.Clear();
            m_eAwardStat = EnmFamilyActAwardStat.ENM_FAMILY_ACT_NO_AWARD;
            m_eActStat   = enmFamilyActStat.NotOpen;
        }

	    protected enmFamilyActID             m_eActID;

        protected enmFamilyActStat           m_eActStat = enmFamilyActStat.NotOpen;
        protected bool                       m_bSelfFinish = false;
        protected EnmFamilyActAwardStat      m_eAwardStat = EnmFamilyActAwardStat.ENM_FAMILY_ACT_NO_AWARD;

        protected bool                       m_bIfCanSetTime;
        //物品顏色，不同的活動顏色有差異
        protected EnmColorQuality            m_eColor = EnmColorQuality.ENM_COLOR_QUALITY_WHITE;

        protected ActTime                    m_stTodayOpenTime = new ActTime();           //今天設置開放時間
        protected ActTime                    m_stTomorrowOpenTime = new ActTime();       //明天設置開放時間
    }


    /// <summary>
    /// Every method fills one request body, with the activity id cast to int where there is one,
    /// and sends it to the game server. None of them returns a result or handles the reply.
    /// </summary>
    public class FamilyActMsgSender
    {
        public FamilyActMsgSender() { }

        //設置自動開啟活動
        static public void RequestOpenAutoStartFamilyAct(enmFamilyActID id, byte hour, byte min)
        {
            CSPKG msg = ProtocolUtility.BuildCSMsg(
                MACROS_CMD_ID.CS_REQ_OPEN_AUTO_START_FAMILY_ACT);
            msg.stBody.stCSReqOpenAutoStartFamilyAct.iActID = (int)id;
            msg.stBody.stCSReqOpenAutoStartFamilyAct.bStartHour = hour;
            msg.stBody.stCSReqOpenAutoStartFamilyAct.bStartMin = min;

            Singleton<NetworkSys>.Instance.SendCSMsg(ref msg,
            eYlmConnectorType.GameSvr,
            false, false, 0, 0.0f, NetExceptionProcessType.NO_PROCESS);
        }

        //設置開放活動的品質
        static public void RequestModifyFamilyActQuality(enmFamilyActID id, EnmColorQuality quality)
        {
            CSPKG msg = ProtocolUtility.BuildCSMsg(
                MACROS_CMD_ID.CS_REQ_MODIFY_FAMILY_ACT_QUALITY);
            msg.stBody.stCSReqModifyFamilyActQuality.iActID = (int)id;
            // The quality enum is narrowed to a byte for the wire field.
            msg.stBody.stCSReqModifyFamilyActQuality.bQuality = (byte)quality;

            Singleton<NetworkSys>.Instance.SendCSMsg(ref msg,
            eYlmConnectorType.GameSvr,
            false, false, 0, 0.0f, NetExceptionProcessType.NO_PROCESS);
        }

        //取消自動開啟活動
        static public void RequestCloseAutoStartFamilyAct(enmFamilyActID id)
        {
            CSPKG msg = ProtocolUtility.BuildCSMsg(
            MACROS_CMD_ID.CS_REQ_CLOSE_AUTO_START_FAMILY_ACT);
            msg.stBody.stCSReqCloseAutoStartFamilyAct.iActID = (int)id;
            Singleton<NetworkSys>.Instance.SendCSMsg(ref msg,
            eYlmConnectorType.GameSvr,
            false, false, 0, 0.0f, NetExceptionProcessType.NO_PROCESS);
        }

        //立馬開啟活動，不滿足條件給出提示
        static public void RequestStartFamilyActNow(enmFamilyActID id)
        {
            CSPKG msg = ProtocolUtility.BuildCSMsg(
            MACROS_CMD_ID.CS_REQ_START_FAMILY_ACT_NOW);
            msg.stBody.stCSReqStartFamilyActNow.iActID = (int)id;
            Singleton<NetworkSys>.Instance.SendCSMsg(ref msg,
            eYlmConnectorType.GameSvr,
            false, false, 0, 0.0f, NetExceptionProcessType.NO_PROCESS);
        }

        //請求活動信息
        static public void RequestFamilyActInfo()
        {
            // This request has no body fields; the command id alone asks for the activity
            // information.
            CSPKG msg = ProtocolUtility.BuildCSMsg(
                 MACROS_CMD_ID.CS_REQ_FAMILY_ACT_INFO);
            Singleton<NetworkSys>.Instance.SendCSMsg(ref msg,
                eYlmConnectorType.GameSvr,
                false, false, 0, 0.0f, NetExceptionProcessType.NO_PROCESS);
        }

        //請求獲取獎勵
        static public void RequestFamilyActAward(enmFamilyActID id)
        {
            CSPKG msg = ProtocolUtility.BuildCSMsg(
            MACROS_CMD_ID.CS_REQ_FAMILY_ACT_AWARD);
            msg.stBody.stCSReqFamilyActAward.iActID = (int)id;
            Singleton<NetworkSys>.Instance.SendCSMsg(ref msg,
            eYlmConnectorType.GameSvr,
            false, false, 0, 0.0f, NetExceptionProcessType.NO_PROCESS);
        }

    }


}
