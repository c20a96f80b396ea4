/*
 * Fills in and lays out a tooltip for either a ride or a ride item. SetTipsParam stores a
 * RideTipParam and runs UpdateUI. UpdateUI sets the use and sell buttons, then fills the fields
 * through UpdateRide when iTipType is 0 or UpdateRideItem when it is 1. It then applies the height
 * reduction with RecalcView, and last lets the warehouse tips types override the buttons. The fill
 * methods share m_HeightReduce: UpdateRide and the two item branches assign it, UpdateRideItem
 * then adds unused description space, and RecalcView consumes it. Button handlers read m_Param, so
 * SetTipsParam must run first.
 */
using UnityEngine;
using CyteTia.Framework;
using UnityEngine.UI;

namespace CyteTia
{
    /// <summary>
    /// Inputs for one tips display. iTipType picks the data source: 0 reads kRideInfo, 1 reads
    /// kProps, and other values fill no fields. tipsType matters only for the two warehouse values,
    /// which replace the use and sell buttons with a warehouse button. siBagSlot is the slot for
    /// both the use request and warehouse moves.
    /// </summary>
    public class RideTipParam
    {
        public int iTipType;
        public RideInfo kRideInfo;
        public GamePropsItem kProps;
        public EnmuTipsType tipsType = EnmuTipsType.IconTips_NoBtn;

        public bool bShowUseBtn;
        public bool bShowSellBtn;

        public net.EnmBagType enmBagType;
        public short siBagSlot;
    }

    public class RideTips : MonoBehaviour
    {
        /// <summary>
        /// When true, the horse-node shift in UpdateRideItem and the description move in the item
        /// branches happen only on the first SetTipsParam. This keeps repeated updates of the same
        /// instance from shifting nodes again.
        /// </summary>
        public bool isConsignmentItemDetail = false;

        /// <summary>
        /// Set after the first horse-node shift in UpdateRideItem. It is read only together with
        /// isConsignmentItemDetail.
        /// </summary>
        bool m_posInitialized = false;

        public Text m_RideName;
        public Text m_Gender;
        public Text m_Level;

        public Text m_BreedInfo;
        public Text m_Race;
        public Text m_LimitLeve;

        public Text m_Strength;
        public Text m_Agility;
        public Text m_Intelligence;
        public Text m_Spirit;
        public Text m_Physique;
        public Text m_Speed;

        public Text m_StrengthAdd;
        public Text m_AgilityAdd;
        public Text m_IntelligenceAdd;
        public Text m_SpiritAdd;
        public Text m_PhysiqueAdd;

        /// <summary>
        /// Skill rows in top-down order. The layout code reads the first two entries to get the row
        /// spacing, so the array needs at least two entries.
        /// </summary>
        public Text[] m_SkillList;
        public GameObject m_SkillRoot;

        public Text m_Price;
        public GameObject m_PriceNode;
        public Text noSell;

        public Text m_Description;

        public GameObject m_SellBtn;

        public GameObject m_UseBtn;

        public GameObject m_WarehouseInBtn;

        public GameObject m_WarehouseOutBtn;

        public GameObject m_HorseNode;

        public IconBox m_Icon;

        //綁定
        public Text m_BindStatus;
        public Text m_RideType;

        public GameObject m_Content;

        /// <summary>
        /// Two star rows that SetGrowStar fills the same way. Either may be null, in which case it
        /// is skipped.
        /// </summary>
        public Transform m_GrowStar1;
        public Transform m_GrowStar2;


        private RideTipParam m_Param = null;

        /// <summary>
        /// Total height the content should lose. It is assigned by UpdateRide or by the item
        /// branches, increased by UpdateRideItem for unused description space, and consumed by
        /// RecalcView.
        /// </summary>
        private float m_HeightReduce = 0;

        /// <summary>
        /// The part of m_HeightReduce that RecalcView has already applied to the layout.
        /// </summary>
        private float m_AppliedHeightReduce = 0;

        /// <summary>
        /// 设置运行时的Tips的参数，在打开的时候设置
        /// </summary>
        /// <param name="param"></param>
        public void SetTipsParam(RideTipParam param)
        {
            // m_Param must be set before UpdateUI, since every fill step reads it.
            m_Param = param;
            UpdateUI();
        }

