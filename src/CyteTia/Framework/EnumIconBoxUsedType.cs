namespace CyteTia.Framework
{
    /// <summary>
    /// Equipment_Type is 0, so an unset field of this type reads as it.
    /// </summary>
    public enum EnumIconBoxUsedType
    {
        Equipment_Type = 0,
    }
}
