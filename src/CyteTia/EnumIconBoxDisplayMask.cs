namespace CyteTia
{
    // Bits of IconBox.SetProps' layer mask, by where the layer sits on the box.
    public enum EnumIconBoxDisplayMask
    {
        Quality_Bottom = 3,
        UseTimes_Center = 4,
        BindStatus_Right = 8,
        ExtraIcon_RightBottom = 4096,
        ExtraInfo_Left = 8192,
    }
}
