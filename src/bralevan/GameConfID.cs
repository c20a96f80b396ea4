namespace bralevan
{
    public enum GameConfID
    {
        GCI_USE_NATIVE_CG = 0,
    }
}
