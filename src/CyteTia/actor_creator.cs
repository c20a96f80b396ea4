namespace CyteTia
{
    public static class actor_creator
    {
        public enum key
        {
            PRO_ROLE_TEAM_ID = 0,
            NPC_OWENR_VERID = 1,
            PRO_ROLE_PK_MODEL = 2,
            PRO_ROLE_BATTLE_MODEL = 3,
            PRO_ROLE_LEVEL = 4,
            PRO_ROLE_IS_NONE_CONJURE = 5,
            PRO_ROLE_POWER_ID = 6,
            PRO_ROLE_FAMILY_ID = 7,
            PRO_ROLE_RYWGSTATE = 8,
            NPC_BE_ATTACKED = 9,
            PRO_ROLE_PK_DECLARE_MODEL = 10,
        }

        public static class packet
        {
            public const int PRO_BASE_TRANSFORMID = 0;
        }
    }
}
