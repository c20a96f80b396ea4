/*
 * Declares the gathering contract. It exposes gathering and interacting flags and void requests to
 * start or cancel. Sight callbacks accept NPCActor objects, alongside queries for the nearest NPC,
 * reachability, and whether an NPC number can be gathered. Two plain events report gather
 * completion with a bool and entry into gather range.
 */
using System;
using net;
using UnityEngine;
using bralevan;

namespace CyteTia
{
    public interface IGatherSys
    {
        event Action<bool, NPCActor> m_OnGatherFinished;
        event Action<NPCActor> m_OnEnterGatherRange;

        bool isGathering { get; }
        bool isInteracting { get; }

        void ReqGather();
        void CancelGather();

        void OnGatherNpcInsight(NPCActor actor);
        void OnGatherNpcOutSight(NPCActor actor);
        NPCActor GetNearestNpcActor();

        NPCActor GetNearestGatherableNpcActor();
        bool CanReach(NPCActor actor);
        bool CanGatherNpc(uint npcNO);
       
    }
}
