/*
 * Countdown display with one main timer line and an expandable panel of sub timer lines.
 * m_lstTimer holds the timers being shown. AddShowTime makes the newest timer the main one, and
 * DeleteShowTime removes a timer and picks a new main. When the list empties, SheildTimerProcess
 * either reloads the list from the timer manager or destroys the UI. Update refreshes the sub
 * lines every frame while the panel is open, and the main line once a second. Every 5 seconds it
 * replaces the list with the manager's list. The arrow turns 180 degrees on each open and close,
 * so opening and closing must alternate for it to point the right way.
 */
using CyteTia.Framework;
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using System;

namespace CyteTia
{
    /// <summary>
    /// 计时器控件
    /// </summary>
    public class TimerUI : MonoBehaviour
    {
        // 主计时器文本
        public Text MainTimeText;
        // 次级计时器面板
        public GameObject SubTimePanelGO;
        // 副计时器文本
        public Text[] SubTimeText;
        // 展开副计时器按钮
        public Button ShowHideButton;
        // 展开副计时器按钮上的箭头
        public Image ArrowImage;
        // 记录当前的主计时器
        private CountDownTimer m_CurMainTimer;
        // 记录当前副计时器的显示状态
        private bool m_bIfShowSubTime = false;

        /// <summary>
        /// Set in Start, which runs before the first Update that reads it.
        /// </summary>
        private ITimerManager m_kTimerManager = null;

        /// <summary>
        /// 计时器控件最大显示数量
        /// </summary>
        private const int MAX_SUB_TIME_NUM = 5;
        // 正在显示的计时器列表
        private List<CountDownTimer> m_lstTimer = new List<CountDownTimer>();

        /// <summary>
        /// 同步服务器时间的固定时间
        /// </summary>
        private const float TIMER_UI_SYNC_TIME = 5f;
        /// <summary>
        /// 从服务器同步服务器数据的计时器
        /// </summary>
        private float m_fSyncTick = 0.0f;
        /// <summary>
        /// Accumulates frame time to drive the once-per-second refresh of the main timer text.
        /// </summary>
        private float m_f1sTick = 0.0f;

        void Start()
        {
            m_kTimerManager = GameKernel.Get(EServiceType.TimerManager) as ITimerManager;
        }

