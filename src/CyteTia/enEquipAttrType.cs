namespace CyteTia
{
    public enum enEquipAttrType
    {
        /// <summary>
        /// Flat values are 0 to 3, their percent kinds 4 to 7.
        /// </summary>
        EQUIP_ATTR_PHY = 0,
        EQUIP_ATTR_MAGIC = 1,
        EQUIP_ATTR_PHY_DEFENCE = 2,
        EQUIP_ATTR_MAGIC_DEFENCE = 3,
        EQUIP_ATTR_PHY_PERCENT = 4,
        EQUIP_ATTR_MAGIC_PERCENT = 5,
        EQUIP_ATTR_PHY_DEFENCE_PERCENT = 6,
        EQUIP_ATTR_MAGIC_DEFENCE_PERCENT = 7,
    }
}
