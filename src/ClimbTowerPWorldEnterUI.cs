/*
 * MonoBehaviour for the climb tower entry screen. It switches between a normal page and the
 * auto-challenge page and turns button presses into requests to services or the game server. Start
 * gets the dungeon manager, subscribes Close to its dungeon-enter callback, requests tower info,
 * and subscribes handlers to the climb tower dungeon's events; OnDestroy removes the same
 * subscriptions. Events from the server reach RefreshUI, which picks a page from the
 * auto-challenge status, the stop status and the award flag. SwitchNormalPage records the choice,
 * shows one page, hides the other and initialises the one shown.
 */
using UnityEngine;
using CyteTia;
using UnityEngine.UI;

public class ClimbTowerPWorldEnterUI : MonoBehaviour {

    public ClimbNormalPage m_normalPage;
    public ClimbAutoChallengePage m_autochallengePage;

    /// <summary>
    /// Records which page is shown, so auto-challenge notifications know whether to pick the page
    /// again or just refresh the auto page.
    /// </summary>
    private bool m_bInNormalPage = true;

    /// <summary>
    /// Cached climb tower dungeon. It is also the event source, so it stays set until OnDestroy has
    /// unsubscribed.
    /// </summary>
    private ClimbTowerDungeon m_kClimbTowerDungeon = null;

    //-----------------------[UNITY CALL BACK]--------------------------

    void Awake()
    {
        // Both pages stay hidden until an event handler calls SwitchNormalPage.
        if (m_normalPage != null)
        {
            m_normalPage.Show(false);
        }
        if (m_autochallengePage != null)
        {
            m_autochallengePage.Show(false);
        }
    }

    // Use this for initialization
    void Start()
    {
        IDungeonManager kIDungeonManager = Framework.GameKernel.Get<DungeonManager>(EServiceType.DungeonManager);
        if (kIDungeonManager != null)
        {
            m_kClimbTowerDungeon = kIDungeonManager.GetDungeon<ClimbTowerDungeon>(enmDungeonType.eDungeon_ClimbTower);
			// Removing before adding avoids subscribing the same handler twice.
			kIDungeonManager.OnDungeonEnterCallBack -= Close;
			kIDungeonManager.OnDungeonEnterCallBack += Close;

			kIDungeonManager.ReqClimbTowerPWorldInfo();
        }

        if (m_kClimbTowerDungeon != null)
        {
            m_kClimbTowerDungeon.OnClimbTowerInfoChangeEvent -= OnClimbTowerInfoChangeEventHandler;
            m_kClimbTowerDungeon.OnClimbTowerInfoChangeEvent += OnClimbTowerInfoChangeEventHandler;


            m_kClimbTowerDungeon.OnResetClimbTowerEvent -= OnResetClimbTowerEventHandler;
            m_kClimbTowerDungeon.OnResetClimbTowerEvent += OnResetClimbTowerEventHandler;

            m_kClimbTowerDungeon.OnAutoClimbTowerStopEvent -= OnAutoClimbTowerStopEventHandler;
            m_kClimbTowerDungeon.OnAutoClimbTowerStopEvent += OnAutoClimbTowerStopEventHandler;

            m_kClimbTowerDungeon.OnAutoClimbTowerNotifyEvent -= OnAutoClimbTowerNotifyEventHandler;
            m_kClimbTowerDungeon.OnAutoClimbTowerNotifyEvent += OnAutoClimbTowerNotifyEventHandler;

            m_kClimbTowerDungeon.OnGetAwardEvent -= OnGetAwardEventHandler;
            m_kClimbTowerDungeon.OnGetAwardEvent += OnGetAwardEventHandler;
        }

    }

    void Update()
    {
        if (m_autochallengePage != null)
        {
            // Ticks the auto page's countdown every frame, whichever page is shown.
            m_autochallengePage.ProcessChallengeTime();
        }
    }

    void OnDestroy()
    {
        IDungeonManager kIDungeonManager = Framework.GameKernel.Get<DungeonManager>(EServiceType.DungeonManager);
		if (kIDungeonManager != null)
		{
			// Undoes each subscription made in Start, so no handler is left pointing at this
			// destroyed component.
			kIDungeonManager.OnDungeonEnterCallBack -= Close;
		}

		if (m_kClimbTowerDungeon!=null)
        {
            m_kClimbTowerDungeon.OnClimbTowerInfoChangeEvent -= OnClimbTowerInfoChangeEventHandler;
            m_kClimbTowerDungeon.OnResetClimbTowerEvent -= OnResetClimbTowerEventHandler;
            m_kClimbTowerDungeon.OnAutoClimbTowerStopEvent -= OnAutoClimbTowerStopEventHandler;
            m_kClimbTowerDungeon.OnAutoClimbTowerNotifyEvent -= OnAutoClimbTowerNotifyEventHandler;
            m_kClimbTowerDungeon.OnGetAwardEvent -= OnGetAwardEventHandler;

            m_kClimbTowerDungeon = null;
        }

        if (m_normalPage != null)
        {
            // The page's OnDestroy only clears its references.
            m_normalPage.OnDestroy();
            m_normalPage = null;
        }

        if (m_autochallengePage != null)
        {
            m_autochallengePage.OnDestroy();
            m_autochallengePage = null;
        }
    }
    //-----------------------[PUBLIC METHOD]--------------------------

