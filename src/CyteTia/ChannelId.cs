namespace CyteTia
{
    public enum ChannelId
    {
        /// <summary>
        /// BreedItemLack is zero, so an unset ChannelId reads as it.
        /// </summary>
        BreedItemLack = 0,
    }
}
