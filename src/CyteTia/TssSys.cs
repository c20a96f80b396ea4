/*
 * Collects the hero's movement and the timing of skills and attacks on the client, and reports
 * them to the game server in a speed-check message. Initialize registers a network handler and
 * stamps the client start time. Once HeroInitialized is set and a hero exists, Update samples
 * positions, measures short displacement windows and hooks the skill action once. Every 60 seconds
 * Update calls SendSpeedData, which packs the recorded displacements into m_SpeedData and sends a
 * clone of it. Between sends, _SkillActionListener writes attack and skill counts and minimum
 * intervals into the same m_SpeedData.
 */
using System;
using System.Text;
using CyteTia.Framework;
using UnityEngine;
using net;
using System.Collections.Generic;

namespace CyteTia
{
    public class TssSys : IInitializeable, IUpdateable, IServerEventHandler, ITssSys
    {
        //log
        #region logInfo

        static public bool HeroInitialized = false;

        private eServiceState m_state;
        private bool m_Registered = false;

        private bool m_IsDisconnected = false;

        private float m_ProgramStartTimeStamp = -1f;

        private float m_RefreshDataInterval = 2.5f;

        private float m_IntervalSpeedCheck = 60.0f;

        private float m_CurTimeStamp = -1f;
        /// <summary>
        /// Because this starts at -1, the first report fires once realtimeSinceStartup passes 59 s
        /// (for example at 59.02 s). After that, each report waits 60 s from the previous one.
        /// </summary>
        private float m_CurSpeedTimeStamp = -1f;

        /// <summary>
        /// Shared record that Update, _SkillActionListener and SendSpeedData fill piece by piece;
        /// the message carries the value returned by SysUtl.Clone of it.
        /// </summary>
        private CSNotifySpeedCheckData m_SpeedData = new CSNotifySpeedCheckData();

        private SceneActor m_hero;
        /// <summary>
        /// Looks the hero up again on every access while the cached value is null, and caches it
        /// once found; UnInitialize clears the cache so a later hero is fetched fresh.
        /// </summary>
        private SceneActor HeroPlayer
        {
            get
            {
                if (m_hero == null)
                {
                    m_hero = ActorUtility.GetHeroSceneActor();
                }
                return m_hero;
            }
        }

        private float m_CurLocTimeStamp = -1f;
        /// <summary>
        /// Position sampling period in seconds, measured against m_CurLocTimeStamp.
        /// </summary>
        private float m_IntervalLocCheck = 2.0f;

        private StringBuilder m_StringBuilder = new StringBuilder();
        /// <summary>
        /// Both collections hold at most the 20 newest sampled positions.
        /// </summary>
        private List<Vector3> m_LstDis = new List<Vector3>();
        private Queue<Vector3> m_QueueDis = new Queue<Vector3>();

        private bool m_IsActionListened = false;
        private float m_SkillStamp = 0f;
        private int m_TotalSkillCount = 0;
        private float m_AtkStamp = 0f;
        private int m_TotalAtkCout = 0;

        /// <summary>
        /// Running total distance in hundredths of a world unit, truncated at each step and never
        /// reset in this class.
        /// </summary>
        private int m_TotalDis = 0;

        /// <summary>
        /// Minimum intervals in milliseconds; they stay at Int32.MaxValue until a second event of
        /// that kind can be measured.
        /// </summary>
        private int m_SkillCDMin = Int32.MaxValue;
        private int m_AtkCDMin = Int32.MaxValue;

        private Vector3 m_lastPos;

        /// <summary>
        /// Start of the current displacement cycle: the position is captured 2 s after this stamp
        /// and the distance is measured 3 s after it.
        /// </summary>
        private float m_LastDisStamp = -1f;
        private bool m_Recorded = false;
        private Vector3 m_RecordedLastPos = Vector3.zero;
        /// <summary>
        /// Displacements in world units, keeping the 20 newest.
        /// </summary>
        private Queue<float> m_QRecordesDis = new Queue<float>();
        #endregion

        #region IService

        public uint uiServiceLevel { get; set; }

        public void Initialize()
        {
            m_ProgramStartTimeStamp = Time.realtimeSinceStartup;

            _RegisterMsgHandler();

            m_SpeedData.iClientStartTime = (int)TimeUtility.GetStampTime();
            m_state = eServiceState.Initialized;
        }

        public void UnInitialize()
        {
            m_state = eServiceState.Shutdown;
            m_hero = null;
            _UnRegisterMsgHandler();
        }

        public eServiceState GetServiceState()
        {
            return m_state;
        }

        #endregion

        #region IUpdateable

