namespace CyteTia
{
    public enum eClientProperty
    {
        NUMSERVER = 0,
        QUNYING_BATTLE_GROUP = 1,
    }
}
