/*
 * Keeps a list of per-country king statuary rows up to date. While the tab is active, it asks
 * StatuarySys for statuary status at most every 6 seconds of real time, and also whenever the
 * hero's country silver changes. The reply arrives through the OnStatuaryStatusChange handler
 * registered in Start, which creates or refreshes one row per country.
 */
using System.Collections.Generic;
using UnityEngine;
using CyteTia;
using CyteTia.Framework;
using net;

namespace CyteTia
{
    public class WorldTabUI : MonoBehaviour
    {
        public Transform m_rowParent;
        public GameObject m_rowTmp;
        private Dictionary<byte, StatuaryInfoRow> m_dicCountryRows = new Dictionary<byte, StatuaryInfoRow>();

        /// <summary>
        /// Real time after which the next status request may go out. Starting at 0 makes the first
        /// enable send a request at once.
        /// </summary>
        private float m_TimerEnd = 0;
        private float m_TimerReReq = 6f;
        void OnEnable()
        {
            // realtimeSinceStartup ignores timeScale, so the 6-second interval holds even when
            // game time is slowed or stopped.
            if (Time.realtimeSinceStartup > m_TimerEnd)
            {
                if (Singleton<StatuarySys>.Instance != null)
                {
                    Singleton<StatuarySys>.Instance.ReqStatuaryStatus();
                }
                m_TimerEnd = Time.realtimeSinceStartup + m_TimerReReq;
            }
        }
        void Start()
        {
            if (Singleton<StatuarySys>.Instance != null)
            {
                Singleton<StatuarySys>.Instance.OnStatuaryStatusChange.RegisterHandler(Init);
            }
            ICountrySys cs = GameKernel.Get<ICountrySys>(EServiceType.CountrySys);
            if (cs != null)
            {
                cs.eventHeroCountryDataChanged += _OnCountrySilverChange;
            }
        }

        /// <summary>
        /// Undoes both subscriptions made in Start, so neither the statuary singleton nor the
        /// country system calls into this destroyed object.
        /// </summary>
        void OnDestroy()
        {
            if (Singleton<StatuarySys>.Instance != null)
            {
                Singleton<StatuarySys>.Instance.OnStatuaryStatusChange.UnregisterHandler(Init);
            }
            ICountrySys cs = GameKernel.Get<ICountrySys>(EServiceType.CountrySys);
            if (cs != null)
            {
                cs.eventHeroCountryDataChanged -= _OnCountrySilverChange;
            }
            m_rowParent = null;
            m_rowTmp = null;
            m_dicCountryRows = null;
        }

        void Update()
        {
            if (Time.realtimeSinceStartup > m_TimerEnd)
            {
                if (Singleton<StatuarySys>.Instance != null)
                {
                    Singleton<StatuarySys>.Instance.ReqStatuaryStatus();
                }
                m_TimerEnd = Time.realtimeSinceStartup + m_TimerReReq;
            }
        }

        void _OnCountrySilverChange(int iType, CountryBaseAttrValue data)
        {
            if (iType == (int)net.ENUM_COUNTRY.ENUM_COUNTRY_SILVER)
            {
                if (Singleton<StatuarySys>.Instance != null)
                {
                    Singleton<StatuarySys>.Instance.ReqStatuaryStatus();
                }
            }
        }

        /// <summary>
        /// Rows are kept by country ID: a known country reuses its row, and a new one instantiates
        /// m_rowTmp. Each row is refilled, placed under m_rowParent with its local layout kept, and
        /// activated. Rows for countries missing from this reply stay as they were, and null
        /// entries are skipped.
        /// </summary>
        void Init(net.CSResWCKingStatuaryData data)
        {
            if (data == null)
            {
                return;
            }
            for (int i = 0; i < data.bCount; i++)
            {
                if (data.astWCKingStatuaryData[i] == null)
                {
                    continue;
                }
                StatuaryInfoRow kRow = null;
                if (!m_dicCountryRows.TryGetValue(data.astWCKingStatuaryData[i].bCountryID, out kRow))
                {
                    GameObject go = Instantiate(m_rowTmp) as GameObject;
                    if (go != null)
                    {
                        kRow = go.GetComponent<StatuaryInfoRow>();
                    }
                    if (kRow != null)
                    {
                        m_dicCountryRows.Add(data.astWCKingStatuaryData[i].bCountryID, kRow);
                    }
                    else
                    {
                        // If the template has no StatuaryInfoRow, this is logged and that entry
                        // gets no row.
                        Debug.Error("Instantiate失敗!");
                    }
                }
                if (kRow != null)
                {
                    kRow.Init(data.astWCKingStatuaryData[i]);
                    kRow.transform.SetParent(m_rowParent, false);
                    kRow.gameObject.SetActive(true);
                }
            }
        }
    }
}
