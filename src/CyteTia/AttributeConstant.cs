namespace CyteTia
{
    public enum AttributeConstant
    {
        ATTR_NICKNAME = 0,
        ATTR_GENDER = 1,
        ATTR_WEAPON = 2,
        ATTR_DRESS = 3,
    }
}
