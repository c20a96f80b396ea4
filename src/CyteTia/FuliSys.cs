/*
 * Holds the client-side state of the benefit panel, its special-offer exchange and the
 * activity-control pages, and keeps the benefit button's red dot in step with them. Initialize
 * starts three config table loads. Each load callback fills a lookup dictionary and calls
 * _OnBinLoaded, which registers the server message handlers only once all three dictionaries hold
 * rows, and then marks the service Initialized. Server messages then update the cached tab list,
 * award dictionaries, red flags and activity sets, and most of these handlers end in
 * RefreshFuliRedBtn, which ORs every red source together and paints the button. UI code listens
 * through the public events, several of which fire only while bIsOpenFuliPanel is true, and Update
 * keeps counting today's online time once a full data snapshot has arrived.
 */
using DG.Tweening;
using System.Collections.Generic;
using UnityEngine;
using CyteTia.Framework;
using tsf4g_tdr_csharp;
using pelnelix;
using CyteTia;
using System.Text;
using System;
using net;

namespace CyteTia
{
    using tsf4g_tdr_csharp = net;
    /// <summary>
    /// Implements IInitializeable and IUpdateable. Initialize and UnInitialize bracket its
    /// lifetime, and Update advances the online timer by each frame's Time.deltaTime.
    /// </summary>
    public class FuliSys : IInitializeable, IUpdateable
    {
        #region 数据定义

        /// <summary>
        /// Stays at its default value until _OnBinLoaded finishes registering handlers, and is set
        /// to Shutdown by UnInitialize; callers read it through GetServiceState.
        /// </summary>
        protected CyteTia.Framework.eServiceState m_eServiceState;

        //福利系统-福利标签配置（FuliTabType）
        public BinStringTable typeNameBinStringTable;    //字符转表
        /// <summary>
        /// Maps each tab type to the TabShowName value of its config row. It is filled once by
        /// _BinLoadFuliTabListCallback and must be non-empty before any server handler is
        /// registered.
        /// </summary>
        public Dictionary<int,int> dicTypeName = new Dictionary<int,int>();

        /// <summary>
        /// Tab types the server enables, in the server's order. OnNotifyTabList rebuilds it in
        /// full, and both special-offer red-dot methods check it for the special-offer tab.
        /// </summary>
        public List<int> listTabType = new List<int>();  //服务端传过来的福利标签类型list

        //福利礼包展示
        public BinStringTable fuliGiftBinStringTable;  //字符转表
        /// <summary>
        /// Gift display rows keyed by GiftID, read through GetFuliGiftByGiftID; a duplicate GiftID
        /// keeps the first row.
        /// </summary>
        public Dictionary<int,FuliGift> dicGiftShow = new Dictionary<int,FuliGift>();

        //活动控制功能
        public BinStringTable actControlBinStringTable;  //字符转表
        /// <summary>
        /// Activity-control config keyed by id. Its page field (1, 2 or 3) decides which red-point
        /// dictionary SetActControlRedPoint writes to.
        /// </summary>
        public Dictionary<int, C_ActCtrlConf> dicActCtrlConf = new Dictionary<int, C_ActCtrlConf>();


        /// <summary>
        /// Red flag pushed by the server in OnNotifyFuliRedBtn. It is the first source
        /// RefreshFuliRedBtn checks, so when it is true the other sources are not queried.
        /// </summary>
        public bool bIsFuliBtnRed = false;   //福利按钮小红点

        /// <summary>
        /// Replaced, together with onlineDate and the two family times, only by a full snapshot
        /// that carries extra data; otherwise it keeps its previous value.
        /// </summary>
        public SnsSigninBonus snsExtraAward = new SnsSigninBonus();
        public BenefitOnlineExtra onlineDate = new BenefitOnlineExtra();

        /// <summary>
        /// Per-tab red flag from OnNotifyTabRedState, keyed by tab type. Entries are upserted and
        /// never removed, so a tab missing from a later message keeps its old flag.
        /// </summary>
        public Dictionary<int, int> dicTypeRedState = new Dictionary<int, int>();  //各功能是否有小红点

        /// <summary>
        /// Set true by OpenFuliPanel or its load callback. It gates several events, so UI updates
        /// are pushed only while it is true.
        /// </summary>
        public bool bIsOpenFuliPanel = false;//福利界面是否打开

        /// <summary>
        /// Sign-in awards keyed by stSignIn.iDay. These four dictionaries and the two single awards
        /// below are rebuilt by FillFuliDate from a full snapshot and afterwards only patched in
        /// place by RefreshFuliItemData.
        /// </summary>
        public Dictionary<short,CSOneBenefitAward> DicSignFuliAward = new Dictionary<short, CSOneBenefitAward>();  //每日签到
        public Dictionary<int, CSOneBenefitAward> DicOnLineFuliAward = new Dictionary<int, CSOneBenefitAward>(); //在线福利
        public Dictionary<int, CSOneBenefitAward> DicLevelFuliAward = new Dictionary<int, CSOneBenefitAward>();  //等级福利
        public Dictionary<int, CSOneBenefitAward> DicFamilyLevelFuliAward = new Dictionary<int, CSOneBenefitAward>(); //家族建设度福利
        /// <summary>
        /// Single slot for the join-war award: any later entry of this type overwrites it, unlike
        /// the keyed dictionaries.
        /// </summary>
        public CSOneBenefitAward countryWarFuli = null;//参战福利
        public CSOneBenefitAward levelSealFuli = null;//等级封印福利
        //活动控制相关信息
        public Dictionary<int,bool> dicActRedPointsPage1 = new Dictionary<int, bool>();//活动控制系统红点
        /// <summary>
        /// Red flags set from Lua per activity-control id, one dictionary per page. A flag counts
        /// in isActCtrlRedPoint only if the same id is also in that page's hashSetActInfo set.
        /// </summary>
        public Dictionary<int,bool> dicActRedPointsPage2 = new Dictionary<int, bool>(); 
        public Dictionary<int,bool> dicActRedPointsPage3 = new Dictionary<int, bool>(); 
        public HashSet<int> hashSetEffectMark = new HashSet<int>();                       //活动控制系统需要跳入的活动，仅在登录时判断跳转位置

        //下面的3个内存缓存了活动控制界面中功能开启关闭的标志位
        public HashSet<int> hashSetActInfoPage1 = new HashSet<int>();
        /// <summary>
        /// Like hashSetActInfoPage1, each set holds the iActType values of the last OnResActBrief
        /// reply for its page and is replaced wholesale by every reply for that page.
        /// </summary>
        public HashSet<int> hashSetActInfoPage2 = new HashSet<int>();
        public HashSet<int> hashSetActInfoPage3 = new HashSet<int>();
        #endregion

        #region 变量声明
        /// <summary>
        /// Fired to redraw the tab list. RefreshFuliRedBtn and OnNotifyTabRedState raise it only
        /// while the panel is open; the special-offer start and stop handlers raise it
        /// unconditionally.
        /// </summary>
        public event System.Action m_evtUpdateTabList;