        void OnDestroy()
        {
            MainTimeText = null;
            SubTimePanelGO = null;
            ShowHideButton = null;
            ArrowImage = null;
            if (SubTimeText != null)
            {
                for (int i = 0; i < SubTimeText.Length; ++i)
                {
                    SubTimeText[i] = null;
                }

                SubTimeText = null;
            }
        }
        void Update()
        {
            if (IfNeedUpdate())
            {
                UpdateSubTime();
            }

            m_f1sTick += Time.deltaTime;
            // Subtracting 1 keeps the remainder, so ticks don't drift. A 2.5 s frame fires once
            // and leaves 1.5, which fires again on the next frame.
            if (m_f1sTick >= 1.0f)
            {
                m_f1sTick -= 1.0f;

                // While no main timer has been set, SetMainTime ignores the null.
                SetMainTime(m_CurMainTimer);
            }

            m_fSyncTick += Time.deltaTime;
            if (m_fSyncTick >= TIMER_UI_SYNC_TIME)
            {
                // Every 5 seconds the local list is replaced by the manager's list, which discards
                // local adds and removes made in between.
                m_fSyncTick -= TIMER_UI_SYNC_TIME;

                // 刷新显示的计时器
                m_lstTimer = m_kTimerManager.GetShowedTimerList();
            }
        }
        /// <summary>
        /// 获取计时器UI
        /// </summary>
        /// <returns></returns>
        public static TimerUI GetTimerUI()
        {
            IUISys uiSys = GameKernel.Get<IUISys>(EServiceType.UISys);
            if (uiSys != null)
            {
                GameObject go = uiSys.GetUI(UIID.UIID_TimerUI);
                if (go != null)
                {
                    return go.GetComponent<TimerUI>();
                }
            }

            return null;
        }
        /// <summary>
        /// 设置主计时器时间
        /// </summary>
        /// <param name="timer">The timer.</param>
        public void SetMainTime(CountDownTimer timer)
        {
            // A null timer leaves the current main timer and its text unchanged.
            if (timer == null) return;

            m_CurMainTimer = timer;
            if (MainTimeText != null)
            {
                MainTimeText.text = GetShowTimeText(timer);
            }
        }
        /// <summary>
        /// 添加一个显示计时器.
        /// </summary>
        /// <param name="timer">The timer.</param>
        public void AddShowTime(CountDownTimer timer)
        {
            // Nothing checks for duplicates, so adding the same timer twice lists it twice.
            m_lstTimer.Add(timer);

            SetMainTime(timer); // 更新最新的计时器为主计时器

            if (ArrowImage != null)
            {
                // The arrow, and with it the option to expand, appears only when there is more
                // than one timer.
                ArrowImage.gameObject.SetActive(m_lstTimer.Count > 1);
            }
        }
        /// <summary>
        /// 删除正在显示的系统计数器
        /// 由 XX_TimerHandler 发射功能关闭消息至 TimerManager 
        /// 再由 TimerManager -> TimerUI
        /// </summary>
        /// <param name="id">The identifier.</param>
        public void DeleteShowTime(EnmTimerID id)
        {
            // 如果删除的是当前主计时器 则重新设置 主计时器为列表内第一个
            for (int i = m_lstTimer.Count, j = 0; j < i; ++j)
            {
                CountDownTimer timer = m_lstTimer[j];

                if (timer.TimerID == id)
                {
                    // Only the first timer with a matching ID is removed. The break right after
                    // means the index shift from RemoveAt doesn't matter.
                    m_lstTimer.RemoveAt(j);

                    // If the main timer was the last one removed, m_CurMainTimer still refers to
                    // it until SheildTimerProcess picks a new one.
                    if (m_CurMainTimer.TimerID == id &&
                       m_lstTimer.Count > 0)
                    {
                        SetMainTime(m_lstTimer[0]);
                    }

                    break;
                }
            }

            if (m_lstTimer.Count == 0)
            {
                SheildTimerProcess();
            }
            // 1个计时器就屏蔽展开
            else if (m_lstTimer.Count == 1 && m_bIfShowSubTime)
            {
                // With one timer left there is nothing to list as a sub timer, so the open panel
                // is closed.
                _HideSubTime();
            }

            if (ArrowImage != null)
            {
                ArrowImage.gameObject.SetActive(m_lstTimer.Count > 1);
            }
        }
        /// <summary>
        /// On展开/收起 次级计时器按钮 click.
        /// </summary>
        public void OnShowSubTimeBtnClicked()
        {
            if (!m_bIfShowSubTime)
            {
                // _ShowSubTime does nothing with fewer than two timers, so the flag stays false
                // and the next click tries to open again.
                _ShowSubTime();
            }
            else
            {
                _HideSubTime();
            }
        }
        /// <summary>
        /// 展开副计时器
        /// </summary>
        private void _ShowSubTime()
        {
            // 小于1禁用
            if (m_lstTimer.Count > 1)
            {
                if (SubTimePanelGO != null)
                {
                    SubTimePanelGO.SetActive(true);
                }

                m_bIfShowSubTime = true;
                if (ArrowImage != null)
                {
                    // Turns the arrow +180 degrees. _HideSubTime and OnClickTimerItem turn it −180
                    // to undo this.
                    ArrowImage.transform.localEulerAngles = new Vector3(ArrowImage.transform.localEulerAngles.x,
                       ArrowImage.transform.localEulerAngles.y, ArrowImage.transform.localEulerAngles.z + 180);
                }
            }
        }
        /// <summary>
        /// 收起次级计时器
        /// </summary>
        private void _HideSubTime()
        {
            if (SubTimePanelGO != null)
            {
                SubTimePanelGO.SetActive(false);
            }

            m_bIfShowSubTime = false;
            if (ArrowImage != null)
            {
                ArrowImage.transform.localEulerAngles = new Vector3(ArrowImage.transform.localEulerAngles.x,
                    ArrowImage.transform.localEulerAngles.y, ArrowImage.transform.localEulerAngles.z - 180);
            }
        }
        /// <summary>
        /// 是否需要更新副计时器
        /// </summary>
        /// <returns></returns>
        private bool IfNeedUpdate()
        {
            // Always true, so UpdateSubTime runs every frame; it only does work while the panel is
            // open.
            return true;
        }
        /// <summary>
        /// 逐个更新并设置副计时器
        /// </summary>
        private void UpdateSubTime()
        {
            // 只有展开显示副计时器
            if (m_bIfShowSubTime)
            {
                int timerCount = m_lstTimer.Count;// 获取计时器的个数
                int subStartIdx = 0;

                for (int i = 0; i < timerCount; ++i)
                {
                    CountDownTimer subTimer = m_lstTimer[i];
                    // Timers are compared by reference, so a different object with the same ID is
                    // not skipped.
                    if (m_CurMainTimer == m_lstTimer[i])
                    {
                        continue; // 排除掉主计时器
                    }

                    // Sub slots are filled in list order, skipping the main timer. Timers beyond
                    // the number of SubTimeText slots are not shown.
                    if (SubTimeText != null && subStartIdx < SubTimeText.Length && SubTimeText[subStartIdx] != null)
                    {
                        SubTimeText[subStartIdx].text = GetShowTimeText(subTimer);
                        SubTimeText[subStartIdx].gameObject.SetActive(true);
                        ++subStartIdx; // 自增记录激活的控件
                    }
                }

                // 隐藏取消控件
                for (int i = subStartIdx; i < MAX_SUB_TIME_NUM; ++i)
                {
                    // Hides the unused slots from subStartIdx up to 5. With 3 timers, slots 0 and
                    // 1 are filled and slots 2 to 4 are hidden.
                    if (SubTimeText != null && SubTimeText[i] != null)
                    {
                        SubTimeText[i].gameObject.SetActive(false);
                    }
                }
            }
        }
        /// <summary>
        /// Clears the sub time.
        /// </summary>
        private void ClearSubTime()
        {
            // 关闭 / 清除计时器 逻辑
            for (int i = 0; i < MAX_SUB_TIME_NUM; ++i)
            {
                // Hides all five sub slots, whatever the list holds.
                if (SubTimeText != null && SubTimeText[i] != null)
                {
                    SubTimeText[i].gameObject.SetActive(false);
                }
            }
        }
        /// <summary>
        /// 获取显示时间文本
        /// </summary>
        /// <param name="timer">The timer.</param>
        /// <returns></returns>
        private string GetShowTimeText(CountDownTimer timer)
        {
            string strTime = TimeUtility.GetLeftTimeString(timer.GetFloatLeftTime());

            // The full-width colon separates the timer name from the remaining time, for example
            // "name：time".
            return string.Format("{0}：{1}", timer.ShowName, strTime);
        }
        /// <summary>
        /// 点击一个定时器
        /// </summary>
        /// <param name="index">Index.</param>
        public void OnClickTimerItem(int index)
        {
            // 设置的计时器 索引 必须 大于记录的 主计时器 索引
            int CtrIndex = m_lstTimer.Count;
            // If the main timer is not in the list, CtrIndex stays past the end and slots map directly.
            for (int i = 0; i < m_lstTimer.Count; i++)
            {
                // 先获得 主计时器 键值 对应的索引值
                if (m_lstTimer[i] == m_CurMainTimer)
                {
                    // 记录主计时器 的 索引值
                    CtrIndex = i;
                    // CtrIndex is the main timer's position in the list. The sub slots skip that
                    // position, so slot numbers after it are one less than list indexes.
                    break;
                }
            }


            // Example: with list [A, B, C] and main B at index 1, the slots show A and C. Clicking
            // slot 1 gives 1 >= 1, which selects list[2], C.
            if (index >= CtrIndex)
            {
                // 主计时器索引值 后推1位
                SetMainTime(m_lstTimer[index + 1]);
            }
            else
            {
                // 主计时器索引值 不变
                SetMainTime(m_lstTimer[index]);
            }

            if (SubTimePanelGO != null)
            {
                SubTimePanelGO.SetActive(false);
            }

            m_bIfShowSubTime = false;
            if (ArrowImage != null)
            {
                // Closes the panel and turns the arrow −180 like _HideSubTime, but sets the state
                // directly.
                ArrowImage.transform.localEulerAngles = new Vector3(ArrowImage.transform.localEulerAngles.x,
                    ArrowImage.transform.localEulerAngles.y, ArrowImage.transform.localEulerAngles.z - 180);
            }
        }
        /// <summary>
        /// 屏蔽计时器相关操作
        /// </summary>
        public void SheildTimerProcess()
        {
            List<CountDownTimer> lstLeftTimer = null;
            if (m_kTimerManager != null)
            {
                lstLeftTimer = m_kTimerManager.GetShowedTimerList();
            }
            if (lstLeftTimer != null && lstLeftTimer.Count > 0)
            {
                if (m_lstTimer.Count > 0 && m_bIfShowSubTime)
                {
                    // Because the flag is true, this toggle closes the open panel and turns the
                    // arrow back before the list is replaced.
                    OnShowSubTimeBtnClicked();
                }

                m_lstTimer = lstLeftTimer;

                // The last entry of the manager's list becomes the main timer.
                SetMainTime(m_lstTimer[m_lstTimer.Count - 1]);
                if (ArrowImage != null)
                {
                    ArrowImage.gameObject.SetActive(m_lstTimer.Count > 1);
                }
            }
            else
            {
                // With no timers left anywhere, the whole timer UI is destroyed.
                IUISys uiSys = GameKernel.Get<IUISys>(EServiceType.UISys);
                if (uiSys != null)
                {
                    // 关闭并删除计数器UI
                    uiSys.DestroyUI(UIID.UIID_TimerUI);
                }
            }
        }
    }
}
