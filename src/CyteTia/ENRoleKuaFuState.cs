namespace CyteTia
{
    public enum ENRoleKuaFuState
    {
        /// <summary>
        /// Going is 0, so an unset state reads as going.
        /// </summary>
        ENROLE_KUAFU_GOING = 0,
    }
}
