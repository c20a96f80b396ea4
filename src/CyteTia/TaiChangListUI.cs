/*
 * Builds the map list from the country system's manager and pushes it into the scroll content on
 * Start, or whenever UpdateUI is called again. Map ID 8 is filtered out before display.
 */
using net;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using CyteTia.Framework;

namespace CyteTia
{
    public class TaiChangListUI : MonoBehaviour
    {
        [SerializeField]
        DynamicScrollContent ScrollContent;

        public static readonly Color ONLINE_COLOR = Color.green;
        public static readonly Color OFFLINE_COLOR = new Color(152, 155, 157);

        void Start()
        {
            UpdateUI();
        }

        void OnDestroy()
        {
            ScrollContent = null;
        }

        public void UpdateUI()
        {
            ICountrySys countrySys = GameKernel.Get<ICountrySys>(EServiceType.CountrySys);
            if (countrySys != null)
            {
                // When the manager returns null, an empty list is still pushed, which clears the
                // view.
                List<TaiChangCityInfo> taiChangList = countrySys.taiChangMgr.GetTaiChangList(-1);
                List<TaiChangCityInfo> taiChangList1 = new List<TaiChangCityInfo>();
                if (taiChangList != null)
                {
                    int iTaiChangCount = taiChangList.Count;
                    for (int i = 0; i < iTaiChangCount; i++)
                    {
                        TaiChangCityInfo info = taiChangList[i];
                        // Entries are copied to a new list in their original order, so the
                        // manager's list is left untouched.
                        if (info.iMapID != 8)
                        {
                            taiChangList1.Add(info);
                        }
                    }
                }
                

                ScrollContent.ResetData<TaiChangCityInfo>(taiChangList1);
            }
        }

        #region Inspector
        public void OnClickCloseBtn()
        {
            IUISys uiSys = GameKernel.Get<IUISys>(EServiceType.UISys);
            if (uiSys != null)
            {
                uiSys.DestroyUI(UIID.UIID_TaiChangListUI, false);
            }
        }
        #endregion
    }
}
