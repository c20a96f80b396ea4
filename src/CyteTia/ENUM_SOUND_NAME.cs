namespace CyteTia
{
    public enum ENUM_SOUND_NAME
    {
        /// <summary>
        /// Start is 0 and stop is 1; the default is start.
        /// </summary>
        UI_SOUND_MICRO_START = 0,
        UI_SOUND_MICRO_STOP = 1,
    }
}
