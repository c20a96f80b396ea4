/*
 * Renders one country entry. The background depends on whether the entry is the player's own
 * country, and the entry shows the country name, an optional win or lose badge, and a separate
 * marker shown on request.
 */
using UnityEngine;
using UnityEngine.UI;
using net;
using CyteTia;
using CyteTia.Framework;

public class UICountryItem : MonoBehaviour
{
	public Sprite m_OtherBg;
	public Sprite m_SelfBg;
	public Sprite m_WinSprite;
	public Sprite m_LoseSprite;
	
	public Image m_BgImg;
	public Text m_CountryNameText;
	public Image m_WinOrLoseImg;

    public GameObject m_TripOdImg;

    public UICountryItem()
    {

    }

	/// <summary>
	/// winOrLose decides whether the badge is shown at all, and result then picks the win or the
	/// lose sprite. A country id of 0 shows a fixed placeholder instead of a name lookup.
	/// </summary>
	public void SetUp(ENMCountryID countryId, ENMCountryID selfCountryId, bool winOrLose = false, bool result = false)
	{
		if (countryId == selfCountryId)
		{
			m_BgImg.sprite = m_SelfBg;
		}
		else
		{
			m_BgImg.sprite = m_OtherBg;
		}
		string countryNameText = null;
		if ((int)countryId == 0)
		{
			countryNameText = "無";
		}
		else
		{
			countryNameText = CountrySys.GetCountryNameByID(countryId);
		}

		m_CountryNameText.text = countryNameText;

		if (m_WinOrLoseImg != null)
		{
			if (winOrLose)
			{
				m_WinOrLoseImg.gameObject.SetActive(true);
				if (result)
				{
					m_WinOrLoseImg.sprite = m_WinSprite;
				}
				else
				{
					m_WinOrLoseImg.sprite = m_LoseSprite;
				}

			}
			else
			{
				m_WinOrLoseImg.gameObject.SetActive(false);
			}
		}
    }

    public void ShowOrHideTripOdCarriageImg(bool bShow)
    {
        if (m_TripOdImg != null)
        { 
            m_TripOdImg.SetActive(bShow);
        }
    }

    void OnDestroy()
    {
        m_OtherBg = null;
        m_SelfBg = null;
        m_WinSprite = null;
        m_LoseSprite = null;

        m_BgImg = null;
        m_CountryNameText = null;
        m_WinOrLoseImg = null;
        m_TripOdImg = null;
    }
}
