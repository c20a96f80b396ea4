/*
 * Wraps voice chat. Offline voice is recorded, uploaded, downloaded and played back by file path.
 * Real-time voice rooms come with microphone control and per-room rights, and background music
 * comes from a search-and-URL service. Request methods return void, so their results can reach
 * callers only through the events or properties.
 */
using Apollo;
using net;
using System;

namespace CyteTia
{
    public interface IVoiceSystem
    {
        event Action<ENMVoiceRoomType> m_OnRealtimeVoiceRoomTypeChanged;
        event Action<int> m_OnResGetSummonVoiceRoomCD;
        event Action<ENMVoiceRoomModel> m_OnResGetVoiceRoomModel;
        event Action<ENMVoiceRoomMicStatus> m_OnNotifyVoiceRoomMicStatus;

        /// <summary>
        /// Each of these events matches, by name, a settable property below, from
        /// hasCountryVoiceRoomRight through isAnchor.
        /// </summary>
        event Action<bool> m_OnCountryRoomRightChanged;
        event Action<bool> m_OnFamilyRoomRightChanged;
        event Action<bool> m_OnXiyanRoomRightChanged;
        event Action<bool> m_OnBigBattleRoomRightChanged;
        event Action<bool> m_OnIsAnchorChanged;

        event Action<CSResSearchQQMusic> m_OnResSearchQQMusic;
        event Action<CSResGetQQMusicUrl> m_OnResGetQQMusicUrl;
        IApolloVoice apolloVoiceSdk { get; }

        bool StartRecord(string strFullPath);
        /// <summary>
        /// bAutoSend defaults to true. The recipient is given both as a raw byte name and as a
        /// UInt64 role id.
        /// </summary>
        bool StopRecord(string strFullPath, UInt32 uVoiceChannelType, Byte[] szTargetName, UInt64 ullTargetRoleID, Byte byOfflineEntranceType, bool bAutoSend = true);
        void UpdateUploading(string strFullPath, Byte byOfflineEntranceType);
        bool DownloadVoiceFile(string strFullPath, string strFileID);
        /// <summary>
        /// UpdateDownloading and UpdateUploading take a full file path, as DownloadVoiceFile and
        /// StopRecord do.
        /// </summary>
        bool UpdateDownloading(string strFullPath);
        bool UpdateOfflineVoicePlayState();
        void CheckingJoinRoomState();
        int GetRealtimeVoiceMemberState(int[] memberState);
        void SetSpeakerVolume(int nVol);
        bool IsMicOpened { get; }
        /// <summary>
        /// Both microphone calls default bNotifySvr to true; closing also takes bInitiativeClose,
        /// which defaults to false.
        /// </summary>
        bool OpenRealtimeVoiceMicrophone(bool bNotifySvr = true);
        bool CloseRealtimeVoiceMicrophone(bool bInitiativeClose = false, bool bNotifySvr = true);
        string GetRealtimeVoiceMemberNameByMemberID(int nMemberID);
        void RequestChangeVoiceRoom(ENMVoiceRoomType realtimeVoiceRoomType);
        void RequestCountryVoiceRoomOpenMic();
        void RequestCountryVoiceRoomCloseMic();
        bool IsOfflineVoicePlayFinished();
        ENMVoiceRoomType realtimeVoiceRoomType { get; set; }
        bool hasCountryVoiceRoomRight { get; set; }
        bool hasFamilyVoiceRoomRight { get; set; }
        bool hasXiyanVoiceRoomRight { get; set; }
        bool hasBigBattleVoiceRoomRight { get; set; }
        bool isAnchor { get; set; }
        bool hasFamilyMicroRight { get; }    //拥有职位领取家族麦克权限标记

        ENMVoiceRoomModel familyRoomModel { get; }

        void ReqSummonVoiceRoom();
        void ReqGetSummonVoiceRoomCD();
        void ReqChangeVoiceRoomModel(ENMVoiceRoomModel roomModel);
        void ReqGetVoiceRoomModel();
        void ReqSearchQQMusic(string keyWord, UInt32 page, UInt32 numPerPage);
        void PlayBGMusic(string musicName);
        void StopBGMusic();
        void SetBGMusicVol(int vol);
        int GetBGMusicVol();
        void ReqGetQQMusicUrl(string songId);
        string GetCurrSpeakerName();

        void RejoinRoom();

        string GetCurRadioName();
    }
}
