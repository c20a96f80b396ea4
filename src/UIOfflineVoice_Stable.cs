/*
 * Provides push-to-talk voice recording for four channel buttons, each of which reports press,
 * release and pointer-inside state to OnMicrophoneEventTriggered. Pressing inside a button starts
 * recording to a single shared file path, and releasing inside stops the recording and hands it to
 * the voice system with the selected channel. Leaving the button stops the recording with a
 * different final flag. Update polls the voice system's upload, ends any recording held past
 * RECORD_MAX_TIME, and folds the button area after MIC_TOGGLE_AUTO_CLOSE_TIME without input.
 * Family and team events keep m_bInFamily and m_bInTeam current, and each change reruns the pass
 * that decides which buttons are visible.
 */
using UnityEngine;
using UnityEngine.UI;
using net;
using CyteTia;
using CyteTia.Framework;

public class UIOfflineVoice_Stable : MonoBehaviour
{
    /// <summary>
    /// Compared against Time.time - m_fLastStartRecordTime; recording stops on the first frame
    /// after more than 10 seconds have passed.
    /// </summary>
    public const float    RECORD_MAX_TIME             = 10f;                  // 消息最长录制时间
    /// <summary>
    /// Measured from m_fLastOperateMicTime, which every toggle change and every button event
    /// refreshes.
    /// </summary>
    public const float    MIC_TOGGLE_AUTO_CLOSE_TIME  = 12f;                  // 开启界面底部按钮组后,界面自动关闭时间

    #region UI组件
    public GameObject   m_MicrophoneToggleBtnAreaGo;
    public GameObject   m_MicrophoneToggleUnfoldImage;
    public GameObject   m_MicrophoneTogglePackupImage;
    public Toggle       m_MicrophoneToggle;
    public VoiceButton[] m_MicrophoneBtnArr;
    public GameObject   m_MicrophoneTips;
    public GameObject   m_MicrophoneCancelTips;
    #endregion

    //---------------------------------------------------------------------------------------
    #region 私有变量
    private ulong       m_ullTargetRoleID               = 0;                        // 密聊目标角色ID
    private byte[]      m_szVoiceTargetName             = new byte[48];
    private ENMChatChannel m_CurrentVoiceChannel        = ENMChatChannel.ENM_CHATCHANNEL_EPARCHY;   // 当前语音聊天频道
    private bool        m_bMicrophoneButtonPointerDown  = false;            // 麦克风按钮是否处于按下状态
    private bool        m_bMicrophoneButtonPointerEnter = false;            // 鼠标按键松开时，鼠标是否还处于按钮中
    #endregion
    //---------------------------------------------------------------------------------------

    private static string m_strRecordFilePath = string.Empty;
    //---------------------------------------------------------------------------------------

    #region 实例方法
    public static UIOfflineVoice_Stable GetInstance()
    {
        IUISys uiSys = GameKernel.Get<IUISys>(EServiceType.UISys);
        if (uiSys != null) { return uiSys.GetUI<UIOfflineVoice_Stable>(UIID.UIID_OfflineVoice_Stable); }
        return null;
    }
    #endregion

    #region 私有方法
    /// <summary>
    /// Set when Update ends a recording for running too long, so the following release inside the
    /// button does not stop it a second time; that release clears the flag again.
    /// </summary>
    private bool m_bOfflineVoiceRecordOvertime = false;   //语音是否超时满10s
    private float m_fLastOperateMicTime = 0;
    private float m_fLastStartRecordTime = 0;

    private bool m_bInFamily = false;             // 是否加入家族
    private bool m_bInTeam = false;               // 是否存在队伍
    private IVoiceSystem m_VoiceSystem = null;

    // 初始化
    void Start()
    {
        m_VoiceSystem = GameKernel.Get<IVoiceSystem>(EServiceType.VoiceSystem);
        // The path is static, so every instance shares it; StartRecord, StopRecord and
        // UpdateUploading all use this same path.
        m_strRecordFilePath = Application.persistentDataPath + "/calrinor_record.sound";
        IFamilySys familySys = (IFamilySys)GameKernel.Get(EServiceType.FamilySys);
        if( familySys != null)
        {
             m_bInFamily = familySys.IfHasFamily();
             familySys.onEnterFamily   += _OnEnterFamily;          //进入家族
             familySys.onLeaveFamily   += _OnLeaveFamily;          //离开家族
        }
        if( TeamSys.Instance != null)
        {
            m_bInTeam = TeamSys.Instance.ifHasTeam;
            TeamSys.Instance.onTeamMemberChangeEvent.RegisterHandler(_OnTeamMemberChanged);
        }

        // Requires at least four buttons. Index i becomes each button's eOfflineMicroPhoneType,
        // and all four report back through the same handler.
        for (int i = 0, count = 4; i < count; i++)
        {
            m_MicrophoneBtnArr[i].m_MicrophoneType = (eOfflineMicroPhoneType)i;
            m_MicrophoneBtnArr[i].m_OnVoiceBtnTriggered += this.OnMicrophoneEventTriggered;
        }
    }
    void OnDestroy()
    {
        IFamilySys familySys = (IFamilySys)GameKernel.Get(EServiceType.FamilySys);
        if (familySys != null)
        {
            m_bInFamily = familySys.IfHasFamily();
            familySys.onEnterFamily     -= _OnEnterFamily;          //进入家族
            familySys.onLeaveFamily     -= _OnLeaveFamily;          //离开家族
        }
        if( TeamSys.Instance != null)
        {
            m_bInTeam = TeamSys.Instance.ifHasTeam;
            TeamSys.Instance.onTeamMemberChangeEvent.UnregisterHandler(_OnTeamMemberChanged);
        }
        m_MicrophoneToggleBtnAreaGo = null;
        m_MicrophoneToggleUnfoldImage = null;
        m_MicrophoneTogglePackupImage = null;
        m_MicrophoneToggle = null;

        if (m_MicrophoneBtnArr != null && m_MicrophoneBtnArr.Length > 0)
        {
            for (int i = 0; i < m_MicrophoneBtnArr.Length; i++)
            {
                m_MicrophoneBtnArr[i] = null;
            }
        }
        m_MicrophoneBtnArr = null;
        m_MicrophoneTips = null;
        m_MicrophoneCancelTips = null;
    }

