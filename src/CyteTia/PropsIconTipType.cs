namespace CyteTia
{
    public enum PropsIconTipType
    {
        /// <summary>
        /// Values are explicit, so reordering the members changes nothing.
        /// </summary>
        ICON_DETAIL_CONTENT = 0,
        ICON_COUNT = 1,
    }
}
