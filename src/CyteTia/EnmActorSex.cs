namespace CyteTia
{
    public enum EnmActorSex
    {
        /// <summary>
        /// Male is 0, so it is this type's default value.
        /// </summary>
        Male = 0,
    }
}