        public void OnCloseTips()
        {
            // Destroys the tips UI by its id; nothing happens if the UI system service is missing.
            IUISys uiSys = GameKernel.Get(EServiceType.UISys) as IUISys;
            if (uiSys != null)
            {
                uiSys.DestroyUI(UIID.UIID_RIDE_TIPS);
            }
        }

        /// <summary>
        /// Drops the inspector references, including each skill entry, when the object is
        /// destroyed.
        /// </summary>
        void OnDestroy()
        {
            m_WarehouseInBtn = null;
            m_WarehouseOutBtn = null;

            m_RideName = null;
            m_Gender = null;
            m_Level = null;

            m_BreedInfo = null;
            m_Race = null;
            m_LimitLeve = null;

            m_Strength = null;
            m_Agility = null;
            m_Intelligence = null;
            m_Spirit = null;
            m_Physique = null;
            m_Speed = null;

            m_StrengthAdd = null;
            m_AgilityAdd = null;
            m_IntelligenceAdd = null;
            m_SpiritAdd = null;
            m_PhysiqueAdd = null;

            if (m_SkillList != null)
            {
                for (int i = 0; i < m_SkillList.Length; i++)
                {
                    m_SkillList[i] = null;
                }
            }

            m_SkillRoot = null;

            m_Price = null;
            m_PriceNode = null;
            this.noSell = null;

            m_Description = null;

            m_SellBtn = null;
            m_UseBtn = null;
            m_HorseNode = null;
            m_Icon = null;

            this.m_BindStatus = null;
            m_RideType = null;
            this.m_Content = null;
            m_GrowStar1 = null;
            m_GrowStar2 = null;
        }

        public void OnBtnWarehouseIn()
        {
            // Requests a move from the prop bag into the bank using the tips' slot and item id.
            // The tips then close without waiting for a reply.
            GamePropsSys.Instance.OnReqMoveWarehouseItem(net.EnmBagType.BAG_TYPE_PROP, m_Param.siBagSlot, net.EnmBagType.BAG_TYPE_BANK, m_Param.kProps.PropsID);

            //关闭Tips
            IUISys uiSys = GameKernel.Get(EServiceType.UISys) as IUISys;
            if (uiSys != null)
            {
                uiSys.DestroyUI(UIID.UIID_RIDE_TIPS);
            }
        }

        public void OnBtnWarehouseOut()
        {
            // Reverse of the warehouse-in move: it requests bank to prop bag from the same slot.
            GamePropsSys.Instance.OnReqMoveWarehouseItem(net.EnmBagType.BAG_TYPE_BANK, m_Param.siBagSlot, net.EnmBagType.BAG_TYPE_PROP, m_Param.kProps.PropsID);

            //关闭Tips
            IUISys uiSys = GameKernel.Get(EServiceType.UISys) as IUISys;
            if (uiSys != null)
            {
                uiSys.DestroyUI(UIID.UIID_RIDE_TIPS);
            }
        }

        /// <summary>
        /// Checks run in this order: ride system present, ride count below RideConst.RIDE_MAX_NUM,
        /// item present, item usable, item not cooling down. A full ride list shows an OK/Cancel
        /// box whose callback is ComfirmGoto and leaves the tips open. A missing or unusable item
        /// returns silently with the tips open. A cooldown shows a message and closes the tips.
        /// </summary>
        public void OnBtnUseProps()
        {
            IRideSystem rsys = GameKernel.Get(EServiceType.RideSystem) as IRideSystem;
            if (rsys == null)
            {
                return;
            }

            int iRideCount = rsys.GetRideCount();
            if (iRideCount >= (int)RideConst.RIDE_MAX_NUM)
            {

                IGameTextManager gameText = GameKernel.Get(EServiceType.GameTextManager) as IGameTextManager;
                string strg = gameText.GetGameText(ENMGameTextID.TEXTID_RIDE_WARNING_1);
                UISys.Instance.NotifyMessage(ENMMessageBoxType.OK_CANCEL, strg, false, ComfirmGoto,null,null);
                return;
            }

            GameProps item = m_Param.kProps;
            if (item == null)
            {
                return;
            }

            if (!item.CanUseProps)
            {
                return;
            }

            //检查是否正在冷却中
            if (item.IsCoolingdown(item.CooldownType))
            {
                IGameTextManager pGameText = GameKernel.Get(EServiceType.GameTextManager) as IGameTextManager;
                if (pGameText != null)
                {
                    pGameText.ShowGameText(ENMGameTextID.TEXTID_ITEM_IS_COOLINGDOWN);
                }
                OnCloseTips();
                return;
            }

            IGamePropsSys sys = GameKernel.Get(EServiceType.GamePropsSys) as IGamePropsSys;
            if (sys != null)
            {
                // The use request goes by bag type and slot from m_Param, not by item id. The tips
                // close even if the props system is missing.
                sys.OnReqUseItem(m_Param.enmBagType, m_Param.siBagSlot);
            }
            OnCloseTips();
        }

