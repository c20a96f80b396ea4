namespace CyteTia
{
    public enum eBuffType
    {
        /// <summary>
        /// eBuff is 0, so an unset value reads as a buff.
        /// </summary>
        eBuff = 0,
        eDebuff = 1,
    }
}
