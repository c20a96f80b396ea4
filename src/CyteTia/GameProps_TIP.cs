namespace CyteTia
{
    public enum GameProps_TIP
    {
        TYPE_FULI_TIP = 0,
    }
}
