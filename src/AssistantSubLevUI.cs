/*
 * Shows a level as a row of pip images: colored for reached sub-levels, gray for the rest up to
 * the maximum, and hidden beyond it.
 */
using UnityEngine;

using UnityEngine.UI;


public class AssistantSubLevUI : MonoBehaviour {

	public UnityEngine.UI.Image [] m_arrImg;
	public Sprite m_sptColor;
	public Sprite m_sptGray;

	void OnDestroy()
	{
		if(m_arrImg!=null &&	m_arrImg.Length>0)
		{
			for(int I=0;I<m_arrImg.Length;I++)
			{
				m_arrImg[I] = null;
			}
			m_arrImg = null;
		}
		m_sptColor = null;
		m_sptGray = null;
	}

	public void InitSubLevevl(int iSubLev,int iMaxLev)
	{
		for(int I=0;I<m_arrImg.Length;I++)
		{
			UnityEngine.UI.Image kImg = m_arrImg[I];
			// With iSubLev 2, iMaxLev 4 and five images, images 0–1 are colored, 2–3 are gray and
			// 4 is hidden.
			if(I < iMaxLev)
			{
				kImg.gameObject.SetActive(true);
				if(I < iSubLev)
				{
					kImg.sprite = m_sptColor;
				}
				else
				{
					kImg.sprite = m_sptGray;
				}
			}
			else
			{
				kImg.gameObject.SetActive(false);	
			}
		}

	}
}
