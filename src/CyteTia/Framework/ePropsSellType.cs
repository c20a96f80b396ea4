namespace CyteTia.Framework
{
    public enum ePropsSellType
    {
        GIVE_BYTEPROPS = 0,
    }
}
