/*
 * A list-entry component that only exposes text and image fields for a king's name, an auction
 * description, a finished marker and a head icon. OnDestroy drops all four references.
 */
using UnityEngine;
using UnityEngine.UI;
using CyteTia;
using CyteTia.Framework;


public class SignUpSavageAssaultCountryUIItem: MonoBehaviour  {
    
    
   
    public Text m_kingsname;
    public Text m_AuctionDesc;
    public Image m_IsFinished;
    public Image m_KingHeadIcons;
    
    // Use this for initialization
    private void Start () {
    }

    public void OnDestroy()
    {
        m_kingsname = null;
        m_AuctionDesc = null;
        m_IsFinished = null;
        m_KingHeadIcons = null;
    }
}
