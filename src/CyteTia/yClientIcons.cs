namespace CyteTia
{
    public enum yClientIcons
    {
        /// <summary>
        /// ySmallIcon is 0, so an unset value reads as the small icon.
        /// </summary>
        ySmallIcon = 0,
        ySmallCutIcon = 1,
    }
}
