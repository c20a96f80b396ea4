/*
 * Shows per-country map entries fetched from the server, one country at a time. Start sends the
 * request. InitUI receives the reply and groups the entries by bCountryID into
 * m_dicCountryTaiChangInfo. The five toggle handlers change m_btCurCountryID and redraw. _UpdateUI
 * hands the selected country's list to the scroll view, and OnResApplyCutFlag changes a single
 * entry in place before redrawing.
 */
using net;
using System.Collections.Generic;
using UnityEngine;
using CyteTia.Framework;

namespace CyteTia
{
    public class QueryTaiChangUI : MonoBehaviour
    {
        [SerializeField]
        DynamicScrollContent m_ScrollView;

        /// <summary>
        /// Selected country, 1 to 5, set by the toggle handlers. It starts at 1.
        /// </summary>
        byte m_btCurCountryID = 1;
        /// <summary>
        /// Lists keyed by country ID, with an initial capacity of 5, one per toggle.
        /// </summary>
        Dictionary<byte, List<ClientCutFlagMapInfo>> m_dicCountryTaiChangInfo = new Dictionary<byte, List<ClientCutFlagMapInfo>>(5);


        void Start()
        {
            TaiChangMgr.RequestGetCutFlagMapInfo();
        }

        public static QueryTaiChangUI GetUI()
        {
            IUISys uiSys = GameKernel.Get<IUISys>(EServiceType.UISys);
            if (uiSys != null)
            {
                GameObject ui = uiSys.GetUI(UIID.UIID_QueryTaiChangUI);
                if (ui != null)
                {
                    return ui.GetComponent<QueryTaiChangUI>();
                }
            }

            return null;
        }

        public void InitUI(CSRspGetCutFlagMapInfo info)
        {
            // Clearing first drops entries from any earlier reply, so the view reflects only the
            // latest response.
            m_dicCountryTaiChangInfo.Clear();
            // Only the first wInfoNum entries of astInfo are read. Example: countries 1, 3, 1 give
            // key 1 with two entries in reply order, key 3 with one, and no keys 2, 4 or 5.
            for (int i = 0; i < info.wInfoNum; i++)
            {
                ClientCutFlagMapInfo ccfInfo = info.astInfo[i];
                List<ClientCutFlagMapInfo> listInfo;
                if (m_dicCountryTaiChangInfo.TryGetValue(ccfInfo.bCountryID, out listInfo))
                {
                    listInfo.Add(ccfInfo);
                }
                else
                {
                    listInfo = new List<ClientCutFlagMapInfo>(10);
                    listInfo.Add(ccfInfo);
                    // Lists are created lazily, so a country with no maps has no key and _UpdateUI
                    // shows an empty list for it.
                    m_dicCountryTaiChangInfo[ccfInfo.bCountryID] = listInfo;
                }
            }

            _UpdateUI();
        }

        /// <summary>
        /// 挑战申请结果
        /// </summary>
        /// <param name="res"></param>
        public void OnResApplyCutFlag(CSRspApplyCutFlag res)
        {
            // The entry is changed in place inside the stored list, so the following _UpdateUI
            // passes the updated object.
            ClientCutFlagMapInfo ccfInfo = _GetCityInfo(res.bCountryID, res.iMapID);
            if (ccfInfo != null)
            {
                // Sets the status field to 2. When the country or map is unknown, nothing is
                // changed and the view is only redrawn.
                ccfInfo.bStat = 2;
            }

            _UpdateUI();
        }

        /// <summary>
        /// 更新当前的国家太常信息
        /// </summary>
        void _UpdateUI()
        {
            List<ClientCutFlagMapInfo> listInfo;
            // When the selected country has no entry the view is cleared.
            if (!m_dicCountryTaiChangInfo.TryGetValue(m_btCurCountryID, out listInfo))
            {
                listInfo = new List<ClientCutFlagMapInfo>();
            }
            if (m_ScrollView != null)
            {
                // Called after every data change and country switch. The whole list is reset
                // rather than patched.
                m_ScrollView.ResetData<ClientCutFlagMapInfo>(listInfo);
            }
        }

        /// <summary>
        /// 获得某个地图的信息
        /// </summary>
        /// <param name="btCountryID"></param>
        /// <param name="iMapID"></param>
        /// <returns></returns>
        ClientCutFlagMapInfo _GetCityInfo(byte btCountryID, int iMapID)
        {
            List<ClientCutFlagMapInfo> listInfo;
            if (m_dicCountryTaiChangInfo.TryGetValue(btCountryID, out listInfo))
            {
                // A linear search that returns the first entry with this map ID. Returns null when
                // the country has no list or nothing matches.
                for (int i = 0; i < listInfo.Count; i++)
                {
                    if (listInfo[i].iMapID == iMapID)
                    {
                        return listInfo[i];
                    }
                }
            }

            return null;
        }



        #region InspectorView

        public void OnCountry1ToggleValChange(bool check)
        {
            // Toggles also report false when switched off. Ignoring that call avoids a redraw for
            // the deselected country.
            if (check)
            {
                m_btCurCountryID = 1;
                _UpdateUI();
            }
        }
        public void OnCountry2ToggleValChange(bool check)
        {
            if (check)
            {
                m_btCurCountryID = 2;
                _UpdateUI();
            }
        }
        public void OnCountry3ToggleValChange(bool check)
        {
            if (check)
            {
                m_btCurCountryID = 3;
                _UpdateUI();
            }
        }
        public void OnCountry4ToggleValChange(bool check)
        {
            if (check)
            {
                m_btCurCountryID = 4;
                _UpdateUI();
            }
        }
        public void OnCountry5ToggleValChange(bool check)
        {
            if (check)
            {
                m_btCurCountryID = 5;
                _UpdateUI();
            }
        }

        public void OnClickCloseBtn()
        {
            IUISys uiSys = GameKernel.Get<IUISys>(EServiceType.UISys);
            if (uiSys != null)
            {
                // Destroys this UI through the UI system. A new instance would run Start and
                // request the data again.
                uiSys.DestroyUI(UIID.UIID_QueryTaiChangUI, false);
            }
        }
        #endregion
    }
}
