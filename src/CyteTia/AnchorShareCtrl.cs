/*
 * Drives the anchor share panel. ShareSystem loads the panel and calls ShowShareInfo, which fills
 * in the tip and sets the button state from the current share info. Pressing a share button hides
 * the controls, records the chosen scene in ShareSystem and reports the click to the game server.
 * The controls come back when the SNS service raises OnShared or when the app resumes from pause.
 * The timeline button is greyed whenever the current info's circle result is Success; that value
 * is set as soon as the button is pressed and replaced with Fail if the callback reports a
 * failure.
 */
using UnityEngine;
using UnityEngine.UI;
using CyteTia.Framework;
using Apollo;
using pelnelix;

namespace CyteTia
{
    public class AnchorShareCtrl : MonoBehaviour 
    {
        public GameObject       m_ShareToFriendsBtn;
        public Text             m_ShareToFriendsTxt;

        public GameObject       m_ShareToTimelineBtn;
        public Text             m_ShareToTimelineTxt;

        public Transform        m_ShareTipParent;
        public GameObject       m_ShareTipPrefab;
        public ShareTipCtrl     shareTipCtrl;

        public GameObject       m_QQBarCode;
        public GameObject       m_WXBarCode;

        public GameObject       m_CloseBtn;

        private IShareSystem    shareSys;
        private ISnsSys         isns;
        private BaseShareInfo   shareInfo;
        /// <summary>
        /// True after a share to friends and false after a share to the timeline; OnSharedCallBack
        /// reads it to decide whether the circle result needs updating.
        /// </summary>
        private bool            m_isSessionMode=true;

	    void Awake () 
        {
            // These services are fetched here rather than in Start because OnEnable runs before
            // Start and already registers on isns.
            shareSys = GameKernel.Get(EServiceType.ShareSys) as IShareSystem;
            isns = GameKernel.Get(EServiceType.SnsSys) as ISnsSys;
	    }
	
	    void Start () 
        {
            m_QQBarCode.SetActive(false);
            m_WXBarCode.SetActive(false);
            m_ShareToFriendsTxt.text = "分享給好友";
            // Only one bar code ends up visible: the Wechat one on that platform, and the QQ one
            // on any other platform.
            if (EnterGameData.m_ePlatForm == ApolloPlatform.Wechat)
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

            // The grey state is cleared first, so each call reflects the current result rather
            // than an earlier one. GetCurrentShareInfo must not return null here.
            UI_Utl.SetButtonGrey(m_ShareToTimelineBtn, false);
            if (shareSys.GetCurrentShareInfo().CurrentShareToCircleResult == ShareToCirclResult.Success)
            {
                UI_Utl.SetButtonGrey(m_ShareToTimelineBtn, true);
            }
        }
	
        void OnDestroy()
        {
            m_ShareToFriendsBtn = null;
            m_ShareToFriendsTxt = null;
            m_ShareToTimelineBtn = null;
            m_ShareToTimelineTxt = null;
            m_ShareTipParent = null;
            m_ShareTipPrefab = null;
            shareTipCtrl = null;
            m_QQBarCode = null;
            m_WXBarCode = null;
            m_CloseBtn = null;
            shareSys = null;
            isns = null;
        }

        void OnEnable()
        {
            // This is paired with the unregister in OnDisable, so share callbacks only reach the
            // panel while it is enabled.
            isns.OnShared.RegisterHandler(OnSharedCallBack);
        }

        void OnDisable()
        {
            isns.OnShared.UnregisterHandler(OnSharedCallBack);
        }

        void OnApplicationPause(bool isPause)
        {
            // When the app resumes, this restores the controls that the share buttons hid, so the
            // panel becomes usable again even if no OnShared callback arrives.
            if(!isPause)
            {
                SetShareButtons();
                m_CloseBtn.SetActive(true);
                m_ShareTipParent.gameObject.SetActive(true);
            }
        }

        void ShowTip()
        {
            if(shareTipCtrl!=null)
            {
                // ShowShareInfo must already have stored a non-null shareInfo, because its
                // shareType is read here.
                string tip = shareSys.GetShareTip(shareInfo.shareType);
                shareTipCtrl.SetTip(tip);
            }
            else
            {
                Debug.Error("ShareTipCtrl is null!");
            }
        }

        public void OnCloseBtn()
        {
            IUISys uiSys = (IUISys)GameKernel.Get(EServiceType.UISys);
            if (uiSys != null)
            {
                uiSys.DestroyUI(UIID.UIID_AnchorShare, false);
            }
        }

        public void OnShareToFriends()
        {
            if(isns!=null)
            {
                // hide buttons to aviod multi share.
                m_ShareToFriendsBtn.SetActive(false);
                m_ShareToTimelineBtn.SetActive(false);
                m_CloseBtn.SetActive(false);
                m_ShareTipParent.gameObject.SetActive(true);

                // True marks a friends (session) share; ShareSystem stores the flag as shareScene
                // on the current info.
                m_isSessionMode = true;
                shareSys.SetCurrentShareScene(m_isSessionMode);
                shareSys.ReportShare(pelnelix.SubFunctionTypeDef.SUB_TYPE_ANCHOR);
            }
        }

        public void OnShareToTimeline()
        {
            if(isns!=null)
            {
                // hide buttons to aviod multi share.
                m_ShareToFriendsBtn.SetActive(false);
                m_ShareToTimelineBtn.SetActive(false);
                m_CloseBtn.SetActive(false);
                m_ShareTipParent.gameObject.SetActive(true);

                m_isSessionMode = false;
                shareSys.SetCurrentShareScene(m_isSessionMode);
                // The circle result is marked Success before any callback arrives. If the share
                // then fails, OnSharedCallBack overwrites it with Fail, and SetShareButtons leaves
                // the timeline button ungreyed.
                shareSys.SetCurrentShareToCircleResult(ShareToCirclResult.Success);
                shareSys.ReportShare(pelnelix.SubFunctionTypeDef.SUB_TYPE_ANCHOR);
            }
        }


        void OnSharedCallBack(ApolloResult result)
        {
            m_ShareToFriendsBtn.SetActive(true);
            m_ShareToTimelineBtn.SetActive(true);
            m_CloseBtn.SetActive(true);

            // The buttons are shown again whatever the outcome. A failure also shows the
            // share-failed text, but only if the game text service is registered.
            bool bSucc = result == ApolloResult.Success;
            if(!bSucc)
            {
                IGameTextManager gameMgr = (IGameTextManager)GameKernel.Get(EServiceType.GameTextManager);
                if (gameMgr != null)
                {
                    GameTextManager.Instance.ShowGameText(ENMGameTextID.TEXTID_SHARE_FAILED);
                }
            }

            // Only a timeline share changes the circle result; after a friends share the grey
            // state stays as it was.
            if(!m_isSessionMode) // when share to timeline.
            {
                if(bSucc)
                {
                    shareSys.SetCurrentShareToCircleResult(ShareToCirclResult.Success);
                    SetShareButtons();
                }
                else
                {
                    shareSys.SetCurrentShareToCircleResult(ShareToCirclResult.Fail);
                }
            }
        }

        public void ShowShareInfo(BaseShareInfo shareInfo)
        {
            // The info is stored before ShowTip runs because ShowTip reads its shareType.
            this.shareInfo = shareInfo;
            ShowTip();
            SetShareButtons();
        }
    }

}
