namespace CyteTia.Framework
{
    /// <summary>
    /// BAG_TYPE_BODY is 0, so it is also the default of an unset field.
    /// </summary>
    public enum EBAG_TYPE
    {
        BAG_TYPE_BODY = 0,
    }
}
