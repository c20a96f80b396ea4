/*
 * Drives the LiXian experience retrieval panel. Start turns each server entry from the task system
 * into an ExpFindInfo, which works out its reward and retrieval cost. It then builds or reuses one
 * ExpFindItem row per task type under Grid, keyed by task type in expInfoDic. Two buttons offer a
 * free retrieval and a paid one in the currency held in GOLD; each asks for confirmation, then
 * sends one request covering all types. OnEnable and OnDisable pair the registration of the hero
 * attribute handler and of the response handler, whose success path marks rows finished, reorders
 * them, refreshes the cost and greys the buttons once nothing is left.
 */
#define CALRINOR_LOG_ERROR_ON

using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using CyteTia;
using Debug = CyteTia.Debug;

public class ExpFindPanel :MonoBehaviour {

	public Image m_imgBGold2 ;
    /// <summary>
    /// Currency of the paid retrieval. Start replaces it with the money type of the first find-rate
    /// config entry whose type is not INVALID, and keeps bind gold if there is none. Being static,
    /// the chosen value is shared by every panel instance and outlives this one.
    /// </summary>
    public static net.EnmMoneyType GOLD = net.EnmMoneyType.ENM_MONEY_TYPE_BIND_GOLD;
    public static int[] SHOW_IN_MINUTE_TASK = new int[] { 6, 7, 8, 11 };
	/// <summary>
	/// Time.time of the last accepted button click; both find handlers ignore clicks closer to it
	/// than the threshold below.
	/// </summary>
	private float m_LastClickTime;
	private float m_ClickIntervelThreshold = 0.5f;
	public Text freeFindRate ;
	public Text goldFindRate;
    public Button m_FreeFindBtn;
    public Button m_GoldFindBtn;
    public Text m_GoldCostNum;
    public Transform m_textLine1;
    public Transform m_textLine2;
    public Transform m_textLine3;

    public ExpFindItem item_tmp;
    public GameObject Grid;
    /// <summary>
    /// One entry per server record, in the order the task system returned them; Start fills it
    /// before BuildExpGrid, which reads it.
    /// </summary>
    private List<ExpFindInfo> expInfoLst = new List<ExpFindInfo>();
    /// <summary>
    /// Row per task type. BuildExpGrid reuses a row when its type is already here, so a duplicate
    /// type in expInfoLst updates the same row and the later entry's data wins.
    /// </summary>
    private Dictionary<int, ExpFindItem> expInfoDic = new Dictionary<int, ExpFindItem>();


    /// <summary>
    /// Per-task view model: InitWith copies a server record, derives the reward experience and the
    /// retrieval reward, and CalNeedMoney turns the experience into a cost.
    /// </summary>
    public class ExpFindInfo
    {
        public string taskName;
        public int taskType;
        /// <summary>
        /// Remaining uncompleted count; InitWith clamps negative server values to 0.
        /// </summary>
        public int unFinCout;
        public bool hasGot;
        public enum RetrieveType
        {
            Exp,
            Money,
            Item,
        }

        public RetrieveType retriveType;
        public int exp;
        public struct RetrieveItem
        {
            public RetrieveType retriType;
            public uint ItemID;
            public uint ItemNum;
        }

        public RetrieveItem retrieveItem;
        /// <summary>
        /// Holds the value returned by GetLixianGetType, i.e. the get-type code (once or per time),
        /// not a count.
        /// </summary>
        public uint getTimes;

