namespace CyteTia
{
    public enum EnumSettingType
    {
        DRESS = 0,
        SKILL_EFFECT = 1,
        TRUMP_EFFECT = 2,
        MY_TEAM = 3,
        TITLE = 4,
        PHYSICAL_FIGHT = 5,
        SHOW_PLAYERREGION = 6,
        ATTACK_FIRST = 7,
        BGM = 8,
        BGM_VALUE = 9,
        SOUND = 10,
        SOUND_VALUE = 11,
        DELIVER = 12,
        DELIVER_VALUE = 13,
        EAT_POISON = 14,
        EAT_POISON_BELOW = 15,
        AUTO_BUY = 16,
        AUTO_PICK = 17,
        PICK_WHITE = 18,
        PICK_BLUE = 19,
        PICK_YELLOW = 20,
        MEDICINE = 21,
        AUTO_MOSTER_LEVEL = 22,
        RETURN_CITY = 23,
        AUTO_CITY_LEAVE = 24,
        AUTO_SAVE_RECHARGE = 25,
    }
}
