namespace CyteTia
{
    public enum eClientFunction
    {
        /// <summary>
        /// Only member, and the default value of the type.
        /// </summary>
        QunYingBattle = 0,
    }
}
