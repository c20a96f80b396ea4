using System;
using System.Collections.Generic;
using UnityEngine;
using CyteTia.Framework;
using tsf4g_tdr_csharp;

namespace CyteTia
{
    /// <summary>
    /// Loads, pools, plays and removes effects. Effects are made from a prefab path (EffectDesc) or
    /// from an effect id and LOD through the effect resource table, where one id and LOD can name
    /// several prefabs. Instances come from an InstancePool, so destroyed effects are hidden and
    /// reused. An effect that is not manually destroyed is removed once it has played to its end.
    /// </summary>
    public class EffectManager : Singleton<EffectManager>, IInitializeable, ILateUpdateable, IEffectManager
    {
        /// <summary>
        /// Read once in Initialize. Lookups by effect id find nothing until its load callback has
        /// filled the table.
        /// </summary>
        private const string EFFECT_RESOURCE_TABLE = "BinFile/effect/c_effect_resource.bin";

        /// <summary>
        /// Raised by UpdateEffectLOD when the hero effect LOD or the non-hero effect budget changes.
        /// </summary>
        public static FastEvent<Action> m_OnEffectQualityChanged = new FastEvent<Action>();
        /// <summary>
        /// GetActorEffectLOD compares this to the budget. This class never raises it; it only
        /// resets it to zero, in Clear and UnInitialize.
        /// </summary>
        public static int m_nCurrentNonHeroEffectCount = 0;
        /// <summary>
        /// Hides every non-hero effect whatever the budget. A forced actor LOD still wins, and hero
        /// effects are unaffected.
        /// </summary>
        public static bool bForceHideNonHeroEffect = false;
        private static int m_nHeroEffectLOD = 0;
        /// <summary>
        /// Zero until UpdateEffectLOD reads a quality setting. With a budget of 0, every non-hero
        /// actor without a forced LOD gets -1.
        /// </summary>
        private static int m_nMaxNonHeroEffectCount = 0;

        /// <summary>
        /// Carries the placement arguments through the pool callback, which may run after
        /// CreateEffect has returned.
        /// </summary>
        private class CreateParam
        {
            public EffectDesc m_Desc;
            public GameObject m_BindGameObject;
            public Vector3 m_Translation;
            public Quaternion m_Rotation;
            public float m_fScale;
            public EffectInstanceCallback m_Callback;
        }

        private eServiceState m_eServiceState;
        public uint uiServiceLevel { get; set; }

        private InstancePool<EffectObject> m_EffectPool = new InstancePool<EffectObject>();
        private List<EffectObject> m_ActiveEffects = new List<EffectObject>();
        /// <summary>
        /// Effects seen playing at least once. This lets LateUpdate tell a finished effect from one
        /// that has not started yet.
        /// </summary>
        private HashSet<EffectObject> m_PlayedEffects = new HashSet<EffectObject>();
        /// <summary>
        /// One list per effect id, holding every LOD and prefab row in table order.
        /// </summary>
        private Dictionary<int, List<bralevan.EffectResource>> m_dicEffectResource = new Dictionary<int, List<bralevan.EffectResource>>();
        private bool m_bDisableEffects = false;

        #region IInitializeable
        public void Initialize()
        {
            // Stays 0 when no performance detector exists.
            int poolSize = 0;
            PerformanceDetector detector = Singleton<PerformanceDetector>.Instance;
            if (detector != null)
            {
                poolSize = detector.GetCurrentGraphicQualitySettings().m_nEffectPoolSize;
            }
            m_EffectPool.Initialize("Recycled Effects", poolSize, 30.0f, 1.0f, 30.0f);
            // Read the LOD and budget before any effect can be created.
            UpdateEffectLOD();
            BinFileLoader.LoadBinFileData<bralevan.EffectResource>(EFFECT_RESOURCE_TABLE, _OnEffectResourceLoaded);
            // Set once the table load is requested, whether or not its callback has run yet.
            m_eServiceState = eServiceState.Initialized;
        }

