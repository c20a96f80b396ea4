using System.Collections.Generic;
using UnityEngine;

namespace CyteTia
{
    /// <summary>
    /// Counts, per asset, the live objects that use it: game objects report their meshes,
    /// materials and textures when they are instantiated and destroyed, code that swaps an asset
    /// reports the load and unload. UnloadTypedAssets frees the assets of one kind nothing uses.
    /// </summary>
    public class UnloadableAssetsManager
    {
        /// <summary>
        /// Created on first use. The constructor is private, so all callers share this one set of
        /// counts.
        /// </summary>
        private static UnloadableAssetsManager ms_Instance;

        public static UnloadableAssetsManager Instance
        {
            get
            {
                if (ms_Instance == null)
                {
                    ms_Instance = new UnloadableAssetsManager();
                }
                return ms_Instance;
            }
        }

        /// <summary>
        /// Whether pooled and created objects report their assets through reference callbacks.
        /// </summary>
        public bool UnloadAssetConfig = false;

        /// <summary>
        /// One count table per UnloadableAssetType, indexed by the enum value. Max is the count of
        /// types, not a slot.
        /// </summary>
        private readonly Dictionary<Object, int>[] m_RefCounts;

        private UnloadableAssetsManager()
        {
            m_RefCounts = new Dictionary<Object, int>[(int)UnloadableAssetType.Max];
            for (int i = 0; i < m_RefCounts.Length; i++)
            {
                m_RefCounts[i] = new Dictionary<Object, int>();
            }
        }

        /// <summary>
        /// Pair every load with one unload of the same asset and type. If the count never returns
        /// to zero, the asset is never freed.
        /// </summary>
        public void OnAssetsLoad(Object asset, UnloadableAssetType type)
        {
            AddRef(asset, type, 1);
        }

        public void OnAssetsUnload(Object asset, UnloadableAssetType type)
        {
            AddRef(asset, type, -1);
        }

        public void OnGameObjectInstantiate(GameObject go, UnloadableComponentType[] types, bool bIncludeChildren = false)
        {
            CountGameObject(go, types, bIncludeChildren, 1);
        }

        /// <summary>
        /// Must see the same shared meshes and materials that were counted at instantiate. If one
        /// was swapped in between, the old asset keeps a count and the new one goes negative.
        /// </summary>
        public void OnGameObjectDestroy(GameObject go, UnloadableComponentType[] types, bool bIncludeChildren = false)
        {
            CountGameObject(go, types, bIncludeChildren, -1);
        }

        /// <summary>
        /// Unloads every asset of the kind (an UnloadableAssetType value) that no object uses.
        /// </summary>
        public void UnloadTypedAssets(int iAssetType)
        {
            // An out-of-range type does nothing.
            if (iAssetType < 0 || iAssetType >= m_RefCounts.Length)
            {
                return;
            }
            // Keys are collected first because removing entries while enumerating a Dictionary
            // throws.
            List<Object> unused = new List<Object>();
            foreach (KeyValuePair<Object, int> pair in m_RefCounts[iAssetType])
            {
                // Negative counts are unloaded too, the same as zero.
                if (pair.Value <= 0)
                {
                    unused.Add(pair.Key);
                }
            }
            for (int i = 0; i < unused.Count; i++)
            {
                m_RefCounts[iAssetType].Remove(unused[i]);
                // Unity's == treats a destroyed object as null. Such an entry is dropped from the
                // table but not unloaded.
                if (unused[i] != null)
                {
                    Resources.UnloadAsset(unused[i]);
                }
            }
        }

        private void AddRef(Object asset, UnloadableAssetType type, int delta)
        {
            if (asset == null)
            {
                return;
            }
            // The type must be below Max, or the index is out of range.
            Dictionary<Object, int> counts = m_RefCounts[(int)type];
            int count;
            // An asset not seen yet starts at 0, so an unload that comes before any load stores
            // -1.
            counts.TryGetValue(asset, out count);
            counts[asset] = count + delta;
        }

        private void CountGameObject(GameObject go, UnloadableComponentType[] types, bool bIncludeChildren, int delta)
        {
            if (go == null || types == null)
            {
                return;
            }
            for (int i = 0; i < types.Length; i++)
            {
                switch (types[i])
                {
                    case UnloadableComponentType.MeshFilter:
                        foreach (MeshFilter filter in Components<MeshFilter>(go, bIncludeChildren))
                        {
                            AddRef(filter.sharedMesh, UnloadableAssetType.Mesh, delta);
                        }
                        break;
                    case UnloadableComponentType.MeshRenderer:
                        foreach (MeshRenderer renderer in Components<MeshRenderer>(go, bIncludeChildren))
                        {
                            CountMaterials(renderer.sharedMaterials, delta);
                        }
                        break;
                    case UnloadableComponentType.SkinnedMeshRenderer:
                        foreach (SkinnedMeshRenderer renderer in Components<SkinnedMeshRenderer>(go, bIncludeChildren))
                        {
                            AddRef(renderer.sharedMesh, UnloadableAssetType.Mesh, delta);
                            CountMaterials(renderer.sharedMaterials, delta);
                        }
                        break;
                }
            }
        }

        private void CountMaterials(Material[] materials, int delta)
        {
            for (int i = 0; materials != null && i < materials.Length; i++)
            {
                if (materials[i] != null)
                {
                    AddRef(materials[i], UnloadableAssetType.Material, delta);
                    // The texture is counted once per material slot. A material used in two slots
                    // counts twice, and destroy removes both.
                    AddRef(materials[i].mainTexture, UnloadableAssetType.Texture, delta);
                }
            }
        }

        private static T[] Components<T>(GameObject go, bool bIncludeChildren) where T : Component
        {
            // The true argument makes inactive children count too.
            return bIncludeChildren ? go.GetComponentsInChildren<T>(true) : go.GetComponents<T>();
        }
    }
}
