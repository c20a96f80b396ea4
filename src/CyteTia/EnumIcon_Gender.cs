namespace CyteTia
{
    public enum EnumIcon_Gender
    {
        /// <summary>
        /// Male is 0, so it is this type's default value.
        /// </summary>
        Male = 0,
    }
}
