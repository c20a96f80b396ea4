/*
 * Shows or hides the royal-power button. KING and OFFICIAL show it with their label, NONE hides
 * it, and a value that matches no case changes nothing.
 */
using UnityEngine;
using UnityEngine.UI;
using CyteTia;

public class PowerButton : MonoBehaviour 
{
    public Text m_powerText;

    public const string KING_POWER = "王 權";
    public const string OFFICIAL_POWER = "官 權";

    /// <summary>
    /// Called from InitGuanYuan with the hero's power type, so the button follows each grid
    /// refresh.
    /// </summary>
    public void SetPowerType(CountryOfficial.eRoyalPowerType type)
    {
        switch(type)
        {
            case CountryOfficial.eRoyalPowerType.KING:
                {
                    gameObject.SetActive(true);
                    m_powerText.text = KING_POWER;
                    break;
                }
            case CountryOfficial.eRoyalPowerType.OFFICIAL:
                {
                    gameObject.SetActive(true);
                    m_powerText.text = OFFICIAL_POWER;
                    break;
                }
            case CountryOfficial.eRoyalPowerType.NONE:
                gameObject.SetActive(false);
                break;
        }
    }

    void OnDestroy()
    {
        m_powerText = null;
    }

    public void OnBtnClick()
    {
    }
}