        public int maxTimes;
        /// <summary>
        /// Returns false only for a null record, leaving the object untouched. Without a task
        /// system the reward fields stay at 0 and taskName stays null, but InitRetrieveItem still
        /// runs.
        /// </summary>
        public bool InitWith(net.LiXianExpItemInfo info)
        {
            if (info == null)
            {
                return false;
            }
            taskType = info.aiType;
            unFinCout = info.bLeftNum >= 0 ? info.bLeftNum : 0;
            maxTimes = info.iMaxTimes;
            hasGot = info.bStatus > 0 ? true : false;

            // Worked example: single exp 500, Times type, 3 left gives 1500; Once type keeps 500;
            // 0 left gives 0 for either type.
            exp = 0;
            ITaskSystem exper = Framework.GameKernel.Get(EServiceType.TaskSystem) as ITaskSystem;
            if (exper != null)
            {
                getTimes = exper.GetLixianGetType((uint)taskType);
                exp = exper.GetSingleLiXianExpByType(taskType);

                if (unFinCout == 0)
                {
                    exp = 0;
                }
                if (exper.GetLixianGetType((uint)taskType) == (uint)net.ENMLiXianExpGetType.ENM_LiXianExpGetType_Once)
                {
                    exp *= 1;
                }
                else if (exper.GetLixianGetType((uint)taskType) == (uint)net.ENMLiXianExpGetType.ENM_LiXianExpGetType_Times)
                {
                    exp *= unFinCout;
                }
                // Minute-counted tasks replace the result above with a share of the single exp.
                // Example: single 500, maxTimes 120, 60 left gives max 120 and 500 * 0.5 = 250. If
                // more are left than maxTimes, max becomes the left count, so the share caps at
                // 100%.
                if (IsShowInMinute(taskType) && this.maxTimes > 0)
                {
                    int max = maxTimes <= unFinCout ? unFinCout : maxTimes;
                    exp = (int)(exper.GetSingleLiXianExpByType(taskType) * (unFinCout * 1.0f / (max * 1.0f)));
                }

                taskName = exper.GetLiXianExpNameByType((net.ENMLiXianExpType)taskType);
            }
            // Must run after exp is final, because the plain experience case copies exp into
            // retrieveItem.ItemNum.
            InitRetrieveItem();
            return true;
        }

        /// <summary>
        /// Picks what the row shows as its reward by task type. Wanmo and RuQin use the first item
        /// of the gift linked to the dungeon award config. Xingxiuhuanjing uses the money for the
        /// hero's level. Shilianta uses the item for the highest tower level reached. Any other
        /// type shows plain experience.
        /// </summary>
        private void InitRetrieveItem()
        {
            ITaskSystem exp = Framework.GameKernel.Get(EServiceType.TaskSystem) as ITaskSystem;
            if (taskType == (uint)net.ENMLiXianExpType.ENM_LiXianExpType_Wanmo ||
                taskType == (uint)net.ENMLiXianExpType.ENM_LiXianExpType_RuQin)
            {
                IDungeonManager dgManager = Framework.GameKernel.Get<DungeonManager>(EServiceType.DungeonManager);
                int refPwId = (int)exp.GetRefPWorldIDByType((net.ENMLiXianExpType)taskType);
                pelnelix.PWorldAwardConfData data = dgManager.GetPWorldAwardConf((uint)refPwId);
                // When the config or gift is missing, retrieveItem keeps its default, whose
                // retriType is Exp (the first enum member) with zero id and count.
                if (data != null && data.AwardItemShowID != 0)
                {
                    FuliSys fuliSys = Framework.GameKernel.Get<FuliSys>(EServiceType.FuliSys);
                    if (fuliSys != null)
                    {
                        pelnelix.FuliGift gift = fuliSys.GetFuliGiftByGiftID((int)data.AwardItemShowID);
                        if (gift != null && gift.GiftContent.Length > 0)
                        {
                            retrieveItem.retriType = RetrieveType.Item;
                            retrieveItem.ItemID = (uint)gift.GiftContent[0].ItemID;
                            retrieveItem.ItemNum = (uint)gift.GiftContent[0].ItemNum;
                        }
                    }
                }
            }
            else if (taskType == (uint)net.ENMLiXianExpType.ENM_LiXianExpType_Xingxiuhuanjing)
            {
                // Set before the hero lookup, so with no hero or no level config the type is Money
                // with zero id and amount.
                retrieveItem.retriType = RetrieveType.Money;
                IActorManager actorSys = Framework.GameKernel.Get(EServiceType.ActorManager) as IActorManager;
                SceneActor actor = actorSys.GetHero();
                if (actor != null)
                {
                    int levelX = actor.Attribute.GetIntAttribute((int)net.emTeamActorAttrType.ENABT_LEVEL);
                    pelnelix.C_LiXianExp_XingXiuHuanJing seconds =
                        exp.GetXingXiuMoneyInfoByLevel((uint)levelX);
                    if (seconds != null)
                    {
                        retrieveItem.ItemID = (uint)seconds.MoneyType;
                        retrieveItem.ItemNum = (uint)seconds.MoneyNum;
                    }
                }
            }
            else if (taskType == (uint)net.ENMLiXianExpType.ENM_LiXianExpType_Shilianta)
            {
                IDungeonManager dgManager = Framework.GameKernel.Get(EServiceType.DungeonManager) as DungeonManager;
                if (dgManager != null)
                {
                    ClimbTowerDungeon climbTowerDungeon = dgManager.GetDungeon<ClimbTowerDungeon>(enmDungeonType.eDungeon_ClimbTower);
                    if (climbTowerDungeon != null && climbTowerDungeon.ClimbTowerInfoData != null)
                    {
                        int lv = dgManager.GetClimbTowerLevel(climbTowerDungeon.ClimbTowerInfoData.dwHighPWorldID);
                        pelnelix.C_LiXianExp_ShiLianTa seconds = exp.GetShiLianTaInfoByTowerLevel((uint)lv);

                        if (seconds != null)
                        {
                            // Unlike the dungeon branch, the type is set only when level config
                            // exists; otherwise the default Exp type stays.
                            retrieveItem.retriType = RetrieveType.Item; 
                            retrieveItem.ItemID = (uint)seconds.ItemID;
                            retrieveItem.ItemNum = (uint)seconds.ItemNum;
                        }
                    }
                }
            }
            else
            {
                retrieveItem.retriType = RetrieveType.Exp;
                retrieveItem.ItemNum = (uint)this.exp;
            }

        }

