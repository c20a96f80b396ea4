namespace CyteTia
{
    public enum SupportAttackMode
    {
        PK_ATTACK_MODE_BATTLE = 0,
    }
}
