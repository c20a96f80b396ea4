namespace CyteTia
{
    public enum E_FUNCTION
    {
        /// <summary>
        /// Shop exchange is 0, so it is this type's default value.
        /// </summary>
        FUNCTION_SHOP_EXCHANGE = 0,
    }
}