        public void Update()
        {
            if (HeroInitialized && HeroPlayer != null)
            {
                float curTimeStamp = Time.realtimeSinceStartup;
                if (curTimeStamp > m_CurSpeedTimeStamp + m_IntervalSpeedCheck)
                {
                    // The end time is stamped before sending and the new start time after, so each
                    // report covers the span since the previous send.
                    m_SpeedData.iClientEndTime = (int)TimeUtility.GetStampTime();
                    SendSpeedData();
                    m_SpeedData.iClientStartTime = (int)TimeUtility.GetStampTime();
                    m_CurSpeedTimeStamp = curTimeStamp;
                }

                float curLocTimeStamp = Time.realtimeSinceStartup;
                if (curLocTimeStamp > m_CurLocTimeStamp + m_IntervalLocCheck)
                {
                    if (HeroPlayer != null)
                    {
                        m_LstDis.Add(HeroPlayer.position);
                        m_QueueDis.Enqueue(HeroPlayer.position);

                        if (m_QueueDis.Count > 20)
                        {
                            // Queue cap: one position is added per pass, so at most one needs to
                            // be dropped.
                            m_QueueDis.Dequeue();
                        }

                        if (m_LstDis.Count > 20)
                        {
                            // Trims the list to its last 20 entries, which keeps it in step with
                            // m_QueueDis.
                            m_LstDis.RemoveRange(0, m_LstDis.Count - 20);
                        }

                        // Requires an earlier sample in m_lastPos. For example, moving from
                        // (0,0,0) to (3,4,0) adds 5 × 100 = 500.
                        if (m_LstDis.Count >= 2)
                        {
                            m_TotalDis += (int)(Vector3.Magnitude(HeroPlayer.position - m_lastPos) * 100);
                        }
                        m_lastPos = HeroPlayer.position;
                    }

                    // The skill action may not exist yet, so the hook is retried on every sampling
                    // pass until it succeeds, then never again.
                    if (!m_IsActionListened)
                    {
                        if (HeroPlayer != null)
                        {
                            SkillAction skillAction = HeroPlayer.GetAction(eActorActionType.eActionSkill) as SkillAction;
                            if (skillAction != null)
                            {
                                skillAction.OnSkillActionBegin.RegisterHandler(_SkillActionListener);
                                m_IsActionListened = true;
                            }
                        }
                    }

                    m_CurLocTimeStamp = curLocTimeStamp;
                }

                // Cycle trace with m_LastDisStamp = T: the position is stored at T+2, the distance
                // from it is enqueued at T+3, and T becomes T+3. Each value therefore covers about
                // the last 1 s of a 3 s cycle. If the hero first appears late (say at t = 100),
                // both branches run in the same frame and the first value is 0.
                if (curLocTimeStamp >= m_LastDisStamp + 2f && !m_Recorded)
                {
                    m_RecordedLastPos = HeroPlayer.position;
                    m_Recorded = true;
                }

                if (curLocTimeStamp >= m_LastDisStamp + 3f)
                {
                    m_Recorded = false;
                    m_QRecordesDis.Enqueue(Vector3.Magnitude(HeroPlayer.position - m_RecordedLastPos));

                    if (m_QRecordesDis.Count > 20)
                    {
                        // Keeps the 20 newest displacements.
                        m_QRecordesDis.Dequeue();
                    }

                    m_LastDisStamp = curLocTimeStamp;
                }
            }
        }

        #endregion

        #region Network

