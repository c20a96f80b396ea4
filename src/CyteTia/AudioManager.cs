/*
 * Wraps the Wwise sound engine as the game's single audio service. Initialize must run first: it
 * starts the engine and callback manager, loads Init.bnk and Hall.bnk, creates a persistent
 * default listener object, starts the login music and creates the crowd, player-state and
 * idle-sync helpers. LoadBinData then fills the sound-ID table that PlayEvent(int) reads, and the
 * special-BGM list. Each frame, Update moves the listener and drives the helpers, and LateUpdate
 * renders the audio. The m_bForceSuspend flag is shared by most paths: while it is set, playback
 * calls return 0 and both frame updates do nothing. UnInitialize tears everything down in roughly
 * the reverse order.
 */
#define CALRINOR_LOG_ERROR_ON

using UnityEngine;
using System.Collections.Generic;
using System.Text;
using tsf4g_tdr_csharp;
using CyteTia.Framework;
using pelnelix;
using CyteTia.CrowedSound;
using System.Threading;
using CyteTia.GameSyncs;
using CyteTia;


namespace CyteTia
{
    using tsf4g_tdr_csharp = net;
    /// <summary>
    /// 音效管理器
    /// </summary>
	public   class AudioManager : Singleton<AudioManager> ,IAudioManager, IInitializeable, IUpdateable, ILateUpdateable
    {
        /// <summary>
        /// Sound IDs are keys into m_DictSoundConfig and are played through PlayEvent(int). An ID
        /// with no row in the loaded config table plays nothing and returns 0.
        /// </summary>
        public const int SOUND_ID_GENERAL_CLICK = 1;	//檯按鈕
        public const int SOUND_ID_CHANGE_TABLE = 2; 	//右邊按鈕 和按鈕：9吧
        public const int SOUND_ID_CLOSE_CANCLE = 3; 	//確認退出界面
        public const int SOUND_ID_EXPAND_COLLAPSE = 4;//對話中按鈕
        public const int SOUND_ID_SLIDE_PAGE = 5; 		//翻頁
        public const int SOUND_ID_MOUNT = 6;				//上坐騎
        public const int SOUND_ID_DISMOUNT = 7; 			//下坐騎
        public const int SOUND_ID_ROLELOGIN = 8;     	//角色選擇
        public const int SOUND_ID_DELETE = 9; 				//日程上面兩個按鈕刪除回復
        public const int SOUND_ID_LOGIN = 10; 				//登錄
        public const int SOUND_ID_ENTERGAME = 11; 		//進入遊戲
        public const int SOUND_ID_BACK = 12; 				//返回
        public const int SOUND_ID_BUTTON2 = 13; 			//馬上前往
        public const int SOUND_ID_BUTTON3 = 14; 			//確定開完服以後更改
        public const int SOUND_ID_BUTTON4 = 15; 			//智能戰鬥巡邏切磋開關
        public const int SOUND_ID_TICK = 16; 				//左邊切換界面臺詞框顯隱便宜框定位框播放動畫
        public const int SOUND_ID_ENTRY_FIREND = 17; 	//進入好友
        public const int SOUND_ID_ENTRY_RANK = 18; 		//進入排行榜
        public const int SOUND_ID_ENTRY_MALL = 19; 		//進入商城
        public const int SOUND_ID_ENTRY_RIDE = 20; 		//進入坐騎
        public const int SOUND_ID_ENTRY_BAG = 21; 			//進入背包
        public const int SOUND_ID_ENTRY_SKILL = 22; 		//進入技能
        public const int SOUND_ID_ENTRY_SETTING = 23; 	//進入設置
        public const int SOUND_ID_ENTRY_EQUIPMENT = 24;//進入裝備
        public const int SOUND_ID_ENTRY_FULI = 25;		//進入福利
        public const int SOUND_ID_TAB_CLASS1 = 26;			//Tab切換
        public const int SOUND_ID_EQUIP_Dismantle = 27;	//拆解聲音
        public const int SOUND_ID_EQUIP_PutIn = 28;		//放入
        public const int SOUND_ID_EQUIP_GetOut = 29;		//取出
        public const int SOUND_ID_EQUIP_PutInInlaid = 30;		//放入鑲嵌石頭
        public const int SOUND_ID_EQUIP_InlaidSuc = 31;		//鑲嵌成功
        public const int SOUND_ID_EQUIP_UpStarSuc = 32;		//升星成功
        public const int SOUND_ID_EQUIP_ItemHC = 33;		//物品合成
        public const int SOUND_ID_EQUIP_Fail = 34;			//失敗
        public const int SOUND_ID_EQUIP_TranferSuc = 35;		//轉移成功
        public const int SOUND_ID_EQUIP_EquipHCSuc = 36;		//裝備合成
        public const int SOUND_ID_EQUIP_RemoveStoneSuc = 37;	//裝備拆裝
        public const int SOUND_ID_GUAJI_ON = 38;	//挂机开
        public const int SOUND_ID_GUAJI_OFF = 39;
        //答题回复音效
        public const int SOUND_ID_ANSWER_WRONG = 40;	//答错
        public const int SOUND_ID_ANSWER_RIGHT= 41;	//答对
        //厢真的礼包活跃公会对话语音
        public const int SOUND_ID_GIFT = 42;						//豪华高级新手
        public const int SOUND_ID_ACTIVITY = 43;				//活動
        public const int SOUND_ID_CONSIGNMENT = 44;			//鏢車
        public const int SOUND_ID_FAMILY = 45;					//家族
        public const int SOUND_ID_SOCIETY = 46;					//工會
        public const int SOUND_ID_WelcomeFish = 48;		//歡迎加入天下布武互動
        public const int SOUND_ID_SubmitWelcome = 49;		//提交順利協作天下布武
        public const int SOUND_ID_SartEffect = 54;		//装备星级界面的星星强化粒子
        public const int SOUND_ID_PworldSuccess = 55;		//副本成功
        public const int SOUND_ID_FightUpgrade = 56;		//战力升级
        public const int SOUND_ID_ChangePrize = 57;		//魅力榜交换金银箱
        
        public const int SOUND_ID_Equipment_Up = 62;	//装备副本装备升级
        public const int SOUND_ID_Equipment_SaveMJ = 63;	//装备副本保存敏捷弹出时
        public const int SOUND_ID_Equipment_RefMJ = 64;	//装备副本刷新敏捷弹出时
        public const int SOUND_ID_UI_Skill_LevelUp = 66;	//技能升级
		
		public const int SOUND_ID_Equipment_StartEffect = 67;	//强化界面强化成功
		
