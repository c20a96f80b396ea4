/*
 * Drives the exchange activity window. Each time the window is enabled, it reads the exchange info
 * from FuliSys. When that info lists at least one entry, it shows the activity period and titles
 * and fills TjbdItem rows under itemRoot, cloning itemInstance when the existing children run
 * short. OnClickDetail opens the URL carried in the same info.
 */
using net;
using UnityEngine;
using UnityEngine.UI;
using CyteTia.Framework;

namespace CyteTia
{
    public class TjbdUI : MonoBehaviour
    {
        private FuliSys kFuliSys;
        private CSResOpenTjbdExchangeTag rewardInfo;
        
        public GameObject itemRoot;
        public GameObject itemInstance;

        public Text txActiveTime;
        public Text txActivityTitle;
        public Text txActivitySubTitle;

        private void OnDestroy()
        {
            kFuliSys = null;
            rewardInfo = null;
            itemRoot = null;
            itemInstance = null;
            txActiveTime = null;
            txActivityTitle = null;
            txActivitySubTitle = null;
        }

        private void Awake()
        {
            // Resolved once in Awake, before the first OnEnable reads it.
            kFuliSys = GameKernel.Get<FuliSys>(EServiceType.FuliSys);
        }
        private void OnEnable()
        {
            if (kFuliSys != null)
            {
                rewardInfo = kFuliSys.GetTjbdRewardInfo();
            }
            // With no info or zero entries nothing is updated, and the window keeps its previous
            // contents.
            if (rewardInfo != null && rewardInfo.bCnt > 0)
            {
                // Dates are formatted year-month-day; the start is labelled from hour 0 and the
                // end through hour 24 of the end day.
                string startTime = TimeUtility.ParseTickToLongDateString((int)rewardInfo.dwStartTime, (byte)TIMEFORMAT.ENM_TIMEFORMAT_Y_m_d) + "0時";
                string endTime = TimeUtility.ParseTickToLongDateString((int)rewardInfo.dwEndTime, (byte)TIMEFORMAT.ENM_TIMEFORMAT_Y_m_d) + "24時";
                txActiveTime.text = startTime + "-" + endTime;
                txActivityTitle.text = StringUtility.UTF8BytesToString(ref rewardInfo.MainTitle);
                txActivitySubTitle.text = StringUtility.UTF8BytesToString(ref rewardInfo.SubTitle);
                UpdateRewardInfo();
            }
        }

        /// <summary>
        /// Reuses children as a pool: all are hidden, more are cloned until there are bCnt, and the
        /// first bCnt are shown and filled. With 5 children and bCnt 3 the last two stay hidden;
        /// with 2 children and bCnt 4 two clones are added.
        /// </summary>
        private void UpdateRewardInfo()
        {
            int count = itemRoot.transform.childCount;
            for (int i = 0; i < count; i++)
            {
                itemRoot.transform.GetChild(i).gameObject.SetActive(false);
            }

            for (int i = count; i < rewardInfo.bCnt; i++)
            {
                GameObject subItem = Instantiate(itemInstance) as GameObject;
                subItem.transform.SetParent(itemRoot.transform);
                subItem.transform.localPosition = Vector3.zero;
                subItem.transform.localScale = Vector3.one;
                subItem.transform.localRotation = Quaternion.identity;
            }

            for (int k = 0; k < rewardInfo.bCnt; k++)
            {
                GameObject subObject = itemRoot.transform.GetChild(k).gameObject;
                if (subObject)
                {
                    subObject.gameObject.SetActive(true);
                    TjbdItem subItem = subObject.GetComponent<TjbdItem>();
                    if (subItem != null)
                    {
                        subItem.UpdateItemInfo(rewardInfo.astExcInfo[k]);
                    }
                }
            }
        }

        public void OnClickDetail()
        {
            if (rewardInfo != null)
            {
                // The URL is stored as UTF-8 bytes in the info and decoded before it is opened.
                string LinkUrl = StringUtility.UTF8BytesToString(ref rewardInfo.Url);
                SysUtl.OpenUrl(LinkUrl);
            }
        }
    }
}
