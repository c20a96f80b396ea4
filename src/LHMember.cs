/*
 * Defines two scroll-list rows that each show one family member from a CyteTia.FamilyMemberInfo
 * held as row data. One row is for the info panel, with the m_goJieyi marker. The other is for the
 * manage panel, adding sex and power columns. Both need the family main UI for their colours, and
 * both compare the member's role ID with the hero's to pick the self colour and disable the hero's
 * own row. Both turn the last logout time into one of three recency labels, and clicking either
 * row opens the family member head menu for that role.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using CyteTia.Framework;

public class MemberItemOnInfoPanel : DynamicScrollItem
{
    public Text m_NameText;
    public Text m_OfficialPosText;
    public Text m_LevelText;
    public Text m_ContributeText;
    public Text m_OnlineText;
    public GameObject m_goJieyi;
    public CyteTia.FamilyTitleIcon m_TitleIcon;
    public GameObject m_BackFlowTag;

    /// <summary>
    /// Releases the inspector references when the row is destroyed.
    /// </summary>
    void OnDestroy()
    {
        m_NameText = null;
        m_OfficialPosText = null;
        m_LevelText = null;
        m_ContributeText = null;
        m_OnlineText = null;
        m_goJieyi = null;
        m_TitleIcon = null;
        m_BackFlowTag = null;
    }

    public override void SetContent()
    {
        // Returns without changes when the data is not a FamilyMemberInfo or when the family main
        // UI is absent.
        CyteTia.FamilyMemberInfo memberInfo = m_Data as CyteTia.FamilyMemberInfo;
        if (memberInfo == null)
            return;

        CyteTia.FamilyMainUI fmUI = CyteTia.FamilyMainUI.GetFamilyMainUI();
        if (fmUI == null)
        {
            return;
        }

        bool ifSelf = false;
        CyteTia.PlayerActor hero = CyteTia.Framework.GameKernel.Get<CyteTia.IActorManager>(EServiceType.ActorManager).GetHeroPlayer();
        // With no hero player, every row is treated as another member.
        if (hero != null && memberInfo.ullRoleID == hero.Attribute.GetUlongAttribute((int)EActorProperty.ROLE_ATTR_ROLE_ID))
        {
            ifSelf = true;
        }

        Button itemBtn = GetComponent<Button>();
        // The hero's own row cannot be clicked, so the head menu never opens on the hero from this
        // list.
        if (itemBtn != null)
            itemBtn.interactable = !ifSelf;

        // Taken from the main UI so every column of one row shares one colour.
        Color col = ifSelf ? fmUI.SelfTextColor : fmUI.OtherTextColor;

        if (m_NameText != null)
        {
            m_NameText.text = memberInfo.szRoleName;
            m_NameText.color = col;
        }

        if (m_OfficialPosText != null)
        {
            // The position name is resolved by the family system from btOfficialPos.
            m_OfficialPosText.text = CyteTia.Framework.GameKernel.Get<CyteTia.IFamilySys>(EServiceType.FamilySys).GetOfficialPosName(memberInfo.btOfficialPos);
            m_OfficialPosText.color = col;
        }

        if (m_LevelText != null)
        {
            m_LevelText.text = memberInfo.iLevel.ToString();
            m_LevelText.color = col;
        }

        if (m_ContributeText != null)
        {
            m_ContributeText.text = memberInfo.iContribute.ToString();
            m_ContributeText.color = col;
        }

        if (m_OnlineText != null)
        {
            // A status of 1 means online. Otherwise the label is chosen from the whole days
            // between the logout time and the current time on the game server's clock.
            if (memberInfo.btOnlineStat == 1)
            {
                m_OnlineText.text = "在線";
            }
            else
            {
                DateTime logoutTime = CyteTia.TimeUtility.GetDateTime(memberInfo.iLastLogoutTime);
                DateTime serverNow = CyteTia.TimeUtility.GetDateTime((int)CyteTia.Framework.GameKernel.Get<CyteTia.INetworkSys>(EServiceType.NetworkSys).GetServerSecond(CyteTia.eYlmConnectorType.GameSvr));

                TimeSpan span = serverNow - logoutTime;
                // TimeSpan.Days truncates, so 3 days 23 hours gives 3 and the '最近' label. 5 days
                // gives '3天', and 8 days or more gives '7天'.
                int days = span.Days;

                if (days <= 3)
                    m_OnlineText.text = "最近";
                else if (days <= 7)
                    m_OnlineText.text = "3天";
                else
                    m_OnlineText.text = "7天";
            }

            m_OnlineText.color = col;
        }

        if (m_goJieyi != null)
        {
            // The marker follows JieYiSystem's record for this role ID.
            bool ifJieyi = CyteTia.Framework.Singleton<CyteTia.JieYiSystem>.Instance.MemHasJieyi(memberInfo.ullRoleID);
            m_goJieyi.SetActive(ifJieyi);
        }

        if (m_TitleIcon != null)
        {
            m_TitleIcon.SetTitleLevel(memberInfo.iTitleLevel);
        }

        if (m_BackFlowTag != null)
            m_BackFlowTag.SetActive(memberInfo.bBackFlowTag > 0 ? true : false);
    }

    public void OnClickItem()
    {
        CyteTia.FamilyMemberInfo memberInfo = m_Data as CyteTia.FamilyMemberInfo;
        if (memberInfo != null)
        {
            // Passes both the role ID and the full member info to the head menu.
            HeadUIMenu.OpenUI(CyteTia.EnumHeadUIInteractionType.FamilyMemberHeadUI, memberInfo.ullRoleID, memberInfo);
        }
    }
}

/// <summary>
/// Manage-panel row using the same self detection, colouring and recency labels as
/// MemberItemOnInfoPanel, plus sex and power columns.
/// </summary>
public class MemberItemOnManagePanel : DynamicScrollItem
{
    public Text m_NameText = null;
    public Text m_SexText = null;
    public Text m_OfficialPosText = null;
    public Text m_LevelText = null;
    public Text m_ContributeText = null;
    public Text m_PowerText = null;
    public Text m_OnlineText = null;
    public CyteTia.FamilyTitleIcon m_TitleIcon;
    public GameObject m_BackFlowTag;

    public override void SetContent()
    {
        CyteTia.FamilyMemberInfo memberInfo = m_Data as CyteTia.FamilyMemberInfo;
        // Does nothing when the data is not a FamilyMemberInfo. It also returns before any change
        // when the family main UI is missing.
        if (memberInfo != null)
        {
            CyteTia.FamilyMainUI fmUI = CyteTia.FamilyMainUI.GetFamilyMainUI();
            if (fmUI == null)
            {
                return;
            }

            bool ifSelf = false;
            CyteTia.PlayerActor hero = CyteTia.Framework.GameKernel.Get<CyteTia.IActorManager>(EServiceType.ActorManager).GetHeroPlayer();
            if (hero != null && memberInfo.ullRoleID == hero.Attribute.GetUlongAttribute((int)EActorProperty.ROLE_ATTR_ROLE_ID))
            {
                ifSelf = true;
            }

            Button itemBtn = GetComponent<Button>();
            if(itemBtn != null)
                itemBtn.interactable = !ifSelf;

            Color col = ifSelf ? fmUI.SelfTextColor : fmUI.OtherTextColor;

            if (m_NameText != null)
            {
                m_NameText.text = memberInfo.szRoleName;
                m_NameText.color = col;
            }

            if (m_TitleIcon != null)
            {
                m_TitleIcon.SetTitleLevel(memberInfo.iTitleLevel);
            }

            if (m_BackFlowTag != null)
                m_BackFlowTag.SetActive(memberInfo.bBackFlowTag > 0 ? true : false);

            if (m_SexText != null)
            {
                // A btSex of 1 shows '男', and every other value, including 0, shows '女'.
                m_SexText.text = memberInfo.btSex == 1 ? "男" : "女";
                m_SexText.color = col;
            }

            if (m_OfficialPosText != null)
            {
                m_OfficialPosText.text = CyteTia.Framework.GameKernel.Get<CyteTia.IFamilySys>(EServiceType.FamilySys).GetOfficialPosName(memberInfo.btOfficialPos);
                m_OfficialPosText.color = col;
            }

            if (m_LevelText != null)
            {
                m_LevelText.text = memberInfo.iLevel.ToString();
                m_LevelText.color = col;
            }

            if (m_ContributeText != null)
            {
                m_ContributeText.text = memberInfo.iContribute.ToString();
                m_ContributeText.color = col;
            }

            if (m_PowerText != null)
            {
                m_PowerText.text = memberInfo.iPower.ToString();
                m_PowerText.color = col;
            }

            if (m_OnlineText != null)
            {
                if (memberInfo.btOnlineStat == 1)
                {
                    m_OnlineText.text = "在線";
                }
                else
                {
                    DateTime logoutTime = CyteTia.TimeUtility.GetDateTime(memberInfo.iLastLogoutTime);
                    DateTime serverNow = CyteTia.TimeUtility.GetDateTime((int)CyteTia.Framework.GameKernel.Get<CyteTia.INetworkSys>(EServiceType.NetworkSys).GetServerSecond(CyteTia.eYlmConnectorType.GameSvr));

                    TimeSpan span = serverNow - logoutTime;
                    // Same thresholds as the info panel: up to 3 whole days, up to 7, then beyond.
                    int days = span.Days;

                    if (days <= 3)
                        m_OnlineText.text = "最近";
                    else if (days <= 7)
                        m_OnlineText.text = "3天";
                    else
                        m_OnlineText.text = "7天";
                }

                m_OnlineText.color = col;
            }
        }
    }

    /// <summary>
    /// Opens the same head menu as the info-panel row, with the role ID and member info.
    /// </summary>
    public void OnClickButton()
    {
        CyteTia.FamilyMemberInfo memberInfo = m_Data as CyteTia.FamilyMemberInfo;
        if (memberInfo != null)
        {
            HeadUIMenu.OpenUI(CyteTia.EnumHeadUIInteractionType.FamilyMemberHeadUI, memberInfo.ullRoleID, memberInfo);
        }
    }
}