    void Update()
    {
        _UpdateOfflineVoice();
    }

    // 更新语音
    void _UpdateOfflineVoice()
    {
        if (m_VoiceSystem != null)
        {
            // Called every frame, whatever the recording state.
            m_VoiceSystem.UpdateUploading(m_strRecordFilePath, 0);
        }

        #region 语音录制

        // Example: after a press at Time.time 5.0, the first frame after 15.0 stops the recording,
        // shows the timeout text and sets the overtime flag. The flag keeps this branch from
        // running again while the button stays held.
        if (m_bMicrophoneButtonPointerDown && (Time.time - m_fLastStartRecordTime > RECORD_MAX_TIME) && !m_bOfflineVoiceRecordOvertime) //录音超过10s,自动松开录音
        {
            _ClearAllTips();
            m_bOfflineVoiceRecordOvertime = true;
            if (m_VoiceSystem != null)
            {
                // The last argument is the pointer-inside state from the latest button event, so a
                // timeout while the pointer is outside stops with false, as the outside branch of
                // OnMicrophoneEventTriggered does.
                m_VoiceSystem.StopRecord(m_strRecordFilePath, (uint)m_CurrentVoiceChannel, m_szVoiceTargetName, m_ullTargetRoleID, 0, m_bMicrophoneButtonPointerEnter);
            }
            IGameTextManager gameTextManager = (IGameTextManager)GameKernel.Get(EServiceType.GameTextManager);
            if (gameTextManager != null ) gameTextManager.ShowGameText(ENMGameTextID.TEXTID_RECORD_TIMEOUT);
            m_fLastStartRecordTime = Time.time;//防止再次执行
        }

        // Setting isOn raises the toggle's value-changed event, so any handler bound to it runs as
        // if the user had folded the area.
        if (m_MicrophoneToggle.isOn && (Time.time - m_fLastOperateMicTime > MIC_TOGGLE_AUTO_CLOSE_TIME))
        {
            m_MicrophoneToggle.isOn = false;
        }

        #endregion
    }
    /// <summary>
    /// In the IsNanmanKuafu case only button 3 is shown. Otherwise buttons 0 and 3 are always
    /// shown, button 1 follows m_bInFamily and button 2 follows m_bInTeam.
    /// </summary>
    void _RearrangementMicrophoneButtonArea()
    {
        ISavageAssaultSys pSavageAS = GameKernel.Get<ISavageAssaultSys>(EServiceType.SavageAssault);
        bool bIsNanmanKuafu = pSavageAS.IsNanmanKuafu(null);
        
        if (bIsNanmanKuafu)
        {
            for (int i = 0; i < 4; i++)
            {
                GameObject pGame = m_MicrophoneBtnArr[i].gameObject;
                if (i == 3)
                {
                    if (!pGame.activeInHierarchy) { pGame.SetActive(true); }
                }
                else
                {
                    if (pGame.activeInHierarchy) { pGame.SetActive(false); }
                }
            }
        }
        else
        {
            if (!m_MicrophoneBtnArr[0].gameObject.activeInHierarchy)
            {
                m_MicrophoneBtnArr[0].gameObject.SetActive(true);
            }
            // SetActive is called only when the visible state differs from the flag. These checks
            // read activeInHierarchy, which is false for every button while a parent object is
            // inactive, so with the area folded a button can only be switched on here.
            if (m_MicrophoneBtnArr[1].gameObject.activeInHierarchy == !m_bInFamily)
            {
                m_MicrophoneBtnArr[1].gameObject.SetActive(m_bInFamily);
            }
            if (m_MicrophoneBtnArr[2].gameObject.activeInHierarchy == !m_bInTeam)
            {
                m_MicrophoneBtnArr[2].gameObject.SetActive(m_bInTeam);
            }
            if (!m_MicrophoneBtnArr[3].gameObject.activeInHierarchy)
            {
                m_MicrophoneBtnArr[3].gameObject.SetActive(true);
            }
        }
       
    }

