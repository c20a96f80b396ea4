namespace CyteTia
{
    public enum EnmAttributeType
    {
        emATTR_IGOLD = 0,
        emATTR_BIND_GOLD = 1,
        emATTR_ISILVER = 2,
        emATTR_BIND_SILVER = 3,
        emATTR_IARMY_MERIT = 4,
        emATTR_FAMILY_SALARY = 5,
        emATTR_IEXP = 6,
        ATTRIBUTE_LEVEL = 7,
    }
}
