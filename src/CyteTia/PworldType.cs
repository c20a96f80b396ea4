namespace CyteTia
{
    /// <summary>
    /// Dungeon map types: the story, tower and famous-general dungeons take the table's numbers
    /// (pelnelix.EnmPWorldType); the four client-side kinds, which the table does not number, follow its last.
    /// </summary>
    public enum PworldType
    {
        PWORLD_STORY = (int)pelnelix.EnmPWorldType.ENM_PWROLD_TYPE_STORY,
        PWORLD_CLIMB_TOWER = (int)pelnelix.EnmPWorldType.ENM_PWORLD_TYPE_CLIMB_TOWER,
        PWORLD_FAMOUS = (int)pelnelix.EnmPWorldType.ENM_PWORLD_TYPE_FAMOUS,
        PWORLD_FAKE_SHAREN = 14,
        PWORLD_GUESS_POKER = 15,
        PWORLD_FISH = 16,
        PWORLD_FAKE_BATTLE = 17,
    }
}