        public void UnInitialize()
        {
            // Marked shut down before effects are destroyed.
            m_eServiceState = eServiceState.Shutdown;
            // Goes backwards because DestroyEffect removes entries from this list; going forward
            // would skip some.
            for (int i = m_ActiveEffects.Count - 1; i >= 0; --i)
            {
                DestroyEffect(m_ActiveEffects[i]);
            }
            // Effects are destroyed first so every instance goes back to the pool before it is
            // released.
            m_EffectPool.Release();
            m_nCurrentNonHeroEffectCount = 0;
        }

        public eServiceState GetServiceState()
        {
            return m_eServiceState;
        }
        #endregion

        private void _OnEffectResourceLoaded(List<tsf4g_csharp_interface> listLoadedBinData, BinStringTable binStringTable, string error)
        {
            // On error the previously loaded table is kept as it was.
            if (error != null)
            {
                Debug.Error(error);
                return;
            }
            // A reload replaces the table rather than adding to it.
            m_dicEffectResource.Clear();
            for (int i = 0; i < listLoadedBinData.Count; ++i)
            {
                bralevan.EffectResource res = listLoadedBinData[i] as bralevan.EffectResource;
                if (res == null)
                {
                    continue;
                }
                List<bralevan.EffectResource> list;
                if (!m_dicEffectResource.TryGetValue(res.EffectID, out list))
                {
                    list = new List<bralevan.EffectResource>();
                    m_dicEffectResource.Add(res.EffectID, list);
                }
                // Several rows with the same id, whether for different LODs or several prefabs,
                // all end up in one list.
                list.Add(res);
            }
        }

        #region LOD
        /// <summary>
        /// Reads the hero effect LOD and the non-hero effect budget from the current graphic
        /// quality and tells the listeners.
        /// </summary>
        public static void UpdateEffectLOD()
        {
            PerformanceDetector detector = Singleton<PerformanceDetector>.Instance;
            if (detector != null)
            {
                GraphicQualitySettings settings = detector.GetCurrentGraphicQualitySettings();
                m_nHeroEffectLOD = settings.m_nHeroEffectLOD;
                m_nMaxNonHeroEffectCount = settings.m_nMaxNonHeroEffectCount;
            }
            // Raised even without a detector, in which case the old values are kept.
            m_OnEffectQualityChanged.Invoke();
        }

        /// <summary>
        /// The LOD of the effects an actor shows, or -1 when it shows none: the hero's effects use
        /// the hero effect LOD; other actors' effects are hidden when forced off or when the
        /// non-hero effect budget is used up.
        /// </summary>
        public static int GetActorEffectLOD(SceneActor actor, bool bIsHero)
        {
            if (actor != null && actor.ForceEffectLOD >= 0)
            {
                return actor.ForceEffectLOD;
            }
            if (bIsHero)
            {
                return m_nHeroEffectLOD;
            }
            if (bForceHideNonHeroEffect || m_nCurrentNonHeroEffectCount >= m_nMaxNonHeroEffectCount)
            {
                return -1;
            }
            return m_nHeroEffectLOD;
        }

        public static int GetActorEffectLOD(SceneActor actor, SceneActor hero = null)
        {
            // A null actor counts as non-hero. An actor counts as the hero when it is flagged so
            // or is the given hero.
            return GetActorEffectLOD(actor, actor != null && (actor.m_bIsHero || actor == hero));
        }
        #endregion

        #region resources
        private List<bralevan.EffectResource> _GetEffectResources(int nEffectID, int nLOD)
        {
            // A new list each call, so callers may keep or change it. An unknown id gives an empty
            // list.
            List<bralevan.EffectResource> result = new List<bralevan.EffectResource>();
            List<bralevan.EffectResource> list;
            if (m_dicEffectResource.TryGetValue(nEffectID, out list))
            {
                for (int i = 0; i < list.Count; ++i)
                {
                    // A negative LOD takes every row. For example, with rows for LOD 0 and 1, -1
                    // returns both and 1 returns one.
                    if (nLOD < 0 || list[i].LOD == nLOD)
                    {
                        result.Add(list[i]);
                    }
                }
            }
            return result;
        }

