namespace CyteTia.Framework
{
    public enum RideEquipSlot
    {
        PRE_SLOT_MAC_INDEX = 0,
        RIDE_SLOT_MAX = 1,
    }
}
