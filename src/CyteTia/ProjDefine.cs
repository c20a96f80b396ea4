namespace CyteTia
{
    public class ProjDefine
    {
        /// <summary>
        /// Sound events of the assistant screens.
        /// </summary>
        public enum AudioType
        {
            ST_UNLOCK_CHR,
            ST_ASSISTGET,
            ST_ASSISTACTIVE,
        }
    }
}
