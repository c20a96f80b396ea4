/*
 * Shows one team member's row. Init stores a TeamMemberInfo and fills the portrait, name, level,
 * job, power and leader flag from it. The kick button is shown only to a team leader, and only on
 * rows whose TeamIndex is not zero. The stored member then supplies the role ID for the kick
 * request and for opening the head interaction menu on click. Each widget is optional and is
 * skipped when unassigned.
 */
using UnityEngine;
using UnityEngine.UI;
using net;
using CyteTia;
using CyteTia.Framework;

namespace CyteTia
{
    public class TeamMemberItemUI : MonoBehaviour
    {
        public Image PortraitImage = null;
        public GameObject TeamLeaderFlagImageGO = null;
        public Text NameText = null;
        public Text LevelText = null;
        public Text JobText = null;
        public Text PowerText = null;
        public Button KickButton = null;

        /// <summary>
        /// Only Init sets this; UpdateUI does not replace it, so roleID and both click handlers use
        /// the member passed to the last Init.
        /// </summary>
        private TeamMemberInfo m_Member = null;
        public ulong roleID
        {
            get
            {
                return m_Member.ullRoleID;
            }
        }

        /// <summary>
        /// Row position assigned from outside; zero keeps the kick button hidden even when the
        /// viewer leads the team.
        /// </summary>
        public int TeamIndex = 0;

        void OnDestroy()
        {
            PortraitImage = null;
            TeamLeaderFlagImageGO = null;
            NameText = null;
            LevelText = null;
            JobText = null;
            PowerText = null;
            KickButton = null;
            m_Member = null;
        }

        public void Init(TeamMemberInfo member)
        {
            m_Member = member;
            UpdateUI(member);
        }

        public void UpdateUI(TeamMemberInfo member)
        {
            // head img
            if (PortraitImage != null)
            {
                Sprite sprite = ActorUtility.GetPortrait(member.iCharacterType);
                PortraitImage.sprite = sprite;
            }
            // name
            if (NameText != null)
                NameText.text = StringUtility.UTF8BytesToString(ref member.szName);
            // level
            if (LevelText != null)
                LevelText.text = member.iLevel.ToString();
            // job
            if (JobText != null)
                JobText.text = ActorUtility.GetJobNameByWeaponType(member.bWork);
            // power
            if (PowerText != null)
                PowerText.text = member.iPower.ToString();
            // team leader flag img
            if (TeamLeaderFlagImageGO != null)
            {
                // A bMemberFlag of 1 shows the leader flag; any other value hides it.
                if (member.bMemberFlag == 1)
                    TeamLeaderFlagImageGO.SetActive(true);
                else
                    TeamLeaderFlagImageGO.SetActive(false);
            }
            // kick btn
            if (KickButton != null)
            {
                ITeamSys teamSys = CyteTia.Framework.GameKernel.Get(EServiceType.TeamSys) as ITeamSys;
                // Visibility is recomputed on every UpdateUI, so a change of leader shows only
                // after the row is refreshed.
                if (teamSys != null 
                    && teamSys.AmITeamLeader()
                    && this.TeamIndex != 0)
                {
                    KickButton.gameObject.SetActive(true);
                }
                else
                {
                    KickButton.gameObject.SetActive(false);
                }
            }
        }

        public void OnClickKickButton()
        {
            TeamMsgSender.RequestKickTeamMember(m_Member.ullRoleID);
        }

        public void OnClickMemberPanel()
        {
            if (m_Member != null)
            {
                // Clicking the local hero's own row does nothing; any other member opens the team
                // head menu for that member's role ID.
                if (m_Member.ullRoleID != ActorUtility.GetHeroRoleID())
                    HeadUIMenu.OpenUI(EnumHeadUIInteractionType.TeamHeadUI, m_Member.ullRoleID, null);
            }
        }
    }
}
