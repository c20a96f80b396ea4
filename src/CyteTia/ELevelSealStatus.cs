namespace CyteTia
{
    /// <summary>
    /// Sealed is 0, so an unset status reads as Sealed.
    /// </summary>
    public enum ELevelSealStatus
    {
        Sealed = 0,
        Normal = 1,
    }
}
