/*
 * Runs the main-screen function list: up to four paged button groups, three fold-out sub-menus
 * (community, activity, wish), and many red points and status icons fed by game services. Start
 * subscribes to service events and pulls their current state, and OnDestroy removes most of the
 * same handlers. Which page shows is decided by CanvasGroup alpha: SwitchToPage makes one group
 * opaque and interactable, CurActivePage reads that back, and RestoredPage keeps the last ordinary
 * page in LocalSettings. Page index 3 holds battle-guide panels placed there by AttachToFuncList,
 * with CanShow and EnablePageContent choosing which one is visible and sending unknown content
 * types to Lua. Update polls the cooldown mask, leaves an empty page 3, refreshes the activity
 * effect and auto-switches away from page 2.
 */
#define YLM_LOG_ERROR_ON
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using DG.Tweening;
using ApolloHelper;
using Apollo;
using pelnelix;
using net;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using CyteTia;
using static CyteTia.TaskGuide;

/// <summary>
/// MonoBehaviour on the function-list root; Start stores it in ms_Instance and OnDestroy clears it,
/// so static helpers reach the instance that started most recently.
/// </summary>
public class FunclistUI_Stable : MonoBehaviour
{
    /// <summary>
    /// Receives NotifyType NewMail or NewPrivateMessage from the mail and chat handlers below;
    /// every write checks it for null first, so the list still works when it is unassigned.
    /// </summary>
    public NewMessageNotify kNewMessageNotify;
    /// <summary>
    /// Page count the layout expects. SwitchToPage rejects indexes at or above it, GetPageSprite
    /// returns null past it, RestoredPage only stores values from 1 to MAX_PAGES-2, and
    /// AttachToFuncList always uses the last page, index MAX_PAGES-1 (3).
    /// </summary>
    private const int MAX_PAGES = 4;

    /// <summary>
    /// m_pages is searched for "GridLayout" children by IsOtherPageHasRedPoint and must have at
    /// least MAX_PAGES entries; m_pageGroups holds the visibility state read by CurActivePage;
    /// m_pageGrids is copied into a list and handed to PageCtrlSys in Start.
    /// </summary>
    public GameObject[] m_pages;
    public CanvasGroup[] m_pageGroups;
    public GridLayoutGroup[] m_pageGrids;
    /// <summary>
    /// Parent of the activity sub-buttons; HuoDongSubRPUpdate finds a child by the name "Button"
    /// plus an index, so children must be named to match the indexes passed in.
    /// </summary>
    public GameObject m_HuoDongPoint;

    /// <summary>
    /// Fold-out panels for the community, activity and wish groups. Start reads their local
    /// positions as the expanded positions, and the click handlers scale and move them between
    /// those and the collapsed positions.
    /// </summary>
    public GameObject m_SubCommunityBtnParent;
    public GameObject m_SubHuoDongBtnParent;
    public GameObject m_SubWishBtnParent;

    public GameObject m_btnCommunity;
    public GameObject m_btnHuoDong;
    public GameObject m_btnFuliAndAct;
    public GameObject m_btnWish;
    public GameObject m_Pandora;
    public GameObject m_btnWeixinquan;
    public GameObject m_btnTribe;
    public GameObject m_btnYLTips;
    public GameObject m_btnGuanwang;
    public GameObject m_btnXinYue;
    public GameObject m_btnPrivilege;
    public GameObject m_xiaoshuangli;
    public GameObject m_xiaofeibang;
    public GameObject m_jijianggengxin;
    public GameObject m_chengzhangli;
    public GameObject m_xianhuabang;
    public GameObject m_qitianle;
    public GameObject m_huiguili;
    public GameObject m_king;
    public GameObject m_viceGeneral;
    public GameObject m_goExpWishBtn;

    /// <summary>
    /// Privilege icon; Start sets it to m_sptWX only when the platform is exactly Wechat, and to
    /// m_sptQQ for every other platform, QRWechat included.
    /// </summary>
    public Image m_imgPrivilege;
    public Sprite m_sptQQ;
    public Sprite m_sptWX;


    /// <summary>
    /// Seconds between forced refreshes of the activity-button effect in Update;
    /// m_RefeshActivityEffectCounter accumulates frame time toward it and is reset to zero, not
    /// reduced, when it fires.
    /// </summary>
    private float m_RefeshActivityEffectTime = 60.0f;
    private float m_RefeshActivityEffectCounter;
    /// <summary>
    /// m_RefreshLastedTime counts toward m_RefreshTime (6 s); each time it passes, Update checks
    /// whether page 3 is shown with nothing to show and returns to RestoredPage.
    /// </summary>
    private float m_RefreshLastedTime;
    /// <summary>
    /// Time spent on page 2 while the main UI is showing; Update resets it whenever either
    /// condition fails, and SwitchToPage and _OnPageChange also zero it, so only uninterrupted time
    /// counts.
    /// </summary>
    private float m_SwitchCounted;
    private float m_RefreshTime = 6.0f;
    /// <summary>
    /// Auto-switch delay for page 2, 8 s by default; Start replaces it with
    /// FunctionUnlockConfig.AutoSwitchTimeout only when that value is positive, otherwise keeps 8
    /// and logs an error.
    /// </summary>
    private float m_SwithCountDown = 8.0f;
    /// <summary>
    /// Exclusive upper bound of page-content types: loops run from 1 to this value minus one, so
    /// the default 11 covers types 1 to 10. Start raises it to the Lua page count when that is
    /// larger and never lowers it.
    /// </summary>
    private int m_iMaxPageContentCount = 11;
    /// <summary>
    /// The answer CanShow gives for content type 4; SetInFamilyManorDungeon only stores it, so the
    /// page changes the next time CanShow is evaluated.
    /// </summary>
    private bool m_bInFamilyManorDungeon = false;
    private static FunclistUI_Stable ms_Instance;
    public GameObject m_objFunclist;
    public GameObject m_ButtonBag;
    public GameObject m_objShowBtn;
    public GameObject m_objHideBtn;
    public GameObject m_objGMTestBtn;
    public GameObject m_objAddBlood;
    public GameObject m_objRechargeFirst;


    public GameObject m_objloginReward;
    public GameObject m_objBuyExp;
    public GameObject m_objLevelPush;
    public GameObject m_objLevelPushEffect;
    public GameObject m_objLuckyMoneyBtn;
    public GameObject m_effctRechargeFirst;
    public GameObject m_AssitantObj;
    public Image m_AssitantIconImg;
    public Image m_AssitantBloodImg;
    public Image m_AssistantIconFrame;

    /// <summary>
    /// Maximum HP read when the assistant enters the map; OnAssistantHpValueChange divides by it
    /// and skips the update while it is zero.
    /// </summary>
    private long m_CurAssitantMaxHp = 0;

    public Text m_imagePillsNum;
    public GameObject m_MoneyNumBg;
    public Text m_textMoneyNum;
    public Image m_imageAddBloodCDMask;
    public Image m_imageRide;
    public Sprite m_sptOnRide;
    public Sprite m_sptOffRide;
    public Button m_kKingBtn;
    public Button m_kCountryWarBtn;
    public Button m_kOfficialBtn;
    public GameObject m_EmperoWarBtnGo;
    public GameObject m_GoCountryWarCmdBtn;
    public GameObject m_GoCountryWarCmdSettingBtn;
    public Sprite m_SpriteCountryWarSysCmd;
    public Sprite m_SpriteCountryWarPlayerCmd;
    public GameObject m_GoNewMailNotify;
    public GameObject m_GoNewLixianExpNotify;
    public GameObject m_SkillBtn;
    /// <summary>
    /// The three flags here are OR'ed with the destiny unlock state in UpdateSkillBtnRedPoint; each
    /// is written by its own event handler and the red point is recomputed after each write.
    /// </summary>
    private bool m_hasNewSkillToLearn = false;
    private bool m_hasNewDestinyToLearn = false;
    private bool m_hasBloodWenUpdate = false;

    /// <summary>
    /// Remembered requests for the level-push, buy-exp and level-seal buttons. While level push is
    /// shown the other two stay hidden, and these flags let ShowLevelPushBtn restore them when
    /// level push is hidden again.
    /// </summary>
    private bool m_bLevelPushShowStatus = false;
    private bool m_bBuyExpBtnShowStatus = false;
    private bool m_bLevelSealBtnShowStatus = false;

    /// <summary>
    /// Item built once in Start from a fixed item ID; AddBloodCDMaskHandle reads only its
    /// CooldownType, and the mask stays unchanged while it or pSys is null.
    /// </summary>
    private GamePropsItem m_AddBloodProp = null;
    private IGamePropsSys pSys = null;

    //快捷使用道具相关数据
    public GameObject m_kQuickUseItemObj;
    public Image m_kQuickUseItemImg;
    public Text m_kQuickUseItemName;
    public GameObject m_kQuickUseItemObj4Xiyan;

    [NonSerialized]
    public EnmPropsItemSubType m_eQuickUsetItemSubType;
    [NonSerialized]
    public int m_iQuickUsetItemSlot = -1;

    public GameObject m_btnWarToggle;
    public GameObject m_btnWarToggleEffect = null;
    //QQ部落
    public UnityEngine.UI.Button m_FamilyBtn;
    //时装
    public UnityEngine.UI.Button m_RideBtn;
    //活动
    public UnityEngine.UI.Button m_ActivityBtn;
    //连续登录
    public UnityEngine.UI.Button m_LoginRewardBtn;
    //破印
    public UnityEngine.UI.Button m_LevelSealBtn;

    public GameObject m_GoFriendBtn;
    public GameObject m_GoFuliBtn;

    public GameObject m_effectActivityButton;

    /// <summary>
    /// 筛选事件的回调
    /// </summary>
    public static event TaskGuideResponseEvent eventOnClickSkillLearningButton;
    public static event TaskGuideResponseEvent eventOnClickRideButton;
    public static event TaskGuideResponseEvent eventOnClickSocietyButton;
    public static event TaskGuideResponseEvent eventOnClickBagButton;
    public static event TaskGuideResponseEvent eventOnClickActivityButton;
    public static event TaskGuideResponseEvent eventOnClickDungeonButton;
    public static event TaskGuideResponseEvent eventOnClickRefineButton;

    // Page Switch
    public Sprite[] m_PageImgs;
    public Image m_PageSwithImg;

    public static FunclistUI_Stable Instance
    {
        get
        {
            return ms_Instance;
        }
    }

    /// <summary>
    /// Returns the index of the first page group whose alpha is exactly 1.0, or -1 if none is or
    /// the array is missing or empty. It relies on SwitchToPage writing exactly 1 and 0, so any
    /// other alpha value makes that page count as inactive.
    /// </summary>
    public int CurActivePage
    {
        get
        {
            if (null != m_pageGroups && m_pageGroups.Length > 0)
            {
                for (int i = 0; i < m_pageGroups.Length; i++)
                {
                    if (null != m_pageGroups[i] &&
                        m_pageGroups[i].alpha == 1.0f)
                    {
                        return i;
                    }
                }
            }
            return -1;
        }
    }

    /// <summary>
    /// True as soon as any content type from 1 to m_iMaxPageContentCount-1 passes CanShow; type 0
    /// is never checked. With the default bound of 11 that is up to ten CanShow calls, some of
    /// which go into Lua.
    /// </summary>
    public bool IsPage3HasContent
    {
        get
        {
            for (int i = 1; i < m_iMaxPageContentCount; i++)
            {
                if (CanShow(i))
                {
                    return true;
                }
            }
            return false;
        }
    }

    /// <summary>
    /// Only stores the flag; nothing is refreshed here, so the manor content appears or disappears
    /// on the next ShowFuncListByStatus pass or the page-3 check in Update.
    /// </summary>
    public void SetInFamilyManorDungeon(bool bInDungeon)
    {
        m_bInFamilyManorDungeon = bInDungeon;
    }

    /// <summary>
    /// Returns null when no instance has started or m_Pandora is unassigned; the second test uses
    /// Unity's object truthiness, so a destroyed object also counts as missing.
    /// </summary>
    public static GameObject GetPandoraGo()
    {
        FunclistUI_Stable func = GetFunclistUI();
        if (null != func && func.m_Pandora)
            return func.m_Pandora;

        return null;
    }

