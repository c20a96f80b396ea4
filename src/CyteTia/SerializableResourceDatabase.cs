/*
 * Unity asset holding three lookup tables: asset path to bundle, scene name to bundle, and bundle
 * to the bundles it depends on.
 */
namespace CyteTia
{
    using UnityEngine;

    [System.Serializable]
    public class SerializableResourceDatabase : ScriptableObject
    {
        [System.Serializable]
        public struct BundleDependency
        {
            public string BundleName;
            /// <summary>
            /// Names of the bundles this bundle depends on.
            /// </summary>
            public string[] DependentBundleNames;
        }

        [System.Serializable]
        public struct AssetToBundle
        {
            public string AssetPath;
            public string BundleName;
        }

        [System.Serializable]
        public struct SceneToBundle
        {
            public string SceneName;
            public string BundleName;
        }

        public AssetToBundle[] AssetsToBundles;
        public SceneToBundle[] ScenesToBundles;
        public BundleDependency[] BundleDependencies;
    }
}