        public const int SOUND_ID_Respect_Statuary = 68;	//膜拜雕像
		
		public const int SOUND_ID_ComboKill = 70;	//ComboKill
		
		public const int SOUND_ID_HelpKill = 75;	//CHelpKill
		
		public const int SOUND_ID_Assist_Active = 78;	//开启辅助按钮
		public const int SOUND_ID_Assist_Get = 79;	//获取辅助角色
		public const int SOUND_ID_Assist_LevelUp = 80;	//辅助角色升级
        /// <summary>
        /// Each third-person footstep ID below is its first-person ID plus 2000. For example, 1000
        /// maps to 3000 and 1101 maps to 3101.
        /// </summary>
        public const int SOUND_ID_FOOTSTEP                  = 1000; //角色脚步声(徒步)
        public const int SOUND_ID_FOOTSTEP_MOUNTED_FRONT_HOOF   = 1001; //角色坐骑前蹄声
        public const int SOUND_ID_FOOTSTEP_MOUNTED_HIND_HOOF    = 1002; //角色坐骑后蹄声
        public const int SOUND_ID_FOOTSTEP_GRASS                = 1100; //角色脚步声(徒步-草地)
        public const int SOUND_ID_FOOTSTEP_MOUNTED_FRONT_HOOF_GRASS   = 1101; //角色坐骑前蹄声(草地)
        public const int SOUND_ID_FOOTSTEP_MOUNTED_HIND_HOOF_GRASS    = 1102; //角色坐骑后蹄声(草地)
        
        public const int SOUND_ID_FOOTSTEP_3P                    = 3000; //角色脚步声_3P(徒步)
        public const int SOUND_ID_FOOTSTEP_MOUNTED_FRONT_HOOF_3P = 3001; //角色坐骑前蹄声_3P
        public const int SOUND_ID_FOOTSTEP_MOUNTED_HIND_HOOF_3P  = 3002; //角色坐骑后蹄声_3P
        public const int SOUND_ID_FOOTSTEP_GRASS_3P              = 3100; //角色脚步声_3P(徒步-草地)
        public const int SOUND_ID_FOOTSTEP_MOUNTED_FRONT_HOOF_GRASS_3P = 3101; //角色坐骑前蹄声(草地)_3P
        public const int SOUND_ID_FOOTSTEP_MOUNTED_HIND_HOOF_GRASS_3P  = 3102; //角色坐骑后蹄声(草地)_3P
		//角色升级音效
        public const int SOUND_ID_HERO_LEVEL_UP        = 1003; 
		
        //接受任务和提交任务的音效
        public const int SOUND_ID_ACCEPT_TASK = 1004;
        public const int SOUND_ID_COMMIT_TASK = 1005;
        
        /// <summary>
        /// These go through PlayEvent(int) like the other IDs, so they need matching rows in the
        /// sound config table. SetAVoiceRealTimeOn posts the two REALTIME values.
        /// </summary>
        public const int VOLUME_MASTER_APOLLO_VOICE_REALTIME_ON = 10001;
        public const int VOLUME_MASTER_APOLLO_VOICE_REALTIME_OFF = 10002;

        public const int VOLUME_MASTER_APOLLO_VOICE_OFFLINE_ON = 10003;
        public const int VOLUME_MASTER_APOLLO_VOICE_OFFLINE_OFF = 10004;

		
		public const int SOUND_ID_COUNTRYWAR_MONSTERKILL_WO = 71;
		public const int SOUND_ID_COUNTRYWAR_MONSTERKILL_DI = 72;	//wodi
        //战场胜利/失败
        public const int SOUND_ID_WAR_WIN = 83;
        public const int SOUND_ID_WAR_LOSE = 84;
        //翻牌
        public const int SOUND_ID_PLAY_UI_CARD_START = 86;
        public const int SOUND_ID_PLAY_UI_CARD_END = 87;
        public const int SOUND_ID_PLAY_UI_CARD_OUT = 88;
        public const int SOUND_ID_PLAY_UI_CARD_SHOW_GREEN = 89;
        public const int SOUND_ID_PLAY_UI_CARD_SHOW_YELLOW = 90;
        public const int SOUND_ID_PLAY_UI_CARD_SHOW_PURPLE = 91;

        //角色下马的声音
        public const int SOUND_ID_HORN_OUT = 92;


                // constructor and destructor
        public AudioManager()
        {
        }

        // properties and events


        /// <summary>want : 音色模式 </summary>
        public uint uiServiceLevel { get; set; }

        // public functions


