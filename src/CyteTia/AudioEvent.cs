namespace CyteTia
{
    /// <summary>
    /// Each member has an explicit number, so reordering the members never renumbers them.
    /// </summary>
    public enum AudioEvent
    {
        COUNTRYWAR_GUANFANGWINATMENT_DEFENCE = 0,
        COUNTRYWAR_DEFENSEWINATMENT_ATTACK = 1,
        AUDIO_CHESS_PLACE = 2,
        AUDIO_CHESS_MENUDOWN = 3,
        AUDIO_CHESS_MENUUP = 4,
    }
}
