namespace CyteTia
{
    public enum AttributeTypeDefine
    {
        ATTR_BASE_BEGINNER_STATE = 0,
    }
}
