/*
 * Loads character configuration rows from a bin file into a list and answers per-character queries
 * from that list. Each getter scans linearly for the first row whose id matches and returns one
 * field. The string fields hold IDs, which are resolved through the string table delivered with
 * the same load. Until the load callback runs the list is empty, so every getter returns its
 * fallback: an empty string, ENM_GENDER_INVALID or 0. The service state becomes Initialized only
 * inside that callback.
 */
using System;
using System.Collections.Generic;
using net;
using UnityEngine;
using pelnelix;
using DG.Tweening;
using tsf4g_tdr_csharp;
using CyteTia.Framework;

using Object = UnityEngine.Object;

namespace CyteTia
{
    public class CharacterTypeData : Singleton<CharacterTypeData>, IInitializeable, ICharacterTypeData
    {
        protected eServiceState m_eServiceState;

        public uint uiServiceLevel { get; set; }

        public void Initialize()
        {
            m_eServiceState = eServiceState.Initializing;
            BinFileLoader.LoadBinFileData<CharacterConfig>("BinFile/login/c_character_config.bin", _CharacterConfigLoadedCallback);
        }

        public void UnInitialize()
        {
            m_eServiceState = eServiceState.Shutdown;
        }

        /// <summary>
        /// Keeps the string table for the getters and appends each row in file order. Rows are not
        /// indexed, so when ids repeat, the earliest row is the one found.
        /// </summary>
        protected void _CharacterConfigLoadedCallback(List<tsf4g_csharp_interface> listLoadedBinData, BinStringTable binStringTable, string error)
        {
            m_characterStringTable = binStringTable;
            for (int i = 0; i < listLoadedBinData.Count; i++)
            {
                CharacterConfig info = listLoadedBinData[i] as CharacterConfig;
                characterConfig.Add(info);
            }

            m_eServiceState = eServiceState.Initialized;
        }

        /// <summary>
        /// Filled only by the load callback; its order decides which row wins when ids repeat.
        /// </summary>
        private List<CharacterConfig> characterConfig = new List<CharacterConfig>();
        private BinStringTable m_characterStringTable;
        
        public string GetHeaderRes (int characterId)
        {
            for (int i = 0; i < characterConfig.Count; i++)
            {
                if (characterConfig[i].id == characterId)
                {
                    // headerIcon holds a string-table ID, not a path; the table turns it into the
                    // resource string.
                    return m_characterStringTable.GetStringByID((int)characterConfig[i].headerIcon);
                }
            }
            return string.Empty;
        }

        public string GetLoginModel (int characterId)
        {
            for (int i = 0; i < characterConfig.Count; i++)
            {
                if (characterConfig[i].id == characterId)
                {
                    return m_characterStringTable.GetStringByID((int)characterConfig[i].loginModel);
                }
            }
            return string.Empty;
        }

        public string GetDefaultPrefab (int characterId)
        {
            for (int i = 0; i < characterConfig.Count; i++)
            {
                if (characterConfig[i].id == characterId)
                {
                    return m_characterStringTable.GetStringByID((int)characterConfig[i].defaultPrefab);
                }
            }
            return string.Empty;
        }

        public string GetDefaultModel (int characterId)
        {
            for (int i = 0; i < characterConfig.Count; i++)
            {
                if (characterConfig[i].id == characterId)
                {
                    return m_characterStringTable.GetStringByID((int)characterConfig[i].defaultModel);
                }
            }
            return string.Empty;
        }

        public string GetDefaultMaterial (int characterId)
        {
            for (int i = 0; i < characterConfig.Count; i++)
            {
                if (characterConfig[i].id == characterId)
                {
                    return m_characterStringTable.GetStringByID((int)characterConfig[i].defaultMaterial);
                }
            }
            return string.Empty;
        }

        public ENMGender GetSexsual (int characterId)
        {
            for (int i = 0; i < characterConfig.Count; i++)
            {
                if (characterConfig[i].id == characterId)
                {
                    // The stored number is cast straight to ENMGender. When no row matches, the
                    // result is ENM_GENDER_INVALID rather than any default gender.
                    return (ENMGender)characterConfig[i].sexsual;
                }
            }
            return ENMGender.ENM_GENDER_INVALID;
        }

        public int GetCreateActorSound(int characterId)
        {
            for (int i = 0; i < characterConfig.Count; i++)
            {
                if (characterConfig[i].id == characterId)
                {
                    return characterConfig[i].createActorSound;
                }
            }
            // 0 is also a value a row may store, so this result does not tell a miss apart from a
            // row holding 0.
            return 0;
        }

        public eServiceState GetServiceState()
        {
            return m_eServiceState;
        }
    }
}
