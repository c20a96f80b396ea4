namespace CyteTia
{
    public static class GlobalSetting
    {
        // An icon layer mask for IconBox.SetProps: the same layers as its default.
        public enum ItemIconSize
        {
            ITEM_ICON_SIZE_100100 = 12367,
        }
    }
}
