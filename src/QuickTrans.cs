/*
 * Drives a world-map button that teleports to the auto-path destination or returns the hero home.
 * Start caches the world map and auto-path services and syncs the item count and cooldown mask.
 * Update repeats that sync every few frames. A click branches on m_transType. If enough teleport
 * items are held, a confirmation dialog leads to FlyToMap or GoHome. If not, the mall price is
 * requested, and _ReqPriceSucceed, which is subscribed while the button is enabled, offers to buy
 * with money and travels after the money check passes.
 */
using UnityEngine;
using UnityEngine.UI;

public class QuickTrans : MonoBehaviour 
{
	/// <summary>
	/// Static, so the "don't remind again" choice is shared by every instance. DoNotShowClick
	/// clears it, and nothing in this class sets it back to true.
	/// </summary>
	public static bool IsShowMsgBoxAgain = true;

	void OnEnable ()
    {
        CyteTia.IShopSys shopsys = CyteTia.Framework.GameKernel.Get(EServiceType.ShopSystem) as CyteTia.IShopSys;
        if (shopsys != null)
        {
            CyteTia.IShop shop = shopsys.GetShop(CyteTia.ShopType.eMall);
            if (shop != null)
            {
                // Removing the handler before adding it keeps a single subscription even if
                // OnEnable runs again without an OnDisable in between.
                shop.eventOnResGetItemPrice -= _ReqPriceSucceed;
                shop.eventOnResGetItemPrice += _ReqPriceSucceed;
            }
        }
        
        m_Button.transform.localScale = Vector3.one;
    }

    void OnDisable()
    {

        CyteTia.IShopSys shopsys = CyteTia.Framework.GameKernel.Get(EServiceType.ShopSystem) as CyteTia.IShopSys;
        if (shopsys != null)
        {
            CyteTia.IShop shop = shopsys.GetShop(CyteTia.ShopType.eMall);
            if (shop != null)
            {
                shop.eventOnResGetItemPrice -= _ReqPriceSucceed;
            }
        }
    }

	void Start()
    {
        // Start has just synced the display, so the counter restarts; the next poll comes after
        // freq + 1 frames.
        lasted=0; 
        wMapsys = (CyteTia.IWorldMapSys)CyteTia.Framework.GameKernel.Get(EServiceType.WorldMapSys);
		aSys = (CyteTia.IAutoFindPathSys)CyteTia.Framework.GameKernel.Get(EServiceType.AutoFindPathSys);

        if (itemNumText != null)
        {
            itemNumText.text = wMapsys.GetTransItemNum().ToString();
        }

        float fillAmount = wMapsys.GetTransCDNormalized();
        // Only a value strictly between 0 and 1 counts as cooling down; exactly 0 or 1 enables the
        // button. Example: 0.4 disables the button and fills the mask to 0.4.
        if (fillAmount > 0.0f && fillAmount < 1.0f)
        {
            if (m_Button.interactable)
            {
                SetBtnOn(false);
            }

            m_CoolDownMask.fillAmount = fillAmount;
            m_CoolDownMask.gameObject.SetActive(true);
        }
        else
        {
            if (!m_Button.interactable)
            {
                SetBtnOn(true); 
            }

            m_CoolDownMask.gameObject.SetActive(false);
        }
	}
    
	
	void Update()
    {
        UpdateItemNum();
    }

    void UpdateItemNum()
    {
        lasted++; 

        // With freq 30, the body runs when lasted reaches 31, so once every 31 frames.
        if (lasted > freq)
        { 
            // If wMapsys is null, fillAmount stays 0, so the button is enabled and the mask
            // hidden.
            float fillAmount = 0.0f;
            if(wMapsys!=null)
                fillAmount=wMapsys.GetTransCDNormalized();

            if (itemNumText != null && wMapsys != null)
            {
                itemNumText.text = wMapsys.GetTransItemNum().ToString();
            }

            if (fillAmount > 0.0f && fillAmount < 1.0f)
            {
                if (m_Button.interactable)
                {
                    SetBtnOn(false);
                }

                m_CoolDownMask.fillAmount = fillAmount;
                m_CoolDownMask.gameObject.SetActive(true);
            }
            else
            {
                if (!m_Button.interactable)
                {
                    SetBtnOn(true); 
                }

                m_CoolDownMask.gameObject.SetActive(false);
            }

            lasted = 0;
        }
    }

