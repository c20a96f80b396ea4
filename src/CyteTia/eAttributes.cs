namespace CyteTia
{
    public enum eAttributes
    {
        ATTR_LEVEL = 0,
    }
}