        /// <summary>
        /// Returns 0 when the task system, actor manager or hero is missing. Otherwise cost = exp /
        /// Coefficient * 10000 in float, truncated to long. Example: exp 2000, Coefficient 5000
        /// gives 4000.
        /// </summary>
        public long CalNeedMoney()
        {
            long needMoney = 0;
            ITaskSystem exper = Framework.GameKernel.Get(EServiceType.TaskSystem) as ITaskSystem;
            if (exper != null)
            {
                IActorManager actorSys = Framework.GameKernel.Get(EServiceType.ActorManager) as IActorManager;
                if (actorSys == null)
                {
                    return needMoney;
                }
                SceneActor actor = actorSys.GetHero();
                if (actor == null)
                {
                    return needMoney;
                }
                // 計算所需金額
                long taskExp = exp;
                // Cost uses the config at index 0 for every task type.
                var findInfo = exper.GetLiXianConf(0);
                needMoney = (long)(taskExp * 1.0f / findInfo.Coefficient * 10000.0f);
            }
            return needMoney;
        }

        /// <summary>
        /// 該任務獲取可能是分鐘為單位
        /// </summary>
        /// <param name="taskType"></param>
        /// <returns></returns>
        public bool IsShowInMinute(int taskType)
        {
            bool showInMinute = false;

            ITaskSystem taskSys = Framework.GameKernel.Get(EServiceType.TaskSystem) as ITaskSystem;
            if (taskSys != null)
            {
                net.LiXianExpItemInfo info = taskSys.GetLiXianExpInfoByType(taskType);
                if (info != null)                {
                    // 該項目允許最大次數大於100次，證明是以分鐘為計數方式
                    if (info.iMaxTimes > 100)
                    {
                        return true;
                    }
                }
            }
            return showInMinute;
        }

        /// <summary>
        /// Recomputes exp from the latest server record with the same steps as InitWith, skipped
        /// once the task system reports the type as fully retrieved or its record is missing.
        /// bLeftNum is taken as is here, without the clamp to zero, and retrieveItem is not
        /// refreshed.
        /// </summary>
        public void ReCalExps()
        {
            ITaskSystem exper = Framework.GameKernel.Get(EServiceType.TaskSystem) as ITaskSystem;
            if (exper != null)
            {
                if (!exper.IsFindLiXianExpFinished(taskType))
                {
                    exp = exper.GetSingleLiXianExpByType(taskType);

                    net.LiXianExpItemInfo info = exper.GetLiXianExpInfoByType(taskType);
                    if (info == null)
                        return;
                    unFinCout = info.bLeftNum;
                    if (unFinCout == 0)
                    {
                        exp = 0;
                    }
                    if (exper.GetLixianGetType((uint)taskType) == (uint)net.ENMLiXianExpGetType.ENM_LiXianExpGetType_Once)
                    {
                        exp *= 1;
                    }
                    else if (exper.GetLixianGetType((uint)taskType) == (uint)net.ENMLiXianExpGetType.ENM_LiXianExpGetType_Times)
                    {
                        exp *= unFinCout;
                    }
                    if (IsShowInMinute(taskType) && maxTimes > 0)
                    {
                        int max = maxTimes <= unFinCout ? unFinCout : maxTimes;
                        exp = (int)(exper.GetSingleLiXianExpByType(taskType) * (unFinCout * 1.0f / (max * 1.0f)));
                    }
                }
            }
        }

