namespace CyteTia
{
    public enum ENUM_ATTRIBUTE
    {
        ENUM_ATTRIBUTE_LEVEL = 0,
        ATTR_FIGHTPOWER = 1,
    }
}
