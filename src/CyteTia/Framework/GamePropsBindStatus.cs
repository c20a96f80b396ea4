namespace CyteTia.Framework
{
    /// <summary>
    /// NoBind is 1 here, whereas ePropsBindStatus.UNBIND and eProps_Bind.PROPS_BIND_NO are 0.
    /// </summary>
    public static class GamePropsBindStatus
    {
        public const int NoBind = 1;
    }
}
