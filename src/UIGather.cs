/*
 * Drives the gather interaction panel through its states. OnGatherEnter shows the start button,
 * and OnGatherStart swaps it for a progress bar filled by a coroutine. OnGatherSuccess and
 * OnGatherLeave hide everything, while OnGatherFail and OnGatherCancel show an alert for one
 * second. isInteracting reports whether the panel is in an active state and stays true until the
 * alert closes. Clicking the button sends the gather request and stops the player's AI and auto
 * path-finding; the panel itself changes only when one of the state methods is called.
 */
using UnityEngine;
using System.Collections;

using UnityEngine.UI;
using UnityEngine.EventSystems;
using CyteTia;
using CyteTia.Framework;

/// <summary>
///采集时的 开始,取消,过程 交互界面
/// </summary>
public class UIGather : MonoBehaviour
{
    public Text iconText;//图标上的文字说明
    public Text progressText;//进度条上的文字说明

    public Image gatherBtnImage;
    public GameObject gatherBtnGo;//开始采集,取消采集

    public GameObject gatherProgressRootGo;
    public Slider gatherProgressSlider;




    public GameObject gatherAlertTextGo;

    /// <summary>
    /// Handles kept so that a repeated start or failure stops the previous coroutine instead of
    /// running two.
    /// </summary>
    private IEnumerator m_CountDownCoroutine;
    private IEnumerator m_CloseAlertTextCoroutine;

    private bool m_IsInteracting;//是否正在交互

    public bool isInteracting { get { return m_IsInteracting; } }

    //--------------------public api------------
    ///////////////////////////////////////////////////////////////

    public static UIGather GetInstance()
    {
        IUISys uiSys = (IUISys)GameKernel.Get(EServiceType.UISys);
        if (uiSys != null)
        {
            return uiSys.GetUI<UIGather>(UIID.UIID_Gather_UI);
        }
        return null;
    }




    void OnDestroy()
    {
        iconText = null;
        progressText = null;
        gatherBtnImage = null;
        gatherBtnGo = null;
        gatherProgressRootGo = null;
        gatherProgressSlider = null;
        gatherAlertTextGo = null;
    }


    public void OnGatherEnter(string iconTextStr, string progressTextStr, Sprite gatherBtnSprite)
    {
        gatherBtnGo.SetActive(true);
        gatherProgressRootGo.SetActive(false);
        gatherAlertTextGo.SetActive(false);

        iconText.text = iconTextStr;
        progressText.text = progressTextStr;
        gatherBtnImage.sprite = gatherBtnSprite;

        m_IsInteracting = true;
    }

    public void OnGatherStart(float countDownTime)
    {
        gatherBtnGo.SetActive(false);
        gatherProgressRootGo.SetActive(true);
        gatherAlertTextGo.SetActive(false);

        gatherProgressSlider.value = 0;

        // A restarted gather resets the bar and begins a fresh count.
        if (m_CountDownCoroutine != null) { StopCoroutine(m_CountDownCoroutine); }
        m_CountDownCoroutine = CountDownGatherProgress(countDownTime);
        StartCoroutine(m_CountDownCoroutine);

        m_IsInteracting = true;
    }

    public void OnGatherSuccess()
    {

        gatherBtnGo.SetActive(false);
        gatherProgressRootGo.SetActive(false);
        gatherAlertTextGo.SetActive(false);

        m_IsInteracting = false;
    }

    public void OnGatherFail()
    {

        gatherBtnGo.SetActive(false);
        gatherProgressRootGo.SetActive(false);
        gatherAlertTextGo.SetActive(true);


        // A second failure within that second restarts the one-second alert timer.
        if (m_CloseAlertTextCoroutine != null) { StopCoroutine(m_CloseAlertTextCoroutine); }
        m_CloseAlertTextCoroutine = CloseAlertTextLater(1f);
        StartCoroutine(m_CloseAlertTextCoroutine);

        m_IsInteracting = true;
    }

    public void OnGatherCancel()
    {
        OnGatherFail();
    }

    public void OnGatherLeave()
    {
        gatherBtnGo.SetActive(false);
        gatherProgressRootGo.SetActive(false);
        gatherAlertTextGo.SetActive(false);

        m_IsInteracting = false;
    }


    public void OnGatherBtnClick()
    {
        //发送请求采集的消息
        IGatherSys gatherSys = (IGatherSys)GameKernel.Get(EServiceType.GatherSys);
        if (gatherSys != null)
        {
            gatherSys.ReqGather();
        }
        // 关闭自动挂起
        IAISys aisys = (IAISys)GameKernel.Get(EServiceType.AISys);
        if (aisys != null)
        {
            aisys.DisablePlayerAI();
        }
        // 取消自动寻路
        IAutoFindPathSys autoFindPath = GameKernel.Get<IAutoFindPathSys>(EServiceType.AutoFindPathSys);
        if (autoFindPath != null)
        {
            autoFindPath.Cancel(null, true);
        }
    }

    IEnumerator CloseAlertTextLater(float lag)
    {
        yield return new WaitForSeconds(lag);
        gatherAlertTextGo.SetActive(false);

        // Closing the alert ends the interaction that the failure left open.
        m_IsInteracting = false;

        m_CloseAlertTextCoroutine = null;
    }


    /// <summary>
    /// 采集进度
    /// </summary>
    IEnumerator CountDownGatherProgress(float countDownTime)
    {
        float progress = 0;

        // progress adds each frame's deltaTime. For example, a countDownTime of 2 at 60 frames per
        // second takes about 120 frames, and the last step can push the value slightly past 1.
        while (progress <= countDownTime)
        {
            progress += Time.deltaTime;

            gatherProgressSlider.value = progress / countDownTime;

            yield return null;
        }

        m_CountDownCoroutine = null;
    }




}