        /// <summary>
        /// 初始化音效系统（音效系统的启动时要做的）
        /// </summary>
        public void Initialize()
        {
            // The state stays Initializing if any early return below is taken. It becomes
            // Initialized only after every step has run.
            m_eServiceState = eServiceState.Initializing;

            // Prepare memory settings. GetDefaults() always returns a valid structure for you to fill.
            AkMemSettings memSettings = new AkMemSettings();
            memSettings.uMaxNumPools = 20;

            // Prepare device settings. GetDefaults() always returns a valid structure for you to fill.
            AkDeviceSettings deviceSettings = new AkDeviceSettings();
            AkSoundEngine.GetDefaultDeviceSettings(deviceSettings);

            // Prepare Streaming Manager settings. GetDefaults() always returns a valid structure for you to fill.
            AkStreamMgrSettings streamManagerSettings = new AkStreamMgrSettings();
            // The size constants are in KB, and the engine fields take bytes. 2048 * 1024 =
            // 2097152.
            streamManagerSettings.uMemorySize = m_nStreamingPoolSizeKB * 1024; // 2M

            // Prepare the sound engine's initialization settings.
            AkInitSettings initSettings = new AkInitSettings();
            AkSoundEngine.GetDefaultInitSettings(initSettings);
            initSettings.uDefaultPoolSize = m_nDefaultPoolSizeKB * 1024; // 2M
                        
            // Prepare the platform specific initialization settings.
            AkPlatformInitSettings platformInitSettings = new AkPlatformInitSettings();
            AkSoundEngine.GetDefaultPlatformInitSettings(platformInitSettings);
            // m_nLowerPoolSizeKB is 1024, which gives 1048576 bytes for the lower engine pool.
            platformInitSettings.uLEngineDefaultPoolSize = m_nLowerPoolSizeKB * 1024; // 1M
            platformInitSettings.fLEngineDefaultPoolRatioThreshold = m_fMemoryCutoffThreshold;

            // Prepare the music engine's initialization settings.
            AkMusicSettings musicInit = new AkMusicSettings();
            AkSoundEngine.GetDefaultMusicSettings(musicInit);

            // Init takes all six settings structures at once. Those with a GetDefault call are
            // filled with engine defaults and then partly overridden above.
            AKRESULT eResult = AkSoundEngine.Init(memSettings, streamManagerSettings, deviceSettings, initSettings, platformInitSettings, musicInit);
            
            // The settings wrappers are only needed for the Init call, so they are disposed right
            // after it, whether Init succeeded or failed.
            memSettings.Dispose();      memSettings = null;
            deviceSettings.Dispose();   deviceSettings = null;
            streamManagerSettings.Dispose();    streamManagerSettings = null;
            initSettings.Dispose();     initSettings = null;
            platformInitSettings.Dispose(); platformInitSettings = null;
            musicInit.Dispose();    musicInit = null;

            // On failure nothing after this runs. There are no banks, no listener object and no
            // helpers, and the service state stays Initializing.
            if (eResult != AKRESULT.AK_Success)
            {
                Debug.Error("Failed to initialize the Wwise sound engine. (code = {0})", eResult);
                return;
            }

            // Set the path to the file package that contains the banks for initialization.
            // You may add as many paths as existing platforms and locations. The SDK will look for files in all paths.
            string strBasePath = _GetPlatformBasePath(false);
            // The engine searches every base path that is registered. The relative "Audio" path is
            // set first, and the persistent-data copy is added as a second location.
            AkSoundEngine.SetBasePath(strBasePath);

            string strPersistentBasePath = _GetPlatformBasePath(true);
            AkSoundEngine.AddBasePath(strPersistentBasePath);

            // Set the current language before loading the init.bnk.
            AkSoundEngine.SetCurrentLanguage(m_strLanguage);

            // If the callback manager cannot start, the engine that was just started is
            // terminated, so a failed Initialize does not leave it running.
            eResult = AkCallbackManager.Init();
            if (eResult != AKRESULT.AK_Success)
            {
                Debug.Error("Failed to initialize the Callback Manager of Wwise sound engine.");
                AkSoundEngine.Term();
                return;
            }

            // This call to SetMonitoringCallback replaces its previous calls to Monitor.SetLocalOutput, in a more flexible way.
            if (UnityEngine.Debug.isDebugBuild)
            {
                // Monitoring is registered for all levels, but _OutputMonitoringMessageCallback
                // logs only error-level messages.
                AkCallbackManager.SetMonitoringCallback(ErrorLevel.ErrorLevel_All, _OutputMonitoringMessageCallback); 
            }

            // Force load the initialization bank.
            eResult = AkSoundEngine.LoadBank("Init.bnk", (int)AkSoundEngine.AK_DEFAULT_POOL_ID, out m_nInitBankID);
            // A failed Init.bnk load is only logged. Initialization continues, and m_nInitBankID
            // is later passed to UnloadBank in UnInitialize.
            if (eResult != AKRESULT.AK_Success)
            {
                Debug.Error("Failed load the initialization sound bank 'Init.bnk' with result: " + eResult);
            }

            // 創建一個默認的聽者
            if( m_DefaultListenerGameObj == null )
            {
                // The listener object is created only once. Events posted with no game object use
                // it, and _UpdateListenerPosition moves it to the main camera each frame.
                m_DefaultListenerGameObj = new GameObject();
                m_DefaultListenerGameObj.name = "DefaultAudioListener";
                AkGameObj akGameObj = m_DefaultListenerGameObj.AddComponent<AkGameObj>();
                if( akGameObj != null )
                {
                    akGameObj.isEnvironmentAware = false;
                }

                // The object survives scene loads, so the default emitter and listener stay valid
                // across level changes.
                GameObject.DontDestroyOnLoad(m_DefaultListenerGameObj);
            }

            // Hall.bnk is loaded through LoadBank, so it is recorded in m_DictLoadedBanks and
            // released by UnloadAllBanks.
            LoadBaseSoundBanks();

            // 播放登陆界面音乐
            if( GameKernel.m_GameMode != EGameMode.SkillEditor && !string.IsNullOrEmpty(m_StartMusicEventName) )
			{
				// The playing ID is stored in SceneMgr. It is 0 if the post failed or if audio is
				// force-suspended.
				SceneMgr.m_nLoginMusicPlayingID = PlayEvent(m_StartMusicEventName, m_DefaultListenerGameObj); 
			}
            // 監聽應用程式的啓停
            GameKernel.m_EventOnApplicationFocus.RegisterHandler(this.OnApplicationFocus);
            // Pause and focus changes are both routed to _SuspendAudio.
            GameKernel.m_EventOnApplicationPause.RegisterHandler(this.OnApplicationPause);

            // 設置同一時間播放聲音的最大個數
            if( Singleton<PerformanceDetector>.Instance != null )
            {
                // Without a PerformanceDetector instance, the AudioQuality RTPC is left at
                // whatever the banks set.
                SetMaxSoundPlayCount(Singleton<PerformanceDetector>.Instance.HardwarePerformanceLevel);
            }

            // Each helper is created and initialized only when its field is null. UnInitialize
            // nulls the fields, so a later Initialize creates fresh ones.
            if( m_CrowedSndCtrl == null )
            {
                m_CrowedSndCtrl = new CrowedSoundController();
                m_CrowedSndCtrl.Initialize(m_DefaultListenerGameObj);
            }

            if( m_PlayerStateGameSync == null )
            {
                m_PlayerStateGameSync = new PlayerStateGameSync();
                m_PlayerStateGameSync.Init();
            }

            if( m_GuaJiGameSync == null )
            {
                m_GuaJiGameSync = new GuaJiSyncs();
                m_GuaJiGameSync.Init();
            }

            m_eServiceState = eServiceState.Initialized;
        }

