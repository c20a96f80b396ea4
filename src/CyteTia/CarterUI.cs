/*
 * Shows a carter's travel destinations and sends the chosen one as a transfer request.
 * ShowCarterPanel is the entry point: for a carter that IsLocalCarter accepts it opens the world
 * map and flags it as a carter view; otherwise it loads this panel. That panel's load callback
 * calls _InitPanel to build one button per destination, label it by the target country's relation
 * to the player and grow the background to fit. The NPC is kept in the static m_NPCActor.
 * FixedUpdate uses it to close the panel once the hero leaves interaction range, and
 * CloseCarterPanel uses it to decide which UI to destroy. Clicks are throttled to one per
 * m_fClickButtonInterval.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using System.Text;
using bralevan;
using pelnelix;
using net;
using CyteTia.Framework;

namespace CyteTia{
	public class CarterUI:MonoBehaviour{
		
		public FastEvent<UIReady> eventOnUIReady = new FastEvent<UIReady>();
		public GameObject m_DestinationButton;
		public RectTransform m_PanelTransform;
		public RectTransform m_ScrollRectTransform;
		public RectTransform m_DestinationGridTransform;
		public GridLayoutGroup m_DestinationGridLayoutGroup;
		public RectTransform m_FrameTrans;
		public RectTransform m_BGTrans;
		public RectTransform m_HoleBG;
		/// <summary>
		/// Static, so it is shared by every instance; _InitPanel sets it, and CloseCarterPanel and
		/// OnDestroy clear it.
		/// </summary>
		protected static NPCActor m_NPCActor; 
		public const float m_fClickButtonInterval = 1.0F; //一次点击之间至少间隔时间 unit:秒
		/// <summary>
		/// Prefab sizes captured in Awake. _InitPanel resets to them before adding height, so
		/// opening the panel again does not stack the growth.
		/// </summary>
		private float m_InitBGHeight = 0;
		private float m_InitFrameHeight = 0;
		private float m_InitholeBGy = 0;
		/// <summary>
		/// Buttons grouped by EnumTransTargetCountry value, filled by _AddOneTransItem and read by
		/// GetOneTransItem.
		/// </summary>
		private Dictionary<int, List<GameObject>> m_dicCTypeToTransItem = new Dictionary<int, List<GameObject>>();
		/// <summary>
		/// Button cache keyed by country ID times 1000 plus map ID, so a later _InitPanel reuses
		/// the button for the same target instead of instantiating another.
		/// </summary>
		private Dictionary<int, GameObject> m_dicHashIDTransItem = new Dictionary<int, GameObject>();
		/*mapid, countryid hash, go*/
		protected float m_fLastClickButtonTime = 0f; //上一次点击按钮的时间
		protected List<CarterData> m_ListCarterDestinations = new List<CarterData>();

        public CarterUI()
		{	
			;
		} 

		/// <summary>
		/// If any of the three transforms is unassigned, the initial sizes stay zero; _InitPanel
		/// skips resizing under the same condition.
		/// </summary>
		private void Awake()
		{
            if (m_BGTrans == null || m_FrameTrans == null || m_HoleBG == null)
            {
                return;
            }
            m_InitBGHeight = m_BGTrans.sizeDelta.y;
            m_InitFrameHeight = m_FrameTrans.sizeDelta.y;
            m_InitholeBGy = m_HoleBG.localPosition.y;

		}

		private void Start()
		{
        }

		/// <summary>
		/// Clears the references and both caches; the button objects themselves are not destroyed
		/// here.
		/// </summary>
		private void OnDestroy(){
			m_DestinationButton = null;
			m_PanelTransform = null;
			m_ScrollRectTransform = null;
			m_DestinationGridTransform = null;
            m_DestinationGridLayoutGroup = null;
            m_FrameTrans = null;
            m_BGTrans = null;
            m_HoleBG = null;
			m_NPCActor = null;
			foreach(List<GameObject> each_list_go in m_dicCTypeToTransItem.Values){
				for(int i = 0;i <each_list_go.Count;i++){
					each_list_go[i] = null;
				}
				each_list_go.Clear();
			}
			m_dicCTypeToTransItem.Clear();
			m_dicHashIDTransItem.Clear();
		}
		
		/// <summary>
		/// Both services must be present or nothing opens. For a local carter, any open world map
		/// is destroyed first, so the new load starts fresh with npcActor as its parameter.
		/// </summary>
		public static void ShowCarterPanel(NPCActor npcActor)
        {
			IUISys uiSys = GameKernel.Get(EServiceType.UISys) as IUISys;
			ICarterManager carterMgrSys = GameKernel.Get(EServiceType.CarterManager) as ICarterManager;
			if(uiSys == null || carterMgrSys == null){
				return;
			}
            if (carterMgrSys.IsLocalCarter(npcActor))
            {
                GameObject worldMap = uiSys.GetUI(UIID.UIID_WorldMapUI);
                if (worldMap != null)
                {
                    uiSys.DestroyUI(UIID.UIID_WorldMapUI);
                }
                uiSys.ReqLoadUI(UIID.UIID_WorldMapUI, _OnWorldMapUILoaded, npcActor);
            }
            else {
			    uiSys.ReqLoadUI(UIID.UIID_CarterUI, _OnCarterUILoaded, npcActor);
            }
		}

        public void CloseCarterPanel()
        {
   			IUISys uiSys = GameKernel.Get(EServiceType.UISys) as IUISys;
			ICarterManager carterMgrSys = GameKernel.Get(EServiceType.CarterManager) as ICarterManager;
            if (uiSys != null && carterMgrSys != null)
            {
                // Mirrors the choice in ShowCarterPanel: a local carter's view is the world map.
                // The map is destroyed only if it carries the carter flag set by
                // _OnWorldMapUILoaded; otherwise an error is logged and the map stays.
                if (carterMgrSys.IsLocalCarter(m_NPCActor))
                {
                    GameObject worldMap = uiSys.GetUI(UIID.UIID_WorldMapUI);
                    if (worldMap != null)
                    {
                        WorldMap mapHandle = worldMap.GetComponent<WorldMap>();
                        if (mapHandle != null && mapHandle.m_isCaterUI)
                        {
                            uiSys.DestroyUI(UIID.UIID_WorldMapUI);
                        }
                        else
                        {
                            Debug.Error("keen: 本国车夫弹出的UI 与 世界地图UI冲突， 尝试销毁错误的UI！");
                        }
                    }
                }
                else
                {
			        uiSys.DestroyUI(UIID.UIID_CarterUI);
                }
            }
            // Cleared even when the services were null, which also stops FixedUpdate from calling
            // this again.
            m_NPCActor = null;
        }
		
		/// <summary>
		/// Checked on every physics step: once the hero is outside the NPC's interaction range, the
		/// panel closes.
		/// </summary>
		public void FixedUpdate(){
			IActorManager actMgr = GameKernel.Get(EServiceType.ActorManager) as IActorManager;
			SceneActor hero = actMgr.GetHero();
			if(m_NPCActor != null && hero != null && !m_NPCActor.IsInInteractRange(hero.position)){
				CloseCarterPanel();
			}
		}

        public void OnClickDestinationBtn(int nButtonIndex)
        {
            // The throttle comes first, so a rejected click still shows the too-fast hint even
            // when the index would be out of range.
            if (!_TestButtonClickInterval())
            {
                return;
            }

            if (m_ListCarterDestinations == null || nButtonIndex < 0 || nButtonIndex >= m_ListCarterDestinations.Count)
            {
				return;
            }
            ICarterManager carterMgrSys = GameKernel.Get(EServiceType.CarterManager) as ICarterManager;

            if (carterMgrSys == null)
            {
                return;
            }

            // The index is the position captured when the listener was added in _InitPanel; the
            // bounds check above guards against the list having shrunk since then.
            var data = m_ListCarterDestinations[nButtonIndex];
            carterMgrSys.RequestTransfer(data);
        }
        //----------------------------回调函数系列
		public static void _OnCarterUILoaded(object para, GameObject go){
            // Load callback for the plain panel. It passes true so the buttons get click
            // listeners.
            if (go == null)
            {
                return;
            }

            NPCActor npcActor = para as NPCActor;
            if (npcActor == null)
            {
                return;
            }

            CarterUI Handle = go.GetComponent<CarterUI>();
            if (Handle != null)
            {
                Handle._InitPanel(npcActor, true);
            }
		}
        public static void _OnWorldMapUILoaded(object para, GameObject go)
        {
            if (go == null)
            {
                return;
            }

            NPCActor npcActor = para as NPCActor;
            if (npcActor == null)
            {
                return;
            }

            WorldMap Handle = go.GetComponent<WorldMap>();
            ICarterManager carterMgrSys = GameKernel.Get(EServiceType.CarterManager) as ICarterManager;

            if (Handle != null && carterMgrSys != null)
            {
                // These two fields let the world map act as the carter view; CloseCarterPanel
                // checks m_isCaterUI before destroying it.
                Handle.m_isCaterUI = true;
                Handle.m_cartNpcId = npcActor.m_PropertyInfo.NpcNO;
				
            }
        }

		protected void _InitPanel(NPCActor npcActor, bool AddClickListener = false)
        {
			if(m_DestinationButton == null){
				Debug.Error("没有在车夫传送界面的 Prefab 中设置目的地按钮的 Prefab 属性，无法开启车夫传送界面。");
				return;
			}
            m_NPCActor = npcActor;

			//初始化目的地
            ICarterManager carterMgrSys = ((ICarterManager)GameKernel.Get(EServiceType.CarterManager));
            if (carterMgrSys == null)
            {
				return;
            }
            //找到所有的传送目的地
            List<CarterData> npcCarterData = carterMgrSys.FindCarterData(npcActor.m_PropertyInfo.NpcNO);
            // The list is rebuilt on every call, so destinations from an earlier NPC are dropped.
            m_ListCarterDestinations.Clear();
            m_ListCarterDestinations.AddRange(npcCarterData);
            //按照countryid 排序
            m_ListCarterDestinations.Sort(SortWithCountryId);

            ISceneMgr sceneMgrSys = (ISceneMgr)GameKernel.Get(EServiceType.SceneMgr);
			int currentMapID = sceneMgrSys.GetCurrentSceneID();//地图id
			int nCurrentCountryID = sceneMgrSys.GetSceneCountryID();//地图国家id国籍id
			IActorManager actorMgrSys = (IActorManager)GameKernel.Get(EServiceType.ActorManager);
			SceneActor hero = actorMgrSys.GetHero();
			byte iselfCountry = hero.Attribute.GetByteAttribute((int)EActorProperty.EAP_CountryID);//玩家国籍id

            List<CarterData> tempCdata = new List<CarterData>();
			// Runs backward so RemoveAt does not shift entries not yet visited. The two conditions
			// are exclusive, so an entry is removed at most once. A target on the current map that
			// has no country, or is in the scene's country, is dropped. Any target in another
			// country is moved to tempCdata. Example with scene country 1, other maps and targets
			// A(0), B(2), C(3): C and then B are taken out, and appending them gives A, C, B.
			for(int i = m_ListCarterDestinations.Count-1;i >= 0;i--){
				CarterData carterdata = m_ListCarterDestinations[i];
				if(carterdata.iTargetMapID == currentMapID){
					if(carterdata.bTargetCountryID == 0 || nCurrentCountryID == carterdata.bTargetCountryID){
						m_ListCarterDestinations.RemoveAt(i);
					}
				}

				if(carterdata.bTargetCountryID > 0 && carterdata.bTargetCountryID != nCurrentCountryID){
					m_ListCarterDestinations.RemoveAt(i);
					tempCdata.Add(carterdata);
				}
			}
			for(int i = 0;i < tempCdata.Count;i++){
				CarterData carterdata = tempCdata[i];
				m_ListCarterDestinations.Add(carterdata);
			}
			tempCdata.Clear();
			IDataCenter dataCenter = GameKernel.Get(EServiceType.DataCenter) as IDataCenter;
			StringBuilder stb1 = new StringBuilder(128);
            for (int i = 0; i < m_ListCarterDestinations.Count; i++)
            {
                CarterData data = m_ListCarterDestinations[i];
				GameObject item_go = null;
				// Example: country 2 and map 105 give key 2105; country 0 keys by the map ID
				// alone.
				int HashID = data.bTargetCountryID * 1000 + data.iTargetMapID;
				if(!m_dicHashIDTransItem.TryGetValue(HashID, out item_go))
				{
					item_go = GameObject.Instantiate(m_DestinationButton) as GameObject;
					m_dicHashIDTransItem.Add(HashID, item_go);
				}
				// Reused buttons are reactivated, and only their label text is rewritten.
				item_go.SetActive(true);
				//if one item instantiate,just need modify the text component
				Transform Text_Transf = item_go.transform.FindChild("Text");
                if (Text_Transf != null)
                {
					Text Text_label = Text_Transf.GetComponent<Text>();
					MapConf mapConf = (MapConf)dataCenter.GetTableData<MapConf>((uint)data.iTargetMapID, 0);
					BinStringTable binStrTable = dataCenter.GetBinStringTable<MapConf>();
					string mapName =  binStrTable.GetStringByID(mapConf.szMapName);
					// isCarCarter changes the label order. It puts the country before the map name
					// with no cost, instead of map name, country in parentheses, then cost.
					bool isCarCarter = npcActor.npcNO == 50082;
				    if (data.bTargetCountryID > 0)
                    {
						// The player's own country shows a fixed local label instead of its
						// looked-up name.
						string countryName = (iselfCountry != data.bTargetCountryID ? CountrySys.GetCountryNameByID((ENMCountryID)(data.bTargetCountryID)) : "本國");
                        if (isCarCarter)
                        {
							stb1.Append(countryName);
						}else{
							stb1.AppendFormat("({0})", countryName);
						}
					}else{
						stb1.Append(string.Empty);
					}
					string countryStr = stb1.ToString();
					stb1.Remove(0,stb1.Length);
					
					// A cost appears only when both the amount and the cost type are positive.
					if(data.iCost > 0 && data.bCostType > 0){
						stb1.AppendFormat("({0})",TextUtility.GetSilverStr((int)data.iCost));
					}else{
						stb1.Append(string.Empty);
					}
					string textCostStr = stb1.ToString();
					stb1.Remove(0,stb1.Length);

					// The suffix color and the group in m_dicCTypeToTransItem follow the relation:
					// own country, ally per IsAlliance, or otherwise enemy with a level
					// description. Targets without a country get no suffix and join no group.
					if(data.bTargetCountryID > 0){
						if(iselfCountry == (byte)data.bTargetCountryID){//本国
							if(isCarCarter){
								stb1.Append(countryStr);
								stb1.Append(mapName);
								stb1.Append("<color=#ffffff> （本國） </color>");
								this._AddOneTransItem(EnumTransTargetCountry.eSelfCountry, item_go);
							}
						}else if(((ICountrySys)GameKernel.Get(EServiceType.CountrySys)).GetCountryRelation().IsAlliance((ENMCountryID)iselfCountry,(ENMCountryID)data.bTargetCountryID,false)){//盟国
							if(isCarCarter){
								stb1.Append(countryStr);
								stb1.Append(mapName);
							}else{
								stb1.Append(mapName);
								stb1.Append(countryStr);
								stb1.Append(textCostStr);
							}
							stb1.Append("<color=#00ff00> （盟國） </color>");
							this._AddOneTransItem(EnumTransTargetCountry.eAllayCountry, item_go);
						}else{//敌国
							if(isCarCarter){
								stb1.Append(countryStr);
								stb1.Append(mapName);
							}else{
								stb1.Append(mapName);
								stb1.Append(countryStr);
								stb1.Append(textCostStr);
							}
							string tempFormat = "<color=#ff0000> （{0}） </color>";
							stb1.Append(string.Format(tempFormat,this._GetEnemyCountryDesc(data.bTargetCountryID)));
							this._AddOneTransItem(EnumTransTargetCountry.eEnemyCountry, item_go);
						}
					}else{
						stb1.Append(mapName);
						stb1.Append(countryStr);
						stb1.Append(textCostStr);
					}
					
					Text_label.text = stb1.ToString();
					stb1.Remove(0,stb1.Length);

                    Button CarterButton = item_go.GetComponent<Button>();
                    // Copied on each iteration so every closure keeps its own index rather than
                    // the loop variable.
                    int nButtonIndex = i;
					if(AddClickListener){
	                    CarterButton.onClick.AddListener(() =>
							{
	                            OnClickDestinationBtn(nButtonIndex);
							}
	                    );
					}
                }
				// With worldPositionStays false and the resets below, the grid layout alone
				// decides where the button sits.
				item_go.transform.SetParent(m_DestinationGridTransform as Transform, false);
                item_go.transform.localPosition = Vector3.zero;
				item_go.transform.localRotation = Quaternion.identity;
				item_go.transform.localScale = Vector3.one;
            }
			
			if(m_BGTrans == null || m_FrameTrans == null || m_HoleBG == null) 
                return;
			
			// Starting from the Awake sizes each time keeps the growth relative to the prefab, not
			// to the previous call.
			float bg_height = m_InitBGHeight;
			float frame_height = m_InitFrameHeight;
			
			m_BGTrans.sizeDelta = new Vector2(m_BGTrans.rect.width,bg_height);
			m_FrameTrans.sizeDelta = new Vector2(m_FrameTrans.rect.width,frame_height);
			
			float frame_localscale_y = m_FrameTrans.localScale.y;
			float bg_localscale_y = m_BGTrans.localScale.y;
			float spacing_y = 0;
			float cllsz_y = 0;
			float hole_ysize = 0;
			float hole_localy = m_InitholeBGy;//hole 对象在BGHolder中 的 local y 坐标
			
			if(m_ListCarterDestinations.Count > 1){
				spacing_y = m_DestinationGridLayoutGroup.spacing.y;
				cllsz_y = m_DestinationGridLayoutGroup.cellSize.y;

				// Each destination past the first adds one row (spacing plus cell height), divided
				// by the target's own y scale so the on-screen growth matches the grid. Example: 3
				// destinations, spacing 10, cell 50 and scale 0.5 give 2 × 60 / 0.5 = 240 more
				// units. The hole grows by 120 and shifts by 60.
				bg_height += (m_ListCarterDestinations.Count-1)*(spacing_y + cllsz_y) *(1.0f/bg_localscale_y);//实际的有内容的底框
				frame_height += (m_ListCarterDestinations.Count-1)*(spacing_y + cllsz_y) *(1.0f/frame_localscale_y);
				hole_ysize += (m_ListCarterDestinations.Count-1)*(spacing_y + cllsz_y);
			}
			m_BGTrans.sizeDelta = new Vector2(m_BGTrans.rect.width,bg_height);
			m_FrameTrans.sizeDelta = new Vector2(m_FrameTrans.rect.width,frame_height);
			hole_localy += hole_ysize / 2.0f;
			m_HoleBG.localPosition = new Vector3(m_HoleBG.localPosition.x, hole_localy, m_HoleBG.localPosition.z);
		}

		/// <summary>
		/// Returns true and stamps the time when at least m_fClickButtonInterval seconds have
		/// passed; a rejected click does not reset the timer. Example: after a click accepted at
		/// 5.0, a click at 5.6 fails with the hint and one at 6.1 passes.
		/// </summary>
		protected bool _TestButtonClickInterval()
		{
			float curTime = Time.time;
			float tickInterval = curTime - m_fLastClickButtonTime;
			if (tickInterval >= m_fClickButtonInterval)
			{
				m_fLastClickButtonTime = curTime;
				return true;
			}
			IGameTextManager gameTextMgr = ((IGameTextManager)GameKernel.Get(EServiceType.GameTextManager));
			if(gameTextMgr != null){
				gameTextMgr.ShowGameText(ENMGameTextID.TEXTID_CLICK_TOO_FAST_HINT);
			}
			return false;
		}

		//把国家id大(与我敌对的国家)的往队列后放
		private static int SortWithCountryId(CarterData carter1, CarterData carter2)
        {
            // Comparison for List.Sort. Nulls come first and equal country IDs tie. An entry whose
            // target is the hero's own country compares greater, so own-country targets move
            // toward the end. Any other pair ties, as does every pair when the actor manager or
            // hero is null.
            if (carter1 == null && carter2 == null)
            {
                return 0;
            }
			if (carter1 == null) 
            {
				return -1;
			}
			if (carter2 == null)
            {
				return 1;
			}
			if (carter1.bTargetCountryID == carter2.bTargetCountryID)
            {
				return 0;
			}
			 IActorManager actMgr = GameKernel.Get<IActorManager>(EServiceType.ActorManager);;
			if (actMgr == null)
            {
				return 0;
			}
            SceneActor hero = actMgr.GetHero();
            if (hero == null)
            {
				return 0;
			}
			if((byte)hero.GetCountryId() == carter1.bTargetCountryID ){
				return 1;
			}
			if((byte)hero.GetCountryId() == carter2.bTargetCountryID ){
				return -1;
			}

			return 0;
		}
				
		/// <summary>
		/// Creates the group list when the key is absent or holds null, then appends the button.
		/// </summary>
		private void _AddOneTransItem(EnumTransTargetCountry eType, GameObject obj){
			if(obj == null) return;
			List<GameObject> list_new_go = null;
			if(this.m_dicCTypeToTransItem.TryGetValue((int)eType, out list_new_go))
			{
				if(list_new_go == null){
					list_new_go = new List<GameObject>();
					this.m_dicCTypeToTransItem[(int)eType] = list_new_go;
				}
				list_new_go.Add(obj);
			}
			else
			{
				list_new_go = new List<GameObject>();
				list_new_go.Add(obj);
				m_dicCTypeToTransItem.Add((int)eType, list_new_go);
			}
		}
		/// <summary>
		/// Levels 1 to 3 get their text from TextUtility.GetCountryLevelStr; any other level, or a
		/// null country system, falls back to the generic enemy text.
		/// </summary>
		private string _GetEnemyCountryDesc(byte countryID)
		{
			ICountrySys countrySys = GameKernel.Get<ICountrySys>(EServiceType.CountrySys);
			if (countrySys != null)
			{
				int countryLevel = countrySys.GetCountryLevel((ENMCountryID)countryID);
				if (countryLevel > 0 && countryLevel < 4)
				{
					return TextUtility.GetCountryLevelStr((byte)countryLevel);
				}
			}
			return "敵國";
		}
		/// <summary>
		/// Picks one button of the group at random; returns null for an empty or unknown group.
		/// </summary>
		public GameObject GetOneTransItem(EnumTransTargetCountry eType){
			List<GameObject> list_new_go = null;
			if(this.m_dicCTypeToTransItem.TryGetValue((int)eType, out list_new_go)){
				if(list_new_go != null && list_new_go.Count > 0){
					return list_new_go[UnityEngine.Random.Range(0, list_new_go.Count)];
				}
			}
			return null;
		}

	}
}
