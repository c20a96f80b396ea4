namespace CyteTia.Framework
{
    public enum ePropsBindStatus
    {
        UNBIND = 0,
    }
}
