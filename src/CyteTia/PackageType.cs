namespace CyteTia
{
    /// <summary>
    /// Values are explicit and gapped, and 2 to 7 have no member.
    /// </summary>
    public enum PackageType
    {
        EQUIP_PROP = 1,
        EQUIP_TRANS = 8,
        PROP = 9,
    }
}
