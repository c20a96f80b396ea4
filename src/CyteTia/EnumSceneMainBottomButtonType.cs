namespace CyteTia
{
    public enum EnumSceneMainBottomButtonType
    {
        /// <summary>
        /// This member is 0, so it is this type's default value.
        /// </summary>
        SAVAGE = 0,
    }
}
