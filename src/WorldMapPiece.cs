/*
 * A clickable piece of a world map or transfer UI, tied to one scene by MapId. Awake hides the
 * piece when MapId is not positive or the hero is below the scene's required level; Start fills
 * the recommended-level label and the occupation flag, and pointer down/up toggle the image's
 * alpha as press feedback. OnClick either takes the paid carter route, walks there by auto
 * pathfinding, or teleports through DoTrans, which uses a transfer item when one is held and
 * otherwise asks the mall for its price. OnRecvItemPrice, subscribed only while the piece is
 * enabled, answers that price request with a buy-and-teleport prompt, and isClick ties the reply
 * to this piece's own request.
 */
using net;
using bralevan;
using CyteTia;
using CyteTia.Framework;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

 public class WorldMapPiece : MonoBehaviour,IPointerDownHandler,IPointerUpHandler  {

    /// <summary>
    /// Resolved in Awake; OnClick returns early when it is null, but AutoFindPathTo calls it
    /// directly.
    /// </summary>
    IAutoFindPathSys aSys;
    /// <summary>
    /// Set in the inspector; a value of 0 or less hides the piece in Awake.
    /// </summary>
    public int MapId = 0;

    IWorldMapSys iWSys;
	/// <summary>
	/// Set just before this piece requests a price and cleared once the reply is handled, so price
	/// replies for the same item caused elsewhere are ignored.
	/// </summary>
	bool isClick;

    public Text m_recoTextInBG;

    /// World Map占领标记
    public Image m_occupyFlag;
    /// <summary>
    /// Gets the occupying country's first name; it is left unchanged when the map has no occupier.
    /// </summary>
    public Text  m_occupyCountry;
    /// 是否为cartor界面，地图的显示规则和传送规则会有所不同
    bool m_bIsCarterUI = false;
    //cartor数据
    CarterData m_carterData = null;

    /// <summary>
    /// Fetched in Start, so the pointer handlers do nothing before Start has run.
    /// </summary>
    private Image m_Img;
    public Sprite m_GreenFlag;
    public Sprite m_RedFlag;

	/// <summary>
	/// Removing before adding keeps at most one subscription even if OnEnable runs more than once.
	/// </summary>
	void OnEnable()
	{
		IShop iSys = CyteTia.Framework.GameKernel.Get<IShopSys>(EServiceType.ShopSystem).GetShop(ShopType.eMall);
        if (iSys != null)
        {
            iSys.eventOnResGetItemPrice -= OnRecvItemPrice;
            iSys.eventOnResGetItemPrice += OnRecvItemPrice;
        }
	}

	void OnDisable()
	{
		// Unsubscribing while disabled keeps a hidden piece from showing price prompts.
		IShop iSys = CyteTia.Framework.GameKernel.Get<IShopSys>(EServiceType.ShopSystem).GetShop(ShopType.eMall);
        if (iSys != null)
        {
            iSys.eventOnResGetItemPrice -= OnRecvItemPrice;
        }
	}



    void Awake()
    {
        aSys = CyteTia.Framework.GameKernel.Get<IAutoFindPathSys>(EServiceType.AutoFindPathSys);
        iWSys = CyteTia.Framework.GameKernel.Get<IWorldMapSys>(EServiceType.WorldMapSys);

        //传送点id小于等于0，或请求等级大于玩家等级时不显示
        if (MapId <= 0)
        {
            this.gameObject.SetActive(false);
            // Both the GameObject and its Button are switched off.
            this.GetComponent<Button>().enabled = false;
        }
        else if (iWSys != null)
        {
            // LevelSatifyLimit also fails when the actor manager or hero is missing, so the piece
            // is hidden in that case too.
            int levelLimit = iWSys.GetSceneRequestlevel(MapId);
            if (!LevelSatifyLimit(levelLimit))
            {
                this.gameObject.SetActive(false);
                GetComponent<Button>().enabled = false;
            }
        }
    }

    // Use this for initialization
    void Start()
    {
        SetLevelRecInfoText();
        SetOccupyFlag();
        m_Img = GetComponent<Image>();
        if (m_Img != null)
        {
            // Alpha 0 keeps the image invisible until it is pressed.
            m_Img.color = new Color(1f, 1f, 1f, 0f); 
        }
        
    }

    /// <summary>
    /// 设置是cartor界面的一个项显示
    /// </summary>
    public void SetCarterUIFlag()
    {
        // The carter route in OnClick needs both this flag and data from SetCarterData.
        m_bIsCarterUI = true;
    }

    /// <summary>
    /// 设置cartor数据显示
    /// </summary>
    /// <param name="data"></param>
    public void SetCarterData(CarterData data)
    {
        // A null argument is ignored and any earlier data is kept.
        if (data != null)
        {
            m_carterData = data;
        }
    }

    public void SetLevelRecInfoText()
    {
        if (m_recoTextInBG != null && iWSys != null)
        {
            int lowerLevel = iWSys.GetSceneRecmLowerLevel(MapId);
            int upperLevel = iWSys.GetSceneRecmUpperLevel(MapId);

            // Lower 20 and upper 30 give a range label, equal values a single level, only an upper
            // bound an "or below" label, only a lower bound an "or above" label; when both are 0
            // or less the label is hidden.
            if (lowerLevel > 0 && upperLevel > 0 && lowerLevel != upperLevel)
            {
                m_recoTextInBG.text = string.Format("({0}-{1}級)", lowerLevel, upperLevel);
            }
            else if (lowerLevel > 0 && upperLevel > 0 && lowerLevel == upperLevel)
            {
                m_recoTextInBG.text = string.Format("({0}級)", lowerLevel);
            }
            else if (lowerLevel <= 0 && upperLevel > 0)
            {
                m_recoTextInBG.text = string.Format("({0}級以下)", upperLevel);
            }
            else if (lowerLevel > 0 && upperLevel <= 0)
            {
                m_recoTextInBG.text = string.Format("({0}級以上)", lowerLevel);
            }
            else
            {
                m_recoTextInBG.gameObject.SetActive(false);
            }
        }
    }

    public void SetOccupyFlag()
    {
        if (m_occupyFlag != null && m_occupyCountry != null)
        {
            bool bFind = false;
            TaiChangMgr taiChangMgr = TaiChangMgr.GetTaiChangMgr();
            if (taiChangMgr != null)
            {
                List<TaiChangCityInfo> tList = taiChangMgr.GetTaiChangList(-1);
                if (tList != null)
                {
                    // The loop does not stop at a match, so the last entry with this MapId decides
                    // the flag.
                    for (int i = 0; i < tList.Count; i++)
                    {
                        if (tList[i].iMapID == MapId)
                        {
                            bFind = true;
                            //find it
                            if (tList[i].btOccupyCountryID == 0)
                            {
                                m_occupyFlag.gameObject.SetActive(false);
                            }
                            else if (tList[i].btOccupyCountryID == ActorUtility.GetHeroCountryID())
                            {
                                m_occupyFlag.gameObject.SetActive(true);
                                m_occupyFlag.sprite = m_GreenFlag; 
                            }
                            else
                            {
                                m_occupyFlag.gameObject.SetActive(true);
                                m_occupyFlag.sprite = m_RedFlag;
                            }
                            if (tList[i].btOccupyCountryID != 0)
                            {
                                m_occupyCountry.text = CountrySys.GetCountryFirstNameByID((ENMCountryID)tList[i].btOccupyCountryID);
                            }
                        }
                    }
                }
            }

            // No entry for this map means the flag is hidden.
            if (!bFind)
            {
                m_occupyFlag.gameObject.SetActive(false);
            }
        }
    }


    public void OnClick()
    {
        //跟随状态，取消跟随
        //如果是卡牌界面，点击传送点是有消耗的，点击直接自动传送
        var followSys = CyteTia.Framework.GameKernel.Get<IFollowSys>(EServiceType.FollowSys);
        // Following is cancelled first, before any of the routes below run.
        if (followSys != null && followSys.followStage == eFollowStage.Follow)
            followSys.CancelFollow();

        if (m_bIsCarterUI && m_carterData != null)
        {
            // A positive cost shows an OK/Cancel box with the price and scene name, with
            // DoCarterTransfer as the OK action; the message stays empty if the text or scene
            // manager is missing. Either way the world-map logic below is skipped.
            if (m_carterData.iCost > 0)
            {
                string strMsg = string.Empty;
                ISceneMgr sceneMgr = GameKernel.Get(EServiceType.SceneMgr) as ISceneMgr;
                if (Singleton<GameTextManager>.Instance != null && sceneMgr != null)
                {
                    Singleton<GameTextManager>.Instance.SetCustomStringData(1, TextUtility.GetPriceNumStr((EnmMoneyType)m_carterData.bCostType, (int)m_carterData.iCost) + TextUtility.GetCurrencyTypeStr((EnmMoneyType)m_carterData.bCostType));
                    Singleton<GameTextManager>.Instance.SetCustomStringData(2, sceneMgr.GetSceneNameByMapID(MapId));
                    strMsg = Singleton<GameTextManager>.Instance.GetGameText(ENMGameTextID.ENMGameTextID_CarterTransferConfirm);
                }
                Singleton<UISys>.Instance.NotifyMessage(ENMMessageBoxType.OK_CANCEL, strMsg, false, DoCarterTransfer);
            }
            else
            {
                DoCarterTransfer();
            }    
            return;
        }

        if (aSys == null)
            return;
		//world map 
		if (iWSys == null)
			return;

        ISceneMgr sysModule = (ISceneMgr)GameKernel.Get(EServiceType.SceneMgr);
        if (sysModule == null)
            return;

        //已经在当前scene，直接提出信息
        if (sysModule.GetCurrentSceneID() == MapId)
        {
            if (Singleton<GameTextManager>.Instance != null)
            {
                Singleton<GameTextManager>.Instance.ShowGameText(ENMGameTextID.ENMGameTextID_SameMapWarning);
            }   
            return;
        }

		IActorManager actorSys = (IActorManager)GameKernel.Get(EServiceType.ActorManager);
		SceneActor player = actorSys.GetHero();
		int mapCountry = sysModule.GetSceneCountryID();
		int heroCountry = player.Attribute.GetByteAttribute(enPropertype.country);
		
		// When the current scene belongs to another country than the hero's, and the hero is not
		// in ZhongLiQu, the piece walks there instead of teleporting.
		if(mapCountry != heroCountry && sysModule.GetCurrentSceneID() != WorldMapSys.ZhongLiQu)
		{
            AutoFindPathTo(MapId,0,0);
            return;
		}
		
		var countrySys = (ICountrySys)GameKernel.Get(EServiceType.CountrySys);
		
		CountryWar war = countrySys.GetCountryWar();
		
		// Inside a country-war field, or in the dungeon with ID 0x10, travel also goes by
		// pathfinding.
		if(war != null && war.InCountryWarField())
		{
            AutoFindPathTo(MapId,0,0);
            return;
		}
        else if (((IDungeonManager)GameKernel.Get(EServiceType.DungeonManager)).GetDungeonID() == 0x10)
        {
            AutoFindPathTo(MapId,0,0);
            return;
        }

        PathPoint path = new PathPoint();
        path.m_MapId = MapId;
        path.m_PosX = 0;
        path.m_PosZ = 0;

        var emperorSys = CyteTia.Framework.GameKernel.Get<IEmperorSys>(EServiceType.EmperorSys);
        // Travelling to ZhongLiQu during emperor war time needs confirmation before DoTrans;
        // otherwise DoTrans runs at once.
        if (MapId == WorldMapSys.ZhongLiQu && emperorSys != null && emperorSys.isInEmperorWarTime)
        {
            var uiMsgBox = (IUISys)GameKernel.Get(EServiceType.UISys);
            var gameTxt = (IGameTextManager)GameKernel.Get(EServiceType.GameTextManager);
            uiMsgBox.NotifyMessage(ENMMessageBoxType.OK_CANCEL, gameTxt.GetGameText(ENMGameTextID.ENMGameTextID_WarTimeTransfer), true, DoTrans);
        }
        else
            DoTrans(null);
    }

    /// <summary>
    /// Takes an object so it can serve as a message-box OK callback; it sends the transfer request
    /// with m_carterData and then sets ShouldBeDel on the world map UI.
    /// </summary>
    public void DoCarterTransfer(object para = null)
    {
        ICarterManager carterMgr = GameKernel.Get(EServiceType.CarterManager) as ICarterManager;
        if (carterMgr != null)
        {
            carterMgr.RequestTransfer(m_carterData);

            IUISys uiSys = GameKernel.Get(EServiceType.UISys) as IUISys;
            if (uiSys != null)
            {
                GameObject obj = uiSys.GetUI(UIID.UIID_WorldMapUI);
                if (obj != null)
                {
                    WorldMap map = obj.GetComponent<WorldMap>();
                    if (map != null)
                    {
                        map.ShouldBeDel = true;
                    }
                }
            }
        }
    }

    private void DoNotShowClick(object para)
    {
        // IsShowMsgBoxAgain is static on QuickTrans, so ticking the no-remind box makes later
        // DoTrans calls in every piece teleport without this prompt.
        QuickTrans.IsShowMsgBoxAgain = false;
    }

    private void DoTrans(object para)
    {
        // Holding a transfer item leads to a teleport, with or without a prompt; holding none
        // starts a price request answered in OnRecvItemPrice.
        if (iWSys.GetTransItemNum() > 0)
        {
            if (!QuickTrans.IsShowMsgBoxAgain)
            {
                FlyToMap(null);
            }
            else
            {
                IGamePropsSys gIpSys = GameKernel.Get(EServiceType.GamePropsSys) as IGamePropsSys;
                ClientGoodsBaseInfo tag_Attr = gIpSys.GetPropsItemBaseAttrByItemID((uint)iWSys.GetTransItemID());
                string tmpItemName = tag_Attr.ItemName;

                IGameTextManager gtmgr = GameKernel.Get(EServiceType.GameTextManager) as IGameTextManager;

                // Fills the ItemInfo text with a count of 1 and the transfer item's name.
                gtmgr.SetCustomStringData(1, "1");
                gtmgr.SetCustomStringData(2, tmpItemName);

                IUISys iUiSys = GameKernel.Get(EServiceType.UISys) as IUISys;
                MessageBoxUI messageData = new MessageBoxUI();
                messageData.notification = gtmgr.GetGameText(ENMGameTextID.ENMGameTextID_ItemInfo);
                messageData.OKcallBack = FlyToMap;
                // The no-remind box routes its toggle to DoNotShowClick and its OK to FlyToMap.
                messageData.bNoRemind = true;
                messageData.msgboxType = ENMMessageBoxType.OK_CANCEL_NOREMIND;
                messageData.NoRemindToggleCallBack = DoNotShowClick;
                iUiSys.NotifyMessage(messageData);
            }
        }
        else
        {
            var shopSys = CyteTia.Framework.GameKernel.Get<IShopSys>(EServiceType.ShopSystem).GetShop(ShopType.eMall);

            if (shopSys != null)
            {
                // isClick must be set before the request so that OnRecvItemPrice accepts the
                // reply.
                isClick = true;
                shopSys.ReqItemPrice((int)iWSys.GetTransItemID());
            }
        }
    }

    public void OnPointerDown(PointerEventData data)
    {
        if (m_Img != null)
        {
            // Full opacity while pressed; OnPointerUp returns it to transparent.
            m_Img.color = new Color(1f, 1f, 1f, 1f); 
        }
    }

    public void OnPointerUp(PointerEventData data)
    {
        if (m_Img != null)
        {
            m_Img.color = new Color(1f, 1f, 1f, 0f); 
        }
    }

    public void FlyToMap(object para)
    {
        // Takes an object so it fits message-box callbacks; it only sends the teleport request for
        // MapId.
        iWSys.ReqTransToScene(MapId);
    }

    public void AutoFindPathTo(int mapId, int x = 0, int y = 0)
    {
        // Any running pathfinding is cancelled before a new one starts.
        aSys.Cancel(null, true);

        ISceneMgr iSceneMgr = CyteTia.Framework.GameKernel.Get<ISceneMgr>(EServiceType.SceneMgr);
        if (iSceneMgr != null)
        {
            // In ZhongLiQu the search targets the hero's own country; elsewhere it uses the
            // current scene's country ID cast to eCountryType.
            if (iSceneMgr.GetCurrentSceneID() == (long)WorldMapSys.ZhongLiQu)
            {
                aSys.AutoFindPath(x, y, mapId, eCountryType.SelfCountry);
            }
            else
            {
                aSys.AutoFindPath(x, y, mapId, (eCountryType)iSceneMgr.GetSceneCountryID());
            }

            // Shows the TransTo text with the destination scene's name in placeholder 1.
            Singleton<GameTextManager>.Instance.SetCustomStringData(1, iSceneMgr.GetSceneNameByMapID(mapId));
            Singleton<GameTextManager>.Instance.ShowGameText(ENMGameTextID.ENMGameTextID_TransTo);
        }
    }

    private void CancelCallback(object para)
    {
        // Used as the Cancel action of the price prompt, so declining to buy makes the hero walk
        // to the map.
        AutoFindPathTo(MapId);
    }

    private bool LevelSatifyLimit(int levelLimit)
    {
        var im = GameKernel.Get<IActorManager>(EServiceType.ActorManager);

        if (im == null)
        {
            return false;
        }

        var player = im.GetHero();

        if (player == null)
        {
            return false;
        }

        // True only when the hero's level is at least the limit: with a limit of 30, level 30
        // passes and 29 fails.
        if (ActorUtility.GetHeroLevel() >= levelLimit)
        {
            return true;
        }
        else
        {
            return false;
        }
    }

    void OnRecvItemPrice(int itemId, byte moneyType, int price)
    {

		// Only the transfer item's price counts, and only after this piece asked; isClick is
		// cleared below so later replies are ignored.
		if (itemId == (int)iWSys.GetTransItemID() && isClick)
		{
            IGamePropsSys gIpSys = GameKernel.Get(EServiceType.GamePropsSys) as IGamePropsSys;
            ClientGoodsBaseInfo tag_Attr = gIpSys.GetPropsItemBaseAttrByItemID((uint)iWSys.GetTransItemID());
            string tmpItemName = tag_Attr.ItemName;
            string priceStr = TextUtility.GetPriceStr((EnmMoneyType)moneyType, price, true);

            IGameTextManager gtmgr = GameKernel.Get(EServiceType.GameTextManager) as IGameTextManager;

            // Placeholders are the formatted price, a count of 1 and the item name.
            gtmgr.SetCustomStringData(1, priceStr);
            gtmgr.SetCustomStringData(2, "1");
            gtmgr.SetCustomStringData(3, tmpItemName);

            string tmpStr = gtmgr.GetGameText(ENMGameTextID.ENMGameTextID_MapTransActive);
            IUISys iUiSys = GameKernel.Get(EServiceType.UISys) as IUISys;
            // OK teleports through FlyToMap and Cancel walks through CancelCallback.
            iUiSys.NotifyMessage(ENMMessageBoxType.OK_CANCEL, tmpStr, true, FlyToMap, null, CancelCallback);

			isClick = false;
		}
    }

    void OnDestroy()
    {
        m_recoTextInBG = null;
        m_Img = null;
    }
}
