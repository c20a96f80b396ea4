/*
 * Drives a war result sharing panel. It fills in the title, times, kills, assists, rank and the
 * two sides of the battle from a WarShareInfo, and offers sharing to friends or to a timeline.
 * ShowShareInfo supplies the data. The share buttons hide the controls and report the share, and
 * the controls come back when the social service's shared callback arrives or the app resumes from
 * pause. The timeline button is greyed while the share service records a successful timeline
 * share.
 */
using UnityEngine;
using UnityEngine.UI;
using CyteTia;
using CyteTia.Framework;
using Apollo;

namespace CyteTia
{
    /// <summary>
    /// 战斗分享
    /// </summary>
    public class WarShareCtrl : MonoBehaviour
    {
        public Text m_Title;

        public Text m_Time;

        public Text m_EndTime;

        public Text m_MyKillNum;
        
        public Text m_MyAssistNum;

        public Text m_MyRank;

        public Text m_AttToDefCountry;

        public GameObject m_ShowHeroPrefab;

        public Transform m_HeroParent;

        public GameObject m_ShareToFriendsBtn;

        public Text m_ShareToFriendsTxt;

        public GameObject m_ShareToTimelineBtn;

        public Text m_ShareToTimelineTxt;

        public Transform m_ShareTipParent;

        public GameObject m_ShareTipPrefab;

        public ShareTipCtrl shareTipCtrl;

        public GameObject m_QQBarCode;

        public GameObject m_WXBarCode;

        public GameObject m_CloseBtn;

        /// <summary>
        /// The share and social services are fetched in Awake, so they exist before OnEnable
        /// registers the shared callback.
        /// </summary>
        IShareSystem shareSys;

        ISnsSys isns;

        WarShareInfo shareInfo;

        /// <summary>
        /// True for a friends share and false for a timeline share; only timeline results are
        /// written back to the share service.
        /// </summary>
        private bool m_isSessionMode = true;

        void Awake()
        {
            shareSys = GameKernel.Get(EServiceType.ShareSys) as IShareSystem;
            isns = GameKernel.Get(EServiceType.SnsSys) as ISnsSys;
        }
        // Use this for initialization
        void Start()
        {
            ShowRole();
            m_QQBarCode.SetActive(false);
            m_WXBarCode.SetActive(false);
            m_ShareToFriendsTxt.text = "分享給好友";
            // WeChat gets the Moments wording and the WeChat code; every other platform gets the
            // QQ Zone wording and the QQ code.
            if (EnterGameData.m_ePlatForm == Apollo.ApolloPlatform.Wechat)
            {
                m_ShareToTimelineTxt.text = "分享到朋友圈";
                m_WXBarCode.SetActive(true);
            }
            else
            {
                m_ShareToTimelineTxt.text = "分享到QQ空間";
                m_QQBarCode.SetActive(true);
            }
        }

        void SetShareButtons()
        {
            m_ShareToFriendsBtn.SetActive(true);
            m_ShareToTimelineBtn.SetActive(true);
            // Un-greying first makes the button state depend only on the recorded result: it is
            // grey while the result is Success and active otherwise.
            UI_Utl.SetButtonGrey(m_ShareToTimelineBtn, false);
            if (shareSys.GetCurrentShareInfo().CurrentShareToCircleResult == ShareToCirclResult.Success)
            {
                UI_Utl.SetButtonGrey(m_ShareToTimelineBtn, true);
            }

        }
        void OnDestroy()
        {
            this.m_Title = null;
            this.m_Time = null;
            this.m_EndTime = null;
            this.m_MyKillNum = null;
            this.m_MyAssistNum = null;
            this.m_MyRank = null;
            this.m_AttToDefCountry = null;
            this.m_ShowHeroPrefab = null;
            this.m_HeroParent = null;
            this.m_ShareToFriendsBtn = null;
            this.m_ShareToFriendsTxt = null;
            this.m_ShareToTimelineBtn = null;
            this.m_ShareToTimelineTxt = null;
            this.m_ShareTipParent = null;
            this.m_ShareTipPrefab = null;
            this.shareTipCtrl = null;
            this.m_QQBarCode = null;
            this.m_WXBarCode = null;
            this.m_CloseBtn = null;
            this.shareSys = null;
            this.isns = null;
        }

        void OnEnable()
        {
            // The handler is registered and unregistered in pairs with enable and disable, so a
            // disabled panel receives no share results.
            isns.OnShared.RegisterHandler(OnSharedCallBack);
        }

        void OnDisable()
        {
            isns.OnShared.UnregisterHandler(OnSharedCallBack);
        }

        void OnApplicationPause(bool isPause)
        {
            // Returning from the pause restores the buttons and close button that the share
            // actions hid, even if no shared callback has arrived.
            if (!isPause)
            {
                SetShareButtons();
                m_CloseBtn.SetActive(true);
                m_ShareTipParent.gameObject.SetActive(true);
            }
        }

        /// <summary>
        /// 展示角色
        /// </summary>
        void ShowRole()
        {
            if (m_ShowHeroPrefab != null)
            {
                // The hero display prefab is instantiated under m_HeroParent with unit scale and a
                // local position of (1, 1, 1).
                GameObject heroGo = Object.Instantiate(m_ShowHeroPrefab) as GameObject;
                heroGo.transform.SetParent(m_HeroParent);
                heroGo.transform.localScale = Vector3.one;
                heroGo.transform.localPosition = Vector3.one;
            }
        }

