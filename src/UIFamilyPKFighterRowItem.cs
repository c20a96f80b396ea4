/*
 * Scroll row that shows one fighter's rank, name and kill count from the row data set by its base
 * class. The texts are left untouched when that data is null or is not a FamilyPKFighterInfo, and
 * the death count is never shown.
 */
using UnityEngine;
using UnityEngine.UI;
using CyteTia;

public class UIFamilyPKFighterRowItem : DynamicScrollItem 
{
    public Text m_RankNoText;
    public Text m_NameText;
    public Text m_KillNumberText;
    //---------------------------------------------------------
    public override void SetContent()
    {
        base.SetContent();

        FamilyPKFighterInfo fData = m_Data as FamilyPKFighterInfo;
        if (fData == null)
        {
            return;
        }

        this.m_RankNoText.text = fData.m_RankNumber.ToString();
        this.m_NameText.text = fData.m_Name; 
        this.m_KillNumberText.text = fData.m_KillNumber.ToString();
    }
    //---------------------------------------------------------
    void OnDestroy()
    {
        m_RankNoText = null;
        m_NameText = null;
        m_KillNumberText = null;
    }
    //---------------------------------------------------------
}