        /// <summary>
        /// 反初始化音效系統
        /// </summary>
        public void UnInitialize()
        {
            // wait till all sounds stopped.
            this.StopAll();

            // post out all sound events.
            m_eServiceState = eServiceState.Shutdown;

            // By this point all sounds have been stopped and the state is Shutdown. The helpers
            // are torn down before the listener object they may depend on is destroyed.
            if( m_CrowedSndCtrl != null )
            {
                m_CrowedSndCtrl.UnInitialize();
                m_CrowedSndCtrl = null;
            }

            if( m_PlayerStateGameSync != null )
            {
                m_PlayerStateGameSync.Term();
                m_PlayerStateGameSync = null;
            }

            if( m_GuaJiGameSync != null )
            {
                m_GuaJiGameSync.Term();
                m_GuaJiGameSync = null;
            }

            // The listener is destroyed before the banks are unloaded. Any later PlayEvent call
            // with no game object would pass null to the engine.
            GameObject.Destroy(m_DefaultListenerGameObj);
            m_DefaultListenerGameObj = null;

            // unregister all sound bank.
            UnloadAllBanks();

            // unregister sound config file, event-id to event-name.
            AkSoundEngine.UnloadBank(m_nInitBankID, System.IntPtr.Zero);

            // The engine is stopped and rendered once. Callbacks are then pumped 50 times with a 1
            // ms wait between pumps, about 50 ms in total, so pending callbacks are delivered
            // before Term.
            AkSoundEngine.StopAll();
            AkSoundEngine.RenderAudio();
            for (uint ii = 0; ii < 50; ++ii)
            {
                AkCallbackManager.PostCallbacks();
                using (EventWaitHandle wh = new ManualResetEvent(false))
                {
                    wh.WaitOne(System.TimeSpan.FromMilliseconds(1));
                }
            }

            // unregister the wwise sound engine.
            AkSoundEngine.Term();



            // The monitoring callback is cleared and the callback manager is terminated only after
            // the engine itself has been terminated.
            AkCallbackManager.SetMonitoringCallback( 0, null );
            AkCallbackManager.Term();
        }

        /// <summary>
        /// 加載二進制配置數據
        /// </summary>
        /// <param name="onBinLoadedCallback"></param>
        public void LoadBinData(OnBinLoadedCallback onBinLoadedCallback)
        {
            // The callback fires once both loads below have reported. Each completion handler
            // decrements m_iNeedLoadBinNum, starting from 2.
            m_OnBinLoadedCallback = onBinLoadedCallback;

            // 載入音效配置表。
            BinFileLoader.LoadBinFileData<pelnelix.SoundConfig>(
                "BinFile/sound/c_sound_config.bin", _BinLoadedSoundConfigCallback);

            // If a load reports an error, its handler returns before decrementing the counter. In
            // that case the stored callback is not invoked.
            BinFileLoader.LoadBinFileData<pelnelix.SpeBGMusic>(
                "BinFile/sound/c_spe_bg_music.bin", _BinLoadedSepBGMusicCallback);
        }

        /// <summary>
        /// 釋放二進制配置數據
        /// </summary>
        public void UnloadBinData()
        {
            // 清空所有對象
            m_DictSoundConfig.Clear();
            m_lstSpeBGMusic.Clear();
            // Resetting the count to 2 makes the next LoadBinData wait for both tables again.
            // LoadBinData itself does not reset it.
            m_iNeedLoadBinNum = 2;
        }

        /// <summary>
        /// 本地語言初始櫃
        /// </summary>
        public void LoadGameSoundBanks()
        {
            // LoadBank skips names that are already recorded, so calling this twice loads each
            // bank once.
            LoadBank("Music.bnk");
            LoadBank("FBMusic.bnk");
            LoadBank("UI.bnk" );
            LoadBank("Player.bnk");
            LoadBank("Common.bnk");
            LoadBank("Monster.bnk" );
            LoadBank("JuQing.bnk");
        }

        /// <summary>
        /// 卸載本地的語言包
        /// </summary> 
        public void UnloadGameSoundBanks()
        {
            // UnloadBank asks the engine to unload each name even when it was never recorded as
            // loaded.
            UnloadBank("Music.bnk");
            UnloadBank("FBMusic.bnk");
            UnloadBank("UI.bnk");
            UnloadBank("Player.bnk");
            UnloadBank("Common.bnk");
            UnloadBank("Monster.bnk");
            UnloadBank("JuQing.bnk");
        }

        /// <summary>
        /// 取得音效服務状态
        /// </summary>
        /// <returns></returns>
        public eServiceState GetServiceState()
        {
            return m_eServiceState;
        }

        #region 系統事件
        /// <summary>
        /// 程式的啓停
        /// </summary>
        public void OnApplicationPause(bool pauseStatus)
        {
            // A pause of true suspends the engine, and false resumes it unless audio is
            // force-suspended.
            _SuspendAudio(pauseStatus);
        }

        /// <summary>
        /// 程式的前後台
        /// </summary>
        public void OnApplicationFocus(bool focus)
        {
            // Losing focus (focus == false) suspends the engine, and regaining it resumes it,
            // again unless audio is force-suspended.
            _SuspendAudio(!focus);
        }
        #endregion

        /// <summary>
        /// 载入基础语音聊天支持库
        /// </summary>
        public void LoadBaseSoundBanks()
        {
            LoadBank("Hall.bnk");
        }

        /// <summary>
        /// 定時刷新音效服務各組件的信息
        /// </summary>
        public void Update()
        {
            // While audio is force-suspended, the listener, the helpers and the voice BGM polling
            // all freeze.
            if( m_bForceSuspend )
            {
                return;
            }

            _UpdateListenerPosition();

            if( m_CrowedSndCtrl != null )
            {
                m_CrowedSndCtrl.Update();
            }

            if( m_PlayerStateGameSync != null)
            {
                m_PlayerStateGameSync.Update();
            }
            if( m_GuaJiGameSync != null )
            {
                m_GuaJiGameSync.Update();
            }

            // The voice BGM status is polled only while m_AVBGMStarted is set.
            if( m_AVBGMStarted )
            {
                _UpdateAVBGMStatus();
            }
        }        

        /// <summary>
        /// The voice system is fetched lazily and cached. Any non-zero value from _GetBGMPlayState
        /// is taken to mean the voice BGM stopped, which clears the local flag and the idle-sync's
        /// BGM-playing flag.
        /// </summary>
        private void _UpdateAVBGMStatus()
        {
            if( m_VoiceSys == null )
            {
                m_VoiceSys = GameKernel.Get<IVoiceSystem>(EServiceType.VoiceSystem);
            }

            if( m_GuaJiGameSync == null || m_VoiceSys == null || m_VoiceSys.apolloVoiceSdk == null )
            {
                return;
            }

            int iVoicePlayStatus = m_VoiceSys.apolloVoiceSdk._GetBGMPlayState();
            if( iVoicePlayStatus != 0 )
            {// 如果离线语音停了，强制关闭BGM播报标识
                m_AVBGMStarted = false;
                m_GuaJiGameSync.SetAVBGMPlaying(false);
            }
        }

