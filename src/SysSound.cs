/*
 * Fills the sound settings panel from stored client settings, clamping each volume to 0..100, and
 * pushes volume changes to MiscSettingSys as the sliders move. Each slider handler updates its
 * label, then sends the slider value if its enable toggle is on, or 0 if it is off. Start returns
 * before touching any control when either the settings service or the voice service is missing.
 */
using UnityEngine;
using CyteTia;
using UnityEngine.UI;

public class SysSound : MonoBehaviour
{
    public Toggle m_uiBGM;
    public Slider m_uiBGMSlider;
    public Text m_uiBGMText;
    public Toggle m_uiSound;
    public Slider m_uiSoundSlider;
    public Text m_uiSoundText;
    public Toggle m_uiSpeaker;
    public Slider m_uiSpeakerSlider;
    public Text m_uiSpeakerText;

    /// <summary>
    /// Kept from Start for the slider handlers. They check only this field, so they still work when
    /// only the voice service was missing.
    /// </summary>
    private MiscSettingSys miscSettingSys;
    private IVoiceSystem voiceSys;

    void Start()
    {
        miscSettingSys = (MiscSettingSys)Framework.GameKernel.Get(EServiceType.MiscSettingSys);
        voiceSys = Framework.GameKernel.Get<IVoiceSystem>(EServiceType.VoiceSystem);

        if (miscSettingSys == null || voiceSys == null)
            return;

        m_uiBGM.isOn = (miscSettingSys.GetClientSetting((int)ENMClientSettingFuncId.CLIENTSET_IS_BGM) == 0) ? false : true;

        int iBgmSliderValue = (int)(miscSettingSys.GetClientSetting((int)ENMClientSettingFuncId.CLIENTSET_BGM));
        // A stored 140 shows as 100 on the slider and its label; a stored -5 shows as 0.
        if (iBgmSliderValue < 0)
        {
            iBgmSliderValue = 0;
        }
        if (iBgmSliderValue > 100)
        {
            iBgmSliderValue = 100;
        }
        m_uiBGMSlider.value = iBgmSliderValue;
        m_uiBGMText.text = iBgmSliderValue.ToString();

        m_uiSound.isOn = (miscSettingSys.GetClientSetting((int)ENMClientSettingFuncId.CLIENTSET_IS_GAME_SOUND) == 0) ? false : true;

        int iSoundSliderValue = (int)(miscSettingSys.GetClientSetting((int)ENMClientSettingFuncId.CLIENTSET_GAME_SOUND));
        if (iSoundSliderValue < 0)
        {
            iSoundSliderValue = 0;
        }
        if (iSoundSliderValue > 100)
        {
            iSoundSliderValue = 100;
        }
        m_uiSoundSlider.value = iSoundSliderValue;
        m_uiSoundText.text = iSoundSliderValue.ToString();

        // Voice receiving reads its own on/off and volume settings, separate from the music and
        // effect settings.
        m_uiSpeaker.isOn = (miscSettingSys.GetClientSetting((int)ENMClientSettingFuncId.CLIENTSET_RECEIVE_VOICE_ENABLE) == 0) ? false : true;
        int iSpeakerSliderValue = (int)(miscSettingSys.GetClientSetting((int)ENMClientSettingFuncId.CLIENTSET_RECEIVE_VOICE_VOLUME));
        if (iSpeakerSliderValue < 0)
        {
            iSpeakerSliderValue = 0;
        }
        if (iSpeakerSliderValue > 100)
        {
            iSpeakerSliderValue = 100;
        }
        m_uiSpeakerSlider.value = iSpeakerSliderValue;
        m_uiSpeakerText.text = iSpeakerSliderValue.ToString();
    }

    void OnDestroy()
    {
        m_uiBGM = null;
        m_uiBGMSlider = null;
        m_uiBGMText = null;
        m_uiSound = null;
        m_uiSoundSlider = null;
        m_uiSoundText = null;
        m_uiSpeaker = null;
        m_uiSpeakerSlider = null;
        m_uiSpeakerText = null;
    }

    public void OnBGMSliderValueChanged()
    {
        if (miscSettingSys == null)
            return;

        m_uiBGMText.text = m_uiBGMSlider.value.ToString();
        // With the toggle off, music volume is sent as 0 whatever the slider shows. At slider 70
        // with the toggle on, 70 is sent.
        if (m_uiBGM.isOn)
        {
            // The float slider value is truncated to an int, so 70.6 is sent as 70.
            miscSettingSys.SetBGM((int)m_uiBGMSlider.value);
        }
        else if (!m_uiBGM.isOn)
        {
            miscSettingSys.SetBGM(0);
        }
    }

    public void OnGameSoundSliderValueChanged()
    {
        if (miscSettingSys == null)
            return;

        m_uiSoundText.text = m_uiSoundSlider.value.ToString();

        if (m_uiSound.isOn)
        {
            miscSettingSys.SetSoundEffect((int)m_uiSoundSlider.value);
        }
        else if (!m_uiSound.isOn)
        {
            miscSettingSys.SetSoundEffect(0);
        }
    }

    public void OnSpeakerSliderValueChanged()
    {
        if (miscSettingSys == null)
            return;

        m_uiSpeakerText.text = m_uiSpeakerSlider.value.ToString();
        // Voice receiving follows the same rule: the slider value when enabled, and 0 otherwise.
        if (m_uiSpeaker.isOn)
        {
            miscSettingSys.SetSpeakerEffect((int)m_uiSpeakerSlider.value);
        }
        else if (!m_uiSpeaker.isOn)
        {
            miscSettingSys.SetSpeakerEffect(0);
        }
    }
}
