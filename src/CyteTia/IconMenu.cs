namespace CyteTia
{
    public enum IconMenu
    {
        IconMenu_ShowBox = 3,
        IconMenu_SystemNotice = 8,
        IconMenu_Count = 4,
    }
}
