/*
 * Tracks battle-button states keyed by an int war type and holds them in a cache. Sign-up and
 * battle add, delete, update and multi-refresh are reported through FastEvent properties.
 */
using System;
using System.Collections.Generic;
using bralevan;
using net;

namespace CyteTia
{
    public interface IWarBtnSys
    {
        event Action<int, string> eventOnWarBtnStrChange;
        FastEvent<OnWarSignUpEventDelegate> OnWarSignUpEvent { get; }
        FastEvent<OnAddWarBattleEventDelegate> OnAddWarBattleEvent { get; }
        FastEvent<OnDeleteWarBattleEventDelegate> OnDeleteWarBattleEvent { get; }
        FastEvent<OnUpdateWarBattleEventDelegate> OnUpdateWarBattleEvent { get; }
        FastEvent<OnMultiWarBattleRefreshEventDelegate> OnMultiWarBattleRefreshEvent { get; }

        bralevan.WarBtnConfData GetWarBtnConfData(int iWarType);
        string GetWarBtnConfString(int iStringID);
        List<WarBtnStatus> GetCacheWarBtns();
        WarBtnStatus GetCacheWarStatus(int iType);
        /// <summary>
        /// Removing a status from the cache and deactivating it are separate calls; both take the
        /// war type.
        /// </summary>
        void RemoveWarStatus(int iType);
        void DeActiveWarStatus(int iType);
        void OnWarBtnStatusChange(WarBtnStatus st);
        /// <summary>
        /// Takes the same (int, string) pair that eventOnWarBtnStrChange carries.
        /// </summary>
        void TriggerWarBtnStrChange(int iType, string str);
        string GetWarBtnStr(int iType);
        bool NeedShowWarToggleBtn();
        bool HasRedPoint();
        bool HasEffect();
        bool IsInWarfield(int iType);
    }
}
