namespace CyteTia
{
    public enum EquipsuiteType
    {
        /// <summary>
        /// Values 0 to 2 run without gaps.
        /// </summary>
        EST_STARENHANCE = 0,
        EST_QUALITYENHANCE = 1,
        EST_STONEENHANCE = 2,
    }
}