    public enum EnumTransType
    {
        GO_HOME = 0,//回家
        TRANSFER//传送
    }

    [HeaderAttribute("CD时间时遮罩")]
    public Image m_CoolDownMask;

    [HeaderAttribute("按钮")]
    public Button m_Button;


    [HeaderAttribute("按钮的图片")]
    public Image m_ButtonImg;

    [HeaderAttribute("瞬移卷轴数目显示文本")]
    public Text itemNumText;

    [HeaderAttribute("正常的材质")]
    public Material m_normalMaterial;

    /// <summary>
    /// Chosen in the Inspector; OnBtnClick branches on it.
    /// </summary>
    [HeaderAttribute("瞬移类型")]
    public EnumTransType m_transType;

    public void OnBtnClick()
    {
        if (m_transType == EnumTransType.TRANSFER)
        {
            NormalTrans();
        }
        else
        {
            HomeTrans();

            // Following is cancelled after HomeTrans returns, even if HomeTrans stopped early or
            // only opened a dialog.
            CyteTia.IFollowSys iFollowSys = CyteTia.Framework.GameKernel.Get<CyteTia.IFollowSys>(EServiceType.FollowSys);
            if (iFollowSys != null)
                iFollowSys.CancelFollow();

            CyteTia.IFollowArmySys iFollowArmySys = CyteTia.Framework.GameKernel.Get<CyteTia.IFollowArmySys>(EServiceType.FollowArmySys);
            if (iFollowArmySys != null)
                iFollowArmySys.CancelFollow();
        }
    }

    private void NormalTrans()
    {
        if (aSys == null) return;
        int currDst,dstCountryId,dstY,dstX;
        // GetDstInfo also gives the destination x, y and country; only currDst (the map id) is used.
        if (!aSys.GetDstInfo(out currDst, out dstX, out dstY, out dstCountryId)) return;
        // Destination ids above 1000 are refused with a message instead of a transfer.
        if (currDst > 1000)
        {
            
            CyteTia.IUISys uiSys = CyteTia.Framework.GameKernel.Get(EServiceType.UISys) as CyteTia.IUISys;

            if (uiSys != null)
            {
                // This literal is replaced at once by the game text; if that text is empty, no
                // message is shown.
                string msgText = "無法傳送至目標點！";
                msgText = CyteTia.Framework.Singleton<CyteTia.GameTextManager>.Instance.GetGameText(CyteTia.ENMGameTextID.GTID_WORLDMAP_CANNOT_TRANS);
                if (!string.IsNullOrEmpty(msgText))
                {
                    uiSys.NotifyMessage(CyteTia.ENMMessageBoxType.OK, msgText, true);
                }
            }
        }
        else
        {

            CyteTia.IEmperorSys iEmperorSys = CyteTia.Framework.GameKernel.Get<CyteTia.IEmperorSys>(EServiceType.EmperorSys);

            CyteTia.ISceneMgr sceneMgr = CyteTia.Framework.GameKernel.Get<CyteTia.ISceneMgr>(EServiceType.SceneMgr);

            int sceneid = 0;

            if (sceneMgr != null)
            {
                sceneid = sceneMgr.GetCurrentSceneID();
            }

            // Only when the destination is ZhongLiQu, the emperor war is on and the hero is not
            // already in that scene does an OK/CANCEL dialog come first, with DoTrans on OK. Every
            // other case goes straight to DoTrans.
            if (currDst == CyteTia.WorldMapSys.ZhongLiQu && iEmperorSys != null && iEmperorSys.isInEmperorWarTime && sceneid != CyteTia.WorldMapSys.ZhongLiQu)
            {
                CyteTia.Framework.GameKernel.Get<CyteTia.IUISys>(EServiceType.UISys).NotifyMessage(CyteTia.ENMMessageBoxType.OK_CANCEL,
                CyteTia.Framework.GameKernel.Get<CyteTia.IGameTextManager>(EServiceType.GameTextManager).GetGameText(CyteTia.ENMGameTextID.GTID_XUANWO_DOUTIAN_TANSFER),
                            true, DoTrans);
            }
            else
            {
                DoTrans(null);
            }
        }
    }
	
