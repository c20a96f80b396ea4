/*
 * Drives a top panel for the voice "beauty" room. Start looks up the voice system and refreshes
 * once, and Update then refreshes again at most every 0.2 seconds of game time. Each refresh reads
 * the realtime room type. In the beauty room it shows the online head and the current speaker's
 * name; in any other room it shows the offline head and a fixed placeholder string. The click
 * handlers pass work on to the share, voice, gray-control, UI and gift-manager services.
 */
namespace CyteTia
{
	using Apollo;
	using net;
	using UnityEngine;
    using UnityEngine.UI;
    using CyteTia.Framework;
    public class ZBTopFixPanel : MonoBehaviour
    {
        public GameObject m_ZBShareBtn;

        public Text m_ZBName;

        public Image m_ZHOnLineHead;
        public Image m_ZBOffLineHead;
        
        private IVoiceSystem m_VoiceSystem;
        /// <summary>
        /// Time.time of the last refresh. It starts at 0, so the first throttled refresh happens
        /// once Time.time reaches 0.2.
        /// </summary>
        private float m_LastRoomUpdateTime;
        private float ROOM_UPDATE_INTERVAL = 0.2f;

        private void Start()
        {
            // While this lookup returns null, every refresh and OnClickListen do nothing.
            m_VoiceSystem = GameKernel.Get<IVoiceSystem>(EServiceType.VoiceSystem);
            UpdateUIInfo();
        }

        void OnDestroy()
        {
            m_ZBShareBtn = null;
            m_ZBName = null;
            m_ZHOnLineHead = null;
            m_ZBOffLineHead = null;
        }


        private void Update()
        {
            float fTime = Time.time;
            // Example: last refresh at 3.0 and now 3.15 gives 0.15 < 0.2, so the refresh is
            // skipped. At 3.21 it refreshes and stores 3.21.
            if (fTime - m_LastRoomUpdateTime < ROOM_UPDATE_INTERVAL)
            {
                return;
            }
            m_LastRoomUpdateTime = fTime;
            UpdateUIInfo();
        }

        private void UpdateUIInfo()
        {
            if (m_VoiceSystem == null)
            {
                return;
            }

            if (m_VoiceSystem.realtimeVoiceRoomType == ENMVoiceRoomType.ENM_VOICE_ROOM_TYPE_BEAUTY)
            {
                // The name comes from the stable realtime-voice UI when an instance exists;
                // otherwise it comes from the voice system.
                UIRealtimeVoice_Stable instance = UIRealtimeVoice_Stable.GetInstance();
                if (instance != null)
                {
                    if (instance.m_VoiceAttach != null && instance.m_VoiceAttach.m_SpeakerNameText != null)
                    {
						// A speaker text with alpha at most 0.001 counts as hidden, so the panel
						// shows no name instead of copying invisible text.
						if (instance.m_VoiceAttach.m_SpeakerNameText.color.a <= 0.001f)
						{
							m_ZBName.text = string.Empty;
						}
						else
						{
							m_ZBName.text = instance.m_VoiceAttach.m_SpeakerNameText.text;
						}

                        
                    }
                }
                else
                {
                    string currSpeakerName = m_VoiceSystem.GetCurrSpeakerName();
                    // A null or empty name leaves the previous text in place.
                    if (currSpeakerName!=string.Empty && currSpeakerName != null)
                    {
                        m_ZBName.text = currSpeakerName;
                    }
                }

                // Clears the placeholder that the offline branch writes. That placeholder can
                // survive into the online state when neither source supplies a name.
                if (m_ZBName.text == "敬請收聽")
                {
                    m_ZBName.text = string.Empty;
                }

                m_ZHOnLineHead.gameObject.SetActive(true);
                m_ZBOffLineHead.gameObject.SetActive(false);
            }
            else
            {
                m_ZBName.text = "敬請收聽";
                m_ZHOnLineHead.gameObject.SetActive(false);
                m_ZBOffLineHead.gameObject.SetActive(true);
            }
        }

        private void SetZhuBoShareBtn()
        {
            // Guests get no share button, and QQ logins get one only when the QQ app is installed.
            if (EnterGameData.m_ePlatForm == ApolloPlatform.Guest)
            {
                m_ZBShareBtn.SetActive(false);
                return;
            }
            if (EnterGameData.m_ePlatForm == ApolloPlatform.QQ && !ApolloAccountService.Instance.IsPlatformInstalled(ApolloPlatform.QQ))
            {
                m_ZBShareBtn.SetActive(false);
                return;
            }

            m_ZBShareBtn.SetActive(true);
        }

        public void OnClickLove()
        {
            BaseShareInfo ShareInfo = new BaseShareInfo();
            ShareInfo.shareType = ShareType.AnchorShare;
            // The share-to-circle result is reset both on the info object and on the share system
            // before sharing.
            ShareInfo.CurrentShareToCircleResult = ShareToCirclResult.None;

            IShareSystem sysShare = (IShareSystem)GameKernel.Get(EServiceType.ShareSys);
            if (sysShare != null)
            {
                sysShare.SetWarShareInfo(ShareInfo);
                sysShare.SetCurrentShareToCircleResult(ShareToCirclResult.None);
                sysShare.Share(ShareType.AnchorShare, null);
            }
        }

        public void OnClickListen()
        {
            if (m_VoiceSystem != null)
            {
                m_VoiceSystem.RequestChangeVoiceRoom(ENMVoiceRoomType.ENM_VOICE_ROOM_TYPE_BEAUTY);
            }
        }

        public void OnClickSendGift()
        {
            IGrayCtrlSys gray = GameKernel.Get<IGrayCtrlSys>(EServiceType.GrayCtrlSys);
            // When the gray control marks the gift function, a not-implemented message is shown
            // instead of loading the gift UI.
            if (gray != null && gray.IsGray(ENMFunctionID.ENM_FUNCTION_ID_BEAUTY_SEND_GIFT))
            {
                Singleton<GameTextManager>.Instance.ShowGameText(ENMGameTextID.TEXTID_FUNC_NOT_IMPLEMENTED);
                return;
            }

            Singleton<UISys>.Instance.ReqLoadUI(UIID.UIID_ZhuBoGift, null, null, UILayer.UILayer_Illegal, null, null);
        }

        public void OnClickOpenZBB()
        {
            Singleton<ZBGiftManager>.Instance.OpenZBB();
        }
    }
}
