using UnityEngine;
using Apollo;
using iMSDKAdapter;
using ApolloHelper;
using System.IO;
using CyteTia;
using CyteTia.Framework;

#if (UNITY_IPHONE || UNITY_EDITOR) && !UNITY_ANDROID
#endif

public class EnterGamePanel : MonoBehaviour
{
    string videoName = "cg_start.mp4";

    private static EnterGamePanel ms_Instance;

    private static bool bFisrtEnterGame = true;

    public static EnterGamePanel Instance
    {
        get { return ms_Instance; }
    }

    public GameObject VersionUpdateUIPanel = null;
    public GameObject LoginUIPanel = null;
    public GameObject SelectServerUIPanel = null;
    public GameObject MessageBoxGO = null;
    public JuhuaMsgUI m_JuhuaMsgUI = null;
    public GameObject m_Announcement = null;
    public LoginUI m_LoginUI = null;

    public GameObject m_Announcement_Btn = null;        //公告按钮
    public GameObject m_Animation_Btn = null;           //动画按钮
    public GameObject m_Help_Btn = null;                //帮助按钮
    public GameObject m_KingPalace_Btn = null;          //王者讲坛按钮
    public string KingPalaceURL; //王者讲坛网址

    public static bool m_bIsReturnSvrSelect = false; //标识 如果是从角色选择界面返回的 登录按钮按下之后直接恢复

    void Awake()
    {
        ms_Instance = this;

    }

    void Start()
    {
        if (TdirFetcher.Instance != null)
        {
            TdirFetcher.Instance.m_OnBeginConnectEvent += OnBeginToConnectAccSvr;
            TdirFetcher.Instance.m_OnConnectSuccessEvent += OnConnectAccSuccess;
            TdirFetcher.Instance.m_OnConnectFailedEvent += OnConnectAccFailed;
            TdirFetcher.Instance.m_OnGetSrvListEvent += OnGetSrvList;
        }

        //修改等级，否则ConfMgr初始化的时候GameKernel.IsEditorMode()不能使用。
        GameKernel.ServiceLevel = 1u;

        TrySkipLoginPanel();

        SysUtl.SetScreenOrientation();
        SysUtl.SetKeepScreenOn(true);
        ShowVideoBtn();
    }

    void OnDestroy()
    {
        SysUtl.SetKeepScreenOn(false);
        ms_Instance = null;

        if(TdirFetcher.Instance != null)
        {
            TdirFetcher.Instance.m_OnBeginConnectEvent -= OnBeginToConnectAccSvr;
            TdirFetcher.Instance.m_OnConnectSuccessEvent -= OnConnectAccSuccess;
            TdirFetcher.Instance.m_OnConnectFailedEvent -= OnConnectAccFailed;
            TdirFetcher.Instance.m_OnGetSrvListEvent -= OnGetSrvList;
        }

        VersionUpdateUIPanel = null;
        LoginUIPanel = null;
        SelectServerUIPanel = null;
        MessageBoxGO = null;
        m_JuhuaMsgUI = null;
        m_Announcement = null;
        m_LoginUI = null;
        m_Animation_Btn = null;
        m_Announcement_Btn = null;
        m_Help_Btn = null;
        m_KingPalace_Btn = null;
    }

    //指定程序进行暂停处理时由系统调用
    void OnApplicationPause(bool pauseStatus)
    {
        if (pauseStatus)
        {
            SysUtl.SetKeepScreenOn(false);
        }
        else
        {
            SysUtl.SetKeepScreenOn(true);
        }
    }

    void OnBeginToConnectAccSvr()
    {
        ShowJuHuaMsg(true, "正在連接...");
    }

    void OnConnectAccSuccess()
    {
        ShowJuHuaMsg(true, "獲取服務器信息...");
    }

    void OnConnectAccFailed()
    {
        ShowJuHuaMsg(false);

        ShowNotifyMessage(ENMMessageBoxType.OK, "連接服務器失敗，請點擊確認重試.", true,
            (object objok) =>
            {
                if (TdirFetcher.Instance != null)
                {
                    TdirFetcher.Instance.FetchDir();
                }
            },

            null, (object objCancel) =>
            {
                EnterLoginPanel();
            }

        );
    }

