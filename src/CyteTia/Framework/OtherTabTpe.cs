namespace CyteTia.Framework
{
    public enum OtherTabTpe
    {
        Mount = 0,
        Assistant = 1,
    }
}
