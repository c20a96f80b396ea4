namespace CyteTia
{
    public enum enAttrType
    {
        eATT_IS_MARRY = 0,
        eATT_SPOUSE_ROLEID = 1,
        eATT_SEX = 2,
        eATT_CAREER = 3,
        eATT_WEAPONID = 4,
        eATT_CLOTHID = 5,
        eATT_FIGHT_VALUE = 6,
        enAttr_mounted = 7,
    }
}
