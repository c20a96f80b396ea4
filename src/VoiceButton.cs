/*
 * Turns pointer events on a UI element into one callback that reports the configured microphone
 * type with whether the pointer is pressed and whether it is over the element. Pressing, releasing
 * and exiting each raise the callback, while entering only records state.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class VoiceButton : EventTrigger
{
    public delegate void VoiceButtonDelegate(eOfflineMicroPhoneType microType, bool isDown, bool isEnter);
    /// <summary>
    /// Raised after the flag changes: entering, pressing and then dragging out gives (down=true,
    /// enter=true) on press, then (down=true, enter=false) on exit.
    /// </summary>
    public event VoiceButtonDelegate m_OnVoiceBtnTriggered;
    public eOfflineMicroPhoneType m_MicrophoneType;
    private bool m_IsDown; //是否按下
    private bool m_IsEnter; //是否进入
    // Use this for initialization
    void Start()
    {
        m_IsDown = false;
        m_IsEnter = false;
    }

    public override void OnPointerDown(PointerEventData eventData)
    {
        m_IsDown = true;

        if (m_OnVoiceBtnTriggered != null)
        {
            m_OnVoiceBtnTriggered(m_MicrophoneType, m_IsDown, m_IsEnter);
        }
    }
    public override void OnPointerUp(PointerEventData eventData)
    {
        m_IsDown = false;

        if (m_OnVoiceBtnTriggered != null)
        {
            m_OnVoiceBtnTriggered(m_MicrophoneType, m_IsDown, m_IsEnter);
        }
    }

    public override void OnPointerExit(PointerEventData eventData)
    {
        m_IsEnter = false;

        if (m_OnVoiceBtnTriggered != null)
        {
            m_OnVoiceBtnTriggered(m_MicrophoneType, m_IsDown, m_IsEnter);
        }
    }

    /// <summary>
    /// Raises nothing, so listeners first see the new value on the next press, release or exit.
    /// </summary>
    public override void OnPointerEnter(PointerEventData eventData)
    {
        m_IsEnter = true;
    }
}
