namespace CyteTia.Framework
{
    /// <summary>
    /// The single member is 0, so it is also the enum's default value.
    /// </summary>
    public enum ENMAudioSounds
    {
        ENM_Sounds_SB_Zhengli_finish = 0,
    }
}