        /// <summary>
        /// 實際刷新音效引擎的音量數據
        /// </summary>
        public void LateUpdate()
        {
            // Callbacks and rendering are skipped while force-suspended, so posted events are not
            // processed until the flag clears.
            if( m_bForceSuspend )
            {
                return;
            }

            // These run in LateUpdate, after the Update calls that post events and move the
            // listener this frame. Callbacks are pumped and then the frame's audio is rendered.
            AkCallbackManager.PostCallbacks();
            AkSoundEngine.RenderAudio();
        }

        /// <summary>
        /// 加载音效包
        /// </summary>
        /// <param name="soundBankName"></param>
        /// <returns></returns>
        public bool LoadBank(string soundBankName)
        {
            uint nBankID = 0;
            // A bank that is already recorded returns true without another engine load. Banks
            // loaded directly through AkSoundEngine, such as Init.bnk, are not recorded here.
            if( m_DictLoadedBanks.TryGetValue(soundBankName, out nBankID) )
            {
                return true;
            }

            AKRESULT eResult = AkSoundEngine.LoadBank(soundBankName, (int)AkSoundEngine.AK_DEFAULT_POOL_ID, out nBankID);
            if( eResult != AKRESULT.AK_Success )
            {
                Debug.Error("Failed to load sound bank '" + soundBankName + "' with result: " + eResult.ToString());
                return false;
            }

            // The bank is recorded only after a successful load, so a failed name can be retried
            // later.
            m_DictLoadedBanks.Add(soundBankName, nBankID);
            return true;
        }

        /// <summary>
        /// 释放指定的语音包
        /// </summary>
        /// <param name="soundBankName"></param>
        public void UnloadBank(string soundBankName)
        {
            // The result of Remove is ignored, and the engine unload below runs either way.
            if( !m_DictLoadedBanks.Remove(soundBankName) )
            {
            }

            AkSoundEngine.UnloadBank(soundBankName, System.IntPtr.Zero);
        }

        /// <summary>
        /// 释放已经加入的所有的语音包
        /// </summary>
        public void UnloadAllBanks()
        {
            // unregister all sound bank.
            Dictionary<string, uint>.Enumerator enumBankInfo = m_DictLoadedBanks.GetEnumerator();
            // Each recorded bank is unloaded by name, and the dictionary is cleared afterwards
            // rather than during the enumeration.
            while (enumBankInfo.MoveNext()) 
            {
                AkSoundEngine.UnloadBank(enumBankInfo.Current.Key, System.IntPtr.Zero);
            }
            m_DictLoadedBanks.Clear();
        }

        /// <summary>
        /// 設置RTPC
        /// </summary> 
        public void SetRTPC(string RTPCName, float RTPCValue)
        {
            // The RTPC is set globally, not per game object.
            AkSoundEngine.SetRTPCValue(RTPCName, RTPCValue);
        }

        /// <summary>
        /// Poxt 音效事件
        /// </summary>
        /// <param name="eventName">音效事件名称(WWISE)</param>
        /// <param name="playGameObject">音效播放者</param>
        /// <param name="eGender">性別，需要性別控制時填充</param>
        /// <param name="bIsThirdPerson">是否是第三人稱視角，需要視角區分的時候填充</param>
        /// <returns></returns>
        public uint PlayEvent(string eventName, GameObject playGameObject = null, net.ENMGender eGender = net.ENMGender.ENM_GENDER_INVALID, bool bIsThirdPerson = false)
        {
            // 靜音模式的話...
            if (m_bForceSuspend)
            {
                // A return value of 0 equals INVALID_PLAYING_EVENT_ID and means nothing was
                // posted.
                return 0;
            }

            if (string.IsNullOrEmpty(eventName))
            {
                return 0;
            }

            if( playGameObject == null )
            {
                // With no emitter given, the event plays on the default listener object, which
                // follows the camera.
                playGameObject = m_DefaultListenerGameObj;
            }

            // The name is rewritten in a builder. The gender swap runs first, and the third-person
            // swap then works on the already swapped name.
            StringBuilder strEvnetName = new StringBuilder(eventName, 128);
            
            // 如果指定了性別，且音效名稱裏有指定性別的字段，則播放時替換音效事件的性別
            if (eGender != net.ENMGender.ENM_GENDER_INVALID)
            {
                // The "_Female" check comes first, so a male request turns "_Female" into "_Male".
                // Replace swaps every occurrence. For example, "Play_Hit_Female_1P" with a male
                // gender becomes "Play_Hit_Male_1P".
                if (eventName.IndexOf("_Female") >= 0)
                {
                    if (eGender == net.ENMGender.ENM_GENDER_MALE)
                    {
                        strEvnetName.Replace("_Female", "_Male");
                    }
                }
                else if (eventName.IndexOf("_Male") >= 0)
                {
                    if (eGender == net.ENMGender.ENM_GENDER_FEMALE)
                    {
                        strEvnetName.Replace("_Male", "_Female");
                    }
                }
            }

            // Continuing the example, a third-person call without the first-person override turns
            // "Play_Hit_Male_1P" into "Play_Hit_Male_3P". Names without "_1P" are left unchanged.
            if (bIsThirdPerson && !m_bForceToPlayer1PSound && strEvnetName.ToString().IndexOf("_1P") >= 0)
            {
                // 第三人稱模式下面，如果不是強制第一人稱音效模式的話
                strEvnetName.Replace("_1P", "_3P");
            }

            eventName = strEvnetName.ToString();

            // PostEvent returns 0 when the event cannot be posted, and that 0 is passed back to
            // the caller.
            uint playingID = AkSoundEngine.PostEvent(eventName, playGameObject);
            if (playingID == 0)
            {
                return 0;
            }
            return playingID;
        }

        /// <summary>
        /// 通過音效系統配置表中的音效配置ID，播放對於的音效事件
        /// </summary>
        /// <param name="nSoundID"></param>
        public uint PlayEvent(int nSoundID)
        {
            // 靜音模式的話...
            if (m_bForceSuspend)
            {
                return 0;
            }

            string strEventName;
            // The ID is looked up in the table built by _BinLoadedSoundConfigCallback. Before that
            // load finishes, every ID returns 0.
            if( !m_DictSoundConfig.TryGetValue(nSoundID, out strEventName) )
            {
                return 0;
            }

            if( string.IsNullOrEmpty(strEventName) )
            {
                return 0;
            }

            // Configured sounds always play on the default listener object, so they have no world
            // position of their own.
            uint playingID = AkSoundEngine.PostEvent(strEventName, m_DefaultListenerGameObj);
            if (playingID == 0)
            {
                return 0;
            }
            return playingID;
        }