        /// <summary>
        /// Returns the configured total time for four task types; any other type logs an error and
        /// returns 0.
        /// </summary>
        public int GetTaskTime(int taskType)
        {
            int taskTime = 0;
            switch (taskType)
            {
                case (int)net.ENMLiXianExpType.ENM_LiXianExpType_Dazuo:
                    taskTime = DataConfCenter.Instance.GetIntValue(EServiceType.TaskSystem, EKvDataConf.EKvExpDazuoTotalTimeIndex);
                    break;
                case (int)net.ENMLiXianExpType.ENM_LiXianExpType_Liandan:
                    taskTime = DataConfCenter.Instance.GetIntValue(EServiceType.TaskSystem, EKvDataConf.EKvExpLiandanTotalTimeIndex);
                    break;
                case (int)net.ENMLiXianExpType.ENM_LiXianExpType_Xingxiuhuanjing:
                    taskTime = DataConfCenter.Instance.GetIntValue(EServiceType.TaskSystem, EKvDataConf.EKvExpXingXiuTotalTimeIndex);
                    break;
                case (int)net.ENMLiXianExpType.ENM_LiXianExpType_CangjingGe:
                    taskTime = DataConfCenter.Instance.GetIntValue(EServiceType.TaskSystem, EKvDataConf.EKvExpCangJingGeTotalTimeIndex);
                    break;
                default:
                    Debug.Error("未找到任務總時長！（離線經驗） taskType: {0}", taskType);
                    break;
            }

            return taskTime;
        }
    }


    /// <summary>
    /// Each registration here is undone in OnDisable with the same handler, so repeated
    /// enable/disable cycles leave no extra subscriptions.
    /// </summary>
    void OnEnable()
    {

        IActorManager actorSys = Framework.GameKernel.Get(EServiceType.ActorManager) as IActorManager;
        if (actorSys != null)
        {
            SceneActor actor = actorSys.GetHero();
            if (actor != null)
            {
                actor.Attribute.OnModifyLongAttributeEvent.RegisterHandler(_OnChangeAttri);
            }
        }
   
        _RegisterMsgHandler();

        ITaskSystem taskSys = Framework.GameKernel.Get(EServiceType.TaskSystem) as ITaskSystem;
        if (taskSys != null)
        {
            // Buttons are usable only while the task system still reports retrievable experience.
            if (taskSys.HasLiXianExp())
            {
                SetBtnsGray(false);
            }
            else
            {
                SetBtnsGray(true);
            }
        }
    }
    void OnDisable()
    {

        IActorManager actorSys = Framework.GameKernel.Get(EServiceType.ActorManager) as IActorManager;
        if (actorSys != null)
        {
            SceneActor actor = actorSys.GetHero();
            if (actor != null)
            {
                actor.Attribute.OnModifyLongAttributeEvent.UnregisterHandler(_OnChangeAttri);
            }
        }
        _UnRegisterMsgHandler();
    }

	// Use this for initialization
	void Start () {
        // Enabled first, so a missing task system leaves the buttons usable.
        SetBtnsGray(false);
        ITaskSystem taskSys = Framework.GameKernel.Get(EServiceType.TaskSystem) as ITaskSystem;
        if (taskSys != null)
        {
            List<pelnelix.C_LiXianExpFindRateConf> findConfLst = taskSys.GetFindConf();
            if (findConfLst == null || findConfLst.Count == 0)
            {
                Debug.Error("經驗找回貨幣配置、找回比例配置空！");
            }
            else
            {
                for (int i = 0; i < findConfLst.Count; i++)
                {
                    // Null entries and INVALID money types are skipped; the loop stops at the
                    // first usable entry.
                    if (findConfLst[i] != null && findConfLst[i].MoneyType != (int)net.EnmMoneyType.ENM_MONEY_TYPE_INVALID)
                    {
                        GOLD = (net.EnmMoneyType)findConfLst[i].MoneyType;
                        break;
                    }
                }
            }

            net.LiXianExpItemInfo[] expInfo = taskSys.GetLiXianExpInfos();
            // Stays true only while every entry has zero left, so true greys out both buttons.
            bool hasLixianExpTask = true;
            for (int i = 0; i < expInfo.Length; i++)
            {
                ExpFindInfo info = new ExpFindInfo();
                info.InitWith(expInfo[i]);
                expInfoLst.Add(info);
                if (info.unFinCout > 0)
                {
                    hasLixianExpTask = false;
                }
            }
            SetBtnsGray(hasLixianExpTask);

            // The grid must exist before the cost below is computed, because CaleNeedMoneyCount
            // sums over the rows in expInfoDic.
            BuildExpGrid();
            // The free rate is the rate stored under the INVALID money type; the paid rate is
            // looked up under GOLD.
            freeFindRate.text = taskSys.GetFindRateByType((int)net.EnmMoneyType.ENM_MONEY_TYPE_INVALID) + "%";
            goldFindRate.text = taskSys.GetFindRateByType((int)GOLD).ToString() + "%";
            m_GoldCostNum.text = CaleNeedMoneyCount(GOLD).ToString();
        }

        ICurrencySys currencySys = Framework.GameKernel.Get(EServiceType.CurrencySys) as ICurrencySys;
        if (currencySys != null && m_imgBGold2 != null)
        {
            m_imgBGold2.sprite = currencySys.GetCurrencyIcon(net.EnmMoneyType.ENM_MONEY_TYPE_BIND_GOLD);
        }
        UpdateMoney();
	}

