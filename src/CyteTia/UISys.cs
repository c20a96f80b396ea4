#define YLM_LOG_ERROR_ON

using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using tsf4g_tdr_csharp;
using CyteTia.Framework;
using UnityEngine.EventSystems;
using pelnelix;

namespace CyteTia
{
    /// <summary>
    /// UI系统
    /// </summary>
    public class UISys : Singleton< UISys >, IInitializeable , IServerEventHandler,IUISys
    {
        /// <summary>
        /// Becomes true once UIRootAwake has found the UIRoot_YL object and cached its layer
        /// children; Initialize calls UIRootAwake only while this is false, so the lookup runs at
        /// most once after it succeeds.
        /// </summary>
        public bool m_bLoadUI = false;
        public List< int >WindowsUIList;
        protected eServiceState m_eServiceState = eServiceState.None;
        /// <summary>
        /// fScreenWdith and fScreenHeight are written by CaculateScreenSize during Initialize and
        /// give the screen size in units of the fixed 1136 x 640 design size.
        /// </summary>
        public float fScreenWdith;
        public float fScreenHeight;
        /// <summary>
        /// Parent for instances that are disabled but kept for reuse. GetUI, ReqLoadUI, DestroyUI
        /// and LowMemoryEvent all check whether an object's parent is this transform to tell a
        /// parked instance from an open one.
        /// </summary>
        public GameObject CacheUIRoot;
        /// <summary>
        /// UIRoot and the six layer transforms below are filled by UIRootAwake; InitUI and
        /// SetUILayer parent each screen under one of them according to its UILayer.
        /// </summary>
        GameObject UIRoot = null;
        Transform UnderStableUIRoot = null;
        Transform StableUIRoot = null;
        Transform DynamicUIRoot = null;
        Transform MessageBoxLayerRoot = null;
        Transform GuidLayerRoot = null;
        Transform JuhuaLayerRoot = null;
        GameObject UIEvent = null;
        GameObject UICamera = null;
        UIMisc m_uiMisc = new UIMisc();
        /// <summary>
        /// Render target created in Initialize at the size given by the current hardware level, and
        /// released in UnInitialize; callers read it through AvatarRenderTexture.
        /// </summary>
        RenderTexture m_AvatarRenderTexture = null;
        public RenderTexture AvatarRenderTexture {
            get{
                return m_AvatarRenderTexture;
            }
        }
        public GameObject GetUIRoot() {return UIRoot;}
        public GameObject GetUIEvent() {return UIEvent;}
        #region Event
        #region [ 界面打开和销毁回调 ]
        public delegate void UIOpenDelegate(UIID id);
        public delegate void UIDestroyDelegate(UIID id);
        /// <summary>
        /// Raised by OnUILoadSuccess after a screen's callbacks have run, and by DestroyUI at the
        /// end of its open-instance path, each time with the UIID wrapped in an object array.
        /// </summary>
        public FastEvent< UIOpenDelegate > UIOpenEventHander = new FastEvent< UIOpenDelegate >(eCSharSysEvent.eOnOpenUIEvent);
        public FastEvent< UIDestroyDelegate > UIDestroyEventHander = new FastEvent< UIDestroyDelegate >(eCSharSysEvent.eOnDestroyUIEvent);

        public uint uiServiceLevel{get;set;}
        #endregion [ 界面打开和销毁回调 ]
        #region [OnStableUIShowEventHandler]
        public delegate void OnStableUIShow(bool bShow);
        /// <summary>
        /// Raised by every ShowStableUI call with the new visibility, including the automatic calls
        /// InitUI and DestroyUI make for screens that hide the main camera.
        /// </summary>
        public FastEvent<OnStableUIShow> OnStableUIShowEventHandler = new FastEvent<OnStableUIShow>();
        #endregion

        #region [ 断线重连事件 ]
        public delegate void OnSrvReConnectedDelegate(eYlmConnectorType type);
        /// <summary>
        /// Invoked by OnSrvReConnected and OnSrvReconnectLogin to pass the connector type on to
        /// listeners outside this class.
        /// </summary>
        public FastEvent<OnSrvReConnectedDelegate> OnSrvReConnectedEventHandler = new FastEvent<OnSrvReConnectedDelegate>();
        #endregion

        #region [ 断线重连登录流程触发事件 ]
        public delegate void OnSrvReConnectLoginDelegate(eYlmConnectorType type);
        public FastEvent<OnSrvReConnectLoginDelegate> OnSrvReConnectLoginEventHandler = new FastEvent<OnSrvReConnectLoginDelegate>();
        #endregion

        #region [ 是否界面打开标记,模型用的到 ]
        /// <summary>
        /// Number of open screens registered with bIsWindowsUI; InitUI increments it, DestroyUI
        /// decrements it and clamps it at zero, and the two events below fire on the 0-to-1 and the
        /// to-0 transitions.
        /// </summary>
        private int m_iWindowsUIOpeningNum = 0;
        public bool IsWindowsUIOpening()
        {
            return (m_iWindowsUIOpeningNum > 0);
        }
        public FastEvent<UIOpenDelegate> FirstWindowsUIOpenEvent = new FastEvent<UIOpenDelegate>();
        public FastEvent<UIOpenDelegate> LastWindowsUICloseEvent = new FastEvent<UIOpenDelegate>();
        #endregion
        #endregion Event
        #region 把主摄像机不渲染的区域合并
        /// <summary>
        /// Number of open DonotRenderMainCameraType screens. The main camera culling mask is
        /// restored and the stable layer reshown only when this drops back to zero in DestroyUI.
        /// </summary>
        private int m_iDonotRenderMainCamera_Counter = 0;
        /// <summary>
        /// Holds the culling mask saved before it was set to 0; int.MaxValue means nothing has been
        /// saved yet, and DestroyUI then leaves Camera.main.cullingMask alone.
        /// </summary>
        private int m_iLastMainCameraCullingMask = int.MaxValue;
        #endregion
        #region Data
        #region 可控引导中以及开启的特殊UI设置(用于控制UI界面显示，坐骑)
        /// <summary>
        /// Cleared on the first role-login event, which loads the main stable screens and runs the
        /// first-time pre-cache; until then OnStartDynamicLoad skips its own pre-cache.
        /// </summary>
        private bool m_bIsFirstTimeInAdventure = true;
        /// <summary>
        /// Set by NotifyGuideState; while true, requests for ids in m_lstNeedToDealyShowUIID are
        /// held in m_lstGuideDelayShowCache instead of loading.
        /// </summary>
        private bool m_bIsGuiding = false;
        #endregion
        /// <summary>
        /// Registration table keyed by the UIID cast to int. Each UIData also holds the live
        /// instance in objPrefab, so one id has at most one instance at a time.
        /// </summary>
        private Dictionary< int, UIData > m_dicUIData = new Dictionary< int, UIData >();
        /// <summary>
        /// Same ids in registration order, used by the bulk loops (cross-zone checks, shielding,
        /// state changes, low memory, destroy all) for a fixed iteration order.
        /// </summary>
        private List< int > m_lstAllUIID = new List< int >();
        public Dictionary<int, UIData> GetUIs()
        {
            return m_dicUIData;
        }
        /// <summary>
        /// Open dynamic-layer screens that hide the main camera, in stacking order. Only the last
        /// entry is kept inside the visible area; the rest are moved out of the culling area by
        /// UI_Utl.MoveUIPrefabOutOfCullingArea.
        /// </summary>
        private List<UIData> m_lstDynamicDontRenderMainCameraUI= new List<UIData>();
        #region MessageBox Cache
        /// <summary>
        /// Message box requests that arrive while a message box is already open. DestroyUI dequeues
        /// one each time the open box closes and requests it with OnMessageBoxLoadOK.
        /// </summary>
        private Queue<MessageBoxUI> m_queMessageBoxCache = new Queue<MessageBoxUI>();
        #endregion MessageBox Cache

        #region 滑动文字显示策略
        /// <summary>
        /// Slide messages waiting while the slide message screen is already showing one;
        /// SlideMessageFadeOut takes them off one at a time.
        /// </summary>
        private Queue<GameTextManager.GameTextSlideAreaPara> m_queSlideMessageCache = new Queue< GameTextManager.GameTextSlideAreaPara>();
        /// <summary>
        /// Text ids cancelled by CancelSlideMessage. SlideMessageFadeOut skips queued entries with
        /// these ids and clears the list once the queue is empty.
        /// </summary>
        private List< uint > m_lstToDeleteSlideMessage = new List< uint >();

        #endregion 
        #region 新手引导显示策略

        /// <summary>
        /// Ids that must wait while a guide is running; filled by InitGuideDelayShowList with the
        /// message box and UIID_CountryConveyUI.
        /// </summary>
        private List<UIID> m_lstNeedToDealyShowUIID = new List<UIID>();
        /// <summary>
        /// Requests held during a guide, replayed in order by NotifyGuideState(false).
        /// </summary>
        private List<UICallBackPara> m_lstGuideDelayShowCache = new List<UICallBackPara>();
        #endregion
        #region 可控引导中以及开启的特殊UI设置(用于控制UI界面显示，坐骑)

        /// <summary>
        /// Bit positions in a screen's show-rights mask: LocalZone is bit 0 (value 1), NanMan bit 1
        /// (value 2), FamilyYuanZheng bit 2 (value 4).
        /// </summary>
        public enum EnmKuaFuShieldBitMap
        {
            LocalZone = 0, //本区          
            NanMan = 1, //南蛮
            FamilyYuanZheng = 2, //家族远征

        }
        /// <summary>
        /// Per-screen hide rules from the cross-zone UI table, keyed by int ui id, and read by
        /// GetUIShowModeInCurState.
        /// </summary>
        private Dictionary<int, pelnelix.CKuaFuHideUIConf> m_dicHideUIConf= new Dictionary<int, CKuaFuHideUIConf>();
        /// <summary>
        /// Ids hidden with SetActive(false) by _DoUISheild; _UndoUISheild reactivates them, and
        /// _DoUISheild skips them so one id is never added twice.
        /// </summary>
        private List<int> m_lstShieldHideCache = new List<int>();
        /// <summary>
        /// Requests refused with show mode 1 while shielding is on; _UndoUISheild replays them
        /// through ReqLoadUI and DestroyUI drops one entry for an id that has no instance.
        /// </summary>
        private List<UICallBackPara> m_lstSheildDelayShowCache = new List<UICallBackPara>();
        #endregion
        #region 跨区战集结号，数据表配置: BinFile_Nanman\c_UICrossZoneControl.bytes
        /// <summary>
        /// Show-rights mask per UIID built from c_UICrossZoneControl rows, one bit per
        /// EnmKuaFuShieldBitMap zone; QueryUIIsLoadByCrossedState tests one bit of it.
        /// </summary>
        private Dictionary<UIID, uint> dic_UIShowRights = new Dictionary<UIID, uint>();

        private void LoadUICrossZoneControlBinConf()
        {
            // The load completes in the callback. Until then dic_UIShowRights is empty, so
            // QueryUIIsLoadByCrossedState refuses every screen outside the local zone.
            BinFileLoader.LoadBinFileData<c_UICrossZoneControl>( "BinFile/nanman/c_UICrossZoneControl.bytes" , LoadUICrossZoneControlBinConfFinished );
        }

        /// <summary>
        /// Rebuilds dic_UIShowRights from the loaded rows; on a load error it logs and keeps the
        /// previous contents. Example: a row with LocalZone &gt; 0 and FamilyCrossZone &gt; 0 but
        /// NanManZone == 0 gives 1 | 4 = 5.
        /// </summary>
        private void LoadUICrossZoneControlBinConfFinished( List<tsf4g_csharp_interface> listLoadedBinData , BinStringTable binStringTable , string error )
        {
            if ( error != null )
            {
                Debug.Error( error );
                return;
            }
            // Cleared first so a second load replaces the table rather than failing on keys
            // already added.
            dic_UIShowRights.Clear();
            for ( int i = 0 , iCount = listLoadedBinData.Count ; i < iCount ; i++ )
            {
                var conf = listLoadedBinData[ i ] as c_UICrossZoneControl;
                if ( conf == null )
                {
                    continue;
                }
                uint uiRights = 0;
                if ( conf.LocalZone > 0 )
                {
                    uiRights |= 1u << ( int ) EnmKuaFuShieldBitMap.LocalZone;
                }
                if ( conf.NanManZone > 0 )
                {
                    uiRights |= 1u << ( int ) EnmKuaFuShieldBitMap.NanMan;
                }
                if ( conf.FamilyCrossZone > 0 )
                {
                    uiRights |= 1u << ( int ) EnmKuaFuShieldBitMap.FamilyYuanZheng;
                }
                // The row stores the UIID as a string-table id; the resolved string must be an
                // exact UIID enum name, because System.Enum.Parse throws for an unknown name and
                // Dictionary.Add throws if two rows name the same screen.
                string strUIID = binStringTable.GetStringByID( conf.eUIID );
                UIID uID = ( UIID ) System.Enum.Parse( typeof( UIID ) , strUIID );
                dic_UIShowRights.Add( uID , uiRights );
            }
        }
        #endregion 跨区战集结号，数据表配置: BinFile_Nanman\c_UICrossZoneControl.bytes
        #endregion Data

        #region 初始化
        /// <summary>
        /// Setup order matters: UIRootAwake must have found the layer roots and UICamera before
        /// CacheUIRoot is positioned from the camera, and every screen must be registered before
        /// any handler registered here can call ReqLoadUI.
        /// </summary>
        public void Initialize()
        {
            int iAvatarSize = Singleton<PerformanceDetector>.Instance.GetCurrentHardwareLevelSettings().m_iAvatarRenderTargetSize;
            // Square ARGB32 target with a 24-bit depth buffer; Create allocates it on the GPU
            // right away rather than on first use.
            m_AvatarRenderTexture = new RenderTexture( iAvatarSize , iAvatarSize , 24 , RenderTextureFormat.ARGB32 );
            m_AvatarRenderTexture.Create();
            Singleton<GameState>.Instance.StartDynamicLoadingEvent.RegisterHandler( new GameStateChangeCallback( OnStartDynamicLoad ) );
            Singleton<GameState>.Instance.EndGameStateChangeEvent.RegisterHandler( new GameStateChangeCallback( OnEndGameStateChange ) );
            // Registers UI objects as a loading item with weight 1; ProcessPreCacheUIData or
            // FramingLoadingCacheUI later reports its progress up to 1.
            Singleton<GameState>.Instance.RegisterLoadingDataType( LoadDataType.UIObject , 1f );
            IBaseProtocalSys protocalSys = GameKernel.Get<IBaseProtocalSys>( EServiceType.BaseProtocalSys );
            if ( protocalSys != null )
            {
                protocalSys.m_RoleLoginEventHandler += OnRoleLoginEventHandler;
            }
            if ( !m_bLoadUI )
            {
                UIRootAwake();
            }
            InitRegisterAllUI();
            InitStateBindingUI();
            InitGuideDelayShowList();
            m_uiMisc.EventRegister();
            // Built with a RectTransform on the UI layer and kept across scene loads, so parked
            // instances under it survive scene changes until LowMemoryEvent or a cache-destroying
            // DestroyUI removes them.
            CacheUIRoot = new GameObject( "CacheUIRoot" );
            CacheUIRoot.AddComponent<RectTransform>();
            CacheUIRoot.layer = LayerMask.NameToLayer( "UI" );
            CacheUIRoot.transform.localScale = Vector3.one;
            CacheUIRoot.transform.localRotation = Quaternion.identity;
            // CacheUIRoot has no parent, so this local z is its world z: 10 units less than the UI
            // camera's local z.
            CacheUIRoot.transform.localPosition = new Vector3( 0 , 0 , UICamera.transform.localPosition.z - 10f );
            UnityEngine.Object.DontDestroyOnLoad( CacheUIRoot );
            Singleton<PerformanceDetector>.Instance.OnLowMemoryStateEvent.RegisterHandler( new OnLowMemoryStateCallback( LowMemoryEvent ) );
            ISavageAssaultSys savageAssaultSys = GameKernel.Get<ISavageAssaultSys>( EServiceType.SavageAssault );
            if ( savageAssaultSys != null )
            {
                savageAssaultSys.onKuaFuEvent.RegisterHandler( new System.Action<bool>( _OnKuaFuEvent ) );
            }
            CaculateScreenSize();
            // Starts the asynchronous load of the hide rules; until OnHideUIConfDataLoaded runs,
            // m_dicHideUIConf is empty and a cross-zone state gives show mode 2 for every screen.
            LoadHideUIConfData();
            if ( Singleton<WarBattleSystem>.Instance != null )
            {
                Singleton<WarBattleSystem>.Instance.OnEnterBattleMapEvent.RegisterHandler( new OnEnterBattleMapDelegate( OnEnterBattleMap ) );
                Singleton<WarBattleSystem>.Instance.OnLeaveBattleMapEvent.RegisterHandler( new OnLeaveBattleMapDelegate( OnLeaveBattleMap ) );
            }
            IHeroLogicSys heroLogicSys = GameKernel.Get<IHeroLogicSys>( EServiceType.HeroLogicSys );
            if ( heroLogicSys != null )
            {
                heroLogicSys.OnHeroEnterOrLeaveKuaFuBattleEvent.RegisterHandler( new OnHeroEnterOrLeaveKuaFuBattleDelegate( OnEnterOrLeaveKuaFuBattleState ) );
            }
            // Reset here and set to null in UnInitialize.
            WindowsUIList = new List<int>();
            m_eServiceState = eServiceState.Initialized;
        }

        /// <summary>
        /// Unregisters the handlers that Initialize registered, then tears down. DestoryAllUI must
        /// run while CacheUIRoot still exists, because DestroyUI reads CacheUIRoot.transform for
        /// every screen that has an instance.
        /// </summary>
        public void UnInitialize()
        {
            if ( m_AvatarRenderTexture != null )
            {
                // Release frees the GPU memory; the reference is then dropped so
                // AvatarRenderTexture returns null after shutdown.
                m_AvatarRenderTexture.Release();
                m_AvatarRenderTexture = null;
            }
            ISavageAssaultSys savageAssaultSys = GameKernel.Get<ISavageAssaultSys>( EServiceType.SavageAssault );
            if ( savageAssaultSys != null )
            {
                savageAssaultSys.onKuaFuEvent.UnregisterHandler( new System.Action<bool>( _OnKuaFuEvent ) );
            }
            if ( Singleton<WarBattleSystem>.Instance != null )
            {
                Singleton<WarBattleSystem>.Instance.OnEnterBattleMapEvent.UnregisterHandler( new OnEnterBattleMapDelegate( OnEnterBattleMap ) );
                Singleton<WarBattleSystem>.Instance.OnLeaveBattleMapEvent.UnregisterHandler( new OnLeaveBattleMapDelegate( OnLeaveBattleMap ) );
            }
            IHeroLogicSys heroLogicSys = GameKernel.Get<IHeroLogicSys>( EServiceType.HeroLogicSys );
            if ( heroLogicSys != null )
            {
                heroLogicSys.OnHeroEnterOrLeaveKuaFuBattleEvent.UnregisterHandler( new OnHeroEnterOrLeaveKuaFuBattleDelegate( OnEnterOrLeaveKuaFuBattleState ) );
            }
            Singleton<PerformanceDetector>.Instance.OnLowMemoryStateEvent.UnregisterHandler( new OnLowMemoryStateCallback( LowMemoryEvent ) );
            // Passes bDestroyCache = true for each id, so parked JustDisableDontDestory instances
            // are destroyed as well as open ones.
            DestoryAllUI();
            m_eServiceState = eServiceState.Shutdown;
            Singleton<GameState>.Instance.StartDynamicLoadingEvent.UnregisterHandler( new GameStateChangeCallback( OnStartDynamicLoad ) );
            Singleton<GameState>.Instance.EndGameStateChangeEvent.UnregisterHandler( new GameStateChangeCallback( OnEndGameStateChange ) );
            Singleton<GameState>.Instance.UnRegisterLoadingDataType( LoadDataType.UIObject );
            IBaseProtocalSys protocalSys = GameKernel.Get<IBaseProtocalSys>( EServiceType.BaseProtocalSys );
            if ( protocalSys != null )
            {
                protocalSys.m_RoleLoginEventHandler -= OnRoleLoginEventHandler;
            }
            m_uiMisc.EventUnRegister();
            // Destroys the parking root and, with it, any instance still parented under it.
            UnityEngine.Object.Destroy( CacheUIRoot );
            CacheUIRoot = null;
            WindowsUIList = null;
        }

