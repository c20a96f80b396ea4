namespace CyteTia
{
    public enum eFunctionType
    {
        /// <summary>
        /// Only member, and the default value of the type.
        /// </summary>
        FUNCTION_OPEN_LIXIN_EXP = 0,
    }
}
