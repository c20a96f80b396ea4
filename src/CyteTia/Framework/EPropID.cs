namespace CyteTia.Framework
{
    public enum EPropID
    {
        LEVEL = 0,
        TransformID = 1,
    }
}
