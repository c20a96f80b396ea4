namespace CyteTia
{
    public enum ENMAttrTypeLocal
    {
        ATTR_TYPE_NAME = 0,
        ATTR_TYPE_LEVEL = 1,
        ATTR_TYPE_PROFESSION = 2,
    }
}
