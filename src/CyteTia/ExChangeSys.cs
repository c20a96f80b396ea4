/*
 * Client-side exchange-shop service that loads two binary config tables into lookup maps, sends
 * open-tab and exchange requests to the game server, and republishes the server's replies to
 * subscribers through its FastEvent properties. Initialize must run first: it registers the
 * network handlers, starts both table loads and hooks the NPC exchange dialog. The category table
 * fills the ID and parent-to-children maps behind GetMenuName, GetSubMenus and IsFilterOn. The
 * exchange table fills the item-ID sets and the tag weights that GetSubMenus sorts by. The service
 * state becomes Initialized only when the exchange table loads without error.
 */
using System;
using System.Collections.Generic;
using tsf4g_tdr_csharp;
using pelnelix;

namespace CyteTia
{
    internal class ExChangeSys : CyteTia.Framework.IInitializeable, IExChangeSys
    {
        /// <summary>
        /// Set to Initializing by Initialize, to Initialized by _OnExchangeBinFileLoaded, and to
        /// Shutdown by UnInitialize; a failed exchange-table load leaves it at Initializing.
        /// </summary>
        private CyteTia.Framework.eServiceState m_eServiceState;

        private FastEvent<Action<byte, net.ExchangeInfo[]>> m_eventOnResOpenExchangeTab = new FastEvent<Action<byte, net.ExchangeInfo[]>>();
        private FastEvent<Action<byte, uint, int, int>> m_eventOnResExchangeItem = new FastEvent<Action<byte, uint, int, int>>();
        private FastEvent<Action<int>> m_eventOnMenuLoaded = new FastEvent<Action<int>>();
        private FastEvent<Action<DazhaoItem>> m_eventOnSelectDazhaoItem = new FastEvent<Action<DazhaoItem>>();
        /// <summary>
        /// Cache of props built by Build, keyed by the decimal packing of color, quality and item
        /// ID described there.
        /// </summary>
        private Dictionary<ulong, GameProps> m_DicCacheProps = new Dictionary<ulong, GameProps>();
        /// <summary>
        /// Category records with ID in [1000, 4000), keyed by ID; on a duplicate ID the first
        /// record is kept.
        /// </summary>
        private Dictionary<int, C_ExchangeCateIDConf> m_dicIdConf = new Dictionary<int, C_ExchangeCateIDConf>();
        /// <summary>
        /// Children grouped by ParentID, in load order until GetSubMenus sorts a list in place;
        /// duplicates of an ID are still appended here.
        /// </summary>
        private Dictionary<int, List<C_ExchangeCateIDConf>> m_dicChildLst = new Dictionary<int, List<C_ExchangeCateIDConf>>();
        /// <summary>
        /// Every non-zero ItemNo1, ItemNo2 or ItemNo3 found in any exchange record; read by
        /// CanExchange.
        /// </summary>
        private HashSet<uint> m_ExchaneItemsIds = new HashSet<uint>();
        /// <summary>
        /// Every non-zero ItemNo found in any exchange record; read by IsInDstItems.
        /// </summary>
        private HashSet<uint> m_DstExchandeIds = new HashSet<uint>();
        /// <summary>
        /// Tag ID to the order in which it first appeared in the exchange table; used as a sort key
        /// for category records with the same ID.
        /// </summary>
        private Dictionary<int, int> m_dicIdWeight = new Dictionary<int, int>();
        /// <summary>
        /// -1 means not yet resolved; see the ExchangeOpenLevel getter.
        /// </summary>
        private int m_ExchangeOpenLevel = -1;

        public FastEvent<Action<byte, net.ExchangeInfo[]>> eventOnResOpenExchangeTab { get { return m_eventOnResOpenExchangeTab; } }
        public FastEvent<Action<byte, uint, int, int>> eventOnResExchangeItem { get { return m_eventOnResExchangeItem; } }
        public FastEvent<Action<int>> eventOnMenuLoaded { get { return m_eventOnMenuLoaded; } }
        public FastEvent<Action<DazhaoItem>> eventOnSelectDazhaoItem { get { return m_eventOnSelectDazhaoItem; } }

