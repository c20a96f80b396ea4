/*
 * Declares the generic follow contract. ReqFollow starts following a target GID, and CancelFollow
 * stops it. Progress is visible through the followStage and followTargetType properties. Failures
 * arrive as a plain int event, and actor missed or insight notifications arrive through two
 * get-only FastEvent handles, which OnFollowedActorMissed and OnFollowedActorInsight receive
 * actors for.
 */
using System;
using CyteTia.Framework;
using UnityEngine;
using net;

namespace CyteTia
{
    public interface IFollowSys
    {
        /// <summary>
        /// A plain event carrying an int, unlike the FastEvent handles below.
        /// </summary>
        event Action<int> m_OnFollowFailedEvent;

        FastEvent<FollowedActorMissedDelegate> onFollowedActorMissedEvent { get; }
        FastEvent<FollowedActorInsightDelegate> onFollowedActorInsightEvent { get; }

        /// <summary>
        /// 请求跟随类型（跟随玩家）
        /// </summary>
        /// <param name="targetGId"></param>
        /// <param name="isFollowNpc"></param>
        /// <param name="followDistance"></param>
        void ReqFollow(UInt64 targetGId, byte isFollowNpc = 1, float followDistance = 2f);

        void CancelFollow();

        /// <summary>
        /// 跟随阶段（射线寻路，追踪， 不在跟随， 就近传送）
        /// </summary>
        eFollowStage followStage { get; }

        /// <summary>
        /// 跟随类型（玩家，NPC）
        /// </summary>
        eFollowType followTargetType { get; }

        void OnFollowedActorMissed(SceneActor actor);
        void OnFollowedActorInsight(SceneActor actor);
    }
}
