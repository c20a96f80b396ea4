/*
 * Shows the hero's sworn-brotherhood page in one of two states. With a group, it shows a main
 * panel (name, leader, member count, notice and a sorted member list) plus a skill panel; without
 * one, it shows an intro panel. Start registers OnJieYiInfoUpdated as JieYiSystem's update
 * callback, requests fresh info, and renders at once from whatever JieYiSystem already holds. When
 * the callback fires, the same panel choice and rendering run again. OnDestroy clears the callback
 * and the skill red point, and most buttons forward to JieYiSystem.
 */
using System;
using System.Collections.Generic;
using CyteTia.Framework;
using UnityEngine;
using UnityEngine.UI;
using net;

namespace CyteTia
{
    public class JieYiMainUi : MonoBehaviour
    {

        public GameObject m_MainPanel;
        public GameObject m_SkillPanel;
        public GameObject m_NoJieyiPanel;


        public Text m_JieYiName;
        public Text m_BossName;
        public Text m_JieYiMemCount;
        public Text m_Notice;
        public GameObject m_AddFriendBtn;

        public Text m_NoJieYiTips;
        public Text m_NoJieYiFunDesc;
        public Text m_NoJieYiHow;
        public DynamicScrollContent m_ScrollMemList;
        public GameObject m_EditNoticeButton;
        public GameObject m_JieYiSkillBtn;

        // Use this for initialization
        void Start()
        {
            // This is an assignment, so it replaces any listener set earlier.
            Singleton<JieYiSystem>.Instance.m_ActionOnJieYiInfoUpdated = OnJieYiInfoUpdated;
            Singleton<JieYiSystem>.Instance.OnReqGetJieYiInfo();
            if (Singleton<JieYiSystem>.Instance.hasJieYi())
            {
                if (m_MainPanel != null)
                {
                    m_MainPanel.SetActive(true);
                }

                if (m_NoJieyiPanel != null)
                {
                    m_NoJieyiPanel.SetActive(false);
                }
                ShowJieYiBaseInfo();
            }
            else
            {
                if (m_MainPanel != null)
                {
                    m_MainPanel.SetActive(false);
                }

                if (m_NoJieyiPanel != null)
                {
                    m_NoJieyiPanel.SetActive(true);
                }
                ShowNoJieYiUIDesc();
            }
        }

        void OnDestroy()
        {
            // Leaving the page also clears the skill red point.
            RemoveRedPoint();
            m_MainPanel = null;
            m_SkillPanel = null;
            m_NoJieyiPanel = null;
            m_ScrollMemList = null;
            m_JieYiName = null;
            m_BossName = null;
            m_JieYiMemCount = null;
            m_Notice = null;
            m_NoJieYiTips = null;
            m_NoJieYiFunDesc = null;
            m_NoJieYiHow = null;
            // Cleared so JieYiSystem stops calling into this panel after it is destroyed.
            Singleton<JieYiSystem>.Instance.m_ActionOnJieYiInfoUpdated = null;
        }

        /// <summary>
        /// Repeats Start's panel choice, so joining or leaving a group switches panels while the
        /// page is open.
        /// </summary>
        private void OnJieYiInfoUpdated()
        {
            if (Singleton<JieYiSystem>.Instance.hasJieYi())
            {
                if (m_MainPanel != null)
                {
                    m_MainPanel.SetActive(true);
                }

                if (m_NoJieyiPanel != null)
                {
                    m_NoJieyiPanel.SetActive(false);
                }
                ShowJieYiBaseInfo();
            }
            else
            {
                if (m_MainPanel != null)
                {
                    m_MainPanel.SetActive(false);
                }

                if (m_NoJieyiPanel != null)
                {
                    m_NoJieyiPanel.SetActive(true);
                }
                ShowNoJieYiUIDesc();
            }
        }

        void ShowNoJieYiUIDesc()
        {
            IGameTextManager textManager = GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager);
            if (textManager == null)
            {
                return;
            }

            string tips = string.Empty;
            textManager.GetGameText(ENMGameTextID.THE_GAME_800034, out tips);
            if (m_NoJieYiTips != null)
            {
                m_NoJieYiTips.text = tips;
            }

            textManager.GetGameText(ENMGameTextID.THE_GAME_800035, out tips);
            if (m_NoJieYiFunDesc != null)
            {
                m_NoJieYiFunDesc.text = tips;
            }

            textManager.GetGameText(ENMGameTextID.THE_GAME_800036, out tips);
            // Unity's bool conversion is false for a null or destroyed component, the same test as
            // the null checks above.
            if (m_NoJieYiHow)
            {
                m_NoJieYiHow.text = tips;
            }
        }

        public void OnClickOpenSkillPanel()
        {
            if (m_MainPanel != null)
            {
                m_MainPanel.SetActive(false);
            }

            if (m_SkillPanel != null)
            {
                m_SkillPanel.SetActive(true);
            }
            RemoveRedPoint();
        }