    /// <summary>
    /// Maps a money type to its confirmation text ID. INVALID selects the free-retrieval text, and
    /// types not listed fall back to the same text as GOLD.
    /// </summary>
    public static int GetTextID(net.EnmMoneyType mtype)
    {
        int ret = (int)ENMGameTextID.ENM_GameText_LiXianExp_ffTip_14002;
        switch (mtype)
        {
            case net.EnmMoneyType.ENM_MONEY_TYPE_BIND_GOLD:
                ret = (int)ENMGameTextID.ENM_GameText_LiXianExp_ffTip_14004;
                break;
            case net.EnmMoneyType.ENM_MONEY_TYPE_GOLD:
                ret = (int)ENMGameTextID.ENM_GameText_LiXianExp_ffTip_14002;
                break;
            case net.EnmMoneyType.ENM_MONEY_TYPE_SILVER:
                ret = (int)ENMGameTextID.ENM_GameText_LiXianExp_ffTip_14005;
                break;
            case net.EnmMoneyType.ENM_MONEY_TYPE_BIND_SILVER:
                ret = (int)ENMGameTextID.ENM_GameText_LiXianExp_ffTip_14006;
                break;
            case net.EnmMoneyType.ENM_MONEY_TYPE_INVALID:
                ret = (int)ENMGameTextID.ENM_GameText_LiXianExp_ffTip_14001;
                break;
            default:
                break;
        }
        return ret;
    }

    void UpdateMoney()
    {

    }


    /// <summary>
    /// Returns early, leaving later entries without rows and skipping the reorder, when the
    /// template is missing or the actor manager or hero cannot be found.
    /// </summary>
    void BuildExpGrid()
    {
        if (expInfoDic == null)
        {
            return;
        }
        for (int i = 0; i < expInfoLst.Count; i++)
        {
            ExpFindItem item = null;
            if (expInfoDic != null && expInfoDic.TryGetValue(expInfoLst[i].taskType, out item))
            {
                item.UpdateInfo(expInfoLst[i]);
            }
            else
            {
                if (item_tmp == null)
                {
                    Debug.Error("item_tmp == null");
                    return;
                }
                // New rows are cloned from the template, filled, stored, then activated, since
                // AddToGrid leaves them inactive.
                item = GameObject.Instantiate(item_tmp) as ExpFindItem;
                if (item != null)
                {
                    item.name = "Item_" + expInfoLst[i].taskType;
                    AddToGrid(item.gameObject);
                    item.UpdateInfo(expInfoLst[i]);
                    expInfoDic.Add(expInfoLst[i].taskType, item);
                    item.gameObject.SetActive(true);
                }
            }
            if (item != null)
            {
                ITaskSystem taskSys = Framework.GameKernel.Get(EServiceType.TaskSystem) as ITaskSystem;

                IActorManager actorSys = Framework.GameKernel.Get(EServiceType.ActorManager) as IActorManager;
                if (actorSys == null)
                {
                    return;
                }
                SceneActor actor = actorSys.GetHero();
                if (actor == null)
                {
                    return;
                }
                int levelX = actor.Attribute.GetIntAttribute((int)net.emTeamActorAttrType.ENABT_LEVEL);

                // Rows for types whose required level is above the hero's level are hidden, even
                // when they were reused.
                if (levelX < taskSys.GetLixianReqLevel((uint)(expInfoLst[i].taskType)))
                {
                    item.gameObject.SetActive(false);
                }
            }
        }
        OrderByStatus();
    }

