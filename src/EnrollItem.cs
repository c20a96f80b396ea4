/*
 * List row for the list of families that can enroll; SetContent reads its bound data as a
 * FamilyMemberInfo.
 */
using UnityEngine;
using UnityEngine.UI;
using CyteTia;
using net;

//可报名氏族列表Item
public class EnrollItem : DynamicScrollItem
{
    public Text m_NameText;
    public Text m_LeaderText;
    public Text m_CountryText;
  

    public override void SetContent()
    {
        FamilyMemberInfo info = m_Data as FamilyMemberInfo;
        if (info == null)
        {
            return;
        }
    }
}
