namespace CyteTia
{
    /// <summary>
    /// Each member is cast from a client setting function id, so its number always equals that id,
    /// whatever the member name. Pair members with settings by that id, not by name, and keep both
    /// enums in step when either changes.
    /// </summary>
    public enum EnumSettingType
    {
        DRESS = (int)ENMClientSettingFuncId.CLIENTSET_DRESS,
        SKILL_EFFECT = (int)ENMClientSettingFuncId.CLIENTSET_TEAM,
        TRUMP_EFFECT = (int)ENMClientSettingFuncId.CLIENTSET_FAMILY,
        MY_TEAM = (int)ENMClientSettingFuncId.CLIENTSET_F_NAME,
        TITLE = (int)ENMClientSettingFuncId.CLIENTSET_TITLE,
        PHYSICAL_FIGHT = (int)ENMClientSettingFuncId.CLIENTSET_SERVER_PUSH,
        SHOW_PLAYERREGION = (int)ENMClientSettingFuncId.CLIENTSET_SHOW_CHAT_REGION,
        ATTACK_FIRST = (int)ENMClientSettingFuncId.CLIENTSET_DRAW_FIRST,
        BGM = (int)ENMClientSettingFuncId.CLIENTSET_IS_BGM,
        BGM_VALUE = (int)ENMClientSettingFuncId.CLIENTSET_BGM,
        SOUND = (int)ENMClientSettingFuncId.CLIENTSET_IS_GAME_SOUND,
        SOUND_VALUE = (int)ENMClientSettingFuncId.CLIENTSET_GAME_SOUND,
        DELIVER = (int)ENMClientSettingFuncId.CLIENTSET_RECEIVE_VOICE_ENABLE,
        DELIVER_VALUE = (int)ENMClientSettingFuncId.CLIENTSET_RECEIVE_VOICE_VOLUME,
        EAT_POISON = (int)ENMClientSettingFuncId.CLIENTSET_EAT_PILL,
        EAT_POISON_BELOW = (int)ENMClientSettingFuncId.CLIENTSET_EAT_HP_PROPORTION,
        AUTO_BUY = (int)ENMClientSettingFuncId.CLIENTSET_BUY_PILL,
        AUTO_PICK = (int)ENMClientSettingFuncId.CLIENTSET_AUTO_PICK_ITEM,
        PICK_WHITE = (int)ENMClientSettingFuncId.CLIENTSET_PICK_WHITE,
        PICK_BLUE = (int)ENMClientSettingFuncId.CLIENTSET_PICK_BLUE,
        PICK_YELLOW = (int)ENMClientSettingFuncId.CLIENTSET_PICK_YELLOW,
        MEDICINE = (int)ENMClientSettingFuncId.CLIENTSET_PICK_PROP,
        AUTO_MOSTER_LEVEL = (int)ENMClientSettingFuncId.CLIENTSET_ATK_RANGE,
        RETURN_CITY = (int)ENMClientSettingFuncId.CLIENTSET_AUTO_BACK_WORLD,
        AUTO_CITY_LEAVE = (int)ENMClientSettingFuncId.CLIENTSET_AUTO_BACK_WORLD_AUTO,
        AUTO_SAVE_RECHARGE = (int)ENMClientSettingFuncId.CLIENTSET_AUTO_BACK_WORLD_GAP,
    }
}
