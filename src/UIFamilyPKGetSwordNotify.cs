/*
 * Popup that names the player who pulled the sword and the winning family, with an OK button that
 * counts down and presses itself. Confirming, by hand or by timeout, stops the countdown and
 * closes this popup through the UI service. It then asks the family PK service to open the result
 * screen.
 */
using UnityEngine;
using System.Collections;
using CyteTia;
using CyteTia.Framework;
using UnityEngine.UI;

public class UIFamilyPKGetSwordNotify : MonoBehaviour 
{
    public Text m_HeroNameText;
    public Text m_WinFamilyNametext;
    public Text m_BtnText;
    public float m_CountDownTime = 15f;
    //---------------------------------------------------------
    void Start()
    {
        this.StartCoroutine(BtnCountDown());
    }
    //---------------------------------------------------------
    IEnumerator BtnCountDown()
    {
        // Counts down in whole seconds. With m_CountDownTime at 15, the label shows 15, 14 and so
        // on down to 1, one per second, and after the fifteenth wait the popup confirms itself.
        for (float remainTime = m_CountDownTime; remainTime > 0; remainTime--)
        {
            this.m_BtnText.text = "確定(" + Mathf.RoundToInt(remainTime) + ")";
            yield return new WaitForSeconds(1f);
        }

        OnOKBtnClick();
    }
    //---------------------------------------------------------
    public void SetHeroName(string hName)
    {
        // A null or empty name is written through unchanged, so the line is cleared instead of
        // showing brackets around nothing.
        if (hName == null || hName.Equals(string.Empty))
        {
            m_HeroNameText.text = hName;
        }
        else
        {
            m_HeroNameText.text = "【" + hName + "】拔出了王者之劍";
        }
    }
    //---------------------------------------------------------
    public void SetWinFamilyName(string wName)
    {
        m_WinFamilyNametext.text = "【" + wName + "】家族獲勝";
    }
    //---------------------------------------------------------
    public void OnOKBtnClick()
    {
        this.StopAllCoroutines();

        IUISys uiSys = GameKernel.Get<IUISys>(EServiceType.UISys);
        if (uiSys != null)
        {
            uiSys.DestroyUI(UIID.UIID_FamilyPKGetSwordNotify, false);
        }

        IFamilyPKSys pksys = GameKernel.Get<IFamilyPKSys>(EServiceType.FamilyPKSys);
        if (pksys != null)
        {
            pksys.OpenPKResultUI();
        }
    }
    //---------------------------------------------------------
    void OnDestroy()
    {
        StopAllCoroutines();

        m_HeroNameText = null;
        m_WinFamilyNametext = null;
    }
    //---------------------------------------------------------
}
