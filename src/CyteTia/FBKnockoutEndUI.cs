/*
 * Shows the final standings once the knockout stage is over, with tabs for the overall ranking,
 * the three knockout rounds, rewards and history. On init it requests the final result. The reply
 * arrives through the knockout-rank callback, which fills eight name and leader slots, highlights
 * the player's own family and, when a reward can still be claimed, builds the reward panel from
 * the rank-award table. Round panels are loaded on first focus, and each load in OnPrefabLoaded
 * requests that round's matches. Claiming goes through OnClickLingjiang, and the service's
 * notification hides the reward panel.
 */
using CyteTia.Framework;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using net;
using pelnelix;

namespace CyteTia
{
    public class FBKnockoutEndUI : FamilyBattleStage
    {
        /// <summary>
        /// Reward-claim panel, shown by GetKnockoutRank when the reward status allows a claim and
        /// hidden by OnNotifylingjiang.
        /// </summary>
        public GameObject ljpanel;
        public GameObject nrpanel;
        /// <summary>
        /// Template and parent for reward item icons; CreateItem reuses the template as the first
        /// item and clones it for later ones.
        /// </summary>
        public GameObject showitemtpl;
        public GameObject showitemroot;
        public GameObject showitemtpl_mem;
        public GameObject showitemroot_mem;
        public Text roundcount;

        /// <summary>
        /// One slot per ranked family, filled in the order the server lists them.
        /// </summary>
        public Text[] m_NameText = new Text[8];
        public Text[] m_LeaderText = new Text[8];
        /// <summary>
        /// Placement badges indexed by the rank bucket computed in GetKnockoutRank: first, second,
        /// third to fourth, and fifth and below.
        /// </summary>
        public GameObject[] m_mingci = new GameObject[4];
        /// <summary>
        /// Round panels loaded on demand; each is null until OnPrefabLoaded stores it.
        /// </summary>
        private GameObject _1_4 = null;
        private GameObject _1_2 = null;
        private GameObject _1_1 = null;
        public GameObject Rank;
        protected override void OnInitUI(int subpanel)
        {
            var service = (CyteTia.IFamilyPKSys)GameKernel.Get(EServiceType.FamilyPKSys);
            if (service != null)
            {
                service.ReqGetFinalResult();
            }
        }
        /// <summary>
        /// Subpanel 0 is the overall ranking, 1 to 3 are the three knockout round panels, 4 is
        /// rewards and 5 is history.
        /// </summary>
        protected override void OnFocuse(int subpanel)
        {
            switch (subpanel)
            {
                case 0:
                        Rank.SetActive(true);
                    break;
                case 1:
                    if (_1_4 != null)
                    {
                        _1_4.SetActive(true);
                    }
                    else
                    {
                        // Tags 3 to 5 tell OnPrefabLoaded which round panel has loaded.
                        AddSubPannel("Resources/UI/Prefabs/Family/FamilyBattle/1_4.prefab", 3);
                    }
                    break;
                case 2:
                    if (_1_2 != null)
                    {
                        _1_2.SetActive(true);
                    }
                    else
                    {
                        AddSubPannel("Resources/UI/Prefabs/Family/FamilyBattle/1_2.prefab", 4);
                    }
                    break;
                case 3:
                    if (_1_1 != null)
                    {
                        _1_1.SetActive(true);
                    }
                    else
                    {
                        AddSubPannel("Resources/UI/Prefabs/Family/FamilyBattle/final.prefab", 5);
                    }
                    break;
                case 4:
                    ShowReward(true);
                    break;
                case 5:
                    Showhistory(true);
                    break;
            }
        }
        protected override void UnFocuse(int subpanel)
        {
            switch (subpanel)
            {
                case 0:
                        Rank.SetActive(false);
                    break;
                case 1:
                    if (_1_4 != null)
                    {
                        _1_4.SetActive(false);
                    }
                    break;
                case 2:
                    if (_1_2 != null)
                    {
                        _1_2.SetActive(false);
                    }
                    break;
                case 3:
                    if (_1_1 != null)
                    {
                        _1_1.SetActive(false);
                    }
                    break;
                case 4:
                    ShowReward(false);
                    break;
                case 5:
                    Showhistory(false);
                    break;
            }
        }
        protected override void OnPrefabLoaded(GameObject obj, int para)
        {
            base.OnPrefabLoaded(obj, para);
            IFamilyPKSys service = (CyteTia.IFamilyPKSys)GameKernel.Get(EServiceType.FamilyPKSys);
            if (service != null)
            {
                // Each round panel requests its matches once, right after its first load; later
                // focuses only show the stored panel. Tags 3, 4 and 5 map to rounds 1, 2 and 3.
                switch (para)
                {
                    case 3:
                        _1_4 = obj;
                        service.ReqKnockoutMatch(1); break;
                    case 4:
                        _1_2 = obj;
                        service.ReqKnockoutMatch(2); break;
                    case 5:
                        _1_1 = obj;
                        service.ReqKnockoutMatch(3); break;
                }
            }
        }

