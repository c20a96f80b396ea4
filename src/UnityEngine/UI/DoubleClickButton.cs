/*
 * Button that also raises onDoubleClick when two clicks fall within the interval; onClick still
 * fires on every click through the base class. After a double click, further double clicks are
 * locked out until the interval has passed since it, so a rapid third click does not fire again.
 */
using System;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.Serialization;

namespace UnityEngine.UI
{
    [AddComponentMenu("UI/DoubleClickButton", 32)]
    public class DoubleClickButton : Button
    {
        /// <summary>
        /// Maximum gap in seconds between two clicks that still counts as a double click; it also
        /// sets how long the lock lasts.
        /// </summary>
        [SerializeField]
        private float m_MinDoubleClickInterval = 0.5f;

        [Serializable]
        public class DoubleClickEvent : UnityEvent
        {
        }

        [FormerlySerializedAs("OnDoubleClick")]
        [SerializeField]
        private DoubleClickButton.DoubleClickEvent m_OnDoubleClick = new DoubleClickButton.DoubleClickEvent();

        /// <summary>
        /// Set by a double click and cleared by Update once the interval has elapsed.
        /// </summary>
        private bool m_IsDoubleClickLocked = false;

        private float m_PreClickTime = 0f;

        private float m_CurClickTime = 0f;

        private float m_LastDoubleClickTime = 0f;

        public float minDoubleClickInterval
        {
            get { return m_MinDoubleClickInterval; }
            set { m_MinDoubleClickInterval = value; }
        }

        public DoubleClickButton.DoubleClickEvent onDoubleClick
        {
            get { return m_OnDoubleClick; }
            set { m_OnDoubleClick = value; }
        }

        private void Update()
        {
            ///上一个双击已经过了防止双击的时间，重置m_IsDoubleClickLocked,暂不支持3倍重击
            if(m_IsDoubleClickLocked && (Time.time - m_LastDoubleClickTime > m_MinDoubleClickInterval))
            {
                m_IsDoubleClickLocked = false;
            }
        }

        private void OnDoubleClick()
        {
            m_OnDoubleClick.Invoke();
        }

        public override void OnPointerClick(PointerEventData eventData)
        {
            base.OnPointerClick(eventData);

            // Shifts the previous click time back one step so each click is compared only with the
            // click just before it.
            m_PreClickTime = m_CurClickTime;
            
            m_CurClickTime = Time.time;

            // For example, with an interval of 0.5, clicks at 10.0 and 10.3 give 0.3, which fires
            // the double click and locks; a click at 10.5 gives 0.2 but is ignored while locked.
            if (m_CurClickTime - m_PreClickTime <= m_MinDoubleClickInterval && !m_IsDoubleClickLocked)
            {
                OnDoubleClick();

                m_LastDoubleClickTime = Time.time;

                m_IsDoubleClickLocked = true;
            }
        }
    }
}
