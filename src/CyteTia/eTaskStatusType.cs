namespace CyteTia
{
    public enum eTaskStatusType
    {
        /// <summary>
        /// Only member, so an unset status reads as uncomplete.
        /// </summary>
        ttUnComplete = 0,
    }
}
