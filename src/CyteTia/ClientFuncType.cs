namespace CyteTia
{
    public enum ClientFuncType
    {
        ClientFunc_Other_ShowHidePlayerName = 1,
        ClientFunc_Other_ShowHidePlayerFamilyName = 2,
        ClientFunc_Other_ShowHideEffect = 3,
        ClientFunc_Display_ScreenShake = 4,
        ClientFunc_Display_GraphicQualitySetting = 5,
        ClientFunc_Sound_IfBGMEnable = 6,
        ClientFunc_Sound_BGMVolume = 7,
        ClientFunc_Sound_IfSoundEnable = 8,
        ClientFunc_Sound_SoundVolume = 9,
        ClientFunc_VoiceSetting_IfVoiceEnable = 0,
        ClientFunc_VoiceSetting_VoiceVolume = 10,
    }
}
