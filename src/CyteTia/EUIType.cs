namespace CyteTia
{
    public enum EUIType
    {
        /// <summary>
        /// Single layer is 0, so it is this type's default value.
        /// </summary>
        singleLayer = 0,
        desInfoLayer = 1,
    }
}
