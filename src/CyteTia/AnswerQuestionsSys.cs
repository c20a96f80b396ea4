/*
 * Runs the client side of a timed question-answering activity. Initialize starts four config
 * loads; each load callback calls _OnBinLoaded. Only once the open-time record is present and the
 * three tables are non-empty are the six server message handlers and the game-state handler
 * registered and the service marked Initialized. Server notifications then write activity state
 * into public fields and, when the quiz UI exists, raise events so it can read them. The request
 * methods send join, answer and exit messages, and ShowMessageBox offers to join while the first
 * configured time window is still running.
 */
#define CALRINOR_LOG_ERROR_ON

using System;
using System.Collections.Generic;
using UnityEngine;
using CyteTia.Framework;
using pelnelix;
using AttrPair = net.CSAttrPairInfo;
using tsf4g_tdr_csharp;
using UnityEngine.UI;

namespace CyteTia
{
    public class AnswerQuestionsSys : IInitializeable
    {
        public net.CSResAnswerQuestion csResAnswerQuestion;
        public net.CSNotifyAwardInfo csNotifyAwardInfo;
        private ClientAnswerOpenCtrl answerOpenCtrl;
        public event Action m_evtStartCountDown;
        public event Action m_evtShowAnswerInfo;
        public event Action m_evtShowResult;
        public int singleAwardType;
        public int singleAwardID;

        /// <summary>
        /// Question configs keyed by QuestionNo; GetQusetionConfByID reads from this table.
        /// </summary>
        private Dictionary<int, ClientAnswerConf> m_DicQuestionConf = new Dictionary<int, ClientAnswerConf>();
        public List<SingleQuestionAwark> m_listSingleAward = new List<SingleQuestionAwark>();
        public List<ExtraQuestionAwark> m_ListExtraAward = new List<ExtraQuestionAwark>();

        public BinStringTable m_questionConfBinStringTable;
        public BinStringTable m_questionOpenCtrlBinStringTable;

        /// <summary>
        /// Set to Initialized only in _OnBinLoaded and to Shutdown in UnInitialize.
        /// </summary>
        protected eServiceState m_eServiceState;

        public uint uiServiceLevel { get; set; }

        /// <summary>
        /// These four values are overwritten from each question notification.
        /// </summary>
        public int m_iQuestionNo;
        public int m_iQuestionSeq;
        public int m_iCorrectNum;
        public int m_iCurScore;
        /// <summary>
        /// Activity begin time as seconds since the Unix epoch; ShowMessageBox reads it and then
        /// resets it to 0.
        /// </summary>
        public int m_iBeginTime;
        /// <summary>
        /// m_iLuckyTimes and m_iCountAnswered come from the first entry of the answer-info
        /// notification; m_iCountAnswered drives the remaining-question count in the join prompt.
        /// </summary>
        public int m_iLuckyTimes;
        public int m_iCountAnswered;

        public long m_lExpNum;
        public int m_iBindSilverNum;

        public bool bIsOver;
        public bool bIsOpen;

        /// <summary>
        /// Four option bytes merged from question notifications; an entry changes only when the
        /// server sends a non-zero value for it.
        /// </summary>
        public byte[] m_iSelect = new byte[4] { 0, 0, 0, 0 };

        /// <summary>
        /// Only starts the loads; handler registration happens later through the callbacks and
        /// _OnBinLoaded, not here.
        /// </summary>
        public void Initialize()
        {
            BinFileLoader.LoadBinFileData<ClientAnswerConf>("BinFile/answerQuestion/c_question_lib_conf.bin", _BinLoadQuestionConfCallback);
            BinFileLoader.LoadBinFileData<SingleQuestionAwark>("BinFile/answerQuestion/c_single_question_awark.bin", _BinLoadSingleAwardCallback);
            BinFileLoader.LoadBinFileData<ExtraQuestionAwark>("BinFile/answerQuestion/c_extra_question_awark.bin", _BinLoadExtraAwardCallback);
            BinFileLoader.LoadBinFileData<ClientAnswerOpenCtrl>("BinFile/answerQuestion/c_question_Open_time.bin", _BinLoadOpenTimeCallback);
        }