        /// <summary>
        /// Callback given to the full-ride-list message box. It opens the ride UI with arguments 0
        /// and -1, then closes the tips.
        /// </summary>
        void ComfirmGoto(object p)
        {
            IRideSystem rsys = GameKernel.Get(EServiceType.RideSystem) as IRideSystem;
            if (rsys != null)
            {
                rsys.ShowRideUI(0, -1);
            }

            OnCloseTips();
        }

        /// <summary>
        /// Branches on the item's SellType. The knight-shop branch opens the sale UI for the item's
        /// config id, and the consignment branch opens the consignor in sell mode; both leave the
        /// tips open. SELL_TYPE_NO does nothing. Any other type closes the tips first and then
        /// calls the hero bag's OnBtnClickSellAsBindSilver.
        /// </summary>
        public void OnBtnSellProps()
        {
            var item = m_Param.kProps;
            if (item == null)
            {
                return;
            }

            if (item.SellType == (int)SellType.SELL_TYPE_KNIGHT_SHOP)
            {
                var shopSys = GameKernel.Get(EServiceType.ShopCenterSys) as IShopCenterSys;
                if (shopSys != null)
                {
                    shopSys.JumpToSaleUI((int)(item.ItemConfigID));
                }
            }
            else if (item.SellType == (int)SellType.SELL_TYPE_HEROIN)
            {
                var consignSys = GameKernel.Get(EServiceType.ConsignmentSys) as IConsignmentSys;

                if (consignSys != null)
                {
                    consignSys.OpenConsignor(EN_ConsignmentStatus.EN_ConsignmentStatus_Sell);
                }
            }
            else if (item.SellType == (int)SellType.SELL_TYPE_NO)
            {
            }
            else
            {
                OnCloseTips();
                Hero h = Hero.GetHeroUI();
                if (h != null && h.m_bagScript != null)
                {
                    h.m_bagScript.OnBtnClickSellAsBindSilver();
                }
            }

        }

        void UpdateUI()
        {
            //按钮状态
            if (m_Param.bShowUseBtn)
            {
                m_UseBtn.SetActive(true);
            }
            else
            {
                m_UseBtn.SetActive(false);
            }


            // Hiding the sell button also hides the price node and shows the no-sell label.
            // Showing the sell button leaves those two nodes as they are.
            if (m_Param.bShowSellBtn)
            {
                m_SellBtn.SetActive(true);
            }
            else
            {
                m_SellBtn.SetActive(false);
                m_PriceNode.SetActive(false);
                this.noSell.gameObject.SetActive(true);
            }

            //数据状态
            if (m_Param.iTipType == 0)
            {
                UpdateRide();
            }
            else if (m_Param.iTipType == 1)
            {
                UpdateRideItem();
            }

            // RecalcView must run after the fill step, since UpdateRide and UpdateRideItem set
            // m_HeightReduce. With any other iTipType nothing sets it, so no new height is
            // removed.
            RecalcView();

            //仓库
            if (m_Param.tipsType == EnmuTipsType.IconTips_Warehouse_In)
            {
                // Runs last so the warehouse types override the use and sell buttons set above.
                // Other tips types hide both warehouse buttons and keep the earlier button states.
                m_SellBtn.SetActive(false);
                m_UseBtn.SetActive(false);
                m_WarehouseInBtn.SetActive(true);
                m_WarehouseOutBtn.SetActive(false);
            }
            else if (m_Param.tipsType == EnmuTipsType.IconTips_Warehouse_Out)
            {
                m_SellBtn.SetActive(false);
                m_UseBtn.SetActive(false);
                m_WarehouseInBtn.SetActive(false);
                m_WarehouseOutBtn.SetActive(true);
            }
            else
            {
                m_WarehouseInBtn.SetActive(false);
                m_WarehouseOutBtn.SetActive(false);
            }
        }

