namespace CyteTia
{
    /// <summary>
    /// Has no members, so any value of this type is an unnamed int.
    /// </summary>
    public enum EInt64AttrType
    {
    }
}
