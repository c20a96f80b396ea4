/*
 * Shows one dungeon's entry panel: name, texts, challenge count, rewards, picture, and the sweep
 * and enter buttons. OpenUI requests the panel with the dungeon ID. The load callback hands the ID
 * to SetPWorldID, which fetches the PWorldInfo row and calls InitShowData to fill the widgets.
 * Start hooks the dungeon manager so that entering a dungeon closes the panel and a count change
 * redraws the remaining challenges; OnDestroy unhooks both. The button handlers read m_uiPWorldID
 * and m_stPWorldInfo, so they act on whatever SetPWorldID last stored.
 */
using UnityEngine;
using UnityEngine.UI;
using CyteTia;
using CyteTia.Framework;
using pelnelix;
using net;

public class PWorldCommonEnterUI : MonoBehaviour
{
    /// <summary>
    /// 关卡名称
    /// </summary>
    public Text m_pWorldName;
    /// <summary>
    /// 关卡简介描述
    /// </summary>
    public Text m_pWorldBrief;
    /// <summary>
    /// 关卡描述 
    /// </summary>
    public Text m_pWorldDesc;
    /// <summary>
    /// 剩余挑战次数
    /// </summary>
    public Text m_leftTims;
    /// <summary>
    /// 扫荡消耗的体力
    /// </summary>
    public Text m_saoDangCost;
    /// <summary>
    /// 进入挑战消耗的体力
    /// </summary>
    public Text m_enterCost;
    /// <summary>
    /// 掉落物组件
    /// </summary>
    public PWorldAwardGroupComp m_awardGroup;
    /// <summary>
    /// 选择的NPC图片ICON
    /// </summary>
    public Image m_npcImg;
    /// <summary>
    /// 关卡配图 不是所有的关卡都有配图 因为配表规范问题 AtlasName有可能为空
    /// </summary>
    public Image m_showImg;
    /// <summary>
    /// 扫荡按钮
    /// </summary>
    public Button m_saoDangBtn;
    /// <summary>
    /// 进入按钮
    /// </summary>
    public Button m_enterBtn;
    /// <summary>
    /// 体力布局节点
    /// </summary>
    public GameObject m_energyObj;
    /// <summary>
    /// 组队节点布局物体
    /// </summary>
    public GameObject m_TeamObj;
    /// <summary>
    /// 组队额外掉落物品
    /// </summary>
    public IconBox m_TeamAward;
    /// <summary>
    /// 扫荡所需的物品
    /// </summary>
    public Text m_saoDangCostItem;

    /// <summary>
    /// 当前副本ID
    /// </summary>
    uint m_uiPWorldID;
    /// <summary>
    /// 该副本对应的配置信息
    /// </summary>
    PWorldInfo m_stPWorldInfo;
    void Start()
    {
        IDungeonManager dungeonMgr = GameKernel.Get<IDungeonManager>(EServiceType.DungeonManager);
        if (dungeonMgr != null)
        {
            // Each handler is removed before it is added, so it is attached at most once for this
            // instance.
            dungeonMgr.OnDungeonEnterCallBack -= CloseUI;
            dungeonMgr.OnDungeonEnterCallBack += CloseUI;
            dungeonMgr.OnDungeonCntChangeEvent -= RefreshChallengeCnt;
            dungeonMgr.OnDungeonCntChangeEvent += RefreshChallengeCnt;
        }
    }

    void OnDestroy()
    {
        // The manager is fetched again here rather than cached, so the handlers are removed only
        // if that service can still be found.
        IDungeonManager dungeonMgr = GameKernel.Get<IDungeonManager>(EServiceType.DungeonManager);
        if (dungeonMgr != null)
        {
            dungeonMgr.OnDungeonEnterCallBack -= CloseUI;
            dungeonMgr.OnDungeonCntChangeEvent -= RefreshChallengeCnt;
        }

        m_pWorldName = null;
        m_pWorldBrief = null;
        m_pWorldDesc = null;
        m_leftTims = null;
        m_saoDangCost = null;
        m_enterCost = null;
        m_awardGroup = null;
        m_npcImg = null;
        m_showImg = null;
        m_saoDangBtn = null;
        m_enterBtn = null;
        m_energyObj = null;
        m_TeamObj = null;
        m_TeamAward = null;
        m_saoDangCostItem = null;
        m_stPWorldInfo = null;
    }

