/*
 * Runs the family battle main window. The static Show call asks the UI system to load it, and the
 * FamilyBattleShowPara (stage plus sub-panel index 0) travels through the load request to
 * _OnUILoaded. That method hands the parameter to _InitUI, which fills the header from the PK and
 * family services and then loads the prefab for the current stage asynchronously. Each loaded
 * prefab is placed under this object and given InitUI(subpanel, this), so the stage panel can call
 * back into ShowRight. Enrolling goes through a confirm box to ReqEnroll, and OnResApplied,
 * registered in Start and removed in OnDestroy, switches the panel to its enrolled state.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using net;
using CyteTia.Framework;

namespace CyteTia
{
    public class FamilyBattleMain :  MonoBehaviour
    {
        /// <summary>
        /// Right-hand panel; _InitUI hides it and only the enroll stage turns it back on, while
        /// stage panels toggle it later through ShowRight.
        /// </summary>
        public GameObject m_Right;
        public GameObject baomingBTn;
        public GameObject baomingGroup;
        public Text hintText;
        public Text DtaeText;
        public Text RankText;
        public Text Name;
        public Text fanrongdu;
        public Text btntext;
        public Text applyfund;

        /// <summary>
        /// The para object given here is handed back unchanged to _OnUILoaded, which is the only
        /// place it reaches _InitUI.
        /// </summary>
        public static void Show(BattleStage stage)
        {
            IUISys iUISys = GameKernel.Get(EServiceType.UISys) as IUISys;
            if (iUISys != null)
            {
                FamilyBattleShowPara showpara = new FamilyBattleShowPara();
                showpara.subpanel = 0;
                showpara.s = stage;
                iUISys.ReqLoadUI(UIID.UIID_FamilyBattleMain, new UILoadOKDelegate(_OnUILoaded), showpara, UILayer.UILayer_Illegal);
            }
        }

        public static void Close()
        {
            IUISys iUISys = GameKernel.Get(EServiceType.UISys) as IUISys;
            if (iUISys != null)
            {
                iUISys.DestroyUI(UIID.UIID_FamilyBattleMain);
            }
        }
        /// <summary>
        /// Start registers with onAppledCallback, and OnDestroy removes the same method, so the PK
        /// system does not keep calling into a destroyed panel.
        /// </summary>
        protected void Start()
        {
            IFamilyPKSys familyPKSys = GameKernel.Get(EServiceType.FamilyPKSys) as IFamilyPKSys;
            if (familyPKSys != null)
            {
                familyPKSys.onAppledCallback.RegisterHandler(OnResApplied);
            }
        }
        protected void OnDestroy()
        {
            IFamilyPKSys familyPKSys = GameKernel.Get(EServiceType.FamilyPKSys) as IFamilyPKSys;
            if (familyPKSys != null)
            {
                familyPKSys.onAppledCallback.UnregisterHandler(OnResApplied);
            }
        }
        /// <summary>
        /// Sets the same enrolled look as the applied branch of _InitUI, then also shows game text
        /// FamilyMatch4 and requests the enrolled member list with argument 1.
        /// </summary>
        protected void OnResApplied()
        {
            hintText.text =  "您的家族已報名參加比賽" ;
            hintText.color = Color.green;
            btntext.text = "已報名";
            UI_Utl.SetButtonGrey(baomingBTn, true);

            IGameTextManager gameTextManager = GameKernel.Get(EServiceType.GameTextManager) as IGameTextManager;
            gameTextManager.ShowGameText(ENMGameTextID.FamilyMatch4);

            IFamilyPKSys family = GameKernel.Get(EServiceType.FamilyPKSys) as IFamilyPKSys;
            if (family != null)
            {
                family.ReqGetEnrolledMember(1);
            }
        }
        public void CloseUI()
        {
            Close();
        }

        /// <summary>
        /// Does nothing when no object was created or it carries no FamilyBattleMain component;
        /// para is cast back to the FamilyBattleShowPara built in Show.
        /// </summary>
        public static void _OnUILoaded(System.Object para, GameObject go)
        {
            if (go == null)
            {
                return;
            }
            FamilyBattleMain ctrl = go.GetComponent<FamilyBattleMain>();
            if (ctrl != null)
            {
                ctrl._InitUI(para as FamilyBattleShowPara);
            }
        }

        /// <summary>
        /// The sub-panel index is passed as the loader's custom parameter and comes back boxed in
        /// _OnSubPanelPrefabLoaded, where it is unboxed with (int).
        /// </summary>
        void AddSubPannel(string prefabpath,int subpanelidx)
        {
            IResourceManager resourceMgr = GameKernel.Get(EServiceType.ResourceManager) as IResourceManager;

            resourceMgr.LoadResource(prefabpath, typeof(GameObject), this._OnSubPanelPrefabLoaded, subpanelidx);

        }
        public void OnHelp()
        {

            IHelpSys helpsys = GameKernel.Get<IHelpSys>(EServiceType.HelpSys);
            if (helpsys != null)
            {
                helpsys.ActiveHelpPage((uint)net.ENMHelpPage.ENMHelpPage_FamilyBattle);

            }

        }

        /// <summary>
        /// Logs and stops if the loader reports an error, or if the resource or the index is
        /// missing.
        /// </summary>
        void _OnSubPanelPrefabLoaded(UnityEngine.Object resource, string error, string resourcePath, System.Object customParam)
        {
            if (string.IsNullOrEmpty(error) == false)
            {
                Debug.Error("Failed to load ride UI sub panel. Error: " + error);
                return;
            }
            if (resource == null || customParam == null)
            {
                Debug.Error("Failed to load ride UI sub panel.");
                return;
            }

            GameObject go = UnityEngine.Object.Instantiate(resource) as GameObject;
            RectTransform goTrans = go.GetComponent<RectTransform>();
            // The prefab's local position, anchored position and size are read before SetParent,
            // which by default keeps world position and so rewrites the local values; writing the
            // saved values back keeps the prefab's own layout relative to this window.
            Vector3 localpos = goTrans.localPosition;
            Vector2 anchorepos = goTrans.anchoredPosition;
            Vector2 sizedelta = goTrans.sizeDelta;
            go.transform.SetParent(gameObject.transform);

            go.transform.localScale = Vector3.one;
            go.GetComponent<RectTransform>().localPosition = localpos;
            go.GetComponent<RectTransform>().anchoredPosition = anchorepos;
            go.GetComponent<RectTransform>().sizeDelta = sizedelta;
            // The prefab root must carry a FamilyBattleStage; it receives the index and this
            // controller so it can reach ShowRight.
            go.GetComponent<FamilyBattleStage>().InitUI((int)customParam, this);
        }
        /// <summary>
        /// Shows an OK/Cancel message with the FamilyMatch2 text and passes ComfirmRefine as its
        /// callback.
        /// </summary>
        public void OnClickAplly()
        {
            IGameTextManager gameTextManager = GameKernel.Get(EServiceType.GameTextManager) as IGameTextManager;
            string str = gameTextManager.GetGameText(ENMGameTextID.FamilyMatch2);

            UISys.Instance.NotifyMessage(ENMMessageBoxType.OK_CANCEL, str, false, ComfirmRefine);
        }
        /// <summary>
        /// Sends the enrollment request; the UI changes only later, in OnResApplied, when the PK
        /// system raises its applied callback.
        /// </summary>
        private void ComfirmRefine(System.Object p)
        {
            IFamilyPKSys family = GameKernel.Get(EServiceType.FamilyPKSys) as IFamilyPKSys;
            if (family != null)
            {
                family.ReqEnroll();
            }
         }

        public void ShowRight(bool bshow)
        {
            if (bshow)
                m_Right.SetActive(true);
            else
                m_Right.SetActive(false);
        }
        /// <summary>
        /// Both optional groups are hidden first, so only the enroll stage case below turns them on
        /// again.
        /// </summary>
        protected void _InitUI(FamilyBattleShowPara fbs)
        {
            baomingGroup.SetActive(false);
            m_Right.SetActive(false);
            IFamilyPKSys family = GameKernel.Get(EServiceType.FamilyPKSys) as IFamilyPKSys;
            if (family != null)
            {
                // An unenrolled family sees an enroll prompt during the enroll stage and a "not
                // taking part" message in every other stage; both use gray text and leave the
                // button active.
                if (family.isApplied())
                {
                    hintText.text =  "您的家族已報名參加比賽" ;
                    hintText.color = Color.green;
                    btntext.text = "已報名";
                    UI_Utl.SetButtonGrey(baomingBTn, true);
                }
                else
                {
                    UI_Utl.SetButtonGrey(baomingBTn, false);
                    if (fbs.s == BattleStage.enroll)
                        hintText.text =  "參加每場比賽都可獲獎勵請點擊下方按鈕報名" ;
                    else
                        hintText.text =  "您的家族未參與本屆比賽" ;
                    hintText.color = Color.gray;
                    btntext.text = "報名參賽";
                }
                
                DtaeText.text = family.GetMatchDate();
                // Shows the enrollment fee returned by GetApllyFund with a currency unit appended.
                applyfund.text = family.GetApllyFund().ToString() + "錠";

            }
            IFamilySys familyhead = GameKernel.Get<IFamilySys>(EServiceType.FamilySys);
            if (familyhead != null)
            {
                Name.text = familyhead.familyData.szFamilyName ;
                RankText.text = familyhead.familyData.iRank.ToString();
                // A rank of 0 is replaced by the "not yet ranked" text.
                if (familyhead.familyData.iRank == 0)
                    RankText.text = "暫未上榜";
                fanrongdu.text = familyhead.familyData.iProsperityDegree.ToString();
            }
            // Picks the sub-panel prefab for the stage; any stage not listed loads none.
            // fbs.subpanel, 0 when coming from Show, is passed on to the stage panel.
            switch (fbs.s)
            {
                case BattleStage.enroll:
                    baomingGroup.SetActive(true);
                    m_Right.SetActive(true);
                    AddSubPannel("Resources/UI/Prefabs/Family/FamilyBattle/EnrollUI.prefab", fbs.subpanel);
                    break;
                case BattleStage.group:
                    AddSubPannel("Resources/UI/Prefabs/Family/FamilyBattle/GroupUI.prefab", fbs.subpanel);
                    break;
                case BattleStage.postGroup:
                    AddSubPannel("Resources/UI/Prefabs/Family/FamilyBattle/GroupEndUI.prefab", fbs.subpanel);
                    break;
                case BattleStage.knockout:
                    AddSubPannel("Resources/UI/Prefabs/Family/FamilyBattle/KnockoutUI.prefab", fbs.subpanel);
                    break;
                case BattleStage.postKnockout:
                    AddSubPannel("Resources/UI/Prefabs/Family/FamilyBattle/KnockoutEndUI.prefab", fbs.subpanel);
                    break;
            }
        }

    }
}
