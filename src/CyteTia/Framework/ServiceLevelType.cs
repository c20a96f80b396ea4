namespace CyteTia.Framework
{
    /// <summary>
    /// LEVEL_3 is the top service level: with it every installed service is up.
    /// </summary>
    public enum ServiceLevelType
    {
        LEVEL_3 = 3,
    }

    /// <summary>
    /// Levels a zone update drops to and raises back to: Base keeps the update screen's services,
    /// GateServer brings up what logging in to the game server needs.
    /// </summary>
    public enum ServiceLevel
    {
        eServiceLevel_Base = 1,
        eServiceLevel_GateServer = 2,
    }
}
