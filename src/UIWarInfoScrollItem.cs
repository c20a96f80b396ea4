/*
 * Fills one row of a scrolling war list from a WarInfoData record. SetContent passes each side's
 * country to a UICountryItem. It then chooses which arrow sprite, type label, time text, carriage
 * image and alliance label are visible from the record's type. Country wars get the yellow arrow
 * and emperor wars the red one. Alliances hide the arrow and time and show only the alliance text.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIWarInfoScrollItem : DynamicScrollItem
{
    /// <summary>
    /// Label written into m_WarTypeText for emperor-war rows; the constant below serves country-war
    /// rows.
    /// </summary>
    public const string EMPEROR_WAR_TEXT = "皇城戰";
    public const string COUNTRY_WAR_TEXT = "國戰";

    
    public UnityEngine.Sprite m_RedArrowSprite;
   
      
    public UnityEngine.Sprite m_YellowArrowSprite;
    
	 
    public UICountryItem m_AtkCountryItem;
    
      
    public UICountryItem m_DefCountryItem;
    
      
    public UnityEngine.UI.Image m_ArrowImg;
    
	 
    public UnityEngine.GameObject m_CarriageImg;
    
      
    public UnityEngine.UI.Text m_WarTypeText;
    
		
    public UnityEngine.UI.Text m_DateTimeText;

	
	public UnityEngine.UI.Text m_AllyText;
    
    void OnDestroy()
    {
        m_RedArrowSprite = null;
        m_YellowArrowSprite = null;
        m_AtkCountryItem = null;
        m_DefCountryItem = null;
        m_ArrowImg = null;
        m_CarriageImg = null;
        m_WarTypeText = null;
        m_DateTimeText = null;
		m_AllyText = null;
    }

	/// <summary>
	/// 设置战争组件
	/// </summary>
    public override void SetContent()
    {
        // m_Data is expected to hold a WarInfoData. The attacker's item gets m_Result and the
        // defender's item gets its negation, so when results are displayed exactly one side is
        // marked as the winner.
        WarInfoData warInfo = m_Data as WarInfoData;

        m_AtkCountryItem.SetUp(warInfo.m_Atker, warInfo.m_SelfCountryId, warInfo.m_DisplayRes, warInfo.m_Result);
        m_DefCountryItem.SetUp(warInfo.m_Defer, warInfo.m_SelfCountryId, warInfo.m_DisplayRes, !warInfo.m_Result);

		// Hidden first so that a carriage left visible by an earlier SetContent call on this row
		// does not carry over. Only a country war with a tripod applied turns it back on.
		if (m_CarriageImg != null)
		{
			m_CarriageImg.SetActive(false);
		}

        if (warInfo.m_Type == WarInfoData.eDataType.CountryWar)
        {
            m_ArrowImg.gameObject.SetActive(true);
            m_ArrowImg.sprite = m_YellowArrowSprite;

            if (m_WarTypeText != null)
            {
                m_WarTypeText.gameObject.SetActive(true);
                m_WarTypeText.text = COUNTRY_WAR_TEXT;
            }
			
			m_DateTimeText.gameObject.SetActive(true);
			m_DateTimeText.text = warInfo.m_DateTime.ToString("yyyy-MM-dd HH:mm");

			m_AllyText.gameObject.SetActive(false);

			// When a tripod was applied, the carriage image takes the place of the war-type label.
			if (warInfo.m_TripodApplied)
			{
				if (m_CarriageImg != null)
				{
					m_CarriageImg.SetActive(true);
				}

				if (m_WarTypeText != null)
				{
					m_WarTypeText.gameObject.SetActive(false);
				}
			}
			else
			{
				if (m_CarriageImg != null)
				{
					m_CarriageImg.SetActive(false);
				}
			}
        }
        else if (warInfo.m_Type == WarInfoData.eDataType.EmperorWar)
        {
            m_ArrowImg.gameObject.SetActive(true);
            m_ArrowImg.sprite = m_RedArrowSprite;

            if(m_WarTypeText != null)
            {
                m_WarTypeText.gameObject.SetActive(true);
                m_WarTypeText.text = EMPEROR_WAR_TEXT;
            }
			
			m_DateTimeText.gameObject.SetActive(true);
			m_DateTimeText.text = warInfo.m_DateTime.ToString("yyyy-MM-dd HH:mm");

			m_AllyText.gameObject.SetActive(false);
        }
		else if(warInfo.m_Type == WarInfoData.eDataType.Ally)
		{
			// Alliance rows have no war time or direction, so only m_AllyText stays visible. A
			// record of type None matches no branch and leaves the arrow, labels and date as they
			// were.
			m_ArrowImg.gameObject.SetActive(false);

			if(m_WarTypeText != null)
			{
				m_WarTypeText.gameObject.SetActive(false);
			}

			m_DateTimeText.gameObject.SetActive(false);

			m_AllyText.gameObject.SetActive(true);
		}
    }
}
