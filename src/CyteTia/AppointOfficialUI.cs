/*
 * Builds the appointment panel with one row per seat that the hero may fill. Start gets
 * CountryOfficial and subscribes to its change callback. It then works out which official IDs the
 * hero's own offices let it appoint, and how many seats each ID has. The template object becomes
 * the first row, and clones under the same parent form the rest. Each row gets Init with its seat
 * index, and RefreshUI then updates all rows. Later official changes refresh every row again, and
 * OnDestroy removes the subscription.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using CyteTia.Framework;

namespace CyteTia
{
    public class AppointOfficialUI : MonoBehaviour
    {
        /// <summary>
        /// The template is used as the first row itself, and its parent holds every cloned row.
        /// </summary>
        public AppointOfficialSubUI m_SubUITemplate = null;

        /// <summary>
        /// Pairs an appointable official ID with its seat count, taken from OfficialNum.
        /// </summary>
        class AppointInfo
        {
            public net.ENMCountryOfficialID m_OfficialId;
            public int m_Count;

            public AppointInfo(net.ENMCountryOfficialID officialId, int cnt)
            {
                m_OfficialId = officialId;
                m_Count = cnt;
            }
        }

        List<AppointOfficialSubUI> m_SubUIList = new List<AppointOfficialSubUI>();

        CountryOfficial m_CountryOfficial = null;

        SceneActor m_HeroActor = null;

        void Start()
        {                        
            m_CountryOfficial = GameKernel.Get<ICountrySys>(EServiceType.CountrySys).GetCountryOfficial();
            if(null != m_CountryOfficial)
            {
                // Removing the handler before adding it keeps this handler subscribed only once.
                m_CountryOfficial.onOfficialChangeCallBack -= OnOfficialChange;
                m_CountryOfficial.onOfficialChangeCallBack += OnOfficialChange;
            }

            m_HeroActor = GameKernel.Get<IActorManager>(EServiceType.ActorManager).GetHero();
            List<AppointInfo> appointInfoList = GetAppointInfo(m_HeroActor);

            // With a null or empty list no row gets Init, the template stays unbound, and
            // RefreshUI has nothing to refresh.
            if (null != appointInfoList && appointInfoList.Count > 0)
            {
                GameObject templateGo = m_SubUITemplate.gameObject;
                Transform parent = m_SubUITemplate.transform.parent;

                GameObject tmpGo = null;
                for (int i = 0; i < appointInfoList.Count; i++)
                {
                    AppointInfo info = appointInfoList[i];
                    for (int j = 0; j < info.m_Count; j++)
                    {
                        AppointOfficialSubUI subui = null;
                        // Example: infos [(A,2),(B,1)] give the template as A seat 0, a clone as A
                        // seat 1, and a clone as B seat 0.
                        if (i == 0 && j == 0)
                        {
                            subui = m_SubUITemplate;
                        }
                        else
                        {
                            tmpGo = Instantiate(templateGo) as GameObject;
                            // Passing false keeps the template's local layout values in the
                            // parent.
                            tmpGo.transform.SetParent(parent, false);

                            subui = tmpGo.GetComponent<AppointOfficialSubUI>();
                        }
                        m_SubUIList.Add(subui);
                        // j becomes the row's OfficialIndex, the seat number within its official
                        // ID.
                        subui.Init(info.m_OfficialId, j, m_CountryOfficial,m_HeroActor , false);
                    }
                }
            }

            RefreshUI();
        }

        void OnDestroy()
        {
            if(null != m_CountryOfficial)
            {
                m_CountryOfficial.onOfficialChangeCallBack -= OnOfficialChange;
            }

            m_SubUITemplate = null;            
        }

        public void OnClose()
        {
            IUISys uiSys = GameKernel.Get<IUISys>(EServiceType.UISys);
            uiSys.DestroyUI(UIID.UIID_AppointOfficialUI, false);
        }

        public void RefreshUI()
        {
            for (int i = 0; i < m_SubUIList.Count; i++)
            {
                m_SubUIList[i].RefreshUI();
            }
        }

        public void OnOfficialChange()
        {
            RefreshUI();
        }

        /// <summary>
        /// Joins the appoint permissions of every office the actor holds. Returns null when
        /// CountryOfficial or the actor's office data is missing, and a possibly empty list
        /// otherwise.
        /// </summary>
        List<AppointInfo> GetAppointInfo(SceneActor actor)
        {
            if (null == m_CountryOfficial)
            {
                return null;
            }

            List<CountryOfficialData> dataList = m_CountryOfficial.GetOfficialDataBySceneActor(actor);
            if (null == dataList || dataList.Count == 0)
            {
                return null;
            }

            List<AppointInfo> appointList = new List<AppointInfo>();
            for (int i = 0; i < dataList.Count; i++)
            {
                CountryOfficialData data = dataList[i];
                net.ENMCountryOfficialID officialId = data.m_OfficialID;

                pelnelix.ClientCountryOfficial clientData = CountryOfficial.GetCountryOfficialData(officialId);
                if (null != clientData)
                {
                    // Reads the first 19 AppointPermission entries. A value of 1 at entry j
                    // permits ID j+1, so entry 0 maps to ID 1.
                    for (int j = 0; j < 19; j++)
                    {
                        if (1 == clientData.AppointPermission[j])
                        {
                            net.ENMCountryOfficialID newId = (net.ENMCountryOfficialID)(j + 1);

                            bool bFind = false;
                            // Two offices held by the actor may grant the same ID. This search
                            // keeps only its first occurrence, so the list stays in the order IDs
                            // were first granted.
                            for (int k = 0; k < appointList.Count; k++)
                            {
                                if (appointList[k].m_OfficialId == newId)
                                {
                                    bFind = true;
                                    break;
                                }
                            }

                            if (!bFind)
                            {
                                pelnelix.ClientCountryOfficial newData = CountryOfficial.GetCountryOfficialData(newId);
                                // A permitted ID with no client data is left out and gets no rows.
                                if (null != newData)
                                {
                                    AppointInfo info = new AppointInfo(newId, newData.OfficialNum);
                                    appointList.Add(info);
                                }
                            }
                        }
                    }
                }
            }

            return appointList;
        }
    }
}
