/*
 * Plain record pairing a scene bin type with a path string.
 */
using UnityEngine;
using CyteTia.LuaInterface;





namespace CyteTia
{
    public class LoadBinData
    {
        public eSceneBinType m_type;
        public string m_path;
    }
}
