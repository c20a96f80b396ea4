namespace CyteTia
{
    /// <summary>
    /// Fixed ids 5 and 10; the default value 0 names no member.
    /// </summary>
    public enum EquipPackClassify
    {
        EQUIP = 5,
        EQUIPUPGRADE = 10,
    }
}
