namespace CyteTia
{
    public enum ENM_TAO_FA_STATE
    {
        /// <summary>
        /// Finish is 0, so an unset state reads as finished.
        /// </summary>
        ENM_TAO_FA_STATE_FINISH = 0,
    }
}
