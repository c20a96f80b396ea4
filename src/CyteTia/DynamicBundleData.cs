/*
 * Plain record pairing a scene bin type, a data name and a preload flag.
 */
using UnityEngine;


using net;

namespace CyteTia
{
    public class DynamicBundleData
    {
        public eSceneBinType m_type;
        public string m_dataName;
        public bool m_bPreload;
    }
}
