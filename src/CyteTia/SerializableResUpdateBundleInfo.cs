/*
 * Unity asset holding an app version string, a resource version string and an array of bundle
 * names with sizes.
 */
namespace CyteTia
{
    using UnityEngine;

    [System.Serializable]
    public class SerializableResUpdateBundleInfo : ScriptableObject
    {
        [System.Serializable]
        public struct ResUpdateBundleInfo
        {
            public string BundleName;
            public long BundleSize;
        }

        public string BundleAppVer;
        public string BundleResVer;
        public ResUpdateBundleInfo[] BundleInfos;
    }
}