        public eServiceState GetServiceState()
        {
            return m_eServiceState;
        }

        /// <summary>
        /// 注册所有UI
        /// </summary>
        private void InitRegisterAllUI()
        {
            // Only starts the asynchronous load of the cross-zone rights table; registration below
            // does not wait for it.
            LoadUICrossZoneControlBinConf();
            // Screens passed useCache: cacheType are parked for reuse on close only when the
            // hardware level enables m_bCacheUI; otherwise they are destroyed like any NoCache
            // screen.
            EUICacheType cacheType = EUICacheType.NoCache;
            if ( Singleton<PerformanceDetector>.Instance.GetCurrentHardwareLevelSettings().m_bCacheUI )
            {
                cacheType = EUICacheType.JustDisableDontDestory;
            }
            // Flag combination: resources are cleared a few frames after the screen opens and
            // again after it closes.
            EUIReleaseResourcesType releaseBoth = EUIReleaseResourcesType.ReleaseAfterOpen | EUIReleaseResourcesType.ReleaseAfterClose;
            const string strPrefabDir = "Resources/UI/Prefabs/";
            // Cleared so that calling this method again re-registers everything instead of hitting
            // the duplicate check in RegisterUI.
            m_dicUIData.Clear();
            m_lstAllUIID.Clear();
            RegisterUI( UIID.UIID_CreateActorUI , strPrefabDir + "EnterGame/CreateActor.prefab" , UILayer.UILayer_Stable );
            RegisterUI( UIID.UIID_LoadingWnd , strPrefabDir + "Loading/Loading_Stable.prefab" , UILayer.UILayer_Guide );
            RegisterUI( UIID.UIID_LoadingPanel , strPrefabDir + "Loading/LoadingPanel.prefab" , UILayer.UILayer_Guide );
            RegisterUI( UIID.UIID_LoadingDescription , strPrefabDir + "Loading/LoadingDescription.prefab" , UILayer.UILayer_Guide );
            RegisterUI( UIID.UIID_PaddleUI , strPrefabDir + "Others/PaddleUI_Stable.prefab" , UILayer.UILayer_Stable );
            // ReOpenWhenGameStateChange makes OnStartDynamicLoad destroy this screen and request
            // it again when a dynamic load starts.
            RegisterUI( UIID.UIID_SmallMapUI , strPrefabDir + "Map/SmallMapUI_Stable.prefab" , UILayer.UILayer_Stable , closeType: EUICloseType.ReOpenWhenGameStateChange );
            RegisterUI( UIID.UIID_FuncListUI , strPrefabDir + "FunclistNew/FunclistUI_Stable.prefab" , UILayer.UILayer_Stable );
            RegisterUI( UIID.UIID_HeadUI , strPrefabDir + "HeadUI/HeadUI_Stable.prefab" , UILayer.UILayer_Stable );
            RegisterUI( UIID.UIID_ExpUI , strPrefabDir + "Others/ExpUI_Stable.prefab" , UILayer.UILayer_Stable );
            RegisterUI( UIID.UIID_ChatUI , strPrefabDir + "Chat/ChatUI_Stable.prefab" , UILayer.UILayer_Stable );
            RegisterUI( UIID.UIID_TaskUI , strPrefabDir + "Task/TaskUI_Stable.prefab" , UILayer.UILayer_Stable );
            RegisterUI( UIID.UIID_GameTextUI , strPrefabDir + "Common/GameTextUI.prefab" , UILayer.UILayer_Stable );
            RegisterUI( UIID.UIID_CurrencyTipsUI , strPrefabDir + "Tips/CurrencyTipsUI.prefab" , UILayer.UILayer_Guide );
            RegisterUI( UIID.UIID_NewWaysOfPlayingIcon , strPrefabDir + "NewWaysOfPlaying/NewWaysOfPlayingIcon.prefab" , UILayer.UILayer_Stable );
            // The fourth argument marks the screen as a window, counted in m_iWindowsUIOpeningNum
            // and driving FirstWindowsUIOpenEvent and LastWindowsUICloseEvent.
            RegisterUI( UIID.UIID_NewWaysOfPlayingUI , strPrefabDir + "NewWaysOfPlaying/NewWaysOfPlaying.prefab" , UILayer.UILayer_Dynamic , true );
            RegisterUI( UIID.UIID_StrongICON , strPrefabDir + "Strong/StrongIcon_Stable.prefab" , UILayer.UILayer_Stable );
            RegisterUI( UIID.UIID_StrongWindow , strPrefabDir + "Strong/StrongUI.prefab" , UILayer.UILayer_Dynamic , true );
            RegisterUI( UIID.UIID_PopupManager , strPrefabDir + "PopupMessage/PopupManageUI.prefab" , UILayer.UILayer_Juhua );
            RegisterUI( UIID.UIID_MapUI , strPrefabDir + "Map/Map.prefab" , UILayer.UILayer_Dynamic , true , closeType: EUICloseType.ReOpenWhenGameStateChange );
            RegisterUI( UIID.UIID_ExchangeUI , strPrefabDir + "Others/ExchangeUI.prefab" , UILayer.UILayer_Dynamic , true , closeType: EUICloseType.ReOpenWhenGameStateChange );
            // DonotRenderMainCameraType: while this screen is open, the main camera's culling mask
            // is 0 and the stable layer is moved out of view.
            RegisterUI( UIID.UIID_WorldMapUI , strPrefabDir + "Map/WorldMap.prefab" , UILayer.UILayer_Dynamic , true , releaseBoth , EUIRenderType.DonotRenderMainCameraType );
            RegisterUI( UIID.UIID_NPCDialog , strPrefabDir + "NPC/NPCDialog.prefab" , UILayer.UILayer_Dynamic , useCache: cacheType );
            RegisterUI( UIID.UIID_CarterUI , strPrefabDir + "Carter/CarterUI.prefab" , UILayer.UILayer_Dynamic );
            RegisterUI( UIID.UIID_ShopUI , strPrefabDir + "Shop/ShopUI.prefab" , UILayer.UILayer_Dynamic , true );
            RegisterUI( UIID.UIID_SmallShopUI , strPrefabDir + "Shop/SmallShopUI.prefab" , UILayer.UILayer_Dynamic , true );
            RegisterUI( UIID.UIID_ShopBuyUI , strPrefabDir + "Shop/ShopBuyUI.prefab" , UILayer.UILayer_Dynamic );
            RegisterUI( UIID.UIID_ShopCenterUI , strPrefabDir + "Mall/ShopCenterUI.prefab" , UILayer.UILayer_Dynamic , true , releaseBoth , EUIRenderType.DonotRenderMainCameraType );
            RegisterUI( UIID.UIID_RideUI , strPrefabDir + "Ride/RideUI.prefab" , UILayer.UILayer_Dynamic , true , releaseBoth , EUIRenderType.DonotRenderMainCameraType );
            RegisterUI( UIID.UIID_BreedUI , strPrefabDir + "Ride/BreedUI.prefab" , UILayer.UILayer_Dynamic , true , releaseBoth );
            RegisterUI( UIID.UIID_RIDE_TIPS , strPrefabDir + "Ride/RideTips.prefab" , UILayer.UILayer_MessageBox , false , releaseBoth );
            RegisterUI( UIID.UIID_BreedSelectItemUI , strPrefabDir + "Ride/BreedSelectItem.prefab" , UILayer.UILayer_Dynamic , true , releaseBoth );
            RegisterUI( UIID.UIID_SelectHorseUI , strPrefabDir + "Others/SelectHorse.prefab" , UILayer.UILayer_Dynamic , true , releaseBoth );
            RegisterUI( UIID.UIID_SetFamilyTitleUI , strPrefabDir + "Family/SetFamilyTitleUI.prefab" , UILayer.UILayer_Dynamic );
            RegisterUI( UIID.UIID_SetFamilyAnnouncementUI , strPrefabDir + "Family/SetFamilyAnnouncementUI.prefab" , UILayer.UILayer_Dynamic , true );
            RegisterUI( UIID.UIID_ManageCountryTreasuryUI , strPrefabDir + "Country/ManageCountryTreasuryUI.prefab" , UILayer.UILayer_Dynamic , true );
            RegisterUI( UIID.UIID_CountryChangeTaxUI , strPrefabDir + "Country/CountryChangeTaxUI.prefab" , UILayer.UILayer_Dynamic , true );
            RegisterUI( UIID.UIID_EmperorChangeTaxUI , strPrefabDir + "Emperor/EmperorChangeTaxUI.prefab" , UILayer.UILayer_Dynamic , true );
            RegisterUI( UIID.UIID_CountryTaxDivisionUI , strPrefabDir + "Country/CountryTaxDivisionUI.prefab" , UILayer.UILayer_Dynamic , true );
            RegisterUI( UIID.UIID_FamilyTreasuryDetailUI , strPrefabDir + "Family/FamilyTreasuryDetailUI.prefab" , UILayer.UILayer_Dynamic , true );
            RegisterUI( UIID.UIID_FamilyTreasuryAssignUI , strPrefabDir + "Family/FamilyTreasuryAssignUI.prefab" , UILayer.UILayer_Dynamic , true );
            RegisterUI( UIID.UIID_CountryTreasuryDetailUI , strPrefabDir + "Country/CountryTreasuryDetailUI.prefab" , UILayer.UILayer_Dynamic , true );
            RegisterUI( UIID.UIID_FamilyTreasuryDivisionUI , strPrefabDir + "Family/FamilyTreasuryDivisionUI.prefab" , UILayer.UILayer_Dynamic );
            RegisterUI( UIID.UIID_CountryTreasuryDivisionUI , strPrefabDir + "Country/CountryTreasuryDivisionUI.prefab" , UILayer.UILayer_Dynamic , true );
            RegisterUI( UIID.UIID_TransIcon , strPrefabDir + "TRANS/TRANS_ICON.prefab" , UILayer.UILayer_Dynamic );
            RegisterUI( UIID.UIID_FamilyTreasuryInvestUI , strPrefabDir + "Family/FamilyTreasuryInvestUI.prefab" , UILayer.UILayer_Dynamic , true );
            RegisterUI( UIID.UIID_CountryTreasuryInvestUI , strPrefabDir + "Country/CountryTreasuryInvestUI.prefab" , UILayer.UILayer_Dynamic , true );
            // Releases resources only after close, and is parked on close when the hardware level
            // allows caching.
            RegisterUI( UIID.UIID_Hero , strPrefabDir + "Hero/Hero.prefab" , UILayer.UILayer_Dynamic , true , EUIReleaseResourcesType.ReleaseAfterClose , EUIRenderType.DonotRenderMainCameraType , useCache: cacheType );
            RegisterUI( UIID.UIID_SkillUI , strPrefabDir + "Skill/SkillUI.prefab" , UILayer.UILayer_Dynamic , true , EUIReleaseResourcesType.ReleaseAfterClose , EUIRenderType.DonotRenderMainCameraType );
            RegisterUI( UIID.UIID_EquipUpgrade , strPrefabDir + "Equip/Equipment.prefab" , UILayer.UILayer_Dynamic , true , releaseBoth , EUIRenderType.DonotRenderMainCameraType );
            RegisterUI( UIID.UIID_AchieveChannel , strPrefabDir + "Activity/AchieveChannelUI.prefab" , UILayer.UILayer_MessageBox , true , releaseBoth );
            RegisterUI( UIID.UIID_FamilyMainUI , strPrefabDir + "Family/FamilyMainUI/FamilyMainUI.prefab" , UILayer.UILayer_Dynamic , true , releaseBoth , EUIRenderType.DonotRenderMainCameraType , EUICloseType.CloseWhenGameStateChange );
            RegisterUI( UIID.UIID_FamilyStarMainUI , strPrefabDir + "Family/FamilyMainUI/FamilyMainStarUI.prefab" , UILayer.UILayer_Dynamic , true , closeType: EUICloseType.CloseWhenGameStateChange );
            RegisterUI( UIID.UIID_FamilyMyEquip , strPrefabDir + "Family/FamilyMainUI/FamilyMyEquip.prefab" , UILayer.UILayer_Dynamic , true , closeType: EUICloseType.CloseWhenGameStateChange );
            RegisterUI( UIID.UIID_FamilyHelpMem , strPrefabDir + "Family/FamilyMainUI/FamilyHelpMemUI.prefab" , UILayer.UILayer_Dynamic , true , closeType: EUICloseType.CloseWhenGameStateChange );
            RegisterUI( UIID.UIID_FamilyActManagerUI , strPrefabDir + "Family/FamilyActManagerUI.prefab" , UILayer.UILayer_Dynamic , true , closeType: EUICloseType.CloseWhenGameStateChange );
            RegisterUI( UIID.UIID_FamilyActTipsUI , strPrefabDir + "Family/FamilyActTipsUI.prefab" , UILayer.UILayer_Dynamic );
            RegisterUI( UIID.UIID_FamilyManageFundUI , strPrefabDir + "Family/FamilyManageFundUI.prefab" , UILayer.UILayer_Dynamic , true );
            RegisterUI( UIID.UIID_CreateFamilyUI , strPrefabDir + "Family/CreateFamilyUI.prefab" , UILayer.UILayer_Dynamic , true );
            RegisterUI( UIID.UIID_JoinFamilyUI , strPrefabDir + "Family/JoinFamilyUI.prefab" , UILayer.UILayer_Dynamic , true , releaseBoth , EUIRenderType.DonotRenderMainCameraType , EUICloseType.CloseWhenGameStateChange );
            RegisterUI( UIID.UIID_TaiChangListUI , strPrefabDir + "Family/FamilyMainUI/TaiChangListUI.prefab" , UILayer.UILayer_Dynamic , true , closeType: EUICloseType.CloseWhenGameStateChange );
            RegisterUI( UIID.UIID_QueryTaiChangUI , strPrefabDir + "Family/FamilyMainUI/QueryTaiChangUI.prefab" , UILayer.UILayer_Dynamic , true , closeType: EUICloseType.CloseWhenGameStateChange );
            RegisterUI( UIID.UIID_PropsTipsUI , strPrefabDir + "Tips/PropsTipsUI.prefab" , UILayer.UILayer_MessageBox );
            RegisterUI( UIID.UIID_AppointMemberUI , strPrefabDir + "Family/AppointMemberUI.prefab" , UILayer.UILayer_Dynamic , true );
            RegisterUI( UIID.UIID_MessageBox , strPrefabDir + "Tips/MessageBox.prefab" , UILayer.UILayer_MessageBox );
            // Juhua is the top root among those found by UIRootAwake, used here for the reconnect
            // indicator shown by NotifyConnecting.
            RegisterUI( UIID.UIID_Reconnecting , strPrefabDir + "Tips/Reconnecting.prefab" , UILayer.UILayer_Juhua , false , EUIReleaseResourcesType.ReleaseAfterOpen );
            RegisterUI( UIID.UIID_WarBattleInfoUI , strPrefabDir + "Country/WarBattleInfoUI.prefab" , UILayer.UILayer_Dynamic , false , releaseBoth , EUIRenderType.DonotRenderMainCameraType );
            RegisterUI( UIID.UIID_DungeonFinishUI , strPrefabDir + "Dungeon/Dungeon_Finish.prefab" , UILayer.UILayer_Dynamic , true );
            RegisterUI( UIID.UIID_FakeDungeonFinishUI , strPrefabDir + "Dungeon/FakeDungeonFinish.prefab" , UILayer.UILayer_Dynamic , true );
            RegisterUI( UIID.UIID_KingUI , strPrefabDir + "Country/King.prefab" , UILayer.UILayer_Dynamic , true );
            RegisterUI( UIID.UIID_OfficialUI , strPrefabDir + "Country/Officer.prefab" , UILayer.UILayer_Dynamic );
            RegisterUI( UIID.UIID_CountryUI , strPrefabDir + "Country/Country.prefab" , UILayer.UILayer_Dynamic , true , releaseBoth , EUIRenderType.DonotRenderMainCameraType );
            RegisterUI( UIID.UIID_LauchWarNotifyUI , strPrefabDir + "Country/LauchWarNotify.prefab" , UILayer.UILayer_Dynamic , true );
            RegisterUI( UIID.UIID_WarBeginNotifyUI , strPrefabDir + "Country/WarBeginNotify.prefab" , UILayer.UILayer_MessageBox );
            RegisterUI( UIID.UIID_WarEndNotifyUI , strPrefabDir + "Country/WarEndNotifyUI.prefab" , UILayer.UILayer_Dynamic , true );
            RegisterUI( UIID.UIID_WarBattleNpcKillNotifyUI , strPrefabDir + "Country/NPCKillNotify.prefab" , UILayer.UILayer_Dynamic , true );
            RegisterUI( UIID.UIID_WarBattleGuide , strPrefabDir + "Country/WarBattleGuide.prefab" , UILayer.UILayer_Stable );
            RegisterUI( UIID.UIID_FakeWarBattleGuide , strPrefabDir + "Dungeon/FakeWarBattleGuide.prefab" , UILayer.UILayer_Stable );
            RegisterUI( UIID.UIID_MainBattleFiledSetUI , strPrefabDir + "Country/MainBattleFiledSetUI.prefab" , UILayer.UILayer_Dynamic );
            RegisterUI( UIID.UIID_AllyUI , strPrefabDir + "Country/AllianceUI.prefab" , UILayer.UILayer_Dynamic , true );
            RegisterUI( UIID.UIID_ViewOfficialUI , strPrefabDir + "Country/ViewOfficial.prefab" , UILayer.UILayer_Dynamic );
            RegisterUI( UIID.UIID_AppointOfficialUI , strPrefabDir + "Country/AppointOfficial.prefab" , UILayer.UILayer_Dynamic , true );
            RegisterUI( UIID.UIID_AppointOfficlalSubUI , strPrefabDir + "Country/AppointSubOfficial.prefab" , UILayer.UILayer_Dynamic );
            RegisterUI( UIID.UIID_ChooseOffcialToAppointUI , strPrefabDir + "Country/ChooseOffcialToAppoint.prefab" , UILayer.UILayer_Dynamic , true );
            RegisterUI( UIID.UIID_JWWUI , strPrefabDir + "Country/JWWUI.prefab" , UILayer.UILayer_Dynamic , true );
            RegisterUI( UIID.UIID_YSDFUI , strPrefabDir + "Country/YSDFUI.prefab" , UILayer.UILayer_Dynamic , true );
            RegisterUI( UIID.UIID_TaskMainUI , strPrefabDir + "Task/TaskMainUI.prefab" , UILayer.UILayer_Dynamic , true );
            RegisterUI( UIID.UIID_EmperorTaskUI , strPrefabDir + "Task/EmperorTaskUI.prefab" , UILayer.UILayer_Dynamic , true );
            RegisterUI( UIID.UIID_TaoFaLingUI , strPrefabDir + "Task/TaoFaLingUI.prefab" , UILayer.UILayer_Dynamic , true );
            RegisterUI( UIID.UIID_SelectTaoFaUI , strPrefabDir + "Task/SelectTaoFaUI.prefab" , UILayer.UILayer_Dynamic , true );
            RegisterUI( UIID.UIID_WatchOtherPlayerUI , strPrefabDir + "Others/OtherPlayer.prefab" , UILayer.UILayer_Dynamic , true , releaseBoth , EUIRenderType.DonotRenderMainCameraType );
            RegisterUI( UIID.UIID_TeamMainUI , strPrefabDir + "Team/TeamMainUI.prefab" , UILayer.UILayer_Dynamic , true );
            RegisterUI( UIID.UIID_TeamRecruitUI , strPrefabDir + "Team/TeamRecruitUI.prefab" , UILayer.UILayer_Dynamic , true );
            RegisterUI( UIID.UIID_CountryWarResultUI , strPrefabDir + "Country/CountryWarRewardAccount.prefab" , UILayer.UILayer_Dynamic , true , renderType: EUIRenderType.DonotRenderMainCameraType );
            RegisterUI( UIID.UIID_FakeCountryWarResultUI , strPrefabDir + "Dungeon/FakeCountryWarRewardAccount.prefab" , UILayer.UILayer_Dynamic , true , renderType: EUIRenderType.DonotRenderMainCameraType );
            RegisterUI( UIID.UIID_ChatPanelUI , strPrefabDir + "Chat/ChatUI.prefab" , UILayer.UILayer_Dynamic );
            RegisterUI( UIID.UIID_ChatSettingUI , strPrefabDir + "Chat/ChatSettingUI.prefab" , UILayer.UILayer_Dynamic , true );
            RegisterUI( UIID.UIID_ChatLinkPanel , strPrefabDir + "Chat/ChatLinkPanel.prefab" , UILayer.UILayer_Dynamic , true );
            RegisterUI( UIID.UIID_ChatHornUI , strPrefabDir + "Chat/HornChat.prefab" , UILayer.UILayer_Dynamic , true );
            RegisterUI( UIID.UIID_ChatHornContentUI , strPrefabDir + "Chat/ChatHornContent.prefab" , UILayer.UILayer_Stable );
            RegisterUI( UIID.UIID_SelectChatRegionUI , strPrefabDir + "SystemSetting/SelectRegion.prefab" , UILayer.UILayer_Dynamic , true );
            RegisterUI( UIID.UIID_SelectPKModeUI , strPrefabDir + "PKUI/PKSelectUI.prefab" , UILayer.UILayer_Dynamic );
            RegisterUI( UIID.UIID_SkillTree , strPrefabDir + "Skill/SkillTreeUI.prefab" , UILayer.UILayer_Dynamic , true );
            RegisterUI( UIID.UIID_BloodWen , strPrefabDir + "BloodWen/BloodWen.prefab" , UILayer.UILayer_Dynamic , true );
            RegisterUI( UIID.UIID_CityWarBidUI , strPrefabDir + "CityWar/CityWarBidUI.prefab" , UILayer.UILayer_Dynamic , true );
            RegisterUI( UIID.UIID_RankingListUI , strPrefabDir + "Ranking/RankingList.prefab" , UILayer.UILayer_Dynamic , true );
            RegisterUI( UIID.UIID_CountryConveyButton , strPrefabDir + "Activity/CountryConveyButton.prefab" , UILayer.UILayer_Stable );
            RegisterUI( UIID.UIID_CountryConveyUI , strPrefabDir + "Activity/CountryConvey.prefab" , UILayer.UILayer_Dynamic , true , closeType: EUICloseType.CloseWhenGameStateChange );
            RegisterUI( UIID.UIID_KingEscortAgencyManagerUI , strPrefabDir + "EscortAgency/KingEscortAgencyManager.prefab" , UILayer.UILayer_Dynamic , true , closeType: EUICloseType.CloseWhenGameStateChange );
            RegisterUI( UIID.UIID_TaskGuideUI , strPrefabDir + "Guide/TaskGuide.prefab" , UILayer.UILayer_Guide );
            RegisterUI( UIID.UIID_AnnounceUI , strPrefabDir + "Country/Announce.prefab" , UILayer.UILayer_Dynamic , true );
            RegisterUI( UIID.UIID_FightValueUpUI , strPrefabDir + "Others/FightValueUp.prefab" , UILayer.UILayer_MessageBox , closeType: EUICloseType.CloseWhenGameStateChange , useCache: cacheType );
            RegisterUI( UIID.UIID_MailBox_UI , strPrefabDir + "Mail/MailBoxUI.prefab" , UILayer.UILayer_Dynamic , false , releaseBoth );
            RegisterUI( UIID.UIID_MailDetail_UI , strPrefabDir + "Mail/MailDetailUI.prefab" , UILayer.UILayer_Dynamic , true , releaseBoth );
            RegisterUI( UIID.UIID_NetWaitingMessageUI , strPrefabDir + "Tips/NetWaitingMessage.prefab" , UILayer.UILayer_Juhua );
            RegisterUI( UIID.UIID_Storty_Dialog_UI , strPrefabDir + "Dungeon/StoryDialog.prefab" , UILayer.UILayer_Dynamic );
            RegisterUI( UIID.UIID_Multiple_Dungeon_UI , strPrefabDir + "Dungeon/MultipleDungeonUI.prefab" , UILayer.UILayer_Dynamic , true );
            RegisterUI( UIID.UIID_GuajiMapButton , strPrefabDir + "Guaji/GuajiLeaveButton.prefab" , UILayer.UILayer_Stable );
            RegisterUI( UIID.UIID_HeroRevive , strPrefabDir + "Hero/HeroReviveUI.prefab" , UILayer.UILayer_Dynamic , true );
            RegisterUI( UIID.UIID_CommonTimer , strPrefabDir + "Timer/Timer.prefab" , UILayer.UILayer_Stable );
            RegisterUI( UIID.UIID_StartEffectUI , strPrefabDir + "Effect/StartEffectUI.prefab" , UILayer.UILayer_Dynamic );
            RegisterUI( UIID.UIID_BossEffectUI , strPrefabDir + "Others/BossStartUI.prefab" , UILayer.UILayer_Dynamic );
            RegisterUI( UIID.UIID_TimerUI , strPrefabDir + "Timer/TimerUI.prefab" , UILayer.UILayer_Stable );
            RegisterUI( UIID.UIID_ComboKillUI , strPrefabDir + "Dungeon/ComboKillUI.prefab" , UILayer.UILayer_Dynamic );
            RegisterUI( UIID.UIID_HelpKillUI , strPrefabDir + "Dungeon/HelpKillUI.prefab" , UILayer.UILayer_Dynamic );
            RegisterUI( UIID.UIID_TITLE_VIEW_UI , strPrefabDir + "Title/TitleViewUI.prefab" , UILayer.UILayer_Dynamic , true , EUIReleaseResourcesType.ReleaseAfterOpen );
            RegisterUI( UIID.UIID_ActivateTitleUI , strPrefabDir + "Title/ActivateTitleUI.prefab" , UILayer.UILayer_Dynamic );
            RegisterUI( UIID.UIID_TitlePropertyUI , strPrefabDir + "Title/TitlePropertyUI.prefab" , UILayer.UILayer_Dynamic );
            RegisterUI( UIID.UIID_ConsignmentTips_UI , strPrefabDir + "Consignment/ConsignmentTipsUI.prefab" , UILayer.UILayer_Dynamic );
            RegisterUI( UIID.UIID_Privilege_UI , strPrefabDir + "Privilege/Privilege.prefab" , UILayer.UILayer_Dynamic , true );
            RegisterUI( UIID.UIID_NumInput , strPrefabDir + "Others/VirtualInput.prefab" , UILayer.UILayer_MessageBox );
            RegisterUI( UIID.UIID_TextTips , strPrefabDir + "Tips/TextTips.prefab" , UILayer.UILayer_Dynamic );
            RegisterUI( UIID.UIID_FamilyBuilding_UI , strPrefabDir + "Family/FamilyBuildingUI.prefab" , UILayer.UILayer_Dynamic , true , renderType: EUIRenderType.DonotRenderMainCameraType );
            RegisterUI( UIID.UIID_NPCHintUI , strPrefabDir + "NPC/NPCHintUI_Stable.prefab" , UILayer.UILayer_Stable );
            RegisterUI( UIID.UIID_SysTime , strPrefabDir + "Timer/SystemTime.prefab" , UILayer.UILayer_Stable );
            RegisterUI( UIID.UIID_MapNameUI , strPrefabDir + "Map/MapName.prefab" , UILayer.UILayer_Dynamic );
            RegisterUI( UIID.UIID_LevelUpgrade , strPrefabDir + "Effect/LevelUpgrade.prefab" , UILayer.UILayer_Guide , useCache: cacheType );
            RegisterUI( UIID.UIID_UIScreenEffect , strPrefabDir + "Effect/UIScreenEffect.prefab" , UILayer.UILayer_Guide );
            RegisterUI( UIID.UIID_EmigrateUI , strPrefabDir + "Country/EmigrateUI.prefab" , UILayer.UILayer_Dynamic , true );
            RegisterUI( UIID.UIID_SnatchBookGuideUI , strPrefabDir + "Country/SnatchBookGuideUI.prefab" , UILayer.UILayer_Dynamic );
            RegisterUI( UIID.UIID_SystemSettingUI , strPrefabDir + "Others/SettingUI.prefab" , UILayer.UILayer_Dynamic , true );
            RegisterUI( UIID.UIID_WelcomePanelUI , strPrefabDir + "Task/WelcomPanel.prefab" , UILayer.UILayer_MessageBox , true );
            RegisterUI( UIID.UIID_AssistantAttrWindows , strPrefabDir + "Assistant/AssistantAttr.prefab" , UILayer.UILayer_Dynamic , true );
            RegisterUI( UIID.UIID_StealPig_Notify_UI , strPrefabDir + "StealPig/StealPigNotify.prefab" , UILayer.UILayer_Dynamic , true );
            RegisterUI( UIID.UIID_Gather_UI , strPrefabDir + "Gather/Gather_UI.prefab" , UILayer.UILayer_Stable , useCache: cacheType );
            RegisterUI( UIID.UIID_GUIDE_PROP_WEAR , strPrefabDir + "PropsGuide/GuideWearEquipment.prefab" , UILayer.UILayer_Stable );
            RegisterUI( UIID.UIID_GUIDE_PROP_COMPOSE , strPrefabDir + "PropsGuide/GuideComposeEquipment.prefab" , UILayer.UILayer_Stable );
            RegisterUI( UIID.UIID_GUIDE_PROP_USE_ITEM , strPrefabDir + "PropsGuide/GuideUseItem.prefab" , UILayer.UILayer_Stable );
            RegisterUI( UIID.UIID_EPIC_BOSS , strPrefabDir + "Others/EpicBoss_UI.prefab" , UILayer.UILayer_Dynamic , true , EUIReleaseResourcesType.ReleaseAfterClose );
            RegisterUI( UIID.UIID_EQUIP_SUITE_TIP , strPrefabDir + "EquipSuite/SuiteAddonTipsUI.prefab" , UILayer.UILayer_MessageBox );
            RegisterUI( UIID.UIID_COUNTRY_OFFICIAL_MAIN_UI , strPrefabDir + "Country/CountryOfficialMainUI.prefab" , UILayer.UILayer_Dynamic , false , renderType: EUIRenderType.DonotRenderMainCameraType );
            RegisterUI( UIID.UIID_COUNTRY_VIEWRANK_TO_APPOINT , strPrefabDir + "Country/UIViewRankToAppoint.prefab" , UILayer.UILayer_Dynamic , true );
            RegisterUI( UIID.UIID_EMPEROR_BOARD , strPrefabDir + "Emperor/UIEmperorBoard.prefab" , UILayer.UILayer_Dynamic , true );
            RegisterUI( UIID.UIID_EMPEROR_BID , strPrefabDir + "Emperor/UIEmperorWarBid.prefab" , UILayer.UILayer_Dynamic , true );
            RegisterUI( UIID.UIID_EMPEROR_CROWNED , strPrefabDir + "Emperor/UIEmperorCrowned.prefab" , UILayer.UILayer_MessageBox , true );
            RegisterUI( UIID.UIID_EMPEROR_SETYUXI , strPrefabDir + "Emperor/UIEmperorSetYuXi.prefab" , UILayer.UILayer_Dynamic );
            RegisterUI( UIID.UIID_EMPEROR_BATTLE_STATUS , strPrefabDir + "Emperor/UIEmperorBattleStatus.prefab" , UILayer.UILayer_Stable );
            RegisterUI( UIID.UIID_PrepareFly_UI , strPrefabDir + "Others/PrepareFly_UI.prefab" , UILayer.UILayer_Dynamic );
            RegisterUI( UIID.UIID_SocietyMainUI , strPrefabDir + "Society/SocietyMainUI.prefab" , UILayer.UILayer_Dynamic , true , releaseBoth , EUIRenderType.DonotRenderMainCameraType , EUICloseType.CloseWhenGameStateChange );
            RegisterUI( UIID.UIID_RealtimeVoice_Stable , strPrefabDir + "Voice/RealtimeVoice_Stable.prefab" , UILayer.UILayer_Stable );
            RegisterUI( UIID.UIID_OfflineVoice_Stable , strPrefabDir + "Voice/OfflineVoice_Stable.prefab" , UILayer.UILayer_Stable );
            RegisterUI( UIID.UIID_RealtimeVoice_Console , strPrefabDir + "Voice/UIRealTimeVoiceConsole.prefab" , UILayer.UILayer_Dynamic , true );
            RegisterUI( UIID.UIID_BeautyMsg , strPrefabDir + "Voice/UIBeautyMsg.prefab" , UILayer.UILayer_Dynamic , true );
            RegisterUI( UIID.UIID_BeautyOperation , strPrefabDir + "Voice/UIBeautyOperation.prefab" , UILayer.UILayer_Dynamic , true );
            RegisterUI( UIID.UIID_FamilyPKBeginNotify , strPrefabDir + "Family/FamilyBattle/FamilyPKBeginNotify.prefab" , UILayer.UILayer_Dynamic , true );
            RegisterUI( UIID.UIID_FamilyPKGetSwordNotify , strPrefabDir + "Family/FamilyBattle/FamilyPKGetSwordNotify.prefab" , UILayer.UILayer_Dynamic , true );
            RegisterUI( UIID.UIID_FamilyPKResultNotify , strPrefabDir + "Family/FamilyBattle/FamilyPKResultNotify.prefab" , UILayer.UILayer_Dynamic , true );
            RegisterUI( UIID.UIID_FamilyPKScorePanel , strPrefabDir + "Family/FamilyBattle/FamilyPKScorePanel.prefab" , UILayer.UILayer_Dynamic );
            RegisterUI( UIID.UIID_FindFollowedNpc , strPrefabDir + "NPC/UIFindFollowedNpc.prefab" , UILayer.UILayer_Stable );
            RegisterUI( UIID.UIID_AnswerQuestionsUI , strPrefabDir + "AnswerQuestions/AnswerQuestionsUI.prefab" , UILayer.UILayer_Dynamic , true );
            RegisterUI( UIID.UIID_ChangePrizeUI , strPrefabDir + "Others/ChangePrize.prefab" , UILayer.UILayer_Dynamic );
            RegisterUI( UIID.UIID_FriendUI , strPrefabDir + "Friend/FriendUI.prefab" , UILayer.UILayer_Dynamic , true );
            RegisterUI( UIID.UIID_ItemGiftUI , strPrefabDir + "Gift/GiftItemUI.prefab" , UILayer.UILayer_Guide );
            RegisterUI( UIID.UIID_ChooseOneGiftUI , strPrefabDir + "Gift/ChooseOneGiftUI.prefab" , UILayer.UILayer_Dynamic , true );
            RegisterUI( UIID.UIID_CommonGiftContentUI , strPrefabDir + "Activity/CommonGiftContentUI.prefab" , UILayer.UILayer_Dynamic , true );
            RegisterUI( UIID.UIID_GiftContentUI , strPrefabDir + "Gift/GiftContentUI.prefab" , UILayer.UILayer_Dynamic , true );
            RegisterUI( UIID.UIID_DestinyTipsUI , strPrefabDir + "Destiny/DestinyTips.prefab" , UILayer.UILayer_Dynamic , true );
            RegisterUI( UIID.UIID_GetItemTweenUI , strPrefabDir + "Gather/GetItemTweenUI.prefab" , UILayer.UILayer_MessageBox );
            RegisterUI( UIID.UIID_WarGambleUI , strPrefabDir + "WarGamble/WarGambleUI.prefab" , UILayer.UILayer_Dynamic , true , closeType: EUICloseType.CloseWhenGameStateChange );
            RegisterUI( UIID.UIID_TouKaoListUI , strPrefabDir + "WarGamble/TouKaoListUI.prefab" , UILayer.UILayer_Dynamic , true , closeType: EUICloseType.CloseWhenGameStateChange );
            RegisterUI( UIID.UIID_GamblePanelUI , strPrefabDir + "WarGamble/GamblePanelUI.prefab" , UILayer.UILayer_Dynamic , true , closeType: EUICloseType.CloseWhenGameStateChange );
            RegisterUI( UIID.UIID_RechargeUI , strPrefabDir + "Recharge/RechargeUI.prefab" , UILayer.UILayer_Dynamic , true );
            RegisterUI( UIID.UIID_RechargeFirstRewardUI , strPrefabDir + "Recharge/RechargeFirstRewardUI.prefab" , UILayer.UILayer_Dynamic , true );
            RegisterUI( UIID.UIID_BuyExpUI , strPrefabDir + "Recharge/BuyExpUI.prefab" , UILayer.UILayer_Dynamic , true );
            RegisterUI( UIID.UIID_LevelPush , strPrefabDir + "Recharge/LevelPush.prefab" , UILayer.UILayer_Dynamic , true );
            RegisterUI( UIID.UIID_ReName , strPrefabDir + "SystemSetting/ReNameUI.prefab" , UILayer.UILayer_Dynamic , true );
            RegisterUI( UIID.UIID_EngageUI , strPrefabDir + "Engage/EngageUI.prefab" , UILayer.UILayer_Dynamic , true );
            RegisterUI( UIID.UIID_LoginRewardUI , strPrefabDir + "Reward/LoginRewardUI.prefab" , UILayer.UILayer_Dynamic , true );
            RegisterUI( UIID.UIID_SetLuckyMoneyUI , strPrefabDir + "LuckyMoney/SetLuckyMoneyUI.prefab" , UILayer.UILayer_Dynamic , true );
            RegisterUI( UIID.UIID_GetLuckyMoneyUI , strPrefabDir + "LuckyMoney/GetLuckyMoneyUI.prefab" , UILayer.UILayer_Dynamic , true );
            RegisterUI( UIID.UIID_LittleLuckyMoneyUI , strPrefabDir + "LuckyMoney/LittleLuckyMoneyUI.prefab" , UILayer.UILayer_Dynamic , true );
            RegisterUI( UIID.UIID_ShowLuckyMoneyUI , strPrefabDir + "LuckyMoney/ShowLuckyMoneyUI.prefab" , UILayer.UILayer_Dynamic , true );
            RegisterUI( UIID.UIID_SGZZCbetUI , strPrefabDir + "SGZ/SGZZCbetUI.prefab" , UILayer.UILayer_Dynamic , true );
            RegisterUI( UIID.UIID_YingXiongShiHuaUI , strPrefabDir + "Dungeon/YingXiongShiHuaEnterUI.prefab" , UILayer.UILayer_Dynamic , true );
            RegisterUI( UIID.UIID_PWorldCommonEnterUI , strPrefabDir + "Dungeon/PWorldCommonEnterUI.prefab" , UILayer.UILayer_Dynamic , true );
            RegisterUI( UIID.UIID_BossChallengeEnterUI , strPrefabDir + "Dungeon/BossChallengeEnterUI.prefab" , UILayer.UILayer_Dynamic , true );
            RegisterUI( UIID.UIID_ClimbTowerEnterUI , strPrefabDir + "Dungeon/ClimbTowerPWorldEnterUI.prefab" , UILayer.UILayer_Dynamic , true );
            RegisterUI( UIID.UIID_StatuaryWishUI , strPrefabDir + "Statuary/StatuaryWish.prefab" , UILayer.UILayer_Dynamic , true , renderType: EUIRenderType.DonotRenderMainCameraType );
            RegisterUI( UIID.UIID_STatuaryRespectUI , strPrefabDir + "Statuary/StatuaryRespectUI.prefab" , UILayer.UILayer_Dynamic , true );
            RegisterUI( UIID.UIID_FunctionUnlock , strPrefabDir + "Funclist/FunctionUnlockUI.prefab" , UILayer.UILayer_Dynamic );
            RegisterUI( UIID.UIID_SLIDEMESSAGE , strPrefabDir + "Tips/SlideMessage.prefab" , UILayer.UILayer_Guide );
            RegisterUI( UIID.UIID_FamilyBuildingGuideUI , strPrefabDir + "Family/FamilyBuildingGuideUI.prefab" , UILayer.UILayer_Dynamic );
            RegisterUI( UIID.UIID_NewGuideMask , strPrefabDir + "Guide/GuideMask.prefab" , UILayer.UILayer_Guide );
            RegisterUI( UIID.UIID_SetupSkillUI , strPrefabDir + "Skill/SetupSkillUI.prefab" , UILayer.UILayer_Dynamic , true );
            RegisterUI( UIID.UIID_HelpUI , strPrefabDir + "Others/HelpUI.prefab" , UILayer.UILayer_Dynamic , true );
            RegisterUI( UIID.UIID_ACTIVITYUI , strPrefabDir + "Activity/ActivityUI.prefab" , UILayer.UILayer_Dynamic , true );
            RegisterUI( UIID.UIID_KILLACTIVITYBOX , strPrefabDir + "Activity/KillActivityBox.prefab" , UILayer.UILayer_MessageBox );
            RegisterUI( UIID.UIID_TravelTaskUI , strPrefabDir + "Task/TravelTaskUI.prefab" , UILayer.UILayer_Dynamic , true );
            RegisterUI( UIID.UIID_ACTIVITYTIP , strPrefabDir + "Activity/ActivityTip.prefab" , UILayer.UILayer_Dynamic , true );
            RegisterUI( UIID.UIID_HEADINTERACTIONUI , strPrefabDir + "HeadUI/HeadUI.prefab" , UILayer.UILayer_Dynamic , true );
            RegisterUI( UIID.UIID_KillMonsterProgressUI , strPrefabDir + "Dungeon/KillMonsterProgressUI.prefab" , UILayer.UILayer_Dynamic );
            RegisterUI( UIID.UIID_FuliPanel , strPrefabDir + "Others/FuliPanel.prefab" , UILayer.UILayer_Dynamic , true );
            RegisterUI( UIID.UUID_Apollo_TesterUI , strPrefabDir + "Apollo/ApolloTesterUI.prefab" , UILayer.UILayer_Dynamic );
            RegisterUI( UIID.UIID_StoryChaText , strPrefabDir + "Story/StoryChaText.prefab" , UILayer.UILayer_Dynamic );
            // UILayer_Illegal leaves this instance with no parent in the UI hierarchy; InitUI and
            // SetUILayer handle it by calling SetParent(null).
            RegisterUI( UIID.UIID_EquipJobDisplay , strPrefabDir + "Equip/EquipJobDisplay.prefab" , UILayer.UILayer_Illegal , true , EUIReleaseResourcesType.ReleaseAfterClose , useCache: cacheType );
            RegisterUI( UIID.UIID_RestModProgressUI , strPrefabDir + "RestModUI/RestEnterProgress.prefab" , UILayer.UILayer_Dynamic );
            RegisterUI( UIID.UIID_RestModMainUI , strPrefabDir + "RestModUI/RestModMainUI.prefab" , UILayer.UILayer_Juhua , false , renderType: EUIRenderType.DonotRenderMainCameraType );
            RegisterUI( UIID.UIID_RestModMessageBox , strPrefabDir + "RestModUI/RestMessageBox.prefab" , UILayer.UILayer_Juhua , false , renderType: EUIRenderType.DonotRenderMainCameraType );
            RegisterUI( UIID.UIID_DeletePlayerMessageBox , strPrefabDir + "Tips/DeletePlayerMessageBox.prefab" , UILayer.UILayer_MessageBox );
            RegisterUI( UIID.UIID_GuideSnsGroupMessageBox , strPrefabDir + "Others/GuideSnsGroupMessageBox.prefab" , UILayer.UILayer_MessageBox );
            RegisterUI( UIID.UIID_BackFlowMainUI , strPrefabDir + "BackFlow/BackFlowNewUI.prefab" , UILayer.UILayer_Dynamic );
            RegisterUI( UIID.UIID_WarBattleEnteryUI , strPrefabDir + "WarBattle/WarBattleEnteryUI.prefab" , UILayer.UILayer_Dynamic );
            RegisterUI( UIID.UIID_QunyingBattleRecordUI , strPrefabDir + "QunyingBattle/QunYingBattleRecord.prefab" , UILayer.UILayer_Dynamic , true );
            RegisterUI( UIID.UIID_AssistantPopUI , strPrefabDir + "Assistant/AssistantPopUI.prefab" , UILayer.UILayer_Dynamic , true );
            RegisterUI( UIID.UIID_AssistantLevelUpUI , strPrefabDir + "Assistant/AssistantLevelUpUI.prefab" , UILayer.UILayer_Dynamic , true );
            RegisterUI( UIID.UIID_WarShare , strPrefabDir + "Share/WarShare.prefab" , UILayer.UILayer_Guide );
            RegisterUI( UIID.UIID_AnchorShare , strPrefabDir + "Share/AnchorShare.prefab" , UILayer.UILayer_Guide );
            RegisterUI( UIID.UIID_ShareMessage , strPrefabDir + "Share/ShareMessageBox.prefab" , UILayer.UILayer_Dynamic );
            RegisterUI( UIID.UIID_GUIDE_PROP_STONE_INLAID , strPrefabDir + "PropsGuide/GuideStoneInlaid.prefab" , UILayer.UILayer_Stable );
            RegisterUI( UIID.UIID_QunYingAssistantTipsUI , strPrefabDir + "QunyingBattle/QunYingAssistantTipsUI.prefab" , UILayer.UILayer_MessageBox , true );
            RegisterUI( UIID.UIID_QunYingLeaveTip , strPrefabDir + "QunyingBattle/QunYingLeaveTip.prefab" , UILayer.UILayer_MessageBox , true );
            RegisterUI( UIID.UIID_Tjbdmsg , strPrefabDir + "Tips/TjbdMsgBox.prefab" , UILayer.UILayer_MessageBox , true );
            RegisterUI( UIID.UIID_QiTianLePanel , strPrefabDir + "QiTianLe/QiTianLePanel.prefab" , UILayer.UILayer_Dynamic );
            RegisterUI( UIID.UIID_ChooseAssistant , strPrefabDir + "Assistant/ChooseAssistant.prefab" , UILayer.UILayer_Dynamic , true , EUIReleaseResourcesType.ReleaseAfterClose , EUIRenderType.DonotRenderMainCameraType );
            RegisterUI( UIID.UIID_ChooseAssistantShow , strPrefabDir + "Assistant/ChooseAssistantShowUI.prefab" , UILayer.UILayer_Dynamic );
            RegisterUI( UIID.UIID_FlyBirdGuide , strPrefabDir + "Guide/FlyBirdGuide.prefab" , UILayer.UILayer_Dynamic );
            RegisterUI( UIID.UIID_ImportantPopUI , strPrefabDir + "ImportantPopUI/ImportantPopUI.prefab" , UILayer.UILayer_Dynamic , true );
            RegisterUI( UIID.UIID_FamilyBattleMain , strPrefabDir + "Family/FamilyMainUI/FamilyBattle.prefab" , UILayer.UILayer_Dynamic , true );
            RegisterUI( UIID.UIID_ImportantItemShowUI , strPrefabDir + "ImportantPopUI/GetImportantItemShowUI.prefab" , UILayer.UILayer_Dynamic , true );
            RegisterUI( UIID.UIID_ChooseBW , strPrefabDir + "BloodWen/ChooseBloodWen.prefab" , UILayer.UILayer_Dynamic , true );
            RegisterUI( UIID.UIID_ZhuBoGift , strPrefabDir + "ZhuBo/ZhuBoZengSong.prefab" , UILayer.UILayer_Dynamic , true );
            RegisterUI( UIID.UIID_QiangWangUI , strPrefabDir + "Others/QiangWangUI.prefab" , UILayer.UILayer_Dynamic , true );
            RegisterUI( UIID.UIID_HeFuPanel , strPrefabDir + "HeFu/HeFuPanel.prefab" , UILayer.UILayer_Dynamic , true );
            RegisterUI( UIID.UIID_War_Gonglve , strPrefabDir + "Others/Gonglve.prefab" , UILayer.UILayer_Stable );
            // Two ids share one prefab path. Each id still has its own UIData and therefore its
            // own instance, so both can be open together.
            RegisterUI( UIID.UIID_CutFlagBattlePanelAttack , strPrefabDir + "Family/CutFlagBattlePanel.prefab" , UILayer.UILayer_Stable );
            RegisterUI( UIID.UIID_CutFlagBattlePanelDefense , strPrefabDir + "Family/CutFlagBattlePanel.prefab" , UILayer.UILayer_Stable );
            RegisterUI( UIID.UIID_JieYiCreate , strPrefabDir + "JieYi/JieYiCreateUI.prefab" , UILayer.UILayer_Dynamic , true );
            RegisterUI( UIID.UIID_JieYiConfirm , strPrefabDir + "JieYi/JieYiConfirm.prefab" , UILayer.UILayer_Dynamic , true );
            RegisterUI( UIID.UIID_JieYiModifyNotice , strPrefabDir + "JieYi/JieyiModifyNotice.prefab" , UILayer.UILayer_Dynamic , true );
            RegisterUI( UIID.UIID_JieYiModifyNick , strPrefabDir + "JieYi/JieyiModifyNickName.prefab" , UILayer.UILayer_Dynamic , true );
            RegisterUI( UIID.UIID_QGameKitUIPanel , strPrefabDir + "QGameKit/QGameKitUIPanel.prefab" , UILayer.UILayer_Dynamic );
            RegisterUI( UIID.UIID_FamilyTaiChangeOfficalAppointPanel , strPrefabDir + "Family/FamilyMainUI/FamilyTaiChangeAppoint.prefab" , UILayer.UILayer_Dynamic );
            RegisterUI( UIID.UIID_KINGSIGNUPSAVAGEASSAULTWAR , strPrefabDir + "SavageAssault/SignUpSavageAssaultWarUI.prefab" , UILayer.UILayer_Dynamic );
            RegisterUI( UIID.UIID_SAVAGEASSULTCHOOSEZONE , strPrefabDir + "SavageAssault/SavageAssaultChooseZoneUI.prefab" , UILayer.UILayer_Dynamic );
            RegisterUI( UIID.UIID_SA_InvadeCommand , strPrefabDir + "SavageAssault/InvadeCommandSavageAssaultWarUI.prefab" , UILayer.UILayer_Dynamic );
            RegisterUI( UIID.UIID_FightInfSavageAssaultWar , strPrefabDir + "SavageAssault/FightInfSavageAssaultWarUI.prefab" , UILayer.UILayer_Dynamic , closeType: EUICloseType.CloseWhenGameStateChange );
            RegisterUI( UIID.UIID_SAVAGE_CLOTHES , strPrefabDir + "SavageAssault/SavageAssaultClothesUI.prefab" , UILayer.UILayer_Dynamic );
            RegisterUI( UIID.UIID_SA_FinishUI_AttackSide , strPrefabDir + "SavageAssault/SA_FinishUI_AttackSide.prefab" , UILayer.UILayer_Dynamic , true );
            RegisterUI( UIID.UIID_SA_FinishUI_DefendSide , strPrefabDir + "SavageAssault/SA_FinishUI_DefendSide.prefab" , UILayer.UILayer_Dynamic , true );
            RegisterUI( UIID.UIID_SA_SavageAssaultWarGuideUI , strPrefabDir + "SavageAssault/SavageAssaultWarGuideUI.prefab" , UILayer.UILayer_Stable );
            RegisterUI( UIID.UIID_SAVAGE_WAITTINGNEXTWARUI , strPrefabDir + "SavageAssault/SA_WaittingNextWarUI.prefab" , UILayer.UILayer_Dynamic );
            RegisterUI( UIID.UIID_EnhanceBlock , strPrefabDir + "Enhance/EnhanceBlock.prefab" , UILayer.UILayer_Dynamic , true );
            RegisterUI( UIID.UIID_EnhanceDetail , strPrefabDir + "Enhance/EnhanceDetail.prefab" , UILayer.UILayer_Dynamic , true );
            RegisterUI( UIID.UIID_EnhanceConfirm , strPrefabDir + "Enhance/EnhanceConfirm.prefab" , UILayer.UILayer_Dynamic , true );
            RegisterUI( UIID.UIID_ExceptionShowUI , strPrefabDir + "Debug/ExceptionShowUI.prefab" , UILayer.UILayer_Juhua , true );
        }

