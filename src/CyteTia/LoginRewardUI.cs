//desc         : 新手登陆奖励界面

using UnityEngine;
using CyteTia.Framework;
using UnityEngine.UI;
using UnityEngine.EventSystems;

namespace CyteTia
{
    /// <summary>
    /// Panel with two reward slots. The "now" slot shows the next of today's awards, or tomorrow's
    /// award once today's are used up. The "later" slot shows the big award that needs more login
    /// days. The panel refreshes when the reward system reports an update and closes itself when
    /// the hero's beginner state becomes 0.
    /// </summary>
    public class LoginRewardUI : MonoBehaviour
    {
        public GameObject getLaterObj;
        public GameObject getNowObj;

        public IconBox getLaterIcon;
        public IconBox getNowIcon;

        public Text getNowItemName;
        public Text getLaterItemName;

        public Text getLaterTips;
        public Text getNowTips;
        public Text getNowButtonText;
        public Text getLaterButtonText;

        public GameObject getNowBtn;
        public GameObject getLaterBtn;

        private ILoginRewardSys loginRewardSys;
        private IGamePropsSys gamePropsSys;

        private IActorManager m_ActorMgr;
        void Start()
        {
            m_ActorMgr = GameKernel.Get<IActorManager>(EServiceType.ActorManager);

            loginRewardSys = GameKernel.Get(EServiceType.LoginRewardSys) as ILoginRewardSys;

            // Removing the handler before adding it keeps OnRewardUpdate subscribed at most once
            // from this instance.
            loginRewardSys.RewardUpdateAction -= OnRewardUpdate;
            loginRewardSys.RewardUpdateAction += OnRewardUpdate;

            gamePropsSys = GameKernel.Get(EServiceType.GamePropsSys) as IGamePropsSys;

            SceneActor hero = m_ActorMgr.GetHero();
            if (hero != null)
            {
                // Byte attribute changes are watched so the panel can close when the beginner
                // phase ends; see _OnLoginRewardAttrChanged.
                hero.Attribute.OnModifyByteAttributeEvent.RegisterHandler(_OnLoginRewardAttrChanged);

            }
            UpdateUI();
        }

        void OnDestroy()
        {
            SceneActor hero = m_ActorMgr.GetHero();
            if (hero != null)
            {
                hero.Attribute.OnModifyByteAttributeEvent.UnregisterHandler(_OnLoginRewardAttrChanged);
            }

            if (loginRewardSys != null)
            {
                loginRewardSys.RewardUpdateAction -= OnRewardUpdate;
            }
        }

        public void OnClickGetRewardNow()
        {
            // The button is greyed only when the request goes out, and it stays grey until
            // OnRewardUpdate clears it.
            if (loginRewardSys.ReqNextReward())
            {
                UI_Utl.SetButtonGrey(getNowBtn, true, PublicResource.data.CommonGreyMaterial);
            }
        }


        void OnRewardUpdate()
        {
            // Un-greys first because UpdateUI may grey the button again when only tomorrow's award
            // is left.
            UI_Utl.SetButtonGrey(getNowBtn, false, PublicResource.data.CommonGreyMaterial);
            
            UpdateUI();
        }

        /// <summary>
        /// Shows the props in an icon whose click opens a tips view with no buttons. It enlarges
        /// the image and color layers to 128 by 128, then moves the count label and sets its font
        /// size to match the larger icon.
        /// </summary>
        void SetIcon(IconBox iconBox, GameProps props)
        {
            iconBox.m_eClickEventType = EnmuIconClickEventType.IconClick_ShowTips;
            iconBox.m_eTipsType = EnmuTipsType.IconTips_NoBtn;
            iconBox.SetProps(props, 7);

            GameObject iconImageGo = iconBox.GetChildObject(EnumIconBoxLayer.PropsImage_Layer);
           
            if (iconImageGo != null)
            {
                RectTransform rectTransform = iconImageGo.GetComponent<RectTransform>();
                if (rectTransform != null)
                {
                    rectTransform.sizeDelta = new Vector2(128,128);
                }
            }
             GameObject iconColorGo = iconBox.GetChildObject(EnumIconBoxLayer.PropsColor_Layer);

             if (iconColorGo != null)
             {
                 RectTransform rectTransform = iconColorGo.GetComponent<RectTransform>();
                 if (rectTransform != null)
                 {
                     rectTransform.sizeDelta = new Vector2(128, 128);
                 }
             }


             GameObject iconTextGo = iconBox.GetChildObject(EnumIconBoxLayer.PropsNum_Layer);
             if (iconTextGo != null)
             {
                 RectTransform rectTransform = iconTextGo.GetComponent<RectTransform>();
                 if (rectTransform != null)
                 {
                     rectTransform.anchoredPosition = new Vector2(25, -49f);
                 }

                 Text text = iconTextGo.GetComponent<Text>();
                 if (text != null)
                 {
                     text.fontSize = 22;
                 }
             }
            
        }

