namespace CyteTia
{
    public enum SupportAttackMode
    {
        /// <summary>
        /// Mirrors the network PK model value, so the two stay equal.
        /// </summary>
        PK_ATTACK_MODE_BATTLE = (int)net.ENMPKModel.ENM_PK_MODEL_BATTLE,
    }
}
