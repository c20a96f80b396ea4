/*
 * Pop-up for a war tip. SetInfo fills in its text and lays out the buttons, OK closes the pop-up,
 * and Share passes the stored tip's share info to ShareSystem.
 */
using UnityEngine;
using UnityEngine.UI;
using net;
using CyteTia.Framework;

namespace CyteTia
{
    public class ShareMessageCtrl : MonoBehaviour 
    {
        public Text     m_TextLb;
        public GameObject m_ShareBtn;
        public GameObject m_OKBtn;

        private WarTipInfo m_tipInfo;

	    void Start () 
        {
	
	    }
	
        public void OnClickOK()
        {
            IUISys uiSys = GameKernel.Get(EServiceType.UISys) as IUISys;
            if(uiSys!=null)
            {
                uiSys.DestroyUI(UIID.UIID_ShareMessage);
            }
        }

        public void OnClickShare()
        {
            IShareSystem shareSys = GameKernel.Get(EServiceType.ShareSys) as IShareSystem;
            if (shareSys != null)
            {
                // SetInfo must have run first, because m_tipInfo is only assigned there.
                shareSys.Share(m_tipInfo.shareInfo.shareType, m_tipInfo.shareInfo);
            }
        }

        public void SetInfo(WarTipInfo tipInfo)
        {
            m_tipInfo = tipInfo;

            m_TextLb.text = tipInfo.tipTxt;
            // 只有王城战
            if(tipInfo.warType == ENMCityWarType.WangChengWar)
            {
                m_ShareBtn.gameObject.SetActive(true);
                // With two buttons, they sit symmetrically at x=120 and x=-120; when OK is alone
                // it is centred at x=0. All buttons sit at y=-82.
                m_ShareBtn.transform.localPosition = new Vector3(120,-82,0);
                m_OKBtn.transform.localPosition = new Vector3(-120, -82, 0);
            }
            else
            {
                m_ShareBtn.gameObject.SetActive(false);
                m_OKBtn.transform.localPosition = new Vector3(0, -82, 0);
            }
        }
    }

}