        private static string _GetPrefabPath(bralevan.EffectResource res)
        {
            // The table stores prefab paths as UTF-8 bytes.
            return StringUtility.UTF8BytesToString(ref res.PrefabPath);
        }

        public void PrefetchEffectResource(string effectPrefabPath, bool bManuallyUnload, bool bSyncLoad)
        {
            m_EffectPool.PrefetchResource(effectPrefabPath, bManuallyUnload, bSyncLoad, null, null);
        }

        public void PrefetchEffectResource(int nEffectID, bool bManuallyUnload, bool bSyncLoad)
        {
            // -1 selects the prefabs of every LOD.
            PrefetchEffectLODResource(nEffectID, -1, bManuallyUnload, bSyncLoad);
        }

        public void PrefetchEffectLODResource(int nEffectID, int nLOD, bool bManuallyUnload, bool bSyncLoad)
        {
            List<bralevan.EffectResource> list = _GetEffectResources(nEffectID, nLOD);
            for (int i = 0; i < list.Count; ++i)
            {
                PrefetchEffectResource(_GetPrefabPath(list[i]), bManuallyUnload, bSyncLoad);
            }
        }

        public bool IsResourceLoaded(string effectPrefabPath)
        {
            // Tries the path as given and with ".prefab" appended, e.g. "fx/hit" and
            // "fx/hit.prefab".
            return m_EffectPool.IsResourceLoaded(effectPrefabPath) || m_EffectPool.IsResourceLoaded(effectPrefabPath + ".prefab");
        }

        public bool IsEffectLODResourceLoaded(int nEffectID, int nLOD)
        {
            List<bralevan.EffectResource> list = _GetEffectResources(nEffectID, nLOD);
            for (int i = 0; i < list.Count; ++i)
            {
                if (!IsResourceLoaded(_GetPrefabPath(list[i])))
                {
                    return false;
                }
            }
            // Also true when no rows match, including before the table has loaded.
            return true;
        }

        public void SetResourceManuallyUnload(string effectPrefabPath, bool bIsManuallyUnload)
        {
            m_EffectPool.SetResourceManuallyUnload(effectPrefabPath, bIsManuallyUnload);
        }

        public int GetEffectResourceCount()
        {
            return m_EffectPool.GetResourceCount();
        }

        public int GetEffectInstanceCount()
        {
            return m_EffectPool.GetInstanceCount();
        }
        #endregion

        #region create and destroy
        public EffectObject CreateEffect(EffectDesc effectDesc, GameObject bindGameObject = null, bool bSyncLoad = true, EffectInstanceCallback loadedCallback = null)
        {
            return CreateEffect(effectDesc, bindGameObject, Vector3.zero, Quaternion.identity, 1.0f, bSyncLoad, loadedCallback);
        }

        public EffectObject CreateEffect(EffectDesc effectDesc, GameObject bindGameObject, Vector3 translation, Quaternion rotation, float fScale = 1f, bool bSyncLoad = true, EffectInstanceCallback loadedCallback = null)
        {
            // A null desc or an empty path logs an error and yields null; the id-based overload
            // drops such nulls.
            if (effectDesc == null || string.IsNullOrEmpty(effectDesc.m_EffectPrefabPath))
            {
                Debug.Error("Can't create an effect without a prefab path.");
                return null;
            }
            CreateParam param = new CreateParam();
            param.m_Desc = effectDesc;
            param.m_BindGameObject = bindGameObject;
            param.m_Translation = translation;
            param.m_Rotation = rotation;
            param.m_fScale = fScale;
            param.m_Callback = loadedCallback;
            EffectObject effectObject = m_EffectPool.CreateInstance(effectDesc.m_EffectPrefabPath, _OnEffectInstantiated, _OnEffectReused, param, bSyncLoad);
            // Set here and in _SetupEffect, so the desc is right whichever of the two runs last.
            // LateUpdate skips effects with no desc.
            effectObject.m_Desc = effectDesc;
            // An instance that has already failed comes back destroyed and is not tracked.
            if (effectObject.m_eState != InstanceObject.State.Destroyed)
            {
                m_ActiveEffects.Add(effectObject);
            }
            return effectObject;
        }

