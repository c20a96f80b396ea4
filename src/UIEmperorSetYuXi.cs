/*
 * Timed choice panel. Three buttons send carriage number 1, 2 or 3 through the emperor service and
 * close the panel. If nothing is chosen within m_LifeCycle seconds, the panel closes itself.
 */
using UnityEngine;
using System.Collections;
using CyteTia.Framework;
using CyteTia;
using UnityEngine.UI;

public class UIEmperorSetYuXi : MonoBehaviour {
    public Text m_CountDownLabel;
    public float m_LifeCycle = 10;

	/// <summary>
	/// Runs as a coroutine, one step per frame. The label shows the rounded remaining seconds: with
	/// a life of 10 and 3.6 seconds gone, it shows 6.
	/// </summary>
	IEnumerator Start () {
        float startTime = Time.time;
        while(Time.time - startTime < m_LifeCycle)
        {
            float curTimecount = m_LifeCycle - (Time.time - startTime);
            m_CountDownLabel.text = Mathf.RoundToInt(curTimecount).ToString();
            yield return null;
        }

        IUISys UISys = GameKernel.Get<IUISys>(EServiceType.UISys);
        if (UISys != null)
        {
            UISys.DestroyUI(UIID.UIID_EMPEROR_SETYUXI);
        }
	}

    public void OnLeftBtnClick()
    {
        ReqSetYuXi(1);
    }
    public void OnMiddleBtnClick()
    {
        ReqSetYuXi(2);
    }
    public void OnRightBtnClick()
    {
        ReqSetYuXi(3);
    }

    /// <summary>
    /// The panel closes even when the emperor service is missing and no request was sent.
    /// </summary>
    private void ReqSetYuXi(int carNO)
    {
        IEmperorSys emperorsys = GameKernel.Get<IEmperorSys>(EServiceType.EmperorSys);
        if (emperorsys != null)
        {
            emperorsys.ReqSetYuXi(carNO);
        }
        IUISys UISys = GameKernel.Get<IUISys>(EServiceType.UISys);
        if(UISys !=null){
            UISys.DestroyUI(UIID.UIID_EMPEROR_SETYUXI);
        }
    }
}
