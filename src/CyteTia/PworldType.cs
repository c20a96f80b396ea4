namespace CyteTia
{
    public enum PworldType
    {
        PWORLD_STORY = 0,
        PWORLD_CLIMB_TOWER = 1,
        PWORLD_FAMOUS = 2,
        PWORLD_FAKE_SHAREN = 3,
        PWORLD_GUESS_POKER = 4,
        PWORLD_FISH = 5,
        PWORLD_FAKE_BATTLE = 6,
    }
}