        /// <summary>
        /// Receives each activity brief reply after the matching page set has been rebuilt.
        /// </summary>
        public event System.Action<CSResOperationActBriefInfo> m_eventActBrief;

        /// <summary>
        /// Fired after a full snapshot when the panel is open, and unconditionally after Lua
        /// changes the red point of an activity that exists in config.
        /// </summary>
        public event System.Action m_evtUpdateFuliData;

        /// <summary>
        /// Carries true after a subscribe reply and false after an unsubscribe reply, and fires
        /// only while the panel is open.
        /// </summary>
        public event System.Action<bool> m_evtUpdateSubscribeState;

        /// <summary>
        /// Carries one changed award, and fires only when the panel is open on that award's type
        /// (curShowFuliType).
        /// </summary>
        public event System.Action<CSOneBenefitAward> m_evtUpdateFuliItem;

        //福利系统-特价宝典相关
        private CSResOpenTjbdExchangeTag TjbdRewardInfo = null;
        /// <summary>
        /// Cached result of CalcTjbdRedPointState, or the value given to SetTjbdRedPointState.
        /// GetTjbdRedPointState still requires the special-offer tab to be enabled before it
        /// reports red.
        /// </summary>
        private bool bTjbdRedState = false;      //特价宝典红点状态

        /// <summary>
        /// Cloned copy of the last start notice, handed out by GetTjbdPosInfo.
        /// </summary>
        private CSNotifyTjbdStart TjbdPosInfo = null;

        public uint uiServiceLevel
        {
            get;
            set;
        }


        //家族战相关日期错峰
        public uint familyStartTime;
        /// <summary>
        /// Both family times come from stFamilyGameExtra in a full snapshot with extra data and are
        /// kept as the server's raw uint values.
        /// </summary>
        public uint familyEndTime;

         //福利系统-特价宝典兑换回调
        public event System.Action<int,int> m_evtTjbdExchangeRes;

        public System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder(128);

        /// <summary>
        /// Switched on by the first full snapshot and never switched off in this class; from then
        /// on Update adds frame time to totalOnlineTime.
        /// </summary>
        public bool bIsStartTiming = false;//是否开始做在线时间统计
        /// <summary>
        /// Count of enabled tabs from the last tab-list message, also used as the bound when
        /// reading abTabTypeList.
        /// </summary>
        public int iTabCnt = 0;            //标签页个数
        /// <summary>
        /// Seeded from iTodayOnlineTime on each full snapshot and then grown by Update, so each
        /// later snapshot resets any drift from the server value.
        /// </summary>
        public float totalOnlineTime = 0f;  //今日在线时间

        /// <summary>
        /// Award type the open panel is showing. It is compared with bAwardType to decide whether a
        /// single-award update reaches m_evtUpdateFuliItem.
        /// </summary>
        public int curShowFuliType = 0;    //当前显示福利界面
        #endregion


        #region 公有方法
        /// <summary>
        /// Starts the three config loads whose callbacks feed _OnBinLoaded and hooks the NPC talk
        /// action that opens the special-offer tab. It then asks the server for activity pages 1
        /// and 2 (page 3 is not requested here) and exposes SetActControlRedPoint to Lua when the
        /// function manager exists.
        /// </summary>
        public void Initialize()
        {
            BinFileLoader.LoadBinFileData<BenefitTabName>("BinFile/benefit/c_benefit_tabname.bin", _BinLoadFuliTabListCallback);

            BinFileLoader.LoadBinFileData<FuliGift>("BinFile/benefit/c_benefit_gift.bin", _BinLoadFuliGiftCallback);

            BinFileLoader.LoadBinFileData<C_ActCtrlConf>("BinFile/actcontrol/c_actcontrol_info.bin", _BinLoadActControlCallback);

            //NPC弹框系统
            NPCDialog.RegisterTalkActionCallback(eTalkEventType.GetTjbdReward, _OnDialogOpenUI);

            OnReqActBrief(1);
            OnReqActBrief(2);

            //注册lua函数
            if (CSharpFunctionMgr.Get() != null)
            {
                CSharpFunctionMgr.Get().Register<SetActControlRedPointForLuaDelegate>(this.SetActControlRedPoint);
            }
        }