        /// <summary>
        /// Mirrors _OnBinLoaded by clearing the three loaded tables and removing the same six
        /// network handlers and the game-state handler.
        /// </summary>
        public void UnInitialize()
        {
            m_eServiceState = eServiceState.Shutdown;
            m_ListExtraAward.Clear();
            m_DicQuestionConf.Clear();
            m_listSingleAward.Clear();
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)net.EnmCmdID.CS_NOTIFY_ANSWER_INFO, OnNotifyAnswerInfo, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)net.EnmCmdID.CS_NOTIFY_ANSWER_BEGIN, OnNotifyAnswerActivityBegin, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)net.EnmCmdID.CS_NOTIFY_QUESTION_INFO, OnNotifyQuestionInfo, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)net.EnmCmdID.CS_RES_ANSWER_QUESTION, OnResAnswerQuestion, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)net.EnmCmdID.CS_NOTIFY_ANSWER_AWARD_INFO, OnNotifyAnswerAwardInfo, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)net.EnmCmdID.CS_NOTIFY_ANSWER_END, OnNotifyAnswerEnd, eYlmConnectorType.GameSvr);
            Singleton<GameState>.Instance.EndGameStateChangeEvent.UnregisterHandler(AnswerOpenTips);
        }

        public eServiceState GetServiceState()
        {
            return m_eServiceState;
        }

        /// <summary>
        /// Runs after every successful load callback, so it must tolerate being called before the
        /// other data exists. It returns until answerOpenCtrl is set, then registers only when all
        /// three tables have at least one entry, so the callback that completes the set does the
        /// registration. A load that reports an error returns before reaching this method, and if
        /// its data is then missing, the service never reaches Initialized.
        /// </summary>
        protected void _OnBinLoaded()
        {
            if (m_DicQuestionConf == null || m_listSingleAward == null || m_ListExtraAward == null || answerOpenCtrl == null)
            {
                return;
            }
            if (m_DicQuestionConf.Count > 0 && m_listSingleAward.Count > 0 && m_ListExtraAward.Count > 0)
            {

                Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)net.EnmCmdID.CS_NOTIFY_ANSWER_INFO, OnNotifyAnswerInfo, eYlmConnectorType.GameSvr);
                Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)net.EnmCmdID.CS_NOTIFY_ANSWER_BEGIN, OnNotifyAnswerActivityBegin, eYlmConnectorType.GameSvr);
                Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)net.EnmCmdID.CS_NOTIFY_QUESTION_INFO, OnNotifyQuestionInfo, eYlmConnectorType.GameSvr);
                Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)net.EnmCmdID.CS_RES_ANSWER_QUESTION, OnResAnswerQuestion, eYlmConnectorType.GameSvr);
                Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)net.EnmCmdID.CS_NOTIFY_ANSWER_AWARD_INFO, OnNotifyAnswerAwardInfo, eYlmConnectorType.GameSvr);
                Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)net.EnmCmdID.CS_NOTIFY_ANSWER_END, OnNotifyAnswerEnd, eYlmConnectorType.GameSvr);
                Singleton<GameState>.Instance.EndGameStateChangeEvent.RegisterHandler(AnswerOpenTips);

                m_eServiceState = eServiceState.Initialized;
            }

        }

        /// <summary>
        /// Rows that are not ClientAnswerConf are skipped. For a repeated QuestionNo the error is
        /// logged and the first record is kept.
        /// </summary>
        protected void _BinLoadQuestionConfCallback(List<tsf4g_csharp_interface> listLoadedBinData, BinStringTable binStringTable, string error)
        {
            if (null != error)
            {
                Debug.Error(error);
                return;
            }

            for (int i = 0; i < listLoadedBinData.Count; ++i)
            {
                ClientAnswerConf clientAnswerConf = listLoadedBinData[i] as ClientAnswerConf;
                if (null != clientAnswerConf)
                {
                    if (m_DicQuestionConf.ContainsKey(clientAnswerConf.QuestionNo) == true)
                    {
                        Debug.Error("題目ID" + clientAnswerConf.QuestionNo + "重復");
                    }
                    else
                    {
                        m_DicQuestionConf.Add(clientAnswerConf.QuestionNo, clientAnswerConf);
                    }
                }
            }
            m_questionConfBinStringTable = binStringTable;

            _OnBinLoaded();
        }

        /// <summary>
        /// Appends every row in load order; singleAwardID is taken from the first row's
        /// AwardMoneyID.
        /// </summary>
        protected void _BinLoadSingleAwardCallback(List<tsf4g_csharp_interface> listLoadedBinData, BinStringTable binStringTable, string error)
        {
            if (null != error)
            {
                Debug.Error(error);
                return;
            }

            for (int i = 0; i < listLoadedBinData.Count; ++i)
            {
                m_listSingleAward.Add((SingleQuestionAwark)listLoadedBinData[i]);
            }
            singleAwardID = m_listSingleAward[0].AwardMoneyID;
            _OnBinLoaded();
        }

        protected void _BinLoadExtraAwardCallback(List<tsf4g_csharp_interface> listLoadedBinData, BinStringTable binStringTable, string error)
        {
            if (null != error)
            {
                Debug.Error(error);
                return;
            }

            for (int i = 0; i < listLoadedBinData.Count; ++i)
            {
                m_ListExtraAward.Add((ExtraQuestionAwark)listLoadedBinData[i]);
            }
            _OnBinLoaded();

        }

        /// <summary>
        /// Only the first loaded record is used as the open-time control; its string table holds
        /// the start and end time strings read by GetAnswerStartTime and GetAnswerEndTime.
        /// </summary>
        protected void _BinLoadOpenTimeCallback(List<tsf4g_csharp_interface> listLoadedBinData, BinStringTable binStringTable, string error)
        {
            if (null != error)
            {
                Debug.Error(error);
                return;
            }

            answerOpenCtrl = new ClientAnswerOpenCtrl();
            answerOpenCtrl = listLoadedBinData[0] as ClientAnswerOpenCtrl;
            m_questionOpenCtrlBinStringTable = binStringTable;
            _OnBinLoaded();
        }

        /// <summary>
        /// Reads the bind-silver and experience reward amounts from client settings before sending
        /// the join request, then asks UISys to load the quiz UI. The countdown event is raised
        /// only if GetUI already returns the UI object right after the load request.
        /// </summary>
        public void OnReqJoinAnswer()
        {
            IMiscSettingSys miscSysVal = GameKernel.Get(EServiceType.MiscSettingSys) as IMiscSettingSys;
            m_iBindSilverNum = miscSysVal.GetClientSetting((int)net.ClientSettingType.CLIENT_SETTING_ANSWER_BIND_SILVER);
            m_lExpNum = miscSysVal.GetClientSetting((int)net.ClientSettingType.CLIENT_SETTING_ANSWER_EXP);
            net.CSPKG msg = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_REQ_JOIN_ANSWER);
            Singleton<NetworkSys>.Instance.SendCSMsg(ref msg);

            IUISys iUISys = GameKernel.Get(EServiceType.UISys) as IUISys;
            if (iUISys != null)
            {
                iUISys.ReqLoadUI(UIID.UIID_AnswerQuestionsUI, null, null);

                GameObject uiObj = iUISys.GetUI(UIID.UIID_AnswerQuestionsUI);
                if (uiObj != null)
                {
                    m_evtStartCountDown();
                }
            }
        }

        /// <summary>
        /// The answer number is narrowed to a byte, and bSuiBoZhuLiu is passed through unchanged.
        /// The outcome arrives later in OnResAnswerQuestion.
        /// </summary>
        public void OnReqAnswerQuestion(int _QuestionNo, int _answerNo, byte bSuiBoZhuLiu = 0)
        {
            net.CSPKG msg = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_REQ_ANSWER_QUESTION);
            {
                msg.stBody.stCSReqAnswerQuestion.iQuestionNo = _QuestionNo;
                msg.stBody.stCSReqAnswerQuestion.bAanswer = (byte)_answerNo;
                msg.stBody.stCSReqAnswerQuestion.bSuiBoZhuLiu = bSuiBoZhuLiu;
            }
            Singleton<NetworkSys>.Instance.SendCSMsg(ref msg);
        }

        public void OnReqExsitAnswer()
        {
            net.CSPKG msg = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_REQ_EXIT_ANSWER);
            Singleton<NetworkSys>.Instance.SendCSMsg(ref msg);
        }

        void OnNotifyAnswerInfo(CSMsgResult result, net.CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
            {
                Singleton<NetworkSys>.Instance.ProcessRecieveErrorMsg(result);
                return;
            }

            if (msg.stBody.stCSNotifyAnswerInfo != null)
            {
                m_iLuckyTimes = msg.stBody.stCSNotifyAnswerInfo.astAnswerInfo[0].bSuiBoZhuLiuNum;
                m_iCountAnswered = msg.stBody.stCSNotifyAnswerInfo.astAnswerInfo[0].bAnsweredNum;
            }
        }

        /// <summary>
        /// A zero begin time leaves bIsOpen and m_iBeginTime unchanged. The prompt appears at once
        /// only if the player is already in the adventure state; otherwise the stored time waits
        /// for AnswerOpenTips on the login-to-adventure transition.
        /// </summary>
        void OnNotifyAnswerActivityBegin(CSMsgResult result, net.CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
            {
                Singleton<NetworkSys>.Instance.ProcessRecieveErrorMsg(result);
                return;
            }

            if (msg.stBody.stCSNotifyAnswerBegin.iBeginTime != 0)
            {
                bIsOpen = true;
                m_iBeginTime = msg.stBody.stCSNotifyAnswerBegin.iBeginTime;
            }

            IGameState iGameState = GameKernel.Get(EServiceType.GameState) as IGameState;
            if (iGameState.GetCurGameState() == ENMGameState.GS_ADVENTURE)
            {
                ShowMessageBox();
            }
        }

        public void OnNotifyQuestionInfo(CSMsgResult result, net.CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
            {
                Singleton<NetworkSys>.Instance.ProcessRecieveErrorMsg(result);
                return;
            }

            if (result == CSMsgResult.NoError)
            {
                if (msg.stBody.stCSNotifyQuestionInfo != null)
                {
                    net.CSNotifyQuestionInfo csNotify = msg.stBody.stCSNotifyQuestionInfo;
                    m_iQuestionNo = csNotify.iQuestionNo;
                    m_iQuestionSeq = csNotify.iQuestionSeq;
                    m_iCorrectNum = csNotify.iRightQuestionNum;
                    m_iCurScore = csNotify.iScore;
                    int i;
                    // Only indexes 0 to 3 of aiSelect are read, matching the length of m_iSelect.
                    for (i = 0; i < m_iSelect.Length; i++)
                    {
                        if (csNotify.aiSelect[i] != 0)
                        {
                            m_iSelect[i] = csNotify.aiSelect[i];
                        }
                    }
                }

                // The fields above are updated whether or not the UI exists; only the event
                // depends on it.
                IUISys iUISys = GameKernel.Get(EServiceType.UISys) as IUISys;
                if (iUISys != null)
                {
                    GameObject uiObj = iUISys.GetUI(UIID.UIID_AnswerQuestionsUI);
                    if (uiObj != null)
                    {
                        m_evtShowAnswerInfo();
                    }
                }
            }
        }


        public void OnResAnswerQuestion(CSMsgResult result, net.CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
            {
                Singleton<NetworkSys>.Instance.ProcessRecieveErrorMsg(result);
                return;
            }

            if (result == CSMsgResult.NoError)
            {
                if (msg.stBody.stCSResAnswerQuestion != null)
                {
                    // Stores the value returned by SysUtl.Clone, which the result event handler
                    // then reads from csResAnswerQuestion.
                    csResAnswerQuestion = SysUtl.Clone<net.CSResAnswerQuestion>(ref msg.stBody.stCSResAnswerQuestion, net.CSResAnswerQuestion.CURRVERSION);
                }

                IUISys iUISys = GameKernel.Get(EServiceType.UISys) as IUISys;
                if (iUISys != null)
                {
                    GameObject uiObj = iUISys.GetUI(UIID.UIID_AnswerQuestionsUI);
                    if (uiObj != null)
                    {
                        m_evtShowResult();
                    }
                }
            }
        }

        public void OnNotifyAnswerAwardInfo(CSMsgResult result, net.CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
            {
                Singleton<NetworkSys>.Instance.ProcessRecieveErrorMsg(result);
                return;
            }

            if (result == CSMsgResult.NoError)
            {
                if (msg.stBody.stCSNotifyAwardInfo != null)
                {
                    csNotifyAwardInfo = msg.stBody.stCSNotifyAwardInfo;
                }
            }

            // Award info is stored whenever present, but bIsOver is set only if the quiz UI exists
            // when the notification arrives.
            IUISys iUISys = GameKernel.Get(EServiceType.UISys) as IUISys;
            if (iUISys != null)
            {
                GameObject uiObj = iUISys.GetUI(UIID.UIID_AnswerQuestionsUI);
                if (uiObj != null)
                {
                    bIsOver = true;
                }
            }
        }

        /// <summary>
        /// Clears the open flag without checking the result code.
        /// </summary>
        public void OnNotifyAnswerEnd(CSMsgResult result, net.CSPKG msg)
        {
            bIsOpen = false;
        }

        /// <summary>
        /// 0 means no question and returns null; any other ID not in the table throws
        /// KeyNotFoundException from the dictionary indexer.
        /// </summary>
        public ClientAnswerConf GetQusetionConfByID(int questionID)
        {
            if (questionID == 0)
            {
                return null;
            }
            return (ClientAnswerConf)m_DicQuestionConf[questionID];
        }

        /// <summary>
        /// Requires the open-time record to be loaded. _times indexes answerOpenCtrl.TimeCtrl, and
        /// an index outside the array throws rather than returning null. The slot's Start field is
        /// a string-table ID resolved through m_questionOpenCtrlBinStringTable.
        /// </summary>
        public string GetAnswerStartTime(int _times)
        {
            if (answerOpenCtrl.TimeCtrl[_times] != null)
            {
                int startTimeID = answerOpenCtrl.TimeCtrl[_times].Start;
                return m_questionOpenCtrlBinStringTable.GetStringByID(startTimeID);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Same lookup as GetAnswerStartTime, using the slot's End ID.
        /// </summary>
        public string GetAnswerEndTime(int _times)
        {
            if (answerOpenCtrl.TimeCtrl[_times] != null)
            {
                int endTimeID = answerOpenCtrl.TimeCtrl[_times].End;
                return m_questionOpenCtrlBinStringTable.GetStringByID(endTimeID);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Returns the number of configured time slots, or 0 when the array is absent; the
        /// open-time record must already be loaded.
        /// </summary>
        public int GetAnswerOpenTimes()
        {
            if (answerOpenCtrl.TimeCtrl != null)
            {
                return answerOpenCtrl.TimeCtrl.Length;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Prompts only on the transition from login into the adventure state, so a begin
        /// notification that arrived earlier is shown right after login.
        /// </summary>
        public void AnswerOpenTips(ENMGameState oldState, ENMGameState newState, int oldSceneId, int param)
        {
            if (oldState == ENMGameState.GS_LOGIN && newState == ENMGameState.GS_ADVENTURE)
            {
                ShowMessageBox();
            }
        }

        /// <summary>
        /// Acts only when a begin time is pending and always clears it afterwards, so each begin
        /// notification prompts at most once, even when no box ends up shown.
        /// </summary>
        public void ShowMessageBox()
        {
            if (m_iBeginTime != 0)
            {
                // ToLocalTime treats the unspecified-kind epoch as UTC, so after the seconds are
                // added, startTime is the begin time in local time.
                DateTime Androidstartdate = new DateTime(1970, 1, 1);
                DateTime startTime = Androidstartdate.ToLocalTime();
                startTime = startTime.AddSeconds(m_iBeginTime);

                if (GetAnswerStartTime(0) != null && GetAnswerEndTime(0) != null)
                {
                    //只限制第一次开启的是否需要提示
                    DateTime started_time = DateTime.Parse(GetAnswerStartTime(0));
                    DateTime end_time = DateTime.Parse(GetAnswerEndTime(0));

                    // Only the length of the first slot matters: parsed end minus start gives the
                    // window, and the time elapsed since the begin is subtracted to leave the
                    // countdown in seconds. Example: a 10:00 to 10:30 slot is 1800 s; begun 300 s
                    // ago leaves 1500 s; begun 1900 s ago leaves -100, so no box appears.
                    TimeSpan allTime = end_time - started_time;
                    TimeSpan openTime = DateTime.Now - startTime;

                    //倒计时时间
                    int DelayTimeToCloseMessage = (int)allTime.TotalSeconds - (int)openTime.TotalSeconds;

                    //活动未结束
                    if (DelayTimeToCloseMessage > 0)
                    {
                        string strDesc = string.Empty;
                        // The count shown in the text is 10 minus m_iCountAnswered; with nothing
                        // answered, the shorter text without a count is used.
                        if (m_iCountAnswered > 0)
                        {
                            strDesc = "答題活動已經開啓，您尚有" + (10 - m_iCountAnswered).ToString() + "道題目未答,是否前往？（答題時間內，也可以從「活動-日常」頁面進入答題)";
                        }
                        else
                        {
                            strDesc = "答題活動已開啓，是否前往？（答題時間內，也可以從「活動-日常」頁面進入答題";
                        }
                        // OK calls MessageBoxReqJoin, and the computed seconds are passed to
                        // NotifyMessage as its delay argument.
                        Singleton<UISys>.Instance.NotifyMessage(ENMMessageBoxType.OK_CANCEL, strDesc, false,
                            MessageBoxReqJoin, null, null, null, false, true, DelayTimeToCloseMessage,null,null,false,null,true);

                    }
                }
                m_iBeginTime = 0;
            }
        }

        /// <summary>
        /// The message-box argument is ignored; OK simply starts the join flow.
        /// </summary>
        public void MessageBoxReqJoin(object p)
        {
            OnReqJoinAnswer();
        }

    }
}