        /// <summary>
        /// Registration only records settings; nothing is loaded until ReqLoadUI. A duplicate id is
        /// logged and ignored, and the first registration stays.
        /// </summary>
        public void RegisterUI( UIID uID , string strResPath , UILayer uiLayer , bool bIsWindowsUI = false , EUIReleaseResourcesType releaseType = EUIReleaseResourcesType.NONE , EUIRenderType renderType = EUIRenderType.NormalRenderType , EUICloseType closeType = EUICloseType.DoNothing , EUICacheType useCache = EUICacheType.NoCache )
        {
            if ( m_dicUIData.ContainsKey( ( int ) uID ) )
            {
                Debug.Error( uID + "UI id Is Already Registered!!!!" );
                return;
            }
            UIData data = new UIData();
            data.strResPath = strResPath;
            data.RegLayer = uiLayer;
            // RegLayer keeps the registered layer for good, while uiLayer is overwritten by each
            // ReqLoadUI with the caller's layer or RegLayer.
            data.uiLayer = uiLayer;
            data.bIsWindows = bIsWindowsUI;
            data.releaseType = releaseType;
            data.renderType = renderType;
            data.closeType = closeType;
            data.cacheType = useCache;
            data.objPrefab = null;
            m_dicUIData.Add( ( int ) uID , data );
            m_lstAllUIID.Add( ( int ) uID );
        }
        #endregion 初始化

