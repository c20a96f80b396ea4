namespace CyteTia.Framework
{
    public enum EPSetType
    {
        ProTemporality = 0,
    }
}
