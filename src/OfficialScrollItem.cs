/*
 * Draws one OfficialRow in the dynamic scroll list. The base class supplies m_Data; SetContent
 * copies the row into the four labels and maps its status to text and colour; ShowOpMenu opens the
 * head menu for the stored role.
 */
using UnityEngine;
using UnityEngine.UI;

public class OfficialScrollItem : DynamicScrollItem
{
    public static readonly string ONLINE_TXT = "在線";
    public static readonly string OFFLINE_TXT = "離線";
    public static readonly Color ONLINE_COLOR = Color.green;
    /// <summary>
    /// An RGB grey given in 0–255 units, scaled to Unity's 0–1 colour range.
    /// </summary>
    public static readonly Color OFFLINE_COLOR = new Color(152f / 255f, 155f / 255f, 157f / 255f);

    public Text m_OfficialNameText;
    public Text m_RoleNameText;
    public Text m_FamilyNameText;
    public Text m_OnlineText;

    private ulong m_RoleId;

    void OnDestroy()
    {
        m_OfficialNameText = null;
        m_RoleNameText = null;
        m_FamilyNameText = null;
        m_OnlineText = null;
    }

    private void SetContent(ulong roleId, string officialName, string roleName, string familyName, OfficialRow.eOnlineStatus onLine)
    {
        m_RoleId = roleId;
        m_OfficialNameText.text = officialName;
        m_RoleNameText.text = roleName;
        m_FamilyNameText.text = familyName;
        // NotSure clears the status text but leaves its colour as last set.
        if (onLine == OfficialRow.eOnlineStatus.Online)
        {
            m_OnlineText.text = OfficialScrollItem.ONLINE_TXT;
            m_OnlineText.color = OfficialScrollItem.ONLINE_COLOR;
        }
        else if (onLine == OfficialRow.eOnlineStatus.Offline)
        {
            m_OnlineText.text = OfficialScrollItem.OFFLINE_TXT;
            m_OnlineText.color = OfficialScrollItem.OFFLINE_COLOR;
        }
        else
        {
            m_OnlineText.text = string.Empty;
        }
    }

    private void SetContent(OfficialRow row)
    {
        SetContent(row.m_RoleId, row.m_OfficialName, row.m_RoleName, row.m_FamilyName, row.m_Online);
    }

    public override void SetContent()
    {
        // Data of any other type leaves the labels unchanged.
        if (m_Data is OfficialRow)
        {
            OfficialRow rankData = m_Data as OfficialRow;
            SetContent(rankData);
        }
    }

    public void ShowOpMenu()
    {
        // Padding rows carry role id 0, so neither they nor the player's own row open a menu.
        if (m_RoleId > 0)
        {
            ulong heroId = EnterGameData.m_uiHeroRoleID;
            if (heroId == m_RoleId)
            {
                return;
            }
            HeadUIMenu.OpenUI(CyteTia.EnumHeadUIInteractionType.RankListHeadUI, m_RoleId);
        }
    }
}
