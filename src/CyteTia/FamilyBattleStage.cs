/*
 * Base behaviour for each stage panel loaded by FamilyBattleMain. InitUI stores the main
 * controller, sets Desc from the game text selected by textID, and then calls the overridable
 * OnInitUI. The reward and history panels are loaded on first request under this object's child
 * "Root", with ids 1 and 2, and OnPrefabLoaded caches them so later requests only toggle them and
 * the main window's right panel. Tab toggles are routed to the overridable OnFocuse and UnFocuse
 * hooks.
 */
using UnityEngine;
using net;
using UnityEngine.UI;
using CyteTia.Framework;


namespace CyteTia
{
    public class FamilyBattleStage : MonoBehaviour
    {
        public GameObject m_SubPannelTab;
        public FamilyBattleMain m_ctrl;
        GameObject RewardRoot;
        GameObject previousRoot;
        public int textID;
        public Text Title;
        public Text Desc;

        /// <summary>
        /// Index of the last tab turned on; -1 until a tab is selected.
        /// </summary>
        private int m_iCurSubpannelIdx = -1;
        protected void _InitUI(FamilyBattleShowPara fbs)
        {
            
        }
        protected virtual void OnInitUI(int subpanel)
        {
            


        }

        /// <summary>
        /// Until OnPrefabLoaded has cached the reward panel, this starts loading it with id 1
        /// instead of toggling it.
        /// </summary>
        protected void ShowReward(bool bshow)
        {
            m_ctrl.ShowRight(bshow);
            if (RewardRoot != null)
            {
                RewardRoot.SetActive(bshow);
            }
            else
            {
                AddSubPannel("Resources/UI/Prefabs/Family/FamilyBattle/FamilyPkAwardUI.prefab", 1);
            }
        }
        /// <summary>
        /// Same as ShowReward for the history panel, loaded with id 2.
        /// </summary>
        protected void Showhistory(bool bshow)
        {
            m_ctrl.ShowRight(bshow);
            if (previousRoot != null)
            {
                previousRoot.SetActive(bshow);
            }
            else
            {
                AddSubPannel("Resources/UI/Prefabs/Family/FamilyBattle/FamilyPkHistoryUI.prefab", 2);
            }
        }
       /// <summary>
       /// Ids 1 and 2 match the ShowReward and Showhistory loads, and other ids are ignored here,
       /// so an override must call this base version or the two panels are never cached.
       /// </summary>
       protected virtual void OnPrefabLoaded(GameObject obj,int para)
       {
           switch (para)
           {
               case 1:
                   RewardRoot = obj;
                   break;
               case 2:
                   previousRoot = obj;
                   break;
           }
       }
       /// <summary>
       /// m_ctrl has to be set before OnInitUI runs, because ShowReward and Showhistory use it;
       /// textID is cast to ENMGameTextID as it stands.
       /// </summary>
       public void InitUI(int subpanel,FamilyBattleMain root)
       {
           m_ctrl = root;
            IGameTextManager gameTextManager = GameKernel.Get(EServiceType.GameTextManager) as IGameTextManager;
            Desc.text = gameTextManager.GetGameText((ENMGameTextID)textID);
           
           OnInitUI(subpanel);
       }
       protected void AddSubPannel(string prefabpath, int subpanelidx)
       {
           IResourceManager resourceMgr = GameKernel.Get(EServiceType.ResourceManager) as IResourceManager;

           resourceMgr.LoadResource(prefabpath, typeof(GameObject), this._OnSubPanelPrefabLoaded, subpanelidx);

       }
       /// <summary>
       /// Uses the same save-and-restore of the RectTransform values as the main window, but places
       /// the panel under the child named "Root".
       /// </summary>
       private void _OnSubPanelPrefabLoaded(UnityEngine.Object resource, string error, string resourcePath, System.Object customParam)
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
           Vector3 localpos = goTrans.localPosition;
           Vector2 anchorepos = goTrans.anchoredPosition;
           Vector2 sizedelta = goTrans.sizeDelta;
           go.transform.SetParent(gameObject.transform.FindChild("Root"));

           go.transform.localScale = Vector3.one;
           go.GetComponent<RectTransform>().localPosition = localpos;
           go.GetComponent<RectTransform>().anchoredPosition = anchorepos;
           go.GetComponent<RectTransform>().sizeDelta = sizedelta;
           OnPrefabLoaded(go, (int)customParam); 
       }
      
        /// <summary>
        /// islot is a child index of m_SubPannelTab; turning a toggle on focuses that slot and
        /// records it, and turning it off only unfocuses it.
        /// </summary>
        public void OnClickTab(int islot)
        {
            Transform trans = m_SubPannelTab.transform.GetChild(islot);
            if (trans != null)
            {
                Toggle toggle = trans.GetComponent<Toggle>();
                if (toggle != null)
                {
                    if (toggle.isOn)
                    {
                        OnFocuse(islot);
                        m_iCurSubpannelIdx = islot;
                    }
                    else
                    {
                        UnFocuse(islot);
                    }
                }
            }
        }
        protected virtual void OnFocuse(int islot)
        {
            
        }
        protected virtual void UnFocuse(int islot)
        {
           
        }

    }
}
