namespace CyteTia.Framework
{
    public enum EnumActorProperty
    {
        FunctionBitFlag = 0,
    }
}
