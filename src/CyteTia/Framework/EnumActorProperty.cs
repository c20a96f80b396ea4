namespace CyteTia.Framework
{
    /// <summary>
    /// FunctionBitFlag is a literal id, not taken from the net macro table.
    /// </summary>
    public enum EnumActorProperty
    {
        FunctionBitFlag = 1247,
    }
}