        /// <summary>
        /// 展示tip
        /// </summary>
        void ShowTip()
        {
            if (shareTipCtrl != null)
            {
                // This reads shareInfo, so it needs ShowShareInfo to have assigned it first.
                string tip = shareSys.GetShareTip(shareInfo.shareType);
                shareTipCtrl.SetTip(tip);
            }
        }

        public void OnCloseBtn()
        {
            var uiSys = GameKernel.Get(EServiceType.UISys) as IUISys;
            if (uiSys != null)
                uiSys.DestroyUI(UIID.UIID_WarShare);
        }

        public void OnShareToFriends()
        {
            if (isns != null)
            {
                m_ShareToFriendsBtn.SetActive(false);
                m_ShareToTimelineBtn.SetActive(false);
                m_CloseBtn.SetActive(false);
                m_ShareTipParent.gameObject.SetActive(true);
                // The target is recorded with the share service before the share is reported.
                m_isSessionMode = true;
                shareSys.SetCurrentShareScene(m_isSessionMode);
                shareSys.ReportShare(pelnelix.SubFunctionTypeDef.SUB_TYPE_COUNTRY_WAR);
            }
        }

        public void OnShareToTimeline()
        {
            if (isns != null)
            {
                m_ShareToFriendsBtn.SetActive(false);
                m_ShareToTimelineBtn.SetActive(false);
                m_CloseBtn.SetActive(false);
                m_ShareTipParent.gameObject.SetActive(true);
                m_isSessionMode = false;
                shareSys.SetCurrentShareScene(m_isSessionMode);
                // Success is recorded before any result arrives, so a resume that runs
                // SetShareButtons first already greys the timeline button; the callback overwrites
                // this with Fail if the share did not succeed.
                shareSys.SetCurrentShareToCircleResult(ShareToCirclResult.Success);
                shareSys.ReportShare(pelnelix.SubFunctionTypeDef.SUB_TYPE_COUNTRY_WAR);
            }

        }

        void OnSharedCallBack(ApolloResult result)
        {
            m_ShareToFriendsBtn.SetActive(true);
            m_ShareToTimelineBtn.SetActive(true);
            m_CloseBtn.SetActive(true);
            // Any result other than ApolloResult.Success counts as a failure and shows the
            // share-failed text.
            bool isSuccess = result == ApolloResult.Success;
            if (!isSuccess)
            {
                var textMgr = GameKernel.Get(EServiceType.GameTextManager) as IGameTextManager;
                if (textMgr != null)
                {
                    Singleton<GameTextManager>.Instance.ShowGameText(ENMGameTextID.TEXTID_SHARE_FAILED);
                }
            }
            if (!m_isSessionMode)
            {
                if (isSuccess)
                {
                    shareSys.SetCurrentShareToCircleResult(ShareToCirclResult.Success);
                    // A successful timeline share greys the timeline button; friends shares never
                    // change it.
                    SetShareButtons();
                }
                else
                    shareSys.SetCurrentShareToCircleResult(ShareToCirclResult.Fail);
            }
        }

        public void ShowShareInfo(BaseShareInfo showShareInfo)
        {
            // Only a WarShareInfo is usable here. The title is set before the hero check, so with
            // no hero the rest of the panel keeps its old text.
            shareInfo = showShareInfo as WarShareInfo;

            m_Title.text = shareSys.GetShareTitle(shareInfo.shareType);

            SceneActor hero = (GameKernel.Get(EServiceType.ActorManager) as IActorManager).GetHero();
            if (hero == null)
            {
                return;
            }
            // The start time shows the full date and time, while the end time shows only hours and
            // minutes; a battle from 20:00 to 20:30 shows the date with 20:00, then 20:30.
            m_Time.text = shareInfo.startTime.ToString("yyyy年MM月dd日 HH:mm");
            m_EndTime.text = shareInfo.endTime.ToString("HH:mm");
            m_MyAssistNum.text = shareInfo.myAssistNum.ToString();
            m_MyKillNum.text = shareInfo.myKillNum.ToString();

            if (shareInfo.shareType == ShareType.CountryWarShare)
            {
                m_MyRank.transform.parent.gameObject.SetActive(true);
                // A rank below zero means not on the list and shows the unranked text; other share
                // types leave the rank row as it was.
                if (shareInfo.myRank >= 0)
                {
                    m_MyRank.text = shareInfo.myRank.ToString();
                }
                else
                {
                    m_MyRank.text = "未上榜";
                }
            }


            string att2Def = string.Empty;
            att2Def += CountrySys.GetCountryNameByID((net.ENMCountryID)shareInfo.attCountryID);
            // The winner's name gets a victory mark: attacker 1, defender 2 and winner 2 give the
            // name of 1, then " vs ", then the name of 2 with the mark. If the winner matches
            // neither side, no mark appears.
            if (shareInfo.attCountryID == shareInfo.winCountryID)
                att2Def += "（勝利）";
            att2Def += " vs ";
            att2Def += CountrySys.GetCountryNameByID((net.ENMCountryID)shareInfo.defCountryID);
            if (shareInfo.defCountryID == shareInfo.winCountryID)
                att2Def += "（勝利）";

            m_AttToDefCountry.text = att2Def;
            ShowTip();

            SetShareButtons();
        }
    }
}
