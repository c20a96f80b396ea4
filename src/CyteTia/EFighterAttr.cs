namespace CyteTia
{
    public enum EFighterAttr
    {
        FA_TRANSFIGURE = 0,
        FA_ACTION_RIDE = 1,
    }
}