        /// <summary>
        /// Applies only the part of m_HeightReduce not yet applied, so a repeated call after the
        /// same fill does not shrink the content twice. If the value later drops, the difference is
        /// negative and the content grows back while children move up.
        /// </summary>
        private void RecalcView()
        {
            Transform con = m_Content.transform;
            RectTransform rt = con.GetComponent<RectTransform>();
            Vector2 sizeDelta = rt.sizeDelta;
            // Shrinks the content height by the part of m_HeightReduce not applied yet. Each child then moves down by half
            // that amount, which keeps it in the same place relative to the new edges. For
            // example, a reduction of 60 makes the content 60 shorter and lowers each child by 30.
            float reduce = m_HeightReduce - m_AppliedHeightReduce;
            m_AppliedHeightReduce = m_HeightReduce;
            sizeDelta.Set(sizeDelta.x, sizeDelta.y - reduce);
            rt.sizeDelta = sizeDelta;

            // Only direct children are shifted; their own descendants move with them.
            for (int i = 0; i < con.childCount; ++i)
            {
                Transform child = con.GetChild(i);
                RectTransform rtChild = child.GetComponent<RectTransform>();
                Vector2 pos = rtChild.anchoredPosition;
                pos.y -= reduce / 2;
                rtChild.anchoredPosition = pos;
            }

        }

        /// <summary>
        /// Shows the first iStar child stars, looked up by the names "1" upward under starRoot,
        /// tinted by the color code, and hides those from iStar+1 to 10. Children not found by name
        /// are skipped. A zero or negative count hides the whole root. A color not listed keeps
        /// white (1, 1, 1), with rate feeding the red channel. For example, iStar 3 with purple
        /// shows stars 1–3 in (0.3, 0.7, 1) and hides 4–10.
        /// </summary>
        void SetGrowStar(Transform starRoot, int iStar, byte bColor)
        {
            if (starRoot == null)
            {
                return;//這個是不再使用的label,不是不存在的label
            }

            if (iStar <= 0)
            {
                starRoot.gameObject.SetActive(false);
                return;
            }
            starRoot.gameObject.SetActive(true);

            float rate = 1f;
            float g = 1f;
            float b = 1f;

            switch (bColor)
            {
                case (byte)net.EnmColorType.COLOR_PURPLE:
                    rate = 0.3f;
                    g = 0.7f;
                    b = 1f;
                    break;
                case (byte)net.EnmColorType.COLOR_ORANGE:
                    rate = 1f;
                    g = 0.86f;
                    b = 0.2f;
                    break;
                case (byte)net.EnmColorType.COLOR_GREEN:
                    rate = 0.07f;
                    g = 1f;
                    b = 0f;
                    break;
                case (byte)net.EnmColorType.COLOR_SPE:
                    rate = 0.59f;
                    g = 0.36f;
                    b = 0.84f;
                    break;
            }

            // Counts above 10 still search for higher-named children; only the hide loop stops at
            // 10.
            for (int i = 1; i <= iStar; ++i)
            {
                Transform starTrl = starRoot.FindChild(i.ToString());
                if (starTrl != null)
                {
                    starTrl.gameObject.SetActive(true);
                    Image img = starTrl.GetComponent<Image>();
                    if (img != null)
                    {
                        img.color = new Color(rate, g, b, 1f);
                    }
                }
            }

            for (int i = iStar + 1; i <= 10; ++i)
            {
                Transform starTrl = starRoot.FindChild(i.ToString());
                if (starTrl != null)
                {
                    starTrl.gameObject.SetActive(false);
                }
            }
        }

