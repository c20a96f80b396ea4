namespace CyteTia
{
    public enum EquipPos
    {
        EQUIP_POS_SKIN = 0,
        EQUIP_POS_BLOOD = 1,
        EQUIP_POS_RIDE_SADDLE = 2,
        EQUIP_POS_RIDE_QIAN_NENG_4 = 3,
        EQUIP_POS_RIDE_SKIN = 4,
        EQUIP_POS_RIDE_QIAN_NENG_1 = 5,
    }
}
