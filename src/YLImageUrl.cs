/*
 * Loads a picture from a URL through SnsRelationMgr and shows it on this object's Image. Nothing
 * happens if there is no Image, if the call comes after OnDestroy, or if the loaded sprite is
 * null.
 */
using UnityEngine;
using UnityEngine.UI;
using CyteTia;

public class YLImageUrl : MonoBehaviour
{
    private Image m_kImg;

    void Awake()
    {
        m_kImg = GetComponent<Image>();
    }

    void OnDestroy()
    {
        m_kImg = null;
    }

    public void SetImageURL(string strUrl)
    {
        if (m_kImg == null)
            return;

        if (SnsRelationMgr.Get() != null)
        {
            SnsRelationMgr.Get().LoadPersonPicture(strUrl, OnImageLoadedHandler);
        }
    }

    protected void OnImageLoadedHandler(Sprite pic)
    {
        if (m_kImg != null && pic != null)
        {
            m_kImg.sprite = pic;
        }
    }
}
