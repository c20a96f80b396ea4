using System;
using System.Collections.Generic;
using bralevan;
using net;

namespace CyteTia
{
    /// <summary>
    /// The third argument is a GM flag, passed through with the sign-up info.
    /// </summary>
    public delegate void OnWarSignUpEventDelegate(enmWarFildType eWarType, CSRspWarGetSignUpInfo info, bool iGm);

    /// <summary>
    /// Add, delete and update all identify a battle by war field type plus display ID.
    /// </summary>
    public delegate void OnAddWarBattleEventDelegate(enmWarFildType eWarType, ulong displayId);

    public delegate void OnDeleteWarBattleEventDelegate(enmWarFildType eWarType, ulong displayId);

    public delegate void OnUpdateWarBattleEventDelegate(enmWarFildType eWarType, ulong displayId);

    public delegate void OnMultiWarBattleRefreshEventDelegate(enmWarFildType eWarType);

    /// <summary>
    /// Cache of war button states keyed by an int war type.
    /// </summary>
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
        /// Removing drops the cached status. Deactivating, by its name, keeps the entry but marks
        /// it inactive.
        /// </summary>
        void RemoveWarStatus(int iType);
        void DeActiveWarStatus(int iType);
        void OnWarBtnStatusChange(WarBtnStatus st);
        /// <summary>
        /// Raises eventOnWarBtnStrChange with the type and text.
        /// </summary>
        void TriggerWarBtnStrChange(int iType, string str);
        string GetWarBtnStr(int iType);
        bool NeedShowWarToggleBtn();
        bool HasRedPoint();
        bool HasEffect();
        bool IsInWarfield(int iType);
    }
}
