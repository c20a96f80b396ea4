/*
 * A dialog for changing one family member's official position. SetData stores the target role ID
 * and shows the member's name with their current position. Each of the three toggle handlers
 * records its position when its toggle turns on. The confirm handler sends the appointment request
 * with the stored role ID and position, then destroys the dialog. The position starts as the
 * ordinary member, so confirming without touching a toggle requests that position. If SetData has
 * not stored an ID, the role ID sent is zero.
 */
#pragma warning disable 109

using System;
using UnityEngine;
using UnityEngine.UI;

using CyteTia;
using net;

namespace CyteTia
{
    /// <summary>
    /// Carries the target's role ID, display name and current position byte into SetData. RoleName
    /// and Pos are used only for the name label.
    /// </summary>
    public class AppointMemberUIPara
    {
        private UInt64 ullRoleID;
        private string szRoleName;
        private byte btPos;   

        public AppointMemberUIPara()
        {
           
        }

        public UInt64 RoleID
        {
            get { return ullRoleID; }
            set { ullRoleID = value; }
        }

        public string RoleName
        {
            get { return szRoleName; }
            set { szRoleName = value; }
        }

        public byte Pos
        {
            get { return btPos; }
            set { btPos = value; }
        }
    }

    public class AppointMemberUI : MonoBehaviour
    {
        public Text MemberNameText;
        public Toggle ViceMasterToggle;
        public Toggle ElderToggle;
        public Toggle MemberToggle;
        public Text NoteText;

        private UInt64 m_ullRoleID;
        /// <summary>
        /// Starts as ordinary member, so this is the value sent when no toggle is turned on before
        /// confirming.
        /// </summary>
        private ENMFamilyOfficialPosition m_enmOfficialPos = ENMFamilyOfficialPosition.ENM_FAMILY_POS_MEMBER;


        void Start()
        {
            if (NoteText != null)
            {
                IGameTextManager gameTextManager = Framework.GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager);
                if (gameTextManager != null)
                {
                    NoteText.text = gameTextManager.GetGameText(ENMGameTextID.TEXTID_FAMILY_APPOINT_MEMBER_NOTE);
                }
            }
        }

        void OnDestroy()
        {   
            MemberNameText = null;
            ViceMasterToggle = null;
            ElderToggle = null;
            MemberToggle = null;
            NoteText = null;
        }


        /// <summary>
        /// Only a change to checked updates the position; unchecking is ignored, so the most
        /// recently checked toggle decides what is sent.
        /// </summary>
        public void OnViceMasterValChanged(bool check)
        {
            if (check)
            {
                m_enmOfficialPos = ENMFamilyOfficialPosition.ENM_FAMILY_POS_VICE_MASTER;
            }
        }

        public void OnElderValChanged(bool check)
        {
            if (check)
            {
                m_enmOfficialPos = ENMFamilyOfficialPosition.ENM_FAMILY_POS_ELDER;
            }
        }

        public void OnMemberValChanged(bool check)
        {
            if (check)
            {
                m_enmOfficialPos = ENMFamilyOfficialPosition.ENM_FAMILY_POS_MEMBER;
            }
        }


        /// <summary>
        /// The request goes out and the dialog closes straight away, without waiting for any reply.
        /// </summary>
        public void OnClickEnsureButton()
        {
            FamilyMsgSender.RequestAppointFamilyPos(m_ullRoleID, m_enmOfficialPos);

            OnClickCloseAppointMemberUI();
        }

        public void OnClickCloseAppointMemberUI()
        {
            IUISys uiSys = Framework.GameKernel.Get<IUISys>(EServiceType.UISys);
            if (uiSys != null)
            {
                uiSys.DestroyUI(UIID.UIID_AppointMemberUI, false);
            }
        }

        public void SetData(AppointMemberUIPara para)
        {
            // Without the family service this returns before the role ID is stored, so a later
            // confirm still sends the previous or default ID.
            IFamilySys familySys = Framework.GameKernel.Get(EServiceType.FamilySys) as IFamilySys;
            if (familySys == null)
            {
                return;
            }

            m_ullRoleID = para.RoleID;

            if (MemberNameText != null)
            {
                // For role name "abc" and Pos 2 this builds "abc(現為" + the family system's name
                // for position 2 + ")".
                String content = para.RoleName + "(現為" + familySys.GetOfficialPosName(para.Pos) + ")";
                MemberNameText.text = content;
            }
        }
    }
}
