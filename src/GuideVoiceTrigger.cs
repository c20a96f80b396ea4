/*
 * Points a guide step at the combo-box button for one voice room type and keeps the guide UI in
 * step with the combo box's drop-down list. Showing the list shows the guide UI and hiding the
 * list hides it, with m_bLogicHide recording the hidden state for the base trigger.
 */
using UnityEngine;
using CyteTia;
using CyteTia.Framework;
using net;

public class GuideVoiceTrigger : NewGuideTrigger
{
    public UIRealtimeVoice_Stable voiceScripts;
    public ENMVoiceRoomType RoomType;

    protected override void OnStart()
    {
        if(voiceScripts != null && voiceScripts.m_ComboBox != null)
        {
            voiceScripts.m_ComboBox.OnDownListShowHideEvent += OnClickDownListEvent;
        }
    }

    protected override void AfterOnDestroy()
    {
        if (voiceScripts != null && voiceScripts.m_ComboBox != null)
        {
            voiceScripts.m_ComboBox.OnDownListShowHideEvent -= OnClickDownListEvent;
		}
	}

	void OnClickDownListEvent(bool toggle)
	{
		 // The drop-down toggle is ignored when there is no current guide step.
		 if(m_info == null)
            return;

        if(toggle)
        {
            if(m_goGuideUI.activeInHierarchy == false)
                m_goGuideUI.SetActive(true);
        }
        else
        {
            if(m_goGuideUI.activeInHierarchy == true)
                m_goGuideUI.SetActive(false);
        }

        m_bLogicHide  = !toggle;
	}

    protected override void FindTarget(NewGuideInfo info)
    {
        if (info == null || voiceScripts == null)
            return;

        GoClickTarget = null;
        // The button lookup for RoomType may return null, which leaves no target.
        GoClickTarget = voiceScripts.GetComboBoxBtnGoByRoomType(RoomType);
    }
}
