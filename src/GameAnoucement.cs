/*
 * Fills the announcement and company-info texts from IniMgr values, turning each "$$" into a line
 * break, and hides the announcement object when OnAnouncementEnd is called. Awake falls back to
 * the parent object if none is assigned.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameAnoucement : MonoBehaviour
{
    public GameObject gameAnouncement;
    public Text gameAnouncementText;
    public Text companyInfoText;

    public void Awake()
    {
        if (null == gameAnouncement)
        {
            // Needs a parent transform; at the root, transform.parent is null.
            gameAnouncement = transform.parent.gameObject;
        }
    }

    public void Start()
    {
        if (IniMgr.Instance != null)
        {
            string text = IniMgr.Instance.GetValue("GameAnoucementText");
            // A missing or empty value leaves the text as set in the scene.
            if(!string.IsNullOrEmpty(text))
            {
                // For example, "Hello$$World" shows as two lines.
                text = text.Replace("$$", "\n").ToString();
                SetAnouncementText(text);
            }

            string companyInfo = IniMgr.Instance.GetValue("CompanyInfoText");
            if (!string.IsNullOrEmpty(companyInfo))
            {
                companyInfo = companyInfo.Replace("$$", "\n").ToString();
                SetCompanyInfoText(companyInfo);
            }
        }
    }

    public void OnAnouncementEnd()
    {
        if (gameAnouncement != null)
        {
            gameAnouncement.SetActive(false);
        }
    } 

    public void SetCompanyInfoText(string text)
    {
        if (companyInfoText != null)
        {
            companyInfoText.text = text.ToString();
        }
    }

    public void SetAnouncementText(string text)
    {
        if (gameAnouncementText != null)
        {
            gameAnouncementText.text = text.ToString();
        }
    }
}