    public static void OpenUI()
    {
        IUISys kIUISys = Framework.GameKernel.Get<IUISys>(EServiceType.UISys);
        if (kIUISys != null)
        {
            // Loads the screen by its UI ID; the method is static, so callers need no instance.
            kIUISys.ReqLoadUI(UIID.UIID_ClimbTowerEnterUI);
        }
    }
    //--------------菜单栏------------------
    public void OnCloseBtn()
    {
        Close();
        // After closing, the activity UI is shown again.
        DugeonTask.ShowHideActivityUI(true);
    }

    //--------------主命令栏------------------
    //重置
    public void OnResetBtnClick()
    {
        IDungeonManager kIDungeonManager = Framework.GameKernel.Get<DungeonManager>(EServiceType.DungeonManager);
        if (kIDungeonManager != null)
        {
            kIDungeonManager.ReqResetClimbTowerPWorldProgress();
        }
    }

    //自动挑战
    public void OnAutoChallengeBtnClick()
    {
        // Sent only when the network singleton exists; otherwise the click does nothing.
        if (Framework.Singleton<NetworkSys>.Instance != null)
        {
			net.CSPKG pkg = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_REQ_AUTO_CHALLENGE_CLIMB_TOWER_PWORLD, 0);
        	Framework.Singleton<NetworkSys>.Instance.SendCSMsg(ref pkg, eYlmConnectorType.GameSvr);
        }
    }
    //开始挑战
    public void OnChallengeBtnClick()
    {
        //level up
        IDungeonManager kIDungeonManager = Framework.GameKernel.Get<DungeonManager>(EServiceType.DungeonManager);
        if (kIDungeonManager != null && m_kClimbTowerDungeon != null)
        {
			// Looks up the floor after the last one finished; 0 means there is none, and a game
			// text message is shown instead of entering.
			uint uiNextPWorldID = kIDungeonManager.GetNextPWorldID((int)enmPWorldType.eDungeonClimbTower,m_kClimbTowerDungeon.ClimbTowerInfoData.dwCurFinishedPWorldID);
			if(uiNextPWorldID!=0)
			{
            	kIDungeonManager.EnterDungeon(uiNextPWorldID);
			}
			else
			{
				IGameTextManager kIGameTextManager=Framework.GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager);
				if(kIGameTextManager!=null)
				{
					kIGameTextManager.ShowGameText(ENMGameTextID.CLIMBTOWER_NoEnterNextLevel);
				}
			}
        }
    }
    //领奖
    public void OnGetAwardBtnClick()
    {
        if (Framework.Singleton<NetworkSys>.Instance != null)
        {
			net.CSPKG pkg = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_REQ_GET_AUTO_CHALLENGE_CLIMB_TOWER_AWARD, 0);
        	Framework.Singleton<NetworkSys>.Instance.SendCSMsg(ref pkg, eYlmConnectorType.GameSvr);
        }
    }

    //----------挑战UI-----------
    //中断
    public void OnStopChallengeBtnClick()
    {
        if (Framework.Singleton<NetworkSys>.Instance != null)
        {
			net.CSPKG pkg = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_REQ_STOP_AUTO_CHALLENGE_CLIMB_TOWER, 0);
        	Framework.Singleton<NetworkSys>.Instance.SendCSMsg(ref pkg, eYlmConnectorType.GameSvr);
        }    
    }
    //加速
    public void OnAccChallengeBtnClick()
    {
        if (Framework.Singleton<NetworkSys>.Instance != null)
        {
			net.CSPKG pkg = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_REQ_FAST_AUTO_CHALLENGE_CLIMB_TOWER, 0);
        	Framework.Singleton<NetworkSys>.Instance.SendCSMsg(ref pkg, eYlmConnectorType.GameSvr);
        }    
    }

    //-----------------------[EVENT HANDLERS]--------------------------

    //主命令栏信息变化
    private void OnClimbTowerInfoChangeEventHandler()
    {
        RefreshUI();
    }

    //重置爬塔信息
    private void OnResetClimbTowerEventHandler(int iResetCnt, uint uiCurFinishedPWorldID)
    {
        if (m_normalPage != null)
        {
            // Uses the reset count from the cached dungeon data rather than the iResetCnt
            // argument.
            m_normalPage.SetResetNum(m_kClimbTowerDungeon.ClimbTowerInfoData.iResetCnt);
            m_normalPage.SetCurPWorld(uiCurFinishedPWorldID);
        }
    }

    //通知关闭自动挑战界面
    private void OnAutoClimbTowerStopEventHandler(bool bAward)
    {
        // With an award pending, the auto page stays and is refreshed; without one, the screen
        // returns to the normal page.
        if (bAward)
        {
            RefreshAutoChallengePageUI();
        }
        else
        {
            SwitchNormalPage(true);
        }
    }
    //刷新自动挑战信息
    private void OnAutoClimbTowerNotifyEventHandler()
    {
        // On the normal page RefreshUI may switch to the auto page; on the auto page only its data
        // is refreshed.
        if (m_bInNormalPage)
        {
            RefreshUI();
        }
        else
        {
            RefreshAutoChallengePageUI();
        }
    }

    //领奖成功
    private void OnGetAwardEventHandler(net.CSResGetAutoChallengeClimbTowerAward stData)
    {
        // Once the award is collected, the screen returns to the normal page.
        SwitchNormalPage(true);
    }

    //-----------------------[PRIVATE FUNC]--------------------------

    private void RefreshUI()
    {
        if (m_kClimbTowerDungeon == null)
            return;

        // The auto page is shown when the auto status is nonzero and either the stop status is 0
        // or an award is pending. Example: auto status 1, stop status 1 and no award flag give the
        // normal page.
        if (m_kClimbTowerDungeon.ClimbTowerInfoData.bAutoChallengeStatus != 0)
        {
            if (m_kClimbTowerDungeon.AutoChallengeData.bStopStatus == (byte)0
                || m_kClimbTowerDungeon.AwardFlag)
            {
                SwitchNormalPage(false);
            }
            else
            {
                SwitchNormalPage(true);
            }
        }
        else
        {
            SwitchNormalPage(true);
        }
    }

    //未挑战页
    private void InitNormalPageUI()
    {
        if (m_normalPage != null && m_kClimbTowerDungeon != null)
        {
            m_normalPage.SetCurPWorld(m_kClimbTowerDungeon.ClimbTowerInfoData.dwCurFinishedPWorldID);
            m_normalPage.SetResetNum(m_kClimbTowerDungeon.ClimbTowerInfoData.iResetCnt);
			m_normalPage.SetMaxPWorld(m_kClimbTowerDungeon.ClimbTowerInfoData.dwHighPWorldID);
        }
    }

    //挑战中和结束挑战
    private void InitAutoChallengePageUI()
    {
        if (m_autochallengePage != null && m_kClimbTowerDungeon != null)
        {
			// Full init, which clears and rebuilds the award list.
			m_autochallengePage.AutoChallengeInit(m_kClimbTowerDungeon.AutoChallengeData);
        }
    }

    private void RefreshAutoChallengePageUI()
    {
        if (m_autochallengePage != null && m_kClimbTowerDungeon != null)
        {
            // Refresh without clearing; AddAwardItem skips floors already listed.
            m_autochallengePage.RefreshChallenge(m_kClimbTowerDungeon.AutoChallengeData);
        }
    }

    //bShowNormalPage-true显示normalpage否则 自动挑战界面
    private void SwitchNormalPage(bool bShowNormalPage)
    {
        m_bInNormalPage = bShowNormalPage;

        if (m_normalPage != null)
        {
            m_normalPage.Show(bShowNormalPage);
        }

        if (m_autochallengePage != null)
        {
            m_autochallengePage.Show(!bShowNormalPage);
        }

        // Init runs after Show. Show(true) on the auto page resets it to in-progress before
        // AutoChallengeInit applies the real state.
        if (bShowNormalPage)
        {
            InitNormalPageUI();
        }
        else
        {
            InitAutoChallengePageUI();
        }
    }

    /// <summary>
    /// Because Close is subscribed to OnDungeonEnterCallBack, it runs each time that callback fires
    /// as well as on the close button.
    /// </summary>
    private void Close()
    {
        IUISys kIUISys = Framework.GameKernel.Get<IUISys>(EServiceType.UISys);
        if (kIUISys != null)
        {
            kIUISys.DestroyUI(UIID.UIID_ClimbTowerEnterUI);
        }
    }
}
