/*
 * Runs the knockout-stage screen, with a tab for each of three rounds plus rewards and history. On
 * init it asks the family PK service for the current round, selects that round's toggle and shows
 * its panel, loading the prefab on first use. Each round panel, once loaded, triggers a request
 * for that round's matches in OnPrefabLoaded. Focusing a round tab also shows a game text when
 * that round has not started yet or is already decided.
 */
using CyteTia.Framework;
using UnityEngine;
using UnityEngine.UI;
using net;
using pelnelix;

namespace CyteTia
{
    public class FBknockoutUI : FamilyBattleStage
    {
        /// <summary>
        /// Toggle i stands for knockout round i + 1.
        /// </summary>
        public Toggle[] groupToggle = new Toggle[3];
        /// <summary>
        /// Round panels, each null until its prefab has loaded.
        /// </summary>
        private GameObject _1_4 = null;
        private GameObject _1_2 = null;
        private GameObject _1_1 = null;

        protected override void OnInitUI(int subpanel)
        {
            var service = (IFamilyPKSys)GameKernel.Get(EServiceType.FamilyPKSys);
            if (service != null)
            {
                int knockoutRound = service.GetKnockoutRound();
                // Exactly one toggle is turned on when the round is 1 to 3; any other value leaves
                // all three off, and the switch below opens no panel.
                for (int i = 0; i < 3; i++)
                {
                    if (i + 1 == knockoutRound)
                    {
                        groupToggle[i].isOn = true;
                    }
                    else
                    {
                        groupToggle[i].isOn = false;
                    }
                }

                switch (knockoutRound)
                {
                    case 1:
                        if (_1_4 != null)
                        {
                            _1_4.SetActive(true);
                        }
                        else
                        {
                            // Tags 3, 4 and 5 identify the round panels in OnPrefabLoaded.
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
                            AddSubPannel("Resources/UI/Prefabs/Family/FamilyBattle/_1_2.prefab", 4);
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
                }
            }
        }
        protected override void OnPrefabLoaded(GameObject obj, int para)
        {
            var service = (CyteTia.IFamilyPKSys)GameKernel.Get(EServiceType.FamilyPKSys);
            if (service != null)
            {
                // The base handler runs only when the service is available. Each stored panel is
                // followed by a request for its round's matches: tag 3 for round 1, tag 4 for
                // round 2 and tag 5 for round 3.
                base.OnPrefabLoaded(obj, para);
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
        protected override void OnFocuse(int subpanel)
        {
            // Without the service nothing is shown for any subpanel, including rewards and
            // history.
            var service = (IFamilyPKSys)GameKernel.Get(EServiceType.FamilyPKSys);
            if (service != null)
            {
                int knockoutRound = service.GetKnockoutRound();
                IGameTextManager gameTextService = CyteTia.Framework.GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager);
                switch (subpanel)
                {
                    case 0:
                        if (_1_4 != null)
                        {
                            _1_4.SetActive(true);
                        }
                        else
                        {
                            AddSubPannel("Resources/UI/Prefabs/Family/FamilyBattle/1_4.prefab", 3);
                        }
                        // The first round's tab shows a result text once the current round has
                        // moved past it.
                        if (knockoutRound > 1)
                        {
                                
                            gameTextService.ShowGameText(ENMGameTextID.TEXT_FAMILY_KNOCK_ONE_SHOWRESULT);
                        }
                        break;
                    case 1:
                        if (_1_2 != null)
                        {
                            _1_2.SetActive(true);
                        }
                        else
                        {
                            AddSubPannel("Resources/UI/Prefabs/Family/FamilyBattle/_1_2.prefab", 4);
                        }
                        // With the current round at 1 the second tab shows a preview text, and at
                        // 3 it shows a result text; at 2 no text is shown.
                        if (knockoutRound < 2)
                        {
                               
                            gameTextService.ShowGameText(ENMGameTextID.TEXT_FAMILY_KNOCK_TWO1_SHOW);
                        }
                        else if (knockoutRound > 2)
                        {
                                
                            gameTextService.ShowGameText(ENMGameTextID.TEXT_FAMILY_KNOCK_TWO_SHOWRESULT);
                        }
                        break;
                    case 2:
                        if (_1_1 != null)
                        {
                            _1_1.SetActive(true);
                        }
                        else
                        {
                            AddSubPannel("Resources/UI/Prefabs/Family/FamilyBattle/final.prefab", 5);
                        }
                        // The final tab shows its preview text while the current round is 1 or 2.
                        if (knockoutRound < 3)
                        {
                               
                            gameTextService.ShowGameText(ENMGameTextID.TEXT_FAMILY_KNOCK_FINAL_SHOW);
                        }
                        break;
                    case 3:
                        ShowReward(true);
                        break;
                    case 4:
                        Showhistory(true);
                        break;
                }
            }
        }
        /// <summary>
        /// Hides only what OnFocuse showed; loaded round panels stay in memory for the next focus.
        /// </summary>
        protected override void UnFocuse(int subpanel)
        {
            switch (subpanel)
            {
                case 0:
                    if (_1_4 != null)
                    {
                        _1_4.SetActive(false);
                    }
                    break;
                case 1:
                    if (_1_2 != null)
                    {
                        _1_2.SetActive(false);
                    }
                    break;
                case 2:
                    if (_1_1 != null)
                    {
                        _1_1.SetActive(false);
                    }
                    break;
                case 3:
                    ShowReward(false);
                    break;
                case 4:
                    Showhistory(false);
                    break;
            }
        }
    }
}
