namespace CyteTia
{
    public enum eActControlID
    {
        /// <summary>
        /// Only member, and the default value of the type.
        /// </summary>
        DragAward = 0,
    }
}
