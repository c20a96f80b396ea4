namespace CyteTia
{
    /// <summary>
    /// Values are explicit and run 0 to 19 without gaps; a new member would take the next free
    /// number, 20.
    /// </summary>
    public enum SelfChooseEffect
    {
        eSlefEffectHelp = 0,
        eSlefEffectEquipCompose = 1,
        eSlefEffectDonateFamilyLow = 2,
        eSlefEffectSendFlower = 3,
        eSlefEffectDonateFamilyHigh = 4,
        eSlefEffectSkill = 5,
        eSlefEffectRename = 6,
        eSlefEffectLianhuaShiUI = 7,
        eSlefEffectTribeList = 8,
        eSlefEffectAutoCombat = 9,
        eSlefEffectRename_Change_Job = 10,
        eSlefEffectWarehouse = 11,
        eSlefEffecTZhubo = 12,
        eSlefEffectbloodwen = 13,
        eSlefEffectClearPoint = 14,
        eSlefEffectEquipStar = 15,
        eSlefEffectSelectGift = 16,
        eSlefEffectChooseAssistant = 17,
        eSlefEffectRide = 18,
        eSlefEffectLearnSpell = 19,
    }
}
