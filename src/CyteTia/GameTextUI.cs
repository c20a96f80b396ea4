/*
 * Shows three kinds of in-game text on one panel: a marquee line that scrolls right to left, up to
 * MAX_SHOW_COUNT short push-up lines that each expire on their own timer, and one highlighted line
 * that clears after three seconds. Scroll messages wait in one queue per priority level.
 * FixedUpdate serves only the highest non-empty level and moves its text, and a higher-level
 * arrival cuts off the message on screen. Push-up and highlighted strings are only stored by
 * AppearPushUpText, AppearPushUpImportantText and their timer callbacks; Update copies them into
 * the Text objects every frame. Window-open, window-close and page-change events switch the panel
 * between a raised compact layout and the layout captured in Start.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using CyteTia.Framework;
using UnityEngine.UI;
using System;

namespace CyteTia
{
    public class GameTextUI : MonoBehaviour
	{
        /// <summary>
        /// Distance the marquee moves left on each FixedUpdate, so its speed follows the fixed time
        /// step rather than the frame rate.
        /// </summary>
        private const float SCROLL_SPEED = 2.2f;
        /// <summary>
        /// Highest scroll priority. Levels 0 through this value each get a queue, six in all, and a
        /// level passed to StartScrollText must stay in that range.
        /// </summary>
        public const int MAX_SCROLL_LEVEL = 5;

        /// <summary>
        /// Number of push-up lines shown at once. Update touches this many PushUpTextArr slots, so
        /// the array needs at least that many entries.
        /// </summary>
        public static int MAX_SHOW_COUNT = 2;

        public Transform ScrollTrans;
        public RectTransform ScrollArea;
        public Text ScrollText;
        public RectTransform PushUpArea;
        public Text[] PushUpTextArr;
        public Text TextImportant;

        /// <summary>
        /// Left edge of the scroll parent in its local coordinates, taken as minus half its width.
        /// A message is finished once the right end of its text passes this edge.
        /// </summary>
        private float m_fOrigLeft;
        private Vector3 m_ScrollOrigPosition;
        private bool m_bScrollFlag;
        /// <summary>
        /// Level of the message now scrolling. It is 0 while idle, so any message above level 0
        /// triggers an immediate switch.
        /// </summary>
        private byte m_curScrollLevel;
        private Queue<string>[] m_arrScrollTextQueue = new Queue<string>[MAX_SCROLL_LEVEL + 1];

        /// <summary>
        /// Push-up lifetime in milliseconds. It is divided by 1000 when the timer is registered,
        /// giving 8 seconds.
        /// </summary>
        private const float  DISAPPEAR_TIME        = 8000.0f;
        /// <summary>
        /// Texts now shown, oldest first. m_queTimerString holds their timer ids in the same order,
        /// and the code enqueues and dequeues the two queues together so they stay paired.
        /// </summary>
        private Queue<string> m_queShowedString    = new Queue<string>();
        private Queue<string> m_queTimerString      = new Queue<string>();


        /// <summary>
        /// Highlighted line; an empty string hides TextImportant.
        /// </summary>
        private string m_ImportantString            = string.Empty;

        /// <summary>
        /// Last page index received from the page-change event. It is -1 until one arrives, and
        /// index 0 keeps the area raised.
        /// </summary>
        private int m_CurPage = -1;

        /// <summary>
        /// Layout values read in Start before any raise, so that TextAreaDown can put back the
        /// prefab's positions, spacing and font sizes.
        /// </summary>
        private float m_fScrollAreaY;
        private int m_iScrollTextFontSize;

        private float m_fPushUpAreaY;
        private int m_iPushUpTextFontSize;
        private float m_fPushUpGapY;

        private float m_fTextImportantY;
        private int m_iTextImportantFontSize;

        /// <summary>
        /// Counter behind the push-up timer ids. Ids cycle through "0" to "9", so the tenth call
        /// gets "9" and the eleventh reuses "0"; with at most MAX_SHOW_COUNT live timers they do
        /// not overlap.
        /// </summary>
        private int m_iTimerSerialID = 0;

        /// <summary>
        /// Set by StartScrollText when a higher-level message arrives, and consumed by FixedUpdate
        /// on its next step.
        /// </summary>
        private bool m_bScrollImmediately;

        /// <summary>
        /// Returns null when the UI system has no GameTextUI object open.
        /// </summary>
        static public GameTextUI GetGameTextUI()
        {
            IUISys uiSys = (IUISys)GameKernel.Get(EServiceType.UISys);

            GameObject go = uiSys.GetUI(UIID.UIID_GameTextUI);
            if (go == null)
            {
                return null;
            }

            return go.GetComponent<GameTextUI>();
        }

        void Start()
        {
            Singleton<UISys>.Instance.FirstWindowsUIOpenEvent.RegisterHandler(_OnWindowsUIOpened);
            Singleton<UISys>.Instance.LastWindowsUICloseEvent.RegisterHandler(_OnWindowsUIClosed);
            if (Singleton<PageCtrlSys>.Instance != null)
            {
                Singleton<PageCtrlSys>.Instance.eventOnHomePageChange.RegisterHandler(_OnHomePageChange);
            }

            // The queues are created here, so StartScrollText must not be called before Start has
            // run.
            for (int i = 0; i < m_arrScrollTextQueue.Length; i++)
            {
                m_arrScrollTextQueue[i] = new Queue<string>();
            }

            if (ScrollTrans != null)
            {
                m_ScrollOrigPosition = new UnityEngine.Vector3(ScrollTrans.localPosition.x, ScrollTrans.localPosition.y, ScrollTrans.localPosition.z);
                RectTransform parentRectTrans = ScrollTrans.parent.GetComponent<RectTransform>();
                // For example, a parent 800 wide gives -400.
                m_fOrigLeft = 0.0f - parentRectTrans.rect.width / 2.0f;
                // The marquee stays hidden until FixedUpdate finds a message.
                ScrollTrans.parent.gameObject.SetActive(false);
            }

            if (PushUpTextArr != null)
            {
                for (int i = 0; i < PushUpTextArr.Length; i++)
                {
                    PushUpTextArr[i].gameObject.SetActive(false);
                }
            }

            if (PushUpArea != null)
            {
                m_fPushUpAreaY = PushUpArea.anchoredPosition.y;

                GridLayoutGroup gridLGroup = PushUpArea.GetComponent<GridLayoutGroup>();
                if (gridLGroup != null)
                {
                    m_fPushUpGapY = gridLGroup.spacing.y;
                }
            }

            if (PushUpTextArr != null)
            {
                // The first slot's font size is the one restored to every push-up slot.
                m_iPushUpTextFontSize = PushUpTextArr[0].fontSize;
            }

            if (ScrollArea != null)
            {
                m_fScrollAreaY = ScrollArea.anchoredPosition.y;
            }

            if (ScrollText != null)
            {
                m_iScrollTextFontSize = ScrollText.fontSize;
            }

            if (TextImportant != null)
            {
                m_fTextImportantY = TextImportant.rectTransform.anchoredPosition.y;
                m_iTextImportantFontSize = TextImportant.fontSize;
            }

            // This comes after all the captures above, so raising the area cannot overwrite the
            // saved layout values.
            if (Singleton<UISys>.Instance.IsWindowsUIOpening() || m_CurPage == 0)
            {
                TextAreaUp();
            }
            else
            {
                TextAreaDown();
            }
        }

        void OnDestroy()
        {
            ScrollTrans = null;
            ScrollArea = null;
            ScrollText = null;
            PushUpArea = null;
            TextImportant = null;
            if (PushUpTextArr != null)
            {
                for (int i = 0; i < PushUpTextArr.Length; i++)
                {
                    PushUpTextArr[i] = null;
                }
                PushUpTextArr = null;
            }
        }

        void _OnHomePageChange(int index)
        {
            m_CurPage = index;

            if (m_CurPage == 0 || Singleton<UISys>.Instance.IsWindowsUIOpening())
            {
                TextAreaUp();
            }
            else
            {
                TextAreaDown();
            }
        }

        void Update()
        {
            int index = 0;
            // Queue order puts the oldest text in slot 0 and the newest in the last filled slot.
            foreach (var item in m_queShowedString)
            {
                Text txt = PushUpTextArr[index];
                if (!txt.gameObject.activeSelf)
                {
                    txt.gameObject.SetActive(true);
                }
                txt.text = item;

                index++;
            }

            // Hides the slots the queue did not fill; for example, with one text queued, slot 1 is
            // hidden.
            for (int i = index; i < MAX_SHOW_COUNT; i++)
            {
                GameObject go = PushUpTextArr[i].gameObject;
                if (go != null && go.activeSelf)
                {
                    go.SetActive(false);
                }
            }

            if (m_ImportantString != string.Empty)
            {
                Text txtImportant = TextImportant;
                txtImportant.gameObject.SetActive(true);
                txtImportant.text = m_ImportantString;
            }
            else
            {
                Text txtImportant = TextImportant;
                txtImportant.gameObject.SetActive(false);
            }
        }

        void FixedUpdate()
        {
            if (ScrollText != null && ScrollTrans != null)
            {
                // Walks down from the highest level and stops at the first non-empty queue, so
                // lower levels wait until every higher one is empty.
                for (int i = m_arrScrollTextQueue.Length - 1; i >= 0; i-- )
                {
                    Queue<string> curQueue = m_arrScrollTextQueue[i];
                    if (curQueue.Count <= 0)
                    {
                        continue;
                    }

                    // A higher-level message interrupts. The message currently scrolling is
                    // removed from its queue rather than resumed, and the new one starts from the
                    // origin.
                    if (m_bScrollImmediately)
                    {
                        if (m_bScrollFlag && m_arrScrollTextQueue[m_curScrollLevel].Count > 0)
                        {
                            m_arrScrollTextQueue[m_curScrollLevel].Dequeue();
                        }
                        ScrollTrans.parent.gameObject.SetActive(true);
                        ScrollText.text = curQueue.Peek();
                        m_bScrollFlag = true;
                        m_curScrollLevel = (byte)i;

                        ResetScrollTextPos();

                        m_bScrollImmediately = false;
                    }
                    else if (m_bScrollFlag)
                    {
                        // Right end of the text. For example, with m_fOrigLeft at -400, a text 300
                        // wide starting at x 400 ends once x falls below -700, after 500 steps of
                        // 2.2.
                        float next = ScrollTrans.localPosition.x + this.ScrollText.preferredWidth;
                        if (next < m_fOrigLeft)
                        {
                            m_bScrollFlag = false;
                            this.ResetScrollTextPos();
                            ScrollTrans.parent.gameObject.SetActive(false);
                            // The finished message is dequeued only now. Peek left it in its queue
                            // while it scrolled, which is what lets an interrupt remove it.
                            curQueue.Dequeue();
                            m_curScrollLevel = 0;
                        }

                        // This also runs on the finishing step; the next message resets the
                        // position before it is shown.
                        this.ScrollTrans.localPosition = new Vector3(ScrollTrans.localPosition.x - SCROLL_SPEED, ScrollTrans.localPosition.y, ScrollTrans.localPosition.z);
                    }
                    else
                    {
                        // Idle with a message waiting: shows the head of the queue and scrolls it
                        // from the origin on the following steps.
                        ScrollTrans.parent.gameObject.SetActive(true);
                        ScrollText.text = curQueue.Peek();
                        m_bScrollFlag = true;
                        m_curScrollLevel = (byte)i;

                        ResetScrollTextPos();
                    }

                    break;
                }
            }
        }

        public void StartScrollText(string text, byte level)
        {
            m_arrScrollTextQueue[level].Enqueue(text);
            // A message at a lower or equal level only queues and waits its turn.
            if (level > m_curScrollLevel)
            {
                m_bScrollImmediately = true;
            }
        }

        void ResetScrollTextPos()
        {
            if (ScrollTrans != null)
            {
                ScrollTrans.localPosition = m_ScrollOrigPosition;
            }
        }

        public void AppearPushUpText(string text)
        {
            ITimerManager timeManager = GameKernel.Get<ITimerManager>(EServiceType.TimerManager);
            if (timeManager == null)
            {
                return;
            }
            // With the limit reached, the oldest line and its timer are removed early so the new
            // line takes their place.
            if (m_queShowedString.Count >= MAX_SHOW_COUNT)
            {
                m_queShowedString.Dequeue();
                timeManager.UnRegisterTimer(EnmTimerID.GameTextUIPushUp, m_queTimerString.Dequeue());
            }

            m_queShowedString.Enqueue(text);            

            String timerID = (m_iTimerSerialID++ % 10).ToString();
            m_queTimerString.Enqueue(timerID);

            // Each line gets its own countdown keyed by timerID, which is what lets the eviction
            // above cancel the matching timer.
            timeManager.RegistCountDownTimer(EnmTimerID.GameTextUIPushUp, _DisappearPushUpText, null, DISAPPEAR_TIME / 1000, false, timerID);
            
        }

        public void AppearPushUpImportantText(string text)
        {
            // A new highlighted text replaces the old one at once and registers another 3-second
            // countdown.
            m_ImportantString = text;

            ITimerManager timeManager = GameKernel.Get<ITimerManager>(EServiceType.TimerManager);
            if (timeManager != null)
            {
                timeManager.RegistCountDownTimer(EnmTimerID.GameTextUIImportantPushUp, _DisappearPushUpImportantText, null, 3.0f, false);
            }
        }

        /// <summary>
        /// Timer callback. Every line has the same lifetime, so the timer that fires is taken to
        /// belong to the oldest line, and both queues drop their head. The count checks keep an
        /// empty queue from throwing.
        /// </summary>
        void _DisappearPushUpText(object para)
        {
            if (m_queShowedString.Count > 0)
            {
                m_queShowedString.Dequeue();
            }

            if (m_queTimerString.Count > 0)
            {
                m_queTimerString.Dequeue();
            }
        }

        void _DisappearPushUpImportantText(object para)
        {
            m_ImportantString = string.Empty;
        }

        void _OnWindowsUIOpened(UIID id)
        {
            TextAreaUp();
        }

        void _OnWindowsUIClosed(UIID id)
        {
            // On page 0 the area stays raised even after the last window closes.
            if (m_CurPage != 0)
            {
                TextAreaDown();
            }
        }

        /// <summary>
        /// Raised layout, used while a window is open or page 0 is shown. It moves the panel to the
        /// message-box layer and sets fixed positions, a negative grid spacing and font size 18.
        /// </summary>
        public void TextAreaUp()
        {
            Singleton<UISys>.Instance.SetUILayer(UIID.UIID_GameTextUI, UILayer.UILayer_MessageBox, true);

            if (PushUpArea != null)
            {
                PushUpArea.anchoredPosition = new Vector2(PushUpArea.anchoredPosition.x, -32);
                GridLayoutGroup gridLGroup = PushUpArea.GetComponent<GridLayoutGroup>();
                if (gridLGroup != null)
                {
                    gridLGroup.spacing = new Vector2(gridLGroup.spacing.x, -18.0f);
                }
            }

            if (PushUpTextArr != null && TextImportant != null)
            {
                for (int i = 0; i < PushUpTextArr.Length; i++)
                {
                    PushUpTextArr[i].fontSize = 18;
                    TextImportant.fontSize = 18;
                }
            }

            if (ScrollArea != null)
            {
                ScrollArea.anchoredPosition = new Vector2(ScrollArea.anchoredPosition.x, -66);
            }

            if (ScrollText != null)
            {
                ScrollText.fontSize = 18;
            }

            if (TextImportant != null)
            {
                TextImportant.rectTransform.anchoredPosition = new Vector2(TextImportant.rectTransform.anchoredPosition.x, -66);
                TextImportant.fontSize = 18;
            }
        }

        /// <summary>
        /// Reverses TextAreaUp with the values captured in Start and returns the panel to the
        /// stable layer.
        /// </summary>
        public void TextAreaDown()
        {
            Singleton<UISys>.Instance.SetUILayer(UIID.UIID_GameTextUI, UILayer.UILayer_Stable, true);

            if (PushUpArea != null)
            {
                PushUpArea.anchoredPosition = new Vector2(PushUpArea.anchoredPosition.x, m_fPushUpAreaY);
                GridLayoutGroup gridLGroup = PushUpArea.GetComponent<GridLayoutGroup>();
                if (gridLGroup != null)
                {
                    gridLGroup.spacing = new Vector2(gridLGroup.spacing.x, m_fPushUpGapY);
                }
            }

            if (PushUpTextArr != null && TextImportant != null)
            {
                for (int i = 0; i < PushUpTextArr.Length; i++)
                {
                    PushUpTextArr[i].fontSize = m_iPushUpTextFontSize;
                    TextImportant.fontSize = m_iPushUpTextFontSize;
                }
            }

            if (ScrollArea != null)
            {
                ScrollArea.anchoredPosition = new Vector2(ScrollArea.anchoredPosition.x, m_fScrollAreaY);
            }

            if (ScrollText != null)
            {
                ScrollText.fontSize = m_iScrollTextFontSize;
            }

            if (TextImportant != null)
            {
                TextImportant.rectTransform.anchoredPosition = new Vector2(TextImportant.rectTransform.anchoredPosition.x, m_fTextImportantY);
                TextImportant.fontSize = m_iTextImportantFontSize;
            }
        }
	}
}