	//瞬移
    private void DoTrans(object para)
    {
        // If items are held, the player either flies at once (remind turned off) or gets a
        // confirmation. If none are held, a price request replaces the transfer.
        if (wMapsys.GetTransItemNum() > 0)
        {
            if (!IsShowMsgBoxAgain)
            {
               FlyToMap(null); 
            }
            else
            {
                CyteTia.ClientGoodsBaseInfo baseinfo = CyteTia.Framework.GameKernel.Get<CyteTia.IGamePropsSys>(EServiceType.GamePropsSys).GetPropsItemBaseAttrByItemID((uint)wMapsys.GetTransItemID());
                string name = baseinfo.ItemName;

                // Slots 1 and 2 (count "1" and item name) are filled before GetGameText fetches
                // the confirmation text.
                CyteTia.Framework.GameKernel.Get<CyteTia.IGameTextManager>(EServiceType.GameTextManager).SetCustomStringData(1, "1");
                CyteTia.Framework.GameKernel.Get<CyteTia.IGameTextManager>(EServiceType.GameTextManager).SetCustomStringData(2, name);
                string notification = CyteTia.Framework.GameKernel.Get<CyteTia.IGameTextManager>(EServiceType.GameTextManager).GetGameText(CyteTia.ENMGameTextID.GTID_WORLD_MAP_TRANS_SURE);

                CyteTia.MessageBoxUI mbox = new CyteTia.MessageBoxUI();
                mbox.notification = notification;
                mbox.OKcallBack = FlyToMap;
                mbox.bNoRemind = true;
                mbox.NoRemindToggleIsOn = true;
                mbox.msgboxType = CyteTia.ENMMessageBoxType.OK_CANCEL_NOREMIND;
                // Ticking the no-remind toggle calls DoNotShowClick, which skips this dialog on
                // later transfers.
                mbox.NoRemindToggleCallBack = DoNotShowClick;

                CyteTia.Framework.GameKernel.Get<CyteTia.IUISys>(EServiceType.UISys).NotifyMessage(mbox);
            }
        }
        else//如果物品是0就传送到商城去购买
        {
            CyteTia.IShop shop = CyteTia.Framework.GameKernel.Get<CyteTia.IShopSys>(EServiceType.ShopSystem).GetShop(CyteTia.ShopType.eMall);
            if (shop != null)
            {
                // The flag tells _ReqPriceSucceed that this price reply belongs to a transfer
                // purchase.
                isNormalTransClick = true;
                shop.ReqItemPrice((int)wMapsys.GetTransItemID());
            }
        }
    }

    private void HomeTrans()
    {
        CyteTia.IBigMapSys iBigmapSys = CyteTia.Framework.GameKernel.Get<CyteTia.IBigMapSys>(EServiceType.BigMapSys);
        if (iBigmapSys != null)
        {
            CyteTia.ISceneMgr iSceneMgr = CyteTia.Framework.GameKernel.Get<CyteTia.ISceneMgr>(EServiceType.SceneMgr);
            // If the hero is already in the home destination scene, in their own country and in a
            // scene id below 1000, only the TextNearDest notice is shown.
            if (iSceneMgr != null && iSceneMgr.GetCurrentSceneID() == iBigmapSys.GetHomeTransDest() && CyteTia.ActorUtility.GetHeroCountryID() == iSceneMgr.GetSceneCountryID() && iSceneMgr.GetCurrentSceneID() < 1000)
            {
                CyteTia.Framework.Singleton<CyteTia.GameTextManager>.Instance.ShowGameText((CyteTia.ENMGameTextID)TextNearDest);
                return;
            }
        }

        int needNum = 1;
        CyteTia.SceneActor hero = CyteTia.Framework.GameKernel.Get<CyteTia.IActorManager>(EServiceType.ActorManager).GetHero();
        CyteTia.ISceneMgr sceneMgr = CyteTia.Framework.GameKernel.Get<CyteTia.ISceneMgr>(EServiceType.SceneMgr);
        // One item is needed by default. When the hero's country attribute differs from the
        // scene's country, the config value is used instead.
        if (hero != null && sceneMgr != null && hero.Attribute.GetByteAttribute(net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_BYTE_COUNTRY) != (byte)sceneMgr.GetSceneCountryID())
        {
            needNum = CyteTia.DataConfCenter.Instance.GetIntValue(EServiceType.WorldMapSys);
        }

        // Example: needNum 3 with 3 items held opens the confirmation; with 2 held it requests the
        // price instead.
        if (wMapsys.GetTransItemNum() >= needNum)
        {
            CyteTia.ClientGoodsBaseInfo baseinfo = CyteTia.Framework.GameKernel.Get<CyteTia.IGamePropsSys>(EServiceType.GamePropsSys).GetPropsItemBaseAttrByItemID((uint)wMapsys.GetTransItemID());
            string name = baseinfo.ItemName;

            CyteTia.Framework.GameKernel.Get<CyteTia.IGameTextManager>(EServiceType.GameTextManager).SetCustomStringData(1, needNum.ToString());
            CyteTia.Framework.GameKernel.Get<CyteTia.IGameTextManager>(EServiceType.GameTextManager).SetCustomStringData(2, name);
            string notification = CyteTia.Framework.GameKernel.Get<CyteTia.IGameTextManager>(EServiceType.GameTextManager).GetGameText(CyteTia.ENMGameTextID.GTID_WORLD_MAP_GO_HOME_SURE);
            // OK calls GoHome; CancelCallback does nothing.
            CyteTia.Framework.GameKernel.Get<CyteTia.IUISys>(EServiceType.UISys).NotifyMessage(CyteTia.ENMMessageBoxType.OK_CANCEL, notification, true, GoHome, null, CancelCallback);
        }
        else
        {
            CyteTia.IShop shop = CyteTia.Framework.GameKernel.Get<CyteTia.IShopSys>(EServiceType.ShopSystem).GetShop(CyteTia.ShopType.eMall);
            if (shop != null)
            {
                // Marks the coming price reply as a go-home purchase.
                isGoHomeTransClick = true;
                shop.ReqItemPrice((int)wMapsys.GetTransItemID());
            }
        }
    }

