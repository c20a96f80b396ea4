namespace CyteTia
{
    public enum EN_CONSIGNMENT_TYPE
    {
        /// <summary>
        /// Only 10 is named; any other value cast to this type has no member.
        /// </summary>
        EN_CONSIGNMENT_TYPE_RideEquip = 10,
    }
}
