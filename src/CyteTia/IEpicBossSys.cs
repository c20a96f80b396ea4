/*
 * Declares a boss info refresh, auto-finding a boss by index, and per-map boss lists.
 */
namespace CyteTia
{
    public interface IEpicBossSys
    {
        void ReqRefreshBossInfo();

        void AutoFindBoss(int idx);

        System.Collections.Generic.List<BossInfoEntity> GetBossInfoByMapId(int mapId);
    }
}
