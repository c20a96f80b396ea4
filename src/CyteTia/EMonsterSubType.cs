namespace CyteTia
{
    /// <summary>
    /// Sub types run 0 to 2; 0 is also the default.
    /// </summary>
    public enum EMonsterSubType
    {
        MonsterSubType_statuary = 0,
        MonsterSubType_CrowberDisciple = 1,
        MonsterSubType_soldierStatuary = 2,
    }
}