    void _ClearAllTips()
    {
        m_MicrophoneTips.SetActive(false);
        m_MicrophoneCancelTips.SetActive(false);
    }
    #endregion

    #region 公共方法

    //--------------------------------------------------------------------------------------
    // callbacks

    // 根据语音按钮类型获取频道
    ENMChatChannel GetChanelByMicType(eOfflineMicroPhoneType micType)
    {
        switch (micType)
        {
            case eOfflineMicroPhoneType.Country:
                return ENMChatChannel.ENM_CHATCHANNEL_EPARCHY;
            case eOfflineMicroPhoneType.Family:
                return ENMChatChannel.ENM_CHATCHANNEL_FAMILY;
            case eOfflineMicroPhoneType.Team:
                return ENMChatChannel.ENM_CHATCHANNEL_TEAM;
            case eOfflineMicroPhoneType.NearBy:
                return ENMChatChannel.ENM_CHATCHANNEL_ROUND;
            // Any value not listed falls back to the same channel as Country.
            default:
                return ENMChatChannel.ENM_CHATCHANNEL_EPARCHY;
        }
    }

    public void OnMicroToggleValueChanged(bool isOn)
    {
        // The unfold and pack-up images are always in opposite states, and the button area follows
        // isOn.
        m_MicrophoneToggleUnfoldImage.SetActive(!isOn);
        m_MicrophoneTogglePackupImage.SetActive(isOn);
        m_MicrophoneToggleBtnAreaGo.SetActive(isOn);

        // Visibility is recomputed on every toggle change, including when the area is being
        // hidden.
        _RearrangementMicrophoneButtonArea();
        m_fLastOperateMicTime = Time.time;
    }

    public void OnMicrophoneEventTriggered(eOfflineMicroPhoneType microType, bool isDown, bool isEnter)
    {
        m_fLastOperateMicTime = Time.time;
        m_CurrentVoiceChannel = GetChanelByMicType(microType);

        // Stored before branching so that Update's timeout check and its StopRecord call see this
        // event's press and inside state.
        m_bMicrophoneButtonPointerDown = isDown;
        m_bMicrophoneButtonPointerEnter = isEnter;
        if (isDown && isEnter)
        {
            // down + enter 开始语音录制
            m_MicrophoneTips.SetActive(true);
            m_MicrophoneCancelTips.SetActive(false);
            if (m_VoiceSystem != null)
            {
                m_VoiceSystem.StartRecord(m_strRecordFilePath);
                // Resetting the start time and the overtime flag here gives each press a fresh
                // 10-second window.
                m_fLastStartRecordTime = Time.time;
                m_bOfflineVoiceRecordOvertime = false; // 语音录音时长为10s
            }
        }
        else if (!isDown && isEnter)
        {
            // up + enter 结束语音录制
            m_MicrophoneTips.SetActive(false);
            m_MicrophoneCancelTips.SetActive(false);
            if (m_bOfflineVoiceRecordOvertime == false)
            {
                // 语音未超时,正常结束语音录制
                if (m_VoiceSystem != null)
                {
                    m_VoiceSystem.StopRecord(m_strRecordFilePath, (uint)m_CurrentVoiceChannel, m_szVoiceTargetName, m_ullTargetRoleID, 0, true);
                }
            }
            else
            {
                //语音记录超时,不再发送
                m_bOfflineVoiceRecordOvertime = false; //语音时长还原为false
            }
        }
        else
        {
            // 退出按钮，取消语音发送
            if (isDown)
            {
                m_MicrophoneTips.SetActive(false);
                m_MicrophoneCancelTips.SetActive(true);
            }
            else
            {
                m_MicrophoneTips.SetActive(false);
                m_MicrophoneCancelTips.SetActive(false);
            }
            // Reached whenever isEnter is false, whether pressed or not, so StopRecord runs with
            // false even when no recording was started.
            if (m_VoiceSystem != null)
            {
                m_VoiceSystem.StopRecord(m_strRecordFilePath, (uint)m_CurrentVoiceChannel, m_szVoiceTargetName, m_ullTargetRoleID, 0, false);
            }
        }
    }

    //--------------------------------------------------------------------------------------
    // receivers
    // 进入家族
    void _OnEnterFamily()
    {
        // Each family change updates the flag first, then reruns the visibility pass so that
        // button 1 appears or hides.
        m_bInFamily = true;
        _RearrangementMicrophoneButtonArea();
    }

    // 离开家族
    void _OnLeaveFamily()
    {
        m_bInFamily = false;
        _RearrangementMicrophoneButtonArea();
    }

    // 队伍成员发生变化
    void _OnTeamMemberChanged()
    {
        // Reads team state through the ITeamSys service rather than the TeamSys.Instance used in
        // Start. If that service is missing, the old flag is kept but the buttons are still
        // rearranged.
        ITeamSys teamSys = (ITeamSys)GameKernel.Get(EServiceType.TeamSys);
        if (teamSys != null) { m_bInTeam = teamSys.ifHasTeam; }
        _RearrangementMicrophoneButtonArea();
    }
    #endregion
}