    /// <summary>
    /// Wires the list to every service it mirrors: each block fetches a service, subscribes its
    /// handler, and then pulls the current value once so the button is right before the first
    /// event. Several blocks depend on earlier ones, for example ms_Instance must be set before the
    /// calls that go back through GetFunclistUI or Instance.
    /// </summary>
    void Start()
    {
        //引导系统
        if (Framework.Singleton<PageCtrlSys>.Instance != null)
        {
            // The page-change handler is registered before InitPages receives a copy of the grid
            // array, so page events raised during setup already reach _OnPageChange.
            Framework.Singleton<PageCtrlSys>.Instance.eventOnHomePageChange.RegisterHandler(_OnPageChange);
            List<GridLayoutGroup> pageGrid = new List<GridLayoutGroup>(m_pageGrids);
            Framework.Singleton<PageCtrlSys>.Instance.InitPages(pageGrid);
        }

        if (LuaScriptMgr.Instance != null)
        {
            // The Lua call returns a double that is cast to int; the count can only grow. For
            // example, a Lua result of 14 makes the loops cover types 1 to 13, while a result of 9
            // keeps the default 11.
            int pageCount = (int)LuaScriptMgr.Instance.InvokeFunc<double, UIID, String>("YlmLuaUIMgr.CallUIFunc", false, UIID.UIID_FuncListUI, "GetPageContentCount");
            if (pageCount > m_iMaxPageContentCount) {
                m_iMaxPageContentCount = pageCount;
            }

            if(Framework.Singleton<PKRelationMgr>.Instance != null)
            {
                Framework.Singleton<PKRelationMgr>.Instance.m_PKModeLuaSplitterStart  = (int)LuaScriptMgr.Instance.InvokeFunc<double, String,String>("YlmCallSysFunc", false, "YlmPKRelationSystem", "GetPkModelLuaSplitterStart");
                Framework.Singleton<PKRelationMgr>.Instance.m_PKModeLuaSplitterEnd = (int)LuaScriptMgr.Instance.InvokeFunc<double, String,String>("YlmCallSysFunc", false, "YlmPKRelationSystem", "GetPkModelLuaSplitterEnd");
            }
        }

        // IOS审核
        IGrayCtrlSys pGraySys = Framework.GameKernel.Get<IGrayCtrlSys>(EServiceType.GrayCtrlSys);
        // Each button is shown only when the gray-control service exists and the function is not
        // grayed, so a missing service hides all three buttons.
        m_btnCommunity.SetActive(null != pGraySys && false == pGraySys.IsGray(ENMFunctionID.ENM_FUNCTION_ID_SHEQU_BUTTON_HIDE));
        m_btnFuliAndAct.SetActive(null != pGraySys && false == pGraySys.IsGray(ENMFunctionID.ENM_FUNCTION_ID_IOS_REVIEW));

        // ShareTribeBtn
        m_btnWeixinquan.SetActive(isLoginByWeixin());
        m_btnTribe.SetActive(isLoginByQQ());
        m_btnPrivilege.SetActive(null != pGraySys && false == pGraySys.IsGray(ENMFunctionID.ENM_FUNCTION_ID_TEQUAN_BUTTON_HIDE));
        if(EnterGameData.m_ePlatForm == ApolloPlatform.Wechat)
        {
            m_imgPrivilege.sprite = m_sptWX;
        }
        else
        {
            m_imgPrivilege.sprite = m_sptQQ;
        }

        // 自动切页
        if (FunctionUnlockConfig.AutoSwitchTimeout > 0)
        {
            m_SwithCountDown = FunctionUnlockConfig.AutoSwitchTimeout;
        }
        else
        {
            CyteTia.Debug.Error("keen: 自动切页超时时间配置错误！  ", FunctionUnlockConfig.AutoSwitchTimeout);
        }

        // Assigned here and not at the top, but before _InitReChaegeFistIcon and the cut-flag load
        // callbacks, which reach this object through GetFunclistUI and Instance.
        ms_Instance = this;

        // 国战
        ICountrySys pCountrySys = (ICountrySys)Framework.GameKernel.Get(EServiceType.CountrySys);
        if (null != pCountrySys)
        {
            CountryWar pCountryWar = pCountrySys.GetCountryWar();
            if (null != pCountryWar)
            {
                pCountryWar.OnCountryWarStateEvent += OnCountryWarStateChange;
            }
            CountryOfficial pCountryOffi = pCountrySys.GetCountryOfficial();
            if (null != pCountryOffi)
            {
                // Removing before adding keeps one copy of the handler even if this setup has
                // already run; the same pattern is used for most event subscriptions below.
                pCountryOffi.onOfficialChangeCallBack -= OnOfficialChanged;
                pCountryOffi.onOfficialChangeCallBack += OnOfficialChanged;
            }
        }
        // 药水
        IAddBloodSys pAddBlood = Framework.GameKernel.Get<IAddBloodSys>(EServiceType.AddBloodSys);
        pSys = Framework.GameKernel.Get(EServiceType.GamePropsSys) as IGamePropsSys;

        if (null != pAddBlood && null != pSys)
        {
            // Only built when both the add-blood and props services exist; otherwise
            // m_AddBloodProp stays null and the cooldown mask is never updated.
            m_AddBloodProp = pSys.BuildGameProps(110644u) as GamePropsItem;
            pAddBlood.addBloodEvent -= OnPillsNumChanged;
            pAddBlood.addBloodEvent += OnPillsNumChanged;
        }

        IActCtrlSys pActCtrl = Framework.GameKernel.Get<IActCtrlSys>(EServiceType.AddBloodSys);
        if (null != pActCtrl)
        {
            pActCtrl.InitControlAct();
        }

        // Writes the pill count once before any addBloodEvent arrives, so the text is correct
        // right after the UI opens.
        OnPillsNumChanged();

        //请求突破活动按钮显示信息
        IBuyExpSys pBuyExp = Framework.GameKernel.Get<IBuyExpSys>(EServiceType.AddBloodSys);
        if (null != pBuyExp)
        {
            pBuyExp.ReqLevelPushIcon();
            pBuyExp.ReqExpIcon();
        }

        //根据登录请求返回活动状态，来动态显示突破活动
        m_objLevelPushEffect.SetActive(LevelPush.b_showEffect);

        // 群英赛按钮红点
        _InitQunYingSaiRP();

        // 心愿按钮
        IStatuarySys pStatuarySys = Framework.GameKernel.Get<IStatuarySys>(EServiceType.StatuarySys);
        if(null != pStatuarySys)
        {
            pStatuarySys.eventWishFreeChange -= kingWishRPUpdate;
            pStatuarySys.eventWishFreeChange += kingWishRPUpdate;

            // Applies the current free-wish state at once; later changes arrive through
            // eventWishFreeChange.
            kingWishRPUpdate(pStatuarySys.ifFree);
        }
        //奇天乐按钮红点
        IOperationActivitySys pOperationActSys = Framework.GameKernel.Get<IOperationActivitySys>(EServiceType.OperationSys);
        if (null != pOperationActSys)
        {
            pOperationActSys.EventRewardActsChanged -= qitianleRPUpdate;
            pOperationActSys.EventRewardActsChanged += qitianleRPUpdate;
            pOperationActSys.NotifyFunclistRedPoint();
        }

        if(Framework.Singleton<AssistantSys>.Instance != null)
        {
            Framework.Singleton<AssistantSys>.Instance.OnNotifyChooseAssistantInfo.RegisterHandler(viceGeneralRPHandle);
            viceGeneralRPHandle(Framework.Singleton<AssistantSys>.Instance.ExistFreeChooseAssistant());
        }

        //国战命令按钮
        ShowCountryWarCmdBtn();

        //皇上头像
        IActorManager pActorMgr = (IActorManager)Framework.GameKernel.Get(EServiceType.ActorManager);
        if (null != pActorMgr && null != pActorMgr.GetHero())
        {
            // The hero's staff-privilege byte must equal exactly 1 to show the GM test button; any
            // other value hides it.
            bool bStaff = (1 == pActorMgr.GetHero().Attribute.GetByteAttribute(AttributeType.STAFF_PRIVILIEGE));
            SetStaffPrivilege(bStaff);

            // 支付
            IPaySys pPaySys = Framework.GameKernel.Get<IPaySys>(EServiceType.PaySys);
            if (null != pPaySys)
            {
                SceneActor heroActor = pActorMgr.GetHero();
                if (null != heroActor)
                {
                    // Both handlers listen to the same byte-attribute event and each ignores
                    // attribute types other than its own, so registering both costs only one extra
                    // comparison per change.
                    heroActor.Attribute.OnModifyByteAttributeEvent.RegisterHandler(_OnGetFirstSaveValueChange);
                    heroActor.Attribute.OnModifyByteAttributeEvent.RegisterHandler(_OnLoginRewardValueChange);
                }
            }
            _InitReChaegeFistIcon();

            //请求领取福袋信息
            InitGetLuckyMoneyIcon();

            //请求断破印报名信息
            IDestinySys pDestinySys = Framework.GameKernel.Get<IDestinySys>(EServiceType.DestinySys);
            // If the destiny service is missing, Start returns here, so all registrations and
            // initial pulls after this point are skipped, including the sub-menu positions, ride,
            // country war, mail and chat.
            if (pDestinySys == null)
            {
                return;
            }

            if (pDestinySys.firstShowLevelSealBtn)
            {
                ShowLevelSealBtn(true);
            }

            // The expanded position comes from the editor layout, and the collapsed position is
            // the same point moved to y = -41. If the parent is unassigned, the expanded position
            // stays the zero vector and the collapsed one becomes (0, -41, 0).
            if (null != m_SubCommunityBtnParent) {
                m_posCommunitySub = m_SubCommunityBtnParent.transform.localPosition;
            }
            m_posCommunity = m_posCommunitySub;
            m_posCommunity.y = -41.0f;

            if (null != m_SubHuoDongBtnParent) {
                m_posHuoDongSub = m_SubHuoDongBtnParent.transform.localPosition;
            }
            m_posHuoDong = m_posHuoDongSub;
            m_posHuoDong.y = -41.0f;

            if (null != m_SubWishBtnParent) {
                m_posWishSub = m_SubWishBtnParent.transform.localPosition;
            }
            m_posWish = m_posWishSub;
            m_posWish.y = -41.0f; 

            // 用户福利: 获取认证、绑定状态
            if (Framework.Singleton<PCUserFuliSystem>.Instance != null)
            {
                Framework.Singleton<PCUserFuliSystem>.Instance.ReqGetBindState();
            }
            IDungeonManager pDungeonManager = Framework.GameKernel.Get(EServiceType.DungeonManager) as IDungeonManager;
            if(null != pDungeonManager)
            {
                FakeCountrWar pFkaeWardungeon = pDungeonManager.GetDungeon<FakeCountrWar>(enmDungeonType.eDungeon_FakeCountryWar);
                if(null != pFkaeWardungeon)
                {
                    // The fake-war guide UI is attached to page 3 only while the dungeon reports
                    // it is not attached yet, which keeps a second copy from being parented on a
                    // restart.
                    if(!pFkaeWardungeon.Attached())
                    {
                        GameObject pGo = Framework.Singleton<CyteTia.UISys>.Instance.GetUI(UIID.UIID_FakeWarBattleGuide);
                        if(null != pGo)
                        {
                            AttachToFuncList(pGo);
                        }
                    }
                }
            }

        }
        //骑乘按钮:
        IRideSystem pRideSystem = (IRideSystem)Framework.GameKernel.Get(EServiceType.RideSystem);
        if (null != pRideSystem)
        {
            pRideSystem.m_EventOnChangeRideState -= OnChangeRideState;
            pRideSystem.m_EventOnChangeRideState += OnChangeRideState;
            pRideSystem.OnCheckRedPointEvent.UnregisterHandler(OnCheckRideRedPoint);
            pRideSystem.OnCheckRedPointEvent.RegisterHandler(OnCheckRideRedPoint);

            // The ride red point is only switched on here; when none of the three conditions
            // holds, its state is left to later OnCheckRedPointEvent calls.
            if (pRideSystem.IsRideBorn() || pRideSystem.IsBetterRide() || pRideSystem.CanXiLianNow(null))
            {
                OnCheckRideRedPoint(true);
            }

            // Sets the ride icon from the current state, because OnChangeRideState only runs on
            // later transitions.
            OnChangeRideState(pRideSystem.GetRideState());
        }
        //场景变化监听
        if (Framework.Singleton<GameState>.Instance != null)
        {
            Framework.Singleton<GameState>.Instance.EndGameStateChangeEvent.RegisterHandler(OnSceneChange);
        }

        // 活动按钮红点
        ITaskSystem pTaskSystem = (ITaskSystem)Framework.GameKernel.Get(EServiceType.TaskSystem);
        if (null != pTaskSystem)
        {
            // Sets the offline-exp bit of the activity red-point mask; see ShowActivityBtnRedPoint
            // for how the bits combine.
            if (pTaskSystem.HasLiXianExp())
            {
                ShowActivityBtnRedPoint(eActivityBtnRedPointType.eLiXianRedPoint, true);
            }

            // Task accept and finish only re-evaluate the activity effect for tasks whose classify
            // value is 1; _CalActivityBtnEffect is also called once now for the current main task.
            pTaskSystem.eventOnTaskAccept.RegisterHandler(_OnTaskAccept);
            pTaskSystem.eventOnTaskFinish.RegisterHandler(_OnTaskFinish);
            _CalActivityBtnEffect();
        }

        ICityWarMgr pCityWarMgr = Framework.GameKernel.Get<ICityWarMgr>(EServiceType.CityWarMgr);
        if(null != pCityWarMgr)
        {
            // The forecast start and end events reuse the normal handlers; the start handler does
            // nothing, and both end events reset the command button to the no-command state.
            pCityWarMgr.onCityWarStart -= _OnCityWarStart;
            pCityWarMgr.onCityWarStart += _OnCityWarStart;
            pCityWarMgr.onCityWarEnd -= _OnCityWarEnd;
            pCityWarMgr.onCityWarEnd += _OnCityWarEnd;

            pCityWarMgr.onCityWarForecastStart -= _OnCityWarStart;
            pCityWarMgr.onCityWarForecastStart += _OnCityWarStart;
            pCityWarMgr.onCityWarForecastEnd -= _OnCityWarEnd;
            pCityWarMgr.onCityWarForecastEnd += _OnCityWarEnd;
        }

        // Icon: 命令
        if (null != pCountrySys && null != pCountrySys.GetCountryWar())
        {
            CountryWar pCountryWar = pCountrySys.GetCountryWar();
            if (pCountryWar.InCountryWarField())
            {
                ShowCountryWarCmdBtn(EnmCountryWarCommander.Cmd_Player, ENMWarCommandType.ENM_WAR_COMMAND_NONE, 0, 0, null);
            }
            else if(pCountryWar.InAttendingCountryWar())
            {
                ShowCountryWarCmdBtn(EnmCountryWarCommander.Cmd_Sys, ENMWarCommandType.ENM_WAR_COMMAND_NONE, 0, 0, null);
            }
            else
            {
                ShowCountryWarCmdBtn(EnmCountryWarCommander.Cmd_None, ENMWarCommandType.ENM_WAR_COMMAND_NONE, 0, 0, null);
            }
        }

        // 响应主角状态变化
        ActorStateComponent pStateComp = null;
        // The hero's state component reports the steal-pig state to _OnHeroStateChanged, which
        // hides the command button while that state is on.
        SceneActor pActor = Framework.GameKernel.Get<IActorManager>(EServiceType.ActorManager).GetHero();
        if(null != pActor)
        {
            pStateComp = pActor.GetActorComponent<ActorStateComponent>();
            if (null != pStateComp)
            {
                pStateComp.StateChangeCallBack -= _OnHeroStateChanged;
                pStateComp.StateChangeCallBack += _OnHeroStateChanged;
            }
        }

        if(null != Framework.Singleton<SkillSys>.Instance)
        {
            Framework.Singleton<SkillSys>.Instance.OnCanLearnSkillChangeEvent.RegisterHandler(OnCanLearnSkillChangeEventHandler);
            // Asks the skill service to evaluate now; its answer arrives through
            // OnCanLearnSkillChangeEvent and updates m_hasNewSkillToLearn.
            Framework.Singleton<SkillSys>.Instance.CheckHasSkillToLearn();
        }

        IEquipmentSys pEquipmentSystem = Framework.GameKernel.Get<IEquipmentSys>(EServiceType.EquipmentSys);
        if (null != pEquipmentSystem)
        {
            pEquipmentSystem.CanBloodWenUpdate += OnBloodWenRedPointCheck;
            // CheckBloodWenRedoint only sets m_hasBloodWenUpdate; the skill red point is drawn
            // later in Start by UpdateSkillBtnRedPoint, after the destiny flag is also known.
            CheckBloodWenRedoint();
        }

        // QQ部落
        IFamilySys pFamilySys = Framework.GameKernel.Get<IFamilySys>(EServiceType.FamilySys);
        if (null != pFamilySys)
        {
            pFamilySys.eventOnFamilyRedPointChange += _OnFamilyRedPointEvent;
            // Shows the family red point from the service's current flag before any
            // eventOnFamilyRedPointChange arrives.
            CyteTia.UI_Utl.ShowRedPoint(m_FamilyBtn.gameObject, pFamilySys.ifHasMainUIFamilyBtnRedPoint);
        }

        // Asks the family service to recalculate; its result comes back through
        // eventOnFamilyRedPointChange.
        UpdateFamilyRedPoint();

        //连续登录
        ILoginRewardSys pLoginRewardSys = Framework.GameKernel.Get<ILoginRewardSys>(EServiceType.LoginRewardSys);
        if (null != pLoginRewardSys)
        {
            pLoginRewardSys.LoginRewardRedPointAction -= _OnLoginRewardRedPointEvent;
            pLoginRewardSys.LoginRewardRedPointAction += _OnLoginRewardRedPointEvent;
        }

        // Pulls the sign-in red point once, both onto activity sub-button 4 and into the welfare
        // shortcut.
        UpdateLoginRewardRedPoint();

        //签到
        IActivitySystem pActivitySystem = Framework.GameKernel.Get<IActivitySystem>(EServiceType.ActivitySystem);

        if (null != pActivitySystem)
        {
            pActivitySystem.m_EventCheckRedpoint -= OnCheckActivityRedpoint;
            pActivitySystem.m_EventCheckRedpoint += OnCheckActivityRedpoint;
            pActivitySystem.ReqActivityPoint();
        }

        //爬塔活动红点
        bool ifClimbAward = ClimbTowerDungeon.ShowAwardRedPoint();
        if (ifClimbAward)
        {
            ShowActivityBtnRedPoint(eActivityBtnRedPointType.eClimbTowerRedPoint, true);
        }



        IDestinySys pDestiySys = Framework.GameKernel.Get(EServiceType.DestinySys) as IDestinySys;
        if (null != pDestiySys)
        {
            // A destiny red-point list with one or more entries counts as destiny work pending for
            // the skill button.
            m_hasNewDestinyToLearn = pDestiySys.GetDestinyRedPointList().Count > 0;
            pDestiySys.eventDestinyRedPoint += _OnDestinyRedPointList;
            pDestiySys.eventShowExpWishRedPoint -= ExpWishRPUpdate;
            pDestiySys.eventShowExpWishRedPoint += ExpWishRPUpdate;

            // The exp-wish red-point state is read from Lua; ExpWishRPUpdate then writes it back
            // to Lua along with the button and the wish dictionary.
            bool ifShowRedPoint = LuaScriptMgr.Instance.InvokeFunc<bool, String, String>("YlmCallSysFunc", false, "YlmExpWishSystem", "IfShowRedPoint");
            ExpWishRPUpdate(ifShowRedPoint);
        }

        //邮件红点
        IMailSys pMailSys = (IMailSys)Framework.GameKernel.Get(EServiceType.MailSys);
        if (null != pMailSys)
        {
            pMailSys.OnNewMailNotify -= OnNewMailNotify;
            pMailSys.OnNewMailNotify += OnNewMailNotify;

            bool bNewMail = pMailSys.GetNewMailNotify();
            // An unread mail at startup sets the notifier straight away, without the friend-UI tab
            // check that OnNewMailNotify applies to later mail.
            if (bNewMail)
            {
                if (null != kNewMessageNotify)
                {
                    kNewMessageNotify.NotifyType = NewMessageNotify.EnmNotifyType.NewMail;
                }
            }
        }

        // 聊天
        IChatSys pChatSys = (IChatSys)Framework.GameKernel.Get(EServiceType.ChatSys);
        if (null != pChatSys)
        {
            pChatSys.OnNotifyPrivateChatEvent -= OnNotifyPrivateChatEvent;
            pChatSys.OnNotifyPrivateChatEvent += OnNotifyPrivateChatEvent;
        }

        // 更新技能红点
        UpdateSkillBtnRedPoint();

        // 监听离开群英赛
        if (Framework.Singleton<WarBattleSystem>.Instance != null)
            Framework.Singleton<WarBattleSystem>.Instance.OnLeaveQunYingMapEvent.RegisterHandler(OnLeaveQunYingMapHandler);

        if (null != pActorMgr)
        {
            // Enter shows the assistant widget and starts HP tracking; leave only unsubscribes the
            // HP handler, and the widget is hidden separately by OnLeaveQunYingMapHandler.
            pActorMgr.OnHeroAssistEnterMapEvent.RegisterHandler(OnAssistEnterMapHandler);
            pActorMgr.OnHeroAssistLeaveMapEvent.RegisterHandler(OnAssistLeaveMapHandler);
        }

        UpdateXinYueRedPoint();

        if (Framework.Singleton<PageCtrlSys>.Instance != null)
        {
            Framework.Singleton<PageCtrlSys>.Instance.TriggerStarted();
        }
        PandoraWrapper.ShowIcon();
        PandoraWrapper.ShowRedPoint();
        OnRefreshWarBtnToggleStatus();

        if (null != CSharpFunctionMgr.Get())
        {
            // Exposes the two red-point methods to Lua under these names; OnDestroy unregisters
            // both.
            CSharpFunctionMgr.Get().Register<OnUpdateHuoDongReqPointForLuaDelegate>(UpdateHuoDongReqPointForLua, "UpdateHuoDongReqPointForLua", ">oib");
            CSharpFunctionMgr.Get().Register<OnUpdateHuoDongReqPointForLuaByIndexDelegate>(HuoDongSubRPUpdate, "HuoDongSubRPUpdate", ">ib");
        }
        // Shows the level-seal button when a forced seal break is pending.
        OnShowDestinyPanelWithBreakSeal();
        FuliSys mFuliSys = Framework.GameKernel.Get<FuliSys>(EServiceType.FuliSys);
        if(null != mFuliSys)
        {
            mFuliSys.SetActControlRedPoint((int)enmOperationActs.eOperationActs_PlayerRank, QiangWangUI.ifShowQiangWangRedPoint());
        }

        // When a flag battle is in progress, the matching panel is loaded asynchronously; the
        // callback attaches it to page 3 through the static Instance and sets its attack or defend
        // state. Both blocks can run if both flags are set.
        TaiChangMgr mTaiChangMgr = TaiChangMgr.GetTaiChangMgr();
        if(null != mTaiChangMgr)
        {
            if(mTaiChangMgr.inAttackStat)
            {
                IUISys mUISys = Framework.GameKernel.Get(EServiceType.UISys) as IUISys;
                if(null != mUISys)
                {
                    IUISys mTmpUISys = mUISys as IUISys;
                    int UIId = (int)UIID.UIID_CutFlagBattlePanelAttack;
                    mTmpUISys.ReqLoadUI((UIID)UIId, (object para, GameObject go) => {
                        Instance.AttachToFuncList(go);
                        CutFlagBattlePanelUI mUI = go.GetComponent<CutFlagBattlePanelUI>();
                        if (null != mUI)
                        {
                            mUI.stat = EnmCutFlagAttackStat.ENM_CUT_FLAG_STAT_ATTACK;
                        }
                    });
                }
            }
            if(mTaiChangMgr.inDefenseStat)
            {
                IUISys mUISys = Framework.GameKernel.Get(EServiceType.UISys) as IUISys;
                if(null != mUISys)
                {
                    IUISys mTmpUISys = mUISys as IUISys;
                    int UIid = (int)UIID.UIID_CutFlagBattlePanelDefense;
                    mTmpUISys.ReqLoadUI((UIID)UIid, (object para, GameObject go) => {
                        Instance.AttachToFuncList(go);
                        CutFlagBattlePanelUI mUI = go.GetComponent<CutFlagBattlePanelUI>();
                        if (null != mUI) {
                            mUI.stat = EnmCutFlagAttackStat.ENM_CUT_FLAG_STAT_DEFEND;
                        }
                    });
                }
            }
        }
    }

    /// <summary>
    /// Only ever shows the seal button; ShowLevelSealBtn still keeps it hidden while level push is
    /// displayed.
    /// </summary>
    void OnShowDestinyPanelWithBreakSeal()
    {
        IDestinySys pDestiySys = Framework.GameKernel.Get<IDestinySys>(EServiceType.DestinySys);
        if(pDestiySys != null && pDestiySys.WillBreakSeal){
            ShowLevelSealBtn();
        }
    }

    /// <summary>
    /// Red-point state of each sub-button. The community and wish keys are enum values (the wish
    /// key 2 is written by ExpWishRPUpdate); activity keys are sub-button indexes, which
    /// UpdateHuoDongRedPoint also passes to isActActive as activity IDs.
    /// </summary>
    public Dictionary<int, bool> m_dicCommunityRP = new Dictionary<int, bool>();
    public Dictionary<int, bool> m_dicHuoDongRP = new Dictionary<int, bool>();
    public Dictionary<int, bool> m_dicWishRP = new Dictionary<int, bool>();

