/*
 * Shows the membership privilege window: the gift items for the two tiers, their description
 * lines, and the claim and recharge buttons. OpenPrivilegeUI asks UISys to load the window and
 * hands the requested tab through the load callback into realToggle, which Start reads to switch
 * on the matching toggle. Start then reads the award data from the social service and works out
 * the membership level, which picks the recharge labels. It splits the award entries into the
 * normal-tier and super-tier gift packs. Outside the Wechat platform it fills the item slots and
 * tip texts from those packs. The toggle handlers swap between three content panels, and the
 * button handlers forward to the social or pay services.
 */
using Apollo;
using UnityEngine;
using UnityEngine.UI;
using CyteTia;
using CyteTia.Framework;

namespace CyteTia
{
    public class PrivilegeUI : MonoBehaviour
    {
        /// <summary>
        /// The slots in the list-0 arrays show a pack's stAward items, and the slots in the list-1
        /// arrays show its stAwardShow items.
        /// </summary>
        public IconBox[] VipItemList0;
        public IconBox[] VipItemList1;
        public IconBox[] SVipItemList0;
        public IconBox[] SVipItemList1;
        public Transform TipListVip;
        public Transform TipListSVip;
        public Text m_txTitle;

        public Button btnVipGet;
        public Button btnSVipGet;
        public Text txVipGet;
        public Text txSVipGet;
        public Text txVipRecharge;
        public Text txSVipRecharge;

        public GameObject objQQVIP;
        public GameObject objQQSVIP;
        public GameObject objQQPlat;
        public GameObject objQQ;
        public GameObject objWeixin;

        public GameObject tgVIP;
        public GameObject tgSVIP;

        public ENMPrivilegeTab realToggle = ENMPrivilegeTab.SVIP;

        private net.CSSnsNotifyJoinVipAwardInfo awardInfo = null;
        private ISnsSys snsSys = null;

        private int VipLevel = 0;
        private net.JoinVipAwardInfo VipLibao;
        private net.JoinVipAwardInfo SVipLibao;

        /// <summary>
        /// Tip line i under TipListVip reads text ID VipTipsStart + i, so the child order must
        /// follow consecutive text IDs; TipListSVip works the same way from SVipTipsStart.
        /// </summary>
        private int VipTipsStart = (int)ENMGameTextID.GTX_380014_VIP_DESC01;
        private int SVipTipsStart = (int)ENMGameTextID.GTX_380019_SVIP_DESC01;

        /// <summary>
        /// Drops the references held in the fields, and empties each item array before releasing
        /// it.
        /// </summary>
        private void OnDestroy()
        {
            if (VipItemList0 != null)
            {
                for (int i = 0; i < VipItemList0.Length; i++)
                {
                    VipItemList0[i] = null;
                }
            }
            VipItemList0 = null;
            if (VipItemList1 != null)
            {
                for (int i = 0; i < VipItemList1.Length; i++)
                {
                    VipItemList1[i] = null;
                }
            }
            VipItemList1 = null;
            if (SVipItemList0 != null)
            {
                for (int i = 0; i < SVipItemList0.Length; i++)
                {
                    SVipItemList0[i] = null;
                }
            }
            SVipItemList0 = null;
            if (SVipItemList1 != null)
            {
                for (int i = 0; i < SVipItemList1.Length; i++)
                {
                    SVipItemList1[i] = null;
                }
            }
            SVipItemList1 = null;
            TipListVip = null;
            TipListSVip = null;
            m_txTitle = null;

            btnVipGet = null;
            btnSVipGet = null;
            txVipGet = null;
            txSVipGet = null;
            txVipRecharge = null;
            txSVipRecharge = null;
            objQQVIP = null;
            objQQSVIP = null;
            objQQPlat = null;
            objQQ = null;
            objWeixin = null;
            tgVIP = null;
            tgSVIP = null;

            awardInfo = null;
            VipLibao = null;
            VipLibao = null;
            SVipLibao = null;
        }

        /// <summary>
        /// The super flag is checked first, so a user with both flags gets 2. A normal flag alone
        /// gives 1, and no flag or no service gives 0.
        /// </summary>
        public static int GetVipLevel()
        {
            int vipLevel = 0;
            var snsSys = GameKernel.Get<ISnsSys>(EServiceType.SnsSys);
            if (snsSys == null)
            {
                return 0;
            }
            if (snsSys.CheckQQVIPFlag(QQVIPType.Super))
            {
                vipLevel = 2;
            }
            else if (snsSys.CheckQQVIPFlag(QQVIPType.Normal))
            {
                vipLevel = 1;
            }
            return vipLevel;
        }

