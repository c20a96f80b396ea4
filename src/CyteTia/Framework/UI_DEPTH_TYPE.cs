namespace CyteTia.Framework
{
    public enum UI_DEPTH_TYPE
    {
        UIDT_ITEM_ICON = 0,
    }
}
