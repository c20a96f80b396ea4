namespace CyteTia
{
    public enum BLOOD_TYPE
    {
        /// <summary>
        /// MAX is the only member, so no value below 3 has a name.
        /// </summary>
        MAX = 3,
    }
}
