/*
 * Declares the follow-army contract. Read-only properties expose the captain's star, position,
 * country and map, the local role (follower or captain) and a queue index. Parameterless requests
 * follow, cancel, summon members and fetch member info. Two callbacks accept a SceneActor when the
 * captain enters or leaves sight.
 */
using net;
using CyteTia.Framework;
using UnityEngine;
using DataCenter;
using bralevan;

namespace CyteTia
{
    public interface IFollowArmySys
    {
        int captainStar { get; }
        bool isFollowArmy { get; }
        bool isCaptain { get; }
        Vector3 captainPos { get; }
        int captainCountryId { get; }
        int captainMapId { get; }
        
        /// <summary>
        /// ReqFollow and CancelFollow here take no arguments, unlike IFollowSys.ReqFollow, so the
        /// implementation itself must hold whatever target it follows.
        /// </summary>
        int queueIdx { get; }

        void ReqFollow();
        void CancelFollow();

        /// <summary>
        /// 召唤集结成员
        /// </summary>
        void ReqSummonMembers();
        /// <summary>
        /// 获取队员信息
        /// </summary>
        void ReqTeamMemberInfo();
        void OnCaptainInsight(SceneActor captainActor);
        void OnCaptainOutsight(SceneActor captainActor);
    }
}
