/*
 * Row for the enrolled-family list. SetContent copies the family name, master name and country of
 * an EnrolledFamilyInfo into three labels.
 */
using UnityEngine;
using UnityEngine.UI;
using CyteTia;
using CyteTia.Framework;

//已报名氏族列表Item
public class EnrolledFamilyItem : DynamicScrollItem
{
    public Text m_FamilyNameText;
    public Text m_LeaderText;
    public Text m_CountryText;

    public override void SetContent()
    {
        EnrolledFamilyInfo info = m_Data as EnrolledFamilyInfo;
        m_FamilyNameText.text = info.szFamilyName;
        m_LeaderText.text = info.szMasterRoleName;
        m_CountryText.text = ActorUtility.GetCountryNameWithNoBracket(info.iCountryID);

        IFamilySys familysys = GameKernel.Get<IFamilySys>(EServiceType.FamilySys);
        if (null != familysys)
        {
            // A row whose family name equals the player's own family is tinted cyan; every other
            // row is set to white.
            if (familysys.familyData.szFamilyName == info.szFamilyName)
            {
                m_FamilyNameText.color = m_LeaderText.color = m_CountryText.color = Color.cyan;
            }
            else
            {
                m_FamilyNameText.color = m_LeaderText.color = m_CountryText.color = Color.white;
            }
        }
    }
}
