namespace CyteTia.Framework
{
    public enum Symbols
    {
        Symbol_BeiBao = 0,
    }
}
