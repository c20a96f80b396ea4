/*
 * Lists the client's run modes; most names are aliases that share the value of OnlinePlay or
 * OfflinePlay.
 */
namespace CyteTia.Framework
{
    public enum EGameMode
    {
        OnlinePlay,
        OfflinePlay,
        SkillEditor,
        YLClient = OnlinePlay,
        Playing = OnlinePlay,
        SinglePlayerGame = OfflinePlay,
        Single = OfflinePlay,
        PelbenoSolo = OfflinePlay,
        PVE = OfflinePlay,
        eGMT_MassBattle = 3,
    }
}
