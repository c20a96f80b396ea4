/*
 * Drives the server-merge event panel, which shows either a before-merge view or an after-merge
 * view. Start registers InitPanel and the award handler on HeroGameData's events, draws from the
 * response data already held there, then asks the server to reopen the panel; OnDestroy removes
 * both handlers. InitPanel switches the two views by activity type, fills the countdown, server
 * names, claim counter and award list. Update re-runs the countdown once per minute of real time,
 * and the claim button sends a request whose reply updates only the counter.
 */
using UnityEngine;
using UnityEngine.UI;
using CyteTia;
using CyteTia.Framework;
using net;
using System;

public class HeFu : MonoBehaviour
{
    public GameObject mAwardTemplate;
    public YLHContentSelfAdapt mAwardlst;
    public Text mCntLeft;

    public GameObject mBeforeHeFuRootObj;
    public GameObject mBeforeHeFuAwardTextObj;
    public Text mBeforeHeFu_TimeLeft;
    public Text mBeforeHeFu_Svr1;
    public Text mBeforeHeFu_Svr2;

    public GameObject mAfterHeFuRootObj;
    public GameObject mAfterHeFuAwardTextObj;

    public GameObject mBtnGetAwardOjb;
    /// <summary>
    /// Starts at 0, so the first refresh happens on the first Update at or after 60 seconds since
    /// startup.
    /// </summary>
    private float m_fLastRefreshTime;

	/// <summary>
	/// Does nothing when the UI system service cannot be found; CloseDlg follows the same rule.
	/// </summary>
	public static void OpenDlg()
	{
        IUISys cpUISys = GameKernel.Get<IUISys>(EServiceType.UISys);
        if (cpUISys != null)
        {
            cpUISys.ReqLoadUI(UIID.UIID_HeFuPanel);
        }
	}

	public static void CloseDlg()
	{
        IUISys cpUISys = GameKernel.Get<IUISys>(EServiceType.UISys);
        if (cpUISys != null)
        {
            cpUISys.DestroyUI(UIID.UIID_HeFuPanel, false);
        }
	}

	/// <summary>
	/// Handlers are registered before the request is sent, so a reply raised through
	/// OnResOpenHefuPanelEvent reaches InitPanel; the direct InitPanel call draws any data already
	/// held and returns early if there is none.
	/// </summary>
	void Start ()
    {
        IHeroLogicSys cpHeroLogicSys = CyteTia.Framework.GameKernel.Get<IHeroLogicSys>(EServiceType.HeroLogicSys);
        if (cpHeroLogicSys != null)
        {
            HeroGameData stHeroGameData = cpHeroLogicSys.mHeroGameData;
            if (stHeroGameData != null)
            {
                stHeroGameData.OnGetHeFuAwardEvent.RegisterHandler(OnGetHeFuAwardEventHandler);
                stHeroGameData.OnResOpenHefuPanelEvent.RegisterHandler(InitPanel);

                InitPanel(stHeroGameData.mCSResOpenHefuPanel);
                stHeroGameData.ReqOpenHefuPanel();
            }
        }
	}

    /// <summary>
    /// Both handlers must be unregistered here, otherwise later events would call into this
    /// destroyed panel.
    /// </summary>
    void OnDestroy()
    {
        mBeforeHeFuRootObj = null;
        mBeforeHeFuAwardTextObj = null;
        mBeforeHeFu_TimeLeft = null;
        mBeforeHeFu_Svr1 = null;
        mBeforeHeFu_Svr2 = null;

        mAfterHeFuRootObj = null;
        mAfterHeFuAwardTextObj = null;

        mBtnGetAwardOjb = null;

        IHeroLogicSys cpHeroLogicSys = CyteTia.Framework.GameKernel.Get<IHeroLogicSys>(EServiceType.HeroLogicSys);
        if (cpHeroLogicSys != null)
        {
            HeroGameData stHeroGameData = cpHeroLogicSys.mHeroGameData;
            if (stHeroGameData != null)
            {
                stHeroGameData.OnGetHeFuAwardEvent.UnregisterHandler(OnGetHeFuAwardEventHandler);
                stHeroGameData.OnResOpenHefuPanelEvent.UnregisterHandler(InitPanel);
            }
        }
    }

    void Update()
    {
        // Example: a refresh at 100 s sets the mark to 100, and the next refresh waits until
        // realtimeSinceStartup reaches 160.
        if (Time.realtimeSinceStartup >= m_fLastRefreshTime + 60f)
        {
            m_fLastRefreshTime = Time.realtimeSinceStartup;
            IHeroLogicSys cpHeroLogicSys = CyteTia.Framework.GameKernel.Get<IHeroLogicSys>(EServiceType.HeroLogicSys);
            if (cpHeroLogicSys != null)
            {
                HeroGameData stHeroGameData = cpHeroLogicSys.mHeroGameData;
                if (stHeroGameData != null && stHeroGameData.mCSResOpenHefuPanel != null)
                {
                    RefreshTime(stHeroGameData.mCSResOpenHefuPanel.iActEndTm);
                }
            }
        }
    }