    /// <summary>
    /// Empty; the dictionaries fill lazily as each handler writes its key.
    /// </summary>
    void InitDicRP()
    {
    }

    /// <summary>
    /// Seven-day activity state goes to activity sub-button 6 and to the welfare shortcut for the
    /// open-service activity.
    /// </summary>
    void qitianleRPUpdate(bool bshow)
    {
        HuoDongSubRPUpdate(6, bshow);
        // 设置八快捷按钮中的开服7日提醒
        FuliSys mFuliSys = Framework.GameKernel.Get(EServiceType.FuliSys) as FuliSys;
        mFuliSys.SetActControlRedPoint((int)enmOperationActs.eOperationActs_OpenService, bshow);
    }

    void kingWishRPUpdate(bool bshow)
    {
        CyteTia.UI_Utl.ShowRedPoint(m_king, bshow);
        m_dicWishRP[(int)EnmWishRP.King] = bshow;
        UpdateWishRedPoint();
    }

    /// <summary>
    /// Finds the child "Button" plus the index under m_HuoDongPoint, for example index 4 finds
    /// "Button4", sets its red point, records it in m_dicHuoDongRP and recomputes the parent
    /// button. Lua also calls it under the name registered in Start.
    /// </summary>
    public void HuoDongSubRPUpdate(int index, bool bshow)
    {
        var child = m_HuoDongPoint.transform.Find("Button" + index);
        CyteTia.UI_Utl.ShowRedPoint(child.gameObject, bshow);
        m_dicHuoDongRP[index] = bshow;
        UpdateHuoDongRedPoint();
    }

    void viceGeneralRPHandle(bool bshow)
    {
        CyteTia.UI_Utl.ShowRedPoint(m_viceGeneral, bshow);
        m_dicWishRP[(int)EnmWishRP.ViceGeneral] = bshow;
        UpdateWishRedPoint();
    }

    /// <summary>
    /// Also pushes the state into Lua's exp-wish system, so the two sides stay in step when the
    /// event comes from C#.
    /// </summary>
    void ExpWishRPUpdate(bool bShow)
    {
        CyteTia.UI_Utl.ShowRedPoint(m_goExpWishBtn, bShow);
        LuaScriptMgr.Instance.InvokeFuncEx<string, string, bool>("YlmCallSysFunc", false, "YlmExpWishSystem", "SetRedPointStat", bShow);
        m_dicWishRP[2] = bShow;
        UpdateWishRedPoint();
    }

    /// <summary>
    /// Lua-facing variant that receives the target object directly instead of looking up "Button"
    /// plus the index, then updates the same dictionary entry.
    /// </summary>
    public void UpdateHuoDongReqPointForLua(GameObject goTarget, int index, bool bShow)
    {
        CyteTia.UI_Utl.ShowRedPoint(goTarget, bShow);
        m_dicHuoDongRP[index] = bShow;
        UpdateHuoDongRedPoint();
    }

    /// <summary>
    /// Task events only matter for classify-1 tasks; others leave the activity effect alone.
    /// </summary>
    void _OnTaskAccept(CyteTia.TaskData data)
    {
        if (1 == data.TaskBase.bTaskClassify)
        {
            _CalActivityBtnEffect();
        }
    }

    void _OnTaskFinish(CyteTia.TaskData data)
    {
        if (1 == data.TaskBase.bTaskClassify)
        {
            _CalActivityBtnEffect();
        }
    }

    /// <summary>
    /// Sets or clears the general activity bit of the red-point mask.
    /// </summary>
    void OnCheckActivityRedpoint(bool bShow, bool bShowEffect)
    {
        ShowActivityBtnRedPoint(eActivityBtnRedPointType.eActivityRedPoint, bShow, bShowEffect ? 1 : 0);
    }

    void OnEmperorBattleEnd()
    {
        ShowCountryWarCmdBtn(EnmCountryWarCommander.Cmd_None, ENMWarCommandType.ENM_WAR_COMMAND_NONE, 0, 0, null);
    }

    public void SetStaffPrivilege(bool bEnable)
    {
        m_objGMTestBtn.SetActive(bEnable);
    }
    /// <summary>
    /// 是否显示破印
    /// </summary>
    /// <param name="bShow"></param>
    public void ShowLevelSealBtn(bool bShow = true)
    {
        m_bLevelSealBtnShowStatus = bShow;
        if (m_bLevelPushShowStatus)
        {
            //突破按钮显示时，破印按钮全部隐藏
            m_LevelSealBtn.gameObject.SetActive(false);
            return;
        }


        if (null != m_LevelSealBtn)
        {
            m_LevelSealBtn.gameObject.SetActive(bShow);
        }
    }

    /// <summary>
    /// 是否显示突破按钮
    /// </summary>
    /// <param name="bShow"></param>
    public void ShowLevelPushBtn(bool bShow)
    {
        bool bOldShowStatus = m_bLevelPushShowStatus;
        m_bLevelPushShowStatus = bShow;

        if (bOldShowStatus == true && bShow == false)
        {
            ShowBuyExpBtn(m_bBuyExpBtnShowStatus);
            ShowLevelSealBtn(m_bLevelSealBtnShowStatus);

        }

        if (null != m_objLevelPush)
        {
            m_objLevelPush.SetActive(bShow);
            // Showing level push hides both other buttons directly, without touching their
            // remembered flags.
            if (bShow)
            {
                m_objBuyExp.SetActive(false);
                m_LevelSealBtn.gameObject.SetActive(false);
            }
    
        }
    }
    /// <summary>
    /// 是否显示购买经验按钮
    /// </summary>
    /// <param name="bShow"></param>
    public void ShowBuyExpBtn(bool bShow){
        m_bBuyExpBtnShowStatus = bShow;
        if(m_bLevelPushShowStatus){
            //突破按钮显示时，购买经验按钮全部隐藏
            m_objBuyExp.gameObject.SetActive(false);
            return ;
        }


        if (null != m_objBuyExp)
        {
            m_objBuyExp.SetActive(bShow);
        }
    }
  
    /// <summary>
    /// 是否显示领福袋按钮
    /// </summary>
    /// <param name="bShow"></param>
    public void ShowLuckyMoneyBtn(bool bShow)
    {


        if (null != m_objLuckyMoneyBtn)
        {
            m_objLuckyMoneyBtn.SetActive(bShow);

        }
    }

    public void ShowBtnWarToggle(bool bShow)
    {
        if (null != m_btnWarToggle)
        {
            m_btnWarToggle.SetActive(bShow);
        }
    }

    void _OnCityWarStart(ENMCityWarType type)
    {
        // 对名城战起始不响应
    }

    /// <summary>
    /// Any city-war end, real or forecast, resets the command button to no command.
    /// </summary>
    void _OnCityWarEnd(ENMCityWarType type)
    {
        ShowCountryWarCmdBtn(EnmCountryWarCommander.Cmd_None, ENMWarCommandType.ENM_WAR_COMMAND_NONE, 0, 0, null);
    }

    /// <summary>
    /// The icon shows the available action: the dismount sprite while mounted and the mount sprite
    /// while unmounted. Any other ride state leaves the sprite as it is.
    /// </summary>
    void OnChangeRideState(ERideState rideState)
    {
        if (rideState == ERideState.Mounted)
        {
            m_imageRide.sprite = m_sptOffRide;
        }
        else if (rideState == ERideState.Unmounted)
        {
            m_imageRide.sprite = m_sptOnRide;
        }
    }

    //场景变化监听
    void OnSceneChange(ENMGameState oldStat, ENMGameState newStat, int oldSceneId, int value)
    {
        if (newStat == ENMGameState.GS_ADVENTURE)
        {
            ShowCountryWarCmdBtn();
        }

        _CalActivityBtnEffect();
    }

    /// <summary>
    /// Shows the activity-button effect only when the current main task has a RecommendBlock row,
    /// its TaskState is 2 and no dungeon is active (dungeon ID 0). Even then the effect is hidden
    /// once the recommend list is done; outside those conditions it is hidden.
    /// </summary>
    void _CalActivityBtnEffect()
    {
        IDataCenter pDataCenter = (IDataCenter)Framework.GameKernel.Get(EServiceType.DataCenter);
        IDungeonManager pDungeonManager = Framework.GameKernel.Get(EServiceType.DungeonManager) as IDungeonManager;
        ITaskSystem pTaskSystem = Framework.GameKernel.Get(EServiceType.TaskSystem) as ITaskSystem;
        CyteTia.TaskData pTaskData = pTaskSystem.curMainTaskData;

        // If any service, the main task or the effect object is missing, the effect keeps its
        // current state instead of being hidden.
        if ((null != pDataCenter) && (null != pDungeonManager) && (null != pTaskData) && (null != m_effectActivityButton))
        {
            if (null != pDataCenter.GetTableData<RecommendBlock>((uint)pTaskData.TaskBase.iTaskID, 0) && 2 == pTaskData.TaskState && pDungeonManager.GetDungeonID() == 0)
            {

                IActivitySystem pActivitySystem = (IActivitySystem)Framework.GameKernel.Get(EServiceType.ActivitySystem);
                // With no activity system the effect is also left unchanged, although the other
                // conditions passed.
                if (null != pActivitySystem)
                {
                    if (pActivitySystem.IsRecommendListDone())
                    {
                        m_effectActivityButton.SetActive(false);
                    }
                    else
                    {
                        m_effectActivityButton.SetActive(true);
                    }
                }

            }
            else
            {
                m_effectActivityButton.SetActive(false);
            }
        }
    }


    /// <summary>
    /// Reads the count from the service each time instead of from the event, since addBloodEvent
    /// carries no value.
    /// </summary>
    void OnPillsNumChanged()
    {
        IAddBloodSys pAddBlood = Framework.GameKernel.Get<IAddBloodSys>(EServiceType.AddBloodSys);

        m_imagePillsNum.text = pAddBlood.GetPillsNum().ToString();
    }

    void OnOfficialChanged()
    {
    }

    /// <summary>
    /// On war begin the list moves to page 3 only when the player is attending the war of the
    /// matching type (own or ally); the command setting and command buttons are refreshed for every
    /// begin and end. On war end the battle guide is destroyed only when the player is in none of
    /// the city-war map, the country-war field or the ally field.
    /// </summary>
    void OnCountryWarStateChange(EnmCountryWarState enmState, EnmCountryWarType enmType, ENMGameState eGameState)
    {
        IUISys pUISys = (IUISys)Framework.GameKernel.Get(EServiceType.UISys);
        ICountrySys pCountrySys = (ICountrySys)Framework.GameKernel.Get(EServiceType.CountrySys);
        if (null != pUISys && null != pCountrySys)
        {
            CountryWar pCountryWar = pCountrySys.GetCountryWar();
            if (pCountryWar != null)
            {
                if (enmState == EnmCountryWarState.WAR_BEGIN)
                {
                    
                    if (enmType == EnmCountryWarType.MyCountryWar && pCountryWar.InAttendingCountryWar())
                    {
                        HideFunclist();
                    }
                    else if (enmType == EnmCountryWarType.AllyCountryWar && pCountryWar.InAttendingAllyCountryWar())
                    {
                        HideFunclist();
                    }
                    ShowCountryWarCmdSettingBtn();
                    ShowCountryWarCmdBtn();

                }
                else if (enmState == EnmCountryWarState.WAR_END)
                {
                    ICityWarMgr pCityWarMgr = (ICityWarMgr)Framework.GameKernel.Get(EServiceType.CityWarMgr);
                    if (null != pCityWarMgr && !pCityWarMgr.isInCityWarMap && !pCountryWar.InCountryWarField() && !pCountryWar.InAllyCountryWarField())
                    {
                        pUISys.DestroyUI(UIID.UIID_WarBattleGuide);
                    }

                    ShowCountryWarCmdSettingBtn();
                    ShowCountryWarCmdBtn();
                }
            }
        }
    }

    /// <summary>
    /// Load callback for the war guide: marks it as a country-war guide and hides the list.
    /// </summary>
    void _OnCountryWarLoaded(object obj, GameObject go)
    {
        WarBattleGuide war = go.GetComponent<WarBattleGuide>();
        if (null != war)
        {
            war.m_eWarType = eWarGambleType.CountryWar;
        }

        FunclistUI_Stable funclist = GetFunclistUI();
        if (null != funclist)
        {
            funclist.HideFunclist();
        }
    }

    /// <summary>
    /// Per-frame work: the cooldown mask every frame, the page-3 emptiness check every
    /// m_RefreshTime, and the activity effect every m_RefeshActivityEffectTime.
    /// </summary>
    void Update()
    {
        AddBloodCDMaskHandle();

        float fDelta = UnityEngine.Time.deltaTime;
        m_RefreshLastedTime += fDelta;
        if(m_RefreshLastedTime > m_RefreshTime)
        {
            m_RefreshLastedTime = 0.0f;
            // Example: after page 3 has been up for a little over 6 s and no content type passes
            // CanShow, the list returns to the stored page, 1 or 2.
            if (CurActivePage == 3)
            {
                if (!IsPage3HasContent)
                {
                    SwitchToPage(RestoredPage);
                }
            }
        }

        m_RefeshActivityEffectCounter += fDelta;
        if(m_RefeshActivityEffectCounter > m_RefeshActivityEffectTime)
        {
            m_RefeshActivityEffectCounter = 0.0f;
            _CalActivityBtnEffect();
        }

        // Page 2 returns to page 1 after m_SwithCountDown seconds (8 s by default) of
        // uninterrupted display with the main UI visible; any frame that breaks the condition
        // starts the count again.
        if (CurActivePage == 2 && null != Framework.Singleton<UISys>.Instance && Framework.Singleton<UISys>.Instance.IsMainUIShowing() )
        {
            m_SwitchCounted += fDelta;
            if (m_SwitchCounted > m_SwithCountDown)
            {
                SwitchToPage(1);
                m_SwitchCounted = 0.0f;
            }
        }
        else
        {
            m_SwitchCounted = 0.0f;
        }
    }

    /// <summary>
    /// Undoes Start's subscriptions; ms_Instance is cleared first so static helpers stop returning
    /// this object. The country-official handler is only removed when the country war object also
    /// exists.
    /// </summary>
    void OnDestroy()
    {
        ms_Instance = null;

        if (Framework.Singleton<PageCtrlSys>.Instance != null)
        {
            Framework.Singleton<PageCtrlSys>.Instance.eventOnHomePageChange.UnregisterHandler(_OnPageChange);
        }

        ICountrySys pCountrySys = (ICountrySys)Framework.GameKernel.Get(EServiceType.CountrySys);
        if (null != pCountrySys && null != pCountrySys.GetCountryWar())
        {
            pCountrySys.GetCountryWar().OnCountryWarStateEvent -= OnCountryWarStateChange;
            CountryOfficial pCountryOffi = pCountrySys.GetCountryOfficial();
            if (null != pCountryOffi)
            {
                pCountryOffi.onOfficialChangeCallBack -= OnOfficialChanged;
            }
        }

        if (null != Framework.Singleton<SkillSys>.Instance)
            Framework.Singleton<SkillSys>.Instance.OnCanLearnSkillChangeEvent.UnregisterHandler(OnCanLearnSkillChangeEventHandler);

        IEquipmentSys pEquipmentSys = Framework.GameKernel.Get<IEquipmentSys>(EServiceType.EquipmentSys);
        if (null != pEquipmentSys)
            pEquipmentSys.CanBloodWenUpdate -= OnBloodWenRedPointCheck;


        IFamilySys pFamilySys = Framework.GameKernel.Get<IFamilySys>(EServiceType.FamilySys);
        if (null != pFamilySys)
        {
            pFamilySys.eventOnFamilyRedPointChange -= _OnFamilyRedPointEvent;
        }

        ILoginRewardSys pLoginRewardSys = Framework.GameKernel.Get<ILoginRewardSys>(EServiceType.LoginRewardSys);
        if (null != pLoginRewardSys)
        {
            pLoginRewardSys.LoginRewardRedPointAction -= _OnLoginRewardRedPointEvent;
        }

        IRideSystem pRideSystem = Framework.GameKernel.Get<IRideSystem>(EServiceType.RideSystem);
        if (null != pRideSystem)
        {
            pRideSystem.m_EventOnChangeRideState -= OnChangeRideState;
            pRideSystem.OnCheckRedPointEvent.UnregisterHandler(OnCheckRideRedPoint);
        }

        IActivitySystem pActivitySystem = Framework.GameKernel.Get<IActivitySystem>(EServiceType.ActivitySystem);
        if (null != pActivitySystem)
        {
            pActivitySystem.m_EventCheckRedpoint -= OnCheckActivityRedpoint;
        }

        //药水
        IAddBloodSys pAddBlood = Framework.GameKernel.Get<IAddBloodSys>(EServiceType.AddBloodSys);
        if (null != pAddBlood)
        {
            pAddBlood.addBloodEvent -= OnPillsNumChanged;

        }

        // 响应主角状态变化
        ActorStateComponent pStateComp = null;
        IActorManager pActorMgr = Framework.GameKernel.Get<IActorManager>(EServiceType.ActorManager);
        if(null != pActorMgr)
        {
            SceneActor pActor = pActorMgr.GetHero();
            if(null != pActor)
            {
                pStateComp = pActor.GetActorComponent<ActorStateComponent>();
                if (null != pStateComp)
                {
                    pStateComp.StateChangeCallBack -= _OnHeroStateChanged;
                }
            }
        }

        IPaySys pPaySys = Framework.GameKernel.Get<IPaySys>(EServiceType.PaySys);
        if (null != pPaySys)
        {
            if(null != pActorMgr)
            {
                SceneActor pActor = pActorMgr.GetHero();
                if(null != pActor)
                {
                    pActor.Attribute.OnModifyByteAttributeEvent.UnregisterHandler(_OnGetFirstSaveValueChange);
                    pActor.Attribute.OnModifyByteAttributeEvent.UnregisterHandler(_OnLoginRewardValueChange);
                }
            }

        }


        // 断破印
        IDestinySys pDestinySys = Framework.GameKernel.Get(EServiceType.DestinySys) as IDestinySys;
        if (null != pDestinySys)
        {
            pDestinySys.eventDestinyRedPoint -= _OnDestinyRedPointList;
            pDestinySys.eventShowExpWishRedPoint -= ExpWishRPUpdate;
        }

        // 邮件
        IMailSys pMailSys = (IMailSys)Framework.GameKernel.Get(EServiceType.MailSys);
        if (null != pMailSys)
        {
            pMailSys.OnNewMailNotify -= OnNewMailNotify;
        }

        //聊天新消息
        IChatSys pChatSys = (IChatSys)Framework.GameKernel.Get(EServiceType.ChatSys);
        if (null != pChatSys)
        {
            pChatSys.OnNotifyPrivateChatEvent -= OnNotifyPrivateChatEvent;
        }

        // 离开群英系统
        if (Framework.Singleton<WarBattleSystem>.Instance != null)
            Framework.Singleton<WarBattleSystem>.Instance.OnLeaveQunYingMapEvent.UnregisterHandler(OnLeaveQunYingMapHandler);

        if(null != pActorMgr)
        {
            pActorMgr.OnHeroAssistEnterMapEvent.UnregisterHandler(OnAssistEnterMapHandler);
            pActorMgr.OnHeroAssistLeaveMapEvent.UnregisterHandler(OnAssistLeaveMapHandler);
        }


        if (null != CSharpFunctionMgr.Get())
        {
            CSharpFunctionMgr.Get().UnRegister<OnUpdateHuoDongReqPointForLuaDelegate>(UpdateHuoDongReqPointForLua);
            CSharpFunctionMgr.Get().UnRegister<OnUpdateHuoDongReqPointForLuaByIndexDelegate>(HuoDongSubRPUpdate);
        }

    }

