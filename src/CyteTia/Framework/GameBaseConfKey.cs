namespace CyteTia.Framework
{
    /// <summary>
    /// The two keys are 0 and 1; new keys need values of their own.
    /// </summary>
    public enum GameBaseConfKey
    {
        KEY_FAMILY_MANOR_GIVE_GOLD = 0,
        KEY_FAMILY_MANOR_GIVE_FAMILYMONEY = 1,
    }
}
