namespace CyteTia
{
    public enum PlayerViewerType
    {
        /// <summary>
        /// The only member is 0, the default for this enum.
        /// </summary>
        PlayerViewer_ReplayBattle = 0,
    }
}