    public void OnAllWarBtnToggleChange(bool isShow)
    {
    }

    // 点击背包按钮-公共方法
    public void OnClickBag()
    {
        ReqOpenBag();

        // 筛选事件的回调
        if(eventOnClickBagButton != null)
        {
            eventOnClickBagButton(GuideArea.GUIDE_AREA_BAG_BUTTON);
        }
    }

    public void OnClickViceGeneral()
    {
        IUISys pUISys = Framework.GameKernel.Get<IUISys>(EServiceType.UISys);
        if (pUISys != null)
        {
            pUISys.ReqLoadUI(UIID.UIID_ChooseAssistant);
        }
    }
    public void OnClickKing()
    {
        IUISys pUISys = Framework.GameKernel.Get<IUISys>(EServiceType.UISys);
        if (pUISys != null)
        {
            pUISys.ReqLoadUI(UIID.UIID_StatuaryWishUI);
        }
    }

    /// <summary>
    /// Killing the activity timer tweener without completing it keeps its OnComplete from running,
    /// so the sub-menu is not folded by it.
    /// </summary>
    public void OnClickYuGao()
    {
        if (m_timerOutTweenerHuoDong != null)
        {
            m_timerOutTweenerHuoDong.Kill(false);
        }
        SysUtl.OpenUrl("https://events.example/cp/a20160624banbm/index.shtml");
    }

    public void OnClickQunYingSai()
    {
        SysUtl.OpenUrl("https://events.example/act/a20160722saishi/index.shtml");
        HuoDongSubRPUpdate(9, false);
        FuliSys mFuliSys = Framework.GameKernel.Get(EServiceType.FuliSys) as FuliSys;
    }

    public void OnClickQiTianLe()
    {
        IUISys pUISys = Framework.GameKernel.Get<IUISys>(EServiceType.UISys);
        if (pUISys != null)
        {
            pUISys.ReqLoadUI(UIID.UIID_QiTianLePanel);
        }
    }

    // 打开背包-公共方法
    static public void ReqOpenBag()
    {
        IUISys pUISys = (IUISys)Framework.GameKernel.Get(EServiceType.UISys);
        if (null != pUISys)
        {
            pUISys.ReqLoadUI(UIID.UIID_Hero, (object para, GameObject go) =>
            {
                if (null == go)
                    return;

                Hero hero = go.GetComponent<Hero>();
                if (null != hero)
                {
                    hero.ToggleBagType(EnmBagTabType.Bag);
                }
            });
        }
    }

    public void OnClickFriend()
    {
        IFriendSys pFriendSys = (IFriendSys)Framework.GameKernel.Get(EServiceType.FriendSys);
        if (null != pFriendSys)
        {
            pFriendSys.OpenFriendUI();
        }
    }

    public void OnClickFuli()
    {
        FuliSys mFuliSys = Framework.GameKernel.Get(EServiceType.FuliSys) as FuliSys;
        if(null != mFuliSys)
        {
            mFuliSys.OpenFuliPanel(BenefitTabType.ENM_BENEFIT_SIGN);
        }
    }

    public void OnClickBackFlowUI()
    {
        if (m_timerOutTweenerHuoDong != null)
        {
            m_timerOutTweenerHuoDong.Kill(false);
        }
        //显示回流
        IUISys pUISys = Framework.GameKernel.Get<IUISys>(EServiceType.UISys);
        if (pUISys != null)
        {
            pUISys.ReqLoadUI(UIID.UIID_BackFlowMainUI);
        }

        BackFlowSys pBackFlowSys = (BackFlowSys)Framework.GameKernel.Get(EServiceType.BackFlowSys);
        if(null != pBackFlowSys)
        {
            // Flags the back-flow UI as opened, in addition to requesting the load.
            pBackFlowSys.bIsOpenBackFlowUI = true;
        }
    }

    // 点击加血按钮
    public void OnClickAddBlood()
    {
        // The pill count text is not changed here; it follows from the service's addBloodEvent,
        // which calls OnPillsNumChanged.
        IAddBloodSys pAddBlood = Framework.GameKernel.Get<IAddBloodSys>(EServiceType.AddBloodSys);
        pAddBlood.ConsumePill(); 
    }


    //点击首充按钮
    public void OnClickFirstRecharge()
    {
        IUISys pUISys = (IUISys)Framework.GameKernel.Get(EServiceType.UISys);
        if (null != pUISys)
        {
            pUISys.ReqLoadUI(UIID.UIID_RechargeFirstRewardUI, null);
        }

    }

    //点击购买经验按钮
    public void OnClickBuyExp()
    {
        IUISys pUISys = (IUISys)Framework.GameKernel.Get(EServiceType.UISys);
        if (null != pUISys)
        {
            pUISys.ReqLoadUI(UIID.UIID_BuyExpUI, null);
        }

    }
    //点击突破按钮
    public void OnClicklevelPush()
    {
        // Clears both the effect object and the static LevelPush.b_showEffect, which Start reads,
        // so the effect stays off after the list is rebuilt.
        if (null != m_objLevelPushEffect)
        {
            m_objLevelPushEffect.SetActive(false);
        }
        LevelPush.b_showEffect = false;

        IUISys pUISys = (IUISys)Framework.GameKernel.Get(EServiceType.UISys);
        if (null != pUISys)
        {
            pUISys.ReqLoadUI(UIID.UIID_LevelPush, null);
        }

    }

    //点击百万福袋图标
    public void OnClickSetLuckyMoney()
    {
        IUISys pUISys = (IUISys)Framework.GameKernel.Get(EServiceType.UISys);
        if (null != pUISys)
        {
            pUISys.ReqLoadUI(UIID.UIID_SetLuckyMoneyUI, null);
        }

    }
    //点击领福袋
    public void OnClickGetLuckyMoney()
    {
        ILuckyMoneySys pLuckyMoneySys = Framework.GameKernel.Get<ILuckyMoneySys>(EServiceType.LuckyMoneySys);
        if (null != pLuckyMoneySys)
        {
            // Requests the lucky-money UI in the not-open state and then a fresh button-state
            // query.
            pLuckyMoneySys.ReqOpenGetluckyMonayUI(net.EnmBonusStat.ENM_BONUS_STAT_NOT_OPEN, 0);
            pLuckyMoneySys.ReqLuckyMoneyButtonStates();
        }
    }

    // 点击签到
    public void OnClickLoginReward()
    {
        if (m_timerOutTweenerHuoDong != null)
        {
            m_timerOutTweenerHuoDong.Kill(false);
        }
        IUISys pUISys = (IUISys)Framework.GameKernel.Get(EServiceType.UISys);
        // 登录签到
        if (null != pUISys)
        {
            pUISys.ReqLoadUI(UIID.UIID_LoginRewardUI, null);
        }
    }

    //点击角色按钮
    public void OnClickOpenSocietyPanel()
    {
        IUISys pUISys = (IUISys)Framework.GameKernel.Get(EServiceType.UISys);
        // 角色
        if (null != pUISys)
        {
            pUISys.ReqLoadUI(UIID.UIID_SocietyMainUI, null);
        }

        // 筛选事件的回调
        if (eventOnClickSocietyButton != null)
        {
            eventOnClickSocietyButton(GuideArea.GUIDE_AREA_SOCIETY_BUTTON);
        }
    }

    /// <summary>
    /// 为了成就界面接口改名,因为关联到很多地方,因此重构了
    /// </summary>
    public void DoOpenFamilyMainUIPanel(eOpenType eOpType = eOpenType.eNull)
    {
        IFamilySys pFamilySys = (IFamilySys)Framework.GameKernel.Get(EServiceType.FamilySys);
        IUISys pUISys = (IUISys)Framework.GameKernel.Get(EServiceType.UISys);

        if (null != pFamilySys && null != pUISys)
        {
            if (pFamilySys.IfHasFamily())
            {
                pUISys.ReqLoadUI(CyteTia.UIID.UIID_FamilyMainUI, null, null, CyteTia.UILayer.UILayer_Illegal, OnFamilyMainUIStartOK, eOpType);
            }
            else
            {
                pUISys.ReqLoadUI(CyteTia.UIID.UIID_JoinFamilyUI, null);
            }
         }
    }

    //打开特权
    public void OnClickPrivilege()
    {   
        Framework.Singleton<UISys>.Instance.ReqLoadUI(UIID.UIID_Privilege_UI);
    }

    // 点击QQ群按钮
    public void OnClickFamilyMainUIPanel()
    {
        // Same family check as DoOpenFamilyMainUIPanel but with no load callback, so no treasury
        // view is opened.
        IFamilySys pFamilySys = (IFamilySys)Framework.GameKernel.Get(EServiceType.FamilySys);
        IUISys pUISys = (IUISys)Framework.GameKernel.Get(EServiceType.UISys);

        if (null != pFamilySys && null != pUISys)
        {
            if (pFamilySys.IfHasFamily())
            {
                pUISys.ReqLoadUI(CyteTia.UIID.UIID_FamilyMainUI, null, null, CyteTia.UILayer.UILayer_Illegal);
            }
            else
            {
                pUISys.ReqLoadUI(CyteTia.UIID.UIID_JoinFamilyUI, null);
            }
        }
    }

    /// <summary>
    /// The cast assumes para holds an eOpenType, which is what DoOpenFamilyMainUIPanel passes;
    /// eNull, or a missing UI service or panel, ends without action.
    /// </summary>
    private void OnFamilyMainUIStartOK(object para, GameObject go)
    {
        eOpenType eOpType = (eOpenType)para;
        if (eOpenType.eNull == eOpType)
            return;

        CyteTia.IUISys pUISys = CyteTia.Framework.GameKernel.Get(EServiceType.UISys) as CyteTia.IUISys;
        if (null == pUISys)
            return;

        CyteTia.FamilyMainUI pFamilyMainUI = pUISys.GetUI<CyteTia.FamilyMainUI>(CyteTia.UIID.UIID_FamilyMainUI);
        if (null == pFamilyMainUI)
            return;

        pFamilyMainUI.DoOpenManageFamilyTreasury(eOpType);
    }

    void _OnFamilyRedPointEvent(bool newValue)
    {
        CyteTia.UI_Utl.ShowRedPoint(m_FamilyBtn.gameObject, newValue);
    }

    public void UpdateFamilyRedPoint()
    {
        IFamilySys pFamilySys = Framework.GameKernel.Get(EServiceType.FamilySys) as IFamilySys;
        if (null != pFamilySys)
        {
            pFamilySys.CalRedPoint();
        }
    }

    /// <summary>
    /// Sign-in state goes to activity sub-button 4 and to the welfare shortcut for daily sign-in.
    /// </summary>
    void _OnLoginRewardRedPointEvent(bool newValue)
    {
        HuoDongSubRPUpdate(4, newValue); // 每日签到
        FuliSys mFuliSys = Framework.GameKernel.Get(EServiceType.FuliSys) as FuliSys;
        mFuliSys.SetActControlRedPoint((int)enmOperationActs.eOperationActs_DailySignin, newValue);
    }

    public void UpdateLoginRewardRedPoint()
    {
        ILoginRewardSys pLoginRewardSys = Framework.GameKernel.Get(EServiceType.LoginRewardSys) as ILoginRewardSys;
        if (null != pLoginRewardSys)
        {
            HuoDongSubRPUpdate(4, pLoginRewardSys.HasRedPoint()); // 每日签到
            FuliSys mFuliSys = Framework.GameKernel.Get(EServiceType.FuliSys) as FuliSys;
            mFuliSys.SetActControlRedPoint((int)enmOperationActs.eOperationActs_DailySignin, pLoginRewardSys.HasRedPoint());
        }
    }

    // 点击任务按钮
    public void OnClickOpenTaskMainUIPanel()
    {
        IUISys pUISys = (IUISys)Framework.GameKernel.Get(EServiceType.UISys);

        if (null!=pUISys)
        {
            pUISys.ReqLoadUI(UIID.UIID_TaskMainUI, null);
        }
    }

    // 点击活动按钮
    public void OnClickOpenActivityMainUIPanel()
    {

        IUISys pUISys = (IUISys)Framework.GameKernel.Get(EServiceType.UISys);

        pUISys = (IUISys)Framework.GameKernel.Get(EServiceType.UISys);

        if (null != pUISys)
        {
            pUISys.ReqLoadUI(UIID.UIID_ACTIVITYUI);
        }

        // 筛选事件的回调
        if(eventOnClickActivityButton != null)
        {
            eventOnClickActivityButton(GuideArea.GUIDE_AREA_ACTIVITY_BUTTON);
        }
    }

    //点击开启游戏通用设置界面
    public void OnClickSystem()
    {
        // Toggles the debug-info overlay instead of opening a settings panel.
        IYLDebugInfo pIYLDebugInfo = (IYLDebugInfo)Framework.GameKernel.Get(EServiceType.YLDebugInfo);

        pIYLDebugInfo.SwitchShowDebugStatus();
    }

	/// <summary>
	/// 技能界面控制tabWin
	/// </summary>
	/// <param name="para"></param>
	/// <param name="go"></param>
	private void UISkillPanelLoadOKDelegate(object para, GameObject go)
	{
		if (null == go)
			return;

		SkillUI ui = SkillUI.GetSkillUI();
		if (null != ui)
		{
			ui.ToggleBagType(EnmSkillTabType.Skill);
		}
	}
    //点击技能按钮
    public void OnClickSkill()
    {
        IUISys pUISys = (IUISys)Framework.GameKernel.Get(EServiceType.UISys);
        if (null != pUISys)
        {
            pUISys.ReqLoadUI(UIID.UIID_SkillUI, UISkillPanelLoadOKDelegate);
        }

        //筛选事件的回调
        if(eventOnClickSkillLearningButton != null)
        {
            eventOnClickSkillLearningButton(GuideArea.GUIDE_AREA_SKILL_LEARNING_BUTTON);
        }
    }

    //点击排行榜
    public void OnClickRankingList()
    {
        IUISys pUISys = (IUISys)Framework.GameKernel.Get(EServiceType.UISys);

        if (null != pUISys)
        {
            pUISys.ReqLoadUI(UIID.UIID_RankingListUI, null);

        }
    }


    //点击商城
    public void OnClickMall()
    {
        ShopType shopType =  ShopType.eMall;
        IShop Shop = Framework.GameKernel.Get<IShopSys>(EServiceType.ShopSystem).GetShop(shopType);
        Shop.ShowShop(null);

    }

    // 打开商城
    public void OnClickShopCenter()
    {
        IShopCenterSys pShopCenterSys = (IShopCenterSys)Framework.GameKernel.Get(EServiceType.ShopCenterSys);

        if (null != pShopCenterSys)
        {
            pShopCenterSys.ShowShopCenter();
        }
    }