        void UpdateRide()
        {
            RideInfo ride = m_Param.kRideInfo;

            m_Gender.text = RideSystem.GenderToText((ERideGender)ride.bGender);

            var actorMgr = GameKernel.Get<IActorManager>(EServiceType.ActorManager);
            var hero = actorMgr.GetHero();

            // A ride level of 0 shows the hero's current level instead. For example, iRideLevel 0
            // with hero level 35 shows 35.
            m_Level.text = ((int)ride.iRideLevel == 0 ? hero.Attribute.GetIntAttribute((int)ENUM_ATTRIBUTE.ENUM_ATTRIBUTE_LEVEL) : (int)ride.iRideLevel).ToString();
            // Ride tips always show the red bind label and the fixed ride type text.
            m_BindStatus.text = "<color=red>綁定</color>";

            SetRideIcon(m_Icon, (uint)ride.iRideID);

            m_RideType.text = "坐騎";

            // bGeneration picks one of three breed texts. Any value other than the first- and
            // second-generation values shows the error-state text.
            if (ride.bGeneration == ((byte)ERideGenInfo.ERIDE_GEN_FIRST))
            {
                m_BreedInfo.text = "一代馬可繁育";
            }
            else if (ride.bGeneration == ((byte)ERideGenInfo.ERIDE_GEN_SEC))
            {
                m_BreedInfo.text = "二代馬不可繁育";
            }
            else
            {
                m_BreedInfo.text = "未知(錯誤狀態）";
            }

            m_Race.text = RideSystem.LineageToText((ERideLineage)ride.bRace);
            m_LimitLeve.text = ride.iCarryLevel.ToString();

            m_Strength.text = ride.iStrength.ToString();
            m_Agility.text = ride.iAgility.ToString();
            m_Intelligence.text = ride.iIntelligence.ToString();
            m_Spirit.text = ride.iSpirit.ToString();
            m_Physique.text = ride.iPhysique.ToString();

            m_Speed.text = ride.uSpeed.ToString();

            // Addition values are stored scaled by 100 and shown as decimals: 250 becomes "2.5"
            // and 300 becomes "3".
            m_StrengthAdd.text = ((double)ride.iStrengthAddition / (double)100).ToString();
            m_AgilityAdd.text = ((double)ride.iAgilityAddition / (double)100).ToString();
            m_IntelligenceAdd.text = ((double)ride.iIntelligenceAddition / (double)100).ToString();
            m_SpiritAdd.text = ((double)ride.iSpiritAddition / (double)100).ToString();
            m_PhysiqueAdd.text = ((double)ride.iPhysiqueAddition / (double)100).ToString();

            SetGrowStar(m_GrowStar1, ride.bGrowthStarLevel, ride.bColor);
            SetGrowStar(m_GrowStar2, ride.bGrowthStarLevel, ride.bColor);



            // Without the ride system the method returns here. That happens before the skill rows,
            // m_HeightReduce, name, description visibility and price node are set.
            IRideSystem rsys = GameKernel.Get(EServiceType.RideSystem) as IRideSystem;
            if (rsys == null)
            {
                return;
            }

            int leng = ride.iSkillList == null ? 0 : ride.iSkillList.Length;

            // More skills than rows are logged with the ride id and then cut to the row count, so
            // the extra skills are not shown.
            if (leng > m_SkillList.Length)
            {
                Debug.Error("技能數已經超出TIPS的限制,座騎UID:"+ride.ullRideGID+" TIP限制數：" + m_SkillList.Length);
                leng = m_SkillList.Length;
            }

            for (int i = 0; i < leng; ++i)
            {
                RideSkillInfo skillInfo = rsys.GetRideSkillInfo(ride.iSkillList[i]);

                m_SkillList[i].text = skillInfo.m_strSkillName;

                m_SkillList[i].gameObject.SetActive(true);
            }

            // Row spacing comes from the first two skill rows. The content loses one spacing per
            // unused row plus the full description height, since the description is hidden below.
            // For example, rows at y -20 and -50 give a spacing of 30, so five rows with two
            // skills give 3 × 30 + description height.
            float skillIval = m_SkillList[0].rectTransform.anchoredPosition.y - m_SkillList[1].rectTransform.anchoredPosition.y;
            m_HeightReduce = skillIval * (m_SkillList.Length - leng) + m_Description.GetComponent<RectTransform>().sizeDelta.y;

            for (int i = leng; i < m_SkillList.Length; ++i)
            {
                m_SkillList[i].gameObject.SetActive(false);
            }



            m_RideName.color = GamePropsTipsHepler.GetTipsColor((EnmPropsColorType)ride.bColor);

            m_RideName.text = ride.m_strRideName;
            m_Description.gameObject.SetActive(false);
            m_PriceNode.gameObject.SetActive(false);


            // With no skills, the whole skill section is hidden as well.
            if (leng == 0)
            {
                m_SkillRoot.SetActive(false);
            }

        }

        /// <summary>
        /// Looks up the ride resource by id. When it is missing, the icon image is cleared and the
        /// id is logged. When the ride system is missing, the icon is left as it was.
        /// </summary>
        void SetRideIcon(IconBox box, uint uRideId)
        {
            IRideSystem rsys = GameKernel.Get(EServiceType.RideSystem) as IRideSystem;
            if (rsys == null)
            {
                return;
            }
            var info = rsys.GetRideResInfo(uRideId);
            if (info == null)
            {
                box.SetIconImage(EnumIconBoxLayer.PropsImage_Layer, string.Empty);
                Debug.Error("找不到坐騎資源:"+ uRideId);
                return;
            }

            box.SetIconImage(EnumIconBoxLayer.PropsImage_Layer, info.m_strIconFile);
            box.SetIconQualityColor(info.Color);
        }

