/*
 * Requests teleports home, to a scene or to a map point, and reports scene level limits, the
 * transfer item and its cooldown.
 */
using System;
using UnityEngine;
using bralevan;

namespace CyteTia
{
    interface IWorldMapSys
    {
        void ReqGoHome();
        void ReqTransToScene(int mapId);
        void ReqTransTo(int mapId, int x, int z, int iRadius = 0);
        /// <summary>
        /// Takes no destination; PushTmpDstInfo is the member here that hands one over.
        /// </summary>
        void ReqTransToCurDst();
        int GetSceneRequestlevel(int mapId);
        int GetSceneRecmLowerLevel(int mapId);
        int GetSceneRecmUpperLevel(int mapId);
        UInt64 GetTransItemID();
        int GetTransItemNum();
        float GetTransCDNormalized();
        bool IsOfficial();
        bool IsZhongLiQuTransfer();
        bool CanTrans(PathPoint destination = null);
        void PushTmpDstInfo(PathPoint destination);
    }
}
