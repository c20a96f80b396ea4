namespace CyteTia
{
    public enum ENM_FAMILY_DATA_DEFINE
    {
        /// <summary>
        /// Rank is 0, so it is the default value of this type.
        /// </summary>
        ENM_FAMILY_DATA_DEFINE_RANK = 0,
        ENM_FAMILY_DATA_DEFINE_OCCUPY_MAP = 1,
    }
}