        /// <summary>
        /// Does nothing when the flag is already off. Otherwise it clears the flag and hides the
        /// red point on the skill button here and on the group tab of the friend window, if that
        /// window is open.
        /// </summary>
        private void RemoveRedPoint()
        {
            if (!Singleton<JieYiSystem>.Instance.NeedShowRedPoint)
            {
                return;
            }
            Singleton<JieYiSystem>.Instance.NeedShowRedPoint = false;
            UI_Utl.ShowRedPoint(m_JieYiSkillBtn, Singleton<JieYiSystem>.Instance.NeedShowRedPoint, 10.0f, 13.0f);
            IUISys uiSys = GameKernel.Get(EServiceType.UISys) as IUISys;
            if (uiSys != null)
            {
                GameObject ui = uiSys.GetUI(UIID.UIID_FriendUI);
                if (ui != null)
                {
                    FriendUI friendUI = ui.GetComponent<FriendUI>();
                    if (friendUI != null && friendUI.m_TogJieYi != null)
                    {
                        UI_Utl.ShowRedPoint(friendUI.m_TogJieYi.gameObject, Singleton<JieYiSystem>.Instance.NeedShowRedPoint, 10.0f, 13.0f);

                    }
                }
            }
        }

        public void OnClickReturn()
        {
            if (m_SkillPanel != null)
            {
                m_SkillPanel.SetActive(false);
            }

            if (m_MainPanel != null)
            {
                m_MainPanel.SetActive(true);
            }
        }

        public void OnClickQuitJieYi()
        {
            // Quitting is done by removing the hero's own role ID from the group.
            Singleton<JieYiSystem>.Instance.RemoveJieyiMember(ActorUtility.GetHeroRoleID());
        }

        public void OnClickActive()
        {
            IGameTextManager textManager = GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager);
            if (textManager == null)
            {
                return;
            }
            string jieyiActiveDesc = string.Empty;
            textManager.GetGameText(ENMGameTextID.THE_GAME_800062, out jieyiActiveDesc);
            Singleton<UISys>.Instance.NotifyMessage(ENMMessageBoxType.OK, jieyiActiveDesc, true);
        }

        public void OnClickEditNotice()
        {
            Singleton<JieYiSystem>.Instance.OpenChangeJieyiNotice();
        }

        public void OnClickJieYiTask()
        {
            Singleton<JieYiSystem>.Instance.OnClickJieYiTaskitem();
        }

        public void OnClickAbout()
        {
            Singleton<JieYiSystem>.Instance.OpenJieyiHelpWindow();
        }

        public void OnAddBrother()
        {
            Singleton<JieYiSystem>.Instance.ShowErrorCodeTips(800059);
        }

        void ShowJieYiBaseInfo()
        {
            if (m_JieYiName != null)
            {
                m_JieYiName.text = Singleton<JieYiSystem>.Instance.GetJieyiName();
            }
            if (m_JieYiMemCount != null)
            {
                m_JieYiMemCount.text = Singleton<JieYiSystem>.Instance.GetJieYiMemCount().ToString();
            }

            if (m_BossName != null)
            {
                m_BossName.text = Singleton<JieYiSystem>.Instance.GetJieYiBossName();
            }

            if (m_AddFriendBtn != null)
            {
                // Only the group leader sees the add button.
                m_AddFriendBtn.SetActive(Singleton<JieYiSystem>.Instance.IsJieyiBoss());
            }
            if (m_Notice != null)
            {
                m_Notice.text = Singleton<JieYiSystem>.Instance.GetJieYiNoticeAndContract();
            }

            if (m_EditNoticeButton != null)
            {
                // The notice can be edited by the leader, or by the hero when IsJieYiLaoEr returns
                // true for the hero's role ID.
                if (Singleton<JieYiSystem>.Instance.IsJieyiBoss() || Singleton<JieYiSystem>.Instance.IsJieYiLaoEr(ActorUtility.GetHeroRoleID()))
                {
                    m_EditNoticeButton.SetActive(true);
                }
                else
                {
                    m_EditNoticeButton.SetActive(false);
                }
            }
            ShowMemListToUI();
            if (m_JieYiSkillBtn != null)
            {
                // Redraws the red point from the current flag each time the info is shown.
                UI_Utl.ShowRedPoint(m_JieYiSkillBtn, Singleton<JieYiSystem>.Instance.NeedShowRedPoint, 10.0f, 13.0f);
            }
        }

        void ShowMemListToUI()
        {
            if (m_ScrollMemList == null)
            {
                return;
            }
            List<CSJieYiMemberInfo> memList = Singleton<JieYiSystem>.Instance.GetJieyiMemList();
            if (memList == null)
            {
                // A null list is still passed to ResetData rather than leaving the scroll view
                // untouched.
                m_ScrollMemList.ResetData<CSJieYiMemberInfo>(null);
                return;
            }
            // Sorts the list JieYiSystem returned in place, ascending by bOfficialPos, so
            // positions 3, 1, 2 display as 1, 2, 3.
            memList.Sort((CSJieYiMemberInfo a, CSJieYiMemberInfo b) =>
            {
                return a.bOfficialPos.CompareTo(b.bOfficialPos);
            });

            m_ScrollMemList.ResetData(memList);

        }
    }
}