        // Use this for initialization
        void Start()
        {
            switch (realToggle)
            {
                case ENMPrivilegeTab.SVIP:
                    // realToggle is normally written by OnRedLoaded. Values other than SVIP and
                    // VIP leave both toggles unchanged.
                    tgSVIP.GetComponent<Toggle>().isOn = true;
                    break;
                case ENMPrivilegeTab.VIP:
                    tgVIP.GetComponent<Toggle>().isOn = true;
                    break;
                default:
                    break;
            }

            snsSys = GameKernel.Get<ISnsSys>(EServiceType.SnsSys);
            if (snsSys == null)
            {
                return;
            }
            awardInfo = snsSys.GetAwardInfo();
            // Without award data the window closes itself and logs an error. No labels or items
            // are filled in that case.
            if (awardInfo == null)
            {
                OnClickClose();
                Debug.Error("禮包信息為空");
                return;
            }

            if (snsSys.CheckQQVIPFlag(QQVIPType.Super))
            {
                VipLevel = 2;
            }
            else if (snsSys.CheckQQVIPFlag(QQVIPType.Normal))
            {
                VipLevel = 1;
            }

            // The three levels give three label pairs: renew both, open super with renew normal,
            // or open both.
            if (VipLevel == 2)
            {
                txSVipRecharge.text = "續費超級會員";
                txVipRecharge.text = "續費會員";
            }
            else if (VipLevel == 1)
            {
                txSVipRecharge.text = "開通超級會員";
                txVipRecharge.text = "續費會員";
            }
            else
            {
                txSVipRecharge.text = "開通超級會員";
                txVipRecharge.text = "開通會員";
            }

            // Entries with bIsSuper 0 go to the normal pack and all others go to the super pack.
            // If several entries share a kind, the last one wins.
            for (int i = 0; i < awardInfo.bEntryCnt; i++)
            {
                net.JoinVipAwardInfo info = awardInfo.astAwardInfo[i];
                if (info.bIsSuper == 0)
                {
                    VipLibao = info;
                }
                else
                {
                    SVipLibao = info;
                }
            }

            // On Wechat only the panels are swapped, and ActiveQQ's item and tip filling is
            // skipped.
            if (EnterGameData.m_ePlatForm == Apollo.ApolloPlatform.Wechat)
            {
                ActiveWX();
            }
            else
            {
                ActiveQQ();
            }
        }

        public static void OpenPrivilegeUI(ENMPrivilegeTab index)
        {
            var uiSys = Singleton<UISys>.Instance;
            if (uiSys != null)
            {
                // The tab travels as the load parameter and comes back as para in OnRedLoaded.
                uiSys.ReqLoadUI(UIID.UIID_Privilege_UI, OnRedLoaded, index);
            }
        }
        private static void OnRedLoaded(object para, GameObject go)
        {
            // The parameter is unboxed back to the tab enum and stored on the loaded window's
            // PrivilegeUI for Start to read.
            var index = (ENMPrivilegeTab)para;
            go.GetComponent<PrivilegeUI>().realToggle = index;
        }