    private void ReqExpFindInfo()
    {
    }

    /// <summary>
    /// Resets local position and scale after parenting so the clone sits at the grid origin with
    /// unit scale; the object is left inactive for the caller to show.
    /// </summary>
    void AddToGrid(GameObject obj)
    {
        if (obj != null && Grid != null)
        {
            obj.transform.SetParent(Grid.transform);
            obj.transform.localPosition = Vector3.zero;
            obj.transform.localScale = Vector3.one;
            obj.SetActive(false);
        }
        else
        {
            Debug.Error("AddToGrid 失敗");
        }
    }
    // 找回經驗按鈕事件
    public void OnClickFreeFind()
    {
        if (Time.time - m_LastClickTime < m_ClickIntervelThreshold)
        {
            return;
        }
        IGameTextManager gameTextMgr = Framework.GameKernel.Get(EServiceType.GameTextManager) as IGameTextManager;
        ITaskSystem taskSys = Framework.GameKernel.Get(EServiceType.TaskSystem) as ITaskSystem;
        gameTextMgr.SetCustomStringData(1, taskSys.GetFindRateByType((int)net.EnmMoneyType.ENM_MONEY_TYPE_INVALID) + "%");

        // 找回確認提示
        string text;
        IGameTextManager gameTextManager = Framework.GameKernel.Get(EServiceType.GameTextManager) as IGameTextManager;
        gameTextManager.GetGameText(ENMGameTextID.ENM_GameText_LiXianExp_ffTip_14001, out text);
        IUISys uiSys = Framework.GameKernel.Get(EServiceType.UISys) as IUISys;
        uiSys.NotifyMessage(
            ENMMessageBoxType.OK_CANCEL, text, true,
            (object para) =>
            {
                net.CSPKG pkg = ProtocolUtility.BuildCSMsg(
                    (uint)net.EnmCmdID.CS_REQ_GET_LIXIAN_EXP,
                    0u);

                pkg.stBody.stCSReqGetLiXianExp.bMoneyType = (byte)net.EnmMoneyType.ENM_MONEY_TYPE_INVALID;
                pkg.stBody.stCSReqGetLiXianExp.iType = (int)net.ENMLiXianExpType.ENM_LiXianExpType_All;
                Framework.Singleton<NetworkSys>.Instance.SendCSMsg(
                    ref pkg,
                    eYlmConnectorType.GameSvr);

            },
            null,
            null, //取消按鈕回調
            null, //更新回調
             false, true, 30);




        m_LastClickTime = Time.time;
    }
    // 金元寶找回按鈕事件
    public void OnClickFindByGold()
    {
        if (Time.time - m_LastClickTime < m_ClickIntervelThreshold)
        {
            return;
        }

        IGameTextManager gameTextMgr = Framework.GameKernel.Get(EServiceType.GameTextManager) as IGameTextManager;
        gameTextMgr.SetCustomStringData(1, CalNeedMoney(GOLD));
        ITaskSystem taskSys = Framework.GameKernel.Get(EServiceType.TaskSystem) as ITaskSystem;
        gameTextMgr.SetCustomStringData(2, taskSys.GetFindRateByType((int)GOLD).ToString() + "%");

        // 找回確認提示
        string text;
        IGameTextManager gameTextManager = Framework.GameKernel.Get(EServiceType.GameTextManager) as IGameTextManager;
        gameTextManager.GetGameText((ENMGameTextID)GetTextID(GOLD), out text);
        IUISys uiSys = Framework.GameKernel.Get(EServiceType.UISys) as IUISys;
        uiSys.NotifyMessage(
            ENMMessageBoxType.OK_CANCEL, text, true,
            (object para) =>
            {
                int caledMoneyCount = CaleNeedMoneyCount(GOLD);
                Framework.Singleton<MoneyManager>.Instance.CheckMoneyIsEnough(GOLD, caledMoneyCount,
                    () =>
                    {
                        net.CSPKG pkg = ProtocolUtility.BuildCSMsg(
                         (uint)net.EnmCmdID.CS_REQ_GET_LIXIAN_EXP,
                         0u);

                        pkg.stBody.stCSReqGetLiXianExp.bMoneyType = (byte)GOLD;
                        pkg.stBody.stCSReqGetLiXianExp.iType = (int)net.ENMLiXianExpType.ENM_LiXianExpType_All;
                        Framework.Singleton<NetworkSys>.Instance.SendCSMsg(
                            ref pkg,
                            eYlmConnectorType.GameSvr);
                    });
            },
            null,
            null, //取消按鈕回調
            null, //更新回調
             false, true, 30);
        m_LastClickTime = Time.time;

    }

