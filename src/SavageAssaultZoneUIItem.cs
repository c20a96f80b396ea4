/*
 * One entry in the zone choice list. It shows a flag image picked by index from a sprite array and
 * a server name looked up from a world id, and keeps that id for click handling.
 */
using UnityEngine;
using UnityEngine.UI;
public class SavageAssaultZoneUIItem : MonoBehaviour {

    public Image m_img_flag;
    public Text m_zoneName;

    public int m_izoneID;
    public int m_iItemZoneID = 0;
    /// <summary>
    /// The values line up with the flag indices 0, 1 and 2 that SetFlag receives.
    /// </summary>
    private enum EMZoneState
    {
        NONE=0,
        OTHERCHOOSE=1,
        MYCHOOSE=2,
    }

    /// <summary>
    /// A flag of -1 hides the whole item. A flag of 0 keeps the item visible but hides the flag
    /// image, and 1 or more shows it. sprites[iflag] is assigned in every case that is not hidden,
    /// so the array needs at least iflag+1 entries.
    /// </summary>
    public void SetFlag(int iflag,Sprite[] sprites)
    {
        if (iflag == -1)
        {
            this.gameObject.SetActive(false);
            return;
        }
        if(iflag == 0)
        {
            m_img_flag.gameObject.SetActive(false);
        }
        else
        {
            m_img_flag.gameObject.SetActive(true);
        }
        this.gameObject.SetActive(true);
        m_img_flag.sprite = sprites[iflag];

    }

    public int GetItemZoneID()
    {
        return m_iItemZoneID;
    }
    /// <summary>
    /// An id of -1 hides the item and leaves m_iItemZoneID unchanged. Otherwise the id is stored
    /// for GetItemZoneID and clicks, and the name label is filled if it is set.
    /// </summary>
    public void SetName(int iZoneID)
    {
        if (iZoneID == -1)
        {
            this.gameObject.SetActive(false);
            return;
        }
        m_iItemZoneID = iZoneID;
        string sername = GetSerVerNameByWorldID(iZoneID);
        if (m_zoneName != null)
        {
            m_zoneName.text = sername;
        }
        
    }

    void OnDestroy()
    {
        m_img_flag = null;
        m_zoneName = null;
    }
    /// <summary>
    /// Returns an empty string when the savage-assault service is missing.
    /// </summary>
    string GetSerVerNameByWorldID(int uiWorldID)
    {
        string strServerName = string.Empty;
        CyteTia.ISavageAssaultSys kSavageAassultSys = (CyteTia.ISavageAssaultSys)CyteTia.Framework.GameKernel.Get((EServiceType.SavageAssault));
        if (kSavageAassultSys != null)
        {
            strServerName = kSavageAassultSys.GetSerVerNameByWorldID(uiWorldID);
        }

        return strServerName;

    }
}