        /// <summary>
        /// Marks the service Shutdown and removes every handler that _OnBinLoaded added, plus the
        /// NPC talk callback and the game-state handler. Keep these command ids and handlers in
        /// step with _OnBinLoaded so that none stays registered.
        /// </summary>
        public void UnInitialize()
        {
            m_eServiceState = CyteTia.Framework.eServiceState.Shutdown;

            //福利服务端协议
            CyteTia.Framework.Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)net.EnmCmdID.CS_NOTIFY_BENEFIT_BUTTON_RED, OnNotifyFuliRedBtn, eYlmConnectorType.GameSvr);
            CyteTia.Framework.Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)net.EnmCmdID.CS_BENEFIT_NOTIFY_TAB_LIST, OnNotifyTabList, eYlmConnectorType.GameSvr); 
            CyteTia.Framework.Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)eGame2ClientCmd.CMD_NOTIFY_BENEFIT_TAB_RED_STATE, OnNotifyTabRedState, eYlmConnectorType.GameSvr); 
            CyteTia.Framework.Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)net.EnmCmdID.CS_BENEFIT_NOTIFY_TAB_DATA, OnNotifyFulidata, eYlmConnectorType.GameSvr);   
            CyteTia.Framework.Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)net.EnmCmdID.CS_BENEFIT_RES_GET_AWARD, OnResFuliAward, eYlmConnectorType.GameSvr);
            CyteTia.Framework.Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)net.EnmCmdID.CS_BENEFIT_RES_GO_SURVEY, OnResGoSurvey, eYlmConnectorType.GameSvr);

            //特价宝典
            CyteTia.Framework.Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)net.EnmCmdID.CS_NOTIFY_TJBD_START, OnResTjbdStart, eYlmConnectorType.GameSvr);
            CyteTia.Framework.Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)eGame2ClientCmd.CMD_NOTIFY_TJBD_REWARD, OnResTjbdReward, eYlmConnectorType.GameSvr);
            CyteTia.Framework.Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)eGame2ClientCmd.CMD_NOTIFY_TJBD_EXCHANGE, OnResTjbdExchange, eYlmConnectorType.GameSvr);
            CyteTia.Framework.Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)net.EnmCmdID.CS_NOTIFY_TJBD_STOP, OnResTjbdStop, eYlmConnectorType.GameSvr);



            CyteTia.Framework.Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)eGame2ClientCmd.CMD_RES_SYNACT_NEXT_STUFF_TIME_INFO, OnResActBrief, eYlmConnectorType.GameSvr);
            CyteTia.Framework.Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)net.EnmCmdID.CS_RES_SET_WX_SUBSCRIBE, OnSubscribeSuccess, eYlmConnectorType.GameSvr);
            CyteTia.Framework.Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)net.EnmCmdID.CS_RES_CLEAR_WX_SUBSCRIBE, OnUnsubscribeSuccess, eYlmConnectorType.GameSvr);
            NPCDialog.UnregisterTalkActionCallback(eTalkEventType.GetTjbdReward);

            CyteTia.Framework.Singleton<GameState>.Instance.EndGameStateChangeEvent.UnregisterHandler(new GameStateChangeCallback(this.ShowFuliRedOnLogin));
        }

        public CyteTia.Framework.eServiceState GetServiceState()
        {
            return m_eServiceState;
        }
        #endregion

        #region 私有方法

        //福利标签
        protected void _BinLoadFuliTabListCallback(System.Collections.Generic.List<tsf4g_tdr_csharp.tsf4g_csharp_interface> listLoadedBinData, BinStringTable binStringTable, string error)
        {
            // On a load error the method logs and returns before calling _OnBinLoaded, so
            // dicTypeName stays empty and the server handlers are never registered.
            if (error != null)
            {
                Debug.Error(error);
                return;
            }

            // A duplicate tab type logs an error and keeps the first row; for example, rows (3, A)
            // and (3, B) leave 3 mapped to A.
            for (int i = 0; i < listLoadedBinData.Count; ++i)
            {
                BenefitTabName p = (BenefitTabName)listLoadedBinData[i];
                if (dicTypeName.ContainsKey(p.TabType))
                {
                    Debug.Error("类型ID" + p.TabType + "重复");
                }
                else
                {
                    dicTypeName.Add(p.TabType, p.TabShowName);
                }
            }

            typeNameBinStringTable = binStringTable;

            // Every loader ends here; only the call that finds all three dictionaries filled goes
            // on to register handlers.
            _OnBinLoaded();//预加载成功
        }

        //福利礼品
        protected void _BinLoadFuliGiftCallback(System.Collections.Generic.List<tsf4g_tdr_csharp.tsf4g_csharp_interface> listLoadedBinData, BinStringTable binStringTable, string error)
        {
            // As with the tab table, a failed gift load leaves dicGiftShow empty, which blocks
            // registration in _OnBinLoaded.
            if (error != null)
            {
                Debug.Error(error);
                return;
            }

            for (int i = 0; i < listLoadedBinData.Count; ++i)
            {
                FuliGift p = (FuliGift)listLoadedBinData[i];
                if (dicGiftShow.ContainsKey(p.GiftID))
                {
                    Debug.Error("展示集合ID" + p.GiftID + "重复");
                }
                else
                {
                    dicGiftShow.Add(p.GiftID, p);
                }
            }

            fuliGiftBinStringTable = binStringTable;

            _OnBinLoaded();//预加载成功
        }

        //活动控制
        protected void _BinLoadActControlCallback(System.Collections.Generic.List<tsf4g_tdr_csharp.tsf4g_csharp_interface> listLoadedBinData, BinStringTable binStringTable, string error)
        {
            if (error != null)
            {
                Debug.Error(error);
                return;
            }

            // Rows are keyed by id, so a second row with the same id is logged and skipped, and
            // its page value never reaches SetActControlRedPoint.
            for (int i = 0; i < listLoadedBinData.Count; ++i)
            {
                C_ActCtrlConf p = (C_ActCtrlConf)listLoadedBinData[i];
                if (dicActCtrlConf.ContainsKey(p.id))
                {
                    Debug.Error("ActCtrlConfID" + p.id + "重复");
                }
                else
                {
                    dicActCtrlConf.Add(p.id, p);
                }
            }

            actControlBinStringTable = binStringTable;

            _OnBinLoaded();//预加载成功
        }


        //福利标签和转表预加载成功
        protected void _OnBinLoaded()
        {
            // All three tables must hold at least one row; a table that fails or loads empty
            // leaves the service un-initialized with no handlers. With each loader calling back
            // once, the first two to finish return here and the last one registers.
            if (dicGiftShow == null || dicGiftShow.Count <= 0)
            {
                return;
            }

            if (dicTypeName == null || dicTypeName.Count <= 0)
            {
                return;
            }

            if (dicActCtrlConf == null || dicActCtrlConf.Count <= 0)
            {
                return;
            }

            //注册福利系统服务端协议
            CyteTia.Framework.Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)net.EnmCmdID.CS_NOTIFY_BENEFIT_BUTTON_RED, OnNotifyFuliRedBtn, eYlmConnectorType.GameSvr);
            CyteTia.Framework.Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)net.EnmCmdID.CS_BENEFIT_NOTIFY_TAB_LIST, OnNotifyTabList, eYlmConnectorType.GameSvr);
            CyteTia.Framework.Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)eGame2ClientCmd.CMD_NOTIFY_BENEFIT_TAB_RED_STATE, OnNotifyTabRedState, eYlmConnectorType.GameSvr);
            CyteTia.Framework.Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)net.EnmCmdID.CS_BENEFIT_NOTIFY_TAB_DATA, OnNotifyFulidata, eYlmConnectorType.GameSvr);
            CyteTia.Framework.Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)net.EnmCmdID.CS_BENEFIT_RES_GET_AWARD, OnResFuliAward, eYlmConnectorType.GameSvr);
            CyteTia.Framework.Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)net.EnmCmdID.CS_BENEFIT_RES_GO_SURVEY, OnResGoSurvey, eYlmConnectorType.GameSvr);

            //特价宝典
            CyteTia.Framework.Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)net.EnmCmdID.CS_NOTIFY_TJBD_START, OnResTjbdStart, eYlmConnectorType.GameSvr);
            CyteTia.Framework.Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)eGame2ClientCmd.CMD_NOTIFY_TJBD_REWARD, OnResTjbdReward, eYlmConnectorType.GameSvr);
            CyteTia.Framework.Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)eGame2ClientCmd.CMD_NOTIFY_TJBD_EXCHANGE, OnResTjbdExchange, eYlmConnectorType.GameSvr);
            CyteTia.Framework.Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)net.EnmCmdID.CS_NOTIFY_TJBD_STOP, OnResTjbdStop, eYlmConnectorType.GameSvr);

            CyteTia.Framework.Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)eGame2ClientCmd.CMD_RES_SYNACT_NEXT_STUFF_TIME_INFO, OnResActBrief, eYlmConnectorType.GameSvr);

            CyteTia.Framework.Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)net.EnmCmdID.CS_RES_SET_WX_SUBSCRIBE, OnSubscribeSuccess, eYlmConnectorType.GameSvr);
            CyteTia.Framework.Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)net.EnmCmdID.CS_RES_CLEAR_WX_SUBSCRIBE, OnUnsubscribeSuccess, eYlmConnectorType.GameSvr);
            // Listens for game-state changes so the red dot is recomputed on entering the world
            // from login.
            CyteTia.Framework.Singleton<GameState>.Instance.EndGameStateChangeEvent.RegisterHandler(new GameStateChangeCallback(this.ShowFuliRedOnLogin));

            // Only from this point does GetServiceState report Initialized.
            m_eServiceState = eServiceState.Initialized;
        }


        //登陆的时候显示福利按钮的小红点
        public void ShowFuliRedOnLogin(ENMGameState oldState, ENMGameState newState, int oldSceneId, int param)
        {
            // Only the transition from login to adventure triggers a refresh; all other state
            // changes are ignored.
            if (oldState == ENMGameState.GS_LOGIN && newState == ENMGameState.GS_ADVENTURE)
            {
                RefreshFuliRedBtn();
            }
        }

        //检查小红点标志
        public void RefreshFuliRedBtn()
        {
            // Sources are checked in order and the first true one skips the rest: server flag,
            // PCUserFuliSystem, special-offer state, activity-control pages, then the Lua
            // game-target query.
            bool bIsRedBtn = bIsFuliBtnRed;
            if(!bIsRedBtn)
            {
                bIsRedBtn = Singleton<PCUserFuliSystem>.Instance.IsNeedShowRedPoint();
            }

            if(!bIsRedBtn)
            {
                bIsRedBtn = GetTjbdRedPointState();
            }

            if(!bIsRedBtn)
            {
                bIsRedBtn = isActCtrlRedPoint();
            }

            if(!bIsRedBtn)
            {
               bIsRedBtn = LuaScriptMgr.Instance.InvokeFunc<bool>("Fulisystem.getGameTargetInfoRedPointStatus", false);
            }


            // The button is painted only if the function-list UI is loaded and has its button.
            // Otherwise the computed value is discarded, and a later refresh is needed once that
            // UI exists.
            IUISys pUISys = GameKernel.Get<IUISys>(EServiceType.UISys);
            if (pUISys != null)
            { 
                GameObject funcListGo = pUISys.GetUI(UIID.UIID_FuncListUI);
                if (funcListGo != null)
                {
                    FunclistUI_Stable funclistUi = funcListGo.GetComponent<FunclistUI_Stable>();
                    if (funclistUi != null)
                    {
                        if (funclistUi.m_GoFuliBtn != null)
                        {
                            UI_Utl.ShowRedPoint(funclistUi.m_GoFuliBtn, bIsRedBtn, 10f, 14f);
                            // The button's effect child is hidden on every refresh, whatever the
                            // red state.
                            funclistUi.m_GoFuliBtn.transform.FindChild("effect").gameObject.SetActive(false);
                        }
                    }
                }
            }
            // Lets an open panel redraw its tabs with the new red states.
            if (m_evtUpdateTabList != null && bIsOpenFuliPanel)
            {
                m_evtUpdateTabList();
            }
        }

        //判断活动控制的只要有一个活动有小红点就返回true
        private bool isActCtrlRedPoint()
        {
            // Returns true on the first id whose Lua flag is true and which the server listed for
            // the same page. For example, page-2 flags {4:true, 7:false} with server set {4} give
            // true, while {4:false, 7:true} with {4} give false.
            bool bIsRedBtn = false;
            foreach (var item in dicActRedPointsPage1)
            {
                int id = item.Key;
                bool show = item.Value;
                if (show && hashSetActInfoPage1.Contains(id))
                {
                    bIsRedBtn = true;
                    return bIsRedBtn;
                }
            }

            foreach (var item in dicActRedPointsPage2)
            {
                int id = item.Key;
                bool show = item.Value;
                if (show && hashSetActInfoPage2.Contains(id))
                {
                    bIsRedBtn = true;
                    return bIsRedBtn;
                }
            }

            foreach (var item in dicActRedPointsPage3)
            {
                int id = item.Key;
                bool show = item.Value;
                if (show && hashSetActInfoPage3.Contains(id))
                {
                    bIsRedBtn = true;
                    return bIsRedBtn;
                }
            }
            return bIsRedBtn;
        }

        //通过ID获取礼包信息
        public FuliGift GetFuliGiftByGiftID(int iGiftID)
        {
            // Returns null for an unknown gift id.
            FuliGift fuliGift = null;
            dicGiftShow.TryGetValue(iGiftID, out fuliGift);
            return fuliGift;
        }

        //返回特价宝典兑换配置信息
        public CSResOpenTjbdExchangeTag GetTjbdRewardInfo()
        {
            return TjbdRewardInfo;
        }

        //返回特价宝典位置信息
        public CSNotifyTjbdStart GetTjbdPosInfo()
        {
            return TjbdPosInfo;
        }

        //请求福利按钮的小红点
        public void OnNotifyFuliRedBtn(CSMsgResult result, CSPKG msg)
        {
            // A network error goes to ProcessRecieveErrorMsg and ends the handler; every message
            // handler in this class starts this way.
            if (result != CSMsgResult.NoError) 
            {
                Singleton<NetworkSys>.Instance.ProcessRecieveErrorMsg(result);
                return;
            }

            CSNotifyBenefitButtonRedHint content = msg.stBody.stCSNotifyBenefitButtonRedHint;
            if (content != null)
            {
                // Only a flag of exactly 1 counts as red; any other value clears it.
                bIsFuliBtnRed = content.iRedFlag==1;

                //刷新福利及特价宝典红点
                RefreshFuliRedBtn();
            }
        }

        //请求福利标签类型
        public void OnNotifyTabList(CSMsgResult result, CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
            {
                Singleton<NetworkSys>.Instance.ProcessRecieveErrorMsg(result);
                return;
            }


            // The special-offer red state is recomputed after this block even when the body is
            // null, because CalcTjbdRedPointState depends on whether the special-offer tab is in
            // this list.
            CSNotifyBenefitTabList _info = msg.stBody.stCSNotifyBenefitTabList;

            if(_info != null)
            {
               // The list is replaced, not merged: the first iTabCnt entries of abTabTypeList
               // become the new set of enabled tabs.
               listTabType.Clear();

               iTabCnt = _info.iTabCnt;
               for(int i=0;i<iTabCnt;i++)
               {
                   listTabType.Add((int)_info.abTabTypeList[i]);  //福利类型
               }
            }

            //暂时放在这里特价宝典计算红点
            bTjbdRedState = CalcTjbdRedPointState();

            //刷新红点
            RefreshFuliRedBtn();
           
        }

        //获取服务端所有的福利数据
        public void OnNotifyFulidata(CSMsgResult result, CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
            {
                Singleton<NetworkSys>.Instance.ProcessRecieveErrorMsg(result);
                return;
            }


            CSResGetBenefitData csFuliAwardDate = msg.stBody.stCSResGetBenefitData;

            if(csFuliAwardDate != null)
            {
                // A full snapshot (bFullFlag 1) resets the online timer, starts Update's counting,
                // takes the extra data when present and rebuilds all award caches. Any other flag
                // value is handled as a partial update that only patches entries already cached.
                if (csFuliAwardDate.bFullFlag == 1)
                {
                    totalOnlineTime = csFuliAwardDate.iTodayOnlineTime;
                    bIsStartTiming = true; 

                    // Without extra data, the family times and the sign-in and online extras keep
                    // their values from an earlier snapshot.
                    if (csFuliAwardDate.bIsExtraDataExist == 1)
                    {
                        familyStartTime = csFuliAwardDate.stExtraData.stFamilyGameExtra.dwStartTime;
                        familyEndTime = csFuliAwardDate.stExtraData.stFamilyGameExtra.dwEndTime;
                        snsExtraAward = csFuliAwardDate.stExtraData.stSnsSigninExtra;
                        onlineDate = csFuliAwardDate.stExtraData.stOnlineExtra;
                    }
                    //全量
                    FillFuliDate(csFuliAwardDate);
                    // This panel redraw happens only for full snapshots; for partial updates
                    // RefreshFuliData notifies item by item.
                    if (bIsOpenFuliPanel && m_evtUpdateFuliData != null)
                    {
                        m_evtUpdateFuliData();
                    }
                }
                else
                {
                    //非全量，领完就被删掉
                    RefreshFuliData(csFuliAwardDate);
                }
            }
        }

        //刷新福利各标签的小红点
        public void OnNotifyTabRedState(CSMsgResult result, CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
            {
                Singleton<NetworkSys>.Instance.ProcessRecieveErrorMsg(result);
                return;
            }

            CSResOpenBenefitPanel content = msg.stBody.stCSResOpenBenefitPanel;
            if (content != null)
            {
                // Flags are written by tab type, so if one message lists the same type twice, the
                // later flag wins.
                for(int i=0;i<content.iTabCnt;i++)
                {
                    BenefitTabAttr _attr = content.astTabAttrList[i];
                    if(_attr != null)
                    {
                        if(dicTypeRedState.ContainsKey((int)_attr.bTabType))
                        {
                           dicTypeRedState[(int)_attr.bTabType]  = (int)_attr.bRedHintFlag;
                        }
                        else
                        {
                           dicTypeRedState.Add((int)_attr.bTabType, (int)_attr.bRedHintFlag);
                        }
                    }
                }

                if (m_evtUpdateTabList != null && bIsOpenFuliPanel)
                {
                    m_evtUpdateTabList();
                }
            }
        }



        //福利领取
        public void OnResFuliAward(CSMsgResult result, CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
            {
                Singleton<NetworkSys>.Instance.ProcessRecieveErrorMsg(result);
                return;
            }

            CSResGetBenefitAward content = msg.stBody.stCSResGetBenefitAward;
            if (content!=null)
            {
                // Only an iResult of 0 updates anything; a failed claim changes no state.
                if(content.iResult==0)
                {
                    if(content.stAwardEntry!=null)
                    {
                        // The entry is cloned so the cache does not hold a reference into the
                        // message object.
                        CSOneBenefitAward _csReceiveAward = GetCSOneBenefitAwardClone(content.stAwardEntry);

                        RefreshFuliItemData(_csReceiveAward);
                        // The panel is told only when it is open on this award's type; otherwise
                        // only the cache changes.
                        if(bIsOpenFuliPanel && _csReceiveAward.bAwardType == curShowFuliType)
                        {
                            if(m_evtUpdateFuliItem!=null)
                            {
                                m_evtUpdateFuliItem(_csReceiveAward);
                            }
                        }
                    }
                }
            }

        }
        //问卷调查
        public void OnResGoSurvey(CSMsgResult result, CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
            {
                Singleton<NetworkSys>.Instance.ProcessRecieveErrorMsg(result);
                return;
            }

            CSResGoSurvey content = msg.stBody.stCSResGoSurvey;
            if (content != null)
            {
                if (content.iResult == 0)
                {
                    // Only the survey award type opens a page. szSurveyUrl is decoded from UTF-8
                    // bytes and passed to SysUtl.OpenUrl.
                    if (content.bAwardType == (int)BenefitTabType.BENEFIT_TYPE_SENSOR)
                    {
                        string questionnairePath = StringUtility.UTF8BytesToString(ref content.szSurveyUrl);
                        SysUtl.OpenUrl(questionnairePath, false, ApolloHelper.APOLLO_SCREENDIR.APO_SCREENDIR_SENSOR);
                    }
                }
            }
        }

        //请求特价宝典开始
        private void OnResTjbdStart(CSMsgResult result, CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
            {
                Singleton<NetworkSys>.Instance.ProcessRecieveErrorMsg(result);
                return;
            }

            // 请求特价宝典开始
            if (msg.stBody.stCSNotifyTjbdStart != null)
            {
                // Keeps a cloned copy of the start notice for GetTjbdPosInfo, then asks the UI
                // system to load the notice window.
                TjbdPosInfo = SysUtl.Clone(ref msg.stBody.stCSNotifyTjbdStart, CSNotifyTjbdStart.CURRVERSION);
                //打开特价宝典位置信息消息框
                Singleton<UISys>.Instance.ReqLoadUI(UIID.UIID_Tjbdmsg);
            }

            //计算特价宝典红点状态
            bTjbdRedState = CalcTjbdRedPointState();

            //刷新福利及特价宝典红点
            RefreshFuliRedBtn();

            // Fired even when the panel is closed. When the panel is open, the tab-list event
            // therefore fires twice: once inside RefreshFuliRedBtn and once here.
            if(m_evtUpdateTabList!=null)
            {
                m_evtUpdateTabList();
            }

        }

        //请求特价宝典兑换信息
        private void OnResTjbdReward(CSMsgResult result, CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
            {
                Singleton<NetworkSys>.Instance.ProcessRecieveErrorMsg(result);
                return;
            }

            //请求兑换信息
            TjbdRewardInfo = SysUtl.Clone(ref msg.stBody.stCSResOpenTjbdExchangeTag, CSResOpenTjbdExchangeTag.CURRVERSION);

            // The clone is stored before this check, so the exchange data is kept for
            // CalcTjbdRedPointState and GetTjbdRewardInfo even with no listener; the red state
            // itself is not recomputed here.
            if (m_evtTjbdExchangeRes == null)
                return;

            if (TjbdRewardInfo != null)
            { 
                // Raises one event per exchange, bCnt in all, each with that exchange's sequence
                // number and remaining count.
                for(int i=0;i<TjbdRewardInfo.bCnt;i++)
                {
                    //根据剩余兑换机会更新
                    m_evtTjbdExchangeRes(TjbdRewardInfo.astExcInfo[i].iSeq, TjbdRewardInfo.astExcInfo[i].iPlayerLeftCnt);
                }
            }

            
        }

        //兑换结果
        private void OnResTjbdExchange(CSMsgResult result, CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
            {
                Singleton<NetworkSys>.Instance.ProcessRecieveErrorMsg(result);
                return;
            }

            CSResTjbdExchangeItem TjbdCSResTjbdExchangeItem = msg.stBody.stCSResTjbdExchangeItem;
            if(m_evtTjbdExchangeRes != null)
            {
                // Forwards the result's sequence and remaining count; the cached TjbdRewardInfo is
                // left unchanged.
                m_evtTjbdExchangeRes(TjbdCSResTjbdExchangeItem.iSeq, TjbdCSResTjbdExchangeItem.iPlayerLeftCnt);
            }
            
        }

        //请求特价宝典关闭
        private void OnResTjbdStop(CSMsgResult result, CSPKG msg)
        {
            // A stop notice only recomputes the red state from the cached exchange data and tab
            // list, then redraws; TjbdPosInfo and TjbdRewardInfo keep their values.
            if (result != CSMsgResult.NoError)
            {
                Singleton<NetworkSys>.Instance.ProcessRecieveErrorMsg(result);
                return;
            }

            //计算特价宝典红点状态
            bTjbdRedState = CalcTjbdRedPointState();

            //刷新福利及特价宝典红点
            RefreshFuliRedBtn();
            if(m_evtUpdateTabList!=null)
            {
                m_evtUpdateTabList();
            }
        }

        private void OnResActBrief(CSMsgResult result, CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
            {
                Singleton<NetworkSys>.Instance.ProcessRecieveErrorMsg(result);
                return;
            }

            // Only the set for the reply's bPageType (1, 2 or 3) is cleared and refilled with the
            // nActTypeCount iActType values. For example, a page-2 reply listing 8 and 9 leaves
            // hashSetActInfoPage2 = {8, 9}. Any other page type changes no set but still raises
            // the event and the refresh.
            if(1 == msg.stBody.stCSResOperationActBriefInfo.bPageType)
            {
                hashSetActInfoPage1.Clear();
            }
            if(2 == msg.stBody.stCSResOperationActBriefInfo.bPageType)
            {
                hashSetActInfoPage2.Clear();
            }
            if(3 == msg.stBody.stCSResOperationActBriefInfo.bPageType)
            {
                hashSetActInfoPage3.Clear();
            }

            for(int i = 0; i < msg.stBody.stCSResOperationActBriefInfo.nActTypeCount; ++i)
            {
                if(1 == msg.stBody.stCSResOperationActBriefInfo.bPageType)
                {
                    hashSetActInfoPage1.Add(msg.stBody.stCSResOperationActBriefInfo.astOperationActBriefInfo[i].iActType);
                }
                if(2 == msg.stBody.stCSResOperationActBriefInfo.bPageType)
                {
                    hashSetActInfoPage2.Add(msg.stBody.stCSResOperationActBriefInfo.astOperationActBriefInfo[i].iActType);
                }
                if(3 == msg.stBody.stCSResOperationActBriefInfo.bPageType)
                {
                    hashSetActInfoPage3.Add(msg.stBody.stCSResOperationActBriefInfo.astOperationActBriefInfo[i].iActType);
                }
            }
            if(m_eventActBrief!=null)
            {
                m_eventActBrief(msg.stBody.stCSResOperationActBriefInfo);
            }
            // Refreshed here because isActCtrlRedPoint reads these sets.
            RefreshFuliRedBtn();
        }

        private void OnSubscribeSuccess(CSMsgResult result, CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
            {
                Singleton<NetworkSys>.Instance.ProcessRecieveErrorMsg(result);
                return;
            }

            if(m_evtUpdateSubscribeState!=null && bIsOpenFuliPanel)
            {
                m_evtUpdateSubscribeState(true);
            }
        }
        private void OnUnsubscribeSuccess(CSMsgResult result, CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
            {
                Singleton<NetworkSys>.Instance.ProcessRecieveErrorMsg(result);
                return;
            }

            if (m_evtUpdateSubscribeState != null && bIsOpenFuliPanel)
            {
                m_evtUpdateSubscribeState(false);
            }
        }

        private void _OnDialogOpenUI(NPCActor npcActor, uint nEventID1, string strEventValue1, uint nEventID2, string strEventValue2, uint nEventID3, string strEventValue3, uint nEventID4, string strEventValue4)
        {
            // Only the first event id is checked. On a match the panel opens on the special-offer
            // tab and the NPC dialog is then closed.
            if (nEventID1 == (uint)eTalkEventType.GetTjbdReward)
            {
                OpenFuliPanel(pelnelix.BenefitTabType.BENEFIT_TYPE_TJBD_ACT);

                //先关闭NPC对话界面
                NPCDialog npcDialog = NPCDialog.GetNpcDialog();
                if (npcDialog != null)
                {
                    npcDialog.CloseDlg();
                }
            }
        }

        /// <summary>
        /// lua脚本设置当前活动对应控制表id 活动红点显示状态
        /// </summary>
        /// <param name="id">控制表ID</param>
        /// <param name="show">是否显示</param>
        public void SetActControlRedPoint(int id, bool show)
        {
            C_ActCtrlConf baseConf;
            // Ids absent from dicActCtrlConf are ignored with no refresh. A config page outside 1
            // to 3 records nothing but still refreshes and fires m_evtUpdateFuliData. Example: id
            // 12 with page 3 and show true sets dicActRedPointsPage3[12] = true.
            if(dicActCtrlConf.TryGetValue(id, out baseConf))
            {
                switch (baseConf.page)
                {
                    case 1:
                        dicActRedPointsPage1[id] = show;
                        break;
                    case 2:
                        dicActRedPointsPage2[id] = show;
                        break;
                    case 3:
                        dicActRedPointsPage3[id] = show;
                        break;
                    default:
                        break;
                }
                
                RefreshFuliRedBtn();

                if (m_evtUpdateFuliData != null)
                {
                    m_evtUpdateFuliData();
                }
            }
        }

        public void AskAllSysRedPointStatus()
        {
        }

        //设置特价宝典红点
        public void SetTjbdRedPointState(bool val)
        {
            // Overwritten by the next CalcTjbdRedPointState run in the tab-list, start or stop
            // handlers.
            bTjbdRedState = val;
        }


        //获取特价宝典红点状态
        public bool GetTjbdRedPointState()
        {
            // The stored flag counts only while the server lists the special-offer tab; the enum
            // is narrowed to byte, then widened back to int for the lookup.
            if (bTjbdRedState && listTabType.Contains((byte)BenefitTabType.BENEFIT_TYPE_TJBD_ACT))
            {
                return true;
            }

            return false;
            
        }

        //计算特价宝典红点状态
        public bool CalcTjbdRedPointState()
        {
            // Returns true as soon as one exchange has a remaining count other than 0 and the
            // player holds at least iItemNum of every source item. Example: an exchange needing 3
            // of item A and 1 of item B, with 5 A and 0 B held, fails on B, so the next exchange
            // is tried. No qualifying exchange gives false.
            if (TjbdRewardInfo == null)
                return false;

            if (!listTabType.Contains((byte)BenefitTabType.BENEFIT_TYPE_TJBD_ACT)) //如果没有这个标签直接返回false
                return false;

            GamePropsSys pGamePropsSys = Singleton<GamePropsSys>.Instance;
            if (pGamePropsSys == null)
                return false;

            for (int i = 0; i < TjbdRewardInfo.bCnt; ++i)
            {
                TjbdExchangeInfo p = TjbdRewardInfo.astExcInfo[i];

                int iPlayerLeftCnt = p.iPlayerLeftCnt;     //玩家剩余兑换次数
                if (iPlayerLeftCnt == 0)
                    continue;

                bool bIsEnough = true;
                for (int j = 0; j < p.bSrcItemCount; ++j)
                {
                    int iExchangeNum = p.astSrcItemList[j].iItemNum; //兑换次数
                    // The item number is cast to UInt32 for the GetItemNum lookup.
                    UInt32 iPropsGUID = (UInt32)p.astSrcItemList[j].iItemNo;  //道具GUID                    
                    int iItemNum = pGamePropsSys.GetItemNum(iPropsGUID);  //玩家拥有的道具数量
                    if (iItemNum < iExchangeNum)
                    {
                        bIsEnough = false;
                        break;
                    }
                }
                if (bIsEnough)
                {
                    return true;
                }
            }

            return false;
        }
        
        //请求活动控制系统数据
        public void OnReqActBrief(byte index)
        {
            // bPageType selects the page whose activity set OnResActBrief will rebuild from the
            // reply.
            CSPKG msg = ProtocolUtility.BuildCSMsg((uint)eClient2GameCmd.CMD_REQ_SYNACT_NEXT_STUFF_TIME_INFO);
            msg.stBody.stCSReqOperationActBriefInfo.bPageType = index;
            CyteTia.Framework.Singleton<NetworkSys>.Instance.SendCSMsg(ref msg);
        }

        //通知服务端请求标签小红点状态
        public void OnReqTabRedState()
        {
            CSPKG _msg = ProtocolUtility.BuildCSMsg((uint)eClient2GameCmd.CMD_REQ_BENEFIT_TAB_RED_STATE);
            Singleton<NetworkSys>.Instance.SendCSMsg(ref _msg);
        }

        //请求所有福利数据
        public void OnReqFuliData()
        {
            CSPKG _msg = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_BENEFIT_REQ_TAB_DATA);
            Singleton<NetworkSys>.Instance.SendCSMsg(ref _msg);
        }

        public void OnReqFuliAward(int _type, AwardKeyInfo _key = null)
        {
            CSPKG _msg = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_BENEFIT_REQ_GET_AWARD);
            // The award type is narrowed to byte, and _key is assigned as given, null included.
            _msg.stBody.stCSReqGetBenefitAward.bAwardType = (byte)_type;
            _msg.stBody.stCSReqGetBenefitAward.stKey = _key;
            Singleton<NetworkSys>.Instance.SendCSMsg(ref _msg);
        }

        //请求问卷调查
        public void OnReqGoSurvey()
        {
            CSPKG _msg = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_BENEFIT_REQ_GO_SURVEY);
            _msg.stBody.stCSReqGoSurvey.bAwardType = (byte)BenefitTabType.BENEFIT_TYPE_SENSOR;
            Singleton<NetworkSys>.Instance.SendCSMsg(ref _msg);
        }

        //客户端点击福利
        public void OnReqClickTab(byte bTabType)
        {
            CSPKG _msg = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_BENEFIT_REQ_CLICK_TAB);
            _msg.stBody.stCSReqClickBenefitTab.bTabType = bTabType;
            Singleton<NetworkSys>.Instance.SendCSMsg(ref _msg);
        }

        public void ReqSubscribe()
        {
            CSPKG _msg = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_REQ_SET_WX_SUBSCRIBE);
            // The reserve field is zeroed in each of the three subscription requests. Replies to
            // set and clear arrive in OnSubscribeSuccess and OnUnsubscribeSuccess.
            _msg.stBody.stCSReqSetWXSubscribe.bReserve = 0;

            Singleton<NetworkSys>.Instance.SendCSMsg(ref _msg);
        }

        public void QuerySubscribe()
        {
            CSPKG _msg = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_REQ_QUERY_WX_SUBSCRIBE);
            _msg.stBody.stCSReqQueryWXSubscribe.bReserve = 0;

            Singleton<NetworkSys>.Instance.SendCSMsg(ref _msg);
        }

        public void ReqUnsubscribe()
        {
            CSPKG _msg = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_REQ_CLEAR_WX_SUBSCRIBE);
            _msg.stBody.stCSReqClearWXSubscribe.bReserve = 0;

            Singleton<NetworkSys>.Instance.SendCSMsg(ref _msg);
        }

        //深拷贝
        public CSOneBenefitAward GetCSOneBenefitAwardClone(CSOneBenefitAward org)
        {
            // A null input gives null. New award, key and sign-in objects are built and their
            // fields assigned one by one, so later changes to the message's objects at these three
            // levels do not reach the copy; a null stKey or stSignIn stays null in the copy.
            if (org != null)
            {
                CSOneBenefitAward _cso = new CSOneBenefitAward();

                _cso.bAwardType = org.bAwardType;
                _cso.iAwardItemNo = org.iAwardItemNo;
                _cso.bStatus = org.bStatus;
                _cso.bSendType = org.bSendType;
                _cso.nAwardItemCnt = org.nAwardItemCnt;
                _cso.iGiftShowID = org.iGiftShowID;

                if (org.stKey != null)
                {
                    AwardKeyInfo _key = new AwardKeyInfo();

                    _key.oFake = org.stKey.oFake;
                    _key.iOnlineTimeGrade = org.stKey.iOnlineTimeGrade;
                    _key.iRoleLevelGrade = org.stKey.iRoleLevelGrade;
                    _key.iFamilyLevelGrade = org.stKey.iFamilyLevelGrade;
                    _key.iWarGrade = org.stKey.iWarGrade;
                    _key.iLevelSealGrade = org.stKey.iLevelSealGrade;

                    if (org.stKey.stSignIn != null)
                    {
                        AwardSignInKey _sign = new AwardSignInKey();

                        _sign.iDay = org.stKey.stSignIn.iDay;
                        _sign.iRound = org.stKey.stSignIn.iRound;

                        _key.stSignIn = _sign;
                    }
                    _cso.stKey = _key;
                }

                return _cso;
            }

            return null;
        }

        public void FillFuliDate(CSResGetBenefitData csFuliAwardDate)
        {
            // Every cache is cleared first, so an award type missing from the snapshot ends up
            // empty or null.
            DicFamilyLevelFuliAward.Clear();
            DicSignFuliAward.Clear();
            DicOnLineFuliAward.Clear();
            DicLevelFuliAward.Clear();
            countryWarFuli = null;
            levelSealFuli = null;

            for (int i = 0; i < csFuliAwardDate.iAwardEntryCnt; ++i)
            {
                CSOneBenefitAward _csOneFuliData = GetCSOneBenefitAwardClone(csFuliAwardDate.astAwardEntry[i]);
                if (_csOneFuliData != null)
                {
                    // Entries are routed by award type, and a type not handled by the switch is
                    // dropped. A duplicate key within one snapshot logs an error and keeps the
                    // first entry.
                    int iSelType = (int)_csOneFuliData.bAwardType;
                    switch ((pelnelix.BenefitTabType)iSelType)
                    {
                        case pelnelix.BenefitTabType.BENEFIT_TYPE_DAILY_SIGNIN://每日签到
                            // Sign-in entries are keyed by stKey.stSignIn.iDay; for example, day 3
                            // goes to DicSignFuliAward[3].
                            if (DicSignFuliAward.ContainsKey(_csOneFuliData.stKey.stSignIn.iDay))
                            {
                                Debug.Error("每日签到福利key值重复");
                            }
                            else
                            {
                                DicSignFuliAward.Add(_csOneFuliData.stKey.stSignIn.iDay, _csOneFuliData);
                            }
                            break;
                        case pelnelix.BenefitTabType.BENEFIT_TYPE_ONLINE_TIME://在线福利
                            if (DicOnLineFuliAward.ContainsKey(_csOneFuliData.stKey.iOnlineTimeGrade))
                            {
                                Debug.Error("在线福利key值重复");
                            }
                            else
                            {
                                DicOnLineFuliAward.Add(_csOneFuliData.stKey.iOnlineTimeGrade, _csOneFuliData);
                            }
                            break;
                        case pelnelix.BenefitTabType.BENEFIT_TYPE_REACH_LEVEL://等级福利
                            if (DicLevelFuliAward.ContainsKey(_csOneFuliData.stKey.iRoleLevelGrade))
                            {
                                Debug.Error("等级福利key值重复");
                            }
                            else
                            {
                                DicLevelFuliAward.Add(_csOneFuliData.stKey.iRoleLevelGrade, _csOneFuliData);
                            }
                            break;
                        case pelnelix.BenefitTabType.BENEFIT_TYPE_FAMILY_GAME://家族福利
                            if (DicFamilyLevelFuliAward.ContainsKey(_csOneFuliData.stKey.iFamilyLevelGrade))
                            {
                                Debug.Error("家族等级福利key值重复");
                            }
                            else
                            {
                                DicFamilyLevelFuliAward.Add(_csOneFuliData.stKey.iFamilyLevelGrade, _csOneFuliData);
                            }
                            break;
                        // Join-war and level-seal awards are single slots, so a second entry of
                        // either type replaces the first.
                        case pelnelix.BenefitTabType.BENEFIT_TYPE_JOIN_WAR:
                            countryWarFuli = _csOneFuliData;
                            break;
                        case pelnelix.BenefitTabType.BENEFIT_TYPE_LEVEL_SEAL:
                            levelSealFuli = _csOneFuliData;
                            break;
                    }
                }
            }
        }

        //福利领取成功立即刷新显示
        public void RefreshFuliData(CSResGetBenefitData csFuliAwardDate)
        {
            // Each entry is cloned, patched into the cache and, when the panel is open on its
            // type, passed to m_evtUpdateFuliItem.
            for (int i = 0; i < csFuliAwardDate.iAwardEntryCnt; ++i)
            {
                CSOneBenefitAward _csOneFuliData = GetCSOneBenefitAwardClone(csFuliAwardDate.astAwardEntry[i]);
                if (_csOneFuliData != null)
                {
                    RefreshFuliItemData(_csOneFuliData);
                    if (bIsOpenFuliPanel && _csOneFuliData.bAwardType == curShowFuliType)
                    {
                        if (m_evtUpdateFuliItem != null)
                        {
                            m_evtUpdateFuliItem(_csOneFuliData);
                        }
                    }
                }
            }
        }

        public void RefreshFuliItemData(CSOneBenefitAward _csOneFuliData)
        {
            // Dictionary types replace only an existing key, so an entry whose key was not in the
            // last full snapshot is ignored; the two single-slot types are always overwritten.
            // Example: an online-time entry with grade 2 replaces DicOnLineFuliAward[2] only if
            // grade 2 is already present.
            int _iTyp = _csOneFuliData.bAwardType;
            switch ((pelnelix.BenefitTabType)_iTyp)
            {
                case pelnelix.BenefitTabType.BENEFIT_TYPE_DAILY_SIGNIN://每日签到
                    if (DicSignFuliAward.ContainsKey(_csOneFuliData.stKey.stSignIn.iDay))
                    {
                        DicSignFuliAward[_csOneFuliData.stKey.stSignIn.iDay] = _csOneFuliData;
                    }
                    break;
                case pelnelix.BenefitTabType.BENEFIT_TYPE_ONLINE_TIME://在线福利
                    if (DicOnLineFuliAward.ContainsKey(_csOneFuliData.stKey.iOnlineTimeGrade))
                    {
                        DicOnLineFuliAward[_csOneFuliData.stKey.iOnlineTimeGrade] = _csOneFuliData;
                    }
                    break;
                case pelnelix.BenefitTabType.BENEFIT_TYPE_REACH_LEVEL://等级福利
                    if (DicLevelFuliAward.ContainsKey(_csOneFuliData.stKey.iRoleLevelGrade))
                    {
                        DicLevelFuliAward[_csOneFuliData.stKey.iRoleLevelGrade] = _csOneFuliData;
                    }
                    break;
                case pelnelix.BenefitTabType.BENEFIT_TYPE_FAMILY_GAME://家族福利
                    if (DicFamilyLevelFuliAward.ContainsKey(_csOneFuliData.stKey.iFamilyLevelGrade))
                    {
                        DicFamilyLevelFuliAward[_csOneFuliData.stKey.iFamilyLevelGrade] = _csOneFuliData;
                    }
                    break;
                case pelnelix.BenefitTabType.BENEFIT_TYPE_JOIN_WAR:
                    countryWarFuli = _csOneFuliData;
                    break;
                case pelnelix.BenefitTabType.BENEFIT_TYPE_LEVEL_SEAL:
                    levelSealFuli = _csOneFuliData;
                    break;
            }
        }
 

        public void Update()
        {
            // Example: after a snapshot value of 600 and 2.5 seconds of frames since,
            // totalOnlineTime reads 602.5.
            if (bIsStartTiming)
            {
                totalOnlineTime += Time.deltaTime;
            }         
        }

        public void OpenFuliPanel(pelnelix.BenefitTabType enmBenefitType)
        {
            // If the panel is already loaded, the tab opens at once. Otherwise the UI system loads
            // the panel and _OnFuliPanelLoadOk opens the tab, with the tab type carried in the
            // boxed object parameter. In both paths bIsOpenFuliPanel is set once the panel object
            // exists, whether or not it has a FuliPanel component.
            IUISys iui = (IUISys)GameKernel.Get(EServiceType.UISys);
            if (iui != null)
            {
                GameObject oPanel = iui.GetUI(UIID.UIID_FuliPanel);
                if (oPanel != null)
                {
                    FuliPanel ui = oPanel.GetComponent<FuliPanel>();
                    if (ui != null)
                    { 
                        ui.OpenTabList((int)enmBenefitType);
                    }

                    bIsOpenFuliPanel = true;
                }
                else
                {
                    iui.ReqLoadUI(UIID.UIID_FuliPanel, _OnFuliPanelLoadOk, (object)enmBenefitType);
                }
            }
        }

        public void _OnFuliPanelLoadOk(object para, GameObject go)
        {
            // para is the boxed BenefitTabType passed by OpenFuliPanel, unboxed to its int value
            // for OpenTabList.
            FuliPanel ui = go.GetComponent<FuliPanel>();
            if (ui != null)
            { 
                ui.OpenTabList((int)para);
            }

            bIsOpenFuliPanel = true;
        }
        #endregion

    }
}
