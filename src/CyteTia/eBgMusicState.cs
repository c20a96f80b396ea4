namespace CyteTia
{
    public enum eBgMusicState
    {
        /// <summary>
        /// Stopped is 0, so an unset state reads as stopped.
        /// </summary>
        eBgMusicState_Stopped = 0,
        eBgMusicState_Play = 1,
    }
}