        public int ExchangeOpenLevel
        {
            get
            {
                // Lazily reads the level condition of the exchange-shop function unlock; a result
                // is cached only when positive, so a missing guide system, unlock entry or level
                // condition leaves -1 and the lookup runs again on the next access.
                if (m_ExchangeOpenLevel <= 0)
                {
                    IGuideSystem guideSystem = CyteTia.Framework.GameKernel.Get<IGuideSystem>(EServiceType.GuideSystem);
                    if (guideSystem != null)
                    {
                        FunctionUnlockModule functionUnlock = guideSystem.GetFunctionUnlockModule();
                        if (functionUnlock != null)
                        {
                            TabUnlock mainTab = functionUnlock.GetTabUnlock((int)E_FUNCTION.FUNCTION_SHOP_EXCHANGE);
                            if (mainTab != null && mainTab.Conditions != null)
                            {
                                for (int i = 0; i < mainTab.Conditions.Length; ++i)
                                {
                                    // Only the first condition of the level type is used; other
                                    // condition types are ignored.
                                    if (mainTab.Conditions[i].Type == TabUnlock.TAB_UNLOCK_TYPE_LEVEL)
                                    {
                                        m_ExchangeOpenLevel = mainTab.Conditions[i].Value;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }

                return m_ExchangeOpenLevel;
            }
        }

        public uint uiServiceLevel { get; set; }

        public void Initialize()
        {
            // Stays Initializing until the exchange-table callback sets Initialized.
            m_eServiceState = CyteTia.Framework.eServiceState.Initializing;

            // 注册消息回调
            _RegisterMsgHandler();

            // 读二进制配置表
            BinFileLoader.LoadBinFileData<C_ExchangeCateIDConf>(
                "BinFile/shop/c_exchange_cateId_conf.bin",
                new BinFileLoader.BinFileLoadedCallback(_OnBinFileLoaded));

            // Loading this table is what marks the service Initialized.
            BinFileLoader.LoadBinFileData<C_ExchangeConf>(
                "BinFile/shop/c_exchange_conf.bin",
                new BinFileLoader.BinFileLoadedCallback(_OnExchangeBinFileLoaded));

            // 监听NPC对话
            NPCDialog.RegisterTalkActionCallback(eTalkEventType.Exchange, _OnDialogOpenUI);
        }

        public void UnInitialize()
        {
            m_eServiceState = CyteTia.Framework.eServiceState.Shutdown;

            // 注销消息回调函数
            _UnRegisterMsgHandler();

            // Unregistered by event type alone, matching the registration in Initialize.
            NPCDialog.UnregisterTalkActionCallback(eTalkEventType.Exchange);
        }

        public CyteTia.Framework.eServiceState GetServiceState()
        {
            return m_eServiceState;
        }

        private void _RegisterMsgHandler()
        {
            // Both replies come over the game-server connector; the same delegates must be passed
            // to _UnRegisterMsgHandler for removal.
            CyteTia.Framework.Singleton<NetworkSys>.Instance.RegisterMsgHandler((ushort)net.EnmCmdID.CS_RES_OPEN_EXCHANGE_TAG, _OnResOpenExchangeTab, eYlmConnectorType.GameSvr);

            CyteTia.Framework.Singleton<NetworkSys>.Instance.RegisterMsgHandler((ushort)net.EnmCmdID.CS_RES_EXCHANGE_ITEM, _OnResExchangeItem, eYlmConnectorType.GameSvr);
        }

        private void _UnRegisterMsgHandler()
        {
            CyteTia.Framework.Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((ushort)net.EnmCmdID.CS_RES_OPEN_EXCHANGE_TAG, _OnResOpenExchangeTab, eYlmConnectorType.GameSvr);

            CyteTia.Framework.Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((ushort)net.EnmCmdID.CS_RES_EXCHANGE_ITEM, _OnResExchangeItem, eYlmConnectorType.GameSvr);
        }

        private void _OnBinFileLoaded(List<tsf4g_csharp_interface> listLoadedBinData, BinStringTable binStringTable, string error)
        {
            if (error != null)
            {
                Debug.Error(error);
                return;
            }

            if (listLoadedBinData == null)
            {
                Debug.Error("读取的兑换标签配置记录条数为0");
                return;
            }

            for (int index = 0; index < (int)listLoadedBinData.Count; ++index)
            {
                C_ExchangeCateIDConf record = listLoadedBinData[index] as C_ExchangeCateIDConf;

                if (record != null)
                {
                    // IDs outside [1000, 4000) are skipped entirely, so they appear neither in the
                    // ID map nor in any child list.
                    bool loadFlag = (record.ID >= 1000) && (record.ID < 4000);

                    if (loadFlag == true)
                    {
                        // Duplicate IDs are logged and the first kept, but the duplicate record
                        // still falls through to the child-list step below.
                        if (!m_dicIdConf.ContainsKey(record.ID))
                        {
                            m_dicIdConf.Add(record.ID, record);
                        }
                        else
                        {
                            Debug.Error("商品兑换表有重复的标签ID!!! ID:{0}", record.ID);
                        }

                        List<C_ExchangeCateIDConf> child;
                        // Example: a record with ID 1500 and ParentID 1000 is appended to the list
                        // under key 1000, creating it on first use.
                        if (m_dicChildLst.TryGetValue(record.ParentID, out child))
                        {
                            child.Add(record);
                        }
                        else
                        {
                            child = new List<C_ExchangeCateIDConf>();
                            child.Add(record);
                            m_dicChildLst.Add(record.ParentID , child);
                        }
                    }
                }
            }
        }

        void _OnExchangeBinFileLoaded(List<tsf4g_csharp_interface> listLoadedBinData, BinStringTable binStringTable, string error)
        {
            if (error != null)
            {
                Debug.Error(error);
                return;
            }

            if (listLoadedBinData == null)
            {
                Debug.Error("读取的兑换表记录条数为0");
                return;
            }

            // Running counter that hands out weights in first-seen order across all three tag
            // columns.
            int weight = 0;
            for (int index = 0; index < (int)listLoadedBinData.Count; ++index)
            {
                C_ExchangeConf record = listLoadedBinData[index] as C_ExchangeConf;

                if (record != null)
                {
                    // The Contains checks only avoid redundant adds; HashSet.Add would ignore
                    // duplicates anyway.
                    if (record.ItemNo1 != 0 && !m_ExchaneItemsIds.Contains(record.ItemNo1))
                    {
                        m_ExchaneItemsIds.Add(record.ItemNo1);
                    }
                    if (record.ItemNo2 != 0 && !m_ExchaneItemsIds.Contains(record.ItemNo2))
                    {
                        m_ExchaneItemsIds.Add(record.ItemNo2);
                    }
                    if (record.ItemNo3 != 0 && !m_ExchaneItemsIds.Contains(record.ItemNo3))
                    {
                        m_ExchaneItemsIds.Add(record.ItemNo3);
                    }
                    if (record.ItemNo != 0 && !m_DstExchandeIds.Contains(record.ItemNo))
                    {
                        m_DstExchandeIds.Add(record.ItemNo);
                    }

                    int order;
                    // Per record, MainTag, ClassifyTag and SubTag are checked in that order.
                    // Example: first record (1001, 2001, 3001) gives weights 0, 1, 2; a second
                    // record (1001, 2002, 3005) keeps 1001 at 0 and gives 2002 weight 3 and 3005
                    // weight 4.
                    if (!m_dicIdWeight.TryGetValue(record.MainTag, out order))
                    {
                        m_dicIdWeight.Add(record.MainTag, weight);
                        weight++;
                    }
                    if (!m_dicIdWeight.TryGetValue(record.ClassifyTag, out order))
                    {
                        m_dicIdWeight.Add(record.ClassifyTag, weight);
                        weight++;
                    }
                    if (!m_dicIdWeight.TryGetValue(record.SubTag, out order))
                    {
                        m_dicIdWeight.Add(record.SubTag, weight);
                        weight++;
                    }
                }
            }

            // Reached only when this table's callback gets no error and a non-null list; the
            // category table has no effect on the state.
            m_eServiceState = CyteTia.Framework.eServiceState.Initialized;
        }

        private void _OnDialogOpenUI(NPCActor npcActor, uint nEventID1, string strEventValue1, uint nEventID2, string strEventValue2, uint nEventID3, string strEventValue3, uint nEventID4, string strEventValue4)
        {
            // Only the first event slot is checked; the other event IDs and values are ignored.
            if (nEventID1 == (uint)TalkActionEvent.TalkActionEvent_OpenExchangeDlg)
            {
                OpenExchangeUI();
                NPCDialog npcDlg = NPCDialog.GetNpcDialog();
                if (npcDlg != null)
                {
                    // The NPC dialog is closed after the exchange UI load is requested.
                    npcDlg.CloseDlg();
                }
            }
        }

        /// <summary>
        /// Returns an empty string and logs an error when the ID is not in the category map.
        /// </summary>
        public string GetMenuName(int menuId)
        {
            string menuName = string.Empty;
            C_ExchangeCateIDConf record = null;
            if (m_dicIdConf.TryGetValue(menuId, out record))
            {
                menuName = StringUtility.UTF8BytesToString(ref record.Name);
            }
            else
            {
                Debug.Error("找不到对应标签名！ id：{0}", menuId);
            }
            return menuName;
        }

        public List<C_ExchangeCateIDConf> GetSubMenus(int id)
        {
            List<C_ExchangeCateIDConf> list = null;
            // The stored list itself is sorted and returned, so callers share and can alter the
            // cached list.
            if (m_dicChildLst.TryGetValue(id, out list))
            {
                list.Sort(delegate(C_ExchangeCateIDConf A, C_ExchangeCateIDConf B)
                {
                    if (A != null && B != null)
                    {
                        int Aorder = 0;
                        int Border = 0;
                        // A pair where either ID has no weight compares as equal, so unweighted
                        // entries keep no defined position, since List.Sort is not stable.
                        if(m_dicIdWeight.TryGetValue(A.ID, out Aorder) && m_dicIdWeight.TryGetValue(B.ID, out Border))
                        {
                            return Aorder - Border;
                        }
                    }

                    return 0;
                });
            }
            else if(id < 3000)
            {
                Debug.Error("找不到对应的子表签！！ id:{0} 标签名:{1}");
                Debug.Error("标签名：{0}", GetMenuName(id));
            }

            return list;
        }

        public C_ExchangeCateIDConf GetConf(int id)
        {
            C_ExchangeCateIDConf config = null;

            // Null when the ID is unknown or was outside the loaded [1000, 4000) range.
            m_dicIdConf.TryGetValue(id , out config);

            return config;
        }


        /// <summary>
        /// Walks ParentID links up to the topmost known ancestor and returns whether that
        /// ancestor's filterOn is 1; the starting record's own flag matters only when it has no
        /// known parent. An unknown ID returns true.
        /// </summary>
        public bool IsFilterOn(int ID)
        {
            C_ExchangeCateIDConf conf = GetConf(ID);

            if (conf != null)
            {
                // The walk ends at a ParentID of zero or less, or at a parent missing from the
                // map, so it relies on the ParentID chain reaching one of those.
                while (conf.ParentID > 0)
                {
                    C_ExchangeCateIDConf childConf = GetConf(conf.ParentID);

                    if (childConf == null)
                    {
                        return conf.filterOn == 1;
                    }

                    conf = childConf;
                }

                return conf.filterOn == 1;
            }

            return true;
        }

        public void ReqOpenExchangeTab(int iMainTag, int iClassifyTag, int iSubTag)
        {
            net.CSPKG msg = ProtocolUtility.BuildCSMsg((ushort)net.EnmCmdID.CS_REQ_OPEN_EXCHANGE_TAG);

            msg.stBody.stCSReqOpenExchangeTag.iMainTag = iMainTag;
            msg.stBody.stCSReqOpenExchangeTag.iClassifyTag = iClassifyTag;
            msg.stBody.stCSReqOpenExchangeTag.iSubTag = iSubTag;

            CyteTia.Framework.Singleton<NetworkSys>.Instance.SendCSMsg(ref msg, eYlmConnectorType.GameSvr);
        }

        /// <summary>
        /// sortId is sent as the request's iSeq field.
        /// </summary>
        public void ReqExchangeItem(int iSubTag, int sortId, int iNum)
        {
            net.CSPKG msg = ProtocolUtility.BuildCSMsg((ushort)net.EnmCmdID.CS_REQ_EXCHANGE_ITEM);

            msg.stBody.stCSReqExchangeItem.iSubTag = iSubTag;
            msg.stBody.stCSReqExchangeItem.iSeq = sortId;
            msg.stBody.stCSReqExchangeItem.iNum = iNum;

            CyteTia.Framework.Singleton<NetworkSys>.Instance.SendCSMsg(ref msg, eYlmConnectorType.GameSvr);
        }

        private void _OnResOpenExchangeTab(CSMsgResult result, net.CSPKG msg)
        {
            // Any transport or protocol error drops the reply silently and no event fires.
            if (result != CSMsgResult.NoError)
            {
                return;
            }

            // The body is cloned first, so listeners get a copy detached from the incoming packet.
            net.CSResOpenExchangeTag res = SysUtl.Clone(ref msg.stBody.stCSResOpenExchangeTag, net.CSResOpenExchangeTag.CURRVERSION);

            if (res != null)
            {
                // Only the first bCnt entries of astExcInfo are copied; listeners get the count
                // and an array of exactly that length.
                net.ExchangeInfo[] infoLst = new net.ExchangeInfo[(int)res.bCnt];
                for (int i = 0; i < infoLst.Length; ++i)
                {
                    infoLst[i] = res.astExcInfo[i];
                }

                if (eventOnResOpenExchangeTab != null)
                {
                    eventOnResOpenExchangeTab.Invoke(res.bCnt, infoLst);
                }
            }
        }

        private void _OnResExchangeItem(CSMsgResult result, net.CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
            {
                return;
            }

            net.CSResExchangeItem res = SysUtl.Clone(ref msg.stBody.stCSResExchangeItem, net.CSResExchangeItem.CURRVERSION);

            if (res != null)
            {
                // Subscribers hear only about successes, so the result byte they get always equals
                // the success code; other codes are only logged.
                if (res.bResult == (byte)net.EnmExchangeItemResultID.EXCHANGE_ERR_SUCCESS)
                {
                    if (eventOnResExchangeItem != null)
                    {
                        eventOnResExchangeItem.Invoke(res.bResult, res.dwItemNo, res.iExcCnt, res.iLeftoverTime);
                    }
                }
                else
                {
                    Debug.Error("兑换失败！ err code: {0}", (net.EnmShopBuyResult)res.bResult);
                }
            }
        }

        public bool CanExchange(uint itemId)
        {
            // Also requires the hero level to reach ExchangeOpenLevel; while that is still -1, the
            // level check passes for any hero level of -1 or more.
            if (m_ExchaneItemsIds.Contains(itemId) && ActorUtility.GetHeroLevel() >= ExchangeOpenLevel)
            {
                return true;
            }
            return false;
        }

        public bool IsInDstItems(uint itemId)
        {
            if (m_DstExchandeIds.Contains(itemId))
            {
                return true;
            }
            return false;
        }

        public void OpenExchangeUI()
        {
            IUISys m_uiSys = (IUISys)CyteTia.Framework.GameKernel.Get(EServiceType.UISys);
            if(m_uiSys != null)
            {
                m_uiSys.ReqLoadUI(UIID.UIID_ExchangeUI);
            }
        }

        public void CloseExchangeUI()
        {
            IUISys m_uiSys = (IUISys)CyteTia.Framework.GameKernel.Get(EServiceType.UISys);
            if (m_uiSys != null)
            {
                m_uiSys.DestroyUI(UIID.UIID_ExchangeUI);
            }
        }


        /// <summary>
        /// Returns a cached props object when one exists; otherwise builds it, caches only non-null
        /// results, and retries a failed build on every call.
        /// </summary>
        public GameProps Build(uint id, byte color = 0, byte quality = 0)
        {
            GameProps game = null;

            // Digit count of the ID sets where color and quality sit in the key, above the ID
            // digits.
            byte itemIDLen = (byte)id.ToString().Length;

            // Key is color * 10^(len+2) + quality * 10^(len+1) + id. Example: id 12345 (len 5),
            // color 2, quality 3 gives 20000000 + 3000000 + 12345 = 23012345.
            ulong key = (ulong)UnityEngine.Mathf.Pow(10f, (float)(itemIDLen + 2)) * color + (ulong)UnityEngine.Mathf.Pow(10f, (float)(itemIDLen + 1)) * quality + id; 

            if (m_DicCacheProps.TryGetValue(key, out game))
            {
                return game;
            }

            IGamePropsSys m_gamePropsSys = CyteTia.Framework.GameKernel.Get(EServiceType.GamePropsSys) as IGamePropsSys;
            if (m_gamePropsSys == null)
            {
                return null;
            }
            // An equipment build is tried only when both color and quality are non-zero; if it
            // returns null, the plain builders below are used.
            if (color > 0 && quality > 0)
            {
                GamePropsEquip equip = m_gamePropsSys.BuildGameEquip(id, color, quality);
                if (equip != null)
                {
                    m_DicCacheProps.Add(key, equip);
                    return equip;
                }
            }

            // Both builders always run; the result from BuildGamePropsByVID wins over
            // BuildGameProps when both are non-null.
            GameProps g = m_gamePropsSys.BuildGamePropsByVID(id);
            GameProps f = m_gamePropsSys.BuildGameProps(id);

            if (g != null)
            {
                m_DicCacheProps.Add(key, g);
                return g;
            }

            if (f != null)
            {
                m_DicCacheProps.Add(key, f);
                return f;
            }

            return null;
        }

        /// <summary>
        /// Loads the equip-upgrade UI on the dynamic layer; once it is loaded, the callback
        /// switches to the DaZhao tab and then selects the level-1 menu at menuIndex.
        /// </summary>
        public void JumpToDaZhaoMenu(int menuIndex = 0)
        {
            CyteTia.Framework.Singleton<UISys>.Instance.ReqLoadUI(UIID.UIID_EquipUpgrade, null, null, UILayer.UILayer_Dynamic, delegate(object para, UnityEngine.GameObject ui)
            {
                // Nothing happens when the load callback receives no UI object.
                if (ui != null)
                {
                    EquipUpgrade equipUpgradePnl = ui.GetComponent<EquipUpgrade>();
                    if (equipUpgradePnl != null)
                    {
                        equipUpgradePnl.OnClickDaZhaoTab();
                        DazhaoRightUI.GetInstance().ToggleMenuLevel1ByIndex(menuIndex);
                    }
                    else
                    {
                        Debug.Error("找不到EquipUpgrade脚本!");
                    }
                }
            }
            );
        }

        /// <summary>
        /// Reads the hero's level attribute straight from the scene actor; returns 0 when no hero
        /// actor exists.
        /// </summary>
        public int GetClientMaxRoleShowLevel()
        {
            int level = 0;

            SceneActor actor = ActorUtility.GetHeroSceneActor();

            if(actor != null)
            {
                level = actor.Attribute.GetIntAttribute((int)ActorAttribute.ATTR_LEVEL);
            }

            return level;
        }

        /// <summary>
        /// Uses the same tag-weight comparison as the sort inside GetSubMenus; pairs without
        /// weights compare equal.
        /// </summary>
        private int SortMenus(global::pelnelix.C_ExchangeCateIDConf A , global::pelnelix.C_ExchangeCateIDConf B)
        {
            if (A != null && B != null)
            {
                int Aorder = 0;
                int Border = 0;
                if (m_dicIdWeight.TryGetValue(A.ID, out Aorder) && m_dicIdWeight.TryGetValue(B.ID, out Border))
                {
                    return Aorder - Border;
                }
            }
            return 0;
        }
    }
}
