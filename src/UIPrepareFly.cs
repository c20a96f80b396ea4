/*
 * Runs a countdown before flying out. OnEnter resets the timer and starts it, and Update fills the
 * slider from 0 toward 1. Once the elapsed time exceeds totalPrepareTime, StartFlyAction is raised
 * once and the countdown stops until OnEnter is called again.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 飞出翻书之前的等待
/// </summary>
public class UIPrepareFly : MonoBehaviour
{
    public float totalPrepareTime = 2;
    public GameObject gatherProgressRootGo;
    public Slider gatherProgressSlider;

    float currentTime;

    /// <summary>
    /// 防止重复
    /// </summary>
    bool isPrepareFly;

    #region 外部初始段
    // Use this for initialization
    void Start ()
    {

    }

    #endregion

    /// <summary>
    /// 这里是前摇进度条结束，通知开始飞出
    /// </summary>
    public event Action StartFlyAction;
    #region 数据初始段

    public void OnEnter()
    {
        // Calling this while a countdown runs restarts it from zero.
        isPrepareFly = true;
        currentTime = 0;
        gatherProgressSlider.value = 0;
    }

    #endregion

    #region 状态控制
                    #region 每帧做的操作

    // Update is called once per frame
    void Update ()
    {
        if (isPrepareFly)
        {
            // The check is strictly greater, so with 2 seconds the event fires on the first frame
            // after 2 seconds have elapsed.
            if (currentTime > totalPrepareTime)
            {
                isPrepareFly = false;
                if (StartFlyAction != null)
                {
                    StartFlyAction();
                }
              
                return;
            }

            // The slider is updated before time is added, so it shows the previous frame's
            // progress.
            gatherProgressSlider.value = currentTime / totalPrepareTime;

            // Unscaled time keeps the countdown moving even when Time.timeScale is 0.
            currentTime += Time.unscaledDeltaTime;
        }

    }
    #endregion
    #endregion

    #region 消息处理
    #endregion

    #region 释放资源段
    #endregion

    #region 外部访问段
    #endregion
}
