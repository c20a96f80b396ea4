/*
 * Serializable settings for graphics quality, covering actor management radii, scene load and LOD
 * radii, pool sizes and limits on actors and effects. The parameterless constructor fills in fixed
 * defaults, and the second constructor assigns every field from its arguments.
 */
using System;

namespace CyteTia
{
    /// <summary>
    /// Three distances for managing an actor; both default ranges set them in falling order:
    /// prepare, then instantiate, then visible.
    /// </summary>
    [Serializable]
    public struct ActorManagementRange
    {
        public float m_fPrepareRadius;
        public float m_fInstantiateRadius;
        public float m_fVisibleRadius;

        public ActorManagementRange(float fPrepareRadius, float fInstantiateRadius, float fVisibleRadius)
        {
            m_fPrepareRadius = fPrepareRadius;
            m_fInstantiateRadius = fInstantiateRadius;
            m_fVisibleRadius = fVisibleRadius;
        }
    }

    /// <summary>
    /// Plain public fields, so serialized data or callers can change any value after construction
    /// without checks.
    /// </summary>
    [Serializable]
    public class GraphicQualitySettings
    {
        // Actor aoi range
        public ActorManagementRange m_PlayerActorRange;
        public ActorManagementRange m_NPCActorRange;

        // 是否隐藏初始化好的友方角色
        public bool m_bHideAlliedActors;
        // The max count of visible npc actors in the scene
        public int m_nMaxVisibleActorCount;

        // The max count of non-simplified NPC actors in the scene
        public int m_nMaxNonSimplifiedActorCount;

        // Scene load range
        public int m_nSceneMaxVisibleRadius;
        public int m_nScenePreLoadRadius;
        public int m_nSceneLOD0VisibleRadius;
        public int m_nSceneLOD2VisibleRadius;
        public int m_nSceneLOD1VisibleRadius;
        public int m_nSceneDynamicVisibleRadius;

        // Pool size of actors, effects and gameobject
        public int m_nActorPoolSize;
        public int m_nEffectPoolSize;
        public int m_nGameObjPoolSize;

        // The max count of simplified effect actors in the scene
        public int m_nMaxNonHeroEffectCount;

        // The LOD of hero effect actors
        public int m_nHeroEffectLOD;

        // Scene actor LowFrequency
        public float m_SceneActorLowFrequency;

        public float m_SceneCameraFarPlane;

		public GraphicQualitySettings()
        {
            // Players get wider distances (35/30/25) than NPCs (20 to 15 units less at the low
            // end).
            m_PlayerActorRange = new ActorManagementRange(35.0f, 30.0f, 25.0f);
            m_NPCActorRange = new ActorManagementRange(25.0f, 20.0f, 15.0f);

            m_bHideAlliedActors = true;
            m_nMaxVisibleActorCount = 15;
            // A default of zero for this limit, and for m_nMaxNonHeroEffectCount below.
            m_nMaxNonSimplifiedActorCount = 0;

            m_nSceneMaxVisibleRadius = 2;
            m_nScenePreLoadRadius = 3;
            m_nSceneLOD0VisibleRadius = 2;
            // The defaults set the LOD1, LOD2 and dynamic radii to -1, unlike the positive scene
            // radii above.
            m_nSceneLOD1VisibleRadius = -1;
            m_nSceneLOD2VisibleRadius = -1;
            m_nSceneDynamicVisibleRadius = -1;

            m_nActorPoolSize = 35;
            m_nEffectPoolSize = 15;
            m_nGameObjPoolSize = 35;

            m_nMaxNonHeroEffectCount = 0;
            m_nHeroEffectLOD = 1;
            m_SceneActorLowFrequency = 0.5f;
            m_SceneCameraFarPlane = 100.0f;
        }

        /// <summary>
        /// The parameters list LOD1 before LOD2, which is the reverse of the field order, so
        /// positional callers must follow this signature; bHideFriendActors is stored in
        /// m_bHideAlliedActors.
        /// </summary>
        public GraphicQualitySettings(ActorManagementRange playerActorRange, ActorManagementRange NPCActorRange, 
            bool bHideFriendActors, int nMaxVisibleActorCount, int nMaxNonSimplifiedActorCount, 
            int nSceneMaxVisibleRadius, int nScenePreloadRadius, int nSceneLOD0VisibleRadius, int nSceneLOD1VisibleRadius, 
            int nSceneLOD2VisibleRadius, int nSceneDynamicVisibleRadius, 
            int nActorPoolSize, int nEffectPoolSize, int nGameObjPoolSize, int nMaxNonHeroEffectCount, int nHeroEffectLOD, 
            float fActorLowFrequency, float fSceneCameraFarPlane)
        {
            m_PlayerActorRange = playerActorRange;
            m_NPCActorRange = NPCActorRange;
            m_bHideAlliedActors = bHideFriendActors;
            m_nMaxVisibleActorCount = nMaxVisibleActorCount;
            m_nMaxNonSimplifiedActorCount = nMaxNonSimplifiedActorCount;

            m_nSceneMaxVisibleRadius = nSceneMaxVisibleRadius;
            m_nScenePreLoadRadius = nScenePreloadRadius;
            m_nSceneLOD0VisibleRadius = nSceneLOD0VisibleRadius;
            m_nSceneLOD1VisibleRadius = nSceneLOD1VisibleRadius;
            m_nSceneLOD2VisibleRadius = nSceneLOD2VisibleRadius;
            m_nSceneDynamicVisibleRadius = nSceneDynamicVisibleRadius;
            
            m_nActorPoolSize = nActorPoolSize;
            m_nEffectPoolSize = nEffectPoolSize;
            m_nGameObjPoolSize = nGameObjPoolSize;

            m_nMaxNonHeroEffectCount = nMaxNonHeroEffectCount;
            m_nHeroEffectLOD = nHeroEffectLOD;
            m_SceneActorLowFrequency = fActorLowFrequency;
            m_SceneCameraFarPlane = fSceneCameraFarPlane;
        }
    }
}
