/*
 * Loads a single binary table of base game settings into a dictionary keyed by integer key and
 * serves its values as int, float, string or the whole record. Initialize marks the service
 * Shutdown and starts the load; the load callback marks it Initialized and fills the dictionary
 * and string table. Each value type has two getters: one returns a bool and hands the value out
 * through an out parameter, while the other logs the failed key and returns 0, an empty string or
 * null. String values are stored as IDs and resolved through the string table kept from the load.
 */
using UnityEngine;
using System.Collections.Generic;
using bralevan;

namespace CyteTia
{
    using tsf4g_tdr_csharp = net;
    public class DataConfSys : Framework.Singleton<DataConfSys>,
        Framework.IInitializeable,
        IDataConfSys
    {
        #region private member variable

        private Framework.eServiceState m_State = Framework.eServiceState.Shutdown;

        private Dictionary<int, GameBaseDataConf> m_DicDataConf = new Dictionary<int, GameBaseDataConf>();

        /// <summary>
        /// Assigned only by a load that succeeds; both string getters resolve IDs through it, so
        /// they depend on that load having run.
        /// </summary>
        private BinStringTable m_BinStrTable;

        #endregion

        #region IInitailizeable interface

        public uint uiServiceLevel
        {
            get;
            set;
        }

        /// <summary>
        /// The state stays Shutdown until _OnBinBaseDataConfLoaded runs.
        /// </summary>
        public void Initialize()
        {
            m_State = Framework.eServiceState.Shutdown;

            BinFileLoader.LoadBinFileData<GameBaseDataConf>("BinFile/system/c_sys_basedataconf.bin", _OnBinBaseDataConfLoaded);
        }

        /// <summary>
        /// Only resets the state; entries loaded earlier stay in the dictionary.
        /// </summary>
        public void UnInitialize()
        {
            m_State = Framework.eServiceState.Shutdown;
        }

        #endregion

        #region IState interface

        public Framework.eServiceState GetServiceState()
        {
            return m_State;
        }

        #endregion

        #region public member function

        /// <summary>
        /// Returns false with data = 0 when the key is absent or its entry is null; the other
        /// try-style getters follow the same pattern with their own defaults.
        /// </summary>
        public bool GetIntData(int key, out int data)
        {
            GameBaseDataConf outData = null;

            data = 0;
            if(m_DicDataConf.TryGetValue(key,out outData) == false)
            {
                return false;
            }

            if(outData == null)
            {
                return false;
            }

            data = outData.intValue;

            return true;
        }


        public bool GetFloatData(int key, out float data)
        {
            GameBaseDataConf outData = null;

            data = 0;
            if (m_DicDataConf.TryGetValue(key, out outData) == false)
            {
                return false;
            }

            if (outData == null)
            {
                return false;
            }

            data = outData.floatValue;

            return true;
        }

        public bool GetStringData(int key, out string data)
        {
            GameBaseDataConf outData = null;

            data = string.Empty;

            if (m_DicDataConf.TryGetValue(key, out outData) == false)
            {
                return false;
            }

            if (outData == null)
            {
                return false;
            }

            data = m_BinStrTable.GetStringByID(outData.strValue);

            return true;
        }

        /// <summary>
        /// Unlike the other try-style getters it has no separate null check, because returning data
        /// != null already gives false for a null entry.
        /// </summary>
        public bool GetGameData(int key, out GameBaseDataConf data)
        {
            GameBaseDataConf outData = null;

            data = null;

            if (m_DicDataConf.TryGetValue(key, out outData) == false)
            {
                return false;
            }

            data = outData;

            return (data != null);
        }

        /// <summary>
        /// Logs the key and returns 0 on failure, so a missing key cannot be told apart from a
        /// stored 0 here; use the out overload for that.
        /// </summary>
        public int GetIntData(int key)
        {
            GameBaseDataConf outData = null;

            if (m_DicDataConf.TryGetValue(key, out outData) == false)
            {
                Debug.Error("获取配置失败！ {0}", key);
                return 0;
            }

            if(outData == null)
            {
                Debug.Error("获取配置失败！ {0}", key);

                return 0;
            }

            return outData.intValue;
        }

        public float GetFloatData(int key)
        {
            GameBaseDataConf outData = null;

            if (m_DicDataConf.TryGetValue(key, out outData) == false)
            {
                Debug.Error("获取配置失败！ {0}", key);
                return 0;
            }

            if (outData == null)
            {
                Debug.Error("获取配置失败！ {0}", key);
                return 0;
            }

            return outData.floatValue;
        }

        public string GetStringData(int key)
        {
            GameBaseDataConf outData = null;

            if (m_DicDataConf.TryGetValue(key, out outData) == false)
            {
                Debug.Error("获取配置失败！ {0}", key);
                return string.Empty;
            }

            if (outData == null)
            {
                Debug.Error("获取配置失败！ {0}", key);
                return string.Empty;
            }

            return m_BinStrTable.GetStringByID(outData.strValue);
        }

        public GameBaseDataConf GetGameData(int key)
        {
            GameBaseDataConf outData = null;

            if (m_DicDataConf.TryGetValue(key, out outData) == false)
            {
                Debug.Error("获取配置失败！ {0}", key);
                return null;
            }

            // Logs a null entry but still returns it, so callers get null in both failure cases.
            if (outData == null)
            {
                Debug.Error("获取配置失败！ {0}", key);
            }

            return outData;
        }

        #endregion

        #region private member function

        /// <summary>
        /// Sets Initialized before checking the error, so the state reads Initialized even when the
        /// load failed and the dictionary was left unfilled.
        /// </summary>
        private void _OnBinBaseDataConfLoaded(List<tsf4g_tdr_csharp.tsf4g_csharp_interface> listLoadedBinData, BinStringTable binStringTable, string error)
        {
            m_State = Framework.eServiceState.Initialized;

            if (error != null)
            {
                Debug.Error(error);
                return;
            }

            m_BinStrTable = binStringTable;

            if(listLoadedBinData != null)
            {
                for (int i = 0; i < listLoadedBinData.Count; i++)
                {
                    GameBaseDataConf dataConfItem = listLoadedBinData[i] as GameBaseDataConf;
                    if (dataConfItem != null)
                    {
                        GameBaseDataConf outConfData = null;

                        // A repeated key keeps the later row, overwriting the earlier one, and
                        // logs the key instead of throwing.
                        if (m_DicDataConf.TryGetValue(dataConfItem.key, out outConfData))
                        {
                            m_DicDataConf[dataConfItem.key] = dataConfItem;
                            Debug.Error("游戏基础数据配置有重复的key！！ {0}", dataConfItem.key);
                        }
                        else
                        {
                            m_DicDataConf.Add(dataConfItem.key, dataConfItem);
                        }
                    }
                }
            }

        }

        #endregion

    }//end of class DataConfSys
}//end of namespace CyteTia
