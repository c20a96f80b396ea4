namespace CyteTia
{
    public enum eActivityExtraRewardState
    {
        /// <summary>
        /// Received is 0, so an unset value reads as Received.
        /// </summary>
        Received = 0,
        NonSupport = 1,
        Getting = 2,
        Finish = 3,
    }
}