        /// <summary>
        /// Fills the tips from a ride item and indexes FuncParams[0], so the item needs at least
        /// one function entry. That entry's id picks the branch: 5 goes to UpdateDropRide and
        /// doubles the later horse-node shift, and 12 goes to UpdateTransformedRideItem. Other ids
        /// fill only bind, type, description and price.
        /// </summary>
        void UpdateRideItem()
        {
            GamePropsItem item = m_Param.kProps;
            if (item == null)
            {
                return;
            }
            int funcParamInfo = item.m_kGoodsBaseInfo.FuncParams[0].FauncID;

            m_BindStatus.text = item.GetBindStr();

            // The item's bind text is compared to the literal bind label and, when equal, re-set
            // in red.
            if (m_BindStatus.text == "綁定")
            {
                m_BindStatus.text = "<color=red>綁定</color>";
            }

            m_RideType.text = "馬牌";

            int heightDelta = 0;
            if (funcParamInfo == 5)
            {
                UpdateDropRide(item.m_kGoodsBaseInfo, item.Color);
                heightDelta = 1;
            }
            else if (funcParamInfo == 12)
            {
                UpdateTransformedRideItem(item.m_kGoodsBaseInfo, item.m_kCSGoodsDetail.stDataDetail.stRideMedalAttr);
            }

            // Hides the level row's parent and moves the horse node up by the gap between the
            // level and race rows, or by twice that gap for id 5. For example, level at y 300 and
            // race at 275 give 25, so the node moves 50 for id 5 and 25 otherwise. These are world
            // positions, not the anchored positions used elsewhere.
            if (!isConsignmentItemDetail || !m_posInitialized)
            {
                var p0_y = m_Level.rectTransform.position.y;
                var p1_y = m_Race.rectTransform.position.y;
                var idval = p0_y - p1_y;
                m_Level.rectTransform.parent.gameObject.SetActive(false);

                Vector3 p = m_HorseNode.transform.position;
                p.y += idval * (1 + heightDelta);
                m_HorseNode.transform.position = p;

                m_posInitialized = true;
            }

            m_Description.text = item.PropsDesc;
            m_Price.text = TextUtility.GetSilverStr(item.m_kGoodsBaseInfo.Price);

            m_Description.gameObject.SetActive(true);
            m_Price.gameObject.SetActive(true);

            // Adds the unused part of the description box to the value the branch assigned.
            // preferredHeight is read after the text is set above. For example, a box 200 high
            // whose text needs 120 adds 80; text taller than the box makes the term negative.
            m_HeightReduce += m_Description.rectTransform.sizeDelta.y - m_Description.preferredHeight;
        }