    void OnGetSrvList(bool bSucess, string errMsg)
    {
        ReportService.GetInstance().ReportLog("Get Tdir List, result is " + bSucess + ". OpenID:" + ApolloManager.TDIR_OPEN_ID);
        ShowJuHuaMsg(false);
        if(bSucess)
        {
            TryDoUpdate(false);
        }
        else
        {
            //报错 同时skip进入登录界面
            string strError = string.Format("獲取服務器信息失敗，請稍候重試.[{0}]", errMsg);
            ShowNotifyMessage(ENMMessageBoxType.OK, strError, true, (object objOk) =>
            {
                EnterLoginPanel();
            });
        }
    }

    public void TryDoUpdate(bool bZoneUpdate)
    {
        EnterUpdatePanel();
        if (VersionUpdateUI.Instance != null)
        {
            VersionUpdateUI.Instance.TryDoUpdate(bZoneUpdate);
        }        
    }

    public void AfterUpdate(bool bZoneUpdate)
    {
        if(bZoneUpdate)
        {
            GameKernel.UnInstallServiceByConfig();
            DoRealEnterGame();
        }
        else
        {
            EnterSelectSvrPanel();
        }
    }

    void DoRealEnterGame()
    {
        SelectServer ss = SelectServerUIPanel.GetComponent<SelectServer>();
        if (ss != null && ss.canCreateConnection == true)
        {
            //进入游戏时，关闭视频播放按钮
            if (m_Animation_Btn != null)
            {
                m_Animation_Btn.SetActive(false);
            }
            IniMgr.Instance.Init();
            uint DestServiceLevel = 2u;
            if (GameKernel.ServiceLevel >= DestServiceLevel)
            {
                LoginGameSrv();
            }
            else
            {
                m_bIsEnteringGame = true;
                GameKernel.m_EventOnSysInitProgress.RegisterHandler(_OnSysInitProgressHandler);
                GameKernel.AllSystemInitializedEvent.RegisterHandler(_OnChangeServiceLevelFinished);
                GameKernel.ServiceLevel = DestServiceLevel;
            }
        }
        else
        {
            ShowNotifyMessage(ENMMessageBoxType.OK, "服務器正在停機維護，請開服後再登陸", true, _OnClickOK);
        }
    }

    void _OnClickOK(object para)
    {
        EnterSelectSvrPanel();
    }

    void _OnSysInitProgressHandler(uint uiLevel, int iCur, int iTotal)
    {
        uint DestServiceLevel = 2u;
        if (DestServiceLevel != uiLevel)
        {
            return;
        }
        if (VersionUpdateUI.Instance != null)
        {
            VersionUpdateUI.Instance.ShowSysInitProgressBar("系統初始化中...", iCur, iTotal);
        }
    }
    bool m_bIsEnteringGame = false;
    void _OnChangeServiceLevelFinished(uint nCurrentServiceLevel)
    {
        if (m_bIsEnteringGame == false)
        {
            return;
        }
        uint DestServiceLevel = 2u;
        if (nCurrentServiceLevel >= DestServiceLevel)
        {
            m_bIsEnteringGame = false;
            LoginGameSrv();
        }
        else
        {
            GameKernel.ServiceLevel = DestServiceLevel;
        }
    }

    void LoginGameSrv()
    {
        GameKernel.AllSystemInitializedEvent.UnregisterHandler(_OnChangeServiceLevelFinished);
        GameKernel.m_EventOnSysInitProgress.UnregisterHandler(_OnSysInitProgressHandler);
        HideAllPanel();
        ShowJuHuaMsg(true, "服務器連接中...");
        IBaseProtocalSys baseProtocalSys = (IBaseProtocalSys)GameKernel.Get(EServiceType.BaseProtocalSys);
        if (baseProtocalSys != null)
        {
            baseProtocalSys.Login(EnterGameData.m_ePlatForm, EnterGameData.m_ConnectUrl, 1u, _OnGameSvrLogin);
        }
    }