    private void CancelCallback(object para)
    {
        
    }


    
    //是否是从默认按钮点击的的Flag
    private bool isNormalTransClick = false;
    //是否是从回家按钮点击的Flag
    private bool isGoHomeTransClick = false;

    #region Privates

	private CyteTia.IWorldMapSys wMapsys;

    private CyteTia.IAutoFindPathSys aSys;

    private void SetBtnOn(bool isOn)
    {
        m_Button.interactable = isOn;
    }

    #endregion

    #region Delegates

    /// <summary>
    /// Asks the world map service to transfer to its current destination; if the service was not
    /// cached, it only logs an error.
    /// </summary>
    public void FlyToMap(object para)
    {
		if (wMapsys != null)
		{
			wMapsys.ReqTransToCurDst();
		}
		else
		{
			CyteTia.Debug.Error("wMapsys 為空，傳送未進行！");
		}
    }

    public void GoHome(object para)
    {
		if (wMapsys != null)
		{
      		wMapsys.ReqGoHome();
		}
    }

    #endregion


    public void DoNotShowClick (object para)
    {
        IsShowMsgBoxAgain = false;
    }

    /// <summary>
    /// 收到物品价格返回
    /// </summary>
    /// <param name="itemId"></param>
    /// <param name="moneyType"></param>
    /// <param name="price"></param>
    private void _ReqPriceSucceed(int itemId,byte moneyType,int price)
    {
        // Replies for other item ids are ignored. The transfer flag is checked before the go-home
        // flag, and each branch clears its own flag after opening its dialog, so a later reply
        // does nothing until the next click.
        if (itemId == (int)wMapsys.GetTransItemID() && isNormalTransClick)
        {
            CyteTia.ClientGoodsBaseInfo baseinfo = CyteTia.Framework.GameKernel.Get<CyteTia.IGamePropsSys>(EServiceType.GamePropsSys).GetPropsItemBaseAttrByItemID((uint)wMapsys.GetTransItemID());
            string goodsname = baseinfo.ItemName;
            // A transfer buys exactly one item, so the single price is shown.
            string sPrice = CyteTia.TextUtility.GetPriceStr((net.EnmMoneyType)moneyType, price);

            CyteTia.Framework.GameKernel.Get<CyteTia.IGameTextManager>(EServiceType.GameTextManager).SetCustomStringData(1, sPrice);
            CyteTia.Framework.GameKernel.Get<CyteTia.IGameTextManager>(EServiceType.GameTextManager).SetCustomStringData(2, "1");
            CyteTia.Framework.GameKernel.Get<CyteTia.IGameTextManager>(EServiceType.GameTextManager).SetCustomStringData(3, goodsname);

            string desc = CyteTia.Framework.GameKernel.Get<CyteTia.IGameTextManager>(EServiceType.GameTextManager).GetGameText(CyteTia.ENMGameTextID.GTID_WORLD_MAP_FLY_NEED_ITEM_GOLD);
            CyteTia.Framework.GameKernel.Get<CyteTia.IUISys>(EServiceType.UISys).NotifyMessage(CyteTia.ENMMessageBoxType.OK_CANCEL, desc, true, delegate(object para)
            {
                // Money is checked only after the player confirms; the transfer runs from the
                // check's success callback.
                CyteTia.IMoneyManager moneymanager = CyteTia.Framework.GameKernel.Get<CyteTia.IMoneyManager>(EServiceType.MoneyManager);
                if (moneymanager != null)
                    moneymanager.CheckMoneyIsEnough((net.EnmMoneyType)moneyType, price, _CheckMonrySuccFlyToMap);

            }, null, CancelCallback);

            isNormalTransClick = false;
        }
        else if (itemId == (int)wMapsys.GetTransItemID() && isGoHomeTransClick)
        {
            
                // The go-home purchase count is 1 unless the hero is out of their own country.
                // Then it is the config count minus the items held. Example: config 3 with 1 item
                // held buys 2, and the total price is 2 × price.
                int needNum = 1;
                CyteTia.SceneActor hero = CyteTia.Framework.GameKernel.Get<CyteTia.IActorManager>(EServiceType.ActorManager).GetHero();
                CyteTia.ISceneMgr sceneMgr = CyteTia.Framework.GameKernel.Get<CyteTia.ISceneMgr>(EServiceType.SceneMgr);
                if (hero != null && sceneMgr != null && hero.Attribute.GetByteAttribute(net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_BYTE_COUNTRY) != (byte)sceneMgr.GetSceneCountryID())
                {
                    needNum = CyteTia.DataConfCenter.Instance.GetIntValue(EServiceType.WorldMapSys);
                    needNum -= wMapsys.GetTransItemNum();
                }

                CyteTia.ClientGoodsBaseInfo baseinfo = CyteTia.Framework.GameKernel.Get<CyteTia.IGamePropsSys>(EServiceType.GamePropsSys).GetPropsItemBaseAttrByItemID((uint)wMapsys.GetTransItemID());
                string name = baseinfo.ItemName;
                string totalPrice = CyteTia.TextUtility.GetPriceStr((net.EnmMoneyType)moneyType, needNum * price);

                CyteTia.Framework.GameKernel.Get<CyteTia.IGameTextManager>(EServiceType.GameTextManager).SetCustomStringData(1, totalPrice);
                CyteTia.Framework.GameKernel.Get<CyteTia.IGameTextManager>(EServiceType.GameTextManager).SetCustomStringData(2, needNum.ToString());
                CyteTia.Framework.GameKernel.Get<CyteTia.IGameTextManager>(EServiceType.GameTextManager).SetCustomStringData(3, name);
                string notification = CyteTia.Framework.GameKernel.Get<CyteTia.IGameTextManager>(EServiceType.GameTextManager).GetGameText(CyteTia.ENMGameTextID.GTID_WORLD_MAP_RETURN_CITY_GOLD);
                CyteTia.Framework.GameKernel.Get<CyteTia.IUISys>(EServiceType.UISys).NotifyMessage(CyteTia.ENMMessageBoxType.OK_CANCEL, notification, true, delegate(object para)
                {
                    CyteTia.IMoneyManager moneymanager = CyteTia.Framework.GameKernel.Get<CyteTia.IMoneyManager>(EServiceType.MoneyManager);
                    if (moneymanager != null)
                        moneymanager.CheckMoneyIsEnough((net.EnmMoneyType)moneyType, needNum * price, _CheckMonrySuccGoHome);

                }, null, CancelCallback);

                // Cleared so that later price replies don't reopen this dialog.
                isGoHomeTransClick = false;
        }
    }

    private void _CheckMonrySuccFlyToMap()
    {
        FlyToMap(null);
    }

    private void _CheckMonrySuccGoHome()
    {
        GoHome(null);
    }
    /// <summary>
    /// freq sets the polling period in UpdateItemNum. The initial value of lasted is replaced by 0
    /// in Start, before the first Update.
    /// </summary>
    private int freq = 30;
    private int lasted = 31;
    /// <summary>
    /// Cast to a game text id in HomeTrans to show the notice.
    /// </summary>
    private int TextNearDest = 290030;

    void OnDestroy()
    {
        m_CoolDownMask = null;
        m_Button = null;
        m_ButtonImg = null;
        itemNumText = null;
        m_normalMaterial = null;
    }
}
