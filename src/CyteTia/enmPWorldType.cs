namespace CyteTia
{
    /// <summary>
    /// The dungeon table's map types (PWorldInfo.PWorldMapType) of the boss challenge and the tower, as
    /// pelnelix.EnmPWorldType numbers them.
    /// </summary>
    public enum enmPWorldType
    {
        eDungeonBossChallenge = (int)pelnelix.EnmPWorldType.ENM_PWORLD_TYPE_FAMOUS,
        eDungeonClimbTower = (int)pelnelix.EnmPWorldType.ENM_PWORLD_TYPE_CLIMB_TOWER,
    }
}
