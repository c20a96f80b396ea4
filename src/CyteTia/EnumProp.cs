namespace CyteTia
{
    public enum EnumProp
    {
        BattleProf = 0,
        Gender = 1,
        Country = 2,
    }
}
