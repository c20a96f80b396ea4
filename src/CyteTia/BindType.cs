namespace CyteTia
{
    public enum BindType
    {
        /// <summary>
        /// GetBind is zero, so an unset BindType reads as GetBind.
        /// </summary>
        GetBind = 0,
    }
}