    static void OnPWorldCommonEnterUILoaded(object para, GameObject go)
    {
        if (go == null)
        {
            return;
        }

        PWorldCommonEnterUI PWorldCommonEnterUI = go.GetComponent<PWorldCommonEnterUI>();
        if (PWorldCommonEnterUI != null)
        {
            // para is the boxed uint from OpenUI. Unboxing it as uint requires the caller to pass
            // exactly that type.
            uint wordID = (uint)para;
            PWorldCommonEnterUI.SetPWorldID(wordID);
        }
    }
    public static void OpenUI(uint uiPWorldID)
    {
        IUISys _UIManager = GameKernel.Get<IUISys>(EServiceType.UISys);
        if (_UIManager != null)
        {
            _UIManager.ReqLoadUI(CyteTia.UIID.UIID_PWorldCommonEnterUI, OnPWorldCommonEnterUILoaded, uiPWorldID);
        }
    }

    public void OnClickCloseBtn()
    {
        CloseUI();
        // Closing through this button also shows the activity UI again. Closing through the
        // dungeon-enter event does not.
        DugeonTask.ShowHideActivityUI(true);
    }

    /// <summary>
    /// Sweeping happens in two stages: an item check, then a confirmation. If the prop bag holds
    /// fewer SaodangCostItem than SaodangCostItemNum (for example 1 held against 2 needed), the
    /// item's acquisition channel is shown and the handler returns. If that channel system is
    /// missing, the handler goes on to the confirmation anyway.
    /// </summary>
    public void OnClickSweepBtn()
    {
        if (m_stPWorldInfo == null)
        {
            return;
        }
        uint costItemID = (uint)m_stPWorldInfo.SaodangCostItem;
        //先校验扫荡所需要的道具数量
        IGamePropsSys _gamePropsSys = GameKernel.Get<IGamePropsSys>(EServiceType.GamePropsSys);
        if (_gamePropsSys != null)
        {
            PackBag _propPackage = (_gamePropsSys.GetPack(EnmBagType.BAG_TYPE_PROP) as PackBag);
            if (_propPackage != null)
            {
                if (_propPackage.GetPropsNumByPropsID(costItemID) < m_stPWorldInfo.SaodangCostItemNum)
                {//扫荡消耗的道具不足 跳转道具的产出途径
                    IAchieveChannelSys achieve = GameKernel.Get<IAchieveChannelSys>(EServiceType.AchieveChannelSys);
                    if (achieve != null)
                    {
                        achieve.ShowAchieveChannel((int)costItemID);
                        return;
                    }
                }
            }
        }

        string strCostMsgContent = string.Empty;
        IGameTextManager gameTextMgr = GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager);
        if (gameTextMgr != null)
        {
            // The count and the item name go into the first and second custom slots before
            // GetGameText reads the confirm message.
            gameTextMgr.SetCustomStringData(GameTextCustomKeyIndex.CUSTOM_TEXT_KEY_INDEX_FIRST, m_stPWorldInfo.SaodangCostItemNum.ToString());
            if (_gamePropsSys != null)
            {
                gameTextMgr.SetCustomStringData(GameTextCustomKeyIndex.CUSTOM_TEXT_KEY_INDEX_SECOND, _gamePropsSys.GetPropsItemNameByItemID(costItemID));
            }
           
            strCostMsgContent = gameTextMgr.GetGameText(ENMGameTextID.TEXTID_SAODANG_CONFIRM_MSG);
        }
       