    static void RestoreLoginUserData(net.CSResAccLogin resData)
    {
        HeroCreateData createData = ((IDataCenter)GameKernel.Get(EServiceType.DataCenter)).GetRoleData(0, typeof(CyteTia.HeroCreateData)) as HeroCreateData;
        createData.m_recommendCountryID = (net.ENMCountryID)resData.bSelectCountryID;
        createData.PlayerID = resData.iPlayerID;
        createData.countryCount = resData.bTotalCountryNum;
        createData.iPayZoneID = resData.iPayZoneID;
        SceneActor hero = ((IActorManager)GameKernel.Get(EServiceType.ActorManager)).GetHero();
        if (hero != null)
        {
            hero.serialID = resData.iPlayerID;
        }
        EnterGameData.m_ZoneId = resData.iPayZoneID;
    }

    void _OnGameSvrLogin(bool result, string Msg, net.CSResAccLogin resData)
    {
        if (result)
        {
            RestoreLoginUserData(resData);
            net.CSPKG msg = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_REQ_GET_ROLE_LIST, 0u);
            Singleton<NetworkSys>.Instance.SendCSMsg(ref msg, eYlmConnectorType.GameSvr);
        }
        else
        {
            ShowJuHuaMsg(false);
            EnterSelectSvrPanel();
            if (m_Help_Btn != null)
            {
                m_Help_Btn.SetActive(true);
            }
            if (m_Announcement_Btn != null)
            {
                m_Announcement_Btn.SetActive(true);
            }
            ShowVideoBtn();
        }
    }

    void TrySkipLoginPanel()
    {
        if (ApolloManager.Is_Diff_Account)
        {
            NotifyDiffAccount();
        }
        else
        {
            //如果存储的账号存在并且不为空,则直接跳转到LoginPanel否者进入LoginPanel
            if (ApolloManager.Instance != null && !ApolloManager.Instance.IsEmptyAccount())
            {
                ApolloManager.Instance.InitializeMSDK();
                ApolloManager.Instance.AuthenticateAutoLogin(OnAutoLoginCallbackHandler);
                ShowJuHuaMsg(true, "正在登錄中...");
            }
            else
            {
                //不跳转接入新的Tdir流程
                EnterLoginPanel();
            }
        }
    }
    /// <summary>
    /// 切换不同账号时调用(微信/手Q) (注：TlogBI统一由底层上报，游戏侧需注意时机上与底层要保持一致)
    /// </summary>
    void NotifyDiffAccount()
    {
        string info = string.Empty;
        if(ApolloManager.Instance.StartupPlatform == ApolloPlatform.Wechat)
        {
            info = "微信帳號與遊戲登錄的帳號不一致，是否切換帳號";           
        }
        else if(ApolloManager.Instance.StartupPlatform == ApolloPlatform.QQ)
        {
            info = "手Q帳號與遊戲登錄的帳號不一致，是否切換帳號";        
        }
        Instance.ShowNotifyMessage(ENMMessageBoxType.OK_CANCEL, info, true, OKCallBack, null, CancelCallBack);
    }
    void CancelCallBack(object para)
    {      
        //取消是同账号登陆
        ApolloManager.Is_Select_Account = false;
        EnterLoginPanel();
    }
    void OKCallBack(object para)
    {
        if (Instance != null)
        {
            Instance.EnterLoginPanel();//不跳转接入Tdir流程  2016-07-20
        }
    }
    void MessageboxCallBackOK(object para)
    {
        if (ApolloManager.Instance.StartupPlatform == ApolloPlatform.Wechat)
        {
            m_LoginUI.OnPhoneWeixinLogin();
        }
        else if (ApolloManager.Instance.StartupPlatform == ApolloPlatform.QQ)
        {
            m_LoginUI.OnPhoneQQLogin();
        }
    }

    void OnAutoLoginCallbackHandler(ApolloResult result, ApolloAccountInfo accountInfo)
    {
        ShowJuHuaMsg(false);
        //显示悬浮窗
        var ldService =
            IApollo.Instance.GetService(ServiceName.LDService) as IiMSDKLDService;
        if (ldService != null)
        {
            ldService.ShowFloatView(0, 40);
        }
        ApolloManager.Instance.RegisterPushService();

        var impl =
            IApollo.Instance.GetService(ServiceName.AccountService) as IiMSDKAccountService;
        if (impl != null)
        {
            impl.LoginEvent -= OnAutoLoginCallbackHandler;

        }

        if (result == 0 && accountInfo != null && accountInfo.Platform != ApolloPlatform.None)
        {//自动登录成功，则去连接服务器                                                                          
            TryConnectToAccSvr(accountInfo);
        }
        else
        {
            //自动登录失败,进入登录界面允许用户再次登录 
            EnterLoginPanel();
        }
    }

    /// <summary>
    /// 开始连接账户服务器
    /// </summary>
    public void TryConnectToAccSvr(ApolloAccountInfo accountInfo)
    {
        if (accountInfo != null)
        {
            ApolloManager.TDIR_OPEN_ID = accountInfo.OpenId;
            IiMSDKLDService ldService = IApollo.Instance.GetService(ServiceName.LDService) as IiMSDKLDService;
            EnterGameData.m_ePlatForm = ldService.CurrentLoginType();
            ReportService.GetInstance().ReportLog("Platform:" + accountInfo.Platform + ", OpenID:" + accountInfo.OpenId);
        }

        ApolloHelper.ApolloSnsService.Instance.onRelationEvent -= this.OnRelationNotifyHandle;
        ApolloHelper.ApolloSnsService.Instance.onRelationEvent += this.OnRelationNotifyHandle;
        ApolloHelper.ApolloSnsService.Instance.QueryMyInfo(EnterGameData.m_ePlatForm);

        //获取Tdir中的服务器列表
        if (TdirFetcher.Instance != null)
        {
            TdirFetcher.Instance.FetchDir();
        }
        else
        {
            ShowNotifyMessage(ENMMessageBoxType.OK, "初始化失敗!!", true);
        }
    }

    void OnRelationNotifyHandle(ApolloRelation aRelation) 
    {
        for (int i = 0; i < aRelation.Persons.Count; i++)
        {
            if (aRelation.Persons[i].NickName != null && aRelation.Persons[i].NickName.Length > 0)
            {
                EnterGameData.m_SnsName = aRelation.Persons[i].NickName;
                EnterGameData.m_SnsHead = aRelation.Persons[i].PictureSmall;
                break;
            }
        }
        ApolloHelper.ApolloSnsService.Instance.onRelationEvent -= this.OnRelationNotifyHandle;  
    }

    void EnterUpdatePanel()
    {
        if (VersionUpdateUIPanel != null)
        {
            VersionUpdateUIPanel.SetActive(true);
        }

        if (LoginUIPanel != null)
        {
            LoginUIPanel.SetActive(false);
        }

        if (SelectServerUIPanel != null)
        {
            SelectServerUIPanel.SetActive(false);
        }
    }

    public void EnterLoginPanel()
    {
        if (VersionUpdateUIPanel != null)
        {
            VersionUpdateUIPanel.SetActive(false);
        }

        if (LoginUIPanel != null)
        {
            LoginUIPanel.SetActive(true);
        }

        if (SelectServerUIPanel != null)
        {
            SelectServerUIPanel.SetActive(false);
        }

        if (ApolloManager.Is_Select_Account)
        {
            ReSelectAccount();
        }
    }
    private void ReSelectAccount()
    {
        if (ApolloManager.Instance.StartupPlatform == ApolloPlatform.Wechat)
        {
            m_LoginUI.OnPhoneWeixinLogin();
        }
        else if (ApolloManager.Instance.StartupPlatform == ApolloPlatform.QQ)
        {
            m_LoginUI.OnPhoneQQLogin();
        }
        ApolloManager.Is_Select_Account = false;
    }
    public void EnterSelectSvrPanel()
    {
        if (VersionUpdateUIPanel != null)
        {
            VersionUpdateUIPanel.SetActive(false);
        }

        if (LoginUIPanel != null)
        {
            LoginUIPanel.SetActive(false);
        }

        if (SelectServerUIPanel != null)
        {
            SelectServerUIPanel.SetActive(true);
        }
    }

    //隐藏所有的面板
    void HideAllPanel()
    {
        if (VersionUpdateUIPanel != null)
        {
            VersionUpdateUIPanel.SetActive(false);
        }

        if (LoginUIPanel != null)
        {
            LoginUIPanel.SetActive(false);
        }

        if (SelectServerUIPanel != null)
        {
            SelectServerUIPanel.SetActive(false);
        }
    }

    public void HideNotifyMessage()
    {
        if (MessageBoxGO == null)
        {
            return;
        }

        MessageBoxGO.SetActive(false);
    }

    //type : 类型 
    //note : 弹出提醒 
    //bIsFullScreen : 是否是全屏显示
    //OKCallBack : 要回调的函数 
    //CancelCallBack : 要回调的函数 
    //OKpara :回调的参数
    //Cancelpara :回调的参数 
    //OKString：okbutton上面的文字 
    //CalcelString:calcelbutton上面的文字
    //ifCloseWillCancel 点击关闭按钮是否会调用cancel回调 
    public void ShowNotifyMessage(ENMMessageBoxType type, string note, bool bIsFullScreen = false,
        MessageboxCallBack OKCallBack = null, object OKpara = null, MessageboxCallBack CancelCallBack = null, object Cancelpara = null, string OKString = null, string CalcelString = null, bool ifCloseWillCancel = true
        , TextAnchor textAnchor = TextAnchor.MiddleCenter)
    {
        if (MessageBoxGO == null)
        {
            return;
        }

        UpdateMessageBoxUI MBUI = MessageBoxGO.GetComponent<UpdateMessageBoxUI>();
        if (MBUI == null)
        {
            return;
        }

        switch (type)
        {
            case ENMMessageBoxType.OK:
                MBUI.MidOkButton.SetActive(true);
                MBUI.OKButton.SetActive(false);
                MBUI.CancelButton.SetActive(false);
                break;
            case ENMMessageBoxType.OK_CANCEL:

                MBUI.MidOkButton.SetActive(false);
                MBUI.OKButton.SetActive(true);
                MBUI.CancelButton.SetActive(true);
                break;
        }

        if (!string.IsNullOrEmpty(OKString))
        {
            MBUI.OKText.text = OKString;
        }
        else
        {
            MBUI.OKText.text = "確認";
        }

        if (!string.IsNullOrEmpty(CalcelString))
        {
            MBUI.CancelText.text = CalcelString;
        }
        else
        {
            MBUI.CancelText.text = "取消";
        }

        if (bIsFullScreen)
        {
            MBUI.BackPanel.SetActive(true);
        }
        else
        {
            MBUI.BackPanel.SetActive(false);
        }

        MBUI.OnOKCallBack = OKCallBack;
        MBUI.OnCancelCallBack = CancelCallBack;
        MBUI.OKpara = OKpara;
        MBUI.CancelPara = Cancelpara;
        MBUI.IfCloseWillCancel = ifCloseWillCancel;

        if (MBUI.MessageText != null)
        {
            MBUI.MessageText.text = note;
            MBUI.MessageText.alignment = textAnchor;
        }
        MessageBoxGO.SetActive(true);
    }

    public void UpdateNotifyMessage(string note)
    {
        if (MessageBoxGO == null)
        {
            return;
        }

        UpdateMessageBoxUI MBUI = MessageBoxGO.GetComponent<UpdateMessageBoxUI>();
        if (MBUI == null)
        {
            return;
        }

        if (MBUI.MessageText != null)
        {
            MBUI.MessageText.text = note;
        }
    }

    public void ShowJuHuaMsg(bool bShow, string strMsg = null)
    {
        global::CyteTia.Debug.Error("Call Show JuHuaMsg" + bShow + ":" + strMsg);
        if (m_JuhuaMsgUI == null)
        {
            return;
        }

        m_JuhuaMsgUI.gameObject.SetActive(bShow);
        if (bShow)
        {
            m_JuhuaMsgUI.ShowJuhuaMsg(bShow, strMsg);
        }
    }

    //点击文字显示log文件
    long m_floglastTick = 0;
    int m_flogtabCount = 0;
    public void OnClickFileLog()
    {
        if (MonoSingleton<LogHelper>.Instance == null)
        {
            return;
        }
        System.DateTime evtTime = System.DateTime.Now;
        long nowTick = evtTime.Ticks;
        if (nowTick - m_floglastTick < 10 * 1000 * 1000)
        {
            m_flogtabCount++;
        }
        else
        {
            m_flogtabCount = 0;
        }
        m_floglastTick = nowTick;

        if (m_flogtabCount >= 9)
        {
            if (MonoSingleton<LogHelper>.Instance.LogFileIsOpen() == false)
            {
                MonoSingleton<LogHelper>.Instance.OpenFile();
                Instance.ShowNotifyMessage(ENMMessageBoxType.OK, "開啟文件log");
            }
            else
            {
                MonoSingleton<LogHelper>.Instance.CloseFile();
                Instance.ShowNotifyMessage(ENMMessageBoxType.OK, "關閉文件log");
            }
            m_flogtabCount = 0;
            Caching.CleanCache();
        }
    }
    long m_nloglastTick = 0;
    int m_nlogtabCount = 0;
    public void OnClickNetLog()
    {
        if (MonoSingleton<LogNetHelper>.Instance == null)
        {
            return;
        }

        System.DateTime evtTime = System.DateTime.Now;
        long nowTick = evtTime.Ticks;
        if (nowTick - m_nloglastTick < 10 * 1000 * 1000)
        {
            m_nlogtabCount++;
        }
        else
        {
            m_nlogtabCount = 0;
        }
        m_nloglastTick = nowTick;

        if (m_nlogtabCount >= 9)
        {
            if (MonoSingleton<LogNetHelper>.Instance.LogNetIsOpen() == false)
            {
                MonoSingleton<LogNetHelper>.Instance.OpenFile();
                Instance.ShowNotifyMessage(ENMMessageBoxType.OK, "開啟網路log");
            }
            else
            {
                MonoSingleton<LogNetHelper>.Instance.CloseFile();
                Instance.ShowNotifyMessage(ENMMessageBoxType.OK, "關閉網路log");
            }
            m_nlogtabCount = 0;
        }
    }

    #region "公告按钮"

    public void OnSeeAnnoucement()
    {
    }

    public void OpenAnnoucementURL()
    {
        string strUrl = "https://news.game.example/news/";
        SysUtl.OpenUrl(strUrl);
    }

    public void OnCloseAnnoucement()
    {
        m_Announcement.SetActive(false);
    }
    public void OnCloseAnnouncement()
    {
        m_Announcement.SetActive(false);
    }
    #endregion

    #region "王者讲坛按钮"
    public void OnOpenURLKingPalace()
    {
        SysUtl.OpenUrl(KingPalaceURL);
    }
    #endregion

    #region "帮助按钮"
    public void OnSeeHelp()
    {
        SysUtl.OpenUrl(Singleton<DataConfSys>.Instance.GetStringData(21));
    }
    #endregion

    #region "动画按钮"
    public void OnShowVedio()
    {
        if (CGManager.GetInstance() != null)
        {
            CGManager.GetInstance().Play(videoName, null);
        }
    }
    void ShowVideoBtn()
    {
        if (m_Animation_Btn == null)
            return;

        string path = Application.persistentDataPath + "/BinFile/videos/" + videoName;
        string SApath = Application.streamingAssetsPath + "/BinFile/videos/" + videoName;
        if (File.Exists(path) || File.Exists(SApath))
        {
            m_Animation_Btn.SetActive(true);
        }
        else
        {
            m_Animation_Btn.SetActive(false);
        }
    }
    #endregion
}
