namespace CyteTia
{
    public enum EquipPackClassify
    {
        EQUIP = 0,
        EQUIPUPGRADE = 1,
    }
}
