namespace CyteTia
{
    public enum AnimationSlot
    {
        /// <summary>
        /// Wound01 is 0, so it is also the default value of this enum.
        /// </summary>
        Wound01 = 0,
    }
}
