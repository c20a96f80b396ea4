/*
 * Drives the real-time voice panel: a drop-down that picks a voice room, an attached control bar,
 * and a pulsing image shown while room members are talking. Start reads services from GameKernel
 * and singletons, registers handlers for voice, battle, hero-attribute and map-change events, and
 * applies the current room. OnDestroy unregisters the same handlers. Update runs every frame, but
 * room polling is limited to one pass per ROOM_UPDATE_INTERVAL. The room label, room rights and
 * microphone state are re-applied through _SetRoomByType and _SetRoom whenever the voice system
 * reports a change. The settings button requests server data and opens the console only after both
 * replies have arrived.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using net;
using UnityEngine;
using UnityEngine.UI;
using CyteTia;
using CyteTia.Framework;

using DG.Tweening;

/// <summary>
/// 语音面板UI
/// </summary>
public class UIRealtimeVoice_Stable : MonoBehaviour
{
	//---------- const define ----------//
	public const float SPEAK_EFFECT_DURATION = 0.5f;
	/// <summary>
	/// One half-cycle of the speaking-effect color tween, in seconds. The tween goes from full to
	/// faded alpha in 2s and then back in another 2s.
	/// </summary>
	public const float SPEAK_EFFECT_YOYO_TIME = 2f;

    /// <summary>
    /// Scene IDs compared against the current scene ID to decide whether drop-down button 6 is
    /// enabled.
    /// </summary>
    public const int XIYAN_MAP_1 = 1209;
    public const int XIYAN_MAP_2 = 1211;
    //---------- members ----------//
    public ComboBox m_ComboBox;
    public Image m_RealtimeVoiceSpeakingEffectImage;
    public UIRealtimeVoiceAttach m_VoiceAttach;

  
    /// <summary>
    /// Buffer filled by GetRealtimeVoiceMemberState. It is read as pairs: a member ID at an even
    /// index, then a speaking value after it. With 32 slots it holds at most 16 members.
    /// </summary>
    private int[] m_arrMemberState = new int[32];
    /// <summary>
    /// Rebuilt on every throttled tick to hold the IDs of members whose speaking value is above
    /// zero. It keeps its 32-slot capacity across ticks.
    /// </summary>
    private List<int> m_listRealtimeVoiceSpeakerMemberID = new List<int>(32);
    private IVoiceSystem m_VoiceSystem = null;
    /// <summary>
    /// Tracks what this panel last told the voice system about the microphone.
    /// OnMicrophoneToggleClicked flips it, and _ResetRealtimeVoiceMicrophone forces it back to
    /// false.
    /// </summary>
    private bool m_bRealtimeVoiceMicrophoneEnable = false;
    /// <summary>
    /// Name of the last room applied by _SetRoom. OnComboBoxValueChanged writes it back into the
    /// label after a room-change request.
    /// </summary>
    private string m_strLastRealtimeVoiceRoomName;
    private bool m_bRealtimeVoiceSpeakingEffect = false;
    /// <summary>
    /// Time accumulated since members stopped talking. Once it passes SPEAK_EFFECT_DURATION, the
    /// effect is turned off and the timer is clamped at that value.
    /// </summary>
    private float m_fRealtimeVoiceSpeakingEffectEndTimer = 0;
    /// <summary>
    /// Both colors keep the effect image's RGB from Start and differ only in alpha: 0.33 for shade
    /// and 1.0 for light.
    /// </summary>
    private Color m_RealtimeVoiceSpeakingEffectColorShade = new Color();
    private Color m_RealtimeVoiceSpeakingEffectColorLight = new Color();

    /// <summary>
    /// Non-null exactly while the looping speaking tween is running. _UpdateRealtimeVoice uses the
    /// null check to start the tween once and to kill it once.
    /// </summary>
    private Tweener m_SpeakingEffectTweener = null;

    // 限制Update的频率
    private const float ROOM_UPDATE_INTERVAL = 0.2f;
    /// <summary>
    /// Starting one interval in the past means the first Update already passes the throttle check:
    /// at Time.time 0, the gap 0 - (-0.2) is 0.2, which is not below 0.2.
    /// </summary>
    private float m_LastRoomUpdateTime = -ROOM_UPDATE_INTERVAL;

    // 边链的处理：限制刷新的频率
    private const float SIDE_CHAIN_INTERVAL = 6f;
    /// <summary>
    /// SetSideChainVolume receives 95 while someone is speaking and 0 once the room has been silent
    /// for more than SIDE_CHAIN_INTERVAL seconds.
    /// </summary>
    private const int MAX_SIDE_CHAIN_VOLUME = 0;
    private const int MIN_SIDE_CHAIN_VOLUME = 95;
    /// <summary>
    /// Time of the last tick that saw a speaker. Starting at -6 lets a silent room at startup set
    /// volume 0 on its first tick.
    /// </summary>
    private float m_LastSetMaxSideChainTime = -SIDE_CHAIN_INTERVAL;

    // summon data
    private bool m_HasGotSummonCD = false;
    /// <summary>
    /// These flags are cleared by OnSettingBtnClicked and set by the two response handlers or
    /// directly for room types that skip a request. WaitForDataToLoadConsoleUI polls them before
    /// opening the console.
    /// </summary>
    private bool m_HasGotRoomModel = false;
    private int m_SummonCD = 0;
    private ENMVoiceRoomModel m_RoomModel;

    // audiomanager
    private IAudioManager m_AudioMgr = null;

    //---------- static methods ----------//
    public static UIRealtimeVoice_Stable GetInstance()
    {
        // Returns null when the UI service is missing. Otherwise it returns whatever the UI system
        // holds under this ID.
        IUISys uiSys = GameKernel.Get<IUISys>(EServiceType.UISys);
        if (uiSys != null)
        {
            return uiSys.GetUI<UIRealtimeVoice_Stable>(UIID.UIID_RealtimeVoice_Stable);
        }

        return null;
    }

    /// <summary>
    /// Maps a room type to its drop-down button. Type 1 gives index 0 and type 3 gives index 2. A
    /// type value of 0 or less, or one beyond the button count, returns null.
    /// </summary>
    public GameObject GetComboBoxBtnGoByRoomType(ENMVoiceRoomType rType)
    {
        if(m_ComboBox == null)
        {
            return null;
        }

        // combo box的buttonlist的顺序同ENMVoiceRoomType 的值
        int iBtnIndex = (int)rType - 1;
        // Bounds check against the actual button array, so a room type with no button gives null
        // rather than an exception.
        if(iBtnIndex >= 0 && iBtnIndex < m_ComboBox.ButtonList.Length)
        {
            return m_ComboBox.ButtonList[iBtnIndex].gameObject;
        }

        return null;
    }
    
    //---------- system events ----------//
    void Start()
    {
        // The audio manager is used without null checks in _UpdateRealtimeVoice and
        // _OnRoomTypeChanged, so those calls rely on this lookup succeeding.
        m_AudioMgr = GameKernel.Get<IAudioManager>(EServiceType.AudioManager);

        m_VoiceSystem = GameKernel.Get<IVoiceSystem>(EServiceType.VoiceSystem);
        // The initial drop-down lock comes from the current battle's function-lock config. A
        // missing config counts as unshielded, which leaves the drop-down interactable and button
        // 4 disabled.
        WarBattleSystem wsys = Framework.Singleton<WarBattleSystem>.Instance;
        if (wsys != null)
        {
            KuaFuBattleFuncLockConf funcLockConf = wsys.GetCurFuncLockConf();
            if (funcLockConf != null && funcLockConf.m_bVoiceShield)
            {
                _SetShieldMode(true);
            }
            else
            {
                _SetShieldMode(false);
            }
            wsys.OnEnterBattleMapEvent.RegisterHandler(_OnEnterBattleMap);
            wsys.OnLeaveBattleMapEvent.RegisterHandler(_OnLeaveBattleMap);
        }

        IHeroLogicSys heroLogicsys = GameKernel.Get<IHeroLogicSys>(EServiceType.HeroLogicSys);
        if(heroLogicsys != null)
        {
            heroLogicsys.OnHeroEnterOrLeaveKuaFuBattleEvent.RegisterHandler(OnEnterOrLeaveKuaFuBattleState);
        }

        // The drop-down hookup, the control-bar callbacks, the effect colors and the first room
        // setup all happen only when the voice system exists. Without it, the panel stays
        // unconfigured.
        if (m_VoiceSystem != null)
        {
            m_VoiceSystem.m_OnRealtimeVoiceRoomTypeChanged += _OnRoomTypeChanged;
            m_VoiceSystem.m_OnNotifyVoiceRoomMicStatus += _OnMicrophoneRightChanged;
            m_VoiceSystem.m_OnResGetSummonVoiceRoomCD += _OnResGetSummonVoiceRoomCD;
            m_VoiceSystem.m_OnResGetVoiceRoomModel += _OnResGetVoiceRoomModel;
            m_VoiceSystem.m_OnCountryRoomRightChanged += _OnCountryRoomRightChanged;
            m_VoiceSystem.m_OnFamilyRoomRightChanged += _OnFamilyRoomRightChanged;
            m_VoiceSystem.m_OnXiyanRoomRightChanged += _OnXiyanRoomRightChanged;
            m_VoiceSystem.m_OnBigBattleRoomRightChanged += _OnBigBattleRoomRightChanged;
            m_VoiceSystem.m_OnIsAnchorChanged += _OnIsAnchorChanged;

            // 渲染下拉列表框按钮
            m_ComboBox.ComboBoxClickEvent += OnComboBoxValueChanged;
            // The four callbacks are passed in the order settings, microphone toggle, beauty
            // message, beauty operation.
            m_VoiceAttach.Init(OnSettingBtnClicked,
                               OnMicrophoneToggleClicked,
                               OnBeautyMsgBtnClicked,
                               OnBeautyOpBtnClicked);

            // The effect colors must be captured before the tween first changes the image color.
            // Otherwise the RGB would come from a tweened value.
            m_RealtimeVoiceSpeakingEffectColorShade = new Color(m_RealtimeVoiceSpeakingEffectImage.color.r,
                                                                m_RealtimeVoiceSpeakingEffectImage.color.g,
                                                                m_RealtimeVoiceSpeakingEffectImage.color.b,
                                                                0.33f);
            m_RealtimeVoiceSpeakingEffectColorLight = new Color(m_RealtimeVoiceSpeakingEffectImage.color.r,
                                                                m_RealtimeVoiceSpeakingEffectImage.color.g,
                                                                m_RealtimeVoiceSpeakingEffectImage.color.b,
                                                                1.0f);
            // Applies the room that the voice system already holds, since no room-changed event
            // may arrive for it.
            _SetRoomByType(m_VoiceSystem.realtimeVoiceRoomType);
        }

        /// 监听御驾亲征属性改变
        IActorManager _actor_mgr = GameKernel.Get<IActorManager>(EServiceType.ActorManager);
        if (_actor_mgr != null)
        {
            SceneActor _curActor = _actor_mgr.GetHero();
            if (_curActor != null)
            {
                _curActor.Attribute.OnModifyByteAttributeEvent.RegisterHandler(OnModifyHeroKuafuAttr);
            }
        }

        /// 当跨服状态时无法切换语音房间
        ISavageAssaultSys sas = GameKernel.Get<ISavageAssaultSys>(EServiceType.SavageAssault);
        // In the cross-server state, the drop-down starts non-interactable. OnModifyHeroKuafuAttr
        // turns it back on when the hero's attribute returns to 0.
        if (sas != null && sas.IsInKuaFuState(null))
        {
            m_ComboBox.interactable = false;
        }

        // Button 6 is set for the scene current at Start. OnEndMapChangeCallback repeats the same
        // check after each map change.
        if(Framework.Singleton<SceneMgr>.Instance != null)
        {
            int curSceneId = Framework.Singleton<SceneMgr>.Instance.GetCurrentSceneID();
            // On scenes XIYAN_MAP_1 and XIYAN_MAP_2, button 6
            // (the Xiyan room) is enabled. It is disabled everywhere else.
            if(curSceneId == XIYAN_MAP_1 || curSceneId == XIYAN_MAP_2)
            {
                m_ComboBox.SetComboBtnEnable(6, true);
            }
            else
            {
                m_ComboBox.SetComboBtnEnable(6, false);
            }
            Framework.Singleton<SceneMgr>.Instance.EndMapChangeCallBack.RegisterHandler(OnEndMapChangeCallback);
        }
    }

    /// <summary>
    /// Unregisters each handler that Start registered, using the same services and delegates.
    /// Handlers left registered would keep calling into this destroyed component.
    /// </summary>
    void OnDestroy()
    {
        // 取消监听御驾亲征属性改变
        IActorManager actorMgr = GameKernel.Get<IActorManager>(EServiceType.ActorManager);
        if (actorMgr != null)
        {
            SceneActor curActor = actorMgr.GetHero();
            if (curActor != null)
            {
                curActor.Attribute.OnModifyByteAttributeEvent.UnregisterHandler(OnModifyHeroKuafuAttr);
            }
        }

        WarBattleSystem wsys = Framework.Singleton<WarBattleSystem>.Instance;
        if (wsys != null)
        {
            wsys.OnEnterBattleMapEvent.UnregisterHandler(_OnEnterBattleMap);
            wsys.OnLeaveBattleMapEvent.UnregisterHandler(_OnLeaveBattleMap);
        }
        IHeroLogicSys heroLogicsys = GameKernel.Get<IHeroLogicSys>(EServiceType.HeroLogicSys);
        if (heroLogicsys != null)
        {
            heroLogicsys.OnHeroEnterOrLeaveKuaFuBattleEvent.UnregisterHandler(OnEnterOrLeaveKuaFuBattleState);
        }

        if (m_VoiceSystem != null)
        {
            m_VoiceSystem.m_OnRealtimeVoiceRoomTypeChanged -= _OnRoomTypeChanged;
            m_VoiceSystem.m_OnNotifyVoiceRoomMicStatus -= _OnMicrophoneRightChanged;
            m_VoiceSystem.m_OnResGetSummonVoiceRoomCD -= _OnResGetSummonVoiceRoomCD;
            m_VoiceSystem.m_OnResGetVoiceRoomModel -= _OnResGetVoiceRoomModel;
            m_VoiceSystem.m_OnCountryRoomRightChanged -= _OnCountryRoomRightChanged;
            m_VoiceSystem.m_OnFamilyRoomRightChanged -= _OnFamilyRoomRightChanged;
            m_VoiceSystem.m_OnXiyanRoomRightChanged -= _OnXiyanRoomRightChanged;
            m_VoiceSystem.m_OnBigBattleRoomRightChanged -= _OnBigBattleRoomRightChanged;
            m_VoiceSystem.m_OnIsAnchorChanged -= _OnIsAnchorChanged;
        }

        // Stops a pending WaitForDataToLoadConsoleUI, which would otherwise wait forever if a
        // server reply never came.
        this.StopAllCoroutines();

        m_ComboBox = null;
        m_RealtimeVoiceSpeakingEffectImage = null;
        m_VoiceAttach = null;
        // Unlike the other services, this scene-manager singleton is used here without a null
        // check.
        Framework.Singleton<SceneMgr>.Instance.EndMapChangeCallBack.UnregisterHandler(OnEndMapChangeCallback);


    }

    /// <summary>
    /// Offline voice playback is updated every frame. Real-time room polling inside
    /// _UpdateRealtimeVoice is throttled.
    /// </summary>
    void Update()
    {
		_UpdateOfflineVoice() ;
		_UpdateRealtimeVoice() ;
    }

    //---------- realtime voice ----------//
    private void _ResetRealtimeVoiceMicrophone()
    {
        // Closes the microphone through the voice system and clears the local flag, so the next
        // toggle click opens the microphone again.
        if (m_VoiceSystem != null)
        {
            m_VoiceSystem.CloseRealtimeVoiceMicrophone(false, true);
        }
        m_bRealtimeVoiceMicrophoneEnable = false;
    }
    
	/// <summary>
	/// Runs unthrottled each frame and does nothing when the voice system is absent.
	/// </summary>
	private void _UpdateOfflineVoice()
	{
		if( m_VoiceSystem != null )
		{
			m_VoiceSystem.UpdateOfflineVoicePlayState() ;
		}
	}

    /// <summary>
    /// One throttled pass, at most every 0.2s. It lets the voice system retry joining, collects who
    /// is speaking, adjusts game-audio side-chain volume, updates the speaker name, and starts or
    /// stops the pulsing effect. The order of these steps matters: the speaker list and
    /// iMemberState computed first feed the later steps.
    /// </summary>
    private void _UpdateRealtimeVoice()
    {
        if (m_VoiceSystem == null)
        {
            return;
        }

        // 限制Update的频率
        if (Time.time - m_LastRoomUpdateTime < ROOM_UPDATE_INTERVAL)
        {
            return;
        }

        // Stamped before the work runs, so the next pass waits a full interval even if this one
        // returns early.
        m_LastRoomUpdateTime = Time.time;


        // 自动尝试加入房间
        m_VoiceSystem.CheckingJoinRoomState();

        // 房间成员状态
        int iMemberState = m_VoiceSystem.GetRealtimeVoiceMemberState(m_arrMemberState);
        // Cleared even when no one is speaking, so an old speaker is never shown.
        m_listRealtimeVoiceSpeakerMemberID.Clear();
        if (iMemberState > 0)
        {
            // iMemberState counts pairs. For 3, it reads (0,1), (2,3) and (4,5), adding buffer[0]
            // if buffer[1] > 0, and so on. The i < Length - 1 check stops the read at the 32-slot
            // buffer.
            for (int i = 0; i < iMemberState * 2; i += 2)
            {
                if (i < m_arrMemberState.Length - 1 && m_arrMemberState[i + 1] > 0)
                {
                    m_listRealtimeVoiceSpeakerMemberID.Add(m_arrMemberState[i]);
                }
            }

            // While anyone speaks, volume 95 is applied, but only when VoiceSysUtl reports a
            // different current value. This avoids a call on every tick.
            if (VoiceSysUtl.CurSideChainVolume != MIN_SIDE_CHAIN_VOLUME)
            {
                m_AudioMgr.SetSideChainVolume(MIN_SIDE_CHAIN_VOLUME);
            }

            // Refreshed on every tick with speakers, so the 6-second window counts from the last
            // tick that had any speaker.
            m_LastSetMaxSideChainTime = Time.time;
        }
        else
        {
            // 过近期间有人说话造成的边链声音大小仍需要维持，否则为0
            if (Time.time - m_LastSetMaxSideChainTime > SIDE_CHAIN_INTERVAL &&
                VoiceSysUtl.CurSideChainVolume != MAX_SIDE_CHAIN_VOLUME)
            {
                // Runs only after more than 6s without speakers. For example, speech last seen at
                // 10.0s allows volume 0 from the first silent tick after 16.0s.
                m_AudioMgr.SetSideChainVolume(MAX_SIDE_CHAIN_VOLUME);
            }
        }

        // 获取私屏说话结果
        string name;

        // Only the first speaking member's name is shown. A null name leaves the previous text in
        // place.
        if (m_listRealtimeVoiceSpeakerMemberID.Count > 0)
        {
            name = m_VoiceSystem.GetRealtimeVoiceMemberNameByMemberID(m_listRealtimeVoiceSpeakerMemberID[0]);
            if (m_VoiceAttach != null && name != null)
            {
                m_VoiceAttach.SetSpeakerNameText(name);
            }
        }

        // 公屏说话
        name = m_VoiceSystem.GetCurRadioName();
        // This check runs after the member-name step, so in the beauty room the radio name
        // replaces any member name set just before.
        if (name != null && m_VoiceAttach != null && m_VoiceSystem.realtimeVoiceRoomType == ENMVoiceRoomType.ENM_VOICE_ROOM_TYPE_BEAUTY)
        {
            m_VoiceAttach.SetSpeakerNameText(name);
        }

        // 是否说话
        if (iMemberState > 0)
        {
            // Any member-state count above zero keeps the effect on and restarts the off-delay
            // timer.
            m_bRealtimeVoiceSpeakingEffect = true;
            m_fRealtimeVoiceSpeakingEffectEndTimer = 0f;
        }
        else
        {
            // The timer grows by one frame's Time.deltaTime per throttled pass. When it passes
            // 0.5, the effect turns off.
            m_fRealtimeVoiceSpeakingEffectEndTimer += Time.deltaTime;
            if (m_fRealtimeVoiceSpeakingEffectEndTimer > SPEAK_EFFECT_DURATION)
            {
                m_bRealtimeVoiceSpeakingEffect = false;
                m_fRealtimeVoiceSpeakingEffectEndTimer = SPEAK_EFFECT_DURATION;
            }
        }

        // 显示颜色
        if (m_bRealtimeVoiceSpeakingEffect)
        {
            // Starts the pulse once: full alpha first, then a DOTween color tween to 0.33 alpha.
            if (m_SpeakingEffectTweener == null)
            {
                m_RealtimeVoiceSpeakingEffectImage.gameObject.SetActive(true);
                m_RealtimeVoiceSpeakingEffectImage.color = m_RealtimeVoiceSpeakingEffectColorLight;
                m_SpeakingEffectTweener = m_RealtimeVoiceSpeakingEffectImage.DOColor(m_RealtimeVoiceSpeakingEffectColorShade, SPEAK_EFFECT_YOYO_TIME);
                // A loop count of -1 with Yoyo repeats without end, fading out and back in every
                // 4s. The tween only stops when it is killed.
                m_SpeakingEffectTweener.SetLoops(-1, LoopType.Yoyo);
            }
        }
        else
        {
            // Kill(false) stops the tween without jumping it to its end color, and clearing the
            // field lets the next speech start a new tween.
            if (m_SpeakingEffectTweener != null)
            {
                m_SpeakingEffectTweener.Kill(false);
                m_SpeakingEffectTweener = null;
                m_RealtimeVoiceSpeakingEffectImage.gameObject.SetActive(false);
                m_RealtimeVoiceSpeakingEffectImage.gameObject.SetActive(false);
            }
        }
    }

    //---------- others ----------//
    private void _SetRoom(ENMVoiceRoomType rType, bool hasRoomRight, bool hasMicrophoneRight = true, bool bResetMicrophone = true)
    {
        // Returns without any change for types outside the enum's valid range, or when the voice
        // system or control bar is missing.
        if (rType <= ENMVoiceRoomType.ENM_VOICE_ROOM_TYPE_INVALID ||
            rType >= ENMVoiceRoomType.ENM_VOICE_ROOM_TYPE_MAX ||
            m_VoiceSystem == null ||
            m_VoiceAttach == null)
        {
            return;
        }

        // ROOM_NAME_DICT is indexed directly, so each valid room type needs an entry in it.
        m_ComboBox.ShowedText.text = VoiceSystem.ROOM_NAME_DICT[rType];
        m_strLastRealtimeVoiceRoomName = m_ComboBox.ShowedText.text;

        // The control bar receives the room type and both rights, and shows its state from them.
        m_VoiceAttach.SetState(rType, hasRoomRight, hasMicrophoneRight);

        // Callers pass false to keep the current microphone state. _OnMicrophoneRightChanged does
        // this unless the microphone status is CLOSE.
        if (bResetMicrophone)
        {
            _ResetRealtimeVoiceMicrophone();
        }
    }

    private void _SetRoomByType(ENMVoiceRoomType rType)
    {
        bool hasRoomRight = false;
        bool hasMicrophoneRight = true;

        // Room right defaults to false and microphone right to true. The family, big-battle and
        // Xiyan rooms all read the same family microphone flag. Country and beauty keep microphone
        // true. The beauty room's right is the anchor flag.
        switch (rType)
        {
            case ENMVoiceRoomType.ENM_VOICE_ROOM_TYPE_COUNTRY:
                hasRoomRight = m_VoiceSystem.hasCountryVoiceRoomRight;
                break;

            case ENMVoiceRoomType.ENM_VOICE_ROOM_TYPE_FAMILY:
                hasRoomRight = m_VoiceSystem.hasFamilyVoiceRoomRight;
                hasMicrophoneRight = m_VoiceSystem.hasFamilyMicroRight;
                break;

            case ENMVoiceRoomType.ENM_VOICE_ROOM_TYPE_BIG_BATTLE:
                hasRoomRight = m_VoiceSystem.hasBigBattleVoiceRoomRight;
                hasMicrophoneRight = m_VoiceSystem.hasFamilyMicroRight;
                break;

            case ENMVoiceRoomType.ENM_VOICE_ROOM_TYPE_XIYAN:
                hasRoomRight = m_VoiceSystem.hasXiyanVoiceRoomRight;
                hasMicrophoneRight = m_VoiceSystem.hasFamilyMicroRight;
                break;

            case ENMVoiceRoomType.ENM_VOICE_ROOM_TYPE_BEAUTY:
                hasRoomRight = m_VoiceSystem.isAnchor;
                break;
        }

        // Always resets the microphone, through the default of bResetMicrophone.
        _SetRoom(rType, hasRoomRight, hasMicrophoneRight);
    }

    //---------- event handlers ----------//
    private void _OnRoomTypeChanged(ENMVoiceRoomType rType)
    {
		// Applying the new room resets the microphone. The effect flag is cleared so the pulse
		// stops on the next throttled pass unless someone in the new room is speaking.
		_SetRoomByType(rType) ;
        m_bRealtimeVoiceSpeakingEffect = false;
        // Forces side-chain volume 0 immediately on a room switch, without the 6-second wait.
        m_AudioMgr.SetSideChainVolume(MAX_SIDE_CHAIN_VOLUME);
    }

    private void _OnMicrophoneRightChanged(ENMVoiceRoomMicStatus microRight)
    {
        bool hasRoomRight = false;

        // Only the family, big-battle and Xiyan rooms react to microphone status. Any other room
        // type returns without change.
        switch (m_VoiceSystem.realtimeVoiceRoomType)
        {
            case ENMVoiceRoomType.ENM_VOICE_ROOM_TYPE_FAMILY:
                {
                    hasRoomRight = m_VoiceSystem.hasFamilyVoiceRoomRight;
                }
                break;

            case ENMVoiceRoomType.ENM_VOICE_ROOM_TYPE_BIG_BATTLE:
                {
                    hasRoomRight = m_VoiceSystem.hasBigBattleVoiceRoomRight;
                }
                break;

            case ENMVoiceRoomType.ENM_VOICE_ROOM_TYPE_XIYAN:
                {
                    hasRoomRight = m_VoiceSystem.hasXiyanVoiceRoomRight;
                }
                break;

            default:
                {
                    return;
                }
        }

        // The microphone is reset only when the new status is CLOSE. For other statuses, the
        // control bar is refreshed while the microphone is left as it was.
        _SetRoom(m_VoiceSystem.realtimeVoiceRoomType, hasRoomRight, m_VoiceSystem.hasFamilyMicroRight, microRight == ENMVoiceRoomMicStatus.ENM_VOICE_ROOM_MIC_STATUS_CLOSE);
    }

    /// <summary>
    /// Stores the cooldown for the console and marks it as received, which releases one of the two
    /// waits in WaitForDataToLoadConsoleUI.
    /// </summary>
    private void _OnResGetSummonVoiceRoomCD(int iCD)
    {
        m_SummonCD = iCD;
        m_HasGotSummonCD = true;
    }

    /// <summary>
    /// Stores the room model for the console and marks it as received.
    /// </summary>
    private void _OnResGetVoiceRoomModel(ENMVoiceRoomModel roomModel)
    {
        m_RoomModel = roomModel;
        m_HasGotRoomModel = true;
    }

    private void _OnCountryRoomRightChanged(bool hasCountryRoomRight)
    {
        if (m_VoiceSystem.realtimeVoiceRoomType == ENMVoiceRoomType.ENM_VOICE_ROOM_TYPE_COUNTRY)
        {
            _SetRoomByType(m_VoiceSystem.realtimeVoiceRoomType);

            // Losing the right while in that room closes the console panel after the control bar
            // has been refreshed. The same pattern is repeated in the family, Xiyan and big-battle
            // handlers below.
            if (!hasCountryRoomRight)
            {
                IUISys uiSys = GameKernel.Get<IUISys>(EServiceType.UISys);
                if (uiSys != null)
                {
                    uiSys.DestroyUI(UIID.UIID_RealtimeVoice_Console, false);
                }
            }
        }
    }

    private void _OnFamilyRoomRightChanged(bool hasFamilyRoomRight)
    {
        if (m_VoiceSystem.realtimeVoiceRoomType == ENMVoiceRoomType.ENM_VOICE_ROOM_TYPE_FAMILY)
        {
            _SetRoomByType(m_VoiceSystem.realtimeVoiceRoomType);

            if (!hasFamilyRoomRight)
            {
                IUISys uiSys = GameKernel.Get<IUISys>(EServiceType.UISys);
                if (uiSys != null)
                {
                    uiSys.DestroyUI(UIID.UIID_RealtimeVoice_Console, false);
                }
            }
        }
    }

    private void _OnXiyanRoomRightChanged(bool hasXiyanRoomRight)
    {
        if (m_VoiceSystem.realtimeVoiceRoomType == ENMVoiceRoomType.ENM_VOICE_ROOM_TYPE_XIYAN)
        {
            _SetRoomByType(m_VoiceSystem.realtimeVoiceRoomType);

            if (!hasXiyanRoomRight)
            {
                IUISys uiSys = GameKernel.Get<IUISys>(EServiceType.UISys);
                if (uiSys != null)
                {
                    uiSys.DestroyUI(UIID.UIID_RealtimeVoice_Console, false);
                }
            }
        }
    }

    private void _OnBigBattleRoomRightChanged(bool hasBigBattleRoomRight)
    {
        if (m_VoiceSystem.realtimeVoiceRoomType == ENMVoiceRoomType.ENM_VOICE_ROOM_TYPE_BIG_BATTLE)
        {
            _SetRoomByType(m_VoiceSystem.realtimeVoiceRoomType);

            if (!hasBigBattleRoomRight)
            {
                IUISys uiSys = GameKernel.Get<IUISys>(EServiceType.UISys);
                if (uiSys != null)
                {
                    uiSys.DestroyUI(UIID.UIID_RealtimeVoice_Console, false);
                }
            }
        }   
    }

    /// <summary>
    /// An anchor change refreshes the beauty room only. It never closes the console.
    /// </summary>
    private void _OnIsAnchorChanged(bool isAnchor)
    {
        if (m_VoiceSystem.realtimeVoiceRoomType == ENMVoiceRoomType.ENM_VOICE_ROOM_TYPE_BEAUTY)
        {
            _SetRoomByType(m_VoiceSystem.realtimeVoiceRoomType);
        }
    }

    private void _SetShieldMode(bool bShield)
    {
        // Shield on: button 4 is enabled, an open drop-down list is closed, and the drop-down is
        // locked. Shield off reverses the lock and disables button 4.
        if (bShield)
        {
            m_ComboBox.SetComboBtnEnable(4, true);
            if (m_ComboBox.IsShow)
            {
                m_ComboBox.ShowHideDownList();
            }
            m_ComboBox.interactable = false;
        }
        else
        {
            m_ComboBox.interactable = true;
            m_ComboBox.SetComboBtnEnable(4, false);
        }
    }

    private void _DoVoiceSheild()
    {
        // When the drop-down is already locked, for any reason, the shield config is not checked
        // at all.
        if (!m_ComboBox.interactable)
        {
            return;
        }

        WarBattleSystem wsys = Framework.Singleton<WarBattleSystem>.Instance;
        if (wsys != null)
        {
            KuaFuBattleFuncLockConf funcLockConf = wsys.GetCurFuncLockConf();
            if (funcLockConf != null && funcLockConf.m_bVoiceShield)
            {
                _SetShieldMode(true);
            }
        }
    }

    /// <summary>
    /// Always unlocks the drop-down and disables button 4.
    /// </summary>
    private void _UnDoVoiceSheild()
    {
       _SetShieldMode(false);
    }

    /// <summary>
    /// Battle-map entry and exit reuse the shield logic. The battle-type and ID arguments are
    /// ignored.
    /// </summary>
    private void _OnEnterBattleMap(int iBattleType, uint uiCur, uint uiPre)
    {
        _DoVoiceSheild();
    }

    private void _OnLeaveBattleMap(int iBattleType, uint uiCur, uint uiPre)
    {
        _UnDoVoiceSheild();
    }

    private void OnEnterOrLeaveKuaFuBattleState(byte bOld , byte bNew)
    {
        // Only a new value of 1 applies the shield. Leaving this state does not unlock the
        // drop-down here.
        if(bNew == 1)
        {
            _DoVoiceSheild();
        }
    }

    public void OnComboBoxValueChanged(int nIndex, string showedTxt)
    {
        if (m_VoiceSystem != null)
        {
            ENMVoiceRoomType rType = ENMVoiceRoomType.ENM_VOICE_ROOM_TYPE_INVALID;
            // Button 6 maps to the Xiyan room regardless of enum order. Other buttons map to index
            // + 1, so button 2 requests type 3.
            if(nIndex == 6)
            {
                rType = ENMVoiceRoomType.ENM_VOICE_ROOM_TYPE_XIYAN;
            }
            else
            {
                rType = (ENMVoiceRoomType)(nIndex + 1);
            }
            
            if (rType > ENMVoiceRoomType.ENM_VOICE_ROOM_TYPE_INVALID && rType < ENMVoiceRoomType.ENM_VOICE_ROOM_TYPE_MAX)
            {
                m_VoiceSystem.RequestChangeVoiceRoom(rType);
                // Only the request is sent here. The label is reset to the last applied room and
                // changes once the voice system reports the new type through _OnRoomTypeChanged.
                m_ComboBox.ShowedText.text = m_strLastRealtimeVoiceRoomName;
            }
        }
    }

    public void OnMicrophoneToggleClicked()
    {
        if (m_VoiceSystem == null)
        {
            return;
        }

        // Switches the microphone according to the local flag rather than by querying the voice
        // system.
        if (m_bRealtimeVoiceMicrophoneEnable)
        {
            m_VoiceSystem.CloseRealtimeVoiceMicrophone(true, true);
            m_bRealtimeVoiceMicrophoneEnable = false;
        }
        else
        {
            m_VoiceSystem.OpenRealtimeVoiceMicrophone(true);
            m_bRealtimeVoiceMicrophoneEnable = true;
        }
    }

    private IEnumerator WaitForDataToLoadConsoleUI()
    {
        // Polls once per frame until both replies are flagged. StopAllCoroutines in OnDestroy is
        // the only way shown that ends a wait that never completes.
        while(!m_HasGotSummonCD || !m_HasGotRoomModel)
        {
            yield return null;
        }

        // The console is initialized in _OnRealtimeVoiceRoomConsoleLoaded, using the cooldown and
        // model stored by the response handlers.
        IUISys uiSys = GameKernel.Get<IUISys>(EServiceType.UISys);
        if (uiSys != null)
        {
            uiSys.ReqLoadUI(UIID.UIID_RealtimeVoice_Console, _OnRealtimeVoiceRoomConsoleLoaded);
        }

        yield return null;
    }

    public void OnSettingBtnClicked()
    {
        /// 需要请求房间模型 & CD
        m_HasGotSummonCD = false;
        m_HasGotRoomModel = false;
        // Only the family and big-battle rooms request a room model. Other rooms count it as
        // received at once.
        if (m_VoiceSystem.realtimeVoiceRoomType == ENMVoiceRoomType.ENM_VOICE_ROOM_TYPE_FAMILY || m_VoiceSystem.realtimeVoiceRoomType == ENMVoiceRoomType.ENM_VOICE_ROOM_TYPE_BIG_BATTLE)
        {
            m_VoiceSystem.ReqGetVoiceRoomModel();
        }
        else
        {
            m_HasGotRoomModel = true;
        }
        // The big-battle room skips the cooldown request. Every other room asks the server for it.
        if (m_VoiceSystem.realtimeVoiceRoomType == ENMVoiceRoomType.ENM_VOICE_ROOM_TYPE_BIG_BATTLE)
        {
            m_HasGotSummonCD = true;
        }
        else
        {
            m_VoiceSystem.ReqGetSummonVoiceRoomCD();
        }

        // The flags must be set before the coroutine starts, or it could open the console with
        // data from an earlier click.
        StartCoroutine(WaitForDataToLoadConsoleUI());
    }

    public void OnBeautyMsgBtnClicked()
    {
        IUISys uiSys = GameKernel.Get<IUISys>(EServiceType.UISys);
        if (uiSys != null)
        {
            // If the chat panel is already loaded, it is switched to the beauty channel. Otherwise
            // it is loaded and _OnChatPanelUILoaded sets its open type.
            GameObject chatUIGO = uiSys.GetUI(UIID.UIID_ChatPanelUI);

            if (chatUIGO != null)
            {
                ChatPanelUI chatUI = chatUIGO.GetComponent<ChatPanelUI>();
                if (chatUI != null)
                {
                    chatUI.SetChannelToggle(EnmChatChannelType.eChatChannelType_Beauty);
                }
            }
            else
            {
                uiSys.ReqLoadUI(UIID.UIID_ChatPanelUI, _OnChatPanelUILoaded);
            }
            
        }
    }

    public void OnBeautyOpBtnClicked()
    {
        IUISys uiSys = GameKernel.Get<IUISys>(EServiceType.UISys);
        if (uiSys != null)
        {
            // Loads the beauty-operation panel on the dynamic UI layer and calls Init on it once
            // it is loaded.
            uiSys.ReqLoadUI(UIID.UIID_BeautyOperation, null, null, UILayer.UILayer_Dynamic, _OnBeautyOpUILoaded);
        }
    }

    //---------- callbacks ----------//
    protected void _OnRealtimeVoiceRoomConsoleLoaded(System.Object para, GameObject go)
    {
        // Passes the current room type together with the cooldown and model gathered before
        // loading.
        if (go != null)
        {
            UIRealtimeVoiceConsole console = go.GetComponent<UIRealtimeVoiceConsole>();
            if (console != null)
            {
                console.Init(m_VoiceSystem.realtimeVoiceRoomType,
                             m_SummonCD,
                             m_RoomModel);
            }
        }
    }

    /// <summary>
    /// Calls Init on a UIBeautyMsg component when the loaded object has one.
    /// </summary>
    protected void _OnBeautyMsgUILoaded(System.Object para, GameObject go)
    {
        if (go != null)
        {
            UIBeautyMsg ui = go.GetComponent<UIBeautyMsg>();
            if (ui != null)
            {
                ui.Init();
            }
        }
    }
    protected void _OnBeautyOpUILoaded(System.Object para, GameObject go)
    {
        if (go != null)
        {
            UIBeautyOperation ui = go.GetComponent<UIBeautyOperation>();
            if (ui != null)
            {
                ui.Init();
            }
        }
    }

    /// <summary>
    /// Marks the newly loaded chat panel as opened for beauty chat.
    /// </summary>
    private void _OnChatPanelUILoaded(System.Object para, GameObject go)
    {
        if (go != null)
        {
            ChatPanelUI chatUI = go.GetComponent<ChatPanelUI>();
            if (chatUI != null)
            {
                chatUI.enmOpenChatUIType = EnmOpenChatUIType.eOpenChatUIType_BeautyChat;
            }
        }
    }

    /// <summary>
    /// Public entry point that re-applies the current room's rights and label, which also resets
    /// the microphone.
    /// </summary>
    public void UpdateState()
    {
        if (m_VoiceSystem != null)
        {
            _SetRoomByType(m_VoiceSystem.realtimeVoiceRoomType);
        }
    }

    private void OnModifyHeroKuafuAttr(int iAttrType, byte iOldValue, byte iNewValue)
    {
        // Only the cross-server type byte attribute is handled. Other attribute changes are
        // ignored.
        if (iAttrType == MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_BYTE_KUAFU_TYPE)
        {
            if (m_ComboBox != null)
            {
                // Any nonzero value closes an open drop-down list and locks the drop-down.
                if (iNewValue > 0)
                {
                    if (m_ComboBox.IsShow)
                    {
                        m_ComboBox.ShowHideDownList();
                    }
                    m_ComboBox.interactable = false;
                }
                else if (iNewValue <= 0 && iOldValue > 0)
                {
                    // Unlocks only on a change from nonzero to 0. A change from 0 to 0 does
                    // nothing.
                    m_ComboBox.interactable = true;
                }
            }
        }
    }

    /// <summary>
    /// Re-evaluates Xiyan button 6 after each map change, using the same two scene IDs as Start.
    /// </summary>
    private void OnEndMapChangeCallback(ENMGameState oldState, ENMGameState newState, int preSceneId, int curSceneId)
    {
        if (curSceneId == XIYAN_MAP_1 || curSceneId == XIYAN_MAP_2)
        {
            m_ComboBox.SetComboBtnEnable(6, true);
        }
        else
        {
            m_ComboBox.SetComboBtnEnable(6, false);
        }
    }
}
