namespace CyteTia.Framework
{
    /// <summary>
    /// Start and redevelop are both 1, so a value of 1 cannot tell them apart.
    /// </summary>
    public enum EquipInlaidEum
    {
        redevelop = 1,
        transfer = 8,
        EquipHC = 9,
        Start = 1,
        mingjiang = 7,
        EquipUpgrade = 5,
    }
}