        #region 进入游戏的UI
        /// <summary>
        /// Screens bound to a game state: LoadStableUI requests them when that state is entered and
        /// DestroyStableUI removes them on leaving.
        /// </summary>
        private Dictionary<ENMGameState, List<UIID>> m_DicInitUI = new Dictionary<ENMGameState, List<UIID>>();
        private void InitStateBindingUI()
        {
            m_DicInitUI.Clear();
            // The only binding made here: the actor creation screen for the login state.
            AddBindingStableUI(ENMGameState.GS_LOGIN, UIID.UIID_CreateActorUI);
        }
        /// <summary>
        /// 注册进入游戏界面
        /// </summary>
        /// <param name="eState"></param>
        /// <param name="Uid"></param>
        private void AddBindingStableUI( ENMGameState eState , UIID Uid )
        {
            // Appends to the state's list, creating and storing the list on first use; adding the
            // same id twice produces two requests later.
            List<UIID> lstStableUI = null;
            if ( m_DicInitUI.TryGetValue( eState , out lstStableUI ) == true )
            {
                lstStableUI.Add( Uid );
            }
            else
            {
                lstStableUI = new List<UIID>();
                lstStableUI.Add( Uid );
                m_DicInitUI.Add( eState , lstStableUI );
            }
        }
        /// <summary>
        /// 进入游戏时的UI
        /// </summary>
        /// <param name="eState"></param>
        public void LoadStableUI( ENMGameState eState )
        {
            // An unbound state requests nothing.
            List<UIID> lstStableUI = null;
            if ( m_DicInitUI.TryGetValue( eState , out lstStableUI ) == true )
            {
                for ( int i = 0 ; i < lstStableUI.Count ; i++ )
                {
                    ReqLoadUI( lstStableUI[ i ] );
                }
            }
        }
        /// <summary>
        /// 退出游戏时的UI
        /// </summary>
        /// <param name="eState"></param>
        public void DestroyStableUI( ENMGameState eState )
        {
            List<UIID> lstStableUI = null;
            // Uses the non-generic enumerator over the dictionary and destroys every screen in
            // every state's list, so all bound screens close however many states are bound.
            IDictionaryEnumerator iEnumerator = (IDictionaryEnumerator)m_DicInitUI.GetEnumerator();
            while ( iEnumerator.MoveNext() )
            {
                lstStableUI = (List<UIID>)iEnumerator.Value;
                if ( lstStableUI != null )
                {
                    for ( int i = 0 ; i < lstStableUI.Count ; i++ )
                    {
                        DestroyUI( lstStableUI[ i ] );
                    }
                }
            }
        }
        #endregion 进入游戏的UI

        #region UITable Control
        /// <summary>
        /// Set while the hero is entering a cross-zone battle; with m_iCurBattleType it drives
        /// GetUIShowModeInCurState.
        /// </summary>
        private bool m_bInKuaFuCtrlMode = false;
        /// <summary>
        /// Battle type from the last OnEnterBattleMap; 0 means not on a battle map.
        /// </summary>
        private int m_iCurBattleType = 0;
        #region ---------- 跨服环境下UI处理 ----------
        /// <summary>
        /// The flag from the event is not read; the current zone is taken again from the hero
        /// inside QueryUIIsLoadByCrossedState.
        /// </summary>
        private void _OnKuaFuEvent(bool bGoKuaFu)
        {
            _HandleKuaFuUIChange();
        }
        /// <summary>
        /// Destroys every registered screen that the current zone is not allowed to show. DestroyUI
        /// returns early for ids that have no instance and no pending shield request.
        /// </summary>
        private void _HandleKuaFuUIChange()
        {
            for ( int uidx = 0 , maxCount = m_lstAllUIID.Count ; uidx < maxCount ; uidx++ )
            {
                int id = m_lstAllUIID[uidx];
                UIData uiData;
                if ( m_dicUIData.TryGetValue( id , out uiData ) )
                {
                    bool bIsLoaded = QueryUIIsLoadByCrossedState( uiData , ( UIID ) id );
                    if ( !bIsLoaded )
                    {
                        DestroyUI( ( UIID ) id );
                    }
                }
            }
        }

        /// <summary>
        /// Any kuafu type other than the two listed maps to LocalZone, which
        /// QueryUIIsLoadByCrossedState treats as unrestricted.
        /// </summary>
        public EnmKuaFuShieldBitMap GetShieldBinMapByKuaFuType( net.EnmKuaFuType type )
        {
            EnmKuaFuShieldBitMap shieldMap = EnmKuaFuShieldBitMap.LocalZone;
            switch( type )
            {
                case net.EnmKuaFuType.ENM_KUAFU_NANMAN:
                    shieldMap = EnmKuaFuShieldBitMap.NanMan;
                    break;
                case net.EnmKuaFuType.ENM_KUAFU_FAMILY_YUAN_ZHENG:
                    shieldMap = EnmKuaFuShieldBitMap.FamilyYuanZheng;
                    break;
            }
            return shieldMap;
        }

        /// <summary>
        /// Decides whether a screen may exist in the hero's current zone; the UIData argument is
        /// not read. With no hero the state stays 0 and is mapped like any other value.
        /// </summary>
        private bool QueryUIIsLoadByCrossedState( UIData uidata_iShowStateValue , UIID uID )
        {
            bool bIsLoaded = false;

            uint byCrossedState = 0;
            PlayerActor hero = ((IActorManager)GameKernel.Get(EServiceType.ActorManager)).GetHeroPlayer();
            if (hero != null)
            byCrossedState = hero.Attribute.GetByteAttribute((int)EnmActor.BasicKartun_KuaFuType);

            EnmKuaFuShieldBitMap shieldMap = GetShieldBinMapByKuaFuType( (net.EnmKuaFuType)byCrossedState );
            if( shieldMap != EnmKuaFuShieldBitMap.LocalZone )
            {
                uint uiSheildValue;
                if ( dic_UIShowRights.TryGetValue( uID , out uiSheildValue ) == true )
                {
                    // Example: NanMan gives a filter of 1 << 1 = 2. A rights value of 5 gives 5 &
                    // 2 = 0, so the screen is refused; 3 gives 2, so it is allowed. An id missing
                    // from dic_UIShowRights is refused in any cross-zone state.
                    int iFilterValue = 1 << ( int ) shieldMap;
                    if ( ( uiSheildValue & iFilterValue ) > 0 )
                    {
                        bIsLoaded = true;
                    }
                }
            }
            else
            {
                // Local zone: every screen is allowed whatever the table holds.
                bIsLoaded = true;
            }

            return bIsLoaded;
        }
        #endregion ---------- 跨服环境下UI处理 ----------

        #region ---------- 引导，观战，跨服情况下界面处理 ----------
        private void LoadHideUIConfData(){
            BinFileLoader.LoadBinFileData<CKuaFuHideUIConf>("BinFile/kuafu/c_kuafu_uiconf.bytes", OnHideUIConfDataLoaded);
        }

