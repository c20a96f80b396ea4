namespace CyteTia.Framework
{
    public enum DepletableSingleAttrDefine
    {
        Level = 0,
    }
}
