/*
 * Drives the game's voice chat on top of the IApolloVoice SDK, covering live room voice and
 * recorded (offline) voice messages. Initialize creates the SDK engine and registers handlers for
 * server notifications. The server then pushes an auth key and room info, and the room info
 * handler builds access addresses and joins the room, after which CheckingJoinRoomState must be
 * polled to confirm the join and open the speaker. Recorded messages go through StartRecord,
 * StopRecord and then repeated UpdateUploading calls; playback goes through DownloadVoiceFile,
 * UpdateDownloading and UpdateOfflineVoicePlayState, each switching the SDK to offline mode and
 * back to realtime mode when done or timed out. UI code reads state through properties and
 * subscribes to events that server responses raise.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Net;
using UnityEngine;
using CyteTia;

namespace CyteTia
{
    /// <summary>
    /// Service object run by the framework kernel. The member list is created in Initialize, so the
    /// room type setter, the member handlers and the join path must not run before Initialize.
    /// </summary>
    public class VoiceSystem : CyteTia.Framework.IInitializeable, CyteTia.Framework.IUpdateable
                                    , CyteTia.Framework.IServerEventHandler, IVoiceSystem
    {
        /// <summary>
        /// Seconds CheckingJoinRoomState waits after a successful join call before giving up; the
        /// join helpers pass the same span to the SDK as 45000 milliseconds.
        /// </summary>
        public const float JOIN_ROOM_TIMEOUT = 45f;

        public readonly static string[] ROOM_NAME_ARR = { "非法", "指揮", "家族", "隊伍", "主播","戰場","靜音" ,"戰場" ,"戰場"};
        /// <summary>
        /// Display label for each room type. QUNYING, NANMAN and BIG_BATTLE share one label, so a
        /// label cannot be mapped back to a single type.
        /// </summary>
        public readonly static Dictionary<net.ENMVoiceRoomType, string> ROOM_NAME_DICT = new Dictionary<net.ENMVoiceRoomType, string>{
            {net.ENMVoiceRoomType.ENM_VOICE_ROOM_TYPE_INVALID, "非法"},
            {net.ENMVoiceRoomType.ENM_VOICE_ROOM_TYPE_COUNTRY, "指揮"},
            {net.ENMVoiceRoomType.ENM_VOICE_ROOM_TYPE_FAMILY, "家族"},
            {net.ENMVoiceRoomType.ENM_VOICE_ROOM_TYPE_TEAM, "隊伍"},
            {net.ENMVoiceRoomType.ENM_VOICE_ROOM_TYPE_BEAUTY, "主播"},
            {net.ENMVoiceRoomType.ENM_VOICE_ROOM_TYPE_QUNYING, "戰場"},
            {net.ENMVoiceRoomType.ENM_VOICE_ROOM_TYPE_SILENCE, "靜音"},
            {net.ENMVoiceRoomType.ENM_VOICE_ROOM_TYPE_NANMAN, "戰場"},
			{net.ENMVoiceRoomType.ENM_VOICE_ROOM_TYPE_BIG_BATTLE, "戰場"},
            {net.ENMVoiceRoomType.ENM_VOICE_ROOM_TYPE_XIYAN, "喜宴"},
             };

        static private readonly uint m_uQQAppId = 0;
        /// <summary>
        /// SDK handle taken from CApolloVoiceSys in _CreateApolloVoiceEngine; the other methods
        /// call it directly, so it must be set before any of them runs.
        /// </summary>
        private IApolloVoice m_ApolloVoiceSDK;
        private CyteTia.Framework.eServiceState m_eServiceState;
        /// <summary>
        /// Set only when engine creation returned 0; _DestoryApolloVoiceEngine checks it so that
        /// destroy follows only a successful create.
        /// </summary>
        private bool m_bCreateApolloVoiceEngineSucceed;
        /// <summary>
        /// Server addresses received with the auth key, kept as raw uint values and passed to
        /// _SetServiceInfo cast to int.
        /// </summary>
        private uint m_uMainSvrUrl1;
        private uint m_uMainSvrUrl2;
        private uint m_uSlaveSvrUrl1;
        private uint m_uSlaveSvrUrl2;
        /// <summary>
        /// Key length and bytes from the auth key notification, handed to _SetAuthkey together.
        /// </summary>
        private ushort m_uAuthKeyLen;
        private byte[] m_szAuthKey;

        //begin 离线语音相关成员
        private int m_nOfflineVoiceTimeOut =60000;

        /// <summary>
        /// Upload progress for a recorded message: Begin is set by StopRecord and cleared by
        /// UpdateUploading when the upload finishes or the countdown runs out; Succeed marks the
        /// finished case.
        /// </summary>
        private bool m_bBeginUploadVoiceFile;
        private bool m_bUploadVoiceFileSucceed;
        /// <summary>
        /// Download progress, set by DownloadVoiceFile and cleared by UpdateDownloading on
        /// completion or timeout.
        /// </summary>
        private bool m_bBeginDownloadVoiceFile;
        private bool m_bDownloadVoiceFileSucceed;
        /// <summary>
        /// Receives the uploaded file id from _GetFileID; the same buffer is reused for every
        /// message and sent as szFileID in the speak request.
        /// </summary>
        private byte[] m_szFileID = new byte[240];
        /// <summary>
        /// Seconds left before an upload or download is abandoned: set to m_nOfflineVoiceTimeOut /
        /// 1000, which is 60 for the default 60000, and reduced by Time.deltaTime on each polling
        /// call.
        /// </summary>
        private float m_fUploadVoiceFileCountdown;
        private float m_fDownloadVoiceFileCountdown;

        /// <summary>
        /// Destination of the message being uploaded, saved by StopRecord so UpdateUploading can
        /// send the speak request once the file id is known.
        /// </summary>
        private uint m_uCurrentVoiceChannelType;
        private byte[] m_szCurrentTargetName;
        private ulong m_ullCurrentTargetRoleID;
        /// <summary>
        /// UpdateUploading acts only when its caller passes this same entrance type.
        /// </summary>
        private byte m_byCurrentOfflineEntranceType;

        /// <summary>
        /// Set by _PlayVoiceRecord and cleared by UpdateOfflineVoicePlayState when the SDK reports
        /// play state 0.
        /// </summary>
        private bool m_bBeginPlayVoiceFile;
        private OfflineVoicePlayStata m_CurrentOfflineVoicePlayStata;
        //end 离线语音相关成员

        // begin 实时语音相关成员
        private string m_strUrl1;
        private string m_strUrl2;
        private string m_strUrl3;

        /// <summary>
        /// Identity of the room named by the latest room info; every join and the shutdown quit use
        /// these values.
        /// </summary>
        private Int64 m_lRoomID;
        private Int64 m_lRoomKey;
        private Int16 m_sMemberID;
        /// <summary>
        /// API type from room info. The value 2 selects the big-room SDK calls everywhere in this
        /// class, and any other value selects the normal-room calls.
        /// </summary>
        private byte m_byRoomAPIType;
        /// <summary>
        /// Big-room access string, voice role and business id, filled only when the API type is 2.
        /// </summary>
        private string m_strBigRoomAccess;
        private int m_nRealtimeVoiceRoleType;
        private uint m_uBusinessID;

        /// <summary>
        /// Copied from ApolloManager in Initialize; passed to engine creation and to every join and
        /// quit.
        /// </summary>
        private string m_strOpenID;

        /// <summary>
        /// Join progress: Begin is set when a join call returns 0 and cleared when
        /// CheckingJoinRoomState sees result 51 or the timeout passes.
        /// </summary>
        private bool m_bBeginJoinRoom;
        private bool m_bJoinRoomSucceed;
        /// <summary>
        /// Device state as last set through the SDK. OnApplicationPause clears these and keeps the
        /// earlier values in the BeforeOnApplicationPause pair so it can restore them on resume.
        /// </summary>
        private bool m_bOpenSpeaker;
        private bool m_bOpenMicrophone;
        private bool m_bOpenSpeakerBeforeOnApplicationPause;
        private bool m_bOpenMicrophoneBeforeOnApplicationPause;
        /// <summary>
        /// Time.time of the last join call that returned 0; CheckingJoinRoomState measures the
        /// timeout from it.
        /// </summary>
        private float m_fBeginJoinRoomTime;

        /// <summary>
        /// Current room type, COUNTRY until the setter changes it; the mic methods check it to
        /// decide whether to notify the server.
        /// </summary>
        private net.ENMVoiceRoomType m_CurRealtimeVoiceRoomType = net.ENMVoiceRoomType.ENM_VOICE_ROOM_TYPE_COUNTRY;
        /// <summary>
        /// One member of the current room: role id, name, and the member id that
        /// GetRealtimeVoiceMemberNameByMemberID matches against SDK member state.
        /// </summary>
        public class RealtimeVoiceMemberInfo
        {
            public ulong m_ullRoleID;
            public string m_strRoleName;
            public uint m_dwMemberID;
        }

        /// <summary>
        /// Members of the current room. The member list notification rebuilds it, add-member
        /// extends it, and a room type change or a join clears it; names stay unique through
        /// _TryGetMemberByName.
        /// </summary>
        private List<RealtimeVoiceMemberInfo> m_listRealtimeVoiceRoomMemberInfo;
        /// <summary>
        /// Private delegates behind the public events below. Each one is invoked directly by a
        /// server handler or property setter, and a null delegate is skipped.
        /// </summary>
        private System.Action<net.ENMVoiceRoomType> m_RoomTypeChangedHandler;
        private System.Action<int> m_SummonVoiceRoomCDHandler;
        private System.Action<net.ENMVoiceRoomModel> m_VoiceRoomModelHandler;
        private System.Action<net.ENMVoiceRoomMicStatus> m_VoiceRoomMicStatusHandler;
        private System.Action<bool> m_CountryRoomRightHandler;
        private System.Action<bool> m_FamilyRoomRightHandler;
        private System.Action<bool> m_XiyanRoomRightHandler;
        private System.Action<bool> m_BigBattleRoomRightHandler;
        private System.Action<bool> m_IsAnchorHandler;
        private System.Action<net.CSResSearchQQMusic> m_SearchQQMusicHandler;
        private System.Action<net.CSResGetQQMusicUrl> m_GetQQMusicUrlHandler;
        /// <summary>
        /// Cached room rights; the matching properties raise their events only when the value
        /// changes.
        /// </summary>
        private bool m_bHasCountryVoiceRoomRight;
        private bool m_bHasFamilyVoiceRoomRight;
        private bool m_bHasXiyanVoiceRoomRight;
        private bool m_bHasBigBattleVoiceRoomRight;
        private bool m_bIsAnchor;

        public uint uiServiceLevel {get; set;}
        /// <summary>
        /// Explicit accessors store subscribers in the private delegates above, which the class
        /// invokes itself.
        /// </summary>
        public event System.Action<net.ENMVoiceRoomType> m_OnRealtimeVoiceRoomTypeChanged
        {
            add { m_RoomTypeChangedHandler += value; }
            remove { m_RoomTypeChangedHandler -= value; }
        }
        public event System.Action<int> m_OnResGetSummonVoiceRoomCD
        {
            add { m_SummonVoiceRoomCDHandler += value; }
            remove { m_SummonVoiceRoomCDHandler -= value; }
        }
        public event System.Action<net.ENMVoiceRoomModel> m_OnResGetVoiceRoomModel
        {
            add { m_VoiceRoomModelHandler += value; }
            remove { m_VoiceRoomModelHandler -= value; }
        }
        public event System.Action<net.ENMVoiceRoomMicStatus> m_OnNotifyVoiceRoomMicStatus
        {
            add { m_VoiceRoomMicStatusHandler += value; }
            remove { m_VoiceRoomMicStatusHandler -= value; }
        }
        public event System.Action<bool> m_OnCountryRoomRightChanged
        {
            add { m_CountryRoomRightHandler += value; }
            remove { m_CountryRoomRightHandler -= value; }
        }
        public event System.Action<bool> m_OnFamilyRoomRightChanged
        {
            add { m_FamilyRoomRightHandler += value; }
            remove { m_FamilyRoomRightHandler -= value; }
        }
        public event System.Action<bool> m_OnXiyanRoomRightChanged
        {
            add { m_XiyanRoomRightHandler += value; }
            remove { m_XiyanRoomRightHandler -= value; }
        }
        public event System.Action<bool> m_OnBigBattleRoomRightChanged
        {
            add { m_BigBattleRoomRightHandler += value; }
            remove { m_BigBattleRoomRightHandler -= value; }
        }
        public event System.Action<bool> m_OnIsAnchorChanged
        {
            add { m_IsAnchorHandler += value; }
            remove { m_IsAnchorHandler -= value; }
        }
        public event System.Action<net.CSResSearchQQMusic> m_OnResSearchQQMusic
        {
            add { m_SearchQQMusicHandler += value; }
            remove { m_SearchQQMusicHandler -= value; }
        }
        public event System.Action<net.CSResGetQQMusicUrl> m_OnResGetQQMusicUrl
        {
            add { m_GetQQMusicUrlHandler += value; }
            remove { m_GetQQMusicUrlHandler -= value; }
        }

        /// <summary>
        /// Creates the engine before any SDK use, including the SetBGMusicVol call near the end. It
        /// then registers all server handlers, the hero attribute hook, network change and
        /// application pause handlers, builds the member list and marks the service initialized.
        /// </summary>
        public void Initialize()
        {
            // Read before engine creation, which passes the open id to the SDK.
            m_strOpenID = ApolloManager.TDIR_OPEN_ID;
            _CreateApolloVoiceEngine();
            // Each handler registered here has a matching unregister in UnInitialize; a new
            // message type needs both.
            CyteTia.Framework.Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)net.EnmCmdID.CS_NOTIFY_VOIP_AUTH_KEY, _OnNotifyVoipAuthKey, eYlmConnectorType.GameSvr);
            CyteTia.Framework.Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)net.EnmCmdID.CS_NOTIFY_VOICE_ROOM_INFO, _OnNotifyVoiceRoomInfo, eYlmConnectorType.GameSvr);
            CyteTia.Framework.Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)net.EnmCmdID.CS_NOTIFY_VOICE_ROOM_MEMBER_LIST, _OnNotifyVoiceRoomMemberList, eYlmConnectorType.GameSvr);
            CyteTia.Framework.Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)net.EnmCmdID.CS_NOTIFY_VOICE_ROOM_ADD_MEMBER, _OnNotifyVoiceRoomAddMember, eYlmConnectorType.GameSvr);
            CyteTia.Framework.Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)net.EnmCmdID.CS_NOTIFY_LEAVE_VOICE_ROOM, _OnNotifyLeaveVoiceRoom, eYlmConnectorType.GameSvr);
            CyteTia.Framework.Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)net.EnmCmdID.CS_RES_GET_SUMMON_VOICE_ROOM_CD, _OnResGetSummonVoiceRoomCD, eYlmConnectorType.GameSvr);
            CyteTia.Framework.Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)net.EnmCmdID.CS_NOTIFY_VOICE_ROOM_MIC_STATUS, _OnNotifyVoiceRoomMicStatus, eYlmConnectorType.GameSvr);
            CyteTia.Framework.Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)net.EnmCmdID.CS_RES_GET_VOICE_ROOM_MODEL, _OnResGetVoiceRoomModel, eYlmConnectorType.GameSvr);
            CyteTia.Framework.Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)net.EnmCmdID.CS_RES_SEARCH_QQMUSIC, _OnResSearchQQMusic, eYlmConnectorType.GameSvr);
            CyteTia.Framework.Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)net.EnmCmdID.CS_RES_GET_QQMUSIC_URL, _OnResGetQQMusicUrl, eYlmConnectorType.GameSvr);
            CyteTia.Framework.Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)net.EnmCmdID.CS_NOTIFY_BEAUTY_ROOM_RADIO_LIST, _OnNotifyBeautyRoomRadioList, eYlmConnectorType.GameSvr);
            {
                // The cross-server attribute hook is attached only if the hero already exists at
                // this point.
                IActorManager actorMgr = CyteTia.Framework.GameKernel.Get<IActorManager>(EServiceType.ActorManager);
                if(actorMgr != null)
                {
                    SceneActor hero = actorMgr.GetHero();
                    if(hero!=null)
                    {
                        hero.Attribute.OnModifyByteAttributeEvent.RegisterHandler(OnModifyHeroKuafuAttr);
                    }
                }
            }
            {
                // Network changes can trigger a rejoin when free flow is in use; see
                // _OnNetworkStateChanged.
                Apollo.ApolloNetworkService network = Apollo.ApolloNetworkService.Instance;
                if (null != network)
                {
                    network.NetworkChangedEvent += _OnNetworkStateChanged;
                }
            }
            CyteTia.Framework.GameKernel.m_EventOnApplicationPause.RegisterHandler(OnApplicationPause);
            
            m_listRealtimeVoiceRoomMemberInfo = new List<RealtimeVoiceMemberInfo>();
            // Reapplies the stored background music volume (50 if none was saved) to the new
            // engine and writes it back to settings.
            SetBGMusicVol(GetBGMusicVol());
            m_MllAddrDict.Clear();
            // The state becomes Initialized only after every registration above has run.
            m_eServiceState = CyteTia.Framework.eServiceState.Initialized;
        }


        /// <summary>
        /// Reverses Initialize: marks shutdown, removes every handler it registered, stops the
        /// music list and leaves the current room using the stored ids.
        /// </summary>
        public void UnInitialize()
        {
            m_eServiceState = CyteTia.Framework.eServiceState.Shutdown;
            CyteTia.Framework.Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)net.EnmCmdID.CS_NOTIFY_VOIP_AUTH_KEY, _OnNotifyVoipAuthKey, eYlmConnectorType.GameSvr);
            CyteTia.Framework.Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)net.EnmCmdID.CS_NOTIFY_VOICE_ROOM_INFO, _OnNotifyVoiceRoomInfo, eYlmConnectorType.GameSvr);
            CyteTia.Framework.Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)net.EnmCmdID.CS_NOTIFY_VOICE_ROOM_MEMBER_LIST, _OnNotifyVoiceRoomMemberList, eYlmConnectorType.GameSvr);
            CyteTia.Framework.Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)net.EnmCmdID.CS_NOTIFY_VOICE_ROOM_ADD_MEMBER, _OnNotifyVoiceRoomAddMember, eYlmConnectorType.GameSvr);
            CyteTia.Framework.Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)net.EnmCmdID.CS_NOTIFY_LEAVE_VOICE_ROOM, _OnNotifyLeaveVoiceRoom, eYlmConnectorType.GameSvr);
            CyteTia.Framework.Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)net.EnmCmdID.CS_RES_GET_SUMMON_VOICE_ROOM_CD, _OnResGetSummonVoiceRoomCD, eYlmConnectorType.GameSvr);
            CyteTia.Framework.Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)net.EnmCmdID.CS_NOTIFY_VOICE_ROOM_MIC_STATUS, _OnNotifyVoiceRoomMicStatus, eYlmConnectorType.GameSvr);
            CyteTia.Framework.Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)net.EnmCmdID.CS_RES_GET_VOICE_ROOM_MODEL, _OnResGetVoiceRoomModel, eYlmConnectorType.GameSvr);
            CyteTia.Framework.Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)net.EnmCmdID.CS_RES_SEARCH_QQMUSIC, _OnResSearchQQMusic, eYlmConnectorType.GameSvr);
            CyteTia.Framework.Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)net.EnmCmdID.CS_RES_GET_QQMUSIC_URL, _OnResGetQQMusicUrl, eYlmConnectorType.GameSvr);
            CyteTia.Framework.Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)net.EnmCmdID.CS_NOTIFY_BEAUTY_ROOM_RADIO_LIST, _OnNotifyBeautyRoomRadioList, eYlmConnectorType.GameSvr);
            {
                IActorManager actorMgr = CyteTia.Framework.GameKernel.Get<IActorManager>(EServiceType.ActorManager);
                if (actorMgr != null)
                {
                    SceneActor hero = actorMgr.GetHero();
                    if (hero != null)
                    {
                        hero.Attribute.OnModifyByteAttributeEvent.UnregisterHandler(OnModifyHeroKuafuAttr);
                    }
                }
            }

            {
                Apollo.ApolloNetworkService network = Apollo.ApolloNetworkService.Instance;
                if (null != network)
                {
                    network.NetworkChangedEvent -= _OnNetworkStateChanged;
                }
            }
            CyteTia.Framework.GameKernel.m_EventOnApplicationPause.UnregisterHandler(OnApplicationPause);

            // Stops music playback before the room is left.
            MusicListMgr.Instance.Stop();

            // API type 2 uses the big room calls. Any other type quits the current room, and only
            // when its id is positive.
            if (m_byRoomAPIType == 2)
            {
                m_ApolloVoiceSDK._QuitBigRoom();
            }
            else if(0<m_lRoomID)
            {
                m_ApolloVoiceSDK._QuitRoom(m_lRoomID,m_sMemberID, m_strOpenID);
            }
            // Drops the member list and the free-flow address map so nothing from this session
            // remains.
            _ClearRealtimeVoiceMemberInfoList();
            m_MllAddrDict.Clear();
        }

        /// <summary>
        /// Runs each frame. Once REPORT_LOST_RATE_INTERVAL (60 s) has passed since the last report,
        /// it sends the SDK loss rate multiplied by 1000000 and rounded, so 0.0025 becomes 2500,
        /// and adds an anchor quality report when isAnchor is true.
        /// </summary>
        public void Update()
        {
            // The report time advances only when ReportService exists, so without it this check
            // passes again on the next frame.
            if((Time.time - m_LastReportLostReteTime) > REPORT_LOST_RATE_INTERVAL)
            {
                ReportService report = ReportService.GetInstance();
                if( report != null)
                {
                    int lostRateInPercent = Mathf.RoundToInt(1000000 * apolloVoiceSdk._GetLostRate());
                    
                    // The segments go through the report system's service, while Report and
                    // ReportQos are called on the ReportService singleton fetched above.
                    IReportSystem reportSys = (IReportSystem)CyteTia.Framework.GameKernel.Get(EServiceType.ReportSys);
                    ReportService rs = reportSys.GetReportService();
                    if(rs != null)
                    {
                        rs.AddReportSeg(eReportEvent.CyteTia_ApolloVoice_LostRate, "OpenID", ApolloManager.TDIR_OPEN_ID.ToString());
                        rs.AddReportSeg(eReportEvent.CyteTia_ApolloVoice_LostRate, "WorldID", EnterGameData.m_ZoneId.ToString());
                        rs.AddReportSeg(eReportEvent.CyteTia_ApolloVoice_LostRate, "LostRate", lostRateInPercent.ToString());
                        report.Report(eReportEvent.CyteTia_ApolloVoice_LostRate, true);
                        // Anchors also report ping to the game server, client IP and the same loss
                        // value.
                        if(isAnchor)
                        {
                            rs.AddReportSeg(eReportEvent.CyteTia_Anchor_Info, "OpenID", ApolloManager.TDIR_OPEN_ID.ToString());
                            rs.AddReportSeg(eReportEvent.CyteTia_Anchor_Info, "WorldID", EnterGameData.m_ZoneId.ToString());
                            rs.AddReportSeg(eReportEvent.CyteTia_Anchor_Info, "NetworkPing", CyteTia.Framework.Singleton<NetworkSys>.Instance.GetSendTimeOffsetmSec(eYlmConnectorType.GameSvr).ToString());
                            rs.AddReportSeg(eReportEvent.CyteTia_Anchor_Info, "ClientIP", NetworkUtility.GetClientIP());
                            rs.AddReportSeg(eReportEvent.CyteTia_Anchor_Info, "LostRate", lostRateInPercent.ToString());
                            report.ReportQos(eReportEvent.CyteTia_Anchor_Info);
                        }
                    }
                    m_LastReportLostReteTime = Time.time;
                }
            }

            // MusicListMgr.Update runs only when at least UPDATE_INTERVAL has passed since
            // m_LastUpdateTime.
            if ((Time.time - m_LastUpdateTime) < UPDATE_INTERVAL)
                return;
            MusicListMgr.Instance.Update();
        }

        public CyteTia.Framework.eServiceState GetServiceState()
        {
            return m_eServiceState;
        }

        public IApolloVoice apolloVoiceSdk
        {
            get 
            {
                return m_ApolloVoiceSDK;
            }
        }

        /// <summary>
        /// Plays the start sound, switches the SDK to offline mode and tests the mic. A non-zero
        /// test result shows an OK message box and returns false without recording, and the SDK
        /// stays in offline mode. Returns true only when _StartRecord returns 0.
        /// </summary>
        public bool StartRecord(string strFullPath)
        {
            int res = -1;

            CyteTia.Framework.Singleton<AudioManager>.Instance.PlayEvent((int)ENUM_SOUND_NAME.UI_SOUND_MICRO_START);
            _SetOfflineVoiceMode();

            res = m_ApolloVoiceSDK._TestMic();
            if (res != 0)
            {
                CyteTia.Framework.Singleton<UISys>.Instance.NotifyMessage(ENMMessageBoxType.OK, "您沒有開啓錄音權限！");
                return false;
            }

            res = m_ApolloVoiceSDK._StartRecord(strFullPath);
            return (res == 0) ? true : false;
        }

        /// <summary>
        /// Stops recording and, if the SDK upload state is 0, either starts the upload (bAutoSend)
        /// or goes straight back to realtime mode. Returns false when the upload state is non-zero
        /// or the send call fails; in that case nothing is queued and the SDK stays in offline
        /// mode.
        /// </summary>
        public bool StopRecord(string strFullPath, uint uVoiceChannelType, byte[] szTargetName, ulong ullTargetRoleID, byte byOfflineEntranceType, bool bAutoSend = true)
        {
            bool bRet = false;
            int res = 1;

            CyteTia.Framework.Singleton<AudioManager>.Instance.PlayEvent((int)ENUM_SOUND_NAME.UI_SOUND_MICRO_STOP);
            // The stop result is overwritten by the upload state check, so only that state decides
            // what follows.
            res = m_ApolloVoiceSDK._StopRecord(false);

            res = m_ApolloVoiceSDK._GetVoiceUploadState();
            if (res == 0)
            {
                if (bAutoSend)
                {
                    res = m_ApolloVoiceSDK._SendRecFile(strFullPath);
                    if (res == 0)
                    {
                        // Saves the destination for UpdateUploading. Integer division turns the
                        // 60000 ms timeout into a 60 s countdown.
                        m_bBeginUploadVoiceFile = true;
                        m_bUploadVoiceFileSucceed = false;
                        m_uCurrentVoiceChannelType = uVoiceChannelType;
                        m_szCurrentTargetName = szTargetName;
                        m_ullCurrentTargetRoleID = ullTargetRoleID;
                        m_byCurrentOfflineEntranceType = byOfflineEntranceType;
                        m_fUploadVoiceFileCountdown = m_nOfflineVoiceTimeOut / 1000;
                        bRet = true;
                    }
                }
                else
                {
                    // With bAutoSend false the recording is kept local and realtime mode is
                    // restored at once.
                    _SetRealtimeVoiceMode();
                    bRet = true;
                }
            }
            return bRet;
        }

        /// <summary>
        /// Polled per frame while a message uploads. Does nothing unless an upload is in progress
        /// and byOfflineEntranceType equals the one given to StopRecord, so a caller with a
        /// different entrance type never completes or times out this upload.
        /// </summary>
        public void UpdateUploading(string strFullPath, byte byOfflineEntranceType)
        {
            if ((m_bBeginUploadVoiceFile == true) && (m_bUploadVoiceFileSucceed == false) && (m_byCurrentOfflineEntranceType == byOfflineEntranceType))
            {
                // Upload state 0 is taken as the upload having finished.
                int res = m_ApolloVoiceSDK._GetVoiceUploadState();
                if (res == 0)
                {
                    // The upload counts as finished even when _GetFileID fails, but only a
                    // successful read sends the speak request and restores realtime mode.
                    res = m_ApolloVoiceSDK._GetFileID(m_szFileID);
                    if (res == 0)
                    {
                        float fOfflineVoiceFileTime = m_ApolloVoiceSDK._GetOfflineFileTime();
                        // Durations at or below one second become 1.0, so the ceiling in
                        // _RequestVoipSpeak never sends zero; 0.4 s is sent as 1.
                        if (fOfflineVoiceFileTime <= 1.0f)
                            fOfflineVoiceFileTime = 1.0f;
                        _RequestVoipSpeak(m_uCurrentVoiceChannelType, m_szCurrentTargetName, m_ullCurrentTargetRoleID, m_szFileID,
                                                fOfflineVoiceFileTime);
                        _SetRealtimeVoiceMode();
                    }
                    m_bBeginUploadVoiceFile = false;
                    m_bUploadVoiceFileSucceed = true;
                }

                // Timeout path: the countdown drops by deltaTime from 60, and once it goes below
                // zero the upload is abandoned and realtime mode restored. It runs in the same
                // call as the completion check, after it.
                if (m_fUploadVoiceFileCountdown > 0.0f)
                {
                    m_fUploadVoiceFileCountdown -= Time.deltaTime;
                    if (m_fUploadVoiceFileCountdown < 0.0f)
                    {
                        m_bBeginUploadVoiceFile = false;
                        m_bUploadVoiceFileSucceed = false;
                        m_fUploadVoiceFileCountdown = 0.0f;
                        _SetRealtimeVoiceMode();
                    }
                }
            }
        }

        /// <summary>
        /// Switches to offline mode and starts a download when the SDK download state is 0. On
        /// success it marks the message as downloading and starts a 60 s countdown; otherwise it
        /// returns false and leaves offline mode set.
        /// </summary>
        public bool DownloadVoiceFile(string strFullPath, string strFileID)
        {
            bool bRet = false;
            int res = 1;
            _SetOfflineVoiceMode();

            res = m_ApolloVoiceSDK._GetVoiceDownloadState();
            if (res == 0)
            {
                res = m_ApolloVoiceSDK._DownloadVoiceFile(strFullPath, strFileID, false);
                if (res == 0)
                {
                    m_bBeginDownloadVoiceFile = true;
                    m_bDownloadVoiceFileSucceed = false;
                    m_CurrentOfflineVoicePlayStata = OfflineVoicePlayStata.Offline_Voice_Downloading;
                    m_fDownloadVoiceFileCountdown = m_nOfflineVoiceTimeOut / 1000;
                    bRet = true;
                }
            }
            return bRet;
        }

        /// <summary>
        /// Polled until the download ends. Returns true only on the call that sees download state
        /// 0, which sets side-chain volume to 95 and starts playback. A timeout marks playback
        /// finished and returns to realtime mode instead.
        /// </summary>
        public bool UpdateDownloading(string strFullPath)
        {
            bool ret = false;
            if ((m_bBeginDownloadVoiceFile == true) && (m_bDownloadVoiceFileSucceed == false))
            {
                int res = m_ApolloVoiceSDK._GetVoiceDownloadState();
                if (res == 0)
                {
                    CyteTia.Framework.Singleton<AudioManager>.Instance.SetSideChainVolume(95);
                    _PlayVoiceRecord(strFullPath);
                    m_bBeginDownloadVoiceFile = false;
                    m_bDownloadVoiceFileSucceed = true;
                    m_CurrentOfflineVoicePlayStata = OfflineVoicePlayStata.Offline_Voice_Playing;
                    ret = true;
                }

                if (m_fDownloadVoiceFileCountdown > 0.0f)
                {
                    m_fDownloadVoiceFileCountdown -= Time.deltaTime;
                    if (m_fDownloadVoiceFileCountdown < 0.0f)
                    {
                        m_bBeginDownloadVoiceFile = false;
                        m_bDownloadVoiceFileSucceed = false;
                        m_fDownloadVoiceFileCountdown = 0.0f;
                        m_CurrentOfflineVoicePlayStata = OfflineVoicePlayStata.Offline_Voice_PlayFinished;
                        _SetRealtimeVoiceMode();
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Polled during playback. When the SDK play state becomes 0 it marks playback finished,
        /// returns to realtime mode and sets side-chain volume back to 0; returns true only on that
        /// call.
        /// </summary>
        public bool UpdateOfflineVoicePlayState()
        {
            bool ret = false;
            if (m_bBeginPlayVoiceFile)
            {
                int state = m_ApolloVoiceSDK._GetPlayFileState();
                if (state == 0)
                {
                    m_bBeginPlayVoiceFile = false;
                    m_CurrentOfflineVoicePlayStata = OfflineVoicePlayStata.Offline_Voice_PlayFinished;
                    _SetRealtimeVoiceMode();
                    CyteTia.Framework.Singleton<AudioManager>.Instance.SetSideChainVolume(0);
                    ret = true;
                }
            }

            return ret;
        }

        /// <summary>
        /// Polled after _RealtimeVoiceJoinRoom. Reads the big-room or normal join result depending
        /// on the API type. Result 51 ends the wait as joined and opens the speaker, recording it
        /// as open only if that call returns 0. Separately, more than JOIN_ROOM_TIMEOUT seconds
        /// since the join call ends the wait as failed.
        /// </summary>
        public void CheckingJoinRoomState()
        {
            if (m_bBeginJoinRoom && !m_bJoinRoomSucceed)
            {
                int res = -1;
                if (m_byRoomAPIType == 2)
                {
                    res = m_ApolloVoiceSDK._GetJoinRoomBigResult();
                }
                else
                {
                    res = m_ApolloVoiceSDK._GetJoinRoomResult();
                }
                
                if (res == 51)
                {
                    res = m_ApolloVoiceSDK._OpenSpeaker();
                    if (res == 0)
                    {
                        m_bOpenSpeaker = true;
                    }
                    m_bBeginJoinRoom = false;
                    m_bJoinRoomSucceed = true;
                }

                if ((Time.time - m_fBeginJoinRoomTime) > JOIN_ROOM_TIMEOUT)
                {
                    m_bBeginJoinRoom = false;
                    m_bJoinRoomSucceed = false;
                }
            }
        }

        /// <summary>
        /// Fills memberState through the SDK and returns its result, which GetCurrSpeakerName
        /// treats as the member count.
        /// </summary>
        public int GetRealtimeVoiceMemberState(int[] memberState)
        {
            int res = -1;
            res = m_ApolloVoiceSDK._GetMemberState(memberState);
            return res;
        }

        /// <summary>
        /// Returns the name of the first member whose state is positive, or an empty string when
        /// the count is zero or negative or no state is positive.
        /// </summary>
        public string GetCurrSpeakerName()
        {
            int[] memberStateArray = new int[32];
            int memberCount = GetRealtimeVoiceMemberState(memberStateArray);
            if (memberCount > 0)
            {
                // Entries are read in pairs, the even slot as member id and the next as its state.
                // With count 3 and [5,0,7,1,...], pair (5,0) is skipped and member 7's name is
                // returned. The bound check stops at 16 pairs for the 32-slot array.
                for (int i = 0; i < memberCount * 2; i += 2)
                {
                    if ((i < memberStateArray.Length - 1) && (memberStateArray[i + 1] > 0))
                    {
                        // Can return null when the id is not in the member list, unlike the empty
                        // string returned when no one qualifies.
                        return GetRealtimeVoiceMemberNameByMemberID(memberStateArray[i]);
                    }
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Clamps the input to 0..100 and then doubles it for the SDK.
        /// </summary>
        public void SetSpeakerVolume(int nVol)
        {
            if (nVol < 0)
            {
                nVol = 0;
            }
            if (nVol > 100)
            {
                nVol = 100;
            }

            // The result lies in 0..200: 70 becomes 140, -5 becomes 0, and 150 becomes 200.
            nVol = 2 * nVol;
            m_ApolloVoiceSDK._SetSpeakerVolume(nVol);
        }
        /// <summary>
        /// Mic state as requested through Open and CloseRealtimeVoiceMicrophone. Unlike
        /// m_bOpenMicrophone, pausing does not change it, so the join path uses it to reopen the
        /// mic.
        /// </summary>
        bool m_IsMicOpened = false;
        public bool IsMicOpened { get { return m_IsMicOpened; } }
        /// <summary>
        /// In the COUNTRY room the server is told first when bNotifySvr is true, whatever the local
        /// result turns out to be. The audio manager is switched on before the SDK call, and the
        /// flags and hint text change only when _OpenMic returns 0.
        /// </summary>
        public bool OpenRealtimeVoiceMicrophone(bool bNotifySvr = true)
        {
            if (realtimeVoiceRoomType == net.ENMVoiceRoomType.ENM_VOICE_ROOM_TYPE_COUNTRY)
            {
                if (bNotifySvr)
                {
                    RequestCountryVoiceRoomOpenMic();
                }
            }

            bool bRet = false;
            CyteTia.Framework.Singleton<AudioManager>.Instance.SetAVoiceRealTimeOn(true);
            int res = m_ApolloVoiceSDK._OpenMic();
            if (res == 0)
            {
                m_bOpenMicrophone = true;
                IGameTextManager gameTxtMgr = (IGameTextManager)CyteTia.Framework.GameKernel.Get(EServiceType.GameTextManager);
                if (gameTxtMgr != null)
                {
                    gameTxtMgr.ShowGameText(ENMGameTextID.TEXTID_REALTIME_VOICE_OPEN_MICROPHONE);
                }
                bRet = true;
                m_IsMicOpened = true;
            }
            return bRet;
        }

        /// <summary>
        /// Notifies the server under the same rule as opening. Always stops the music list; the
        /// flags and optional hint change only when _CloseMic returns 0.
        /// </summary>
        public bool CloseRealtimeVoiceMicrophone(bool bShowHintText = false, bool bNotifySvr = true)
        {
            if (realtimeVoiceRoomType == net.ENMVoiceRoomType.ENM_VOICE_ROOM_TYPE_COUNTRY)
            {
                if (bNotifySvr)
                {
                    RequestCountryVoiceRoomCloseMic();
                }
            }

            MusicListMgr.Instance.Stop();

            bool bRet = false;
            CyteTia.Framework.Singleton<AudioManager>.Instance.SetAVoiceRealTimeOn(false);
            int res = m_ApolloVoiceSDK._CloseMic();
            if (res == 0)
            {
                m_bOpenMicrophone = false;
                if (bShowHintText)
                {
                    IGameTextManager gameTxtMgr = (IGameTextManager)CyteTia.Framework.GameKernel.Get(EServiceType.GameTextManager);
                    if (gameTxtMgr != null)
                    {
                        gameTxtMgr.ShowGameText(ENMGameTextID.TEXTID_REALTIME_VOICE_CLOSE_MICROPHONE);
                    }
                }
                bRet = true;
                m_IsMicOpened = false;
            }
            return bRet;
        }

        /// <summary>
        /// True when no playback has started or the last one finished or timed out; false while a
        /// message is downloading or playing.
        /// </summary>
        public bool IsOfflineVoicePlayFinished()
        {
            bool res = false;
            if (m_CurrentOfflineVoicePlayStata == OfflineVoicePlayStata.Offline_Voice_Play_Unstart ||
                m_CurrentOfflineVoicePlayStata == OfflineVoicePlayStata.Offline_Voice_PlayFinished)
            {
                res = true;
            }
            return res;
        }

        /// <summary>
        /// Setting always clears the member list and raises the room type event, even when the
        /// value is the same. A hint is then shown for the entered room: COUNTRY shows none while
        /// IsInKuaFuState returns true, and types without a case pass TEXTID_INVALID to
        /// ShowGameText.
        /// </summary>
        public net.ENMVoiceRoomType realtimeVoiceRoomType
        {
            get { return m_CurRealtimeVoiceRoomType; }
            set {
                
                m_CurRealtimeVoiceRoomType = value;
                m_listRealtimeVoiceRoomMemberInfo.Clear();
                if (m_RoomTypeChangedHandler != null)
                {
                    m_RoomTypeChangedHandler(m_CurRealtimeVoiceRoomType);
                }

                ENMGameTextID txtID = ENMGameTextID.TEXTID_INVALID;
                IGameTextManager gameTxtMgr = (IGameTextManager)CyteTia.Framework.GameKernel.Get(EServiceType.GameTextManager);
                if (gameTxtMgr != null)
                {
                    switch (m_CurRealtimeVoiceRoomType)
                    {
                        case net.ENMVoiceRoomType.ENM_VOICE_ROOM_TYPE_COUNTRY:
                            {
                                bool kuafuState = false;
                                ISavageAssaultSys kuafuSys = CyteTia.Framework.GameKernel.Get<ISavageAssaultSys>(EServiceType.SavageAssault);
                                if(kuafuSys!=null)
                                {
                                    kuafuState = kuafuSys.IsInKuaFuState(null);
                                }
                                if(!kuafuState)
                                {
                                    txtID = ENMGameTextID.TEXTID_VOICE_ENTER_ROOM_COUNTRY;
                                }
                                
                            }
                            break;
                        case net.ENMVoiceRoomType.ENM_VOICE_ROOM_TYPE_FAMILY:
                            txtID = ENMGameTextID.TEXTID_VOICE_ENTER_ROOM_FAMILY;
                            break;
                        case net.ENMVoiceRoomType.ENM_VOICE_ROOM_TYPE_TEAM:
                            txtID = ENMGameTextID.TEXTID_VOICE_ENTER_ROOM_TEAM;
                            break;
                        case net.ENMVoiceRoomType.ENM_VOICE_ROOM_TYPE_BEAUTY:
                            txtID = ENMGameTextID.TEXTID_VOICE_ENTER_ROOM_BEAUTY;
                            break;
                        case net.ENMVoiceRoomType.ENM_VOICE_ROOM_TYPE_SILENCE:
                            txtID = ENMGameTextID.TEXTID_VOICE_ENTER_ROOM_MUTE;
                            break;
                        case net.ENMVoiceRoomType.ENM_VOICE_ROOM_TYPE_XIYAN:
                            txtID = ENMGameTextID.TEXTID_XIYAN_ROOM_NAME;
                            break;
                        default:
                            break;
                    }
                    gameTxtMgr.ShowGameText(txtID);
                }

            }
        }

        /// <summary>
        /// Raises the event only when the value actually changes; the family, Xiyan and big-battle
        /// rights below follow the same pattern.
        /// </summary>
        public bool hasCountryVoiceRoomRight
        {
            get { return m_bHasCountryVoiceRoomRight; }
            set 
            {
                bool bOldVal = m_bHasCountryVoiceRoomRight;
                m_bHasCountryVoiceRoomRight = value;
                if (m_bHasCountryVoiceRoomRight != bOldVal)
                {
                    if (m_CountryRoomRightHandler != null)
                    {
                        m_CountryRoomRightHandler(m_bHasCountryVoiceRoomRight);
                    }
                }
            }
        }

        public bool hasFamilyVoiceRoomRight
        {
            get { return m_bHasFamilyVoiceRoomRight; }
            set 
            {
                bool bOldVal = m_bHasFamilyVoiceRoomRight;
                m_bHasFamilyVoiceRoomRight = value;
                if (m_bHasFamilyVoiceRoomRight != bOldVal)
                {
                    if (m_FamilyRoomRightHandler != null)
                    {
                        m_FamilyRoomRightHandler(m_bHasFamilyVoiceRoomRight);
                    }
                }
            }
        }

        public bool hasXiyanVoiceRoomRight
        {
            get { return m_bHasXiyanVoiceRoomRight; }
            set
            {
                bool bOldVal = m_bHasXiyanVoiceRoomRight;
                m_bHasXiyanVoiceRoomRight = value;
                if (m_bHasXiyanVoiceRoomRight != bOldVal)
                {
                    if (m_XiyanRoomRightHandler != null)
                    {
                        m_XiyanRoomRightHandler(m_bHasXiyanVoiceRoomRight);
                    }
                }
            }
        }

        public bool hasBigBattleVoiceRoomRight
        {
            get { return m_bHasBigBattleVoiceRoomRight; }
            set
            {
                bool bOldVal = m_bHasBigBattleVoiceRoomRight;
                m_bHasBigBattleVoiceRoomRight = value;
                if (m_bHasBigBattleVoiceRoomRight != bOldVal)
                {
                    if (m_BigBattleRoomRightHandler != null)
                    {
                        m_BigBattleRoomRightHandler(m_bHasBigBattleVoiceRoomRight);
                    }
                }
            }
        }

        /// <summary>
        /// Unlike the right properties, raises its event on every assignment, changed or not.
        /// Update reads it to add anchor reports.
        /// </summary>
        public bool isAnchor
        {
            get { return m_bIsAnchor; }
            set
            {
                m_bIsAnchor = value;
                if (m_IsAnchorHandler != null)
                {
                    m_IsAnchorHandler(m_bIsAnchor);
                }
            }
        }

        /// <summary>
        /// Starts true; _OnNotifyVoiceRoomMicStatus sets it from each mic status notification.
        /// </summary>
        bool m_bHasFamilyMicroRight = true;
        public bool hasFamilyMicroRight { get { return m_bHasFamilyMicroRight;  } }

        /// <summary>
        /// Cached room model, starting as FREEDOM and changed only by _OnResGetVoiceRoomModel.
        /// </summary>
        net.ENMVoiceRoomModel m_FamilyRoomModel = net.ENMVoiceRoomModel.ENM_VOICE_ROOM_MODEL_FREEDOM;
        public net.ENMVoiceRoomModel familyRoomModel { get { return m_FamilyRoomModel; } }

        /// <summary>
        /// Linear search of the member list by member id; returns null when nothing matches.
        /// </summary>
        public string GetRealtimeVoiceMemberNameByMemberID(int nMemberID)
        {
            string roleName = null;
            for (int i = 0; i < m_listRealtimeVoiceRoomMemberInfo.Count; ++i)
            {
                if (m_listRealtimeVoiceRoomMemberInfo[i].m_dwMemberID == nMemberID)
                {
                    roleName = m_listRealtimeVoiceRoomMemberInfo[i].m_strRoleName;
                    break;
                }
            }
            return roleName;
        }

        /// <summary>
        /// Sends only the request; no local state changes here.
        /// </summary>
        public void RequestChangeVoiceRoom(net.ENMVoiceRoomType realtimeVoiceRoomType)
        {
            net.CSPKG msg = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_REQ_CHANGE_VOICE_ROOM, 0);
            msg.stBody.stCSReqChangeVoiceRoom.bRoomType = (byte)realtimeVoiceRoomType;
            CyteTia.Framework.Singleton<NetworkSys>.Instance.SendCSMsg(ref msg, eYlmConnectorType.GameSvr);
        }
        /// <summary>
        /// Sent by OpenRealtimeVoiceMicrophone in the COUNTRY room; the close request below pairs
        /// with CloseRealtimeVoiceMicrophone.
        /// </summary>
        public void RequestCountryVoiceRoomOpenMic()
        {
            net.CSPKG msg = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_REQ_COUNTRY_VOICE_ROOM_OPEN_MIC, 0);
            CyteTia.Framework.Singleton<NetworkSys>.Instance.SendCSMsg(ref msg, eYlmConnectorType.GameSvr);
        }
        public void RequestCountryVoiceRoomCloseMic()
        {
            net.CSPKG msg = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_REQ_COUNTRY_VOICE_ROOM_CLOSE_MIC, 0);
            CyteTia.Framework.Singleton<NetworkSys>.Instance.SendCSMsg(ref msg, eYlmConnectorType.GameSvr);
        }
        public void ReqSummonVoiceRoom()
        {
            net.CSPKG msg = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_REQ_SUMMON_VOICE_ROOM, 0);
            CyteTia.Framework.Singleton<NetworkSys>.Instance.SendCSMsg(ref msg, eYlmConnectorType.GameSvr);
        }
        /// <summary>
        /// The reply comes back through _OnResGetSummonVoiceRoomCD and the
        /// m_OnResGetSummonVoiceRoomCD event.
        /// </summary>
        public void ReqGetSummonVoiceRoomCD()
        {
            net.CSPKG msg = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_REQ_GET_SUMMON_VOICE_ROOM_CD, 0);
            CyteTia.Framework.Singleton<NetworkSys>.Instance.SendCSMsg(ref msg, eYlmConnectorType.GameSvr);
        }
        /// <summary>
        /// Sends the model change and picks a hint by comparing with the cached model, which is not
        /// updated here and changes only when _OnResGetVoiceRoomModel arrives. Only FREEDOM and
        /// COMMANDER have hints.
        /// </summary>
        public void ReqChangeVoiceRoomModel(net.ENMVoiceRoomModel roomModel)
        {
            net.CSPKG msg = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_REQ_CHANGE_VOICE_ROOM_MODEL, 0);
            msg.stBody.stCSReqChangeVoiceRoomModel.bRoomModel = (byte)roomModel;
            CyteTia.Framework.Singleton<NetworkSys>.Instance.SendCSMsg(ref msg, eYlmConnectorType.GameSvr);

            if (familyRoomModel != roomModel)
            {
                IGameTextManager gameTxtMgr = CyteTia.Framework.GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager);
                if (gameTxtMgr != null)
                {
                    if (roomModel == net.ENMVoiceRoomModel.ENM_VOICE_ROOM_MODEL_FREEDOM)
                    {
                        gameTxtMgr.ShowGameText(ENMGameTextID.TEXTID_CHANGE_TO_FREE_MODEL);
                    }
                    else if (roomModel == net.ENMVoiceRoomModel.ENM_VOICE_ROOM_MODEL_COMMANDER)
                    {
                        gameTxtMgr.ShowGameText(ENMGameTextID.TEXTID_CHANGE_TO_COMMANDAR_MODEL);
                    }
                }
            }
        }
        public void ReqGetVoiceRoomModel()
        {
            net.CSPKG msg = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_REQ_GET_VOICE_ROOM_MODEL, 0);
            CyteTia.Framework.Singleton<NetworkSys>.Instance.SendCSMsg(ref msg, eYlmConnectorType.GameSvr);
        }
        /// <summary>
        /// The keyword is sent as UTF-8 together with the page number and page size; results come
        /// back through _OnResSearchQQMusic.
        /// </summary>
        public void ReqSearchQQMusic(string keyWord, uint page, uint numPerPage)
        {
            net.CSPKG msg = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_REQ_SEARCH_QQMUSIC, 0);
            net.CSReqSearchQQMusic csReqSearchQQMusic = msg.stBody.stCSReqSearchQQMusic;
            csReqSearchQQMusic.szKeywords = StringUtility.StringToUTF8Bytes(keyWord);
            csReqSearchQQMusic.dwPage = page;
            csReqSearchQQMusic.dwNum = numPerPage;
            CyteTia.Framework.Singleton<NetworkSys>.Instance.SendCSMsg(ref msg, eYlmConnectorType.GameSvr);
        }
        /// <summary>
        /// The path must be set before playback starts, since the start call takes no argument.
        /// </summary>
        public void PlayBGMusic(string musicName)
        {
            m_ApolloVoiceSDK._SetBGMPath(musicName);
            m_ApolloVoiceSDK._StartBGMPlay();
        }
        public void StopBGMusic()
        {
            m_ApolloVoiceSDK._StopBGMPlay();
        }
        /// <summary>
        /// Applies the volume to the SDK and saves it under av_bg_vol, which GetBGMusicVol reads
        /// back with a default of 50.
        /// </summary>
        public void SetBGMusicVol(int vol)
        {
            m_ApolloVoiceSDK._SetBGMVol(vol);
            LocalSettings.Instance.SetInt("av_bg_vol", vol);
        }
        public int GetBGMusicVol()
        {
            int vol = LocalSettings.Instance.GetInt("av_bg_vol", 50);
            return vol;
        }
        /// <summary>
        /// The reply reaches the m_OnResGetQQMusicUrl event and MusicListMgr through
        /// _OnResGetQQMusicUrl.
        /// </summary>
        public void ReqGetQQMusicUrl(string songId)
        {
            net.CSPKG msg = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_REQ_GET_QQMUSIC_URL, 0);
            net.CSReqGetQQMusicUrl csReqGetQQMusicUrl = msg.stBody.stCSReqGetQQMusicUrl;
            csReqGetQQMusicUrl.szSongID = StringUtility.StringToUTF8Bytes(songId);
            CyteTia.Framework.Singleton<NetworkSys>.Instance.SendCSMsg(ref msg, eYlmConnectorType.GameSvr);
        }

        /// <summary>
        /// Repeats the join using the room data already stored from the last room info.
        /// </summary>
        public void RejoinRoom()
        {
            _RealtimeVoiceJoinRoom();
        }

        Dictionary<int, string[]> m_MllAddrDict = new Dictionary<int, string[]>();
        float m_LastUpdateTime = -1f;
        /// <summary>
        /// Latest radio schedule from the server, replaced whole by each notification.
        /// </summary>
        net.CSNotifyBeautyRoomRadioList m_CSNotifyBeautyRoomRadioList = null;
        /// <summary>
        /// Returns the first radio whose start and end times, both inclusive, contain the server's
        /// current second. Returns null before any list has arrived or when nothing matches; only
        /// the first nCnt entries are searched.
        /// </summary>
        public string GetCurRadioName()
        {
            double curTime = CyteTia.Framework.Singleton<NetworkSys>.Instance.GetServerSecond(eYlmConnectorType.GameSvr);
            if (m_CSNotifyBeautyRoomRadioList != null)
            {
                for (int i = 0; i < m_CSNotifyBeautyRoomRadioList.nCnt; ++i)
                {
                    if (curTime >= m_CSNotifyBeautyRoomRadioList.astRadioList[i].iStartTime && curTime <= m_CSNotifyBeautyRoomRadioList.astRadioList[i].iEndTime)
                    {
                        return StringUtility.UTF8BytesToString(ref m_CSNotifyBeautyRoomRadioList.astRadioList[i].szRadioName);
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Stores the server addresses and key from the notification and passes them to the SDK,
        /// the key first and then the service info with the offline timeout in milliseconds. Error
        /// results are ignored.
        /// </summary>
        protected void _OnNotifyVoipAuthKey(CSMsgResult result, net.CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
            {
                return;
            }

            m_uMainSvrUrl1 = msg.stBody.stCSNotifyVoipAuthKey.dwMainSvrUrl1;
            m_uMainSvrUrl2 = msg.stBody.stCSNotifyVoipAuthKey.dwMainSvrUrl2;
            m_uSlaveSvrUrl1 = msg.stBody.stCSNotifyVoipAuthKey.dwSlaveSvrUrl1;
            m_uSlaveSvrUrl2 = msg.stBody.stCSNotifyVoipAuthKey.dwSlaveSvrUrl2;
            m_uAuthKeyLen = msg.stBody.stCSNotifyVoipAuthKey.nAuthKeyLen;
            m_szAuthKey = new byte[m_uAuthKeyLen];
            m_szAuthKey = msg.stBody.stCSNotifyVoipAuthKey.szAuthKey;
            int res = 1;

            res = m_ApolloVoiceSDK._SetAuthkey(m_szAuthKey, m_uAuthKeyLen);

            res = m_ApolloVoiceSDK._SetServiceInfo((int)m_uMainSvrUrl1, (int)m_uMainSvrUrl2, (int)m_uSlaveSvrUrl1, (int)m_uSlaveSvrUrl2, 80, m_nOfflineVoiceTimeOut);
        }

        /// <summary>
        /// Rebuilds all join data from one notification, then joins at once and logs the current
        /// room type.
        /// </summary>
        protected void _OnNotifyVoiceRoomInfo(CSMsgResult result, net.CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
            {
                return;
            }

            m_MllAddrDict.Clear();
            net.CSNotifyVoiceRoomInfo csNotifyVoiceRoomInfo = msg.stBody.stCSNotifyVoiceRoomInfo;

            // The previous ids are kept so _RealtimeVoiceJoinRoom can quit the old normal room
            // before joining the new one.
            m_OldRoomId = m_lRoomID;
            m_OldMemberId = m_sMemberID;

            m_lRoomID = (Int64)csNotifyVoiceRoomInfo.ullRoomID;
            m_lRoomKey = (Int64)csNotifyVoiceRoomInfo.ullRoomKey;
            m_sMemberID = (Int16)csNotifyVoiceRoomInfo.dwMemberID;

            m_byRoomAPIType = csNotifyVoiceRoomInfo.bAPIType;
            if (m_byRoomAPIType == 2)
            {
                // The big-room access string is decoded with the platform default encoding.
                m_strBigRoomAccess = System.Text.Encoding.Default.GetString(csNotifyVoiceRoomInfo.szAccessStr);
                m_nRealtimeVoiceRoleType = csNotifyVoiceRoomInfo.bVoiceRole;
                m_uBusinessID = csNotifyVoiceRoomInfo.dwBusinessID;
            }
            else
            {
                string[] arrAccessStr = new string[csNotifyVoiceRoomInfo.bAccessIPCnt];
                for (int i = 0; i < csNotifyVoiceRoomInfo.bAccessIPCnt; ++i)
                {
                    uint ip = csNotifyVoiceRoomInfo.aAccessIPList[i];
                    uint ipNToH = (uint)IPAddress.NetworkToHostOrder((int)ip);
                    arrAccessStr[i] = "udp://" + IPAddress.Parse(ipNToH.ToString()).ToString() + ":" + csNotifyVoiceRoomInfo.aAccessPortList[i];
                }

                // Only the first three addresses are kept, and url fields beyond the number
                // received keep their earlier values.
                if (arrAccessStr.Length >= 1)
                {
                    m_strUrl1 = arrAccessStr[0];
                    if (arrAccessStr.Length >= 2)
                    {
                        m_strUrl2 = arrAccessStr[1];
                        if (arrAccessStr.Length >= 3)
                        {
                            m_strUrl3 = arrAccessStr[2];
                        }
                    }
                }
            }

            // Free-flow addresses are grouped by iIspType, built the same way as above. A repeated
            // iIspType within one message would make Dictionary.Add throw.
            if (csNotifyVoiceRoomInfo.iFreeFlowIspCount > 0)
            {
                for (int i = 0; i < csNotifyVoiceRoomInfo.iFreeFlowIspCount; ++i)
                {
                    net.CSVoiceRoomIspInfo arrData = csNotifyVoiceRoomInfo.astIspInfo[i];
                    string[] arrAddrs = new string[arrData.iAddressCount];
                    for (int j = 0; j < arrData.iAddressCount; ++j)
                    {
                        uint ip = arrData.astAddress[j].dwIP;
                        uint ipNToH = (uint)IPAddress.NetworkToHostOrder((int)ip);
                        arrAddrs[j] = "udp://" + IPAddress.Parse(ipNToH.ToString()).ToString() + ":" + arrData.astAddress[j].wPort;
                    }
                    m_MllAddrDict.Add(arrData.iIspType, arrAddrs);
                }
            }

            // Joins right away with the new data; CheckingJoinRoomState must then be polled to
            // finish the join.
            _RealtimeVoiceJoinRoom();
            ReportService.GetInstance().ReportLog("ChangeVoiceRoom: " + realtimeVoiceRoomType);
        }

        /// <summary>
        /// Replaces the member list with the notification's bMemberCnt entries. A name that appears
        /// twice updates a single entry, so the later role and member ids win.
        /// </summary>
        protected void _OnNotifyVoiceRoomMemberList(CSMsgResult result, net.CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
            {
                return;
            }

            _ClearRealtimeVoiceMemberInfoList();

            for (int i = 0; i < msg.stBody.stCSNotifyVoiceRoomMemberList.bMemberCnt; ++i)
            {
                string roleName = StringUtility.UTF8BytesToString(ref msg.stBody.stCSNotifyVoiceRoomMemberList.astMemberList[i].szRoleName);
                RealtimeVoiceMemberInfo memInfo;
                if (!_TryGetMemberByName(roleName, out memInfo))
                {
                    memInfo = new RealtimeVoiceMemberInfo();
                    m_listRealtimeVoiceRoomMemberInfo.Add(memInfo);
                }

                memInfo.m_ullRoleID = msg.stBody.stCSNotifyVoiceRoomMemberList.astMemberList[i].ullRoleID;
                memInfo.m_strRoleName = roleName;
                memInfo.m_dwMemberID = msg.stBody.stCSNotifyVoiceRoomMemberList.astMemberList[i].dwMemberID;
            }
        }

        /// <summary>
        /// Adds one member, or refreshes in place the entry with the same name.
        /// </summary>
        protected void _OnNotifyVoiceRoomAddMember(CSMsgResult result, net.CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
            {
                return;
            }

            string roleName = StringUtility.UTF8BytesToString(ref msg.stBody.stCSNotifyVoiceRoomAddMember.szRoleName);
            RealtimeVoiceMemberInfo memInfo;
            if (!_TryGetMemberByName(roleName, out memInfo))
            {
                memInfo = new RealtimeVoiceMemberInfo();
                m_listRealtimeVoiceRoomMemberInfo.Add(memInfo);
            }

            memInfo.m_ullRoleID = msg.stBody.stCSNotifyVoiceRoomAddMember.ullRoleID;
            memInfo.m_strRoleName = roleName;
            memInfo.m_dwMemberID = msg.stBody.stCSNotifyVoiceRoomAddMember.dwMemberID;
        }

        /// <summary>
        /// Leaves using the room and member ids carried in the message rather than the stored ones;
        /// the big-room call takes no ids. The realtime voice console UI is destroyed on either
        /// path.
        /// </summary>
        protected void _OnNotifyLeaveVoiceRoom(CSMsgResult result, net.CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
            {
                return;
            }

            Int64 roomID = (Int64)msg.stBody.stCSNotifyLeaveVoiceRoom.ullRoomID;
            Int16 memberID = (Int16)msg.stBody.stCSNotifyLeaveVoiceRoom.dwMemberID;

            if (m_byRoomAPIType == 2)
            {
                m_ApolloVoiceSDK._QuitBigRoom();
            }
            else
            {
                m_ApolloVoiceSDK._QuitRoom(roomID, memberID, m_strOpenID);
            }
            
            IUISys uiMgr = CyteTia.Framework.GameKernel.Get<IUISys>(EServiceType.UISys);
            if(uiMgr != null)
            {
                uiMgr.DestroyUI(UIID.UIID_RealtimeVoice_Console, false);
            }
        }

        /// <summary>
        /// Only iResult 0 raises the event, passing the remaining seconds.
        /// </summary>
        protected void _OnResGetSummonVoiceRoomCD(CSMsgResult result, net.CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
            {
                return;
            }

            net.CSResGetSummonVoiceRoomCD csResGetSummonVoiceRoomCD = msg.stBody.stCSResGetSummonVoiceRoomCD;
            if (csResGetSummonVoiceRoomCD.iResult == 0)
            {
                if(m_SummonVoiceRoomCDHandler!=null)
                {
                    m_SummonVoiceRoomCDHandler(csResGetSummonVoiceRoomCD.iRemainSec);
                }
            }
        }

        
        /// <summary>
        /// Status 0 grants the family mic right and any other value removes it. The raw status is
        /// also cast to the enum and forwarded to subscribers.
        /// </summary>
        protected void _OnNotifyVoiceRoomMicStatus(CSMsgResult result, net.CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
            {
                return;
            }

            net.CSNotifyVoiceRoomMicStatus data = msg.stBody.stCSNotifyVoiceRoomMicStatus;
            if (data.bStatus == 0)
            {
                m_bHasFamilyMicroRight = true;
            }
            else
            {
                m_bHasFamilyMicroRight = false;
            }
            if (m_VoiceRoomMicStatusHandler != null)
            {
                m_VoiceRoomMicStatusHandler((net.ENMVoiceRoomMicStatus)data.bStatus);
            }
        }

        /// <summary>
        /// Updates the cached model before raising the event, so handlers reading familyRoomModel
        /// see the new value.
        /// </summary>
        protected void _OnResGetVoiceRoomModel(CSMsgResult result, net.CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
            {
                return;
            }

            net.CSResGetVoiceRoomModel csResGetVoiceRoomModel = msg.stBody.stCSResGetVoiceRoomModel;
            m_FamilyRoomModel = (net.ENMVoiceRoomModel)csResGetVoiceRoomModel.bRoomModel;
            if (m_VoiceRoomModelHandler != null)
            {
                m_VoiceRoomModelHandler((net.ENMVoiceRoomModel)csResGetVoiceRoomModel.bRoomModel);
            }
        }

        protected void _OnResSearchQQMusic(CSMsgResult result, net.CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
            {
                return;
            }

            net.CSResSearchQQMusic csResSearchQQMusic = msg.stBody.stCSResSearchQQMusic;
            if (m_SearchQQMusicHandler != null)
            {
                m_SearchQQMusicHandler(csResSearchQQMusic);
            }
        }

        /// <summary>
        /// Subscribers are notified first, then MusicListMgr gets the URL keyed by the song id
        /// decoded from the reply.
        /// </summary>
        protected void _OnResGetQQMusicUrl(CSMsgResult result, net.CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
            {
                return;
            }

            net.CSResGetQQMusicUrl csResGetQQMusicUrl = msg.stBody.stCSResGetQQMusicUrl;
            if (m_GetQQMusicUrlHandler != null)
            {
                m_GetQQMusicUrlHandler(csResGetQQMusicUrl);
            }

            MusicListMgr.Instance.SetDownloadUrl(StringUtility.UTF8BytesToString(ref csResGetQQMusicUrl.szSongID), csResGetQQMusicUrl);
        }

        /// <summary>
        /// Rejoins only when the game server connector exists, reports the GameSvr type, has a
        /// non-zero connected server id and free flow is in use. The join helpers then look up the
        /// address for the current free-flow type again.
        /// </summary>
        protected void _OnNetworkStateChanged(Apollo.NetworkState state)
        {
            IYlmConnector connector = CyteTia.Framework.Singleton<NetworkSys>.Instance.GetConnector(eYlmConnectorType.GameSvr);
            if (null == connector)
            {
                return;
            }

            if (eYlmConnectorType.GameSvr != connector.connectorType)
            {
                return;
            }

            if (0 == connector.connectedServerID)
            {
                return;
            }

            if (false == FreeFlowMgr.Instance.isUsingFreeFlow)
            {
                return;
            }

            _RealtimeVoiceJoinRoom();
        }

        /// <summary>
        /// Kept for GetCurRadioName.
        /// </summary>
        protected void _OnNotifyBeautyRoomRadioList(CSMsgResult result, net.CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
            {
                return;
            }

            m_CSNotifyBeautyRoomRadioList = msg.stBody.stCSNotifyBeautyRoomRadioList;
        }

        /// <summary>
        /// Pauses the SDK and closes the open devices on pause; resumes and reopens them on return.
        /// </summary>
        private void OnApplicationPause(bool pauseStatus)
        {
            if (pauseStatus == true)
            {
                m_ApolloVoiceSDK._Pause();

                // Saved before closing so resume restores what was open, even though closing
                // clears the live flags. If a close call fails its flag stays true.
                m_bOpenMicrophoneBeforeOnApplicationPause = m_bOpenMicrophone;
                m_bOpenSpeakerBeforeOnApplicationPause = m_bOpenSpeaker;
                if (m_bOpenMicrophone == true)
                {
                    CyteTia.Framework.Singleton<AudioManager>.Instance.SetAVoiceRealTimeOn(false);
                    int res = m_ApolloVoiceSDK._CloseMic();
                    if (res == 0)
                    {
                        m_bOpenMicrophone = false;
                    }
                }
                if (m_bOpenSpeaker == true)
                {
                    int res = m_ApolloVoiceSDK._CloseSpeaker();
                    if (res == 0)
                    {
                        m_bOpenSpeaker = false;
                    }
                }
            }
            else
            {
                // Only devices that were open at pause are reopened. m_IsMicOpened is not touched
                // in either direction.
                m_ApolloVoiceSDK._Resume();

                if (m_bOpenMicrophoneBeforeOnApplicationPause == true)
                {
                    CyteTia.Framework.Singleton<AudioManager>.Instance.SetAVoiceRealTimeOn(true);
                    int res = m_ApolloVoiceSDK._OpenMic();
                    if (res == 0)
                    {
                        m_bOpenMicrophone = true;
                    }
                }
                if (m_bOpenSpeakerBeforeOnApplicationPause == true)
                {
                    int res = m_ApolloVoiceSDK._OpenSpeaker();
                    if (res == 0)
                    {
                        m_bOpenSpeaker = true;
                    }
                }
            }
        }

        /// <summary>
        /// Builds the SDK wrapper, takes its IApolloVoice handle and creates the engine with the
        /// app id and open id. Only a 0 result marks success, sets realtime mode and turns SDK
        /// logging off.
        /// </summary>
        private void _CreateApolloVoiceEngine()
        {
            CApolloVoiceSys pApolloVoiceSys = new CApolloVoiceSys();
            if (pApolloVoiceSys != null)
            {
                pApolloVoiceSys.SysInitial();
                ReportService.GetInstance().ReportLog("ApolloVoice Initialized");
                m_ApolloVoiceSDK = pApolloVoiceSys.CallApolloVoiceSDK;
                if (m_ApolloVoiceSDK != null)
                {
                    int res = m_ApolloVoiceSDK._CreateApolloVoiceEngine(m_uQQAppId.ToString(), m_strOpenID);
                    if (res == 0)
                    {
                        m_bCreateApolloVoiceEngineSucceed = true;// 初始化成功
                        m_ApolloVoiceSDK._SetMode((int)ApolloVoiceMode.REALTIME_VOICE);
                        m_ApolloVoiceSDK._EnableLog(false);
                    }
                }
            }
        }

        /// <summary>
        /// Destroys the engine only when a handle exists and creation succeeded.
        /// </summary>
        private void _DestoryApolloVoiceEngine()
        {
            if (m_ApolloVoiceSDK != null && m_bCreateApolloVoiceEngineSucceed == true)
            {
                m_ApolloVoiceSDK._DestoryApolloVoiceEngine();
            }
        }

        /// <summary>
        /// Starts playback and sets m_bBeginPlayVoiceFile even when _PlayFile fails, so
        /// UpdateOfflineVoicePlayState keeps polling until the SDK reports state 0. Returns whether
        /// _PlayFile returned 0.
        /// </summary>
        public bool _PlayVoiceRecord(string strFullPath)
        {
            bool bRet = false;
            int res = 1;
            res = m_ApolloVoiceSDK._PlayFile(strFullPath);
            m_bBeginPlayVoiceFile = true;
            if (res == 0)
            {
                bRet = true;
            }
            return bRet;
        }

        /// <summary>
        /// Returns the SDK to realtime mode and then opens or closes the mic to match
        /// m_bOpenMicrophone, so the mic state from before offline use survives the switch.
        /// </summary>
        private void _SetRealtimeVoiceMode()
        {
            //下面这行不要乱加，当关闭和打开时间隔太短的时候，apollo偶尔会抛错
            //在apollo开启麦克风时，会播放语音（用以检测麦克风是否工作正常），也会抛错
            m_ApolloVoiceSDK._CloseMic();
            m_ApolloVoiceSDK._SetMode((int)ApolloVoiceMode.REALTIME_VOICE);
            if (m_bOpenMicrophone == true)
            {
                m_ApolloVoiceSDK._OpenMic();
            }
            else
            {
                m_ApolloVoiceSDK._CloseMic();
            }
        }

        /// <summary>
        /// Changes only the mode; mic and speaker flags are left as they are.
        /// </summary>
        private void _SetOfflineVoiceMode()
        {
            m_ApolloVoiceSDK._SetMode((int)ApolloVoiceMode.OFFLINE_VOICE);
        }

        private void _ClearRealtimeVoiceMemberInfoList()
        {
            m_listRealtimeVoiceRoomMemberInfo.Clear();
        }

        /// <summary>
        /// Exact, case-sensitive match through string.Equals; the first match wins and memInfo is
        /// null when none is found.
        /// </summary>
        private bool _TryGetMemberByName(string roleName, out RealtimeVoiceMemberInfo memInfo)
        {
            memInfo = null;
            for (int i = 0; i < m_listRealtimeVoiceRoomMemberInfo.Count; ++i)
            {
                RealtimeVoiceMemberInfo mem = m_listRealtimeVoiceRoomMemberInfo[i];
                if (mem.m_strRoleName.Equals(roleName))
                {
                    memInfo = mem;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Shared join path for room info, RejoinRoom and network changes. It switches to realtime
        /// mode, clears the members, quits the previous room when the SDK join result is anything
        /// other than 52, reopens the mic if the user had it open, and then joins. A 0 result
        /// starts the wait that CheckingJoinRoomState polls, and only then is true returned.
        /// </summary>
        private bool _RealtimeVoiceJoinRoom()
        {
            bool bRet = false;
            _SetRealtimeVoiceMode();
            _ClearRealtimeVoiceMemberInfoList();

            int res = -1;

            if (m_byRoomAPIType == 2)
            {
                res = m_ApolloVoiceSDK._GetJoinRoomBigResult();
                if (res != 52)
                {
                    m_ApolloVoiceSDK._QuitBigRoom();
                    if (IsMicOpened == true)
                        m_ApolloVoiceSDK._OpenMic();
                }

                res = JoinBigRoom_Pri();
            }
            else
            {
                res = m_ApolloVoiceSDK._GetJoinRoomResult();
                if (res != 52)
                {
                    // Normal rooms are quit with the ids saved before the last room info replaced
                    // them, and only when the old room id is positive.
                    if (m_OldRoomId > 0)
                    {
                        m_ApolloVoiceSDK._QuitRoom(m_OldRoomId, m_OldMemberId, m_strOpenID);
                        if (IsMicOpened == true)
                            m_ApolloVoiceSDK._OpenMic();
                    }
                }

                res = JoinRoom_Pri();
            }

            if (res == 0)
            {
                m_bBeginJoinRoom = true;
                m_bJoinRoomSucceed = false;
                m_fBeginJoinRoomTime = Time.time;
                bRet = true;
            }
            return bRet;
        }

        private void _RequestVoipSpeak(uint uType, byte[] szTargetName, ulong ullTargetRoleID, byte[] szFileID, float fOfflineVoiceFileTime)
        {
            net.CSPKG msg = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_REQ_VOIP_SPEAK, 0);
            msg.stBody.stCSReqVoipSpeak.dwType = uType;
            msg.stBody.stCSReqVoipSpeak.szTargetName = szTargetName;
            msg.stBody.stCSReqVoipSpeak.ullTargetRoleID = ullTargetRoleID;
            msg.stBody.stCSReqVoipSpeak.szFileID = szFileID;
            // Seconds are rounded up, so 2.3 s is sent as 3.
            msg.stBody.stCSReqVoipSpeak.nFileSec = (ushort)Mathf.CeilToInt(fOfflineVoiceFileTime);
            // Tags the message with the current battle type from WarBattleSystem.
            msg.stBody.stCSReqVoipSpeak.dwCampChatType = (uint)CyteTia.Framework.Singleton<WarBattleSystem>.Instance.GetCurBattleType();
            CyteTia.Framework.Singleton<NetworkSys>.Instance.SendCSMsg(ref msg, eYlmConnectorType.GameSvr);
        }


        /// <summary>
        /// When free flow is in use and the map has at least one address for the current free type,
        /// joins through the first of them. Otherwise it uses the access string from room info.
        /// Both paths pass the 45000 ms timeout.
        /// </summary>
        private int JoinBigRoom_Pri()
        {
            FreeFlowMgr freeflowMgr = FreeFlowMgr.Instance;
            int res = 0;
            if (true == freeflowMgr.isUsingFreeFlow)
            {
                string[] arrData = null;
                if (m_MllAddrDict.TryGetValue(freeflowMgr.freeType, out arrData) && arrData.Length > 0)
                {
                    res = m_ApolloVoiceSDK._JoinBigRoom(arrData[0], m_nRealtimeVoiceRoleType, m_uBusinessID, m_lRoomID, m_lRoomKey,
                                                        m_sMemberID, m_strOpenID, Mathf.RoundToInt(45000));
                    return res;
                }
            }

            res = m_ApolloVoiceSDK._JoinBigRoom(m_strBigRoomAccess, m_nRealtimeVoiceRoleType, m_uBusinessID, m_lRoomID, m_lRoomKey,
                                                m_sMemberID, m_strOpenID, Mathf.RoundToInt(45000));

            return res;
        }
        /// <summary>
        /// Chooses addresses the same way as the big-room helper but takes up to three free-flow
        /// addresses, passing null for any not present; two addresses give a null url3.
        /// </summary>
        private int JoinRoom_Pri()
        {
            FreeFlowMgr freeflowMgr = FreeFlowMgr.Instance;
            int res = 0;
            if (true == freeflowMgr.isUsingFreeFlow)
            {
                string[] arrData = null;
                if (m_MllAddrDict.TryGetValue(freeflowMgr.freeType, out arrData) && arrData.Length > 0)
                {
                    string url1 = null;
                    string url2 = null;
                    string url3 = null;
                    if (arrData.Length >= 1)
                    {
                        url1 = arrData[0];
                        if (arrData.Length >= 2)
                        {
                            url2 = arrData[1];
                            if (arrData.Length >= 3)
                            {
                                url3 = arrData[2];
                            }
                        }
                    }

                    res = m_ApolloVoiceSDK._JoinRoom(url1, url2, url3, m_lRoomID, m_lRoomKey, m_sMemberID, m_strOpenID, Mathf.RoundToInt(45000));
                    return res;
                }
            }

            res = m_ApolloVoiceSDK._JoinRoom(m_strUrl1, m_strUrl2, m_strUrl3, m_lRoomID, m_lRoomKey,
                                                            m_sMemberID, m_strOpenID, Mathf.RoundToInt(45000));

            return res;
        }
        #region//Svr mng
        /// <summary>
        /// When the game server connection drops, closes the mic (notifying the server in the
        /// COUNTRY room) and quits both the big room and the normal room, whatever the API type.
        /// </summary>
        public void OnSrvDisConnected(eYlmConnectorType type)
        {
            if (type == eYlmConnectorType.GameSvr)
            {
                CloseRealtimeVoiceMicrophone(false, true);
                m_ApolloVoiceSDK._QuitBigRoom();
                m_ApolloVoiceSDK._QuitRoom(m_lRoomID, m_sMemberID, m_strOpenID);
            }
        }
        public void OnSrvReConnected(eYlmConnectorType type)
        {

        }
        public void OnSrvReconnectLogin(eYlmConnectorType type)
        {

        }

        #endregion

        /// <summary>
        /// Reacts only to EPA_CROSS_SVR_STATE. A new value of 1 shows the enter hint, and a change
        /// from 1 to 0 closes the mic and notifies the server.
        /// </summary>
        private void OnModifyHeroKuafuAttr(int iAttrType, byte iOldValue, byte iNewValue)
        {
            if(iAttrType == (int)EPlayerAttribute.EPA_CROSS_SVR_STATE)
            {
                IGameTextManager gameTxtMgr = CyteTia.Framework.GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager);
                if (iNewValue == 1 && gameTxtMgr != null)
                {
                    gameTxtMgr.ShowGameText(ENMGameTextID.TEXTID_SELFTIP_ENTER_KUAFU);
                }

                if(iOldValue!=iNewValue && iNewValue==0 && iOldValue==1)
                {
                    CloseRealtimeVoiceMicrophone(false,true);
                }
            }
        }

        /// <summary>
        /// Room and member ids from before the latest room info, used only to quit the old normal
        /// room.
        /// </summary>
        private long m_OldRoomId;
        private short m_OldMemberId;

        /// <summary>
        /// Starts at 0, so the first loss report goes out once Time.time passes 60 s.
        /// </summary>
        private float m_LastReportLostReteTime = 0.0f;
        public const float REPORT_LOST_RATE_INTERVAL = 60.0f;
        public const float UPDATE_INTERVAL = 1f;
    }
}
