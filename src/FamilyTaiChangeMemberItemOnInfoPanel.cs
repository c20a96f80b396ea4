/*
 * Fills one row of a dynamic member list from its FamilyMemberInfo data and opens the member head
 * menu on click. SetContent needs the family main UI for its text colours and stops early without
 * it or without member data. The hero's own row has its button disabled and uses SelfTextColor.
 */
using net;
using System;
using UnityEngine;
using UnityEngine.UI;
using CyteTia;

public class FamilyTaiChangeMemberItemOnInfoPanel : DynamicScrollItem
{
    public Text m_NameText;
    public Text m_TaiChangeOfficialPosText;
    public Text m_FightPowerText;
    public Text m_ContributeText;
    public Text m_OnlineText;
    public Button m_OpFeng;
    public Button m_OpChe;
    public Text m_Zhuangtai;

    public override void SetContent()
    {
        // 获得数据中心 FamilyMemberInfo 结构
        FamilyMemberInfo info = m_Data as FamilyMemberInfo;
        if (info == null)
        {
            return;
        }

        FamilyMainUI uiFamilyMain = FamilyMainUI.GetFamilyMainUI();
        if (uiFamilyMain == null)
        {
            return;
        }


        bool bIsSelfInfo = false;
        PlayerActor kPlayerActor = CyteTia.Framework.GameKernel.Get<IActorManager>(EServiceType.ActorManager).GetHeroPlayer();
        if (kPlayerActor != null)
        {
            ulong ullHeroRoleID = kPlayerActor.Attribute.GetUlongAttribute(CyteTia.ENetPlayer.ean64PlayerID);
            if (info.ullRoleID == ullHeroRoleID)
            {
                bIsSelfInfo = true;
            }
        }
        Button kButton = this.GetComponent<Button>();
        if (kButton != null)
        {
            kButton.interactable = !bIsSelfInfo;
        }
        // Colours are read from the family main UI, so every row shares one palette.
        Color kTextColor = bIsSelfInfo ? uiFamilyMain.SelfTextColor : uiFamilyMain.OtherTextColor;

        if (m_NameText != null)
        {
            m_NameText.text = info.szRoleName;
            m_NameText.color = kTextColor;
        }
        if (m_TaiChangeOfficialPosText != null)
        {
            // The office name comes from the family system, looked up by btTaiChangePos.
            m_TaiChangeOfficialPosText.text = CyteTia.Framework.GameKernel.Get<IFamilySys>(EServiceType.FamilySys).GetOfficialPosName(info.btTaiChangePos);
            m_TaiChangeOfficialPosText.color = kTextColor;
        }
        if (m_FightPowerText != null)
        {
            m_FightPowerText.text = info.iPower.ToString();
            m_FightPowerText.color = kTextColor;
        }


        if (m_ContributeText != null)
        {
            m_ContributeText.text = info.iContribute.ToString();
            m_ContributeText.color = kTextColor;
        }

        if (m_OnlineText != null)
        {
            // An online state of 1 shows the online label. Otherwise, whole days since the last
            // logout, measured by server time, pick one of three labels: 3 or fewer, 4 to 7, or
            // more than 7. Example: 10 days gives the last label.
            if (info.btOnlineStat == 1)
            {
                m_OnlineText.text = "在線";
            }
            else
            {
                DateTime kLogoutTime = TimeUtility.GetDateTime(info.iLastLogoutTime);
                DateTime kNowTime = TimeUtility.GetDateTime((int)CyteTia.Framework.GameKernel.Get<INetworkSys>(EServiceType.NetworkSys).GetServerSecond(CyteTia.eYlmConnectorType.GameSvr));
                TimeSpan kSpan = kNowTime - kLogoutTime;
                int iOfflineDay = kSpan.Days;
                if (iOfflineDay <= 3)
                {
                    m_OnlineText.text = "最近";
                }
                else if (iOfflineDay <= 7)
                {
                    m_OnlineText.text = "3天";
                }
                else
                {
                    m_OnlineText.text = "7天";
                }
            }
            m_OnlineText.color = kTextColor;
        }
    }

    /// <summary>
    /// Opens the head menu for this row's member; rows without member data do nothing.
    /// </summary>
    public void OnClickItem()
    {
        FamilyMemberInfo info = m_Data as FamilyMemberInfo;
        if (info == null)
        {
            return;
        }

        HeadUIMenu.OpenUI(EnumHeadUIInteractionType.FamilyMemberHeadUI, info.ullRoleID, info);
    }
}
