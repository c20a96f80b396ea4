namespace CyteTia
{
    public enum ExLobbyDataIndex
    {
        /// <summary>
        /// Index 0, so it is this type's default value.
        /// </summary>
        enliveUrl = 0,
    }
}
