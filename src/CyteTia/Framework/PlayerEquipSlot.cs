namespace CyteTia.Framework
{
    public enum PlayerEquipSlot
    {
        EQUIP_SLOT_MAXnum = 0,
    }
}
