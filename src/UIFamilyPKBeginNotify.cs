/*
 * Popup that shows the contest's two family names and destroys its own GameObject after m_Duration
 * seconds unless a button closes it first. Joining sends the entry request through the family PK
 * service and then closes the popup through the UI service. Closing skips the request.
 */
using UnityEngine;
using System.Collections;
using CyteTia;
using CyteTia.Framework;
using UnityEngine.UI;

public class UIFamilyPKBeginNotify : MonoBehaviour 
{
    public Text m_LeftFamilyNameText;
    public Text m_RightFamilyNameText;
    public float m_Duration = 300f;
    //---------------------------------------------------------
    void Start()
    {
        // The timer starts once, on Start; with m_Duration at 300 the popup stays for five
        // minutes.
        this.StartCoroutine(DelSelf());
    }
    //---------------------------------------------------------
    IEnumerator DelSelf()
    {
        yield return new WaitForSeconds(m_Duration);
        // Destroys the object directly rather than through the UI service that the buttons use.
        UnityEngine.Object.Destroy(this.gameObject);
    }
    //---------------------------------------------------------
    public void SetLeftFamilyName(string fName)
    {
        m_LeftFamilyNameText.text = fName;
    }
    //---------------------------------------------------------
    public void SetRightFamilyName(string fName)
    {
        m_RightFamilyNameText.text = fName;
    }
    //---------------------------------------------------------
    public void OnJoinPKBtnClick()
    {
        //发送报名请求
        IFamilyPKSys pksys = GameKernel.Get<IFamilyPKSys>(EServiceType.FamilyPKSys);
        if (pksys != null)
        {
            pksys.ReqEnterFamilyCup();
        }

        IUISys uiSys = GameKernel.Get<IUISys>(EServiceType.UISys);
        if (uiSys != null)
        {
            uiSys.DestroyUI(UIID.UIID_FamilyPKBeginNotify, false);
        }
    }
    //---------------------------------------------------------
    public void OnCloseBtnClick()
    {
        IUISys uiSys = GameKernel.Get<IUISys>(EServiceType.UISys);
        if (uiSys != null)
        {
            uiSys.DestroyUI(UIID.UIID_FamilyPKBeginNotify, false);
        }
    }
    //---------------------------------------------------------
    void OnDestroy()
    {
        // Ends the pending timer when a button closes the popup early.
        StopAllCoroutines();

        m_LeftFamilyNameText = null;
        m_RightFamilyNameText = null;
    }
}
