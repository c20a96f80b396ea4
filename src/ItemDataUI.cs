/*
 * One cell of an item list: an icon box plus an optional description text that starts hidden in
 * Awake. SetProps sets the click behaviour before handing the props to the icon box. SetDesc shows
 * the description only for non-empty text.
 */
using UnityEngine;
using CyteTia;
using UnityEngine.UI;

/*
 * 道具数据UI，用于ItemListUI中，单个道具，包含iconbox,desc(或extraString)
 * 
 */
public class ItemDataUI : MonoBehaviour {

    public IconBox m_iconbox;
    public Text m_desc;

    void Awake()
    {
        if (m_desc != null)
        {
            m_desc.gameObject.SetActive(false);
        }
    }

    void OnDestroy()
    {
        m_iconbox = null;
        m_desc = null;
    }

    public void SetProps(GameProps props, bool bShowTips = true)
    {
        if (m_iconbox != null && props != null)
        {
            if (bShowTips)
            {
                m_iconbox.m_eClickEventType = EnmuIconClickEventType.IconClick_ShowTips;
                m_iconbox.m_eTipsType = EnmuTipsType.IconTips_NoBtn;              
            }
            else
            {
                m_iconbox.m_eClickEventType = EnmuIconClickEventType.IconClick_None;
            }
            m_iconbox.SetProps(props);
        }
    }

    public void SetDesc(string strDesc)
    {
        // Null or empty text leaves the label as it was, which includes staying visible from an
        // earlier call.
        if (m_desc != null && !string.IsNullOrEmpty(strDesc))
        {
            m_desc.gameObject.SetActive(true);
            m_desc.text = strDesc;
        }
    }
}
