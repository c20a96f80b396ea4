/*
 * Unity asset holding an array of bundle records, each with a type, name, MD5 string and size.
 */
namespace CyteTia
{
    using UnityEngine;

    [System.Serializable]
    public class SerializableBundleInfo : ScriptableObject
    {
        [System.Serializable]
        public struct BundleInfo
        {
            public BundleType BundleType;
            public string BundleName;
            public string MD5;
            public long BundleSize;
        }

        [System.Serializable]
        public enum BundleType
        {
            COMM_BUNDLE,
            SCENE_BUNDLE,
            DATABASE_BUNDLE,
            DYNAMICMASK_BUNDLE,
            DYNAMICDATA_BUNDLE
        }

        public BundleInfo[] BundleInfos;
    }
}