        private void ActiveQQ()
        {
            objWeixin.SetActive(false);
            objQQ.SetActive(true);

            // Each loop runs up to the smaller of the slot count and the award count, so extra
            // slots keep their prefab state. An item for which BuildGameProps returns null leaves
            // its slot untouched.
            for (int i = 0; i < VipItemList0.Length && i < VipLibao.stAward.Length; i++)
            {
                net.AwardItemBrief brief = VipLibao.stAward[i];
                GameProps props = Singleton<GamePropsSys>.Instance.BuildGameProps(brief.dwItemNo);
                if (props != null)
                {
                    VipItemList0[i].SetProps(props, 12367);
                    VipItemList0[i].SetIconText(EnumIconBoxLayer.PropsNum_Layer, brief.iItemCount.ToString());
                }
            }
            for (int i = 0; i < VipItemList1.Length && i < VipLibao.stAwardShow.Length; i++)
            {
                net.AwardItemBrief brief = VipLibao.stAwardShow[i];
                GameProps props = Singleton<GamePropsSys>.Instance.BuildGameProps(brief.dwItemNo);
                if (props != null)
                {
                    VipItemList1[i].SetProps(props, 12367);
                    VipItemList1[i].SetIconText(EnumIconBoxLayer.PropsNum_Layer, brief.iItemCount.ToString());
                }
            }
            for (int i = 0; i < SVipItemList0.Length && i < SVipLibao.stAward.Length; i++)
            {
                net.AwardItemBrief brief = SVipLibao.stAward[i];
                GameProps props = Singleton<GamePropsSys>.Instance.BuildGameProps(brief.dwItemNo);
                if (props != null)
                {
                    SVipItemList0[i].SetProps(props, 12367);
                    SVipItemList0[i].SetIconText(EnumIconBoxLayer.PropsNum_Layer, brief.iItemCount.ToString());
                }
            }
            for (int i = 0; i < SVipItemList1.Length && i < SVipLibao.stAwardShow.Length; i++)
            {
                net.AwardItemBrief brief = SVipLibao.stAwardShow[i];
                GameProps props = Singleton<GamePropsSys>.Instance.BuildGameProps(brief.dwItemNo);
                if (props != null)
                {
                    SVipItemList1[i].SetProps(props, 12367);
                    SVipItemList1[i].SetIconText(EnumIconBoxLayer.PropsNum_Layer, brief.iItemCount.ToString());
                }
            }
            var textSys = Singleton<GameTextManager>.Instance;
            // Every child of each tip list must carry a Text component, since GetComponent's
            // result is written without a null check.
            for (int i = 0; i < TipListVip.childCount; i++)
            {
                var text = TipListVip.GetChild(i).GetComponent<Text>();
                text.text = textSys.GetGameText((ENMGameTextID)(VipTipsStart + i));
            }
            for (int i = 0; i < TipListSVip.childCount; i++)
            {
                var text = TipListSVip.GetChild(i).GetComponent<Text>();
                text.text = textSys.GetGameText((ENMGameTextID)(SVipTipsStart + i));
            }
        }

        private void ActiveWX()
        {
            objWeixin.SetActive(true);
            objQQ.SetActive(false);
        }

        /// <summary>
        /// isOn is ignored: each toggle handler shows exactly one of the three panels and hides the
        /// other two.
        /// </summary>
        public void OnSVipToggled(bool isOn)
        {
            objQQVIP.SetActive(false);
            objQQSVIP.SetActive(true);
            objQQPlat.SetActive(false);
        }

        public void OnVipToggled(bool isOn)
        {
            objQQVIP.SetActive(true);
            objQQSVIP.SetActive(false);
            objQQPlat.SetActive(false);
        }

        public void OnPlatToggled(bool isOn)
        {
            objQQVIP.SetActive(false);
            objQQSVIP.SetActive(false);
            objQQPlat.SetActive(true);
        }

        public void OnClickGetAwardVip()
        {
            // The service is looked up again instead of using the snsSys field that Start filled.
            var snsSys = GameKernel.Get<ISnsSys>(EServiceType.SnsSys);
            if (snsSys == null)
            {
                return;
            }
            snsSys.ReqGetAward(0);
        }

        public void OnClickGetAwardSVip()
        {
            var snsSys = GameKernel.Get<ISnsSys>(EServiceType.SnsSys);
            if (snsSys == null)
            {
                return;
            }
            snsSys.ReqGetAward(1);
        }
        public void OnClickRechargeVip()
        {
            var paySys = GameKernel.Get<IPaySys>(EServiceType.PaySys);
            if (paySys == null)
            {
                return;
            }
            // The pay request passes fixed codes; the super-tier handler below uses a different
            // first code.
            paySys.Pay(8, 0);
        }

        public void OnClickRechargeSVip()
        {
            var paySys = GameKernel.Get<IPaySys>(EServiceType.PaySys);
            if (paySys == null)
            {
                return;
            }
            paySys.Pay(16, 0);
        }

        public void OnClickClose()
        {
            Singleton<UISys>.Instance.DestroyUI(UIID.UIID_Privilege_UI, false);
        }

        public void OnClickGoWeixin()
        {
            // Config string 12 is opened as a URL through SysUtl with sensor-driven screen
            // direction.
            string strTempUrl = Singleton<DataConfSys>.Instance.GetStringData(12);
            SysUtl.OpenUrlWithAllInfo_TW(strTempUrl, false, ApolloHelper.APOLLO_SCREENDIR.APO_SCREENDIR_SENSOR);
        }
    }
}
