namespace CyteTia.Framework
{
    public enum eProps_Bind
    {
        PROPS_BIND_NO = 0,
        PROPS_BIND_YES = 1,
    }
}
