namespace CyteTia.Framework
{
    /// <summary>
    /// Quality_Perfect is 0, so it is also this enum's default value.
    /// </summary>
    public enum EnumQuality
    {
        Quality_Perfect = 0,
    }
}