    //点击坐骑
    public void OnClickRide()
    {
        IRideSystem pRideSystem = (IRideSystem)Framework.GameKernel.Get(EServiceType.RideSystem);
        if (null != pRideSystem)
        {
            // With no ride owned, a message box shows the unlock text instead of opening the ride
            // UI.
            if (pRideSystem.GetRideCount() == 0)
            {
                string strMessageBoxContent = Framework.GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager).
                                                                           GetGameText((ENMGameTextID.ENMGameTextID_GAME_TEXT_UNLOCK_RIDE_AFTER_LEVEL_30));

                Framework.GameKernel.Get<IUISys>(EServiceType.UISys).NotifyMessage(ENMMessageBoxType.OK,
                                                                                        strMessageBoxContent,
                                                                                        true,
                                                                                        null,
                                                                                        null,
                                                                                        null,
                                                                                        null,
                                                                                        false,
                                                                                        true,
                                                                                        30);
            }
            else
            {

                pRideSystem.ShowRideUI(0, -1);
            }
        }

    }

    public void OnclickFakeGuozhan()
    {
         IDungeonManager pDungeonMgr = (IDungeonManager)Framework.GameKernel.Get(EServiceType.DungeonManager);
         if(null != pDungeonMgr)
         {
            // Both fake-dungeon handlers enter the dungeon object returned by the manager and do
            // nothing if it is missing.
            FakeCountrWar pFakeWar = pDungeonMgr.GetDungeon<FakeCountrWar>(enmDungeonType.eDungeon_FakeCountryWar);
            if(null != pFakeWar)
            {
                pFakeWar.Enter();
            }
         }
    }

    public void OnclickFakeSharen()
    {
         IDungeonManager pDungeonMgr = (IDungeonManager)Framework.GameKernel.Get(EServiceType.DungeonManager);
         if(null != pDungeonMgr)
         {
            FakeSharen pFakeWar = pDungeonMgr.GetDungeon<FakeSharen>(enmDungeonType.eDungeon_FakeSharen);
            if(null != pFakeWar)
            {
                pFakeWar.Enter();
            }
         }
    }

    void OnCheckRideRedPoint(bool bShow)
    {
        CyteTia.UI_Utl.ShowRedPoint(m_RideBtn.gameObject, bShow);
    }

    // 点击精炼按钮
    public void OnClickEquipUpgrade()
    {
        IUISys pUISys = (IUISys)Framework.GameKernel.Get(EServiceType.UISys);

        if (null != pUISys)
        {
            pUISys.ReqLoadUI(UIID.UIID_EquipUpgrade);
        }

        // 筛选事件的回调
        if(eventOnClickRefineButton != null)
        {
            eventOnClickRefineButton(GuideArea.GUIDE_AREA_REFINE_BUTTON);
        }
    }

    // 点击角色设置界面
    public void OnClickSetting()
    {
        IUISys pUISys = (IUISys)Framework.GameKernel.Get(EServiceType.UISys);

        // 系统设置
        pUISys.ReqLoadUI(UIID.UIID_SystemSettingUI, null);
    }


    // 点击副本按钮
    public void OnClickFubenBtn()
    {
        // 筛选事件的回调
        if(eventOnClickDungeonButton != null)
        {
            eventOnClickDungeonButton(GuideArea.GUIDE_AREA_DUNGEON_BUTTON);
        }
    }

    //城战按钮点击
    public void OnCityWarButtonClicked()
    {
        ICityWarMgr mCityWarSys = Framework.GameKernel.Get<ICityWarMgr>(EServiceType.CityWarMgr);
        if (mCityWarSys != null)
        {
            // Inside a city war the button requests entry to the war map; otherwise it asks for
            // betting info on the first ID in the list stored for WangChengWar.
            if (mCityWarSys.bIsInCityWar)
            {
                CityWarMsgSender.RequestEnterCityWar(mCityWarSys.mapID);
            }
            else
            {
                ulong gambleID = WarGambleMgr.Instance.dicWarGambleType2IDList[eWarGambleType.WangChengWar][0];
                WarGambleMgr.Instance.RequestBettingInfo(gambleID);
            }
        }
    }

    //点击国战命令按钮
    public void OnCountryWarFlagClick()
    {
        IAISys pAISys = (IAISys)Framework.GameKernel.Get(EServiceType.AISys);
         pAISys.DisablePlayerAI();
        if (null != m_GoCountryWarCmdBtn)
        {
            Animator pAnimator = m_GoCountryWarCmdBtn.GetComponent<Animator>();
            if (null != pAnimator)
            {
                pAnimator.enabled = false;
            }
            Image pImage = m_GoCountryWarCmdBtn.GetComponent<Image>();
            if (null != pImage)
            {
                pImage.color = new Color(1.0f, 1.0f, 1.0f);
            }
            WarBattleCmdInfo pWarBattleCmdInfo = m_GoCountryWarCmdBtn.gameObject.GetComponent<WarBattleCmdInfo>();
            if (null != pWarBattleCmdInfo)
            {
                pWarBattleCmdInfo.ExecuteCountryWarCmd();
            }
        }
    }

    //点击国战命令设置按钮
    public void OnCountryWarCmdSettingClick()
    {
        IUISys pUISys = (IUISys)Framework.GameKernel.Get(EServiceType.UISys);
        if (null != pUISys)
        {
            // The map is opened with CmdBtn_Type as the parameter; OnMapUILoaded also writes that
            // mode onto the Map component, and ignores a null object or parameter.
            pUISys.ReqLoadUI(UIID.UIID_MapUI, OnMapUILoaded, EnmOpenMapCmdType.CmdBtn_Type);
        }
    }

    void OnMapUILoaded(object para, GameObject go)
    {
        if (null == go || null == para)
            return;

        Map pMap = go.GetComponent<Map>();
        if (null != pMap)
        {
            pMap.eOpenCmdType = EnmOpenMapCmdType.CmdBtn_Type;
        }
    }

    public void OnBtnOpenKingDlg()
    {
        IUISys pUISys = (IUISys)Framework.GameKernel.Get(EServiceType.UISys);
        if (null != pUISys)
        {
            pUISys.ReqLoadUI(UIID.UIID_KingUI);
        }
    }

    public void OnBtnOpenOfficialDlg()
    {
        PlayerActor player = Framework.GameKernel.Get<IActorManager>(EServiceType.ActorManager).GetHeroPlayer() as PlayerActor;
        if (null == player)
            return;
    }
    //点击皇帝战按钮
    public void OnBtnEmperorWarClick()
    {
        IEmperorSys pEmperor = Framework.GameKernel.Get<IEmperorSys>(EServiceType.EmperorSys);
        if(null != pEmperor)
            pEmperor.OpenBoardUI(null);   
    }

    //骑乘按钮
    public void OnClickOnRide()
    {
        // Offline play flips the ride state through the ride service, which needs a major ride
        // with a GID above 0. Online play swaps the hero skeleton directly: a ride cloth of type
        // FullClothes mounts with the new skeleton, anything else with the old one.
        if (Framework.GameKernel.m_GameMode == Framework.EGameMode.OfflinePlay)
        {
            IRideSystem pRideSystem = (IRideSystem)Framework.GameKernel.Get(EServiceType.RideSystem);
            if (null != pRideSystem)
            {
                ulong ullRideId = pRideSystem.GetMajorRideGID();
                if (ullRideId > 0)
                {
                    ERideState eRideState = pRideSystem.GetRideState();
                    ERideState eChangeState = eRideState == ERideState.Mounted ? ERideState.Unmounted : ERideState.Mounted;
                    pRideSystem.RequestChangeRideState(eChangeState);
                }
                else
                {
                    IGameTextManager pGameTextManager = (IGameTextManager)Framework.GameKernel.Get(EServiceType.GameTextManager);
                    pGameTextManager.ShowGameText(ENMGameTextID.ENMGameTextID_GAME_TEXT_NO_RIDE_NOW);
                }
            }
        }
        else
        {
            IActorManager pActorManager = (IActorManager)Framework.GameKernel.Get(EServiceType.ActorManager);
            if (null != pActorManager)
            {
                PlayerActor pPlayerActor = pActorManager.GetHeroPlayer();
                if (null != pPlayerActor)
                {
                    if (pPlayerActor.IsUsingMountedSkeleton())
                    {//下马
                        pPlayerActor.ChangeToDismountedSkeleton();
                    }
                    else
                    {//上马
                        int RIDE_CLOTH = pPlayerActor.Attribute.GetIntAttribute(AttributeType.RIDE_CLOTH);
                        bool bNewSkeleton = Framework.Singleton<GamePropsSys>.Instance.GetRideClothSkeletonType((uint)RIDE_CLOTH) == (int)EnmRideClothType.FullClothes;
                        pPlayerActor.ChangeToMountedSkeleton(bNewSkeleton);
                    }
                }
            }
        }

        // 筛选事件的回调
        if(eventOnClickRideButton != null)
        {
            eventOnClickRideButton(GuideArea.GUIDE_AREA_RIDE_BUTTON);
        }
    }
    /// <summary>
    /// 断破印按钮
    /// </summary>
    public void OnClickDestinyEntry()
    {

        // Hides the seal button and clears firstShowLevelSealBtn before anything else, so the
        // button stays gone even if the request that follows fails.
        ShowLevelSealBtn(false);
        IDestinySys pDestinySys = Framework.GameKernel.Get<IDestinySys>(EServiceType.DestinySys);
        if (null != pDestinySys)
        {
            pDestinySys.firstShowLevelSealBtn = false;
            // A pending forced break is consumed here and needs a confirmation box; confirming
            // calls OnConfirmOpenDestiny, which makes the same waitOpenPanel request that the else
            // branch makes directly.
            if (pDestinySys.WillBreakSeal)//下次登录强制破印
            {
                pDestinySys.WillBreakSeal = false;
                IUISys pUISys = Framework.GameKernel.Get<IUISys>(EServiceType.UISys);
                if (null != pUISys)
                {
                    string strTest = Framework.GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager).GetGameText((ENMGameTextID)390023);
                    pUISys.NotifyMessage(ENMMessageBoxType.OK_CANCEL, strTest, false, OnConfirmOpenDestiny);
                }
            }
            else
            {
                pDestinySys.waitOpenPanel = true;
                pDestinySys.ReqCurrentLevelSealInfo();
            }
        }
    }
    void OnConfirmOpenDestiny(object para)
    {
        IDestinySys pDestinySys = Framework.GameKernel.Get<IDestinySys>(EServiceType.DestinySys);
        if (null != pDestinySys)
        {
            pDestinySys.waitOpenPanel = true;
            pDestinySys.ReqCurrentLevelSealInfo();
        }
    }
    // 初始化领奖图标
    public void InitGetLuckyMoneyIcon(byte flag = 1)
    {
        IActorManager pActorMgr = Framework.GameKernel.Get<IActorManager>(EServiceType.ActorManager);
        ILuckyMoneySys pLuckyMoneySys = Framework.GameKernel.Get<ILuckyMoneySys>(EServiceType.LuckyMoneySys);
        SceneActor pActor = pActorMgr.GetHero();
        short bonusNum = pActor.Attribute.GetShortAttribute(AttributeType.BONUS_MONEYCOIN_NUM);
        int myBonusNum = pLuckyMoneySys.m_MyBonusNum;
        if (bonusNum == 0 && flag == 0)
        {
            ShowLuckyMoneyBtn(false);
        }
        else if (bonusNum > 0 || myBonusNum>0)
        {
            ShowLuckyMoneyBtn(true);
            if (bonusNum > 0)
            {
                m_MoneyNumBg.SetActive(true);
                m_textMoneyNum.gameObject.SetActive(true);
                m_textMoneyNum.text = bonusNum.ToString();
            }
            else
            {
                m_MoneyNumBg.SetActive(false);
                m_textMoneyNum.gameObject.SetActive(false);
            }
        }
        else
        {
            ShowLuckyMoneyBtn(false);
        }
    }

    /// <summary>
    /// Chooses the command-button state from the command type. For country and emperor commands, a
    /// player in a war field gets the family command, or no command when none exists or its ID is
    /// 0; attending players get the system icon; otherwise the emperor-war check repeats the
    /// family-command logic.
    /// </summary>
    public void ShowCountryWarCmdBtn()
    {
        ICmdSys pCmdSys = Framework.GameKernel.Get(EServiceType.CmdSys) as ICmdSys;
        ENMWarCmdType eCmdType = pCmdSys.GetWarCmdType();

        switch (eCmdType)
        {
            case ENMWarCmdType.CountryWarCommand:
            case ENMWarCmdType.EmperorWarCommand:
            {
                ICountrySys pCountrySys = (ICountrySys)Framework.GameKernel.Get(EServiceType.CountrySys);
                if (null != pCountrySys && null != pCountrySys.GetCountryWar())
                {
                    CountryWar pCountryWar = pCountrySys.GetCountryWar();
                    if (pCountryWar.InCountryWarField() || pCountryWar.InAllyCountryWarField())
                    {
                        CmdInfo pInfo = pCmdSys.GetMyFamilyCmdInfo();

                        if (null != pInfo)
                        {
                            if (0 == pInfo.CmdID)
                            {
                                ShowCountryWarCmdBtn(EnmCountryWarCommander.Cmd_None, ENMWarCommandType.ENM_WAR_COMMAND_NONE, 0, 0, null);
                            }
                            else
                            {
                                ShowCountryWarCmdBtn(EnmCountryWarCommander.Cmd_Player, (ENMWarCommandType)pInfo.CmdID, pInfo.CmdPosX, pInfo.CmdPosZ, pInfo.CommanderName);
                            }
                        }
                        else
                        {
                            ShowCountryWarCmdBtn(EnmCountryWarCommander.Cmd_None, ENMWarCommandType.ENM_WAR_COMMAND_NONE, 0, 0, null);
                        }
                    }
                    else if (pCountryWar.InAttendingCountryWar())
                    {
                        ShowCountryWarCmdBtn(EnmCountryWarCommander.Cmd_Sys, ENMWarCommandType.ENM_WAR_COMMAND_NONE, 0, 0, null);
                    }
                    else if (pCountryWar.InAttendingAllyCountryWar())
                    {
                        ShowCountryWarCmdBtn(EnmCountryWarCommander.Cmd_Sys, ENMWarCommandType.ENM_WAR_COMMAND_NONE, 0, 0, null);
                    }
                    else
                    {
                        IEmperorSys pEmperor = Framework.GameKernel.Get<IEmperorSys>(EServiceType.EmperorSys);
                        if (pEmperor.isInEmperorWar)
                        {
                            CmdInfo pInfo = pCmdSys.GetMyFamilyCmdInfo();
                            if (null != pInfo)
                            {
                                if (0 == pInfo.CmdID)
                                {
                                    ShowCountryWarCmdBtn(EnmCountryWarCommander.Cmd_None, ENMWarCommandType.ENM_WAR_COMMAND_NONE, 0, 0, null);
                                }
                                else
                                {
                                    ShowCountryWarCmdBtn(EnmCountryWarCommander.Cmd_Player, (ENMWarCommandType)pInfo.CmdID, pInfo.CmdPosX, pInfo.CmdPosZ, pInfo.CommanderName);
                                }
                            }
                            else
                            {
                                ShowCountryWarCmdBtn(EnmCountryWarCommander.Cmd_None, ENMWarCommandType.ENM_WAR_COMMAND_NONE, 0, 0, null);
                            }
                        }
                        else
                        {
                            ShowCountryWarCmdBtn(EnmCountryWarCommander.Cmd_None, ENMWarCommandType.ENM_WAR_COMMAND_NONE, 0, 0, null);
                        }
                    }
                }
            }
            break;
            // City-war commands only change the button inside the city-war map and with a family
            // command; otherwise the button keeps its previous state.
            case ENMWarCmdType.CityWarCommand:
            {
                ICityWarMgr pWarMgr = Framework.GameKernel.Get<ICityWarMgr>(EServiceType.CityWarMgr);
                if (pWarMgr.isInCityWarMap)
                {
                    CmdInfo pInfo = pCmdSys.GetMyFamilyCmdInfo();
                    if (null != pInfo)
                    {
                        ShowCountryWarCmdBtn(EnmCountryWarCommander.Cmd_Player, (ENMWarCommandType)pInfo.CmdID, pInfo.CmdPosX, pInfo.CmdPosZ, pInfo.CommanderName);
                    }
                }
            }
            break;
            default:
                ShowCountryWarCmdBtn(EnmCountryWarCommander.Cmd_None, ENMWarCommandType.ENM_WAR_COMMAND_NONE, 0, 0, null);
                break;
        }
    }

    /// <summary>
    /// Applies a commander type to the button: Cmd_Sys shows the system sprite, Cmd_Player with a
    /// real command shows the player sprite, and Cmd_Player with ENM_WAR_COMMAND_NONE or any other
    /// type hides it. SetCountryWarFlagBtn stores the data that OnCountryWarFlagClick later runs.
    /// </summary>
    void ShowCountryWarCmdBtn(EnmCountryWarCommander eType, ENMWarCommandType eCmdType = ENMWarCommandType.ENM_WAR_COMMAND_NONE,  int iPosX = 0, int iPosZ = 0, string strCmderName = null)
    {
        if (null != m_GoCountryWarCmdBtn)
        {
            if (eType == EnmCountryWarCommander.Cmd_Sys)
            {
                SetCountryWarFlagBtn(EnmCountryWarCommander.Cmd_Sys, ENMWarCommandType.ENM_WAR_COMMAND_NONE);
                // ShowCountrywarCmdBtn can keep the button hidden during the steal-pig state, but
                // the sprite is still set, so it is correct once the button shows again.
                ShowCountrywarCmdBtn();
                m_GoCountryWarCmdBtn.GetComponent<Image>().sprite = m_SpriteCountryWarSysCmd;
            }
            else if (eType == EnmCountryWarCommander.Cmd_Player)
            {
                if (eCmdType != ENMWarCommandType.ENM_WAR_COMMAND_NONE)
                {
                    SetCountryWarFlagBtn(EnmCountryWarCommander.Cmd_Player, eCmdType, iPosX, iPosZ, strCmderName);
                    ShowCountrywarCmdBtn();
                    m_GoCountryWarCmdBtn.GetComponent<Image>().sprite = m_SpriteCountryWarPlayerCmd;
                }
                else
                {
                    SetCountryWarFlagBtn(EnmCountryWarCommander.Cmd_None, ENMWarCommandType.ENM_WAR_COMMAND_NONE);
                    m_GoCountryWarCmdBtn.SetActive(false);
                }
            }
            else
            {
                SetCountryWarFlagBtn(EnmCountryWarCommander.Cmd_None, ENMWarCommandType.ENM_WAR_COMMAND_NONE);
                m_GoCountryWarCmdBtn.SetActive(false);
            } 
        }
    }

    /// <summary>
    /// Any non-zero CAN_SHOW_CROSS byte turns on the red point of activity sub-button 9; a zero
    /// leaves it as is.
    /// </summary>
    void _InitQunYingSaiRP()
    {
        SceneActor pHeroActor = ActorUtility.GetHeroSceneActor();
        if (null != pHeroActor)
        {
            if (0 != pHeroActor.Attribute.GetByteAttribute(AttributeType.CAN_SHOW_CROSS))
            {
                HuoDongSubRPUpdate(9, true);
            }
        }
    }

    /// <summary>
    /// Shows the command button unless the hero is in the steal-pig state; a hero without a state
    /// component also hides it, and a missing actor manager leaves it unchanged.
    /// </summary>
    void ShowCountrywarCmdBtn()
    {
        IActorManager pActorMgr = (IActorManager)Framework.GameKernel.Get(EServiceType.ActorManager);
        if (null != pActorMgr)
        {
            SceneActor pHero = pActorMgr.GetHero();
            ActorStateComponent pState = pHero.GetActorComponent<ActorStateComponent>();
            if (null != pState && !pState.IsInState(EnmActorStateFlag.ENM_STATE_ID_STEAL_PIG)) 
            {
                m_GoCountryWarCmdBtn.SetActive(true);
            }
            else 
            {
                m_GoCountryWarCmdBtn.SetActive(false);
            }
        }
    }

    void _OnGetFirstSaveValueChange(int iAttrType, byte oldValue, byte newValue)
    {
        if (iAttrType == AttributeType.FIRST_RECHARGE_REWARD)
        {
            _InitReChaegeFistIcon();
        }
    }

    void _OnLoginRewardValueChange(int iAttrType, byte oldValue, byte newValue)
    {
        if (iAttrType == AttributeType.LOGIN_REWARD_REDPOINT)
        {
            _InitLoginRewardIcon();
        }
    }

    /// <summary>
    /// The XinYue button red point also feeds the community dictionary, so the parent community
    /// button follows it.
    /// </summary>
    public void UpdateXinYueRedPoint()
    {
        IActCtrlSys pActCtrlSys = Framework.GameKernel.Get<IActCtrlSys>(EServiceType.AddBloodSys);
        if(null != pActCtrlSys)
        {
            CyteTia.UI_Utl.ShowRedPoint(m_btnXinYue.gameObject, pActCtrlSys.XinYueRedPoint);
            m_dicCommunityRP[(int)EnmCommunityRP.XinYue] = pActCtrlSys.XinYueRedPoint;
            UpdateCommunityRedPoint();
        }
    }

    public void _InitLoginRewardIcon()
    {
    }

    /// <summary>
    /// Once the first-recharge reward flag equals 1, any open first-recharge UI is destroyed and
    /// the button hidden. Otherwise a red-point flag of 1 turns the red point on; this method never
    /// turns it off.
    /// </summary>
    void _InitReChaegeFistIcon()
    {
        IActorManager pActorMgr = Framework.GameKernel.Get<IActorManager>(EServiceType.ActorManager);

        SceneActor pActor = pActorMgr.GetHero();

        if (pActor.Attribute.GetByteAttribute(AttributeType.FIRST_RECHARGE_REWARD) == 1)
        {
            IUISys pUISys = Framework.GameKernel.Get<IUISys>(EServiceType.UISys);
            GameObject pUiObj1 = pUISys.GetUI(UIID.UIID_RechargeFirstRewardUI);
            if (null != pUiObj1)
            {
                pUISys.DestroyUI(UIID.UIID_RechargeFirstRewardUI);
            }
            m_objRechargeFirst.SetActive(false);

        }
        else if (pActor.Attribute.GetByteAttribute(AttributeType.FIRST_RECHARGE_REWARD_REDPOINT) == 1)
        {
            FunclistUI_Stable funclist = GetFunclistUI();
            if(null != funclist)
            {
                CyteTia.UI_Utl.ShowRedPoint(funclist.m_objRechargeFirst, true);
            }
        }
    }

    /// <summary>
    /// Entering the steal-pig state hides the command button outright; leaving it recomputes the
    /// button from the command service instead of restoring the old state.
    /// </summary>
    protected void _OnHeroStateChanged(EnmActorStateFlag eState, bool bInState)
    {
        if (eState == EnmActorStateFlag.ENM_STATE_ID_STEAL_PIG)
        {
            if (bInState)
            {
                m_GoCountryWarCmdBtn.SetActive(false);
            }
            else
            {
                ShowCountryWarCmdBtn();
            } 
        }
    }

    /// <summary>
    /// Only Cmd_Player keeps the command type, position and commander name; Cmd_Sys and every other
    /// type reset them to no command, zero position and a null name.
    /// </summary>
    void SetCountryWarFlagBtn(EnmCountryWarCommander eType, ENMWarCommandType eCmdType = ENMWarCommandType.ENM_WAR_COMMAND_NONE,  int iPosX = 0, int iPosZ = 0, string strCmderName = null)
    {

        WarBattleCmdInfo button = m_GoCountryWarCmdBtn.GetComponent<WarBattleCmdInfo>();
        if (null != button)
        {
            if (EnmCountryWarCommander.Cmd_Sys == eType)
            {
                button.eType = eType;
                button.eCmdType = ENMWarCommandType.ENM_WAR_COMMAND_NONE;
                button.iCmdPosX = 0;
                button.iCmdPosZ = 0;
                button.strCmderName = null;
            }
            else if (EnmCountryWarCommander.Cmd_Player == eType)
            {
                button.eType = eType;
                button.eCmdType = eCmdType;
                button.iCmdPosX = iPosX;
                button.iCmdPosZ = iPosZ;
                button.strCmderName = strCmderName;
            }
            else
            {
                button.eType = eType;
                button.eCmdType = ENMWarCommandType.ENM_WAR_COMMAND_NONE;
                button.iCmdPosX = 0;
                button.iCmdPosZ = 0;
                button.strCmderName = null;
            }
        }
    }

    /// <summary>
    /// 显示国战战场红蓝设置按钮
    /// </summary>
    void ShowCountryWarCmdSettingBtn()
    {
        ICountrySys pCountrySys = (ICountrySys)Framework.GameKernel.Get(EServiceType.CountrySys);
        ICmdSys pCmdSys = (ICmdSys)Framework.GameKernel.Get(EServiceType.CmdSys);

        m_GoCountryWarCmdSettingBtn.SetActive(false);
        if (null != pCountrySys && null != pCmdSys)
        {
            CountryWar pCountryWar = pCountrySys.GetCountryWar();
            if (null != pCountryWar)
            {
                if (pCountryWar.InCountryWarField() || pCountryWar.InAllyCountryWarMap())
                {
                    if (pCmdSys.IsCommander())
                    {
                        m_GoCountryWarCmdSettingBtn.SetActive(true);
                    }                 
                }
            }
        }
    }

    /// <summary>
    /// Runs every frame from Update and copies the props system's cooldown value for the pill's
    /// cooldown type straight into the mask's fillAmount.
    /// </summary>
    void AddBloodCDMaskHandle()
    {

        if (null != pSys && null != m_AddBloodProp)
        {
            m_imageAddBloodCDMask.fillAmount = pSys.GetCooldownInfoByType(m_AddBloodProp.CooldownType);
        }
    }

    public static FunclistUI_Stable GetFunclistUI()
    {
        return ms_Instance;
    }
    // 点击帮助
    public void OnClickHelpBtn()
    {
        IHelpSys pHelpSys = (IHelpSys)Framework.GameKernel.Get(EServiceType.HelpSys);
        if (null != pHelpSys)
        {
            pHelpSys.ShowHelpUI();
        }
    }

    public void OnClickPickActorBtn()
    {
        HeroPick.GetInstance().PickActorAround();
    }

    public void OnClickWarBtnToggle()
    {
        IUISys pUISys = Framework.GameKernel.Get<IUISys>(EServiceType.UISys);
        if (null != pUISys)
        {
            pUISys.ReqLoadUI(UIID.UIID_WarBattleEnteryUI);
        }
    }

    /// <summary>
    /// The red point is false when the war-button service is missing, so it is cleared instead of
    /// left as it was.
    /// </summary>
    public void OnRefreshWarBtnToggleRedPoint()
    {
        if (null != m_btnWarToggle)
        {
            bool bRedPoint = false;
            IWarBtnSys pWarBtnSys = Framework.GameKernel.Get<IWarBtnSys>(EServiceType.WarBtnSys);
            if (null != pWarBtnSys)
            {
                bRedPoint = pWarBtnSys.HasRedPoint();
            }
            CyteTia.UI_Utl.ShowRedPoint(m_btnWarToggle, bRedPoint);
        }
    }

    /// <summary>
    /// Effect and red point are only refreshed while the toggle is visible; when hidden they keep
    /// their last state.
    /// </summary>
    public void OnRefreshWarBtnToggleStatus()
    {
        IWarBtnSys pWarBtnSys = Framework.GameKernel.Get<IWarBtnSys>(EServiceType.WarBtnSys);
        if (null != pWarBtnSys)
        {
            bool bShow = pWarBtnSys.NeedShowWarToggleBtn();
            ShowBtnWarToggle(bShow);
            if (bShow)
            {
                if (null != m_btnWarToggleEffect)
                {
                    bool bShowEffect = pWarBtnSys.HasEffect();
                    m_btnWarToggleEffect.SetActive(bShowEffect);
                }

                if (null != m_btnWarToggle)
                {
                    bool bShowRedPoint = pWarBtnSys.HasRedPoint();
                    CyteTia.UI_Utl.ShowRedPoint(m_btnWarToggle, bShowRedPoint);
                }
            }
        }
    }

    /// <summary>
    /// customParam is the Image passed by ShowQuickUseItemBtn; on a load failure the error is
    /// logged and the image keeps its old state.
    /// </summary>
    private static void OnQuickUseItemSpriteResourceLoaded(Sprite sprite, string error, string resourcePath, object customParam)
    {
        if (null == sprite)
        {
            CyteTia.Debug.Error("加载" + resourcePath + "资源失败!! error=" + error);
            return;
        }

        Image pImage = (Image)customParam;
        if (null != pImage)
        {
            pImage.gameObject.SetActive(true);
            pImage.sprite = sprite;
        }
    }

    /// <summary>
    /// Static, and it finds the list through UISys instead of ms_Instance. It records the slot and
    /// sub-type before the icon finishes loading asynchronously, so the button can be used while
    /// the sprite is still pending.
    /// </summary>
    public static void ShowQuickUseItemBtn(GamePropsItem kProps, int iSlot)
    {
        if (null == kProps)
            return;

        IUISys pUISys = (IUISys)Framework.GameKernel.Get(EServiceType.UISys);
        if (null == pUISys)
            return;

        FunclistUI_Stable pFuncUI = pUISys.GetUI<FunclistUI_Stable>(UIID.UIID_FuncListUI);
        if (null == pFuncUI)
            return;

        pFuncUI.m_iQuickUsetItemSlot = iSlot;
        pFuncUI.m_eQuickUsetItemSubType = kProps.PropsSubType;
        if (null != pFuncUI.m_kQuickUseItemObj)
        {
            pFuncUI.m_kQuickUseItemObj.SetActive(true);
        }

        if (null != pFuncUI.m_kQuickUseItemName)
        {
            pFuncUI.m_kQuickUseItemName.text = kProps.PropsName;
        }

        if (null != pFuncUI.m_kQuickUseItemImg)
        {
            ISpriteManager pSpriteMgr = (ISpriteManager)Framework.GameKernel.Get(EServiceType.SpriteManager);
            if (null != pSpriteMgr)
            {
                pSpriteMgr.LoadSpriteAsync(kProps.PropsImgAtlasKey, OnQuickUseItemSpriteResourceLoaded, pFuncUI.m_kQuickUseItemImg);
            }
        }
    }

    public static void HideQuickUseItemBtn()
    {
        IUISys pUISys = (IUISys)Framework.GameKernel.Get(EServiceType.UISys);
        if (null == pUISys)
            return;

        FunclistUI_Stable pFuncUI = pUISys.GetUI<FunclistUI_Stable>(UIID.UIID_FuncListUI);
        if (null == pFuncUI)
            return;

        if (null != pFuncUI.m_kQuickUseItemObj)
        {
            pFuncUI.m_kQuickUseItemObj.SetActive(false);
        }
    }

    /// <summary>
    /// The button hides first. Wine and Xiyan wine go through their own check, which calls
    /// OnMessagboxConfirmQuickUse on confirmation; all other items are used at once.
    /// </summary>
    public void OnBtnQuickUseItem()
    {
        if (null != m_kQuickUseItemObj)
        {
            m_kQuickUseItemObj.SetActive(false);
        }

        if (m_iQuickUsetItemSlot >= 0)
        {
            if (m_eQuickUsetItemSubType == EnmPropsItemSubType.eItemPropsWine)
            {
                QunYingHui.CheckToUseWine(OnMessagboxConfirmQuickUse, null);
            }
            else if (m_eQuickUsetItemSubType == EnmPropsItemSubType.eItemPropsXiyanWine)
            {
                XiYanDrink.CheckToUseWine(OnMessagboxConfirmQuickUse, null);
            }
            else
            {
                OnMessagboxConfirmQuickUse(null);
            }
        }
    }

    private void OnMessagboxConfirmQuickUse(object para)
    {
        IGamePropsSys pPropsSystem = (IGamePropsSys)Framework.GameKernel.Get(EServiceType.GamePropsSys);
        if (null != pPropsSystem)
        {
            // The stored slot is cast to short and used against the props bag.
            pPropsSystem.OnReqUseItem(EnmBagType.BAG_TYPE_PROP, (short)m_iQuickUsetItemSlot, 0);
        }
    }

    // 检验是否可以强化血纹
    private void CheckBloodWenRedoint()
    {
        GamePropsSys pPropSys = Framework.Singleton<GamePropsSys>.Instance;
        BloodWen.canFosterBloodWen = pPropSys.CanFosterBloodWen();
        m_hasBloodWenUpdate = (BloodWen.canExchangeBloodWen || BloodWen.canFosterBloodWen != 0);
    }

    private void OnCanLearnSkillChangeEventHandler(bool bNewSkillToLearn)
    {
        m_hasNewSkillToLearn = bNewSkillToLearn;
        UpdateSkillBtnRedPoint();
    }

    private void OnBloodWenRedPointCheck(bool ret)
    {
        m_hasBloodWenUpdate = ret;
        UpdateSkillBtnRedPoint();
    }

    void _OnDestinyRedPointList(List<int> list)
    {
        m_hasNewDestinyToLearn = list.Count > 0;
        UpdateSkillBtnRedPoint();
    }

    //更新技能红点
    public void UpdateSkillBtnRedPoint()
    {
        IDestinySys pDestiySys = Framework.GameKernel.Get<IDestinySys>(EServiceType.DestinySys);
        if(null == pDestiySys)
        {
            return;
        }
        bool bUnLockDestiny = pDestiySys.IsUnLockLevel;

        if (bUnLockDestiny || m_hasNewSkillToLearn || m_hasNewDestinyToLearn || m_hasBloodWenUpdate)
        {
            CyteTia.UI_Utl.ShowRedPoint(m_SkillBtn, true);
        }
        else
        {
            CyteTia.UI_Utl.ShowRedPoint(m_SkillBtn, false);
        }
    }


    /// <summary>
    /// Bit mask of the reasons the activity red point is on; each eActivityBtnRedPointType value is
    /// used as a bit. Example: showing two types sets two bits; hiding one leaves the mask non-zero
    /// and the point on; hiding the other makes it 0 and clears the point. Hiding while the mask is
    /// already 0 does nothing.
    /// </summary>
    int m_iActivityBtnRedPointShowTypes = 0;
    public void ShowActivityBtnRedPoint(eActivityBtnRedPointType eType, bool bShow, int bShowEffect = -1)
    {
        int iType = (int)eType;

        if (bShow)
        {
            if (m_iActivityBtnRedPointShowTypes == 0)
            {
                CyteTia.UI_Utl.ShowRedPoint(m_ActivityBtn.gameObject, true);
            }

            m_iActivityBtnRedPointShowTypes |= iType;
        }
        else
        {
            if (m_iActivityBtnRedPointShowTypes != 0)
            {
                m_iActivityBtnRedPointShowTypes &= (~iType);
                if (m_iActivityBtnRedPointShowTypes == 0)
                {
                    CyteTia.UI_Utl.ShowRedPoint(m_ActivityBtn.gameObject, false);
                }
            }
        }
    }

    /// <summary>
    /// Builds a link from the configured template with four fields: the fixed gameID value, Base64
    /// of the UTF-8 text "openid,accessToken,appId,loginType", the zone ID and the hero GUID. The
    /// QQ case, which includes no platform, uses login type "1" and the QQ app ID; all others use
    /// "2" and the WeChat app ID.
    /// </summary>
    string XinYueUrl
    {
        get
        {
            string url = "https://apps.example/php/tgclub/v2/mobile_open/redirect?game_id={0}&opencode={1}&partition_id={2}&role_id={3}";
            url = Framework.Singleton<DataConfSys>.Instance.GetStringData((int)enmDateConf.eDataConf_XinYueRID);
            string gameID = "66";
            string strOpenId = ApolloManager.TDIR_OPEN_ID;
            string accessToken = string.Empty;
            string strAppId = ApolloManager.ApolloSdkInfo.ms_WXAppId;
            string loginType = "2";
            if (isLoginByQQ())
            {
                loginType = "1";
                strAppId = ApolloManager.ApolloSdkInfo.ms_QQAppId.ToString();
            }

            IBaseProtocalSys pProSys = Framework.GameKernel.Get<IBaseProtocalSys>(EServiceType.BaseProtocalSys);
            if (null != pProSys)
            {
                accessToken = pProSys.GetAccessToken();
            }

            string strOpenCode = string.Format("{0},{1},{2},{3}", strOpenId, accessToken, strAppId, loginType);
            string strAreaID = EnterGameData.m_ZoneId.ToString();
            string strRoleId = string.Empty;
            SceneActor pPlayer = ActorUtility.GetHeroSceneActor();
            if (null != pPlayer)
            {
                strRoleId = pPlayer.Attribute.GetUlongAttribute(AttributeType.GUID).ToString();
            }

            byte[] bs = Encoding.UTF8.GetBytes(strOpenCode);

            url = string.Format(url, gameID, System.Convert.ToBase64String(bs), strAreaID, strRoleId);
            CyteTia.Debug.Error("XinYue Debug:\n game_id:{0}\n openid: {1} \n appid: {2} \nlogintype: {3} \n partionid: {4}\n roleid：{5}", gameID, strOpenId, strAppId, loginType, strAreaID, strRoleId);

            return url;
        }
    }

    /// <summary>
    /// Stops every sub-menu tweener without completing it and hides all three panels at once, so no
    /// OnComplete callback reopens or hides a panel after the page switch that calls this.
    /// </summary>
    void DisableSubBtns()
    {
        if (m_extractTweener != null)
        {
            m_extractTweener.Kill(false);
        }
        if (m_foldTweener != null)
        {
            m_foldTweener.Kill(false);
        }
        if (m_timerOutTweener != null)
        {
            m_timerOutTweener.Kill(false);
        }
        m_SubCommunityBtnParent.SetActive(false);

        if (m_timerOutTweenerHuoDong != null)
        {
            m_timerOutTweenerHuoDong.Kill(false);
        }

        if (m_foldTweenerHuoDong != null)
        {
            m_foldTweenerHuoDong.Kill(false);
        }
        if (m_timerOutTweenerHuoDong != null)
        {
            m_timerOutTweenerHuoDong.Kill(false);
        }
        m_SubHuoDongBtnParent.SetActive(false);

        if (m_timerOutTweenerWish != null)
        {
            m_timerOutTweenerWish.Kill(false);
        }
        if (m_foldTweenerWish != null)
        {
            m_foldTweenerWish.Kill(false);
        }
        if (m_timerOutTweenerWish != null)
        {
            m_timerOutTweenerWish.Kill(false);
        }
        m_SubWishBtnParent.SetActive(false);
    }



    /// <summary>
    /// True for Wechat and QRWechat logins only.
    /// </summary>
    bool isLoginByWeixin()
    {
        return ((EnterGameData.m_ePlatForm == ApolloPlatform.Wechat || EnterGameData.m_ePlatForm == ApolloPlatform.QRWechat) && EnterGameData.m_ePlatForm != ApolloPlatform.None);
    }
    /// <summary>
    /// Also returns true for ApolloPlatform.None, so sessions with no platform are treated as QQ.
    /// </summary>
    bool isLoginByQQ()
    {
        return (EnterGameData.m_ePlatForm == ApolloPlatform.QQ || EnterGameData.m_ePlatForm == ApolloPlatform.QRQQ || EnterGameData.m_ePlatForm == ApolloPlatform.None);
    }

    /// <summary>
    /// Each group has a collapsed position (the plain names, with y = -41) and an expanded position
    /// (the Sub names, taken from the layout); the panels move between the two when they fold and
    /// unfold.
    /// </summary>
    Vector3 m_posCommunity;
    Vector3 m_posCommunitySub;
    Vector3 m_posWish;
    Vector3 m_posWishSub;
    Vector3 m_posHuoDong;
    Vector3 m_posHuoDongSub;

    /// <summary>
    /// Per group: the extract tweener grows the panel, the fold tweener shrinks it, and the
    /// timerOut tweener is a 10-second no-op tween whose completion auto-closes it.
    /// </summary>
    Tweener m_timerOutTweener;
    Tweener m_extractTweener;
    Tweener m_foldTweener;
    Tweener m_timerOutTweenerHuoDong;
    Tweener m_extractTweenerHuoDong;
    Tweener m_foldTweenerHuoDong;
    Tweener m_timerOutTweenerWish;
    Tweener m_extractTweenerWish;
    Tweener m_foldTweenerWish;

    /// <summary>
    /// Closes the community panel instantly, stops this group's tweens, then toggles. Folding moves
    /// to the collapsed position and scales to 0.1 over 0.4 s, then hides; unfolding starts at
    /// scale 0.1 at the collapsed spot and grows and moves to the expanded position. Only the scale
    /// tween is stored and carries the OnComplete.
    /// </summary>
    public void OnClickWish()
    {
        if(m_SubCommunityBtnParent.activeSelf)
        {
            m_SubCommunityBtnParent.gameObject.SetActive(false);
        }

        if (m_timerOutTweenerWish != null)
        {
            m_timerOutTweenerWish.Kill(false);
        }

        if (m_extractTweenerWish != null)
        {
            m_extractTweenerWish.Kill(false);
        }

        if (m_foldTweenerWish != null)
        {
            m_foldTweenerWish.Kill(false);
        }

        if (m_SubWishBtnParent.activeSelf)
        {
            m_SubWishBtnParent.transform.DOLocalMove(m_posWish, 0.4f);
            m_foldTweenerWish = m_SubWishBtnParent.transform.DOScale(0.1f, 0.4f);
            m_foldTweenerWish.OnComplete(OnFoldAniEndWish);
        }
        else
        {
            m_SubWishBtnParent.transform.localScale = new Vector3(0.1f, 0.1f, 0.1f);
            m_SubWishBtnParent.SetActive(true);
            m_SubWishBtnParent.transform.localPosition = m_posWish;
            m_extractTweenerWish = m_SubWishBtnParent.transform.DOScale(1.0f, 0.4f);
            m_SubWishBtnParent.transform.DOLocalMove(m_posWishSub, 0.4f);
            m_extractTweenerWish.OnComplete(OnExtractAniEndWish);

        }
    }

    void OnFoldAniEndWish()
    {
        m_SubWishBtnParent.SetActive(false);

    }

    /// <summary>
    /// Moves to the current x over 10 s, which changes nothing on screen and serves as a timer that
    /// hides the panel when it completes.
    /// </summary>
    void OnExtractAniEndWish()
    {
        m_timerOutTweenerWish = m_SubWishBtnParent.transform.DOLocalMoveX(m_SubWishBtnParent.transform.localPosition.x, 10.0f);
        m_timerOutTweenerWish.OnComplete(OnSubWishTimeout);
    }

    void OnSubWishTimeout()
    {
        m_SubWishBtnParent.SetActive(false);
    }

    /// <summary>
    /// Same fold and unfold as the wish group, but it does not close the other panels, and
    /// OnExtractAniEndHuoDong is empty, so this panel has no auto-close timer.
    /// </summary>
    public void OnClickHuoDong()
    {
        if (m_timerOutTweenerHuoDong != null)
        {
            m_timerOutTweenerHuoDong.Kill(false);
        }

        if (m_extractTweenerHuoDong != null)
        {
            m_extractTweenerHuoDong.Kill(false);
        }

        if (m_foldTweenerHuoDong != null)
        {
            m_foldTweenerHuoDong.Kill(false);
        }

        if (m_SubHuoDongBtnParent.activeSelf)
        {
            m_SubHuoDongBtnParent.transform.DOLocalMove(m_posHuoDong, 0.4f);
            m_foldTweenerHuoDong = m_SubHuoDongBtnParent.transform.DOScale(0.1f, 0.4f);
            m_foldTweenerHuoDong.OnComplete(OnFoldAniEndHuoDong);
        }
        else
        {
            m_SubHuoDongBtnParent.transform.localScale = new Vector3(0.1f, 0.1f, 0.1f);
            m_SubHuoDongBtnParent.SetActive(true);
            m_SubHuoDongBtnParent.transform.localPosition = m_posHuoDong;
            m_extractTweenerHuoDong = m_SubHuoDongBtnParent.transform.DOScale(1.0f, 0.4f);
            m_SubHuoDongBtnParent.transform.DOLocalMove(m_posHuoDongSub, 0.4f);
            m_extractTweenerHuoDong.OnComplete(OnExtractAniEndHuoDong);

        }
    }

    void OnFoldAniEndHuoDong()
    {
        m_SubHuoDongBtnParent.SetActive(false);

    }

    void OnExtractAniEndHuoDong()
    {
    }

    /// <summary>
    /// Since OnClickHuoDong toggles, this folds the panel when it is open and would unfold it when
    /// it is closed.
    /// </summary>
    void OnSubHuoDongTimeout()
    {
        OnClickHuoDong();
    }

    /// <summary>
    /// The activity button shows a red point only if some entry is true and its key is an active
    /// activity. Example: {4: true, 6: false} with activity 4 inactive gives no red point. Without
    /// the act-control service the red point is left unchanged.
    /// </summary>
    public void UpdateHuoDongRedPoint()
    {
        IActCtrlSys pActCtrl = Framework.GameKernel.Get<IActCtrlSys>(EServiceType.AddBloodSys);
        if (null != pActCtrl)
        {
            bool bRedPoint = false;
            foreach (var item in m_dicHuoDongRP)
            {
                int actId = item.Key;
                bool bActRedPoint = item.Value;

                if (bActRedPoint && pActCtrl.isActActive(actId))
                {
                    bRedPoint = true;
                    break;
                }
            }
            CyteTia.UI_Utl.ShowRedPoint(m_btnHuoDong, bRedPoint);
        }
    }

    /// <summary>
    /// Any true entry lights the community button; an empty dictionary clears it.
    /// </summary>
    public void UpdateCommunityRedPoint()
    {
        bool bRedPoint = false;
        foreach (var item in m_dicCommunityRP.Values)
        {
            if(item)
            {
                bRedPoint = true;
            }
        }
        CyteTia.UI_Utl.ShowRedPoint(m_btnCommunity, bRedPoint);
    }

    public void UpdateWishRedPoint()
    {
        bool bRedPoint = false;
        foreach (var item in m_dicWishRP.Values)
        {
            if(item)
            {
                bRedPoint = true;
            }
        }
        CyteTia.UI_Utl.ShowRedPoint(m_btnWish, bRedPoint);
    }


    /// <summary>
    /// Mirror of OnClickWish for the community group: it closes the wish panel instantly, then
    /// folds or unfolds with the same 0.4 s tweens and starts the 10-second auto-close after
    /// unfolding.
    /// </summary>
    public void OnClickCommunity()
    {
        if(m_SubWishBtnParent.activeSelf)
        {
            m_SubWishBtnParent.transform.gameObject.SetActive(false);
        }

        if (m_extractTweener != null)
        {
            m_extractTweener.Kill(false);
        }

        if (m_foldTweener != null)
        {
            m_foldTweener.Kill(false);
        }

        if (m_timerOutTweener != null)
        {
            m_timerOutTweener.Kill(false);
        }

        if (m_SubCommunityBtnParent.activeSelf)
        {
            m_SubCommunityBtnParent.transform.DOLocalMove(m_posCommunity, 0.4f);
            m_foldTweener = m_SubCommunityBtnParent.transform.DOScale(0.1f, 0.4f);
            m_foldTweener.OnComplete(OnFoldAniEnd);
        }
        else
        {
            m_SubCommunityBtnParent.transform.localScale = new Vector3(0.1f, 0.1f, 0.1f);
            m_SubCommunityBtnParent.SetActive(true);
            m_SubCommunityBtnParent.transform.localPosition = m_posCommunity;
            m_extractTweener = m_SubCommunityBtnParent.transform.DOScale(1.0f, 0.4f);
            m_SubCommunityBtnParent.transform.DOLocalMove(m_posCommunitySub, 0.4f);
            m_extractTweener.OnComplete(OnExtractAniEnd);
        }
    }

    void OnFoldAniEnd()
    {
        m_SubCommunityBtnParent.SetActive(false);
    }

    void OnExtractAniEnd()
    {
        m_timerOutTweener = m_SubCommunityBtnParent.transform.DOLocalMoveX(m_SubCommunityBtnParent.transform.localPosition.x, 10.0f);
        m_timerOutTweener.OnComplete(OnSubCommunityTimeout);
    }

    void OnSubCommunityTimeout()
    {
        m_SubCommunityBtnParent.SetActive(false);
    }

    /// <summary>
    /// Kill(false) stops the auto-close timer without completing it, so OnSubCommunityTimeout never
    /// runs and the panel stays open while the browser opens, until the player toggles it or
    /// DisableSubBtns hides it. The other link handlers below do the same.
    /// </summary>
    public void OnClickForum()
    {
        if (m_timerOutTweener != null)
        {
            m_timerOutTweener.Kill(false);
        }

        SysUtl.OpenUrl(Framework.Singleton<DataConfSys>.Instance.GetStringData((int)enmDateConf.eDataConf_PlayerForumURL));
    }

    public void OnClickCustomerHelp()
    {
        if (m_timerOutTweener != null)
        {
            m_timerOutTweener.Kill(false);
        }

        string url = Framework.Singleton<DataConfSys>.Instance.GetStringData((int)enmDateConf.eDataConf_CustomerHelp);
        SysUtl.OpenUrl(url);
    }

    public void OnClickWeixinquan()
    {
        if (m_timerOutTweener != null)
        {
            m_timerOutTweener.Kill(false);
        }
        SysUtl.OpenUrl(Framework.Singleton<DataConfSys>.Instance.GetStringData((int)enmDateConf.eDataConf_WeiXinQunURL));
    }

    public void OnClickQQTribe()
    {
        if (m_timerOutTweener != null)
        {
            m_timerOutTweener.Kill(false);
        }
        SysUtl.OpenUrl(Framework.Singleton<DataConfSys>.Instance.GetStringData((int)enmDateConf.eDataConf_QQZoneURL));
    }

    public void OnClickGuanWang()
    {
        if (m_timerOutTweener != null)
        {
            m_timerOutTweener.Kill(false);
        }

        string strAreaID = EnterGameData.m_ZoneId.ToString();
        string strRoleId = string.Empty;
        SceneActor pPlayer = ActorUtility.GetHeroSceneActor();
        if (null != pPlayer)
        {
            strRoleId = pPlayer.Attribute.GetUlongAttribute(AttributeType.GUID).ToString();
        }

        string url = Framework.Singleton<DataConfSys>.Instance.GetStringData((int)enmDateConf.eDataConf_PlayerGuanWangURL);

        // Appends the query to the configured base. Example: base B, zone 12 and role 345 give
        // "B?partition=12&roleid=345"; with no hero the roleid value is empty.
        url = string.Format("{0}?partition={1}&roleid={2}", url, strAreaID, strRoleId);

        SysUtl.OpenUrl(url);
    }

    public void OnClickXinYue()
    {
        if (m_timerOutTweener != null)
        {
            m_timerOutTweener.Kill(false);
        }

        SysUtl.OpenUrlWithAllInfo_TW(Framework.Singleton<DataConfSys>.Instance.GetStringData((int)enmDateConf.eDataConf_MeetingURL));
    }

    public void OnClickYLTips()
    {
        if (m_timerOutTweener != null)
        {
            m_timerOutTweener.Kill(false);
        }

        if (Framework.Singleton<HelpSys>.Instance != null)
        {
            Framework.Singleton<HelpSys>.Instance.ShowHelpUI();
        }
    }

    public void OnClickYuHuaYuan()
    {
        if (m_timerOutTweener != null)
        {
            m_timerOutTweener.Kill(false);
        }

        QGameKitSys pToolkit = Framework.GameKernel.Get<QGameKitSys>(EServiceType.QGameKitSys);
        QGameKitSys.EnterLiveHallInGameDirectly();
    }

    /// <summary>
    /// The refresh waits one frame and only starts when the object is active in the hierarchy; on
    /// an inactive list no refresh is scheduled.
    /// </summary>
    public void DelayShowFunclistByStatus()
    {
        if (this.gameObject.activeInHierarchy)
        {
            StartCoroutine(DelayShow());
        }
    }

    IEnumerator DelayShow()
    {
        yield return null;
        ShowFuncListByStatus();
    }

    /// <summary>
    /// Enables only the first content type that can show and disables every other one, including
    /// later showable ones. Example: types 2 and 7 both pass, so 2 is enabled, 7 disabled, and page
    /// 3 shown; with none passing, the list goes to RestoredPage.
    /// </summary>
    public void ShowFuncListByStatus()
    {
        bool bFind = false;
        for (int i = 1; i < m_iMaxPageContentCount; i++)
        {
            if (CanShow(i) && !bFind)
            {
                bFind = true;
                EnablePageContent(i, true);
            }
            else
            {
                EnablePageContent(i, false);
            }
        }

        if (!bFind)
        {
            SwitchToPage(RestoredPage);
        }
        else
        {
            SwitchToPage(3);
        }
    }

    public void ShowFunclist()
    {
        ShowFuncListByStatus();
    }

    /// <summary>
    /// Hiding means moving to page 3, the battle-content page, not deactivating the object.
    /// </summary>
    public void HideFunclist()
    {
        SwitchToPage(3);
    }

    /// <summary>
    /// No-op if the page is already active. PageCtrlSys is notified and RestoredPage updated before
    /// the index check, so an out-of-range index changes no visuals. The stored page only takes 1
    /// or 2, so moving to 0 or 3 keeps the old stored value.
    /// </summary>
    public void SwitchToPage(int index)
    {
        if (CurActivePage == index)
            return;

        IPageCtrlSys pPage = Framework.GameKernel.Get<IPageCtrlSys>(EServiceType.PageCtrlSys);
        if (null != pPage)
        {
            pPage.TriggerPageChange(index);
        }

        RestoredPage = index;
        if (index >= 0 && index < m_pageGroups.Length && m_pageGroups[index] != null && index < MAX_PAGES)
        {
            for (int i = 0; i < m_pageGroups.Length; i++)
            {
                if (index == i)
                {
                    m_pageGroups[i].alpha = 1.0f;
                    m_pageGroups[i].blocksRaycasts = true;
                    m_pageGroups[i].interactable = true;
                    m_SwitchCounted = 0.0f;

                    if (m_PageSwithImg != null && GetPageSprite(index) != null)
                    {
                        m_PageSwithImg.sprite = GetPageSprite(index);
                    }

                }
                else
                {
                    m_pageGroups[i].alpha = 0f;
                    m_pageGroups[i].blocksRaycasts = false;
                    m_pageGroups[i].interactable = false;
                }
            }

            // The hide button's red point reflects red points on the pages other than the one now
            // shown.
            if (IsOtherPageHasRedPoint(index))
            {
                CyteTia.UI_Utl.ShowRedPoint(m_objHideBtn, true);
            }
            else
            {
                CyteTia.UI_Utl.ShowRedPoint(m_objHideBtn, false);
            }
        }

    }

    /// <summary>
    /// Needs at least MAX_PAGES groups with the last one set; the object is parented to page 3 with
    /// its local transform kept, then given unit scale and z = 0 before a delayed content refresh.
    /// </summary>
    public void AttachToFuncList(GameObject obj)
    {
        if (null == obj || null == m_pageGroups || m_pageGroups.Length < MAX_PAGES || m_pageGroups[MAX_PAGES - 1] == null)
            return;

        obj.transform.SetParent(m_pageGroups[MAX_PAGES-1].transform, false);
        obj.transform.localScale = Vector3.one;
        obj.transform.localPosition = new Vector3(obj.transform.localPosition.x, obj.transform.localPosition.y, 0);

        DelayShowFunclistByStatus();
    }

    /// <summary>
    /// Decides whether content type iType has something to show: the fixed cases ask their war,
    /// dungeon or UI state, and every type not listed is asked of Lua. A missing service gives
    /// false.
    /// </summary>
    public bool CanShow(int iType)
    {
        bool bRet = false;
        switch (iType)
        {
            case 3://城战
                {
                    ICityWarMgr pCityWarMgr = Framework.GameKernel.Get<ICityWarMgr>(EServiceType.CityWarMgr);

                    if (null != pCityWarMgr)
                    {
                        bRet = pCityWarMgr.bIsInCityWar && pCityWarMgr.isInCityWarMap;
                    }
                }
                break;
            case 2://国战
                {
                    ICountrySys pCountrySys = Framework.GameKernel.Get<ICountrySys>(EServiceType.CountrySys);

                    if (null != pCountrySys)
                    {

                        CountryWar pCountryWar = pCountrySys.GetCountryWar();

                        if (null != pCountryWar)
                        {
                            bRet = (pCountryWar.InAttendingAllyCountryWar() || pCountryWar.InAttendingCountryWar());
                        }
                    }
                }
                break;

            // True only when the current dungeon ID equals the fixed value compared below; a
            // missing dungeon manager gives false.
            case 6://假国战(演练)副本
                {
                    IDungeonManager pDungeonMgr = (IDungeonManager)Framework.GameKernel.Get(EServiceType.DungeonManager);
                    if(null != pDungeonMgr)
                    {
                        uint iDungeonID = pDungeonMgr.GetDungeonID();
                        if(iDungeonID == 23)
                        {
                            bRet = true;
                        }
                        else
                        {
                            bRet = false;
                        }
                    }
                    break;
                }
            case 1://皇上战
                {
                    IEmperorSys pEmperor = Framework.GameKernel.Get<IEmperorSys>(EServiceType.EmperorSys);
                    if (null != pEmperor)
                        bRet = pEmperor.isInEmperorWar;
                }
                break;
            case 4://庄园副本
                {
                    bRet =  m_bInFamilyManorDungeon;
                }
                break;
            case 5://经文副本
                {
                    bRet = SnatchBookUI.m_SnatchBookGuideOpen;
                }
                break;
            // Showable whenever the savage-assault guide UI instance exists.
            case 8://萨满突袭
                {
                    SavageAssaultWarGuideUI savageAssaultWarGuideUI = SavageAssaultWarGuideUI.GetSavageAssaultWarGuideUI();
                    if(null != savageAssaultWarGuideUI)
                    {
                        bRet = true;
                    }
                }
                break;
            case 7://家族PK
                {
                    IFamilyPKSys pTmpSys = Framework.GameKernel.Get<IFamilyPKSys>(EServiceType.FamilyPKSys);
                    if(null != pTmpSys)
                    {
                        bRet = pTmpSys.isInFamilyPK;
                    }
                }
                break;
            case 9://占旗战
                {
                    TaiChangMgr mTaiChangMgr = TaiChangMgr.GetTaiChangMgr();
                    if(null != mTaiChangMgr)
                    {
                        bRet = mTaiChangMgr.inAttackStat;
                    }
                }
                break;
            case 10://防御战
                {
                    TaiChangMgr mTaiChangMgr = TaiChangMgr.GetTaiChangMgr();
                    if(null != mTaiChangMgr)
                    {
                        bRet = mTaiChangMgr.inDefenseStat;
                    }
                }
                break;
            default:
                {
                    if(LuaScriptMgr.Instance != null)
                    {
                        bRet = LuaScriptMgr.Instance.InvokeFunc<bool, UIID, String, int>("YlmLuaUIMgr.CallUIFunc", false, UIID.UIID_FuncListUI, "CanShowPageContent", iType);
                    }
                }
                break;
        }

        return bRet;
    }

    /// <summary>
    /// Returns the object that EnablePageContent toggles for a type; types 2 and 3 are two panels
    /// of the same WarBattleGuide UI. Returns null when the UISys singleton is missing, and asks
    /// Lua for unknown types.
    /// </summary>
    public GameObject GetPageContentUIBy(int iType)
    {
        if (null == Framework.Singleton<UISys>.Instance)
            return null;

        GameObject pUI = null;

        switch (iType)
        {
            case 3:
                {
                    GameObject pWarUIObj = Framework.Singleton<UISys>.Instance.GetUI(UIID.UIID_WarBattleGuide);
                    if (null != pWarUIObj)
                    {
                        WarBattleGuide pWarBattleGuide = pWarUIObj.GetComponent<WarBattleGuide>();
                        if (null != pWarBattleGuide)
                        {
                            pUI = pWarBattleGuide.CityWarPanel;
                        }
                    }
                }
                break;
            case 2:
                {
                    GameObject pWarUIObj = Framework.Singleton<UISys>.Instance.GetUI(UIID.UIID_WarBattleGuide);
                    if (null != pWarUIObj)
                    {
                        WarBattleGuide pWarBattleGuide = pWarUIObj.GetComponent<WarBattleGuide>();
                        if (null != pWarBattleGuide)
                        {
                            pUI = pWarBattleGuide.CountryWarPanel;
                        }
                    }
                }
                break;
            case 8:
                pUI = Framework.Singleton<UISys>.Instance.GetUI(UIID.UIID_SA_SavageAssaultWarGuideUI);
                break;
            case 6:
                pUI = Framework.Singleton<UISys>.Instance.GetUI(UIID.UIID_FakeWarBattleGuide);
                break;

            case 1:
                pUI = Framework.Singleton<UISys>.Instance.GetUI(UIID.UIID_EMPEROR_BATTLE_STATUS);
                break;

            case 4:     //庄园副本
                pUI = Framework.Singleton<UISys>.Instance.GetUI(UIID.UIID_FamilyBuildingGuideUI);
                break;

            case 5:     //经文
                pUI = Framework.Singleton<UISys>.Instance.GetUI(UIID.UIID_SnatchBookGuideUI);
                break;
            case 7:
                pUI = Framework.Singleton<UISys>.Instance.GetUI(UIID.UIID_FamilyPKScorePanel);
                break;
            case 9://占旗战
                {
                    IUISys pUISys = Framework.GameKernel.Get<IUISys>(EServiceType.UISys);
                    if(null != pUISys)
                    {
                        pUI = pUISys.GetUI(UIID.UIID_CutFlagBattlePanelAttack);
                    }
                }
                break;
            case 10://防御战
                {
                    IUISys pUISys = Framework.GameKernel.Get<IUISys>(EServiceType.UISys);
                    if(null != pUISys)
                    {
                        pUI = pUISys.GetUI(UIID.UIID_CutFlagBattlePanelDefense);
                    }
                }
                break;
            default:
                {
                    if(LuaScriptMgr.Instance != null)
                    {
                        pUI = LuaScriptMgr.Instance.InvokeFunc<GameObject, UIID, String, int>("YlmLuaUIMgr.CallUIFunc", false, UIID.UIID_FuncListUI, "GetPageContentUIBy", iType);
                    }
                }
                break;
        }

        return pUI;
    }

    /// <summary>
    /// For types 2 to 4 and 6 to 10, an existing object is toggled and a missing one is not
    /// created. Type 1 opens the emperor battle-status UI when enabling with none present. Type 5
    /// loads the snatch-book UI when needed; other types go to Lua.
    /// </summary>
    public void EnablePageContent(int iType, bool isEnable)
    {
        switch (iType)
        {
            case 2:
            case 3:
            case 4:
            case 6:
            case 7:
            case 8:
            case 9:
            case 10:
                {
                    GameObject pWarUI = GetPageContentUIBy(iType);
                    if (null != pWarUI)
                    {
                        pWarUI.SetActive(isEnable);
                    }
                }
                break;

            case 1:
            {
                GameObject pUIObj = GetPageContentUIBy(iType);
                if (null != pUIObj)
                {
                    pUIObj.SetActive(isEnable);
                }
                else
                {
                    if (isEnable)
                    {
                        IEmperorSys pEmperor = Framework.GameKernel.Get<IEmperorSys>(EServiceType.EmperorSys);
                        if(null != pEmperor)
                            pEmperor.OpenBattleStatusUI();
                    }
                }
            }
                break;
            case 5://经文副本
                    // ShowSnatchBookGuide writes SnatchBookUI.m_SnatchBookGuideOpen, which
                    // CanShow(5) reads, so disabling type 5 also makes CanShow(5) false until
                    // something sets the flag again.
                    GameObject obj = Framework.Singleton<UISys>.Instance.GetUI(UIID.UIID_SnatchBookGuideUI);
                    if (null != obj)
                    {
                        ShowSnatchBookGuide(isEnable);
                    }
                    else
                    {
                        if (isEnable)
                        {
                            SnatchBookUI.ShowSnarchBookUI();
    
                            ShowSnatchBookGuide(isEnable);
                        }
                    }
                break;
            default:
                {
                    if(LuaScriptMgr.Instance != null)
                    {
                        LuaScriptMgr.Instance.InvokeFuncEx<UIID, String, int, bool>("YlmLuaUIMgr.CallUIFunc", false, UIID.UIID_FuncListUI, "EnablePageContent", iType, isEnable);
                    }
                }
                break;
        }
    }

    /// <summary>
    /// Closes the sub-menus and steps through pages 1 → 2 → 0 → 3 (only when page 3 has content,
    /// else 1) → 1; no active page also goes to 1.
    /// </summary>
    public void OnClickSwitchFuncList()
    {
        DisableSubBtns();

        if (CurActivePage < 0)
        {
            SwitchToPage(1);
        }
        else if (CurActivePage == 0)
        {
            if (IsPage3HasContent)
            {
                SwitchToPage(3);
            }
            else
            {
                SwitchToPage(1);
            }
        }
        else if (CurActivePage == 1)
        {
            SwitchToPage(2);
        }
        else if (CurActivePage == 2)
        {
            SwitchToPage(0);
        }
        else if (CurActivePage == 3)
        {
            SwitchToPage(1);
        }
        else
        {
            SwitchToPage(1);
        }
    }

    /// <summary>
    /// Red points are checked only on the pages a player on iCurPage can move to: 0 checks 1, 2 and
    /// 3; 1 checks 2; 2 checks 1; 3 checks 2 and 1. With fewer than MAX_PAGES pages it logs and
    /// returns false.
    /// </summary>
    public bool IsOtherPageHasRedPoint(int iCurPage)
    {
        if (m_pages.Length < MAX_PAGES)
        {
            CyteTia.Debug.Error("页数 应该是{0}页！", MAX_PAGES);
            return false;
        }

        bool bRedPoint = false;
        switch (iCurPage)
        {
            case 0:
                Transform[] t = { m_pages[1].transform.FindChild("GridLayout"), m_pages[2].transform.FindChild("GridLayout"), m_pages[3].transform.FindChild("GridLayout") };
                foreach (Transform tr in t)
                {
                    if (null != tr)
                    {
                        // GetComponentInChildren returns only the first setter found under the
                        // grid, so a red point on any later setter in that grid is not seen.
                        CyteTia.YLRedPointSetter pSetter = tr.GetComponentInChildren<CyteTia.YLRedPointSetter>();
                        if (null != pSetter)
                        {
                            if (pSetter.isOn)
                            {
                                bRedPoint = true;
                                break;
                            }
                        }
                    }
                }

                break;
            case 1:
                Transform[] t1 = { m_pages[2].transform.FindChild("GridLayout") };
                foreach (Transform tr in t1)
                {
                    if (null != tr)
                    {
                        CyteTia.YLRedPointSetter pSetter = tr.GetComponentInChildren<CyteTia.YLRedPointSetter>();
                        if (null != pSetter)
                        {
                            if (pSetter.isOn)
                            {
                                bRedPoint = true;
                                break;
                            }
                        }
                    }
                }
                break;
            case 2:
                Transform[] t2 = { m_pages[1].transform.FindChild("GridLayout") };
                foreach (Transform tr in t2)
                {
                    if (null != tr)
                    {
                        CyteTia.YLRedPointSetter pSetter = tr.GetComponentInChildren<CyteTia.YLRedPointSetter>();
                        if (null != pSetter)
                        {
                            if (pSetter.isOn)
                            {
                                bRedPoint = true;
                                break;
                            }
                        }
                    }
                }
                break;
            case 3:
                Transform[] t3 = { m_pages[2].transform.FindChild("GridLayout"), m_pages[1].transform.FindChild("GridLayout") };
                foreach (Transform tr in t3)
                {
                    if (null != tr)
                    {
                        CyteTia.YLRedPointSetter pSetter = tr.GetComponentInChildren<CyteTia.YLRedPointSetter>();
                        if (null != pSetter)
                        {
                            if (pSetter.isOn)
                            {
                                bRedPoint = true;
                                break;
                            }
                        }
                    }
                }
                break;
            default:
                break;
        }

        return bRedPoint;
    }

    /// <summary>
    /// Toggles the snatch-book layout and the static open flag together; nothing happens when the
    /// UI is not loaded.
    /// </summary>
    public void ShowSnatchBookGuide(bool bVal)
    {
        IUISys pUISys = Framework.GameKernel.Get<IUISys>(EServiceType.UISys);
        GameObject pObj = pUISys.GetUI(UIID.UIID_SnatchBookGuideUI);
        if (pObj != null)
        {
            SnatchBookUI psUI = pObj.GetComponent<SnatchBookUI>();
            psUI.m_Layout.gameObject.SetActive(bVal);
            SnatchBookUI.m_SnatchBookGuideOpen = bVal;
        }
    }

    /// <summary>
    /// Getter reads "FunclistPage" and turns a missing or 0 value into 1, as it does when
    /// LocalSettings is absent. Setter stores only 1 or 2 (value &gt; 0 and &lt; MAX_PAGES-1), so
    /// pages 0 and 3 are never remembered.
    /// </summary>
    int RestoredPage
    {
        get 
        {
            int iPage = 1;
            if (null != LocalSettings.Instance)
            {
                iPage = LocalSettings.Instance.GetInt("FunclistPage", 0);
            }

            if (iPage == 0)// 默认显示2页
            {
                iPage = 1;
            }

            return iPage;
        }
        set
        {
            if (null != LocalSettings.Instance)
            {
                if (value > 0 && value < MAX_PAGES - 1)
                {
                    LocalSettings.Instance.SetInt("FunclistPage", value);
                }
            }
        }
    }

    /// <summary>
    /// Null for an index outside 0 to MAX_PAGES-1 or past the end of m_PageImgs.
    /// </summary>
    Sprite GetPageSprite(int index)
    {
        if (index < 0 || index >= MAX_PAGES)
            return null;

        if (m_PageImgs == null || m_PageImgs.Length <= index)
            return null;

        return m_PageImgs[index];
    }

    /// <summary>
    /// Positive pages are offered to RestoredPage, which keeps only 1 and 2, and the auto-switch
    /// count restarts.
    /// </summary>
    void _OnPageChange(int page)
    {
        if (page > 0)
        {
            RestoredPage = page;
            m_SwitchCounted = 0.0f;
        }
    }

    void OnApplicationPause(bool pauseState)
    {
        // Only on resume, not on pause, any running story is skipped.
        if (!pauseState && null != Framework.Singleton<StorySys>.Instance)
        {
            Framework.Singleton<StorySys>.Instance.OnSkipStory();
        }
    }

    /// <summary>
    /// Sets the mail notice unless the friend UI is open on its mail tab, where the player already
    /// sees new mail.
    /// </summary>
    void OnNewMailNotify(ulong ullMailID)
    {
        IUISys pUISys = (IUISys)Framework.GameKernel.Get(EServiceType.UISys);
        GameObject pFriendUIObj = pUISys.GetUI(UIID.UIID_FriendUI);
        FriendUI pFriendUl = null;
        if (null != pFriendUIObj)
        {
            pFriendUl = pFriendUIObj.GetComponent<FriendUI>();
        }

        if (null == pFriendUIObj || null == pFriendUl || pFriendUl.m_TogEmail.isOn ==false)
        {
            if (null != kNewMessageNotify)
            {
                kNewMessageNotify.NotifyType = NewMessageNotify.EnmNotifyType.NewMail;
            }
        }
    }

    /// <summary>
    /// Ignores the hero's own messages and offline friend messages, and does not notify while the
    /// friend UI shows its recent-chat tab.
    /// </summary>
    void OnNotifyPrivateChatEvent(ChatContentInfo kInfo)
    {
        IActorManager pActorMgr = Framework.GameKernel.Get<IActorManager>(EServiceType.ActorManager);
        IUISys pUISys = (IUISys)Framework.GameKernel.Get(EServiceType.UISys);
        if (null != pActorMgr && null != pUISys && null != kInfo)
        {
            SceneActor pPlayer = pActorMgr.GetHero();
            GameObject pFriendUIObj = pUISys.GetUI(UIID.UIID_FriendUI);

            if (null != pPlayer)
            {
                ulong ullRoleID = pPlayer.Attribute.GetUlongAttribute(AttributeType.GUID);

                if (ullRoleID != kInfo.SpeakerRoleID && null != kNewMessageNotify )
                {
                    FriendUI pFriendUl = null;
                    if (null != pFriendUIObj)
                    {
                        pFriendUl = pFriendUIObj.GetComponent<FriendUI>();
                    }


                    if (null == pFriendUIObj || null == pFriendUl || pFriendUl.m_TogLately.isOn ==false)
                    {

                        if (kInfo.SpeakType != CyteTia.EnmChatSpeakType.eChatSpeakType_FriendOfflineMsg)
                        {
                            kNewMessageNotify.NotifyType = NewMessageNotify.EnmNotifyType.NewPrivateMessage;
                        }


                    }
                }
            }
        }
    }

    /// <summary>
    /// Leaving the QunYing map hides the assistant widget; HP tracking stops separately in
    /// OnAssistLeaveMapHandler.
    /// </summary>
    void OnLeaveQunYingMapHandler()
    {
        if (null != m_AssitantObj)
        {
            m_AssitantObj.SetActive(false);
        }
    }

    /// <summary>
    /// Shows the widget and hides the icon until the async load completes, sets the frame from the
    /// assistant's quality, and starts the HP bar. Example: 750 HP of 1000 gives a fill of 0.75.
    /// The HP handler registered here is removed by OnAssistLeaveMapHandler.
    /// </summary>
    void OnAssistEnterMapHandler(SceneActor kAssistActor)
    {
        if (null != m_AssitantObj)
            m_AssitantObj.SetActive(true);

        if (null != m_AssitantIconImg)
        {
            m_AssitantIconImg.gameObject.SetActive(false);

            if (null != Framework.Singleton<AssistantSys>.Instance)
            {
                AssistantBaseInfoConf mInfoConf = Framework.Singleton<AssistantSys>.Instance.GetAssistantBaseConf(Framework.Singleton<AssistantSys>.Instance.CurFightAssistantID);
                if (null != mInfoConf)
                {
                    string strIconAtlas = Framework.Singleton<AssistantSys>.Instance.GetAssistantBaseConfStringTable(mInfoConf.IconName);
                    if (!string.IsNullOrEmpty(strIconAtlas))
                    {
                        ISpriteManager pSpriteMgr = Framework.GameKernel.Get<ISpriteManager>(EServiceType.SpriteManager);
                        if (null != pSpriteMgr)
                            pSpriteMgr.LoadSpriteAsync(strIconAtlas, OnAssistantIconLoaded, null);
                    }

                    if (null != m_AssistantIconFrame)
                    {
                        m_AssistantIconFrame.sprite = CyteTia.UI_Utl.GetFrameSpriteByColor((EnmColorQuality)mInfoConf.AssistantQuality);
                    }
                }
            }
        }

        if(null != m_AssitantBloodImg && null != kAssistActor)
        {
            long lHpValue = kAssistActor.Attribute.GetLongAttribute((int)EnmActorServerAttribute.ENM_HP);
            m_CurAssitantMaxHp = kAssistActor.Attribute.GetLongAttribute((int)EnmActorServerAttribute.ENM_MAX_HP);

            m_AssitantBloodImg.fillAmount = (float)lHpValue / (float)m_CurAssitantMaxHp;
            kAssistActor.Attribute.OnModifyLongAttributeEvent.RegisterHandler(OnAssistantHpValueChange);
        }
    }

    void OnAssistLeaveMapHandler(SceneActor kAssistActor)
    {
        if (null != kAssistActor)
        {
            kAssistActor.Attribute.OnModifyLongAttributeEvent.UnregisterHandler(OnAssistantHpValueChange);
        }
    }

    /// <summary>
    /// Any non-null error leaves the icon hidden, as set when the assistant entered the map.
    /// </summary>
    void OnAssistantIconLoaded(Sprite sprite, string error, string resourcePath, object customParam)
    {
        if (null != error)
            return;

        if (null != m_AssitantIconImg)
        {
            m_AssitantIconImg.gameObject.SetActive(true);
            m_AssitantIconImg.sprite = sprite;
        }
    }

    /// <summary>
    /// Uses the max HP captured on map entry, so the bar does not follow later max-HP changes; with
    /// that value at zero the update is skipped.
    /// </summary>
    void OnAssistantHpValueChange(int iAttrType, Int64 iOldValue, Int64 iNewValue)
    {
        if(iAttrType == MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_LL_HP && null != m_AssitantBloodImg && m_CurAssitantMaxHp > 0)
        {
            m_AssitantBloodImg.fillAmount = (float)iNewValue / (float)m_CurAssitantMaxHp;
        }
    }

    /// <summary>
    /// Pressing shows the tips UI anchored to the assistant widget, and OnAssistantBtnPointerUp
    /// destroys it on release, so the tips only last while the button is held.
    /// </summary>
    public void OnAssistantBtnPointerDown()
    {
        IUISys pUISys = Framework.GameKernel.Get<IUISys>(EServiceType.UISys);
        if (null != pUISys)
        {
            pUISys.ReqLoadUI(UIID.UIID_QunYingAssistantTipsUI, OnQunYingAssistantTipsUILoaded);
        }
    }

    void OnQunYingAssistantTipsUILoaded(object para, GameObject go)
    {
        if (null == go)
            return;

        QunYingAssistantTipsUI pQunYingAssistantTipsUI = go.GetComponent<QunYingAssistantTipsUI>();
        if (null != pQunYingAssistantTipsUI)
        {
            pQunYingAssistantTipsUI.SetAnchor(m_AssitantObj);
        }
    }

    public void OnAssistantBtnPointerUp()
    {
        IUISys pUISys = Framework.GameKernel.Get<IUISys>(EServiceType.UISys);
        if (null != pUISys)
        {
            pUISys.DestroyUI(UIID.UIID_QunYingAssistantTipsUI);
        }
    }
}