        public List<EffectObject> CreateEffect(int nEffectID, int nLOD, bool bAutoPlay, GameObject bindGameObject, bool bSyncLoad = false, EffectInstanceCallback loadedCallback = null, bool bIgnoreBindPos = false)
        {
            return CreateEffect(nEffectID, nLOD, bAutoPlay, bindGameObject, Vector3.zero, Quaternion.identity, 1.0f, bSyncLoad, loadedCallback, bIgnoreBindPos);
        }

        public List<EffectObject> CreateEffect(int nEffectID, int nLOD, bool bAutoPlay, GameObject bindGameObject, Vector3 translation, Quaternion rotation, float fScale, bool bSyncLoad, EffectInstanceCallback loadedCallback = null, bool bIgnoreBindPos = false)
        {
            List<EffectObject> result = new List<EffectObject>();
            List<bralevan.EffectResource> list = _GetEffectResources(nEffectID, nLOD);
            for (int i = 0; i < list.Count; ++i)
            {
                bralevan.EffectResource res = list[i];
                EffectDesc desc = new EffectDesc();
                desc.m_EffectPrefabPath = _GetPrefabPath(res);
                // bIgnoreBindPos binds to the root dummy instead of the table's bind position.
                desc.m_eBindPos = bIgnoreBindPos ? eDummyPoint.DM_ROOT : (eDummyPoint)res.BindPos;
                // The table stores flags as numbers; any nonzero value means true.
                desc.m_bInWorldSpace = res.InWorldSpace != 0;
                desc.m_bManuallyDestroy = res.ManuallyDestroy != 0;
                desc.m_bAutoPlay = bAutoPlay;
                // Each row becomes its own effect with the same placement, so two rows for one id
                // and LOD give two objects.
                EffectObject effectObject = CreateEffect(desc, bindGameObject, translation, rotation, fScale, bSyncLoad, loadedCallback);
                if (effectObject != null)
                {
                    result.Add(effectObject);
                }
            }
            return result;
        }

        /// <summary>
        /// Handles both fresh and reused instances, on success and on failure.
        /// </summary>
        private void _OnEffectInstantiated(InstanceObject instanceObject, string error, string resourcePath, object param)
        {
            EffectObject effectObject = instanceObject as EffectObject;
            CreateParam createParam = param as CreateParam;
            if (error == null && effectObject != null && createParam != null)
            {
                _SetupEffect(effectObject, createParam);
            }
            else
            {
                Debug.Error("Failed to create the effect '{0}': {1}", resourcePath, error);
                // A failed effect leaves the active list so LateUpdate no longer tracks it.
                m_ActiveEffects.Remove(effectObject);
            }
            if (createParam != null && createParam.m_Callback != null)
            {
                // The callback runs on failure too, with the error, and its last argument is
                // always null.
                createParam.m_Callback(effectObject, error, resourcePath, null);
            }
        }

        private void _OnEffectReused(InstanceObject instanceObject, string error, string resourcePath, object param)
        {
            // Reuse is handled like a fresh creation, so placement and auto play are redone each
            // time.
            _OnEffectInstantiated(instanceObject, error, resourcePath, param);
        }

