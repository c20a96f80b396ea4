/*
 * Shows the confirmation panel for a sworn-brotherhood group, with a ten-second default countdown.
 * Start fills one player slot per member from JieYiSystem. It picks the add-brother list or the
 * full member list by the flag SetIsAddBrother stored, then shows the main animation and schedules
 * the success effect after m_AnimTimeLong seconds. Update adds up elapsed time and refreshes the
 * countdown label. Once m_AutoCloseTime is reached it calls OnCloseUI, which destroys the panel
 * and asks JieYiSystem to play the movie with the same flag.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using CyteTia.Framework;
using net;

namespace CyteTia
{
    public class JieYiConfirmUi : MonoBehaviour
    {
        public Sprite[] m_CountryIcon;
        public GameObject[] m_Players;
        public Text m_AutoCloseText;
        //是否为添加义兄
        private bool m_isAddBrother;

        public float m_AutoCloseTime = 10.0f;//自动关闭界面的时间
        /// <summary>
        /// Seconds since the panel began updating, compared against m_AutoCloseTime in Update.
        /// </summary>
        private float m_ShowTimes = 0.0f;
        private string m_strCloseTips;

        public GameObject m_GoAnmi;
        public float m_AnimTimeLong; //动画时间
        public GameObject m_SuccEff;


        void Start()
        {
            ShowJieYiMemToUI();
            ShowMainAnmi();
        }

        void OnDestroy()
        {
            m_AutoCloseText = null;
            for (int i = 0; i < m_Players.Length; ++i)
            {
                m_Players[i] = null;
            }

            for (int i = 0; i < m_CountryIcon.Length; ++i)
            {
                m_CountryIcon[i] = null;
            }
        }

        /// <summary>
        /// Must be called before Start runs, because Start reads the flag once to choose which
        /// member list fills the slots; OnCloseUI reads it again when closing.
        /// </summary>
        public void SetIsAddBrother(bool isAddBrother)
        {
            m_isAddBrother = isAddBrother;
        }

        void ShowJieYiMemToUI()
        {
            List<CSJieYiMemberInfo> memList = null;
            if (m_isAddBrother)
            {
                memList = Singleton<JieYiSystem>.Instance.GetJieyiAddBrotherList();
            }
            else
            {
                memList = Singleton<JieYiSystem>.Instance.GetJieyiMemList();
            }
            
            // Every slot is hidden first, so slots beyond the member count stay hidden, and all
            // stay hidden when the list is null.
            for (int i = 0; i < m_Players.Length; ++i)
            {
                if (m_Players[i] != null)
                {
                    m_Players[i].SetActive(false);
                }
            }

            if (memList == null)
            {
                return;
            }

            for (int i = 0; i < memList.Count; ++i )
            {
                if (m_Players[i] != null)
                {
                    m_Players[i].SetActive(true);
                }

                Transform iconTrans = m_Players[i].transform.FindChild("RoleInfo/RoleIcon");
                if (iconTrans != null)
                {
                    Image roleImage = iconTrans.GetComponentInChildren<Image>();
                    if (roleImage != null)
                    {
                        roleImage.sprite = ActorUtility.GetPortrait(memList[i].iCharacterType);
                    }
                }

                Transform roleNameTrans = m_Players[i].transform.FindChild("RoleInfo/RoleName");
                if (roleNameTrans != null)
                {
                    Text roleNameText = roleNameTrans.GetComponent<Text>();
                    if (roleNameText != null)
                    {
                        roleNameText.text = StringUtility.UTF8BytesToString(ref memList[i].szRoleName);
                    }
                }

                Transform nickNameTrans = m_Players[i].transform.FindChild("RoleInfo/NickName");
                if (nickNameTrans != null)
                {
                    Text nickNameText = nickNameTrans.GetComponent<Text>();
                    if (nickNameText != null)
                    {
                        nickNameText.text = StringUtility.UTF8BytesToString(ref memList[i].szNickName);
                    }
                }

                Transform counryIconTrans = m_Players[i].transform.FindChild("RoleInfo/CountryIcon"); 
                if (counryIconTrans != null)
                {
                    Image counryIconImg = counryIconTrans.GetComponent<Image>();
                    // The country comes from the local hero's attribute, not from the member's
                    // data, so every row shows the same icon.
                    PlayerActor player = (GameKernel.Get(EServiceType.ActorManager) as IActorManager).GetHeroPlayer();
                    int iCountry = player.Attribute.GetByteAttribute((int)EnmActorAttribute.ACTOR_ATTRIBUTE_COUNTRY);
                    // Country values start at 1, so country 1 maps to m_CountryIcon[0]; a value of
                    // 0 or one past the array length gives a null sprite.
                    int iCountryIndex = iCountry - 1;
                    if (iCountryIndex >= 0 && iCountryIndex < m_CountryIcon.Length)
                    {
                        counryIconImg.sprite = m_CountryIcon[iCountryIndex];
                    }
                    else
                    {
                        counryIconImg.sprite = null;
                    }
                }
            }
        }

        void ShowMainAnmi()
        {
            if (m_GoAnmi != null)
            {
                m_GoAnmi.SetActive(true);
                // Invoke finds the method by its name string, so renaming MainAnimFinished breaks
                // this call without a compile error. If m_GoAnmi is unassigned, neither the
                // animation nor the success effect appears.
                Invoke("MainAnimFinished", m_AnimTimeLong);
            }
        }
        void MainAnimFinished()
        {
            if (m_GoAnmi != null)
            {
                m_GoAnmi.SetActive(false);
            }
             
            if (m_SuccEff != null)
            {
                m_SuccEff.SetActive(true);
            }
        }

        void Update()
        {
            m_ShowTimes += Time.deltaTime;
            if (m_ShowTimes >= m_AutoCloseTime)
            {
                //关闭
                OnCloseUI();
                // Returning here skips the label refresh in the closing frame.
                return;
            }

            // The label refreshes only every fifth frame, and the remaining time is truncated: 10
            // - 3.7 = 6.3 seconds shows as 6.
            if (Time.frameCount % 5 == 0)
            {
                if (m_AutoCloseText != null)
                {
                    float leaveTime = (m_AutoCloseTime - m_ShowTimes);
                    int showTimes = (int)leaveTime;
                    m_strCloseTips = string.Format("{0}<color=#9C9C9C>秒後介面將自動關閉</color>", showTimes);
                    m_AutoCloseText.text = m_strCloseTips;
                }
            }
        }

        public void OnCloseUI()
        {
            IUISys uiSys = GameKernel.Get(EServiceType.UISys) as IUISys;
            if (uiSys != null)
            {
                uiSys.DestroyUI(UIID.UIID_JieYiConfirm, false);
            }

            // Called after the destroy request, with the same flag that chose the member list.
            Singleton<JieYiSystem>.Instance.OnPlayJieyiMovie(m_isAddBrother);
        }
    }
}
