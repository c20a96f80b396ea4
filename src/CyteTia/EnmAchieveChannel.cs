namespace CyteTia
{
    public enum EnmAchieveChannel
    {
        /// <summary>
        /// Mall is 0, so it is this type's default value.
        /// </summary>
        EnmAchieveChannel_Mall = 0,
    }
}
