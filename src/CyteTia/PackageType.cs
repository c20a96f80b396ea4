namespace CyteTia
{
    public enum PackageType
    {
        EQUIP_PROP = 0,
        EQUIP_TRANS = 1,
        PROP = 2,
    }
}