    /// <summary>
    /// Sums each row's CalAllNeedMoney for every list entry with a row; entries without a row add
    /// nothing. The total does not depend on moneyType, which only matters to CalNeedMoney's
    /// formatting.
    /// </summary>
    int CaleNeedMoneyCount(net.EnmMoneyType moneyType)
    {
        uint caledExp = 0;
        for (int i = 0; i < expInfoLst.Count; i++)
        {
            ExpFindItem item = null;
            if (expInfoDic.TryGetValue(expInfoLst[i].taskType, out item))
            {
                caledExp += item.CalAllNeedMoney();
            }
        }
        return (int)caledExp;
    }

    /// <summary>
    /// Formats the total as a price and strips the currency name from it, leaving only the number
    /// text.
    /// </summary>
    string CalNeedMoney(net.EnmMoneyType moneyType)
    {
        string text = "0";
        int money = CaleNeedMoneyCount(moneyType);
        text = TextUtility.GetPriceStr(moneyType, money, true);
        text = text.Replace(TextUtility.GetCurrencyTypeStr(moneyType), string.Empty);
        return text;
    }

    void DisbleAllItems()
    {
        for (int i = 0; i < expInfoLst.Count; i++)
        {
            ExpFindItem item = null;
            if (expInfoDic.TryGetValue(expInfoLst[i].taskType, out item))
            {
                item.SetButtonsGray(true);
            }
        }
    }
    /// <summary>
    /// 找回經驗按鈕是否灰化
    /// </summary>
    /// <param name="isGray"></param>
    void SetBtnsGray(bool isGray)
    {
        IUISys UISys = Framework.GameKernel.Get(EServiceType.UISys) as IUISys;
        m_FreeFindBtn.interactable = !isGray;
        m_GoldFindBtn.interactable = !isGray;
        if (UISys != null)
        {
            UI_Utl.SetButtonGrey(this.m_FreeFindBtn.gameObject, isGray);
            UI_Utl.SetButtonGrey(this.m_GoldFindBtn.gameObject, isGray);
        }
    }

    /// <summary>
    /// Marks every row finished and greys its buttons; used when all retrieval is done.
    /// </summary>
    void SetAllFindExpFinished()
    {
        for (int i = 0; i < expInfoLst.Count; i++)
        {
            ExpFindItem item = null;
            if (expInfoDic.TryGetValue(expInfoLst[i].taskType, out item))
            {
                item.FinishAll();
                item.SetButtonsGray(true);
            }
        }
    }

    #region ------------------户口变化--------------------
    /// <summary>
    /// Reacts only to the listed currency attributes; any other attribute change is ignored.
    /// </summary>
    public void _OnChangeAttri(int iType, long iOld, long iNew)
    {
        switch (iType)
        {
            case (int)net.emTeamActorAttrType.ENABT_BIND_DIAMOND:
            case (int)net.emTeamActorAttrType.ENABT_DIAMOND:
            case (int)net.emTeamActorAttrType.ENABT_TEAM_HONEY:
            case (int)net.emTeamActorAttrType.ENABT_MONEY:
            case (int)net.emTeamActorAttrType.ENABT_BINDMONEY:
                UpdateMoney();
                break;
        }
    }
    #endregion



    #region 协议

