/*
 * Shows the crowning text from an EmperorCrownedInfo and keeps its share data. The share button
 * sends that data with the HuangChengZhanShare type, and close destroys the panel.
 */
using UnityEngine;
using UnityEngine.UI;
using CyteTia;
using CyteTia.Framework;

public class UIEmperorCrowned : MonoBehaviour {

    public Text m_CrownInfo;
    public Text m_DescInfo;
    private WarShareInfo m_ShareInfo;
    /// <summary>
    /// SetInfo must run before sharing, or m_ShareInfo still holds its default.
    /// </summary>
    public void SetInfo(EmperorCrownedInfo info)
    {
        m_CrownInfo.text = info.crownInfo;
        m_DescInfo.text  = info.descInfo;
        m_ShareInfo  = info.shareInfo;
    }

    public void OnBtnClickClose()
    {
        IUISys UISys = GameKernel.Get<IUISys>(EServiceType.UISys);
        if(UISys !=null){
            UISys.DestroyUI(UIID.UIID_EMPEROR_CROWNED);
        }
    }

    public void OnBtnClickShare()
    {
        // The share service is looked up under the UISys service type and cast to IShareSystem.
        IShareSystem shareSys = (IShareSystem)GameKernel.Get(EServiceType.UISys);
        if (shareSys != null)
        {
            shareSys.Share(ShareType.HuangChengZhanShare, m_ShareInfo);
        }
    }

}
