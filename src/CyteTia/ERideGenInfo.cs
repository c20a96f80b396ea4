namespace CyteTia
{
    public enum ERideGenInfo
    {
        ERIDE_GEN_FIRST = 0,
        ERIDE_GEN_SEC = 1,
    }
}
