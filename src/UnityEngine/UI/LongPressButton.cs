/*
 * Adds a long-press event to the standard UI Button. Pressing starts a coroutine that waits
 * minLongPressTime seconds and then invokes onLongPress, while releasing the pointer or moving it
 * off the button stops that coroutine first. Normal button behaviour is kept by calling each base
 * handler before the timing logic.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.Serialization;

namespace UnityEngine.UI
{
    [AddComponentMenu("UI/LongPressButton", 31)]
    public class LongPressButton : Button
    {

        [Serializable]
        public class LongPressEvent : UnityEvent { }
    
        private IEnumerator m_CountCoroutine;
        
        /// <summary>
        /// FormerlySerializedAs keeps event wiring that was saved under the field name OnLongPress.
        /// </summary>
        [SerializeField]
        [FormerlySerializedAs("OnLongPress")]
        private LongPressEvent m_OnLongPress = new LongPressEvent();
        // how long we should press down until the long press is triggered
        [SerializeField]
        private float m_MinLongPressTime = 2.0f;

        public float minLongPressTime
        {
            get
            {
                return m_MinLongPressTime;
            }
            set
            {
                m_MinLongPressTime = value;
            }
        }

        public LongPressEvent onLongPress
        {
            get
            {
                return m_OnLongPress;
            }
            set
            {
                m_OnLongPress = value;
            }
        }

        void OnLongPress ()
        {
            m_OnLongPress.Invoke();
        }
        
        public override void OnPointerDown(PointerEventData eventData)
        {
            base.OnPointerDown(eventData);
            // Each press replaces the stored coroutine, and the delay is read as soon as the
            // coroutine starts, so changing minLongPressTime affects only later presses.
            m_CountCoroutine = CountLongPress();
            StartCoroutine(m_CountCoroutine);
        }

        public override void OnPointerUp(PointerEventData eventData)
        {
            base.OnPointerUp(eventData);
            // Stopping after the delay has passed changes nothing, because the event has already
            // fired while the pointer was still down.
            if(m_CountCoroutine != null)
                StopCoroutine(m_CountCoroutine);
        }

        public override void OnPointerExit(PointerEventData eventData)
        {
            base.OnPointerExit(eventData);
            if(m_CountCoroutine != null)
                StopCoroutine(m_CountCoroutine);
        }

        IEnumerator CountLongPress()
        {
            // Fires at most once per press, and only if neither a release nor an exit happened
            // within the delay.
            yield return new WaitForSeconds(m_MinLongPressTime);
            OnLongPress();
        }
    }
}
