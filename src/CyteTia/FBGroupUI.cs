/*
 * Shows the family battle screen during the group stage, with tabs for my match, rewards and
 * history. On init, an applied family gets the my-match panel loaded and its data requested;
 * otherwise the reward tab opens and the my-match toggle is hidden. The title names the family's
 * group.
 */
using UnityEngine;
using CyteTia.Framework;
using net;
using UnityEngine.UI;

namespace CyteTia
{
    public class FBGroupUI : FamilyBattleStage
    {
        public GameObject toggleGroup;
        /// <summary>
        /// Indexed by group number, 1 to 4; slot 0 is never shown because group 0 gets a plain
        /// title instead.
        /// </summary>
        string[] NumStr = new string[] {"", "一", "二", "三", "四"};
        public Toggle mymatch;
        public Toggle reward;
        GameObject MyMatchRoot;
        protected override void OnInitUI(int subpanel)
        {
            toggleGroup.SetActive(true);
            var service = (CyteTia.IFamilyPKSys)GameKernel.Get(EServiceType.FamilyPKSys);
            if (service != null)
            {
                if (service.isApplied())
                {
                    AddSubPannel("Resources/UI/Prefabs/Family/FamilyBattle/Mymatch.prefab", 0);
                    service.ReqGetMyMatch();
                }
                else
                {
                    ShowReward(true);
                    mymatch.gameObject.SetActive(false);
                    // Turning the reward toggle on marks that tab as selected, matching the reward
                    // view already shown.
                    reward.isOn = true;
                }
                    
                int gnum = service.GetGroupNum();
                Title.text = "家族爭霸賽第" + NumStr[gnum] + "小組";
                // A group number of 0 means no group, so the generic title replaces the one built
                // above.
                if (gnum == 0)
                {
                    Title.text = "家族爭霸賽";
                }
            }
        }

        protected override void OnPrefabLoaded(GameObject obj, int para)
        {
            base.OnPrefabLoaded(obj, para);
            if (para == 0)
            {
                MyMatchRoot = obj;
            }
        }
        protected override void OnFocuse(int subpanel)
        {
            // Subpanel 0 is my match, 1 is rewards and 2 is history; the my-match panel is kept
            // after its first load and afterwards only shown or hidden.
            switch (subpanel)
            {
                case 0:
                    if (MyMatchRoot != null)
                    {
                        MyMatchRoot.SetActive(true);
                    }
                    else
                    {
                        AddSubPannel("Resources/UI/Prefabs/Family/FamilyBattle/Mymatch.prefab", 0);
                    }
                    break;
                case 1:
                    ShowReward(true);
                    break;
                case 2:
                    Showhistory(true);
                    break;
            }
        }
        protected override void UnFocuse(int subpanel)
        {
            
            switch (subpanel)
            {
                case 0:
                    if (MyMatchRoot != null)
                    {
                        MyMatchRoot.SetActive(false);
                    }
                    break;
                case 1:
                    ShowReward(false);
                    break;
                case 2:
                    Showhistory(false);
                    break;
            }
        }
    }
}
