namespace CyteTia
{
    public enum EPlayerAttrType
    {
        CurExp = 0,
        LevelupExp = 1,
    }
}
