namespace CyteTia
{
    /// <summary>
    /// Members are not in value order; compare by value, never by declaration position.
    /// </summary>
    public enum EquipPos
    {
        EQUIP_POS_SKIN = 10,
        EQUIP_POS_BLOOD = 11,
        EQUIP_POS_RIDE_SADDLE = 30,
        EQUIP_POS_RIDE_QIAN_NENG_4 = 39,
        EQUIP_POS_RIDE_SKIN = 35,
        EQUIP_POS_RIDE_QIAN_NENG_1 = 36,
    }
}
