namespace CyteTia
{
    public enum Constants
    {
        SGZ_BATTLE = 0,
    }
}
