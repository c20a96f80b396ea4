namespace CyteTia.Framework
{
    /// <summary>
    /// Item_FuJiDecompose is 0, the same as default(GrayBtn).
    /// </summary>
    public enum GrayBtn
    {
        Item_FuJiDecompose = 0,
    }
}