    void InitPanel(CSResOpenHefuPanel stData)
    {
        if (stData == null)
        {
            return;
        }

        // An activity type of 1 selects the before-merge view; any other value shows the
        // after-merge view.
        bool bShowBeforeHeFu = stData.bActType == 1 ? true : false;
        if (mBeforeHeFuRootObj != null)
        {
            mBeforeHeFuRootObj.SetActive(bShowBeforeHeFu);
        }
        if (mBeforeHeFuAwardTextObj != null)
        {
            mBeforeHeFuAwardTextObj.SetActive(bShowBeforeHeFu);
        }

        if (mAfterHeFuRootObj != null)
        {
            mAfterHeFuRootObj.SetActive(!bShowBeforeHeFu);
        }
        if (mAfterHeFuAwardTextObj != null)
        {
            mAfterHeFuAwardTextObj.SetActive(!bShowBeforeHeFu);
        }

        if (bShowBeforeHeFu)
        {
            RefreshTime(stData.iActEndTm);

            if (mBeforeHeFu_Svr1 != null)
            {
                // The two merging servers are read from the first two world ids and shown as
                // directory names.
                mBeforeHeFu_Svr1.text = TdirUtility.GetTdirNameByID(stData.astHefuWorldID[0]);
            }
            if (mBeforeHeFu_Svr2 != null)
            {
                mBeforeHeFu_Svr2.text = TdirUtility.GetTdirNameByID(stData.astHefuWorldID[1]);
            }
        }

        RefreshGetItemCnt(stData.iHaveGetItemCnt, stData.iMaxGetItemCnt);

        // The list is cleared and rebuilt on every call, so repeated responses do not add
        // duplicate rows.
        if (mAwardlst != null && mAwardTemplate != null)
        {
            mAwardlst.Clear();
            // Entries 0 to iItemCnt-1 of astItemInfo are read, so the count must not exceed that
            // array's length.
            for (int i = 0; i < stData.iItemCnt; ++i)
            {
                GameObject item = mAwardlst.AddItem(mAwardTemplate);
                if (item == null)
                {
                    continue;
                }

                Transform trans = item.transform.FindChild("props");
                if (trans != null)
                {
                    GameApi.CreateAwardItem(trans.gameObject, stData.astItemInfo[i].ItemNo, stData.astItemInfo[i].ItemCount
                        , stData.astItemInfo[i].ItemColor, stData.astItemInfo[i].ItemPrefix, 0, stData.astItemInfo[i].ItemBindStatus);
                }

                trans = item.transform.FindChild("name");
                Text name = (trans != null) ? trans.GetComponent<Text>() : null;
                if (name != null)
                {
                    // The name stays empty when the props service cannot be found.
                    string strName = string.Empty;
                    IGamePropsSys cpGamePropsSys = GameKernel.Get<IGamePropsSys>(EServiceType.GamePropsSys);
                    if (cpGamePropsSys != null)
                    {
                        strName = cpGamePropsSys.GetPropsItemNameByItemID(stData.astItemInfo[i].ItemNo);
                    }
                    name.text = strName;
                }
            }
        }
    }


    /// <summary>
    /// Example: 3 claimed of 5 shows "3/5" and leaves the button normal; 5 of 5 greys it out.
    /// </summary>
    void RefreshGetItemCnt(short iHaveGetItemCnt, short iMaxGetItemCnt)
    {
        if (mCntLeft != null)
        {
            mCntLeft.text = string.Format("{0}/{1}", iHaveGetItemCnt, iMaxGetItemCnt);
        }

        if (mBtnGetAwardOjb != null)
        {
            // 已经领取过了
            bool bGetted = iHaveGetItemCnt >= iMaxGetItemCnt ? true : false;
            UI_Utl.SetButtonGrey(mBtnGetAwardOjb, bGetted);
        }
    }

    void RefreshTime(int iEndTm)
    {
        if (mBeforeHeFu_TimeLeft != null)
        {
            System.DateTime stEndTime = CyteTia.TimeUtility.GetDateTime(iEndTm);
            System.DateTime stCurServerTime = CyteTia.TimeUtility.GetServerCurrentDateTime();
            // Only the Days and Hours parts are shown: 2 days 5 hours 40 minutes displays as 2 and
            // 5, and once the end time has passed both parts are zero or negative.
            TimeSpan stTimeSpan = stEndTime - stCurServerTime;
            mBeforeHeFu_TimeLeft.text = string.Format("距離合縱還有<color=#FFE373>{0}</color>天<color=#FFE373>{1}</color>小時", stTimeSpan.Days, stTimeSpan.Hours);
        }
    }

    public void OnClickCloseDlg()
    {
        CloseDlg();
    }

    public void OnClickGetAward()
    {
        IHeroLogicSys cpHeroLogicSys = CyteTia.Framework.GameKernel.Get<IHeroLogicSys>(EServiceType.HeroLogicSys);
        if (cpHeroLogicSys != null)
        {
            HeroGameData stHeroGameData = cpHeroLogicSys.mHeroGameData;
            if (stHeroGameData != null)
            {
                stHeroGameData.ReqGetHeFuAward();
            }
        }
    }

    public void OnClickShowHeFuRules()
    {
        CyteTia.SysUtl.OpenUrl(CyteTia.Framework.Singleton<DataConfSys>.Instance.GetStringData(23), false, ApolloHelper.APOLLO_SCREENDIR.APO_SCREENDIR_SENSOR);
    }

    /// <summary>
    /// A claim reply refreshes only the counter and button state; the views and award list are left
    /// as they were.
    /// </summary>
    void OnGetHeFuAwardEventHandler(CSResOpenHefuPanel stData)
    {
        if (stData != null)
        {
            RefreshGetItemCnt(stData.iHaveGetItemCnt, stData.iMaxGetItemCnt);
        }
    }
}
