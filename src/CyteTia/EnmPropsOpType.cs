namespace CyteTia
{
    public enum EnmPropsOpType
    {
        /// <summary>
        /// Use is 0, so it is this type's default value.
        /// </summary>
        Use = 0,
    }
}
