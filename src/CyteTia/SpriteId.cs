namespace CyteTia
{
    public enum SpriteId
    {
        /// <summary>
        /// KeHeCheng_In_Default is 0 and so the default value.
        /// </summary>
        KeHeCheng_In_Default = 0,
        KeHeCheng_In_Over = 1,
    }
}