        void _RegisterMsgHandler()
        {
            Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)net.EnmCmdID.CS_NOTIFY_CLIENT_ANTI_DATA, _OnNotifyClientAntiData, eYlmConnectorType.GameSvr);
        }

        void _UnRegisterMsgHandler()
        {
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)net.EnmCmdID.CS_NOTIFY_CLIENT_ANTI_DATA, _OnNotifyClientAntiData, eYlmConnectorType.GameSvr);
        }

        void _OnNotifyClientAntiData(CSMsgResult result, CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
            {
                return;
            }
        }

        public void SendAntiData(ushort len, ref byte[] data)
        {
        }

        public void SendSpeedData()
        {
            StringBuilder sb = new StringBuilder();

            // Builds a comma-joined list of displacements in hundredths, truncated to int. For
            // example, 1.234 and 0.5 give "123,50,".
            Queue<float>.Enumerator enumeartorDis = m_QRecordesDis.GetEnumerator();
            int nCount = 0;
            while (enumeartorDis.MoveNext())
            {
                sb.AppendFormat("{0},", (int)(enumeartorDis.Current * 100));
                nCount++;
            }

            string strDis = sb.ToString();

            if (sb.Length >= 1)
            {
                // Drops the trailing comma. An empty queue leaves an empty string.
                strDis = sb.ToString(0, sb.Length - 1);
            }
            sb.Remove(0, sb.Length);

            // Keeps the last 250 characters, then cuts up to the first comma so the first number
            // is not partial. For example, "...12,345,6" cut mid-number becomes "345,6". If there
            // is no comma, or the comma is the last character, the cut string is kept as is.
            if (strDis.Length > 250)
            {
                strDis = strDis.Substring(strDis.Length - 250);
                int nIndex = strDis.IndexOf(",");
                if (nIndex >= 0 && nIndex + 1 < strDis.Length)
                {
                    strDis = strDis.Substring(nIndex + 1);
                }
            }

            byte[] tmpByteDis = StringUtility.StringToUTF8Bytes(strDis);
            // The buffer is cleared first so a shorter string does not leave bytes from the
            // previous report; at most 256 bytes are copied.
            Array.Clear(m_SpeedData.szDisInfo, 0, m_SpeedData.szDisInfo.Length);
            for (int i = 0, max = Mathf.Min(tmpByteDis.Length, 256); i < max; ++i)
            {
                m_SpeedData.szDisInfo[i] = tmpByteDis[i];
            }

            // Cumulative distance since the service started, not just since the last report.
            m_SpeedData.iDisTotal = m_TotalDis;

            CSPKG stMessage = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_NOTIFY_SPEED_CHECK_DATA, 0);
            stMessage.stBody.stCSNotifySpeedCheckData = SysUtl.Clone(ref m_SpeedData, CSNotifySpeedCheckData.CURRVERSION);
            Singleton<NetworkSys>.Instance.SendCSMsg(ref stMessage, eYlmConnectorType.GameSvr, false, false, 0, 0, NetExceptionProcessType.NO_PROCESS);
        }

        /// <summary>
        /// Only the GameSvr connector changes m_IsDisconnected; the two reconnect callbacks below
        /// clear it the same way.
        /// </summary>
        public void OnSrvDisConnected(eYlmConnectorType type)
        {
            if (type == eYlmConnectorType.GameSvr)
            {
                m_IsDisconnected = true;
            }
        }

        public void OnSrvReConnected(eYlmConnectorType type)
        {
            if (type == eYlmConnectorType.GameSvr)
            {
                m_IsDisconnected = false;
            }
        }

        public void OnSrvReconnectLogin(eYlmConnectorType type)
        {
            if (type == eYlmConnectorType.GameSvr)
            {
                m_IsDisconnected = false;
            }
        }

        #endregion

        public void InitTssData()
        {
        }

        /// <summary>
        /// Subscribes at most once. If the hero does not exist yet, nothing is registered, and this
        /// must be called again later.
        /// </summary>
        public void ListenRoleIDChange()
        {
            if (!m_Registered)
            {
                SceneActor hero = ActorUtility.GetHeroSceneActor();
                if (hero != null)
                {
                    hero.Attribute.OnModifyUlongAttributeEvent.RegisterHandler(_OnRoleIDChange);
                    m_Registered = true;
                }
            }
        }

        /// <summary>
        /// On a RoleID change, the report window restarts so the next report's start time matches
        /// the switch.
        /// </summary>
        void _OnRoleIDChange(int iType, ulong iOld, ulong iNew)
        {
            if (iType == (int)net.EnmPropID.RoleID)
            {
                InitTssData();
                m_SpeedData.iClientStartTime = (int)TimeUtility.GetStampTime();
            }
        }

        /// <summary>
        /// Builds a space-separated dump of data[0] through data[len-1]; with len = 3 the header
        /// reads "[0 : 2]". data must hold at least len bytes.
        /// </summary>
        void _LogData(ushort len, ref byte[] data)
        {
            string preLog = string.Format("[szAntiData][0 : {0}]: ", len - 1);
            StringBuilder sb = new StringBuilder(preLog);
            for (int i = 0; i < len; ++i)
            {
                sb.Append(data[i]);
                if (i != len - 1)
                {
                    sb.Append(" ");
                }
            }
        }

        void _SkillActionListener(SceneActor sender, CastSkillEvent castEvent)
        {
            if (HeroPlayer != null && sender != HeroPlayer)
            {
            }

            // Skills on the attack animation slot count as attacks; everything else counts as a
            // skill.
            if (castEvent.m_skillReferenced.anmSlot == (int)eActorAnimationSlot.eAAS_ATTACK)
            {
                float curTimeStamp = Time.realtimeSinceStartup;
                // The stamp starts at 0, so the first event measures time since startup. For
                // example, attacks 0.8 s apart lower m_AtkCDMin to 800 ms.
                if (m_AtkCDMin > (curTimeStamp - m_AtkStamp))
                {
                    int curTimes = (int)(1000 * (curTimeStamp - m_AtkStamp));

                    if (m_AtkCDMin > curTimes)
                        m_AtkCDMin = curTimes;
                }
                m_AtkStamp = curTimeStamp;

                m_TotalAtkCout++;
            }
            else
            {
                float curTimeStamp = Time.realtimeSinceStartup;
                if (m_SkillCDMin > (curTimeStamp - m_SkillStamp))
                {
                    int curTimes = (int)(1000 * (curTimeStamp - m_SkillStamp));

                    if (m_SkillCDMin > curTimes)
                        m_SkillCDMin = curTimes;
                }
                m_SkillStamp = curTimeStamp;

                m_TotalSkillCount++;
            }

            // Copies the running totals into m_SpeedData so the next SendSpeedData includes them;
            // the counters are never reset here.
            m_SpeedData.iSkillTotal = m_TotalSkillCount;
            m_SpeedData.iSkillTCdMin = m_SkillCDMin;

            m_SpeedData.iAtkTotal = m_TotalAtkCout;
            m_SpeedData.iAtkCdMin = m_AtkCDMin;
        }
    }
}
