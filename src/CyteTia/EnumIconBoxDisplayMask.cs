namespace CyteTia
{
    public enum EnumIconBoxDisplayMask
    {
        Quality_Bottom = 3,
        ExtraInfo_Left = 8192,
        BindStatus_Right = 8,
        ExtraIcon_RightBottom = 4096,
        UseTimes_Center = 4,
    }
}
