/*
 * One slot of the main officials grid. SetTitle and SetInfo write the title, the holder's name and
 * the width of the name background; Clear blanks the name; ShowOpMenu opens the head menu for the
 * stored role.
 */
using UnityEngine;
using UnityEngine.UI;

using CyteTia;

public class OfficialNameItem : MonoBehaviour
{
    public Text           m_TitleName;
    public Text           m_RoleName;
    public RectTransform  m_NameBgTrans;

    private ulong m_RoleId;



    void OnDestroy()
    {
        m_TitleName         = null;
        m_RoleName          = null;
        m_NameBgTrans       = null;
    }

    public void SetTitle(string titleName)
    {
        if (titleName != null && !titleName.Equals(string.Empty))
        {
            // The title target falls back to this object's own Text only when none is assigned.
            if (m_TitleName == null)
                m_TitleName = this.GetComponent<Text>();
            m_TitleName.text = titleName;
        }
    }

    public void Clear()
    {
        // Only the name text is blanked; the title, colour and stored role id keep their previous
        // values.
        m_RoleName.text = string.Empty;
    }

    public void SetInfo(ulong roleId, string roleName, string titleName = null)
    {
        m_RoleId = roleId;
        if (titleName != null && !titleName.Equals(string.Empty))
        {
            m_TitleName.text = titleName;
        }

        if (!string.IsNullOrEmpty(roleName))
        {
            m_RoleName.text = roleName;
            // A named holder is shown in green and the vacancy placeholder in white.
            m_RoleName.color = new Color(0, 1, 0);
        }
        else
        {
            m_RoleName.text = "空缺";
            m_RoleName.color = new Color(1, 1, 1);
        }

        // The width is the name's preferred width plus 8, since 16 / 2 is evaluated first; for
        // example, 120 becomes 128. The height is kept.
        m_NameBgTrans.sizeDelta = new Vector2(m_RoleName.preferredWidth + 16 / 2, m_NameBgTrans.sizeDelta.y);
    }

    public void ShowOpMenu()
    {
        // Role id 0 and the player's own id open no menu.
        if (m_RoleId > 0)
        {
            ulong heroId = EnterGameData.m_uiHeroRoleID;
            if (heroId == m_RoleId)
            {
                return;
            }
            HeadUIMenu.OpenUI(EnumHeadUIInteractionType.RankListHeadUI, m_RoleId);
        }
    }
}
