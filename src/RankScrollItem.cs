/*
 * Draws one RankItemData in a dynamic scroll list, showing the family name or "無", the role name,
 * the score and a prefix chosen by row type. OnValueChanged copies the role name into the input
 * field when its toggle turns on.
 */
using UnityEngine;
using CyteTia;
using UnityEngine.UI;

public class RankScrollItem : DynamicScrollItem
{
    public const string NONE_STR = "無";
    public const string FAMILY_LEADER_STR = "族長:";
    public const string PLAYER_STR = "玩家:";

    public Text m_TitleText;
    public Text m_RolePrefix;
    public Text m_RoleName;
    public Text m_PowerValue;
    public InputField m_InputFieldText;

    public override void SetContent()
    {
        if (m_Data is RankItemData)
        {
            RankItemData rankData = m_Data as RankItemData;
            if (rankData.m_FamilyName == null || rankData.m_FamilyName.Equals(string.Empty))
            {
                m_TitleText.text = NONE_STR;
            }
            else 
            {
                m_TitleText.text = rankData.m_FamilyName;
            }
            m_RoleName.text = rankData.m_RoleName;
            m_PowerValue.text = rankData.m_Score.ToString();

            // Any other row type leaves the prefix as last set.
            if (rankData.m_Type == RankItemType.FacmilyHeader)
            {
                m_RolePrefix.text = FAMILY_LEADER_STR;
            }
            else if (rankData.m_Type == RankItemType.Power)
            {
                m_RolePrefix.text = PLAYER_STR;
            }
        }
    }


    public void OnValueChanged(bool toggled)
    {
        if (toggled)
        {
            // m_Data must be a RankItemData here; the as-cast yields null for anything else, and
            // the next line would then throw.
            RankItemData rankData = m_Data as RankItemData;
            m_InputFieldText.text = rankData.m_RoleName;
        }
    }

    void OnDestroy()
    {
        m_TitleText     = null;
        m_RolePrefix    = null;
        m_RoleName      = null;
        m_PowerValue    = null;
        m_InputFieldText= null;
    }
}
