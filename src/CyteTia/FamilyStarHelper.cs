/*
 * Shows one entry of the list of members who helped the player: a line naming the helper and the
 * points given, plus an add-friend button that is hidden when the helper is already a friend.
 * HelperItemData carries the helper's info and does the friend lookup and the request.
 * FamilyStarHelperItem casts its scroll data to HelperItemData in SetContent and redraws.
 */
using UnityEngine;
using UnityEngine.UI;
using CyteTia.Framework;

namespace CyteTia
{
    public class HelperItemData
    {
        public net.FamilyStarHelperInfo m_helperInfo;
        public int m_TotalScore;

        public bool helperIsFriend()
        {
            IFriendSys friendSys = (IFriendSys)GameKernel.Get(EServiceType.FriendSys);
            if (friendSys == null)
            {
                // False when the friend system is unavailable, which leaves the add button shown.
                return false;
            }
            return friendSys.IsFriend(m_helperInfo.ullRoleID);
        }

        public void ReqAddFriend()
        {
            FriendSys friendSys = GameKernel.Get<FriendSys>(EServiceType.FriendSys);
            if (friendSys != null)
            {
                //在黑名单中不能加好友
                if (friendSys.m_DicBlackListInfo.ContainsKey(m_helperInfo.ullRoleID) == true)
                {
                    Singleton<UISys>.Instance.NotifyMessage(ENMMessageBoxType.OK, "該玩家已被拉黑，請移除後再添加！");
                    return;
                }

                // Passes the helper's id and the name bytes as received.
                friendSys.OnReqAddFriend(m_helperInfo.ullRoleID, m_helperInfo.szRoleName);
            }
        }
    }

	public class FamilyStarHelperItem : DynamicScrollItem 
	{
        public Text m_texDesc;
        public Button m_BtnGet;
        private HelperItemData m_ItemData;

		void OnDestroy()
		{
			m_texDesc = null;
			m_BtnGet = null;
			m_ItemData = null;
			m_Data = null;
		}

		public override void SetContent() 
		{
            m_ItemData = (HelperItemData)m_Data;
            UpdateUi();
        }

        void UpdateUi()
        {
            string strHelpName = StringUtility.UTF8BytesToString(ref m_ItemData.m_helperInfo.szRoleName);
            string strShow = string.Format("<color=#F1C738>{0}</color>幫助了你<color=#71D5F5>{1}</color>點修煉值", strHelpName, m_ItemData.m_helperInfo.iHelpValue);
            if (m_texDesc != null)
            {
                m_texDesc.text = strShow;
            }

            // The button is shown only for a helper who is not yet a friend, rechecked on every
            // SetContent.
            if (m_ItemData.helperIsFriend())
            {
                if (m_BtnGet != null)
                {
                    m_BtnGet.gameObject.SetActive(false);
                }

            }
            else
            {
                if (m_BtnGet != null)
                {
                    m_BtnGet.gameObject.SetActive(true);
                }
            }
        }

        public void OnClickAddFriend()
        {
            if (m_ItemData != null)
            {
                m_ItemData.ReqAddFriend();
                if (m_BtnGet != null)
                {
                    // Hidden right after the call even when ReqAddFriend stopped at the blacklist
                    // check. The next SetContent shows it again while the helper is still not a
                    // friend.
                    m_BtnGet.gameObject.SetActive(false);
                }
            }
        }

    }
}
