namespace CyteTia
{
    public enum enmFamilyEquipType
    {
        /// <summary>
        /// Common is 0, so an unset type reads as common.
        /// </summary>
        equipType_Common = 0,
        equipType_Ride = 1,
    }
}
