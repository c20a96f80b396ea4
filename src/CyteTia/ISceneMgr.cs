/*
 * Declares the scene manager. It covers the current scene ID and file names, map change callbacks,
 * the scene camera, LOD, teleporters, scene country ID, area and layer queries, dynamic object
 * radii and preloading, far clip plane, sound areas and background music. Map changes arrive in
 * three forms: same-map transition, begin and end. Each receives the previous and new game state
 * and the previous and current scene IDs.
 */
using pelnelix;
using UnityEngine;
using net;

namespace CyteTia
{
    public interface ISceneMgr
    {
        int GetCurrentSceneID();
        void SetCurrentSceneID(int sceneID);

        string GetSceneNameByMapID(int iMapID);
        string GetSceneFileNameByMapID(int iMapID);
        string GetCurrentSceneFileName();

        void OnSameMapTransition(ENMGameState preState, ENMGameState state, int preScene, int curScene);
        void OnBeginMapChange(ENMGameState preState, ENMGameState state, int preScene, int curScene);
        void OnEndMapChange(ENMGameState preState, ENMGameState state, int preScene, int curScene);

        Camera GetSceneCamera();
        GameObject GetSceneCameraGO();
        /// <summary>
        /// Exposes a read-write UnityEngine.WWW instance.
        /// </summary>
        WWW SceneWWW {get;set;}
        ThirdPersonFreeCamera GetThirdPersonFreeCamera();

        void SetLOD(eSceneLOD eLOD);
        eSceneLOD GetLOD();

        SceneTeleporterManager GetSceneTeleporterManager();

        void SetSceneCountryID(int id);
        int GetSceneCountryID();

        void DisableLightmaps();

        /// <summary>
        /// GetPosLayer maps a world position to an int layer, which is the type IsActiveArea and
        /// IsDynamicSafeAreaLayer take.
        /// </summary>
        int GetPosLayer(Vector3 pos);
        int GetAreaMask();
        bool IsActiveArea(int layer);
        bool IsDynamicSafeAreaLayer(int layer);

        void ClearData();

        float GetPreLoadPercentage();

        /// <summary>
        /// Six int radii are set together: max, preload, three LOD levels and dynamic.
        /// </summary>
        void SetDynamicObjectVisibleRadius(int iMaxRadius, int iPreloadRadius, int iLOD0Radius, int iLOD1Radius, int iLOD2Radius, int iDynamicRadius);

        /// <summary>
        /// Only the start call takes the loading-panel flag. The end call takes no arguments.
        /// </summary>
        void StartPreViewSceneThroughLoadingPanel(bool bHasLoadingPanel);
        void EndPreViewSceneThroughLoadingPanel();

        void SetFarClipPlane(float farClipPlane);
        float GetFarClipPlane();

        void ReleaseUnusedSceneObjects();

        int GetSoundAreaValue(Vector3 pos);

        /// <summary>
        /// PreloadScene takes the same six radii as optional arguments, each defaulting to -1. The
        /// position, bMoveToPos and Async are required.
        /// </summary>
        void PreloadScene(Vector3 pos, bool bMoveToPos, bool Async, int iMaxRadius = -1, int iPreLoadRadius = -1, int iLOD0Radius = -1,
                int iLOD1Radius = -1, int iLOD2Radius = -1, int iDynamicRadius = -1);

        void SetDynamicSceneUpdatePause(bool bPause);

        void ExceptionExcute();

        bool HasDynamicSceneData();

        void ResetDynamicSceneDataFlag();

        void PlayCurSceneBGMusic();
    }
}
