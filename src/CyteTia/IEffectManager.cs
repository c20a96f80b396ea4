/*
 * Declares the effect manager. Resources are prefetched by prefab path or by effect ID, optionally
 * per LOD. Instances are then created bound to a GameObject, loaded either synchronously or with a
 * loaded callback, and later destroyed individually or cleared. Clear takes a flag that decides
 * whether resources marked for manual unload are cleared too.
 */
using UnityEngine;
using System.Collections.Generic;

namespace CyteTia
{
    public interface IEffectManager
    {
        void PrefetchEffectResource(string effectPrefabPath, bool bManuallyUnload, bool bSyncLoad);
        void PrefetchEffectResource(int nEffectID, bool bManuallyUnload, bool bSyncLoad);
        void PrefetchEffectLODResource(int nEffectID, int nLOD, bool bManuallyUnload, bool bSyncLoad);
        bool IsResourceLoaded(string effectPrefabPath);
        bool IsEffectLODResourceLoaded(int nEffectID, int nLOD);
        void SetResourceManuallyUnload(string effectPrefabPath, bool bIsManuallyUnload);

        /// <summary>
        /// The EffectDesc overloads return one EffectObject and default bSyncLoad to true. The
        /// ID-and-LOD overloads return a List&lt;EffectObject&gt;: the first defaults bSyncLoad to
        /// false, and the second makes it a required argument.
        /// </summary>
        EffectObject CreateEffect(EffectDesc effectDesc, GameObject bindGameObject = null, bool bSyncLoad = true, EffectInstanceCallback loadedCallback = null);
        EffectObject CreateEffect(EffectDesc effectDesc, GameObject bindGameObject, Vector3 translation, Quaternion rotation, float fScale = 1f, bool bSyncLoad = true, EffectInstanceCallback loadedCallback = null);

        List<EffectObject> CreateEffect(int nEffectID, int nLOD, bool bAutoPlay, GameObject bindGameObject, bool bSyncLoad = false, EffectInstanceCallback loadedCallback = null, bool bIgnoreBindPos = false);
        List<EffectObject> CreateEffect(int nEffectID, int nLOD, bool bAutoPlay, GameObject bindGameObject, Vector3 translation, Quaternion rotation, float fScale, bool bSyncLoad, EffectInstanceCallback loadedCallback = null, bool bIgnoreBindPos = false);
        void DestroyEffect(EffectObject effectObject);
        void Clear(bool bClearManuallyUnloadResources);
        void DisableAllEffects(bool bDisableEffects);
        /// <summary>
        /// Resources and instances are counted separately.
        /// </summary>
        int GetEffectResourceCount();
        int GetEffectInstanceCount();
    }
}