        //物品掉落的座騎
        void UpdateDropRide(ClientGoodsBaseInfo kGoods, byte color)
        {

#region 基本數據

            // Fills the tips for an item that yields a ride. The ride id is the first value of the
            // first function entry. Stats are shown as low-high ranges taken from the ride
            // resource and its growth info. A missing ride system, resource or growth entry
            // returns early, leaving the later fields and m_HeightReduce untouched.
            var rsys = GameKernel.Get(EServiceType.RideSystem) as IRideSystem;
            if (rsys == null)
            {
                return;
            }
            uint rideId = (uint)kGoods.FuncParams[0].value[0];
            var rideInfo = rsys.GetRideResInfo(rideId);
            if (rideInfo == null)
            {
                Debug.Error("找不到座騎資源，GG，愉快返回");
                return;
            }

            SetRideIcon(m_Icon, rideId);


            
           // Growth info is looked up by the resource's limit level, the item's color and the
           // generation.
           var rideGrowInfo = rsys.GetRideGrowInfo(rideInfo.m_LimitLevel, color, rideInfo.Generation);


            if (rideGrowInfo == null)
            {
                Debug.Error("找不到座騎成長信息："+rideInfo.m_LimitLevel+","+color+","+rideInfo.Generation);
                return;
            }
            var name = rsys.GetRidePrefix(rideInfo.m_LimitLevel);
            m_RideName.color = GamePropsTipsHepler.GetTipsColor((EnmPropsColorType)color);
            // An empty prefix falls back to the bare resource name; otherwise prefix and name are
            // joined with a dot.
            if (string.IsNullOrEmpty(name))
            {
                Debug.Error( "座騎TIPS ：");
                m_RideName.text = rideInfo.m_strName;
            }
            else
            {
                m_RideName.text = name + "."+rideInfo.m_strName;
            }
            m_Gender.rectTransform.parent.gameObject.SetActive(false);

            m_LimitLeve.text = rideInfo.m_LimitLevel.ToString();

            if (rideInfo.Generation == 1)
            {
                m_BreedInfo.text = "一代馬可繁育";
            }
            else if (rideInfo.Generation == 2)
            {
                m_BreedInfo.text = "二代馬不可繁育";
            }
            else
            {
                m_BreedInfo.text = "未知(錯誤狀態）";
            }
            m_Race.text = RideSystem.LineageToText((ERideLineage)rideInfo.Race);


            // Base stats are shown as ranges; for example, StrengthLow 10 and StrengthHigh 20 give
            // "10-20". Additions are divided by 100 on both ends, so 150 and 300 give "1.5-3".
            m_Strength.text = rideInfo.StrengthLow.ToString() + "-" + rideInfo.StrengthHigh;
            m_Agility.text = rideInfo.AgilityLow.ToString() + "-" + rideInfo.AgilityHigh;
            m_Intelligence.text = rideInfo.IntelligenceLow.ToString() + "-" + rideInfo.IntelligenceHigh;
            m_Spirit.text = rideInfo.SpiritLow.ToString() + "-" + rideInfo.SpiritHigh;
            m_Physique.text = rideInfo.PhysiqueLow.ToString() + "-" + rideInfo.PhysiqueHigh;
            m_Speed.text = rideInfo.Speed.ToString();

            m_StrengthAdd.text = ((double)rideGrowInfo.StrengthLow / (double)100).ToString() + "-" + ((double)rideGrowInfo.StrengthHigh / (double)100);
            m_AgilityAdd.text = ((double)rideGrowInfo.AgilityLow / (double)100).ToString() + "-" + ((double)rideGrowInfo.AgilityHigh / (double)100);
            m_IntelligenceAdd.text = ((double)rideGrowInfo.IntelligenceLow / (double)100).ToString() + "-" + ((double)rideGrowInfo.IntelligenceHigh / (double)100);
            m_SpiritAdd.text = ((double)rideGrowInfo.SpiritLow / (double)100).ToString() + "-" + ((double)rideGrowInfo.SpiritHigh / (double)100);
            m_PhysiqueAdd.text = ((double)rideGrowInfo.PhysiqueLow / (double)100).ToString() + "-" + ((double)rideGrowInfo.PhysiqueHigh / (double)100);
#endregion

            // All skill rows are hidden, so the reduction is one spacing per row plus one. This
            // assigns rather than adds, replacing any earlier value.
            float skillIval = m_SkillList[0].rectTransform.anchoredPosition.y - m_SkillList[1].rectTransform.anchoredPosition.y;
            m_HeightReduce = skillIval * (m_SkillList.Length + 1);
            //技能部分
            for (int i = 0; i < m_SkillList.Length; ++i)
            {
                m_SkillList[i].gameObject.SetActive(false);
            }

            // The description moves up by the same amount, but only outside consignment detail
            // mode or before the first layout shift. m_posInitialized is set later in
            // UpdateRideItem, so the first call always moves it.
            Vector3 pos = m_Description.rectTransform.anchoredPosition;
            pos.y += skillIval * (m_SkillList.Length + 1);
			if (!isConsignmentItemDetail || !m_posInitialized)
			{
				m_Description.rectTransform.anchoredPosition = pos;
			}

            m_SkillRoot.SetActive(false);

            // Tips of this kind show no growth stars, so both star rows are hidden.
            SetGrowStar(m_GrowStar1, 0, 0);
            SetGrowStar(m_GrowStar2, 0, 0);
        }

