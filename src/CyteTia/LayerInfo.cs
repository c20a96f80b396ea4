namespace CyteTia
{
    /// <summary>
    /// NPC, BUILDING and OBSTACLE are 0, 1 and 2; enum values, not Unity layer masks.
    /// </summary>
    public enum LayerInfo
    {
        NPC = 0,
        BUILDING = 1,
        OBSTACLE = 2,
    }
}
