namespace CyteTia
{
    public enum EnumSkeletonType
    {
        /// <summary>
        /// Powers of two, so skeleton types can be combined as bit flags.
        /// </summary>
        EST_PEEK_SWORD = 1,
        EST_WALK_SWORD = 2,
        EST_PEEK_BOW = 4,
        EST_WALK_BOW = 8,
    }
}