        /// <summary>
        /// Rebuilds the hide-rule table; if a key appears twice, the first row is kept and the
        /// later one is logged.
        /// </summary>
        private void OnHideUIConfDataLoaded( List<tsf4g_csharp_interface> lst , BinStringTable binStringTable , string error )
        {
            if ( error != null )
            {
                Debug.Error( error );
                return;
            }
            if ( lst == null )
            {
                return;
            }

            m_dicHideUIConf.Clear();
            for ( int i = 0 ; i < lst.Count ; ++i )
            {
                var conf= lst[ i ] as CKuaFuHideUIConf;
                if ( conf!= null )
                {
                    if ( !m_dicHideUIConf.ContainsKey( conf.uiid ) )
                    {
                        m_dicHideUIConf[ conf.uiid ] = conf;
                    }
                    else
                    {
                        Debug.Error("[UISys]OnHideUIConfDataLoaded: 重复的key值{0}" , conf.uiid );
                    }
                }
            }
        }

        /// <summary>
        /// Returns 0 to show, 1 to hide but remember, or 2 to destroy or refuse, as _DoUISheild and
        /// ReqLoadUI interpret them. Outside cross-zone mode and battle maps, every id gets 0.
        /// </summary>
        private int GetUIShowModeInCurState( int id )
        {
            int iShowMode = 0;

            if ( m_bInKuaFuCtrlMode || m_iCurBattleType != 0 )
            {
                CKuaFuHideUIConf conf = null;
                m_dicHideUIConf.TryGetValue( id , out conf );
                if ( m_bInKuaFuCtrlMode )
                {
                    if ( conf != null )
                    {
                        iShowMode = conf.KuaFuUIMode;
                    }
                    else
                    {
                        //没有该UI的配置
                        iShowMode = 2;
                    }
                }
                // The battle rules are consulted only when the cross-zone step left the mode at 0
                // and a rule exists. Example: m_iCurBattleType 3 with WarBattlies
                // {(5,2),(3,1),(0,…)} gives 1; a warType of 0 ends the scan as a terminator.
                if ( m_iCurBattleType != 0 && iShowMode == 0 && conf != null )
                {
                    for ( int ei = 0 , eLen = conf.WarBattlies.Length ; ei < eLen ; ei++ )
                    {
                        CWarBattleUIMode m = conf.WarBattlies[ ei ];
                        if ( m.warType == 0 )
                        {
                            break;
                        }
                        if ( m.warType == m_iCurBattleType )
                        {
                            iShowMode = m.UIMode;
                            break;
                        }
                    }
                }
            }

            return iShowMode;
        }
        /// <summary>
        /// Applies the current show modes to screens that are open; ids already hidden are skipped
        /// so m_lstShieldHideCache holds each id once.
        /// </summary>
        private void _DoUISheild()
        {
            for ( int i = 0 , iCount = m_lstAllUIID.Count ; i < iCount ; ++i )
            {
                int id = m_lstAllUIID[ i ];
                if ( m_lstShieldHideCache.Contains( id ) == true )
                {
                    continue;
                }
                // GetUI returns null both for ids with no instance and for parked ones, so only
                // visible, open screens are shielded.
                GameObject currentUI = this.GetUI(( UIID ) id );
                if ( currentUI == null )
                {
                    continue;
                }
                int iShowMode = GetUIShowModeInCurState( id );
                switch( iShowMode )
                {
                    case 1:
                        // Mode 1 only deactivates the instance, keeping its state for
                        // _UndoUISheild; mode 2 closes it through DestroyUI with its normal
                        // counters and events.
                        currentUI.SetActive( false );
                        m_lstShieldHideCache.Add( id );
                        break;
                    case 2:
                        DestroyUI( ( UIID ) id );
                        break;
                }
            }
        }

        /// <summary>
        /// Reactivates hidden screens, then replays requests refused while shielded. Each entry is
        /// removed before it is handled, and the loops run backwards, so RemoveAt does not shift
        /// items still to be visited.
        /// </summary>
        private void _UndoUISheild()
        {
            for ( int i = m_lstShieldHideCache.Count - 1 ; i >= 0 ; i-- )
            {
                int id = m_lstShieldHideCache[ i ];
                m_lstShieldHideCache.RemoveAt( i );
                GameObject currentUI = GetUI(( UIID ) id );
                if ( currentUI != null )
                {
                    currentUI.SetActive( true );
                }
            }

            for ( int i = m_lstSheildDelayShowCache.Count - 1 ; i >= 0 ; i-- )
            {
                UICallBackPara item = m_lstSheildDelayShowCache[ i ];
                m_lstSheildDelayShowCache.RemoveAt( i );
                // The replay goes through the full ReqLoadUI gate again, so a request refused
                // while a mode is still nonzero is cached once more.
                if (item != null)
                ReqLoadUI( item.uID , item.UILoadOKCallBack , item.para , item.uiLayer , item.UILoadOKCallBack_NextFrame , item.para_NextFrame );
            }
        }

        private void OnEnterBattleMap(int iBattleType, uint uiCur, uint uiPre)
        {
            // The battle type must be stored before shielding, since GetUIShowModeInCurState reads
            // it.
            m_iCurBattleType = iBattleType;
            _DoUISheild();
        }

        private void OnLeaveBattleMap(int iBattleType, uint uiCur, uint uiPre)
        {
            // Leaving a battle map clears the cross-zone flag too, then restores everything that
            // was hidden or deferred.
            m_iCurBattleType = 0;
            m_bInKuaFuCtrlMode = false;
            _UndoUISheild();
        }

        private void OnEnterOrLeaveKuaFuBattleState(byte bOld , byte bNew)
        {
            // Any state other than GOING only clears the flag; hidden screens stay hidden until
            // OnLeaveBattleMap calls _UndoUISheild.
            m_bInKuaFuCtrlMode = false;
            if ( bNew == (byte)ENRoleKuaFuState.ENROLE_KUAFU_GOING )
            {
                m_bInKuaFuCtrlMode = true;
                _DoUISheild();
            }
        }
        #endregion ---------- 引导，观战，跨服情况下界面处理 ----------
        #endregion UITable Control
        /// <summary>
        /// Called from Initialize; only these two ids are deferred while a guide runs.
        /// </summary>
        private void InitGuideDelayShowList()
        {
            m_lstNeedToDealyShowUIID.Clear();
            m_lstNeedToDealyShowUIID.Add( UIID.UIID_MessageBox );

            m_lstNeedToDealyShowUIID.Add( UIID.UIID_CountryConveyUI );

        }

        /// <summary>
        /// Gap in sorting order between stacked dynamic screens, so child canvases can use the
        /// orders in between; GetSortingOrder and UIReorder multiply it by uiCount.
        /// </summary>
        private int layerInterval = 5;
        #region Public Interface
        #region 主界面控制
        public void EnableParentMenu( GameObject obj )
        {
            if (Singleton<PageCtrlSys>.Instance != null)
            Singleton<PageCtrlSys>.Instance.EnableParentPage( obj );
        }
        /// <summary>
        /// Does nothing unless go is non-null and the small map screen is open with its
        /// SmallMapUI_Stable script; the map is then enabled through that script.
        /// </summary>
        public void EnableSmallMap( GameObject go )
        {
            GameObject ui = this.GetUI( UIID.UIID_SmallMapUI );
            if ( ui == null || go == null )
            {
                return;
            }
            var smallMapUI = ui.GetComponent< SmallMapUI_Stable >();
            if ( smallMapUI == null )
            {
                return;
            }
            smallMapUI.EnableMap();
        }
        #endregion
        #region 一键消耗装置
        /// <summary>
        /// This method and the three after it hand the bag type and slot straight to m_uiMisc,
        /// which does all the work.
        /// </summary>
        public void StartAutoEquipDismantle( net.EnmBagType bagType , int slot )
        {
            m_uiMisc.StartAutoEquipDismantle( bagType , slot );
        }
        #endregion 一键消耗装置

        #region 一键散件
        public void StartAutoGoodsDispart( net.EnmBagType bagType , int slot )
        {
            m_uiMisc.StartAutoGoodsDispart( bagType , slot );
        }
        #endregion 一键散件

        #region 一键使用消耗道具
        public void StartAutoItemHC( net.EnmBagType bagType , int slot )
        {
            m_uiMisc.StartAutoItem( bagType , slot );
        }
        #endregion 一键使用消耗道具

        #region 一键拆宝石
        public void StartAutoStoneFuse( net.EnmBagType bagType , int slot )
        {
            m_uiMisc.StartAutoStoneFuse( bagType , slot );
        }
        #endregion 一键拆宝石

        #region 创建界面模型
        /// <summary>
        /// Both overloads and DestroyUIActor forward to m_uiMisc; the longer overload passes
        /// explicit appearance values.
        /// </summary>
        public void CreateUIActor(GameObject go, GameObject goAvatarImg)
        {
            m_uiMisc.CreateUIActor(go, goAvatarImg);
        }
        public void CreateUIActor(GameObject go, GameObject goAvatarImg, byte bGender, int iWeaponNO, int iClothesNO, int iCharacterType, int iStarSuiteID)
        {
            m_uiMisc.CreateUIActor(go, goAvatarImg, bGender, iWeaponNO, iClothesNO, iCharacterType, iStarSuiteID);
        }
        public void DestroyUIActor()
        {
            m_uiMisc.DestroyUIActor();
        }
        #endregion 创建界面模型

        #region 断线重连时间
        public void OnSrvDisConnected(eYlmConnectorType type)
        {
        }

        /// <summary>
        /// Re-raises the reconnect as OnSrvReConnectedEventHandler with the type boxed in an object
        /// array, the calling form FastEvent uses throughout this class.
        /// </summary>
        public void OnSrvReConnected(eYlmConnectorType type)
        {
            OnSrvReConnectedEventHandler.Invoke(new object[] { type });
        }
        #endregion 断线重连时间