        /// <summary>
        /// Places the instance at the bind point (the dummy object of the bound actor, or the bound
        /// object itself): parented to it, or only moved there when it lives in world space.
        /// </summary>
        private void _SetupEffect(EffectObject effectObject, CreateParam param)
        {
            effectObject.m_Desc = param.m_Desc;
            Transform trans = effectObject.m_GameObject.transform;
            GameObject bindObject = param.m_BindGameObject;
            if (bindObject != null)
            {
                PlayerPort port = bindObject.GetComponent<PlayerPort>();
                // With no PlayerPort or no dummy object for the bind position, the bound object
                // itself is used.
                GameObject dummyObject = port != null ? port.GetDummyObject(param.m_Desc.m_eBindPos) : null;
                if (dummyObject != null)
                {
                    bindObject = dummyObject;
                }
            }
            // World-space effects are not parented, so they follow the bind point only at
            // creation.
            if (bindObject != null && !param.m_Desc.m_bInWorldSpace)
            {
                trans.parent = bindObject.transform;
                trans.localPosition = param.m_Translation;
                trans.localRotation = param.m_Rotation;
                trans.localScale = Vector3.one * param.m_fScale;
            }
            else
            {
                trans.parent = null;
                Transform bindTrans = bindObject != null ? bindObject.transform : null;
                // The offset is not rotated by the bind point. For example, a bind at (10,0,5)
                // plus a translation of (0,2,0) gives (10,2,5).
                trans.position = bindTrans != null ? bindTrans.position + param.m_Translation : param.m_Translation;
                trans.rotation = bindTrans != null ? bindTrans.rotation * param.m_Rotation : param.m_Rotation;
                // With no parent, the local scale is the world scale.
                trans.localScale = Vector3.one * param.m_fScale;
            }
            if (param.m_Desc.m_bAutoPlay)
            {
                effectObject.Play();
            }
            // An effect created while effects are disabled still gets Play called, then is hidden.
            if (m_bDisableEffects)
            {
                effectObject.m_GameObject.SetActive(false);
            }
        }

        public void DestroyEffect(EffectObject effectObject)
        {
            if (effectObject == null)
            {
                return;
            }
            // Dropped from both lists before the pool takes the instance back, so LateUpdate never
            // sees it again.
            m_ActiveEffects.Remove(effectObject);
            m_PlayedEffects.Remove(effectObject);
            m_EffectPool.DestroyInstance(effectObject);
        }

        /// <summary>
        /// Removes every effect in play and the pooled ones, then frees the unused resources; those
        /// marked for manual unload only when asked.
        /// </summary>
        public void Clear(bool bClearManuallyUnloadResources)
        {
            for (int i = m_ActiveEffects.Count - 1; i >= 0; --i)
            {
                DestroyEffect(m_ActiveEffects[i]);
            }
            // Destroyed effects no longer count toward the non-hero budget.
            m_nCurrentNonHeroEffectCount = 0;
            m_EffectPool.Clear(bClearManuallyUnloadResources);
        }

        public void DisableAllEffects(bool bDisableEffects)
        {
            m_bDisableEffects = bDisableEffects;
            // Only tracked effects are toggled here; ones created later are hidden in
            // _SetupEffect.
            for (int i = 0; i < m_ActiveEffects.Count; ++i)
            {
                EffectObject effectObject = m_ActiveEffects[i];
                if (effectObject.m_GameObject != null)
                {
                    effectObject.m_GameObject.SetActive(!bDisableEffects);
                }
            }
        }
        #endregion

        /// <summary>
        /// Removes the effects that are not manually destroyed once they have played to the end,
        /// then lets the pool drop old recycled instances and idle resources.
        /// </summary>
        public void LateUpdate()
        {
            // No effect is removed automatically while effects are disabled; the pool update below
            // still runs.
            if (!m_bDisableEffects)
            {
                // Goes backwards because DestroyEffect removes entries from this list.
                for (int i = m_ActiveEffects.Count - 1; i >= 0; --i)
                {
                    EffectObject effectObject = m_ActiveEffects[i];
                    // Skips effects still loading, effects without a desc, and manually destroyed
                    // ones.
                    if (effectObject.m_eState != InstanceObject.State.Instantiated || effectObject.m_Desc == null || effectObject.m_Desc.m_bManuallyDestroy)
                    {
                        continue;
                    }
                    // The game object was destroyed elsewhere, so only the bookkeeping is left to
                    // drop.
                    if (effectObject.m_GameObject == null)
                    {
                        DestroyEffect(effectObject);
                    }
                    else if (effectObject.IsPlaying())
                    {
                        m_PlayedEffects.Add(effectObject);
                    }
                    else if (m_PlayedEffects.Contains(effectObject))
                    {
                        DestroyEffect(effectObject);
                    }
                }
            }
            m_EffectPool.LateUpdate();
        }
    }
}