        /// <summary>
        /// Fills the tips for an item that carries stored ride attributes. Stars, icon, gender,
        /// born stats and additions come from attr; race, speed, limit level and breed text come
        /// from the ride resource. Missing attr or goods info returns before anything is set, and a
        /// missing ride system returns after the attr fields are filled.
        /// </summary>
        void UpdateTransformedRideItem(ClientGoodsBaseInfo goodsBaseInfo, net.CSRideMedalAttr attr)
        {
            if (attr == null)
            {
                Debug.Error("馬牌沒有找到馬的信息，這是不是通過GM命令加的轉化的馬牌？");
                return;
            }

            if (goodsBaseInfo == null)
            {
                return;
            }

            SetGrowStar(m_GrowStar1, attr.bGrowthStarLevel, goodsBaseInfo.Color);
            SetGrowStar(m_GrowStar2, attr.bGrowthStarLevel, goodsBaseInfo.Color);


            uint rideId = attr.iRideID;
            SetRideIcon(m_Icon, rideId);

            m_Gender.text = RideSystem.GenderToText((ERideGender)(attr.bGender));
            m_Strength.text = attr.iBornStrength.ToString();
            m_Agility.text = attr.iBornAgility.ToString();
            m_Intelligence.text = attr.iBornIntelligence.ToString();
            m_Spirit.text = attr.iBornSpirit.ToString();
            m_Physique.text = attr.iBornPhysique.ToString();
            m_StrengthAdd.text = ((double)attr.iStrengthAddition / (double)100).ToString();
            m_AgilityAdd.text = ((double)attr.iAgilityAddition / (double)100).ToString();
            m_IntelligenceAdd.text = ((double)attr.iIntelligenceAddition / (double)100).ToString();
            m_SpiritAdd.text = ((double)attr.iSpiritAddition / (double)100).ToString();
            m_PhysiqueAdd.text = ((double)attr.iPhysiqueAddition / (double)100).ToString();

            IRideSystem rsys = GameKernel.Get(EServiceType.RideSystem) as IRideSystem;
            if (rsys == null)
            {
                return;
            }

            // Stays -1 when the resource is missing, which skips the name prefix below.
            int limitLevel = -1;

            RideResInfo rideInfo = rsys.GetRideResInfo(rideId);
            if (rideInfo != null)
            {
                m_Race.text = RideSystem.LineageToText((ERideLineage)(rideInfo.Race));
                m_Speed.text = rideInfo.Speed.ToString();
                m_LimitLeve.text = ((int)rideInfo.m_LimitLevel).ToString();

                if (rideInfo.Generation == 1)
                {
                    m_BreedInfo.text = "一代馬可繁育";
                }
                else if(rideInfo.Generation == 2)
                {
                    m_BreedInfo.text = "二代馬不可繁育";
                }
                else
                {
                    m_BreedInfo.text = "未知(錯誤狀態）";
                }
                limitLevel = (int)rideInfo.m_LimitLevel;
            }
            else
            {
                // Race and speed are cleared here, while limit level and breed text keep whatever
                // they showed before.
                Debug.Error("獲取不到座騎資源信息:" + rideId);
                m_Race.text = string.Empty;
                m_Speed.text = string.Empty;
            }

            m_RideName.color = GamePropsTipsHepler.GetTipsColor((EnmPropsColorType)goodsBaseInfo.Color);

            string name;
            // The prefix is looked up by the limit level cast to a byte and joined to the item
            // name with a dot when it is not empty.
            if (limitLevel > 0)
            {
                name = rsys.GetRidePrefix((byte)limitLevel);
                if (string.IsNullOrEmpty(name))
                {
                    Debug.Error("座騎TIPS ：");
                    m_RideName.text = goodsBaseInfo.ItemName;
                }
                else
                {
                    m_RideName.text = name + '.' + goodsBaseInfo.ItemName;
                }
            }
            else
            {
                m_RideName.text = goodsBaseInfo.ItemName;
            }
            

            // Same layout step as in UpdateDropRide. All skill rows are hidden, the reduction is
            // assigned as one spacing per row plus one, and the description is moved up by that
            // amount under the same consignment rule.
            float skillIval = m_SkillList[0].rectTransform.anchoredPosition.y - m_SkillList[1].rectTransform.anchoredPosition.y;
            m_HeightReduce = skillIval * (m_SkillList.Length + 1);

            for (int i = 0; i < m_SkillList.Length; ++i)
            {
                m_SkillList[i].gameObject.SetActive(false);
            }

            Vector3 pos = m_Description.rectTransform.anchoredPosition;
            pos.y += skillIval * (m_SkillList.Length + 1);
			if (!isConsignmentItemDetail || !m_posInitialized)
			{
				m_Description.rectTransform.anchoredPosition = pos;
			}

            m_SkillRoot.SetActive(false);
        }
    }
}