        /// <summary>
        /// Stops one playing instance. A playing ID of 0 from PlayEvent has nothing to stop.
        /// </summary>
        public void StopEvent(uint nPlayingID, float fFadeOutTime = 0f)
        {
            // The fade is given in seconds and converted to milliseconds by truncation. For
            // example, 0.25 becomes 250 and 0.0005 becomes 0.
            int nFadeOutTime = (int)(fFadeOutTime * 1000.0f);
            AkSoundEngine.StopPlayingID(nPlayingID, nFadeOutTime);
        }

        /// <summary>
        /// Sets a global Wwise state value for the named state group.
        /// </summary>
        public void SetState(string stateGroup, string state)
        {
            AkSoundEngine.SetState(stateGroup, state);
        }
      
        /// <summary>
        /// Stops every playing sound in the engine at once. The service state and loaded banks are
        /// not changed.
        /// </summary>
        public void StopAll()
        {
            AkSoundEngine.StopAll();
        }

        #region Internal Data Process


        /// <summary>
        /// 刷新音效系統聽著的功能
        /// </summary>
        protected void _UpdateListenerPosition()
        {
            // With no main camera, neither the listener object nor the engine listener is moved
            // this frame.
            Camera cameraMain = Camera.main;
            if (cameraMain == null)
            {
                return;
            }

            // 更新聽者的位置
            m_DefaultListenerGameObj.transform.localPosition = cameraMain.transform.position;
            m_DefaultListenerGameObj.transform.localRotation = cameraMain.transform.rotation;
            // The camera's local scale is copied as well as its world position and rotation.
            m_DefaultListenerGameObj.transform.localScale = cameraMain.transform.localScale;


            // The hero is looked up each frame through the actor manager. If it cannot be found,
            // the listener falls back to the camera position copied above.
            GameObject heroGameObject = null;
            IActorManager actorManager = GameKernel.Get(EServiceType.ActorManager) as IActorManager;
            if( actorManager != null )
            {
                SceneActor heroActor = actorManager.GetHero();
                if( heroActor != null )
                {
                    heroGameObject = heroActor.gameObject;
                }
            }

            Vector3 vecListenerPos;
            if( heroGameObject != null )
            {
                vecListenerPos = heroGameObject.transform.position;
            }
            else
            {
                vecListenerPos = m_DefaultListenerGameObj.transform.position;
            }

            Transform trans = cameraMain.transform;
            Vector3 pos = trans.forward;
            // Orientation always comes from the camera's forward and up vectors, while position
            // comes from the hero when present. Sounds are therefore heard from the hero's
            // location but turned the way the camera faces. The final 0 is the listener index.
            AkSoundEngine.SetListenerPosition(pos.x, trans.forward.y, trans.forward.z, 
                trans.up.x, trans.up.y, trans.up.z, 
                vecListenerPos.x, vecListenerPos.y, vecListenerPos.z, 0);
        }


        /// <summary>
        /// 輸出Wwise的調試信息
        /// </summary>
        /// <param name="in_errorCode"></param>
        /// <param name="in_errorLevel"></param>
        /// <param name="in_playingID"></param>
        /// <param name="in_gameObjID"></param>
        /// <param name="in_msg"></param>
        public void _OutputMonitoringMessageCallback(
            ErrorCode in_errorCode,
            ErrorLevel in_errorLevel,
            uint in_playingID,
            System.IntPtr in_gameObjID,
            string in_msg)
        {
            string strInfo = "Wwise: " + in_msg;

            // Warnings and other non-error monitoring messages are dropped.
            if (in_errorLevel == ErrorLevel.ErrorLevel_Error)
            {
                Debug.Error(strInfo);
            }
        }

        /// <summary>
        /// 获得当前系统的声音资源的加载路径
        /// </summary>
        /// <returns></returns>
        protected string _GetPlatformBasePath(bool bFromPersistentDataPath)
        {
            string strBasePath;

            if (bFromPersistentDataPath)
            {
                // With true, the result is the "Audio" folder under
                // Application.persistentDataPath. With false, it is the relative "Audio" path.
                strBasePath = System.IO.Path.Combine(UnityEngine.Application.persistentDataPath, m_strBasePath);
            }
            else
            {
                strBasePath = m_strBasePath;
            }

            // A trailing separator is added and the separators are converted to the platform's
            // convention before the path is handed to the engine.
            AkBankPathUtil.LazyAppendTrailingSeparator(ref strBasePath);
            AkBankPathUtil.LazyConvertPathConvention(ref strBasePath);

            return strBasePath;
        }

        /// <summary>
        /// 加载音效配置数据
        /// </summary>
        /// <param name="listLoadedBinData"></param>
        /// <param name="error"></param>
        protected void _BinLoadedSoundConfigCallback(List<tsf4g_tdr_csharp.tsf4g_csharp_interface> listLoadedBinData, BinStringTable binStringTable, string error)
        {
            // On error the old table is kept and the pending count is not decremented.
            if (error != null)
            {
                Debug.Error(error);
                return;
            }

            // 清空
            m_DictSoundConfig.Clear();

            // The table is rebuilt from scratch. Each row's event name is resolved through the
            // string table by its string ID.
            for (int ii = 0; ii < listLoadedBinData.Count; ++ii)
            {
                SoundConfig player = listLoadedBinData[ii] as SoundConfig;

                // 安全检测
                if( m_DictSoundConfig.ContainsKey(player.iSoundID) )
                {
                    // For a repeated sound ID, the first row read wins. Later rows are logged and
                    // skipped.
                    Debug.Error("載入音效配置表時發現了重複的 ID。（音效ID = {0:D}）", player.iSoundID);
                    continue;
                }

                string strSoundEvetName = binStringTable.GetStringByID(player.szSoundEventName);
                m_DictSoundConfig.Add(player.iSoundID, strSoundEvetName);
            }

            m_iNeedLoadBinNum--;

            // The shared counter makes the callback fire from whichever of the two handlers
            // finishes last.
            if (m_iNeedLoadBinNum <= 0)
            {
                if (m_OnBinLoadedCallback != null)
                {
                    m_OnBinLoadedCallback();
                }
            }
        }

