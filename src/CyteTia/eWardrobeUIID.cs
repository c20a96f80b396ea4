namespace CyteTia
{
    public enum eWardrobeUIID
    {
        /// <summary>
        /// Only member, and the default value of the type.
        /// </summary>
        eWardrobe = 0,
    }
}