    /// <summary>
    /// Subscribes OnResGetLiXianExp to the get-experience response from the game server;
    /// _UnRegisterMsgHandler removes the same pair.
    /// </summary>
    private void _RegisterMsgHandler()
    {
        if (Framework.Singleton<NetworkSys>.Instance != null)
        {
            Framework.Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)net.EnmCmdID.CS_RES_GET_LIXIAN_EXP,
            OnResGetLiXianExp, eYlmConnectorType.GameSvr);
        }
    }
    private void _UnRegisterMsgHandler()
    {
        if (Framework.Singleton<NetworkSys>.Instance != null)
        {
            Framework.Singleton<NetworkSys>.Instance.UnRegisterMsgHandler(
                (uint)net.EnmCmdID.CS_RES_GET_LIXIAN_EXP,
            OnResGetLiXianExp, eYlmConnectorType.GameSvr);
        }
    }

    /// <summary>
    /// A positive result is used directly as a game text ID for an OK dialog, with gold-not-enough
    /// replaced by a fixed string. Zero or negative results show nothing.
    /// </summary>
    private void _HandleResult(int iResult)
    {
        IGameTextManager gameTextMgr = Framework.GameKernel.Get(EServiceType.GameTextManager) as IGameTextManager;
        IUISys uiSys = Framework.GameKernel.Get(EServiceType.UISys) as IUISys;

        int gameTextID = (int)ENMGameTextID.ENM_GameText_LiXianExp_gfTip_28001;

        if (iResult > 0)
        {
            gameTextID = iResult;
            string text;
            gameTextMgr.GetGameText((ENMGameTextID)gameTextID, out text);
            if (iResult == (int)net.RET_CODE.ENMRET_GOLD_NOT_ENOUGH)
            {
                text = "金子不足";
            }
            
            uiSys.NotifyMessage(
                ENMMessageBoxType.OK,
                text,
                true,
                null,
                null,
                null, //取消按鈕回調
                null  //更新回調
                );
        }
    }
    /// <summary>
    /// 響應找回結果：經驗/物品
    /// </summary>
    /// <param name="result"></param>
    /// <param name="msg"></param>
    private void OnResGetLiXianExp(CSMsgResult result, net.CSPKG msg)
    {
        // Transport-level errors are dropped without any message.
        if (result != CSMsgResult.NoError)
        {
            return;
        }
        int te = msg.stBody.stCSResGetLiXianExp.iType;
        int iResult = msg.stBody.stCSResGetLiXianExp.iResult;
        if (iResult == (int)net.RET_CODE.ENMRET_SVR_SUCC)
        {
            // A single-type response finishes only that row, greys it if the task system says the
            // type is done, then moves finished rows down. An All response finishes every row and
            // greys the panel buttons.
            if (te != (int)net.ENMLiXianExpType.ENM_LiXianExpType_All)
            {
                ExpFindItem vip = null;
                if (expInfoDic.TryGetValue(te, out vip))
                {
                    vip.FinishFindExp();
                }
                else
                {
                    Debug.Error("獲取" + te + "對應item失敗！");
                }
                ITaskSystem taskSys = Framework.GameKernel.Get(EServiceType.TaskSystem) as ITaskSystem;
                if (vip != null && taskSys.IsFindLiXianExpFinished(vip.taskType))
                {
                    vip.SetButtonsGray(true);
                }
                OrderByStatus();
            }
            else
            {
                SetAllFindExpFinished();
                SetBtnsGray(true);
            }
            // Refreshes the displayed cost from the rows' updated state.
            m_GoldCostNum.text = CalNeedMoney(GOLD).ToString();

            ITaskSystem taskSys1 = Framework.GameKernel.Get(EServiceType.TaskSystem) as ITaskSystem;
            if (taskSys1 != null)
            {
                // Catches the case where a single-type response used up the last retrievable
                // experience.
                if (!taskSys1.HasLiXianExp())
                {
                    SetAllFindExpFinished();
                    SetBtnsGray(true);
                }
            }
            if (Framework.Singleton<AudioManager>.Instance != null)
            {
                Framework.Singleton<AudioManager>.Instance.PlayEvent(AudioManager.cUILiXianExpQuery_EventName);
            }
        }
        else
        {
            _HandleResult(iResult);
        }
    }

    /// <summary>
    /// Moves each finished row to the end of Grid's children, one at a time in dictionary
    /// enumeration order; unfinished rows keep their relative order ahead of them.
    /// </summary>
    void OrderByStatus()
    {
        var it = expInfoDic.GetEnumerator();

        while (it.MoveNext())
        {
            KeyValuePair<int, ExpFindItem> kvp = it.Current;

            ExpFindItem item = kvp.Value;

            if (item.IsFinish())
            {
                item.transform.SetAsLastSibling();
            }
        }
    }
    #endregion

    /// <summary>
    /// Drops references to scene objects and clears the list slots.
    /// </summary>
    void OnDestroy()
    {
        m_imgBGold2     = null;
        freeFindRate    = null;
        goldFindRate    = null;
        m_FreeFindBtn   = null;
        m_GoldFindBtn   = null;
        m_GoldCostNum   = null;
        m_textLine1     = null;
        m_textLine2     = null;
        m_textLine3     = null;
        item_tmp        = null;
        Grid            = null;

        if(expInfoLst != null)
        {
            for(int i = 0; i < expInfoLst.Count; ++i)
            {
                expInfoLst[i] = null;
            }

            expInfoLst = null;
        }
        expInfoDic      = null;
    }
}