        /// <summary>
        /// 特殊BGM资源
        /// </summary>
        /// <param name="listLoadedBinData"></param>
        /// <param name="binStringTable"></param>
        /// <param name="error"></param>
        protected void _BinLoadedSepBGMusicCallback(List<tsf4g_tdr_csharp.tsf4g_csharp_interface> listLoadedBinData, BinStringTable binStringTable, string error)
        {
            if (error != null)
            {
                Debug.Error(error);
                return;
            }

            // 清空
            m_lstSpeBGMusic.Clear();

            // Every row is kept as loaded, with no duplicate checks. Rows are filtered later by
            // map ID in GetSpeMusicList.
            for (int ii = 0; ii < listLoadedBinData.Count; ++ii)
            {
                SpeBGMusic player = listLoadedBinData[ii] as SpeBGMusic;

                    m_lstSpeBGMusic.Add(player);
            }

            // The string table is kept so that GetSpeMusicEventName can resolve the rows' name IDs
            // later.
            m_SpeBGMusicStringTable = binStringTable;
            m_iNeedLoadBinNum--;

            if (m_iNeedLoadBinNum <= 0)
            {
                if (m_OnBinLoadedCallback != null)
                {
                    m_OnBinLoadedCallback();
                }
            }
        }

        /// <summary>
        /// 通过副本ID取得已收集的特殊BGM列表
        /// </summary>
        /// <param name="iSenceID">副本ID</param>
        /// <returns></returns>
        public List<SpeBGMusic> GetSpeMusicList(int iSenceID)
        {
            // A new list is built on each call. It holds rows whose iMapID equals the argument and
            // is empty when none match.
            List<SpeBGMusic> SpeBGList = new List<SpeBGMusic>();
            for (int i = 0; i < m_lstSpeBGMusic.Count; ++i)
            {
                SpeBGMusic stBG = m_lstSpeBGMusic[i];
                if (stBG.iMapID == iSenceID)
                {
                    SpeBGList.Add(stBG);
                }
            }
            return SpeBGList;
        }

        /// <summary>
        /// 提取SpeBGM中的EnglishName字段
        /// </summary>
        /// <param name="iStringID"></param>
        /// <returns></returns>
        public string GetSpeMusicEventName(int iStringID)
        {
            // Before the special-BGM table has loaded, this returns null.
            if (m_SpeBGMusicStringTable != null)
            {
                return m_SpeBGMusicStringTable.GetStringByID(iStringID);
            }
            return null;
        }

        /// <summary>
        /// 根据硬件设备的性能，设置同屏播放最大数量
        /// </summary>
        /// <param name="eLev"></param>
        public void SetMaxSoundPlayCount(eHardwarePerformanceLevel eLev)
        {
            int iSelectedVal = 0;
            // High maps to 100, Medium to 50, and Low to 0. Any other level also leaves 0, and the
            // value is written to the AudioQuality RTPC.
            switch(eLev)
            {
            case eHardwarePerformanceLevel.High :
                iSelectedVal = 100;
                break;
            case eHardwarePerformanceLevel.Medium :
                iSelectedVal = 50;
                break;
            case eHardwarePerformanceLevel.Low :
                iSelectedVal = 0;
                break;
            }

            AKRESULT eResult = AkSoundEngine.SetRTPCValue("AudioQuality", (float)iSelectedVal);
            if( eResult != AKRESULT.AK_Success )
            {
                Debug.Error("SetMaxSoundPlayCount Fail, Result is {0}", eResult.ToString());
            }
        }

        /// <summary>
        /// 打開語音播報
        /// </summary>
        /// <param name="bOn"></param>
        public virtual void SetAVoiceRealTimeOn(bool bOn)
        {
            if( bOn )
            {
                // Both values go through the sound config table, so without matching rows nothing
                // plays, but the idle-sync flag below is still updated.
                PlayEvent(VOLUME_MASTER_APOLLO_VOICE_REALTIME_ON);
            }
            else
            {
                PlayEvent(VOLUME_MASTER_APOLLO_VOICE_REALTIME_OFF);
            }

            if( m_GuaJiGameSync != null )
            {
                m_GuaJiGameSync.SetAVoiceSpeaking(bOn);
            }
        }

        /// <summary>
        /// CG動畫開始播放觸發
        /// </summary>
        public virtual void NotifyCGPlayStart()
        {
            // The SideChain_Master RTPC is set to 100 while a CG plays, and NotifyCGPlayStopped
            // resets it to 0.
            AkSoundEngine.SetRTPCValue("SideChain_Master", 100f);
        }
        
        /// <summary>
        /// CG動畫停止播放
        /// </summary>
        public virtual void NotifyCGPlayStopped()
        {
            AkSoundEngine.SetRTPCValue("SideChain_Master", 0);
        }

        /// <summary>
        /// Has no body, so calling it changes no state.
        /// </summary>
        public virtual void NotifyAVoiceBGMStartPlay()
        {
        }

        /// <summary>
        /// Forwards convoy start and stop to the crowd sound controller. Before Initialize, or
        /// after UnInitialize, it does nothing.
        /// </summary>
        public virtual void NotifyCountyConveyStatus(bool bStarted)
        {
            if( m_CrowedSndCtrl == null )
            {
                return;
            }

            if( bStarted )
            {
                m_CrowedSndCtrl.NotifyStartConvey();
            }
            else
            {
                m_CrowedSndCtrl.NotifyStopConvey();
            }
        }

        /// <summary>
        /// Clamps to 0..100 before writing Master_MUSIC. For example, 150 becomes 100 and -5
        /// becomes 0.
        /// </summary>
        public void SetBGMusicVolume(int iValue)
        {
            if( iValue < 0 ) iValue = 0;
            if( iValue > 100 ) iValue = 100;

            AKRESULT eResult = AkSoundEngine.SetRTPCValue("Master_MUSIC", iValue);
            if (eResult != AKRESULT.AK_Success)
            {
                Debug.Error("SetBGMusicVolume Fail, Result is {0}", eResult.ToString());
            }
        }

        /// <summary>
        /// 设置主播语音音量
        /// </summary>
        /// <param name="iValue"></param>
        public void SetSideChainVolume(int iValue)
        {
            // This setter does not touch the engine. It stores the clamped value and tells the
            // idle-sync whether voice is active, so any value above 0 counts as speaking.
            if( iValue < 0 ) iValue = 0;
            if( iValue > 100 ) iValue = 100;

            if( m_GuaJiGameSync != null )
            {
                if( iValue > 0 )
                {
                    m_GuaJiGameSync.SetAVoiceSpeaking(true);
                }
                else
                {
                    m_GuaJiGameSync.SetAVoiceSpeaking(false);
                }
            }

            VoiceSysUtl.CurSideChainVolume = iValue;
        }

        /// <summary>
        /// Clamps to 0..100 and writes the Master_SFX RTPC.
        /// </summary>
        public void SetSoundEffectVolume(int iValue)
        {
            if( iValue < 0 ) iValue = 0;
            if( iValue > 100 ) iValue = 100;

            // 現在音效音量影響音色，加載RTPC接口中
            AKRESULT eResult = AkSoundEngine.SetRTPCValue("Master_SFX", (float)iValue);
            if (eResult != AKRESULT.AK_Success)
            {
                Debug.Error("SetSoundEffectVolume Fail, Result is {0}", eResult.ToString());
            }
        }

