/*
 * Declares hero logic hooks. Get-only FastEvent handles cover level-up, KuaFu battle entry or
 * exit, and wedding. There is an actor-death handler and a combo-kill display, plus read-only
 * revive data and hero game data.
 */
using CyteTia.Framework;
using UnityEngine;
using DataCenter;
using net;
using pelnelix;
using bralevan;

namespace CyteTia
{
    public interface IHeroLogicSys
    {
        FastEvent<OnHeroLevelUpDelegate> OnHeroLevelUpEvent { get; }
        FastEvent<OnHeroEnterOrLeaveKuaFuBattleDelegate> OnHeroEnterOrLeaveKuaFuBattleEvent { get; }
        FastEvent<OnHeroHaveWeddingDelegate> OnHeroHaveWeddingEvent { get; }

        void OnActorDieHandler(SceneActor actor);
        /// <summary>
        /// 显示连杀信息联合界面
        /// </summary>
        /// <param name="number"></param>
        void _ShowComboKillNumber(int number);

        CSShowReviveInfo StHeroReviveData { get; }

        HeroGameData mHeroGameData { get; }
    }
}