        // Use this for initialization
        void Start()
        {
            var service = (IFamilyPKSys)GameKernel.Get(EServiceType.FamilyPKSys);
            if (service != null)
            {
                // Both handlers are removed in OnDestroy using the same delegates.
                service.onGGetKnockoutRankCallback.RegisterHandler(GetKnockoutRank);
                service.onNotifylingjiangCallback.RegisterHandler(OnNotifylingjiang);
            }
        }
        void OnNotifylingjiang(byte Rewardstatus)
        {
            // Hides the claim panel on any notification, whatever the status value.
            ljpanel.SetActive(false);
        }
        void OnDestroy()
        {
            var service = (IFamilyPKSys)GameKernel.Get(EServiceType.FamilyPKSys);
            if (service != null)
            {
                service.onGGetKnockoutRankCallback.UnregisterHandler(GetKnockoutRank);
                service.onNotifylingjiangCallback.UnregisterHandler(OnNotifylingjiang);
            }
        }
        /// <summary>
        /// Last index passed to OnClickLingjiang.
        /// </summary>
        int curidx;
        public void OnClickLingjiang(int idx)
        {
            var service = (IFamilyPKSys)GameKernel.Get(EServiceType.FamilyPKSys);
            if (service != null)
            {
                // The claim is only requested here; the panel closes when the service raises the
                // notification handled by OnNotifylingjiang.
                service.ReqGetReward();
            }
            curidx = idx;
        }
        /// <summary>
        /// Returns the item object for slot addcount under root. Slot 0 is the template itself,
        /// renamed "0"; a slot equal to the current child count becomes a new clone placed last;
        /// any lower slot reuses the existing child at that index. Filling slots in increasing
        /// order keeps the child count in step, so repeated calls reuse objects instead of piling
        /// up clones.
        /// </summary>
        private GameObject CreateItem(int addcount, GameObject template, GameObject root)
        {
            var count = root.transform.childCount;
            if (addcount == 0)
            {
                template.SetActive(true);
                template.name = "0";
                return template;
            }
            if (addcount == count)
            {
                GameObject newObj = LuaHelper.Cast2GameObject(GameObject.Instantiate(template));
                newObj.transform.SetParent(root.transform);
                newObj.transform.localScale = template.transform.localScale;
                // The clone keeps its own x and y after reparenting but takes the template's z.
                newObj.transform.localPosition = new Vector3(newObj.transform.localPosition.x, newObj.transform.localPosition.y, template.transform.localPosition.z);
                newObj.SetActive(true);
                newObj.name = addcount.ToString();
                return newObj;
            }
            else
            {
                var obj = root.transform.GetChild(addcount).gameObject;

                obj.SetActive(true);
                return obj;
            }
        }
        private void SetProps(IconBox Item, uint id)
        {
            var pServices = GameKernel.Get<IGamePropsSys>(EServiceType.GamePropsSys);
            if (pServices != null)
            {
                CyteTia.GameProps gp = pServices.BuildGameProps(id);
                // Clicking the icon shows a tips box without buttons.
                Item.SetProps(gp, 67);
                Item.m_eClickEventType = EnmuIconClickEventType.IconClick_ShowTips;
                Item.SelectionType = EnmuIconSelectionType.RadioSelection;
                Item.m_eTipsType = EnmuTipsType.IconTips_NoBtn;
            }
        }
        /// <summary>
        /// Walks the whole ranking array, so m_NameText and m_LeaderText need at least as many
        /// slots as there are entries.
        /// </summary>
        private void GetKnockoutRank(CSResFamilyCupKnockOutRankInfo data)
        {
            var msg = data.astFamilyCupGroupRankInfo;
            var service = GameKernel.Get<IFamilySys>(EServiceType.FamilySys);
            if (service != null && msg != null)
            {
                for (int i = 0; i < msg.Length; i++)
                {
                    string name = StringUtility.UTF8BytesToString(ref msg[i].szFamilyName);
                    m_NameText[i].text = "【" + ActorUtility.GetCountryShortName((ENMCountryID)msg[i].bCountryID) + "】" + name;
                    m_LeaderText[i].text = StringUtility.UTF8BytesToString(ref msg[i].szMasterName);
                    // The player's family is recognised by comparing the decoded name with the
                    // family name held by the family system.
                    if (name == service.familyData.szFamilyName)
                    {
                        m_NameText[i].color = Color.cyan;
                        m_LeaderText[i].color = Color.cyan;
                        var services = (IFamilyPKSys)GameKernel.Get(EServiceType.FamilyPKSys);
                        if (services != null)
                        {
                            var rank1 = services.GetRewardStatus();
                            // Status 0 and 2 leave the reward panel closed; any other value opens
                            // it with the items for this placement.
                            switch (rank1)
                            {
                                case 0:
                                case 2:
                                    break;
                                default:
                                    {
                                        var pService = GameKernel.Get<IFamilyPKSys>(EServiceType.FamilyPKSys);
                                        if (pService != null)
                                        {
                                            ljpanel.SetActive(true);
                                            // Maps the list position to a rank bucket: i = 0 gives
                                            // 0, 1 gives 1, 2 or 3 give 2, and 4 and above give 3.
                                            // For i = 3 the bucket is 2, so the award row with
                                            // Rank 3 is used and m_mingci[2] is shown.
                                            int rank = 0;
                                            if (i == 0)
                                            {
                                                rank = 0;
                                            }
                                            else if (i == 1)
                                            {
                                                rank = 1;
                                            }
                                            else if (i <= 3)
                                            {
                                                rank = 2;
                                            }
                                            else
                                            {
                                                rank = 3;
                                            }
                                            List<ClientFamilyCupRankAwardConf> cfg = pService.GetRankAwardConfList();
                                            var strTable = pService.GetRankAwardBinStrTable();
                                            var serviceMySelf = GameKernel.Get<IFamilySys>(EServiceType.FamilySys);
                                            if (serviceMySelf != null)
                                            {
                                                ClientFamilyCupRankAwardConf record = null;
                                                var pos = serviceMySelf.GetHeroOfficialPos();

                                                // The family master gets the award row with Position
                                                // 1, and every other member gets Position 2.
                                                if (pos == ENMFamilyOfficialPosition.ENM_FAMILY_POS_MASTER)
                                                {
                                                    record = cfg.Find((x) => x.Rank == rank + 1 && x.Position == 1);
                                                }
                                                else
                                                {
                                                    record = cfg.Find((x) => x.Rank == rank + 1 && x.Position == 2);
                                                }
                                                if (record != null)
                                                {
                                                    for (int j = 0; j < record.items.Length; j++)
                                                    {
                                                        // Entries with ItemID 0 are skipped, while the slot
                                                        // index passed to CreateItem is still j.
                                                        if (record.items[j].ItemID != 0)
                                                        {
                                                            GameObject Item = CreateItem(j, showitemtpl, showitemroot);
                                                            IconBox itemBox = Item.transform.FindChild("Ylicon").GetComponent<IconBox>();//图标 >                                         
                                                            SetProps(itemBox, (uint)(record.items[j].ItemID));
                                                            // The count label is filled in only for positive
                                                            // counts.
                                                            if (record.items[j].ItemCnt > 0)
                                                            {
                                                                Text text = Item.transform.FindChild("Num").GetComponent<Text>();
                                                                text.gameObject.SetActive(true);
                                                                text.text = record.items[j].ItemCnt.ToString();
                                                            }
                                                        }
                                                    }
                                                }
                                             
                                                if (record != null)
                                                {
                                                    // Shows the battle count recorded in the award row
                                                    // for this placement.
                                                    roundcount.text = record.battleCount.ToString();
                                                }
                                            }
                                            m_mingci[rank].SetActive(true);
                                        }
                                    }
                                    break;
                            }
                        }
                    }
                    else
                    {
                        // Other families are set to white, which clears a highlight left by an
                        // earlier reply.
                        m_NameText[i].color = Color.white;
                        m_LeaderText[i].color = Color.white;
                    }
                }
            }
        }
    }

}