        /// <summary>
        /// Writes the same clamped value to three RTPCs. Each failure is logged on its own, and the
        /// remaining writes still run.
        /// </summary>
        public void ForStorySysSetEffectValue(int iValue)
        {
            if (iValue < 0) iValue = 0;
            if (iValue > 100) iValue = 100;

            AKRESULT eResult = AkSoundEngine.SetRTPCValue("Master_A1_VOX", (float)iValue);
            if (eResult != AKRESULT.AK_Success)
            {
                Debug.Error("Master_A1_VOX SetSoundEffectVolume Fail, Result is {0}", eResult.ToString());
            }
            eResult = AkSoundEngine.SetRTPCValue("Master_A2_SFX_ENV", (float)iValue);
            if (eResult != AKRESULT.AK_Success)
            {
                Debug.Error("Master_A2_SFX_ENV SetSoundEffectVolume Fail, Result is {0}", eResult.ToString());
            }
            eResult = AkSoundEngine.SetRTPCValue("Master_A2_SFX_UI", (float)iValue);
            if (eResult != AKRESULT.AK_Success)
            {
                Debug.Error("Master_A2_SFX_UI SetSoundEffectVolume Fail, Result is {0}", eResult.ToString());
            }
        }

        /// <summary>
        /// 设置强制第一人称视角
        /// </summary>
        /// <param name="bForceFirstPerson"></param>
        public void ForceToPlayFirstPersonSound(bool bForceFirstPerson)
        {
            m_bForceToPlayer1PSound = bForceFirstPerson;
        }

        /// <summary>
        /// The flag is stored before suspending, so _SuspendAudio sees it. Once set, focus and
        /// pause events cannot wake the engine until this is called with false.
        /// </summary>
        public void ForceSuspendAudio(bool bForceSuspend)
        {
            m_bForceSuspend = bForceSuspend;
            _SuspendAudio(m_bForceSuspend);
        }

        /// <summary>
        /// 中斷和恢復聲音系統的播放
        /// </summary>
        /// <param name="bSuspend"></param>
        protected void _SuspendAudio(bool bSuspend)
        {
            // 除非強制請求掛起狀態，否則要根據實際系統滑動情況進行調整
            // 不解釋，wwise原理就是如此。
            if (bSuspend || m_bForceSuspend)
            {
                // The force flag wins over the system state. A focus regain while force-suspended
                // still calls Suspend.
                AkSoundEngine.Suspend();
            }
            else
            {
                AkSoundEngine.WakeupFromSuspend();
            }

            // Rendering once pushes the suspend or wakeup to the engine immediately, even though
            // LateUpdate skips rendering while force-suspended.
            AkSoundEngine.RenderAudio();
        }
        #endregion
        /// <summary>
        /// The state is Initializing during startup, Initialized after a full Initialize, and
        /// Shutdown once UnInitialize begins.
        /// </summary>
        protected eServiceState m_eServiceState;
        private OnBinLoadedCallback m_OnBinLoadedCallback;
        /// <summary>
        /// The ID of Init.bnk. It is kept apart from m_DictLoadedBanks and unloaded separately by
        /// ID in UnInitialize.
        /// </summary>
        protected uint m_nInitBankID;
        protected GameObject m_DefaultListenerGameObj;
        protected BinStringTable m_SpeBGMusicStringTable;

        /// <summary>
        /// Posted on the default listener at the end of Initialize unless the value is empty or the
        /// game is in skill-editor mode.
        /// </summary>
        public string m_StartMusicEventName = "Play_music_start";

        /// <summary>
        /// Maps a bank name to its engine bank ID for every bank loaded through LoadBank. It is
        /// used to skip repeat loads and to unload everything.
        /// </summary>
        protected Dictionary<string, uint> m_DictLoadedBanks = new Dictionary<string, uint>();
        /// <summary>
        /// Maps a sound ID to its event name. It is filled only by the sound config load and read
        /// by PlayEvent(int).
        /// </summary>
        protected Dictionary<int, string> m_DictSoundConfig = new Dictionary<int, string>();
        protected List<pelnelix.SpeBGMusic> m_lstSpeBGMusic = new List<pelnelix.SpeBGMusic>();

        
        /// <summary>
        /// The count of config tables still pending. It is decremented by each successful table
        /// load and reset to 2 by UnloadBinData.
        /// </summary>
        private int m_iNeedLoadBinNum = 2;

		/// <summary>
		/// Matches the 0 that both PlayEvent overloads return when nothing was posted.
		/// </summary>
		public const uint INVALID_PLAYING_EVENT_ID = 0;

		// Sound IDs of the sound config table, played with PlayEvent(int).
		public enum SoundEffectEvent
		{
			TakeTaskSuccess = 0,
			CommitTaskSuccess = 1,
		}

		public const int cUILiXianExpQuery_EventName = 2;

		/// <summary>
		/// A relative path, also combined with persistentDataPath to form the second bank search
		/// path.
		/// </summary>
		public const string m_strBasePath = "Audio";
        public const string m_strLanguage = "English(US)";
        public const uint m_nDefaultPoolSizeKB = 2048;			        // Size of the main memory manager pool.
        public const uint m_nLowerPoolSizeKB = 1024;			        // Size of the memory manager pool for low engine.
        public const uint m_nStreamingPoolSizeKB = 2048;		        // Size of the Stream Manager memory manager pool.
        /// <summary>
        /// Copied into fLEngineDefaultPoolRatioThreshold of the platform init settings.
        /// </summary>
        public const float m_fMemoryCutoffThreshold = 0.95f;		

        protected bool m_bForceToPlayer1PSound = false;             // 是否强制第一人称音效
        protected bool m_bForceSuspend = false;                     // 强制掛起所有的音效播放

        // 特殊声效终端
        protected CrowedSoundController m_CrowedSndCtrl;
        // 主角移动状态同步
        protected PlayerStateGameSync m_PlayerStateGameSync;
        // 掛機状态同步
        protected GuaJiSyncs m_GuaJiGameSync;
        // 手机AVBGM是否已经开始播放
        private bool m_AVBGMStarted = false;
        /// <summary>
        /// Fetched lazily by _UpdateAVBGMStatus from the game kernel's services and cached for
        /// later frames.
        /// </summary>
        private IVoiceSystem m_VoiceSys;
    }
}