        void UpdateUI()
        {
            // The later button is always grey. The texts below are reset on every call because the
            // tomorrow branch overwrites them.
            UI_Utl.SetButtonGrey(getLaterBtn, true, PublicResource.data.CommonGreyMaterial);
            getNowButtonText.text = "立刻領取";
            getNowTips.text = "今日可領";
            if (loginRewardSys.beginnerSigninInfo.bHaveBigAward == 0)
            {
                getLaterObj.SetActive(false);
                RectTransform rect = getNowObj.GetComponent<RectTransform>();
                rect.anchoredPosition = new Vector2(150,-77f);
            }
            else
            {
                // Days still needed to log in: a big award on day 7 with the current day 3 gives
                // 4, shown in both the tip and the button text.
                int day = loginRewardSys.beginnerSigninInfo.stBigAward.iDay - loginRewardSys.beginnerSigninInfo.iCurrDay;
                getLaterTips.text = string.Format("再登錄{0}日可領", day);

                getLaterButtonText.text = string.Format("{0}日後領取", day);

                GameProps gameProps = gamePropsSys.BuildGameProps((uint)loginRewardSys.beginnerSigninInfo.stBigAward.iItemNo);
                // BuildGameProps creates the item from its number; the count comes separately from
                // the award node.
                gameProps.Count = loginRewardSys.beginnerSigninInfo.stBigAward.iItemNum;
                SetIcon(getLaterIcon, gameProps);
                getLaterItemName.text = gameProps.PropsName;
                getLaterItemName.color = GamePropsTipsHepler.GetTipsColor((EnmPropsColorType)gameProps.Color);
            }

            // currentRewardIndex walks through today's awards. With 2 awards, indexes 0 and 1 show
            // them, and index 2 falls through to tomorrow's award or an empty slot.
            if (loginRewardSys.currentRewardIndex < loginRewardSys.beginnerSigninInfo.iTodayAwardCnt)
            {
                net.CSSigninAwardNode node = loginRewardSys.beginnerSigninInfo.astTodayAward[loginRewardSys.currentRewardIndex];
                
                GameProps gameProps =  gamePropsSys.BuildGameProps((uint)node.iItemNo);
                gameProps.Count = node.iItemNum;

                SetIcon(getNowIcon, gameProps);
                getNowItemName.text = gameProps.PropsName;
                getNowItemName.color = GamePropsTipsHepler.GetTipsColor((EnmPropsColorType)gameProps.Color);
            }
            else
            {
                // Tomorrow's award is shown greyed as a preview; when there is none, the whole now
                // slot is hidden.
                if(loginRewardSys.beginnerSigninInfo.bHaveTomorrowAward !=0)
                {
                    UI_Utl.SetButtonGrey(getNowBtn, true, PublicResource.data.CommonGreyMaterial);
                    getNowButtonText.text = "明日領取";
                    getNowTips.text = "明日可領";
                    net.CSSigninAwardNode node = loginRewardSys.beginnerSigninInfo.stTomorrowAward;

                    GameProps gameProps = gamePropsSys.BuildGameProps((uint)node.iItemNo);
                    gameProps.Count = node.iItemNum;

                    SetIcon(getNowIcon, gameProps);
                    getNowItemName.text = gameProps.PropsName;
                    getNowItemName.color = GamePropsTipsHepler.GetTipsColor((EnmPropsColorType)gameProps.Color);
                }
                else
                {
                    getNowObj.SetActive(false);
                }
            }

        }
       public void OnClickClose()
        {
             IUISys uiSys = (IUISys)GameKernel.Get(EServiceType.UISys);
             if (uiSys != null)
             {
                 uiSys.DestroyUI(UIID.UIID_LoginRewardUI);
             }
        }
       /// <summary>
       /// Only the beginner state attribute matters here; any other attribute, or a new value other
       /// than 0, is ignored.
       /// </summary>
       private void _OnLoginRewardAttrChanged(int iAttrType, byte oldValue, byte newValue)
       {
           if (iAttrType == (int)AttributeTypeDefine.ATTR_BASE_BEGINNER_STATE && newValue == 0)
           {
               OnClickClose();
           }
       }

    }
}