        #region 断线重登
        public void OnSrvReconnectLogin(eYlmConnectorType type)
        {
            OnSrvReConnectLoginEventHandler.Invoke(new object[] { type });
        }
        #endregion 断线重登
        /// <summary>
        /// Moves an open screen to another layer root and to the top or bottom of it; a screen that
        /// is not open (GetUI returns null) is ignored.
        /// </summary>
        public void SetUILayer(UIID uID, UILayer uiLayer, bool bFirstSubIndex = false)
        {
            GameObject ui = GetUI(uID);
            if (ui != null)
            {
                if (uiLayer == UILayer.UILayer_Dynamic)
                {
                    ui.transform.SetParent(DynamicUIRoot, false);
                }
                else if (uiLayer == UILayer.UILayer_Stable)
                {
                    ui.transform.SetParent(StableUIRoot, false);
                }
                else if (uiLayer == UILayer.UILayer_MessageBox)
                {
                    ui.transform.SetParent(MessageBoxLayerRoot, false);
                }
                else if (uiLayer == UILayer.UILayer_Guide)
                {
                    ui.transform.SetParent(GuidLayerRoot, false);
                }
                else if (uiLayer == UILayer.UILayer_Juhua)
                {
                    ui.transform.SetParent(JuhuaLayerRoot, false);
                }
                else if (uiLayer == UILayer.UILayer_Under_StableUI)
                {
                    ui.transform.SetParent(UnderStableUIRoot, false);
                }
                else if (uiLayer == UILayer.UILayer_Illegal)
                {
                    ui.transform.SetParent(null, false);
                }
                else
                {
                    Debug.Error("UILayer is Illegal!!!!!!!");
                }

                if (uiLayer == UILayer.UILayer_Dynamic)
                {
                    //先调SetUILayer_Dynamic
                    //根据 SortingOrder排序
                    //就是从 List里面移除typedata，如果参数要求放在首位 将其加旧首位
                    //最后根据这里的参数，判断最后一层，然后打开camera mask
                    SetUILayer_Dynamic(uID, uiLayer, bFirstSubIndex);
                    // With more than one camera-hiding dynamic screen, the moved screen is placed
                    // at the front or end of that list and only the new last entry stays in view.
                    // Example: [A,B,C] with A moved to the top gives [B,C,A], so A is shown and B
                    // and C are moved out of the culling area.
                    if(m_lstDynamicDontRenderMainCameraUI.Count>1)
                    {

                        //新构建的list，用于替换原来的list
                        //data指代被移到最后一位的ui信息
                        List<UIData> newList = new List<UIData>(m_lstDynamicDontRenderMainCameraUI.Count);
                        UIData moveData = GetUIDataFromObject(ui);
                        // A screen that is not in the camera-hiding list logs and returns here,
                        // after the sorting change above has already been applied.
                        if(moveData==null)
                        {
                            Debug.Error("MoveData == null!不科学，看到此log截图给sam");
                            return;
                        }
                        if(bFirstSubIndex)
                        {
                            newList.Add(moveData);
                        }
                        m_lstDynamicDontRenderMainCameraUI.Remove(moveData);
                        for(int i=0;i<m_lstDynamicDontRenderMainCameraUI.Count;++i)
                        {
                            newList.Add(m_lstDynamicDontRenderMainCameraUI[i]);
                        }
                        if(!bFirstSubIndex)
                        {
                            newList.Add(moveData);
                        }
                        m_lstDynamicDontRenderMainCameraUI = newList;
                        for(int i=0;i<m_lstDynamicDontRenderMainCameraUI.Count;++i)
                        {
                            UIData data = m_lstDynamicDontRenderMainCameraUI[i];
                            if(data!=null&&data.objPrefab!=null)
                            {
                                if(i==m_lstDynamicDontRenderMainCameraUI.Count-1)
                                {
                                    UI_Utl.MoveUIPrefabOutOfCullingArea(data.objPrefab, false);
                                }
                                else
                                {
                                    UI_Utl.MoveUIPrefabOutOfCullingArea(data.objPrefab, true);
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Outside the dynamic layer, stacking is plain sibling order under the layer
                    // root.
                    if ( bFirstSubIndex )
                        ui.transform.SetAsFirstSibling();
                    else
                        ui.transform.SetAsLastSibling();
                }
            }
        }
        /// <summary>
        /// Matches by instance reference; returns null when the object is not a tracked
        /// camera-hiding dynamic screen.
        /// </summary>
        private UIData GetUIDataFromObject(GameObject objUI)
        {
            for(int i=0;i<m_lstDynamicDontRenderMainCameraUI.Count;++i)
            {
                UIData data = m_lstDynamicDontRenderMainCameraUI[i];
                if(data!=null&&data.objPrefab==objUI)
                {
                    return data;
                }
            }
            return null;
        }
        #region 切换竖屏和默认横屏
        public void SwitchToVerticalScreen()
        {
            Screen.orientation = ScreenOrientation.Portrait;

            // Example: a 1920 x 1080 screen becomes 1080 x 1920. If the width is already the
            // smaller side, the current size is set again.
            if (Screen.width > Screen.height)
            {
                Screen.SetResolution(Screen.height, Screen.width, Screen.fullScreen);
            }
            else
            {
                Screen.SetResolution(Screen.width, Screen.height, Screen.fullScreen);
            }

            //将UIEvent 的长宽比保持不变
            if (UIRoot != null)
            {
                var canvasScaler = UIRoot.GetComponent<CanvasScaler>();
                if (canvasScaler != null)
                {
                    // Swaps the CanvasScaler reference resolution so its long side runs
                    // vertically, keeping the same aspect for the portrait layout; a reference
                    // that is already portrait is left as it is.
                    var vReferanceSolution = canvasScaler.referenceResolution;
                    if (vReferanceSolution.x > canvasScaler.referenceResolution.y)
                    {
                        canvasScaler.referenceResolution = new Vector2(canvasScaler.referenceResolution.y, canvasScaler.referenceResolution.x);
                    }
                }
            }
        }

        public void SwitchToDeaultScreen()
        {
            // Orientation is changed in a coroutine over two frames, while the resolution and
            // scaler are switched immediately below.
            GameKernel.StartMonoCoroutine(ChangeToDeaultRotationOrientation());

            if (Screen.width > Screen.height)
            {
                Screen.SetResolution(Screen.width, Screen.height, Screen.fullScreen);
            }
            else
            {
                Screen.SetResolution(Screen.height, Screen.width, Screen.fullScreen);
            }

            //将UIEvent 的长宽比保持不变
            if (UIRoot != null)
            {
                var canvasScaler = UIRoot.GetComponent<CanvasScaler>();
                if (canvasScaler != null)
                {
                    var vReferanceSolution = canvasScaler.referenceResolution;
                    // Mirror of the portrait case: a portrait reference resolution is swapped back
                    // to landscape.
                    if (vReferanceSolution.x < canvasScaler.referenceResolution.y)
                    {
                        canvasScaler.referenceResolution = new Vector2(canvasScaler.referenceResolution.y, canvasScaler.referenceResolution.x);
                    }
                }
            }
        }
        private IEnumerator ChangeToDeaultRotationOrientation(){
            // Forces LandscapeLeft first, then one frame later allows auto-rotation limited to the
            // two landscape orientations.
            Screen.orientation = ScreenOrientation.LandscapeLeft;
            yield return null;
            Screen.orientation = ScreenOrientation.AutoRotation;
            Screen.autorotateToLandscapeLeft = true;
            Screen.autorotateToLandscapeRight = true;
            Screen.autorotateToPortrait = false;
            Screen.autorotateToPortraitUpsideDown = false;

        }
        #endregion 设置竖屏和默认横屏

        #region 主界面显示关闭
        /// <summary>
        /// Hides the stable layer by moving it to z -100000 rather than deactivating it, so its
        /// objects stay active and keep running.
        /// </summary>
        public void ShowStableUI(bool bShow)
        {
            if (bShow)
            {
                StableUIRoot.localPosition = new Vector3(0, 0, 0);
            }
            else
            {
                StableUIRoot.localPosition = new Vector3(0, 0, -100000);
            }
            if(OnStableUIShowEventHandler!=null)
                OnStableUIShowEventHandler.Invoke(new object[] { bShow });
        }
        #endregion 主界面显示关闭

        /// <summary>
        /// Loops over every registered id with bDestroyCache = true, so parked instances are
        /// destroyed too; used by UnInitialize.
        /// </summary>
        private void DestoryAllUI()
        {
            for ( int j = 0 ; j < m_lstAllUIID.Count ; ++j )
            {
                UIID id = ( UIID ) m_lstAllUIID[ j ];
                DestroyUI( id,true );
            }
        }

        #region UI加载与销毁
        /// <summary>
        /// uiLayer UILayer_Illegal means use the registered layer. loadOK runs as soon as the
        /// instance exists, loadOK_NextFrame one frame later. Stages in order: shield mode, zone
        /// rights, guide deferral, already-open handling, then loading by cache type.
        /// </summary>
        public void ReqLoadUI( UIID uID , UILoadOKDelegate loadOK = null , object para = null , UILayer uiLayer = UILayer.UILayer_Illegal , UILoadOKDelegate loadOK_NextFrame = null , object para_NextFrame = null )
        {
            UIData data;
            if ( !m_dicUIData.TryGetValue( ( int ) uID , out data ) )
            {
                Debug.Error( uID + " UI id Is Not Registered yet!!!! Please use RegisterUI" );
                return;
            }
            // A mode-1 request is saved for replay by _UndoUISheild; a mode-2 request is dropped.
            // Both show the same "hidden in this state" game text.
            int iShowMode = GetUIShowModeInCurState( ( int ) uID );
            if ( iShowMode != 0 )
            {
                if ( iShowMode == 1 )
                {
                    UICallBackPara cacheData = new UICallBackPara();
                    cacheData.uID = uID;
                    cacheData.UILoadOKCallBack = loadOK;
                    cacheData.para = para;
                    cacheData.uiLayer = uiLayer;
                    cacheData.UILoadOKCallBack_NextFrame = loadOK_NextFrame;
                    cacheData.para_NextFrame = para_NextFrame;
                    m_lstSheildDelayShowCache.Add( cacheData );
                }
                IGameTextManager textMgr = GameKernel.Get<IGameTextManager>( EServiceType.GameTextManager );
                if ( textMgr != null )
                {
                    textMgr.ShowGameText( ENMGameTextID.TEXTID_UI_HIDE_IN_CUR_STATE );
                }
                return;
            }
            // The screen is not allowed in the hero's current cross-zone state; the request is
            // dropped with a message and nothing is cached.
            if ( !QueryUIIsLoadByCrossedState( data , uID ) )
            {
                ( ( IGameTextManager ) GameKernel.Get( EServiceType.GameTextManager ) ).ShowGameText( ENMGameTextID.TEXTID_CANNOT_BEOPEN );
                return;
            }
            // During a guide, the deferred ids are stored and the method returns;
            // NotifyGuideState(false) replays them with the same arguments.
            if ( CheckNeedToGuideCache( uID ) )
            {
                CacheUIWhenGuiding( uID , loadOK , para , uiLayer , loadOK_NextFrame , para_NextFrame );
                return;
            }
            if ( data.objPrefab != null )
            {
                if ( data.objPrefab.activeInHierarchy )
                {
                    // A second message box while one is open is queued unless its text matches the
                    // open box or one already queued. The queue is drained one box per close in
                    // DestroyUI.
                    if ( uID == UIID.UIID_MessageBox )
                    {
                        if ( para != null )
                        {
                            var mbPara = para as MessageBoxUI;
                            GameObject msgBoxUI = GetUI( UIID.UIID_MessageBox );
                            if ( msgBoxUI != null )
                            {
                                var response = msgBoxUI.GetComponent<MessageBoxResponse>();
                                if ( IsTheSameMessageBox( mbPara , response ) )
                                {
                                    return;
                                }
                            }
                            foreach ( MessageBoxUI cached in m_queMessageBoxCache )
                            {
                                if ( cached.notification == mbPara.notification )
                                {
                                    return;
                                }
                            }
                            m_queMessageBoxCache.Enqueue( mbPara );
                        }
                        else
                        {
                            Debug.Error( "UIID_MessageBox para is NULL!!!!!!" );
                        }
                    }
                    else
                    {
                        // Any other screen that is already open is brought to the top of the
                        // requested or registered layer; its callbacks are not run again.
                        UILayer targetLayer = uiLayer;
                        if ( uiLayer == UILayer.UILayer_Illegal )
                        {
                            targetLayer = data.RegLayer;
                        }
                        SetUILayer( uID , targetLayer , false );
                    }
                    return;
                }
                // An instance that exists and is not parked but was deactivated elsewhere is
                // reactivated and the method returns without running callbacks; parked instances
                // fall through to be reused below.
                if ( data.objPrefab.transform.parent != CacheUIRoot.transform )
                {
                    data.objPrefab.SetActive( true );
                    Debug.Error( "在UIRoot下面的UI，如果隐藏了，则激活，防止出现某个界面被上层逻辑隐藏了，然后一直打不开的情况" );
                    return;
                }
            }
            UICallBackPara callBackPara = new UICallBackPara();
            callBackPara.uID = uID;
            callBackPara.UILoadOKCallBack = loadOK;
            callBackPara.para = para;
            callBackPara.UILoadOKCallBack_NextFrame = loadOK_NextFrame;
            callBackPara.para_NextFrame = para_NextFrame;
            // The target layer is carried to InitUI in data.uiLayer rather than in the callback
            // object.
            if ( uiLayer != UILayer.UILayer_Illegal )
            {
                data.uiLayer = uiLayer;
            }
            else
            {
                data.uiLayer = data.RegLayer;
            }
            // NoCache loads every time. KeepResourceRefCache reuses the loaded asset held in
            // objCacheResource, and JustDisableDontDestory reuses the parked instance. In the
            // reuse cases OnUILoadSuccess is called at once with no error.
            if ( data.cacheType == EUICacheType.NoCache )
            {
                ( ( IResourceManager ) GameKernel.Get( EServiceType.ResourceManager ) ).LoadResource( data.strResPath , typeof( GameObject ) , OnUILoadSuccess , callBackPara );
            }
            else if ( data.cacheType == EUICacheType.KeepResourceRefCache )
            {
                if ( data.objCacheResource == null )
                {
                    ( ( IResourceManager ) GameKernel.Get( EServiceType.ResourceManager ) ).LoadResource( data.strResPath , typeof( GameObject ) , OnUILoadSuccess , callBackPara );
                }
                else
                {
                    OnUILoadSuccess( data.objCacheResource , null , null , callBackPara );
                }
            }
            else if ( data.cacheType == EUICacheType.JustDisableDontDestory )
            {
                if ( data.objPrefab == null )
                {
                    ( ( IResourceManager ) GameKernel.Get( EServiceType.ResourceManager ) ).LoadResource( data.strResPath , typeof( GameObject ) , OnUILoadSuccess , callBackPara );
                }
                else
                {
                    OnUILoadSuccess( data.objPrefab , null , null , callBackPara );
                }
            }
        }

        /// <summary>
        /// Compares the notification with the label at child path Image/Text of the open box, so
        /// two requests with the same text count as the same box.
        /// </summary>
        private bool IsTheSameMessageBox( MessageBoxUI messageBoxUI , MessageBoxResponse messageBoxResponse )
        {
            Transform textTrans = messageBoxResponse.transform.Find( "Image/Text" );
            return textTrans.GetComponent<Text>().text == messageBoxUI.notification;
        }

        /// <summary>
        /// Completion path for every load. InitUI builds or reactivates the instance, the Lua side
        /// gets the id name and object, then loadOK runs, the next-frame callback is scheduled, and
        /// UIOpenEventHander fires last.
        /// </summary>
        private void OnUILoadSuccess( Object resource , string error , string resourcePath , object customParam )
        {
            if ( resource == null || error != null )
            {
                Debug.Error( error );
                return;
            }
            // The custom parameter must be the UICallBackPara built by ReqLoadUI.
            UICallBackPara callBackPara = ( UICallBackPara ) customParam;
            if ( callBackPara == null )
            {
                return;
            }
            UIID uID = callBackPara.uID;
            GameObject ui = InitUI( resource , uID );
            if ( LuaScriptMgr.Instance != null )
            {
                // Calls the Lua function YlmCallSysFunc with the listed names, the id's enum name
                // and the instance, only when a LuaScriptMgr exists.
                LuaScriptMgr.Instance.InvokeFunc<bool, string, string, string, GameObject>( "YlmCallSysFunc" , false , "GlabelGraySys" , "SetGrayControl" , uID.ToString() , ui );
            }
            if ( callBackPara.UILoadOKCallBack != null )
            {
                callBackPara.UILoadOKCallBack( callBackPara.para , ui );
            }
            if ( callBackPara.UILoadOKCallBack_NextFrame != null )
            {
                GameKernel.StartMonoCoroutine( UILoadSuccess_NextFrame( callBackPara.UILoadOKCallBack_NextFrame , callBackPara.para_NextFrame , ui ) );
            }
            if ( UIOpenEventHander != null )
            {
                UIOpenEventHander.Invoke( new object[] { uID } );
            }
        }

        /// <summary>
        /// Waits a single frame with yield return null before calling back, by which point the
        /// instance has had its first frame since InitUI set it up.
        /// </summary>
        private IEnumerator UILoadSuccess_NextFrame( UILoadOKDelegate loadOK , object para , GameObject go )
        {
            yield return null;
            loadOK( para , go );
        }

        /// <summary>
        /// Builds or reactivates the instance, places it under its layer and applies every
        /// per-screen side effect: sorting, resource release, camera hiding and window counting.
        /// Returns null only for an unregistered id.
        /// </summary>
        private GameObject InitUI( Object resource , UIID uID )
        {
            UIData data;
            if ( !m_dicUIData.TryGetValue( ( int ) uID , out data ) )
            {
                Debug.Error( "InitUI Fail, uID is not registered yet!! uID is " + uID );
                return null;
            }
            // The asset is kept on the first load only; later loads of this cache type take it
            // from objCacheResource in ReqLoadUI.
            if ( data.cacheType == EUICacheType.KeepResourceRefCache && data.objCacheResource == null )
            {
                data.objCacheResource = resource;
            }
            // A reused parked instance is only reactivated; it is moved off CacheUIRoot by the
            // SetParent calls below.
            if ( data.objPrefab == null )
            {
                data.objPrefab = UnityEngine.Object.Instantiate( resource ) as GameObject;
            }
            else
            {
                data.objPrefab.SetActive( true );
            }
            // Dynamic screens need a Canvas and GraphicRaycaster before AddSubLayer sets their
            // sorting order; other layers are skipped by both methods.
            AddCanvasToDynamic( data );
            if ( data.uiLayer == UILayer.UILayer_Dynamic )
            {
                data.objPrefab.transform.SetParent( DynamicUIRoot , false );
            }
            else if ( data.uiLayer == UILayer.UILayer_Stable )
            {
                data.objPrefab.transform.SetParent( StableUIRoot , false );
            }
            else if ( data.uiLayer == UILayer.UILayer_MessageBox )
            {
                data.objPrefab.transform.SetParent( MessageBoxLayerRoot , false );
            }
            else if ( data.uiLayer == UILayer.UILayer_Guide )
            {
                data.objPrefab.transform.SetParent( GuidLayerRoot , false );
            }
            else if ( data.uiLayer == UILayer.UILayer_Juhua )
            {
                data.objPrefab.transform.SetParent( JuhuaLayerRoot , false );
            }
            else if ( data.uiLayer == UILayer.UILayer_Under_StableUI )
            {
                data.objPrefab.transform.SetParent( UnderStableUIRoot , false );
            }
            else if ( data.uiLayer == UILayer.UILayer_Illegal )
            {
                data.objPrefab.transform.SetParent( null , false );
            }
            else
            {
                Debug.Error( "UILayer is Illegal!!!!!!!" );
            }
            AddSubLayer( data );
            // Resets the transform and sets zero offsets so the RectTransform matches its anchors
            // under the new parent at unit scale.
            data.objPrefab.transform.localPosition = Vector3.zero;
            RectTransform rectTrans = data.objPrefab.GetComponent<RectTransform>();
            if ( rectTrans != null )
            {
                rectTrans.localRotation = Quaternion.identity;
                rectTrans.localPosition = Vector3.zero;
                rectTrans.offsetMin = Vector2.zero;
                rectTrans.offsetMax = Vector2.zero;
                rectTrans.localScale = Vector3.one;
            }
            if ( ( data.releaseType & EUIReleaseResourcesType.ReleaseAfterOpen ) != 0 )
            {
                GameKernel.StartMonoCoroutine( ReleaseUIResources() );
            }
            if ( data.renderType == EUIRenderType.DonotRenderMainCameraType )
            {
                // The mask is saved only when it is not already 0, so a second camera-hiding
                // screen keeps the first saved mask. Example: the first screen saves M and sets 0;
                // the second sees 0 and the counter goes to 2.
                if ( Camera.main != null && Camera.main.cullingMask != 0 )
                {
                    m_iLastMainCameraCullingMask = Camera.main.cullingMask;
                    Camera.main.cullingMask = 0;
                }
                ShowStableUI( false );
                m_iDonotRenderMainCamera_Counter++;
                // Earlier visible camera-hiding dynamic screens are moved out of the culling area
                // and the new one is appended as the visible last entry.
                if ( data.uiLayer == UILayer.UILayer_Dynamic )
                {
                    for ( int i = 0 ; i < m_lstDynamicDontRenderMainCameraUI.Count ; ++i )
                    {
                        UIData other = m_lstDynamicDontRenderMainCameraUI[ i ];
                        if ( other != null && other.objPrefab != null && other.objPrefab.activeInHierarchy )
                        {
                            UI_Utl.MoveUIPrefabOutOfCullingArea( other.objPrefab , true );
                        }
                    }
                    m_lstDynamicDontRenderMainCameraUI.Add( data );
                }
            }
            if ( data.bIsWindows )
            {
                m_iWindowsUIOpeningNum++;
                // Fires only on the transition from no open windows to one.
                if ( m_iWindowsUIOpeningNum == 1 && FirstWindowsUIOpenEvent != null )
                {
                    FirstWindowsUIOpenEvent.Invoke( new object[] { uID } );
                }
            }
            ReportService.GetInstance().ReportAddUI( uID );
            return data.objPrefab;
        }

        /// <summary>
        /// Closes a screen: parks it if it is JustDisableDontDestory and bDestroyCache is false,
        /// otherwise destroys it. A parked instance is destroyed only when bDestroyCache is true.
        /// Every counter and list that InitUI touched is reversed.
        /// </summary>
        public void DestroyUI( UIID uID , bool bDestroyCache = false )
        {
            UIData data;
            if ( !m_dicUIData.TryGetValue( ( int ) uID , out data ) )
            {
                return;
            }
            // With no instance, only one pending shielded request for this id is removed, so a
            // close cancels a request deferred by show mode 1.
            if ( data.objPrefab == null )
            {
                for ( int i = 0 ; i < m_lstSheildDelayShowCache.Count ; i++ )
                {
                    UICallBackPara item = m_lstSheildDelayShowCache[ i ];
                    if ( item != null && item.uID == uID )
                    {
                        m_lstSheildDelayShowCache.RemoveAt( i );
                        break;
                    }
                }
                return;
            }
            if ( data.objPrefab.transform.parent != CacheUIRoot.transform )
            {
                // Parking deactivates the instance and moves it under CacheUIRoot; data.objPrefab
                // keeps the reference so ReqLoadUI can reuse it, while GetUI reports it as closed.
                if ( data.cacheType == EUICacheType.JustDisableDontDestory && !bDestroyCache )
                {
                    data.objPrefab.SetActive( false );
                    data.objPrefab.transform.SetParent( CacheUIRoot.transform , false );
                }
                else
                {
                    UnityEngine.Object.Destroy( data.objPrefab );
                    data.objPrefab = null;
                }
                if ( ( data.releaseType & EUIReleaseResourcesType.ReleaseAfterClose ) != 0 )
                {
                    GameKernel.StartMonoCoroutine( ReleaseUIResources() );
                }
                if ( data.renderType == EUIRenderType.DonotRenderMainCameraType )
                {
                    // Example: with counter 2 the mask stays 0; at 1 to 0 the saved mask is put
                    // back and the stable layer reappears. The counter is clamped at 0 so an extra
                    // close cannot make it negative.
                    m_iDonotRenderMainCamera_Counter--;
                    if ( m_iDonotRenderMainCamera_Counter <= 0 )
                    {
                        m_iDonotRenderMainCamera_Counter = 0;
                        if ( Camera.main != null && m_iLastMainCameraCullingMask != int.MaxValue )
                        {
                            Camera.main.cullingMask = m_iLastMainCameraCullingMask;
                        }
                        ShowStableUI( true );
                    }
                    // The entry is removed and the new last camera-hiding dynamic screen is moved
                    // back into view.
                    if ( data.uiLayer == UILayer.UILayer_Dynamic )
                    {
                        m_lstDynamicDontRenderMainCameraUI.Remove( data );
                        if ( m_lstDynamicDontRenderMainCameraUI.Count > 0 )
                        {
                            UI_Utl.MoveUIPrefabOutOfCullingArea( m_lstDynamicDontRenderMainCameraUI[ m_lstDynamicDontRenderMainCameraUI.Count - 1 ].objPrefab , false );
                        }
                    }
                }
                RemoveSubLayer( data );
                // The next queued message box is requested as the current one closes, so queued
                // boxes appear one at a time in arrival order.
                if ( uID == UIID.UIID_MessageBox && m_queMessageBoxCache.Count > 0 )
                {
                    MessageBoxUI nextMessageBox = m_queMessageBoxCache.Dequeue();
                    ReqLoadUI( UIID.UIID_MessageBox , OnMessageBoxLoadOK , nextMessageBox );
                }
                if ( data.bIsWindows )
                {
                    m_iWindowsUIOpeningNum--;
                    if ( m_iWindowsUIOpeningNum <= 0 )
                    {
                        m_iWindowsUIOpeningNum = 0;
                        if ( LastWindowsUICloseEvent != null )
                        {
                            LastWindowsUICloseEvent.Invoke( new object[] { uID } );
                        }
                    }
                }
                ReportService.GetInstance().ReportDelUI( uID );
                if ( UIDestroyEventHander != null )
                {
                    UIDestroyEventHander.Invoke( new object[] { uID } );
                }
                if ( MonoSingleton<HDebugHelper>.Instance != null )
                {
                    MonoSingleton<HDebugHelper>.Instance.AddUIRecord( "DelUI:" + uID );
                }
            }
            else if ( data.cacheType == EUICacheType.JustDisableDontDestory && bDestroyCache )
            {
                UnityEngine.Object.Destroy( data.objPrefab );
                data.objPrefab = null;
            }
        }

        /// <summary>
        /// Waits three frames so the deferred Object.Destroy of the closed instance has finished
        /// before unused resources are cleared; an Android memory sample is requested first.
        /// </summary>
        private IEnumerator ReleaseUIResources()
        {
            yield return null;
            yield return null;
            yield return null;
            MemoryDetector.GetInstance().ReqAndroidMemroyData();
            ( ( IResourceManager ) GameKernel.Get( EServiceType.ResourceManager ) ).ClearUnusedResources( false );
        }

        /// <summary>
        /// Returns only open instances; parked ones under CacheUIRoot and unregistered ids give
        /// null.
        /// </summary>
        public GameObject GetUI( UIID uID )
        {
            UIData data;
            if ( m_dicUIData.TryGetValue( ( int ) uID , out data ) && data.objPrefab != null && data.objPrefab.transform.parent != CacheUIRoot.transform )
            {
                return data.objPrefab;
            }
            return null;
        }

        public T GetUI<T>( UIID uID ) where T : Component
        {
            GameObject ui = GetUI( uID );
            if ( ui != null )
            {
                return ui.GetComponent<T>();
            }
            return null;
        }
        #endregion UI加载与销毁

        #region 来自OS的低内存警告，销毁缓存
        /// <summary>
        /// Destroys only parked JustDisableDontDestory instances, never open ones, and always keeps
        /// UIID_LoadingPanel; it then clears saved NPC portraits and a parked assistant object.
        /// </summary>
        public void LowMemoryEvent()
        {
            for(int i=0;i<m_lstAllUIID.Count;++i)
            {
                int iUIID= m_lstAllUIID[i];
                if ((UIID)iUIID==UIID.UIID_LoadingPanel)
                {
                    continue;
                }
                UIData data;
                if(m_dicUIData.TryGetValue(iUIID,out data))
                {
                    if (data!=null){
                        if (data.cacheType == EUICacheType.JustDisableDontDestory && data.objPrefab!=null&& data.objPrefab.transform.parent==CacheUIRoot.transform)
                        {
                            UnityEngine.Object.Destroy(data.objPrefab);
                            data.objPrefab=null;
                        }
                    }
                }
            }

            NPCDialog.ClearSavedNPCPortrait();
            if(AssistantSys.Instance.ObjAssistantUICache!=null &&AssistantSys.Instance.ObjAssistantUICache.transform.parent==CacheUIRoot.transform)
            {
                UnityEngine.Object.Destroy(AssistantSys.Instance.ObjAssistantUICache);
                AssistantSys.Instance.ObjAssistantUICache = null;
            }
        }
        #endregion 来自OS的低内存警告，销毁缓存

        #endregion Public Interface

        #region UIList
        /// <summary>
        /// Scales the 1136 x 640 design size by the smaller screen ratio. Example: 1920 x 1080
        /// gives ratios 1.690 and 1.6875, so the height is fixed at 640 and the width becomes 1920
        /// / 1.6875 ≈ 1137.8.
        /// </summary>
        private void CaculateScreenSize()
        {
            float modelWdith = 1136.0f;
            float modelHeight = 640.0f;
            float fScreenWdithRate = Screen.width / modelWdith;
            float fScreenHeightRate = Screen.height / modelHeight;
            fScreenWdith = 0;
            fScreenHeight = 0;
            if (fScreenWdithRate < fScreenHeightRate)
            {
                fScreenWdith = modelWdith;
                fScreenHeight = Screen.height / fScreenWdithRate;
            }
            else
            {
                fScreenWdith = Screen.width / fScreenHeightRate;
                fScreenHeight = modelHeight;
            }
        }
        /// <summary>
        /// Gives a dynamic screen the next sorting order above the others and records it in uiList;
        /// other layers return at once.
        /// </summary>
        public void AddSubLayer(UIData data)
        {
            if (data.uiLayer != UILayer.UILayer_Dynamic)
                return;
            //uiCount对应实际界面的数量,null的不计入此项，是为了保持类似窗口对齐
            uiCount++;
            GameObject ui = data.objPrefab;
            Canvas canvas = ui.GetComponent<Canvas>();
            if (canvas == null)
            {
                canvas = ui.AddComponent<Canvas>();
            }
            if (canvas == null)
                return;
            if (ui.GetComponent<GraphicRaycaster>() == null)
            {
                ui.AddComponent<GraphicRaycaster>();
            }
            canvas.overrideSorting = true;

            // Example: with base order B from UILayerMgr, the first screen (uiCount 1) gets B + 5
            // and the second B + 10.
            canvas.sortingOrder = GetSortingOrder( data );

            if (!uiList.Contains(data))
            {
                uiList.Add(data);
            }
            // Child canvases without overrideSorting and with a nonzero order are set to the
            // parent's order; those with order 0 keep it.
            Canvas[] subCanvas = canvas.GetComponentsInChildren<Canvas>(true);
            if (subCanvas == null)
                return;
            for (int i = 0; i < subCanvas.Length; i++)
            {
                if (subCanvas[i].overrideSorting == false)
                {
                    if(subCanvas[i].sortingOrder != 0)
                        subCanvas[i].sortingOrder = canvas.sortingOrder;
                }
            }
        }
        /// <summary>
        /// Ensures the Canvas and GraphicRaycaster that AddSubLayer expects exist, before the
        /// screen is parented.
        /// </summary>
        public void AddCanvasToDynamic(UIData data)
        {
            if (data.uiLayer != UILayer.UILayer_Dynamic)
                return;
            GameObject ui = data.objPrefab;
            Canvas canvas = ui.GetComponent<Canvas>();
            if (canvas == null)
            {
                canvas = ui.AddComponent<Canvas>();
            }
            if (canvas == null)
                return;
            if (ui.GetComponent<GraphicRaycaster>() == null)
            {
                ui.AddComponent<GraphicRaycaster>();
            }
        }

        /// <summary>
        /// Number of dynamic slots handed out since the last reset or reorder; it only grows or
        /// drops by one, so gaps can remain in the ordering.
        /// </summary>
        private int uiCount = 0;
        /// <summary>
        /// uiCount drops only when the top screen is removed. Example: [A,B] at uiCount 2 with A
        /// removed leaves 2, so the next screen gets B + 15; once uiList is empty the count resets
        /// to 0.
        /// </summary>
        public void RemoveSubLayer(UIData data)
        {
            if (data.uiLayer != UILayer.UILayer_Dynamic)
                return;
            if (uiList.Count > 0)
            {
                if (uiList[uiList.Count - 1] == data)
                    uiCount--;
                uiList.Remove(data);
            }
            if (uiList.Count <= 0)
                uiCount = 0;
        }
        private List<UIData> uiList = new List<UIData>();
        /// <summary>
        /// When the next order would reach the dynamic maximum, the screens are renumbered
        /// compactly and the new one takes the next slot. Example: uiCount 10 and three live
        /// screens gives uiCount 3 after the reorder, then 4.
        /// </summary>
        private int GetSortingOrder(UIData data)
        {
            int iReturnOrder = UILayerMgr.GetDynamicSortingOrder() + layerInterval * uiCount;
            if (iReturnOrder >= UILayerMgr.GetDynamicMaxSortingOrder())
            {
                UIReorder();
                uiCount++;
                iReturnOrder = UILayerMgr.GetSortingOrderByLayer(data.uiLayer) + layerInterval * uiCount;
            }
            return iReturnOrder;
        }
        /// <summary>
        /// Reassigns orders in list order starting at base + 5, counting only entries with an
        /// instance and a Canvas, so the first entry ends lowest and the last highest.
        /// </summary>
        private void UIReorder()
        {
            uiCount = 0;
            for (int i = 0; i < uiList.Count; i++)
            {
                UIData data = uiList[i];
                if (data != null)
                {
                    GameObject ui = data.objPrefab;
                    if (ui != null)
                    {
                        Canvas canvas = ui.GetComponent<Canvas>();
                        if (canvas != null)
                        {
                            uiCount++;
                            canvas.sortingOrder = UILayerMgr.GetDynamicSortingOrder() + layerInterval * uiCount;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Moving to the top removes and re-adds the screen, giving it a new highest order. Moving
        /// to the bottom puts it first in uiList and renumbers every entry, so it gets the lowest
        /// order.
        /// </summary>
        private void SetUILayer_Dynamic(UIID uID, UILayer uiLayer, bool bFirstSubIndex = false)
        {
            UIData data;
            if (!m_dicUIData.TryGetValue((int)uID,out data))
            {
                Debug.Error("InitUI Fail, uID is not registered yet!! uID is " + uID);
                return;
            }
            if (!bFirstSubIndex)
            {
                RemoveSubLayer(data);
                AddSubLayer(data);
            }
            else
            {
                uiList.Remove(data);
                List<UIData> lastList = new List<UIData>(uiList);
                uiList.Clear();
                uiList.Add(data);
                for ( int i = 0 ; i < lastList.Count; i ++ )
                {
                    uiList.Add(lastList[i]);
                }
                UIReorder();
            }
        }
        #endregion UIList

        #region Internal Implementation

        #region 事件
        #region 切换场景资源载入

        /// <summary>
        /// At the start of a dynamic load, screens the zone no longer allows are destroyed and the
        /// rest follow their close type. ReOpen screens are destroyed then requested again through
        /// the full ReqLoadUI gate.
        /// </summary>
        private void OnStartDynamicLoad(ENMGameState oldState, ENMGameState newState, int preSceneId , int curSceneId)
        {
            for(int i=0;i<m_lstAllUIID.Count;++i)
            {
                int iId = m_lstAllUIID[i];
                UIData uiData;
                if(m_dicUIData.TryGetValue(iId,out uiData))
                {
                    bool bIsLoaded = QueryUIIsLoadByCrossedState( uiData , ( UIID ) iId );
                    if (!bIsLoaded){
                        DestroyUI((UIID)iId);
                    }
                    else if(uiData !=null && uiData.objPrefab != null && uiData.closeType != EUICloseType.DoNothing)
                    {
                        if (uiData.closeType == EUICloseType.CloseWhenGameStateChange)
                            DestroyUI((UIID)iId);
                        else if(uiData.closeType == EUICloseType.ReOpenWhenGameStateChange)
                        {
                            DestroyUI((UIID)iId);
                            ReqLoadUI((UIID)iId);
                        }
                    }
                }
            }
            // The very first entry into the game is pre-cached from the role-login handler
            // instead.
            if(!m_bIsFirstTimeInAdventure)
            {
                ProcessPreCacheUIData(curSceneId , false);
            }
        }
        /// <summary>
        /// 进入roleLogin事件
        /// </summary>
        private void OnRoleLoginEventHandler()
        {
            // Runs once per instance of this class: the flag is cleared first, so later logins
            // skip this block.
            if(m_bIsFirstTimeInAdventure)
            {
                m_bIsFirstTimeInAdventure = false;
                //下列ui被验证为进入roleLogin时必加载的UI，如果后续调整，此处应做相应的调整
                ReqLoadUI( UIID.UIID_GameTextUI );
                ReqLoadUI( UIID.UIID_ExpUI );
                ReqLoadUI( UIID.UIID_ChatUI );
                ReqLoadUI( UIID.UIID_ChatHornContentUI );
                ReqLoadUI( UIID.UIID_PaddleUI );
                ReqLoadUI( UIID.UIID_StrongICON );
                ReqLoadUI( UIID.UIID_HeadUI );
                ReqLoadUI( UIID.UIID_TaskUI );
                ReqLoadUI( UIID.UIID_FuncListUI );
                ReqLoadUI( UIID.UIID_War_Gonglve );
                ReqLoadUI( UIID.UIID_NewWaysOfPlayingIcon );
                ReqLoadUI( UIID.UIID_SmallMapUI );
                ReqLoadUI( UIID.UIID_RealtimeVoice_Stable );
                ReqLoadUI( UIID.UIID_OfflineVoice_Stable );
                ReqLoadUI( UIID.UIID_CurrencyTipsUI );
                ReqLoadUI( UIID.UIID_PopupManager );
                ReqLoadUI( UIID.UIID_NPCHintUI );
                ReqLoadUI( UIID.UIID_SysTime );

                // Scene id 0 is used when no scene manager is available.
                int iSceneID = 0;
                ISceneMgr sceneMgr = GameKernel.Get<ISceneMgr>(EServiceType.SceneMgr);
                if (sceneMgr != null)
                {
                    iSceneID = sceneMgr.GetCurrentSceneID();
                }
                ProcessPreCacheUIData(iSceneID , true);
            }
        }

        /// <summary>
        /// Pre-caching needs both m_bCacheUI and m_bPrefetchUI; otherwise UI loading is reported
        /// complete at once so the loading screen is not held.
        /// </summary>
        private void ProcessPreCacheUIData(int curSceneId , bool bFirstTimeInGame)
        {
            var setting = Singleton<PerformanceDetector>.Instance.GetCurrentHardwareLevelSettings();
            if (setting.m_bCacheUI && setting.m_bPrefetchUI)
            {
                GameKernel.StartMonoCoroutine(FramingLoadingCacheUI(curSceneId , bFirstTimeInGame));
            }
            else
            {
                Singleton<GameState>.Instance.SetLoadingDataPercentage(LoadDataType.UIObject, 1f);
            }
        }

        /// <summary>
        /// Spreads warm-up work over several frames, reporting loading progress between steps. On
        /// first entry it requests and then destroys a set of screens; every time, it handles the
        /// equipment-display screen and NPC portraits for the current scene.
        /// </summary>
        private IEnumerator FramingLoadingCacheUI(int curSceneId , bool bFirstTimeInGame)
        {
            //缓存UI，为了防止进入游戏后，需要打开的UI可能一下子load出来的资源太多导致卡主，分帧进行
            Singleton<GameState>.Instance.SetLoadingDataPercentage(LoadDataType.UIObject, 0.2f);
            yield return null;
            if (bFirstTimeInGame)
            {
                // Opens the bag through the function list script and then destroys UIID_Hero.
                FunclistUI_Stable.ReqOpenBag();
                DestroyUI( UIID.UIID_Hero );
                Singleton<GameState>.Instance.SetLoadingDataPercentage(LoadDataType.UIObject, 0.3f);
                yield return null;
                ReqLoadUI( UIID.UIID_NPCDialog );
                DestroyUI( UIID.UIID_NPCDialog );
                //再删除掉
                Singleton<GameState>.Instance.SetLoadingDataPercentage(LoadDataType.UIObject, 0.4f);
                yield return null;
                // Below the level held in iHeroPlayTaskEffectLevel, both effect types are played
                // through LevelUpgradeEffect, each followed by ResetEffectType, and the screen is
                // destroyed.
                if ( ActorUtility.GetHeroLevel() < ActorUtility.iHeroPlayTaskEffectLevel )
                {
                    LevelUpgradeEffect.PlayEffect( LevelUpgradeEffect.enmEffectType.LevelUpgrade );
                    LevelUpgradeEffect uiScript = Singleton<UISys>.Instance.GetUI< LevelUpgradeEffect >( UIID.UIID_LevelUpgrade );
                    if( uiScript != null )
                    {
                        uiScript.ResetEffectType();
                    }
                    LevelUpgradeEffect.PlayEffect( LevelUpgradeEffect.enmEffectType.TaskFinish );
                    uiScript = Singleton<UISys>.Instance.GetUI< LevelUpgradeEffect >( UIID.UIID_LevelUpgrade );
                    if( uiScript != null )
                    {
                        uiScript.ResetEffectType();
                    }
                    DestroyUI( UIID.UIID_LevelUpgrade );
                }
                Singleton<GameState>.Instance.SetLoadingDataPercentage(LoadDataType.UIObject, 0.5f);
                yield return null;
                if ( ActorUtility.GetHeroLevel() < ActorUtility.iHeroCacheGatherUILevel )
                {
                    ReqLoadUI( UIID.UIID_Gather_UI );
                    DestroyUI( UIID.UIID_Gather_UI );
                }

                Singleton<GameState>.Instance.SetLoadingDataPercentage(LoadDataType.UIObject, 0.6f);
                yield return null;
                /** 战力飘窗 **/
                ReqLoadUI( UIID.UIID_FightValueUpUI );
                // The fight value screen receives a fixed value through UpdateFightValue before it
                // is destroyed again.
                FightValueUp fightUp = this.GetUI<FightValueUp>( UIID.UIID_FightValueUpUI );
                if ( fightUp != null )
                {
                    fightUp.UpdateFightValue( 999999 );
                }
                DestroyUI( UIID.UIID_FightValueUpUI );
                Singleton<GameState>.Instance.SetLoadingDataPercentage(LoadDataType.UIObject, 0.7f);
                yield return null;
            }

            //缓存装备职业样式界面
            int iTaoYuanZhenSceneID = 7;
            ITaskSystem kTaskSys = GameKernel.Get<ITaskSystem>(EServiceType.TaskSystem);
            if ( kTaskSys != null )
            {
                int iTaskID = 2;
                bool bEquipDisplayTaskIsFinish = kTaskSys.CheckTaskExsitByStatus( ( int ) EnmTaskStatus.TASK_STATUS_QUITTED , true , iTaskID );
                // While that task is not in quitted status and the hero is in that scene, job
                // resources are preloaded and the display screen is requested and destroyed.
                // Otherwise the hero's display actor is destroyed and the system is marked not
                // loaded.
                if ( !bEquipDisplayTaskIsFinish && curSceneId == iTaoYuanZhenSceneID )
                {
                    GameKernel.Get< IEquipJobDisplaySystem >( EServiceType.EquipJobDisplaySystem ).PreLoadJobRes();
                    ReqLoadUI( UIID.UIID_EquipJobDisplay );
                    DestroyUI( UIID.UIID_EquipJobDisplay );
                }
                else
                {
                    IActorManager actorManager = GameKernel.Get< IActorManager >( EServiceType.ActorManager );
                    if ( actorManager != null )
                    {
                        actorManager.DestroyEquipJobDisplayActor( actorManager.GetHero() );
                    }
                    GameKernel.Get< EquipJobDisplaySystem >( EServiceType.EquipJobDisplaySystem ).IsLoaded = false;
                }
            }
            Singleton<GameState>.Instance.SetLoadingDataPercentage(LoadDataType.UIObject, 0.8f);
            yield return null;
            NPCDialog.ClearSavedNPCPortrait();
            //缓存桃源镇NPC
            if ( ActorUtility.GetHeroLevel() < 20 && curSceneId == iTaoYuanZhenSceneID )
            {
                NPCDialog.ClearSavedNPCPortrait();
                INPCManager kNPCManager = GameKernel.Get< INPCManager >( EServiceType.NPCManager );
                if ( kNPCManager != null )
                {
                    var lstNPCPortrait = kNPCManager.GetNPCPortraitBySceneID( curSceneId );
                    if ( lstNPCPortrait != null )
                        NPCDialog.PreloadNPCPortrait( lstNPCPortrait );
                }
            }
            else
            {
                var lstNPCPortrait = new List<string>();
                lstNPCPortrait.Add( "Resources/UI/Prefabs/NPCPortrait/npc_portrait_0001" );
                NPCDialog.PreloadNPCPortrait( lstNPCPortrait );
            }
            Singleton<GameState>.Instance.SetLoadingDataPercentage(LoadDataType.UIObject, 1f);
        }

        /// <summary>
        /// Fires only on a real change of state: screens bound to states are destroyed, then those
        /// bound to newState are requested.
        /// </summary>
        private void OnEndGameStateChange(ENMGameState oldState, ENMGameState newState, int preSceneId , int param)
        {
            if (oldState != newState)
            {
                //卸载进入下个游戏界面时需要释放的界面资源
                DestroyStableUI(oldState);
                //除了要载入StableUI外，加载进入下个游戏界面时需要显示的界面资源
                LoadStableUI(newState);

            }
        }
        #endregion 切换场景资源载入
        #region 资源正确载入
        /// <summary>
        /// Finds the event system, UI camera and root by their singletons and name. The layer roots
        /// are looked up by child name only once, and m_bLoadUI stays false if UIRoot_YL is not
        /// found, so a later call retries.
        /// </summary>
        public void UIRootAwake()
        {
            UIEvent = UI_YL_EventSystem.Instance;
            if (UIEvent != null)
            {
                var inputPort = (InputPort)GameKernel.Get(EServiceType.InputPort);
                if (inputPort != null)
                {
                    // Hands the UI EventSystem to the input port service.
                    inputPort.UIEvent = UIEvent.GetComponent<EventSystem>();
                }
            }

            UICamera = UI_Camera.Instance;
            UIRoot = GameObject.Find("UIRoot_YL");
            if ( m_bLoadUI == false && UIRoot != null )
            {
                UnderStableUIRoot = UIRoot.transform.Find("UnderStableUI");
                StableUIRoot = UIRoot.transform.Find("StableUI");
                DynamicUIRoot = UIRoot.transform.Find("DynamicUI");
                MessageBoxLayerRoot = UIRoot.transform.Find("MessageBoxLayer");
                GuidLayerRoot = UIRoot.transform.Find("GuidLayer");
                JuhuaLayerRoot = UIRoot.transform.Find("JuhuaLayer");

                m_bLoadUI = true;
            }
        }


        ///「UI Event」
        public void OnEventResourceLoaded( Object resource , string error , string resourcePath , object customParam )
        {
        }

        ///「UICamera」
        public void OnUICameraResourceLoaded( Object resource , string error , string resourcePath , object customParam )
        {
            if ( resource == null || error != null )
            {
                Debug.Error( error );
                return;
            }

            // The instantiated camera becomes the root Canvas's worldCamera, which it needs to
            // render the UI, and is kept across scene loads.
            UICamera = MonoBehaviour.Instantiate( resource ) as GameObject;
            //-------UGUI--------- 
            if (UIRoot != null)
            {
                var rootCanvas = UIRoot.GetComponent<Canvas>();
                if (rootCanvas != null)
                {
                    rootCanvas.worldCamera = UICamera.GetComponent<Camera>();
                }
            }

            UnityEngine.Object.DontDestroyOnLoad(UICamera);
        }

        //「ResourceConfigData」
        public void OnDataConfCenterLoaded( Object resource , string error , string resourcePath , object customParam )
        {
            if ( resource == null || error != null )
            {
                Debug.Error( error );
                return;
            }
            // Instantiates the loaded object under the name DataConfCenter and keeps it across
            // scene loads; nothing in this class keeps a reference to it.
            GameObject DataConfCenterObj = UnityEngine.Object.Instantiate( resource ) as GameObject;
            DataConfCenterObj.name = "DataConfCenter";
            UnityEngine.Object.DontDestroyOnLoad( DataConfCenterObj );
        }
        #endregion 资源正确载入
        /// <summary>
        /// 获取摄像机对象
        /// </summary>
        /// <returns></returns>
        public GameObject GetUICamera()
        {
            return UICamera;
        }
        #endregion 事件

        #region MessageBox

        /// <summary>
        /// Fills the box from the MessageBoxUI parameter, then runs the caller's own loadok
        /// callback with its parameter.
        /// </summary>
        private void OnMessageBoxLoadOK( object customParam, GameObject resource )
        {
            var mbPara = customParam as MessageBoxUI;
            var response = resource.GetComponent< MessageBoxResponse >();
            if ( response != null )
            {
                response.SetContent( mbPara );
            }

            //如果打开消息框还有回调比如摇杆隐藏
            if ( mbPara != null && mbPara.loadok != null )
            {
                mbPara.loadok( mbPara.loadokPara , resource );
            }
        }

        /// <summary>
        /// 消息框接口新框架参数化接口
        /// </summary>
        /// <param name="para"></param>
        public void NotifyMessage( MessageBoxUI para )
        {
            //如果是退出游戏的Messagebox，需要立即显示，所以不能排队
            //原先Messagebox在区服标准化时只做了一个buffer mask，但现如今届时存在需要关闭底部界面的请求，走此参数没有问题。
            if ( para != null && para.bQuit == true )
            {
                // A quit box is created under the Juhua root instead of the registered message box
                // layer; this only affects a newly created box, since an open box is handled in
                // ReqLoadUI before any layer is applied.
                ReqLoadUI( UIID.UIID_MessageBox , OnMessageBoxLoadOK , para ,UILayer.UILayer_Juhua);
            }
            else
            {
                ReqLoadUI( UIID.UIID_MessageBox , OnMessageBoxLoadOK , para );
            }
        }
        /// <summary>
        /// 御驾亲征不接受拒绝混服邀请接口
        /// </summary>
        /// <param name="note"></param>
        /// <param name="OKcallBack"></param>
        /// <param name="OKCallAction"></param>
        /// <param name="OKpara"></param>
        /// <param name="bCountDown"></param>
        /// <param name="countDownTime"></param>
        public void NotifyMessageForMixedPay( string note , MessageboxCallBack OKcallBack = null , System.Action OKCallAction = null , object OKpara = null , bool bCountDown = true , int countDownTime =30)
        {
            // Builds a full-screen OK/Cancel box with a countdown by default and no cancel
            // callback, then sends it through NotifyMessage.
            MessageBoxUI mbData = new MessageBoxUI();
            mbData.msgboxType = ENMMessageBoxType.OK_CANCEL;
            mbData.notification = note;
            mbData.bFullScreen = true;
            mbData.bQuit = false;
            mbData.bCountDown = bCountDown;
            mbData.countDownTime = countDownTime;

            mbData.OKcallBack = OKcallBack;
            mbData.CancelCallBack = null;

            mbData.OKpara = OKpara;
            mbData.Cancelpara = null;

            mbData.OkAction = OKCallAction;

            mbData.loadok = null;
            mbData.loadokPara = null;
            NotifyMessage( mbData );
        }
        /// <summary>
        /// Copies only the callback fields that match the box type: OK uses the MidOK fields, the
        /// two cancel types use OK and Cancel, and the no-remind types also get the toggle
        /// settings. Any other type keeps only the text, flags and loadok.
        /// </summary>
        public void NotifyMessage( ENMMessageBoxType type , string note , bool bIsFullScreen = true , MessageboxCallBack OKCallBack = null , object OKpara = null , MessageboxCallBack CancelCallBack = null , object Cancelpara = null , bool bQuit = false , bool bCountDown = true , int countDownTime = 30, UILoadOKDelegate loadok = null , object loadokPara = null , bool bNoRemind = false , MessageboxCallBack NoRemindCallBack = null,bool bToggleNoRemindIsOn = true,uint gameTextID = 0)
        {
            MessageBoxUI mbData = new MessageBoxUI();
            mbData.msgboxType = type;
            mbData.notification = note;
            mbData.bFullScreen = bIsFullScreen;
            mbData.bQuit = bQuit;
            mbData.bCountDown = bCountDown;
            mbData.countDownTime = countDownTime;
            mbData.uiGameTextID = gameTextID;

            if ( type == ENMMessageBoxType.OK )
            {
                mbData.MidOKCallBack = OKCallBack;
                mbData.MidOKpara = OKpara;
            }
            else if ( type == ENMMessageBoxType.OK_CANCEL )
            {
                mbData.OKcallBack = OKCallBack;
                mbData.CancelCallBack = CancelCallBack;

                mbData.OKpara = OKpara;
                mbData.Cancelpara = Cancelpara;
            }
            else if ( type == ENMMessageBoxType.OK_CANCEL_NOREMIND )
            {
                mbData.OKcallBack = OKCallBack;
                mbData.CancelCallBack = CancelCallBack;

                mbData.OKpara = OKpara;
                mbData.Cancelpara = Cancelpara;

                mbData.bNoRemind = bNoRemind;
                mbData.NoRemindToggleIsOn = bToggleNoRemindIsOn;
                mbData.NoRemindToggleCallBack = NoRemindCallBack;
            }
            else if ( type == ENMMessageBoxType.OK_NOREMIND)
            {
                mbData.OKcallBack = OKCallBack;
                mbData.OKpara = OKpara;
                mbData.bNoRemind = bNoRemind;
                mbData.NoRemindToggleIsOn = bToggleNoRemindIsOn;
                mbData.NoRemindToggleCallBack = NoRemindCallBack;
            }

            mbData.loadok = loadok;
            mbData.loadokPara = loadokPara;

            NotifyMessage( mbData );
        }
        /// <summary>
        /// 弹出含文本框架方法
        /// </summary>
        /// <param name="type"></param>
        /// <param name="enmGameTextID"></param>
        /// <param name="bIsFullScreen"></param>
        /// <param name="OKCallBack"></param>
        /// <param name="OKpara"></param>
        /// <param name="CancelCallBack"></param>
        /// <param name="Cancelpara"></param>
        /// <param name="bQuit"></param>
        /// <param name="bCountDown"></param>
        /// <param name="countDownTime"></param>
        /// <param name="loadok"></param>
        /// <param name="loadokPara"></param>
        /// <param name="bNoRemind"></param>
        /// <param name="NoRemindCallBack"></param>
        /// <param name="bToggleNoRemindIsOn"></param>
        public void NotifyMessage(ENMMessageBoxType type, ENMGameTextID enmGameTextID, bool bIsFullScreen = true, MessageboxCallBack OKCallBack = null, object OKpara = null, MessageboxCallBack CancelCallBack = null, object Cancelpara = null, bool bQuit = false, bool bCountDown = true, int countDownTime = 30, UILoadOKDelegate loadok = null, object loadokPara = null, bool bNoRemind = false, MessageboxCallBack NoRemindCallBack = null, bool bToggleNoRemindIsOn = true)
        {
            // Resolves the text through the game text manager and passes the enum value on as
            // uiGameTextID.
            NotifyMessage(type, GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager).GetGameText(enmGameTextID), bIsFullScreen, OKCallBack, OKpara, CancelCallBack, Cancelpara, bQuit, bCountDown, countDownTime, loadok, loadokPara, bNoRemind, NoRemindCallBack, bToggleNoRemindIsOn, (uint)enmGameTextID);
        }

        /// <summary>
        /// showCheckToggle shows the no-remind toggle; autoCloseMessageBox closes the box by countdown.
        /// </summary>
        public void NotifyMessage(ENMMessageBoxType type, ENMGameTextID enmGameTextID, bool bIsFullScreen, MessageboxCallBack okCall, MessageboxCallBack cancelCall, object okCallParam, object cancelCallParam, bool showCheckToggle, bool autoCloseMessageBox)
        {
            // Maps the short form onto the full overload with bQuit false, a 30-second countdown,
            // no loadok and no NoRemind callback, and the toggle on by default.
            NotifyMessage(type, enmGameTextID, bIsFullScreen, okCall, okCallParam, cancelCall, cancelCallParam, false, autoCloseMessageBox, 30, null, null, showCheckToggle);
        }
        #endregion MessageBox
        #region Popup Management
        /// <summary>
        /// Carries the slide text, stay time and portrait sprite across the asynchronous portrait
        /// and material loads.
        /// </summary>
        private class SlidePara
        {
            public uint uiTextID;
            public string message;
            public float fStayTime;
            public Sprite spt;
        }

        /// <summary>
        /// 弹出禁止使用的功能信息
        /// </summary>
        /// <param name="message"></param>
        public void PopupMessage(string message)
        {
            // Does nothing when the popup manager screen is not open or has no PopupManageUI.
            GameObject ui = GetUI(UIID.UIID_PopupManager);
            if (ui != null)
            {
                PopupManageUI manager = ui.GetComponent<PopupManageUI>();
                if (manager == null)
                    return;
                manager.PopupMessage(message);
            }
        }
        /// <summary>
        /// A stay time of 0 means 1.5 seconds. Without a head name, the message is queued if the
        /// slide screen is open and loaded otherwise. With a head name, the portrait prefab and
        /// material are loaded first and _OnMatLoaded builds the message.
        /// </summary>
        public void SlideMessage(uint uiTextID, string message, float fStayTime, string strHead)
        {
            if (strHead == null || strHead.Length == 0)
            {
                GameTextManager.GameTextSlideAreaPara stGameTextSlideAreaPara;
                if (fStayTime == 0)
                {
                    stGameTextSlideAreaPara = new GameTextManager.GameTextSlideAreaPara(uiTextID, message, 1.5f, null, null);
                }
                else
                {
                    stGameTextSlideAreaPara = new GameTextManager.GameTextSlideAreaPara(uiTextID, message, fStayTime, null, null);
                }

                if (GetUI(UIID.UIID_SLIDEMESSAGE)!=null)
                {
                    m_queSlideMessageCache.Enqueue(stGameTextSlideAreaPara);
                }
                else
                {
                    ReqLoadUI(UIID.UIID_SLIDEMESSAGE, OnSlideMessageLoaded, stGameTextSlideAreaPara);
                }
            }
            else
            {
                IResourceManager resMgr = GameKernel.Get<IResourceManager>(EServiceType.ResourceManager);
                ISpriteManager spriteMgr = GameKernel.Get<ISpriteManager>(EServiceType.SpriteManager);
                if (resMgr != null && spriteMgr != null)
                {
                    var slidePara = new SlidePara();
                    slidePara.uiTextID = uiTextID;
                    slidePara.message = message;
                    slidePara.fStayTime = fStayTime;
                    LoadNpcPortrait(strHead, slidePara);
                    resMgr.LoadResource( "Resources/UI/Material/NPCPortrait/" + strHead + ".mat", typeof(Material), _OnMatLoaded, slidePara);
                }
            }
        }
        /// <summary>
        /// Starts the portrait load and returns para.spt as it is at that moment; the sprite is set
        /// later by _OnNPCPortraitLoaded.
        /// </summary>
        private Sprite LoadNpcPortrait( string strHead, SlidePara para )
        {
            IResourceManager resMgr = GameKernel.Get<IResourceManager>(EServiceType.ResourceManager);
            if (resMgr != null)
            {
                string strPath = "Resources/UI/Prefabs/NPCPortrait/" + strHead + ".prefab";
                resMgr.LoadResource(strPath, typeof(GameObject), _OnNPCPortraitLoaded, para);
            }
            return para.spt;
        }
        /// <summary>
        /// Takes the sprite from the Image on the loaded portrait prefab; a prefab without an Image
        /// logs an error and leaves spt unset.
        /// </summary>
        private void _OnNPCPortraitLoaded( Object resource, string error, string resourcePath, object customParam )
        {
            if ( error != null )
            {
                Debug.Error( error );
                return;
            }
            var NPCObject = resource as GameObject;
            if ( NPCObject == null )
            {
                return;
            }
            var slidePara = customParam as SlidePara;
            if ( slidePara == null )
            {
                return;
            }
            var npcImage = NPCObject.GetComponent< Image >();
            if( npcImage != null )
            {
                slidePara.spt = npcImage.sprite;
            }
            else
            {
                Debug.Error( GameTextManager.ReplaceByGameTextId( ( int ) ENMGameTextID.TEXTID_UI_SPRITE_NOT_EXIST ) , resource );
            }
        }
        /// <summary>
        /// Marks a text id so queued entries with it are skipped in SlideMessageFadeOut; the list
        /// is cleared once the queue runs empty.
        /// </summary>
        public void CancelSlideMessage(uint uiTextID)
        {
            if (m_lstToDeleteSlideMessage!=null)
            {
                m_lstToDeleteSlideMessage.Add(uiTextID);
            }
        }
        /// <summary>
        /// Continues after logging a load error; the message is then built with a null material.
        /// The sprite is whatever _OnNPCPortraitLoaded has stored in slidePara by now.
        /// </summary>
        private void _OnMatLoaded( Object resource, string error, string resourcePath, object customParam )
        {
            if ( error != null )
            {
                Debug.Error( error );
            }
            var slidePara = customParam as SlidePara;
            if ( slidePara != null )
            {
                GameTextManager.GameTextSlideAreaPara stGameTextSlideAreaPara;
                var mat = resource as Material;
                var spt = slidePara.spt;
                var uiTextID = slidePara.uiTextID;
                var message = slidePara.message;
                var fStayTime = slidePara.fStayTime;
                if ( fStayTime != 0 )
                {
                    stGameTextSlideAreaPara = new GameTextManager.GameTextSlideAreaPara( uiTextID , message , fStayTime, spt , mat );
                }
                else
                {
                    stGameTextSlideAreaPara = new GameTextManager.GameTextSlideAreaPara( uiTextID , message , 1.5f , spt , mat );
                }
                if ( GetUI( UIID.UIID_SLIDEMESSAGE ) != null )
                {
                    m_queSlideMessageCache.Enqueue( stGameTextSlideAreaPara );
                }
                else
                {
                    ReqLoadUI( UIID.UIID_SLIDEMESSAGE , OnSlideMessageLoaded , stGameTextSlideAreaPara );
                }
            }
        }
        /// <summary>
        /// Starts the first slide message on the newly loaded screen with the parameter ReqLoadUI
        /// passed through.
        /// </summary>
        private void OnSlideMessageLoaded( object para, GameObject go )
        {
            if ( go != null && para != null)
            {
                var slideMessagePara = para as GameTextManager.GameTextSlideAreaPara;
                if ( slideMessagePara != null )
                {
                    var slideMessageScript = go.GetComponent< SlideMessage >();
                    if ( slideMessageScript != null )
                    {
                        slideMessageScript.Initiate( slideMessagePara.TextID, slideMessagePara.Message, slideMessagePara.StayTime, slideMessagePara.sptHead, slideMessagePara.matHead );
                    }
                }
            }
        }
        /// <summary>
        /// Called when a slide message ends. It shows the next queued entry and skips, by
        /// recursion, any that are cancelled, have empty text or lack the screen or script. When
        /// the queue is empty, the cancel list is cleared and the screen is destroyed.
        /// </summary>
        public void SlideMessageFadeOut()
        {
            if ( m_queSlideMessageCache.Count > 0 )
            {
                GameTextManager.GameTextSlideAreaPara stGameTextSlideAreaPara = m_queSlideMessageCache.Dequeue();
                if ( m_lstToDeleteSlideMessage!=null&&m_lstToDeleteSlideMessage.Contains(stGameTextSlideAreaPara.TextID)  )
                {
                    SlideMessageFadeOut();
                    return;
                }
                if ( !string.IsNullOrEmpty( stGameTextSlideAreaPara.Message ) )
                {
                    var slideMessageUI = GetUI( ( UIID.UIID_SLIDEMESSAGE ) );
                    if ( slideMessageUI != null )
                    {
                        var slideMessageScript = slideMessageUI.GetComponent<SlideMessage>();
                        if ( slideMessageScript != null )
                        {
                            slideMessageScript.Initiate( stGameTextSlideAreaPara.TextID, stGameTextSlideAreaPara.Message, stGameTextSlideAreaPara.StayTime, stGameTextSlideAreaPara.sptHead, stGameTextSlideAreaPara.matHead);
                        }
                        else
                        {
                            Debug.Error( "滑出文字缓存脚本空" );
                            SlideMessageFadeOut();
                        }
                    }
                    else
                    {
                        Debug.Error( "滑出文字缓存UI空" );
                        SlideMessageFadeOut();
                    }
                }
                else
                {
                    Debug.Error( "配置了空字符" );
                    SlideMessageFadeOut();
                }
            }
            else
            {
                if (m_lstToDeleteSlideMessage!=null)
                m_lstToDeleteSlideMessage.Clear();
                DestroyUI(UIID.UIID_SLIDEMESSAGE);
            }
        }
        #endregion
        #region 大菊花
        /// <summary>
        /// Shows or removes the reconnect indicator screen; both go through the normal ReqLoadUI
        /// and DestroyUI paths.
        /// </summary>
        public void NotifyConnecting()
        {
            ReqLoadUI( UIID.UIID_Reconnecting );
        }

        public void NotifyDestroyConnecting()
        {
            DestroyUI( UIID.UIID_Reconnecting );
        }
        #endregion 大菊花

        #endregion

        #region route
        public Transform GetDynamicUIRoot()
        {
            return DynamicUIRoot;
        }
        #endregion route
        #region 插件化接口
        /// <summary>
        /// 设置灰色Img
        /// </summary>
        /// <param name="ifGrey">if set to <c>true</c> [if grey].</param>
        public void SetImageGrey(Image img, bool ifGrey)
        {
            // Sets or clears the grey material from the PublicResource component on the UI root,
            // which it gets through the UISys service; a null image or missing component does
            // nothing.
            if (null == img)
            {
                return;
            }

            GameObject UIRoot = ((IUISys)GameKernel.Get(EServiceType.UISys)).GetUIRoot();
            if(UIRoot != null){
                var publicRes = UIRoot.GetComponent<PublicResource>();
                if(publicRes != null)
                    {
                    if (ifGrey)
                        img.material = publicRes.UIGreyMaterial;
                    else
                        img.material = null;
                }
            }
        }
        /// <summary>
        /// 取出Text的类型
        /// </summary>
        /// <returns></returns>
        public FontsType GetTextFontType(Text text)
        {
            // Maps the two font names compared here to FontsType; any other font gives
            // FontsType.None.
            Font font = text.font;
            if (string.Compare(font.name, "DroidSansFallback") == 0)
            {
                return FontsType.DroidSansFallback;
            }
            else if (string.Compare(font.name, "HYLXTJ") == 0)
            {
                return FontsType.HYLXTJ;
            }
            return FontsType.None;
        }

        /// <summary>
        /// True when no child of the dynamic root is active, ignoring the chat and function unlock
        /// instances, whose names end in Unity's "(Clone)" suffix added by Instantiate.
        /// </summary>
        public bool IsMainUIShowing()
        {
            for (int i = 0, count = DynamicUIRoot.childCount; i < count; i++)
            {
                var child = DynamicUIRoot.GetChild(i);
                if (child.name == "ChatUI(Clone)" || child.name == "FunctionUnlockUI(Clone)")
                {
                    continue;
                }
                if (child.gameObject.activeInHierarchy)
                    return false;
            }
            return true;
        }

        /// <summary>
        /// True only during a guide and only for ids in m_lstNeedToDealyShowUIID.
        /// </summary>
        private bool CheckNeedToGuideCache(UIID id)
        {
            if (m_bIsGuiding)
            {
                for (int i = 0; i < m_lstNeedToDealyShowUIID.Count; i++)
                {
                    if (id == m_lstNeedToDealyShowUIID[i])
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Saves the full request, including layer and next-frame callback, so the replay in
        /// NotifyGuideState matches the original call.
        /// </summary>
        private void CacheUIWhenGuiding(UIID uID, UILoadOKDelegate loadOK = null, object para = null, UILayer uiLayer = UILayer.UILayer_Illegal, UILoadOKDelegate loadOK_NextFrame = null, object para_NextFrame = null )
        {
            if (m_bIsGuiding)
            {
                UICallBackPara cacheData = new UICallBackPara();
                cacheData.uID = uID;
                cacheData.UILoadOKCallBack = loadOK;
                cacheData.para = para;
                cacheData.uiLayer = uiLayer;
                cacheData.UILoadOKCallBack_NextFrame = loadOK_NextFrame;
                cacheData.para_NextFrame = para_NextFrame;
                m_lstGuideDelayShowCache.Add(cacheData);
            }
        }

        public void NotifyGuideState(bool bIsGuiding)
        {
            // The flag is set before the replay, so the replayed ReqLoadUI calls are not deferred
            // again and the list does not grow during the loop; it is cleared afterwards.
            m_bIsGuiding = bIsGuiding;
            if (!bIsGuiding)
            {
                for (int i = 0; i < m_lstGuideDelayShowCache.Count; i++)
                {
                    UICallBackPara para = m_lstGuideDelayShowCache[i];
                    ReqLoadUI(para.uID, para.UILoadOKCallBack, para.para, para.uiLayer, para.UILoadOKCallBack_NextFrame, para.para_NextFrame);
                }
                m_lstGuideDelayShowCache.Clear();
            }
        }
        /// <summary>
        /// 父级菜单是否显示
        /// </summary>
        /// <returns>您的UI父级菜单是否存在</returns>
        /// <param name="obj">你的GameObject</param>
        public bool IsParentMenuShowing(GameObject obj)
        {
            // Returns the activeSelf of obj's grandparent, and false unless the function list
            // screen is open with its script and m_objFunclist set and obj has a grandparent.
            GameObject funclist = GetUI(UIID.UIID_FuncListUI);
            if(funclist==null || obj == null)
            {
                return false;
            }
            var script = funclist.GetComponent<FunclistUI_Stable>();
            if (script==null || script.m_objFunclist == null)
            {
                return false;
            }
            if (obj.transform.parent == null || obj.transform.parent.parent == null)
            {
                return false;
            }
            return obj.transform.parent.parent.gameObject.activeSelf;
        }
        #endregion 插件化接口
    }
}
