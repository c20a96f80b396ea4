/*
 * Shows a popup describing one activity. Show asks the UI system to load the popup with an
 * activity ID, and _OnUILoaded, run once loading finishes, finds the ActivityTip on the new object
 * and calls _InitUI. _InitUI reads the activity's table row and fills the name, content and notice
 * texts from the string table. It also sends each of the four reward item IDs through SetReward to
 * its own icon box, and OnClickClose destroys the popup through the same UI system.
 */
using UnityEngine;
using UnityEngine.UI;
using DataCenter;
using pelnelix;
using CyteTia.Framework;
using enUIEventID = CyteTia.enUIEventID;

namespace CyteTia
{
    public class ActivityTip : MonoBehaviour
    {
        public Text            m_Content;           
        public Text            m_Notice;
        public Text            m_ActName;
        /// <summary>
        /// Must hold exactly four boxes, because _InitUI writes to indexes 0 to 3; Start only logs
        /// an error when the length differs.
        /// </summary>
        public IconBox[]     m_Reward;
        public int             m_iActivityID;

            
        /// <summary>
        /// Static entry point: the call returns before the popup exists, so the texts are set
        /// later, in _OnUILoaded.
        /// </summary>
        public static  void Show(int ActivityID)
        {
            IUISys UISys = GameKernel.Get(EServiceType.UISys) as IUISys;
            if(UISys != null)
            {
                UISys.ReqLoadUI(UIID.UIID_ACTIVITYTIP,new UILoadOKDelegate(_OnUILoaded), ActivityID);            
            }
        }

        private void Start()
        {
            if(m_Reward.Length != 4)
            {
                Debug.Error("獎勵內容UI上應該要設成四個！");
                return ;
            }
        }
        
        private void   OnDestroy()
        {
            m_Content = null;  
            m_Notice = null;
            m_ActName = null;
            
            if(m_Reward != null)
            {
                for(int i=0; i < m_Reward.Length; i++)  m_Reward[i] = null;            
            }              
        }

        /// <summary>
        /// An item ID of 0 marks an unused slot and hides the box. Otherwise the item must exist in
        /// the base props table or the box is hidden. The icon prefers the player's own copy from
        /// the prop bag and falls back to a newly built props object; the box then gets
        /// click-to-show-tips behaviour and is shown.
        /// </summary>
        void SetReward(IconBox box, uint uItemID)
        {
            if(uItemID != 0)
            {
                ClientGoodsBaseInfo itemData = Singleton<GamePropsSys>.Instance.GetPropsItemBaseAttrByItemID(uItemID);
                if (itemData == null)
                {
                	Debug.Error("找不到物品:" + uItemID.ToString());
                    box.gameObject.SetActive(false);
                    return;
                }

                IGamePropsSys ipsSys = (IGamePropsSys)GameKernel.Get(EServiceType.GamePropsSys);
                PackBag pack = ((IGamePropsSys)GameKernel.Get(EServiceType.GamePropsSys)).GetPack(net.EnmBagType.BAG_TYPE_PROP) as PackBag;
                GameProps props = pack.GetPropsByPropsID(uItemID);
                if (props == null)
                {
                    props = ipsSys.BuildGameProps(uItemID);
                    if (props == null)
                    {
                        Debug.Error("itemId: " + uItemID + " 不存在， 商會配置錯誤！");
                        // If neither source yields props, the method returns and the box keeps
                        // whatever active state it already had.
                        return;
                    }
                }
                box.SetProps(props, 12355);
                box.m_eClickEventType = EnmuIconClickEventType.IconClick_ShowTips;
                box.gameObject.SetActive(true);
            }
            else
            {
                box.gameObject.SetActive(false);
            }
        }


        private void _InitUI(int actID)
        {
            IDataCenter dataCenter = GameKernel.Get(EServiceType.DataCenter) as IDataCenter;
            if (dataCenter != null)
            {
                TableDataManager        tableManager = dataCenter.GetTableManager();
                BinStringTable stringTable = dataCenter.GetBinStringTable<ActivityDetail>();

                if (tableManager != null && stringTable != null)
                {
                    // Stored before the lookup, so the field holds the requested ID even when the
                    // table row is missing.
                    m_iActivityID = actID;
                    ActivityDetail pCfg = (ActivityDetail)dataCenter.GetTableData<ActivityDetail>((uint)m_iActivityID);
                    if (pCfg == null)
                    {
                        Debug.Error("找不到活動配置信息");
                        return;
                    }
                    SetReward(m_Reward[0],	pCfg.RewardItem1);
                    SetReward(m_Reward[1],	pCfg.RewardItem2);
                    SetReward(m_Reward[2],	pCfg.RewardItem3);
                    SetReward(m_Reward[3],	pCfg.RewardItem4);	
                    m_Content.text = stringTable.GetStringByID(pCfg.Content);
                    m_Notice.text = stringTable.GetStringByID(pCfg.Notice);
                    m_ActName.text = stringTable.GetStringByID(pCfg.Name);
                }  
            }
        }
                
        //-----------------------------------------------------------------------
        public void OnClickClose()
        {   
            IUISys uiSys = GameKernel.Get(EServiceType.UISys) as IUISys;
            if (uiSys != null)
            {
            	uiSys.DestroyUI(UIID.UIID_ACTIVITYTIP);
            }
        }

        /// <summary>
        /// Expects para to be the boxed int that Show passes to ReqLoadUI. The popup is filled only
        /// when the ride system service is available; otherwise it stays empty.
        /// </summary>
        public static void _OnUILoaded(object para, GameObject go)
        {
            if(go == null)
            {
               return ;
            }
             
            ActivityTip  script = go.GetComponent<ActivityTip>();
            if (script != null)
            {
			    IRideSystem rideSys = GameKernel.Get(EServiceType.RideSystem) as IRideSystem;
			    if (rideSys != null)
			    {
				    script._InitUI((int)para);
			    }
            }             
        }     
      }
    

}
