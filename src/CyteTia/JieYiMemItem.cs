/*
 * Renders one JieYi member row in a dynamic scroll list. SetContent casts the row data from the
 * scroll base class to a member record, and RefreshUiInfo then fills whichever of the four text
 * fields are assigned. GetTextColor tints the player's own row. Clicking any other row opens the
 * member head-UI interaction through the actor manager.
 */
using UnityEngine;
using UnityEngine.UI;

namespace CyteTia
{
    public class JieyiMemItem : DynamicScrollItem
    {
        public Text m_Name;
        public Text m_NickName;
        public Text m_Official;
        public Text m_State;

        net.CSJieYiMemberInfo m_CurrData = null;

        void OnDestroy()
        {
            m_Name = null;
            m_NickName = null;
            m_Official = null;
            m_State = null;
        }

        public override void SetContent()
        {
            // The cast throws if m_Data holds another type. A null m_Data gives null,
            // RefreshUiInfo then returns early, and the previous text stays in place.
            m_CurrData = (net.CSJieYiMemberInfo)m_Data;
            RefreshUiInfo();
        }

        void RefreshUiInfo()
        {
            if(m_CurrData == null)
            {
                return;
            }

            // Computed once so all four fields share the same colour.
            Color txColor = GetTextColor();
            
            if(m_Name != null)
            {
                m_Name.text = StringUtility.UTF8BytesToString(ref m_CurrData.szRoleName);
                m_Name.color = txColor;      
            }

            if(m_NickName != null)
            {
                m_NickName.text = StringUtility.UTF8BytesToString(ref m_CurrData.szNickName);
                m_NickName.color = txColor;
            }
            if(m_Official != null)
            {
                m_Official.text = Framework.Singleton<JieYiSystem>.Instance.GetOfficialName(m_CurrData.bOfficialPos);
                m_Official.color = txColor;
            }

            if(m_State != null)
            {
                // Only a value of exactly 1 selects the online label; any other byte shows the
                // offline label.
                m_State.text = m_CurrData.bOnline == 1 ? "在線" : "離線";
                m_State.color = txColor;
            }
        }

        Color GetTextColor()
        {
            if(m_CurrData == null)
            {
                return Color.white;
            }
            // Compares the local hero's role ID with this row's ID. A match returns a non-white
            // tint of (148, 194, 246) out of 255; every other row stays white.
            if(ActorUtility.GetHeroRoleID() == m_CurrData.ullRoleID)
            {
                return new Color(148.0f / 255f, 194.0f / 255f, 246.0f / 255f);
            }
            return Color.white;
        }

        public void OnClickItem()
        {
            if(m_CurrData == null)
            {
                return;
            }

            // Clicking one's own row does nothing.
            if(ActorUtility.GetHeroRoleID() == m_CurrData.ullRoleID)
            {
                return;
            }

            var acotrMgr = Framework.GameKernel.Get<ActorManager>(EServiceType.ActorManager);
            if(acotrMgr != null)
            {
                acotrMgr.OnClickHeadUI(EnumHeadUIInteractionType.JieYiMemberHeadUI, m_CurrData.ullRoleID);
            }
        }
    }
}
