namespace CyteTia
{
    public enum ATTR_ENUM
    {
        ATTR_LEVEL = 0,
    }
}
