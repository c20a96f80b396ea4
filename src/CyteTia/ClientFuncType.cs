namespace CyteTia
{
    /// <summary>
    /// Each entry takes its value from the matching client setting id, so the two enums convert by
    /// cast. The graphic quality entry alone is a fixed number.
    /// </summary>
    public enum ClientFuncType
    {
        ClientFunc_Other_ShowHidePlayerName = (int)ENMClientSettingFuncId.CLIENTSET_TITLE,
        ClientFunc_Other_ShowHidePlayerFamilyName = (int)ENMClientSettingFuncId.CLIENTSET_FAMILY,
        ClientFunc_Other_ShowHideEffect = (int)ENMClientSettingFuncId.CLIENTSET_F_NAME,
        ClientFunc_Display_ScreenShake = (int)ENMClientSettingFuncId.CLIENTSET_SERVER_PUSH,
        ClientFunc_Display_GraphicQualitySetting = 24,
        ClientFunc_Sound_IfBGMEnable = (int)ENMClientSettingFuncId.CLIENTSET_IS_BGM,
        ClientFunc_Sound_BGMVolume = (int)ENMClientSettingFuncId.CLIENTSET_BGM,
        ClientFunc_Sound_IfSoundEnable = (int)ENMClientSettingFuncId.CLIENTSET_IS_GAME_SOUND,
        ClientFunc_Sound_SoundVolume = (int)ENMClientSettingFuncId.CLIENTSET_GAME_SOUND,
        ClientFunc_VoiceSetting_IfVoiceEnable = (int)ENMClientSettingFuncId.CLIENTSET_RECEIVE_VOICE_ENABLE,
        ClientFunc_VoiceSetting_VoiceVolume = (int)ENMClientSettingFuncId.CLIENTSET_RECEIVE_VOICE_VOLUME,
    }
}