        IUISys _uiManager = GameKernel.Get<IUISys>(EServiceType.UISys);
        if (_uiManager != null)
        {
            // SweepDungeon is reached only from this box's callback. The dungeon manager is looked
            // up when the callback runs, not when the box opens.
            _uiManager.NotifyMessage(ENMMessageBoxType.OK_CANCEL, strCostMsgContent, true, (obj) =>
            {
                IDungeonManager dungeonMgr = GameKernel.Get<DungeonManager>(EServiceType.DungeonManager);
                if (dungeonMgr != null)
                {
                    dungeonMgr.SweepDungeon(m_uiPWorldID);
                }
            });
        }
    }

    public void OnClickEnterPWorldBtn()
    {
        IDungeonManager dungeonMgr = GameKernel.Get<DungeonManager>(EServiceType.DungeonManager);
        if (dungeonMgr != null)
        {
            dungeonMgr.EnterDungeon(m_uiPWorldID);
        }

        if (m_enterBtn != null)
        {
            // The button is greyed at once. A coroutine is then started with a 3.0 second wait and
            // the normal and grey materials. The enter request has already been sent before this.
            UI_Utl.SetButtonGrey(m_enterBtn.gameObject, true, CyteTia.PublicResource.data.CommonGreyMaterial);
            StartCoroutine(UI_Utl.WaitForButtonEnable(m_enterBtn, 3.0f, CyteTia.PublicResource.data.CommonMaterial, CyteTia.PublicResource.data.CommonGreyMaterial));
        }
    }
    
    public void OnClickTeam()
    {
        TeamMainUI.OpenUI(enmTeamMainUIOpenType.RecruitTeam, null);
    }

    /// <summary>
    /// 设置该UI需要展示的数据 根据副本ID 从环境数据中表中获取
    /// </summary>
    /// <param name="uiPWorldID">Ui PWorldI.</param>
    private void SetPWorldID(uint uiPWorldID)
    {
        // The ID is stored even when no table row is found. In that case InitShowData returns
        // early and the widgets keep their prefab contents.
        m_uiPWorldID = uiPWorldID;
        IDataCenter dataSys = GameKernel.Get<IDataCenter>(EServiceType.DataCenter);
        m_stPWorldInfo = (dataSys == null) ? null : dataSys.GetTableDataEx<PWorldInfo>(uiPWorldID, 0);
        InitShowData();
    }

    /// <summary>
    /// 刷新挑战次数
    /// </summary>
    private void RefreshChallengeCnt()
    {
        // Runs from InitShowData and from the count-change event. It asks the manager for the used
        // and maximum counts for this row's map type and ID.
        IDungeonManager dungeonMgr = GameKernel.Get<DungeonManager>(EServiceType.DungeonManager);
        if (m_leftTims != null && dungeonMgr != null)
        {
            int iCurrCnt = 0;
            int iMaxCnt = 0;
            dungeonMgr.GetPWorldCntInfo(m_stPWorldInfo.PWorldMapType, m_stPWorldInfo.PWorldID, out iCurrCnt, out iMaxCnt);
            // Example: max 3 and used 1 show "2". Used 3 or more shows "0", and both buttons are
            // then made non-interactable and greyed.
            int iLestCnt = iMaxCnt - iCurrCnt;
            if (iLestCnt > 0)
            {
                m_leftTims.text = iLestCnt.ToString();
            }
            else
            {
                 m_leftTims.text = "0";
                if (m_saoDangBtn != null)
                {
                    m_saoDangBtn.interactable = false;
                    UI_Utl.SetButtonGrey(m_saoDangBtn.gameObject, true);
                }
                if (m_enterBtn != null)
                {
                    m_enterBtn.interactable = false;
                    UI_Utl.SetButtonGrey(m_enterBtn.gameObject, true);
                }
            }
        }
    }

    /// <summary>
    /// 初始化数据展示
    /// </summary>
    private void InitShowData()
    {
        if (m_stPWorldInfo == null)
        {
            return;
        }
        IDungeonManager dungeonMgr = GameKernel.Get<DungeonManager>(EServiceType.DungeonManager);
        if (dungeonMgr == null)
        {
            return;
        }
      
        // Challenge counts are drawn before the other fields, and this call may grey both buttons.
        RefreshChallengeCnt();

        if (m_pWorldName != null)
        {
            m_pWorldName.text = dungeonMgr.GetPWorldInfoStringByID(m_stPWorldInfo.szPWorldName);
        }

        //副本描述
        if (m_stPWorldInfo.PWorldMapType == 1)
        {//组队副本
            if (m_TeamObj != null)
            {
                m_TeamObj.SetActive(true);
            }
            if (m_pWorldDesc != null)
            {
                m_pWorldDesc.gameObject.SetActive(false);
            }

            if (m_TeamAward != null)
            {
                PWorldAwardConfData _stAwardData = null;
                IDataCenter _dataSys = GameKernel.Get<IDataCenter>(EServiceType.DataCenter);
                if (_dataSys != null)
                {
                    _stAwardData = _dataSys.GetTableDataEx<pelnelix.PWorldAwardConfData>((uint)m_stPWorldInfo.TeamExtraAwardID, 0);
                }
                if (_stAwardData != null)
                {
                    m_TeamAward.gameObject.SetActive(true);
                    // A nonzero AwardItemShowID shows the reward through a gift's contents instead
                    // of the award's own item list.
                    if (_stAwardData.AwardItemShowID != 0)
                    {//大礼包（需要特定展示的）
                        FuliSys _fuliSys = GameKernel.Get<FuliSys>(EServiceType.FuliSys);
                        IGamePropsSys gamePropsSys = GameKernel.Get<IGamePropsSys>(EServiceType.GamePropsSys);

                        if (gamePropsSys != null && _fuliSys != null)
                        {
                            FuliGift fuliGift = _fuliSys.GetFuliGiftByGiftID(_stAwardData.AwardItemShowID);
                            if (fuliGift != null)
                            {
                                // Only the first gift entry with a nonzero item ID that builds
                                // into an item is shown. A zero or negative ItemNum is displayed
                                // as 1.
                                for (int i = 0; i < fuliGift.GiftContent.Length; ++i)
                                {
                                    GiftItem _giftItem = fuliGift.GiftContent[i];
                                    if (_giftItem == null || _giftItem.ItemID == 0)
                                    {
                                        continue;
                                    }
                                    GameProps item = gamePropsSys.BuildGameProps((uint)_giftItem.ItemID);
                                    if (item != null)
                                    {
                                        item.Count = _giftItem.ItemNum <= 0 ? 1 : _giftItem.ItemNum;
                                        m_TeamAward.SetProps(item, EnmItemPlace.ITEM_PLACE_PWORLD_AWARD_ID);
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    else
                    {//本身物品掉落
                        IGamePropsSys gamePropsSys = GameKernel.Get<IGamePropsSys>(EServiceType.GamePropsSys);
                        if (gamePropsSys != null)
                        {
                            // Only the first non-null award node is used, whatever it builds into.
                            // Count falls back to 1 when not positive. Color is applied only to
                            // equipment, also with a fallback of 1. Prefix and bind status are
                            // applied only when positive.
                            for (int i = 0; i < _stAwardData.AwardItem.Length; ++i)
                            {
                                PWorldAwardItemNode _awardNode = _stAwardData.AwardItem[i];
                                if (_awardNode != null)
                                {
                                    GameProps item = gamePropsSys.BuildGameProps(_awardNode.ItemNo);
                                    if (item != null)
                                    {
                                        item.Count = _awardNode.ItemCount <= 0 ? 1 : _awardNode.ItemCount;
                                        if(item.PropsType == EnmItemType.ITEM_TYPE_EQUIP)
                                        {
                                            item.Color = _awardNode.ItemColor <= 0 ? (byte)1 : _awardNode.ItemColor;
                                        }

                                        if (_awardNode.ItemPrefix > 0)
                                        {
                                            item.Quality = _awardNode.ItemPrefix;
                                        }

                                        if (_awardNode.ItemBindStatus > 0)
                                        {
                                            item.SetBindStatus(_awardNode.ItemBindStatus);
                                        }
                                    }
                                    m_TeamAward.SetProps(item, EnmItemPlace.ITEM_PLACE_PWORLD_AWARD_ID);
                                    break;
                                }
                            }
                        }
                    }
                }
                else
                {
                    // With no award row for TeamExtraAwardID, the reward icon is hidden.
                    m_TeamAward.gameObject.SetActive(false);
                }
            }
        }
        else
        {
            if (m_TeamObj != null)
            {
                m_TeamObj.SetActive(false);
            }
            if (m_pWorldDesc != null)
            {
                m_pWorldDesc.gameObject.SetActive(true);
                IGameTextManager gameTextMgr = GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager);
                m_pWorldDesc.text = (gameTextMgr == null) ? string.Empty : gameTextMgr.GetGameText((ENMGameTextID)m_stPWorldInfo.DungeonDescription);
            }
        }

        if (m_pWorldBrief != null)
        {
            // A brief ID of 0 or less clears the text instead of looking up a game text.
            if (m_stPWorldInfo.DungeonBriefDesc > 0)
            {
                IGameTextManager gameTextMgr = GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager);
                m_pWorldBrief.text = (gameTextMgr == null) ? string.Empty : gameTextMgr.GetGameText((ENMGameTextID)m_stPWorldInfo.DungeonBriefDesc);
            }
            else
            {
                m_pWorldBrief.text = string.Empty;
            }
        }

        //扫荡按钮 体力消耗 以及 所需道具
        if (m_stPWorldInfo.AllowSaodang != 0)
        {
            if (m_saoDangBtn != null)
            {
                m_saoDangBtn.gameObject.SetActive(true);
            }
            if (m_saoDangCost != null)
            {
                if (m_stPWorldInfo.PowerCost > 0)
                {
                    m_saoDangCost.text = string.Format("(體力消耗{0})", m_stPWorldInfo.PowerCost);
                }
                else
                {
                    m_saoDangCost.gameObject.SetActive(false);
                }
            }
            if (m_saoDangCostItem != null)
            {
                string itemName = null;
                IGamePropsSys _gamePropsSys = GameKernel.Get<IGamePropsSys>(EServiceType.GamePropsSys);
                if (_gamePropsSys != null)
                {
                    GameProps item = _gamePropsSys.BuildGameProps((uint)m_stPWorldInfo.SaodangCostItem);
                    if (item != null)
                    {
                        itemName = item.PropsName;
                    }
                }

                // The cost item label is shown only when the item builds and has a non-empty name.
                // Example: a count of 2 shows the name in the colored prefix followed by ":2".
                if (!string.IsNullOrEmpty(itemName))
                {
                    m_saoDangCostItem.gameObject.SetActive(true);
                    m_saoDangCostItem.text = string.Format("<color=#7ED5F5>消耗{0}</color>:{1}", itemName, m_stPWorldInfo.SaodangCostItemNum);
                }
                else
                {
                    m_saoDangCostItem.gameObject.SetActive(false);
                }
            }
        }
        else
        {
            if (m_saoDangBtn != null)
            {
                m_saoDangBtn.gameObject.SetActive(false);
            }
            if (m_saoDangCostItem != null)
            {
                m_saoDangCostItem.gameObject.SetActive(false);
            }
        }

        if (m_enterCost != null)
        {
            // A zero PowerCost hides the enter cost label instead of showing a zero cost.
            if (m_stPWorldInfo.PowerCost > 0)
            {
                m_enterCost.text = string.Format("(體力消耗{0})", m_stPWorldInfo.PowerCost);
            }
            else
            {
                m_enterCost.gameObject.SetActive(false);
            }
        }
  
        string strShowAtlasName = dungeonMgr.GetPWorldInfoStringByID(m_stPWorldInfo.szPWorldImageAtlas);
        // An empty atlas name sends the code to the NPC portrait, and m_showImg is left as it is.
        // A non-empty name loads the picture instead and leaves m_npcImg alone.
        if (string.IsNullOrEmpty(strShowAtlasName))
        {
            if (m_npcImg != null)
            {
                UI_Utl.LoadNpcPortrait((uint)m_stPWorldInfo.NpcID, m_npcImg);
            }
        }
        else if (m_showImg != null)
        {
            string strShowSpriteeName = dungeonMgr.GetPWorldInfoStringByID(m_stPWorldInfo.szPWorldImageName);
            ISpriteManager spriteMgr = GameKernel.Get<ISpriteManager>(EServiceType.SpriteManager);
            if (spriteMgr != null)
            {
                // Example: atlas "A" gives "Resources/UI/Texture/A/A_rgbs/A_24". The image is
                // activated only when the named sprite loads.
                string pathAtlastName = string.Format("Resources/UI/Texture/{0}/{0}_rgbs/{1}_24", strShowAtlasName, strShowAtlasName);
                Sprite showSprite = spriteMgr.LoadSingleSpriteInMultipleSprite(pathAtlastName, strShowSpriteeName, true);
                if (showSprite != null)
                {
                    m_showImg.gameObject.SetActive(true);
                    m_showImg.sprite = showSprite;
                }
            }
        }

        if (m_awardGroup != null)
        {
            // The drop list is filled from the ID alone, separately from the table row read above.
            m_awardGroup.InitPWorldAward(m_uiPWorldID);
        }
    }

    /// <summary>
    /// Also the OnDungeonEnterCallBack handler, so entering any dungeon while this panel is alive
    /// destroys it.
    /// </summary>
    private void CloseUI()
    {
        IUISys _UIManager = GameKernel.Get<IUISys>(EServiceType.UISys);
        if (_UIManager != null)
        {
            _UIManager.DestroyUI(CyteTia.UIID.UIID_PWorldCommonEnterUI);
        }
    }
}
