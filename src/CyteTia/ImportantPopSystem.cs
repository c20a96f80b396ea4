/*
 * Raises two kinds of pop-up windows. The first lists a valuable item that the server reports from
 * the statue wish. The second congratulates the player when worn equipment or ride equipment forms
 * a set of matching star level, color and quality, or named-general pieces. Initialize loads the
 * fullscreen-tip table into m_lstFsTableRecords and registers the server handler, and UnInitialize
 * clears state and unregisters it. OnEquipStarUp, OnEquipColorUp and OnMjUp each count matching
 * worn pieces, look up a table row by type and condition, check the count against its range,
 * record the shown values per type in m_lstTodayTipsLevel and request the ImportantPopUI window.
 * When that window loads, OnUILoadOK reads the record back to build the title, description, icons
 * and general attributes.
 */
using System;
using System.Collections.Generic;
using pelnelix;
using CyteTia.Framework;

namespace CyteTia
{
    using tsf4g_tdr_csharp = net;
    /// <summary>
    /// Reached through Singleton&lt;ImportantPopSystem&gt;; all of its state lives in instance
    /// fields shared by the network handler, the equipment hooks and the UI load callbacks.
    /// </summary>
    public class ImportantPopSystem : CyteTia.Framework.Singleton<ImportantPopSystem>, CyteTia.Framework.IInitializeable
    {
        protected CyteTia.Framework.eServiceState m_eServiceState;
        /// <summary>
        /// Set from outside through SetLastPayMoneyForWish; OnAddStaturyItem passes true to
        /// IsImportItem only while this is zero or negative.
        /// </summary>
        int m_LastPayMoneyForWish;       //最新一次请求许愿的金币数量，包含0。在英雄雕塑检测议论文是否需要领取是，根据这个变量的值来判断，是否还需放在物品获取界面展示；若有值，则放在物品获取框内
        public uint uiServiceLevel { get; set; }

        public void SetLastPayMoneyForWish(int _value)
        {
            m_LastPayMoneyForWish = _value;
        }

        public Framework.eServiceState GetServiceState()
        {
            return m_eServiceState;
        }

        public uint GetServiceLevel()
        {
            return 2;
        }

        public void Initialize()
        {
            // LoadedTableDataFinished fills m_lstFsTableRecords. Until it has done so,
            // GetTipsRecord finds no row, so no equipment pop-up is raised and GetMinNumToTip
            // falls back to 10.
            BinFileLoader.LoadBinFileData<ResFullscreenTip>("BinFile/FullScreenTips/c_FullscreenTip.bytes", LoadedTableDataFinished);
            // Message CS_STATUARY_RES_NOTIFY_WISH_IMPORTANT_ITEM carries a valuable item from the server; UnInitialize must unregister
            // the same handler and connector type.
            Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)net.EnmCmdID.CS_STATUARY_RES_NOTIFY_WISH_IMPORTANT_ITEM, OnAddStaturyItem, eYlmConnectorType.GameSvr);
            m_eServiceState = CyteTia.Framework.eServiceState.Initialized;
        }

        public void UnInitialize()
        {
            // Dropping the per-type records means a later Initialize starts with no tips
            // suppressed.
            m_lstTodayTipsLevel.Clear();
            m_lstFsTableRecords.Clear();
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)net.EnmCmdID.CS_STATUARY_RES_NOTIFY_WISH_IMPORTANT_ITEM, OnAddStaturyItem, eYlmConnectorType.GameSvr);
            m_eServiceState = CyteTia.Framework.eServiceState.Shutdown;
        }

        #region 英雄雕塑获得物品

        /// <summary>
        /// Drops the message on a non-zero result, a missing package, or when the UI or statue
        /// service is absent. Each message replaces m_lstImportantItems with at most one entry, and
        /// the window is requested only when that entry was added.
        /// </summary>
        private void OnAddStaturyItem(CSMsgResult result, net.CSPKG msg)
        {
            if ((0 != result) || (null == msg))
            {
                return;
            }

            IUISys pUIsys = (IUISys)GameKernel.Get(EServiceType.UISys);
            if (null == pUIsys)
            {
                return;
            }

            IStatuarySys pStatuarysys = GameKernel.Get<IStatuarySys>(EServiceType.StatuarySys);
            if (null == pStatuarysys)
            {
                return;
            }

            // Cleared before the checks so an item from an earlier message is not shown again.
            m_lstImportantItems.Clear();

            bool bIgnoreMoneyWish = true;       //直接领取
            // Example: a last wish paid with 0 coins keeps the flag true, while 50 coins turns it
            // false; the flag is then handed to IsImportItem.
            if (0 < m_LastPayMoneyForWish)
            {
                bIgnoreMoneyWish = false;       //不可以直接领
            }

            net.CSNoitfyStatuaryImportantItem StatuarysysItem = msg.stBody.stCSNoitfyStatuaryImportantItem;
            // An item needs both IsImportItem to accept its number and a positive count; a count
            // of 0 or less is dropped.
            if (pStatuarysys.IsImportItem(StatuarysysItem.iItemNo, bIgnoreMoneyWish) && 0 < StatuarysysItem.iItemNum)
            {
                m_lstImportantItems.Add(new ImportantItem(StatuarysysItem.iItemNo, StatuarysysItem.iItemNum, StatuarysysItem.bBindAttr));
            }

            if (0 < m_lstImportantItems.Count)
            {
                // The load callback reads the field m_lstImportantItems rather than a captured
                // copy, so it shows whatever the list holds when the window finishes loading.
                pUIsys.ReqLoadUI(UIID.UIID_ImportantItemShowUI, null, null, UILayer.UILayer_Dynamic, OnUIGetImportantItemLoadOK, null);
            }
        }

        /// <summary>
        /// Fills the loaded window with the shared list using display type 1; a null object or
        /// missing component ends without showing anything.
        /// </summary>
        private void OnUIGetImportantItemLoadOK(object para, UnityEngine.GameObject go)
        {
            if (go == null)
            {
                return;
            }
            GetImportantItemShowUI fs = go.GetComponent<GetImportantItemShowUI>();
            if (fs != null)
            {
                fs.SetTipsItemToShow(m_lstImportantItems, 1);
            }
        }
        #endregion

        /// <summary>
        /// An empty or null list shows nothing. The lambda captures the caller's list and type, so
        /// the window shows that list rather than m_lstImportantItems; the load goes through
        /// Singleton&lt;UISys&gt; rather than GameKernel.
        /// </summary>
        public void ShowImportantItem(List<ImportantItem> itemList, int type)
        {
            if (itemList == null || itemList.Count == 0)
            {
                return;
            }
            Singleton<UISys>.Instance.ReqLoadUI(UIID.UIID_ImportantItemShowUI, null, null, UILayer.UILayer_Dynamic,
                (object para, UnityEngine.GameObject go) =>
                {
                    if (go == null)
                    {
                        return;
                    }
                    GetImportantItemShowUI fs = go.GetComponent<GetImportantItemShowUI>();
                    if (fs != null)
                    {
                        fs.SetTipsItemToShow(itemList, type);
                    }
                }, null);
        }

        /// <summary>
        /// On error the message is logged and the earlier records stay. Otherwise the records are
        /// rebuilt from the loaded entries, skipping any entry that is not a ResFullscreenTip.
        /// </summary>
        private void LoadedTableDataFinished(List<tsf4g_tdr_csharp.tsf4g_csharp_interface> listLoadedBinData, BinStringTable binStringTable, string error)
        {
            if (error != null)
            {
                Debug.Error(error);
                return;
            }

            int dataCount = listLoadedBinData.Count;
            m_lstFsTableRecords.Clear();
            for (int i = 0; i < dataCount; ++i)
            {
               ResFullscreenTip Data = listLoadedBinData[i] as ResFullscreenTip;
                if (Data == null)
                {
                    continue;
                }

                    m_lstFsTableRecords.Add(Data);
              }

        }

        /// <summary>
        /// Rows of the fullscreen-tip table in load order; GetTipsRecord scans it linearly and
        /// takes the first match.
        /// </summary>
        List<ResFullscreenTip> m_lstFsTableRecords = new List<ResFullscreenTip>();
        /// <summary>
        /// One entry per tip type holding the last values that raised a pop-up. IsNeedTips reads it
        /// to suppress repeats and OnUILoadOK reads it to fill the window; it lives only in memory
        /// and is emptied by UnInitialize.
        /// </summary>
        Dictionary<EnumFullscreenTipsType, TipsTypeData> m_lstTodayTipsLevel = new Dictionary<EnumFullscreenTipsType, TipsTypeData>();
        /// <summary>
        /// Filled by OnAddStaturyItem and read by OnUIGetImportantItemLoadOK.
        /// </summary>
        List<ImportantItem> m_lstImportantItems = new List<ImportantItem>();


        #region 表数据处理
        /// <summary>
        /// Folds the two conditions into the single iCond key the table uses and returns the first
        /// row with the same type and key, or null.
        /// </summary>
        private ResFullscreenTip GetTipsRecord(EnumFullscreenTipsType type, int cond, int cond2)
        {
            int recordCond = cond;
            switch (type)
            {
                case EnumFullscreenTipsType.ENUM_EQUIP_PZ:          //品阶
                case EnumFullscreenTipsType.ENUM_RIDE_EQUIP_PZ:     //坐骑品阶
                    {
                        // Color and quality fold into one key: quality 3 with color 5 gives 3 *
                        // 100 + 5 = 305, so only a row with iCond 305 matches.
                        recordCond = cond2 * 100 + cond;
                    }
                    break;
                case EnumFullscreenTipsType.ENUM_STORE_MJ:          //名将
                    {
                        // For named generals the key is the piece count passed as cond2, not the
                        // general id held in cond. Every other type keys on cond directly, for
                        // example the star number.
                        recordCond = cond2;   //cond用于保存名将得到数量，显示的时候因为recordCond和cond的值不一样，所以外面调用的时候需要重新换成名将数量(Num)。
                    }
                    break;
                default:
                    break;
            }

            int dataCount = m_lstFsTableRecords.Count;
            for (int i = 0; i < dataCount; ++i)
            {
                ResFullscreenTip Data = m_lstFsTableRecords[i];

                if (Data == null)
                {
                    continue;
                }
                if (Data.iType == (int)type && Data.iCond == recordCond)
                {
                    return Data;
                }
            }
            return null;
        }

        /// <summary>
        /// Gives the table's minimum piece count used in the window text, or 10 when no row
        /// matches.
        /// </summary>
        private int GetMinNumToTip(EnumFullscreenTipsType type, int cond, int cond2)
        {
            ResFullscreenTip tipsRecord = GetTipsRecord(type, cond, cond2);
            if (tipsRecord == null)
            {
                return 10;
            }
            return tipsRecord.iEquipNumMin;
        }
        #endregion 

        #region 主程序调用
        /// <summary>
        /// newStarNo is the exact star level to count pieces at; isRide switches both the tip type
        /// and, later, the bag that is scanned.
        /// </summary>
        public void OnEquipStarUp(int newStarNo, bool isRide)
        {
            EnumFullscreenTipsType TipsType = EnumFullscreenTipsType.ENUM_EQUIP_STAR;
            if (isRide)
            {
                TipsType = EnumFullscreenTipsType.ENUM_RIDE_EQUIP_STAR;
            }
            OnEquipUp(TipsType, newStarNo);
        }

        /// <summary>
        /// Passes color as the first value and quality as the second, the order GetTipsRecord,
        /// EquipCondOk and GetTitleAndDesc expect.
        /// </summary>
        public void OnEquipColorUp(int newColor, int Quelity, bool isRide)
        {
            EnumFullscreenTipsType TipsType = EnumFullscreenTipsType.ENUM_EQUIP_PZ;
            if (isRide)
            {
                TipsType = EnumFullscreenTipsType.ENUM_RIDE_EQUIP_PZ;
            }
            OnEquipUp(TipsType, newColor, Quelity);
        }



        /// <summary>
        /// The general id travels as the first value; OnEquipUp fills the second with the matching
        /// piece count.
        /// </summary>
        public void OnMjUp(int mjId)
        {
            EnumFullscreenTipsType TipsType = EnumFullscreenTipsType.ENUM_STORE_MJ;
            OnEquipUp(TipsType, mjId);
        }
        #endregion
        /// <summary>
        /// Counts worn pieces that match exactly, decides whether to show, records the shown
        /// values, then requests ImportantPopUI with the type as the load parameter so OnUILoadOK
        /// can find the record.
        /// </summary>
        private void OnEquipUp(EnumFullscreenTipsType type, int currValue, int currValue2 = 0)
        {
            int currEquipNum = GetSameTypeEquipNum(type, currValue, currValue2);
            if (type == EnumFullscreenTipsType.ENUM_STORE_MJ)   //当是名将时,存值用于后面界面的展示.
            {
                // Example: four worn pieces of general 7 turn the values into (7, 4), so the table
                // lookup keys on 4 and the record keeps both numbers.
                currValue2 = currEquipNum;
            }

            if (!IsNeedTips(type, currValue, currValue2, currEquipNum))
            {
                return;
            }

            //保存已经显示过的
            SaveShowedToLocal(type, currValue, currValue2);

            // The values are already recorded by this point, which matters because OnUILoadOK
            // shows nothing for a type without a record.
            IUISys pUISys = (IUISys)GameKernel.Get(EServiceType.UISys);
            if (pUISys != null)
            {
                pUISys.ReqLoadUI(UIID.UIID_ImportantPopUI, null, null, UILayer.UILayer_Dynamic, OnUILoadOK, (object)type);
            }
         }

        /// <summary>
        /// Replaces any earlier record of the type; despite the name, the values are kept only in
        /// the in-memory dictionary.
        /// </summary>
        private void SaveShowedToLocal(EnumFullscreenTipsType type, int value1, int value2)
        {

            // Remove comes first because Dictionary.Add throws on a key already present.
            m_lstTodayTipsLevel.Remove(type);
            TipsTypeData data;
            data.value1 = value1;
            data.value2 = value2;
            m_lstTodayTipsLevel.Add(type, data);
        }

        private void OnUILoadOK(object para, UnityEngine.GameObject go)
        {
           // The type comes back from the load parameter, and the record read is the latest for
           // that type, even if a newer call replaced it while the window loaded.
           EnumFullscreenTipsType type = (EnumFullscreenTipsType)(int)para;
            TipsTypeData data;
            if (!m_lstTodayTipsLevel.TryGetValue(type, out data))
            {
                return;
            }
            if (go != null)
            {
                ImportantPopUI tipsUi = go.GetComponent<ImportantPopUI>();
                if (tipsUi != null)
                {

                    string strTitle = string.Empty;
                    string strCondDesc = string.Empty;
                    // The count shown is the table's minimum for the row, not the number of pieces
                    // actually worn.
                    int tipsNum = GetMinNumToTip(type, data.value1, data.value2);

                    GetTitleAndDesc(type, data, tipsNum, ref strTitle, ref strCondDesc);

                    // Ride tip types take their icons from the ride bag; all others use the
                    // equipment bag.
                    net.EnmBagType bagType = net.EnmBagType.BAG_TYPE_EQUIP;
                    if (EnumFullscreenTipsType.ENUM_RIDE_EQUIP_PZ == type || EnumFullscreenTipsType.ENUM_RIDE_EQUIP_STAR == type)
                    {
                        bagType = net.EnmBagType.BAG_TYPE_RIDE;
                    }

                    int mjID = 0;
                    if (EnumFullscreenTipsType.ENUM_STORE_MJ == type)
                    {
                        //此时data.value1为名将ID
                        string mjName = string.Empty;
                        // Three slots match the three attribute pairs strGetMJSuitAttr builds.
                        string[] MJattrs = new string[3];
                        mjID = data.value1;
                        GetMJAttr(data.value1, tipsNum, ref mjName, ref MJattrs);
                        tipsUi.ShowMjAttr(mjName, MJattrs);
                    }

                    // mjID stays 0 for non-general types, which makes the window list every item
                    // in the bag.
                    tipsUi.ShowEquipIcon(bagType, strTitle, strCondDesc, mjID);
                }
            }
        }


        /// <summary>
        /// Builds the general's title line and attribute lines. The suit level comes from the
        /// general's info, or, when that is 0, from the lowest use level among worn pieces of that
        /// general passed through GetMingJiangLevelSec. The piece count picks the suit tier through
        /// GetMjSuitType.
        /// </summary>
        public void GetMJAttr(int mjID, int num, ref string strSuitName, ref string[] strSuitAttrs)
        {

            net.MingJiangSuiteInfo mjInfo = Singleton<GamePropsSys>.Instance.GetMingJiangSuitInfoByID(mjID);
            int Level = mjInfo.bEquipLevel;
            if (Level == 0)
            {
                int emLevelSce = GetMinMjEquipLevel(mjID);
                Level = Singleton<GamePropsSys>.Instance.GetMingJiangLevelSec(emLevelSce);
            }
            int[] Keys = Singleton<GamePropsSys>.Instance.GetMingJiangSuitKeys(mjID);
            int[] Values;

            net.EnmMingJiangSuiteType mjType = GetMjSuitType(num);
            Values = Singleton<GamePropsSys>.Instance.GetMingJiangSuitValues(mjID, Level, mjType);
            string MJName = Singleton<GamePropsSys>.Instance.GetMingJiangNameByID(mjID);
            // The count is written on both sides of the slash, so 4 gives (4/4).
            strSuitName = string.Format("名將:{0}({1}/{2})", MJName,  num, num);
            strSuitAttrs = strGetMJSuitAttr(Keys, Values);
        }

        /// <summary>
        /// Pairs the first three keys with the first three values, then asks the helper to format
        /// each pair. The helper receives the loop index by ref and can move it; any slot it does
        /// not fill stays null.
        /// </summary>
        private string[] strGetMJSuitAttr(int[] Keys, int[] Values)
        {
            int iMaxValidAttr = 3;
            net.CSAttrPairInfo[] attrs = new net.CSAttrPairInfo[iMaxValidAttr];
            for (int i = 0; i < iMaxValidAttr; i++)
            {
                attrs[i] = new net.CSAttrPairInfo();
                attrs[i].iAttrId = Keys[i];
                attrs[i].iValue = Values[i];
            }
            string[] strAttrs = new string[iMaxValidAttr];
                for (int i = 0; i < iMaxValidAttr; i++)
            {
                string attrkey = string.Empty;
                string attrvalue = string.Empty;
                System.Text.StringBuilder strExAttr = new System.Text.StringBuilder();
                if (GamePropsTipsHepler.GetAttrValue(attrs, attrs.Length, ref i, ref attrkey, ref attrvalue, true))
                {
                    strExAttr.Append(attrkey);
                    strExAttr.Append(attrvalue);
                    strAttrs[i] = strExAttr.ToString();
                }
            }
            return strAttrs;
        }

        /// <summary>
        /// Only 4, 8 and 10 pieces map to a suit tier; any other count, such as 6, yields the
        /// invalid tier.
        /// </summary>
        private net.EnmMingJiangSuiteType GetMjSuitType(int pieceCount)
        {
            net.EnmMingJiangSuiteType mjType = net.EnmMingJiangSuiteType.MING_JIANG_SUITE_TYPE_INVALID;
            if (pieceCount == 4)
            {
                mjType = net.EnmMingJiangSuiteType.MING_JIANG_SUITE_TYPE_4;
            }
            else if (pieceCount == 8)
            {
                mjType = net.EnmMingJiangSuiteType.MING_JIANG_SUITE_TYPE_8;
            }
            else if (pieceCount == 10)
            {
                mjType = net.EnmMingJiangSuiteType.MING_JIANG_SUITE_TYPE_10;
            }
            return mjType;
        }

        private string GetSpaceString(string strCurrText, int Length)
        {
            int spacCharNum = Length - strCurrText.Length;
            spacCharNum = spacCharNum * 3 + 1; //空格密度;
            System.Text.StringBuilder SpaceChar = new System.Text.StringBuilder();
            for (int i = 0; i < spacCharNum; i++)
            {
                SpaceChar.Append(" ");
            }
            return SpaceChar.ToString();
        }

        /// <summary>
        /// Scans the equipment bag over as many slots as EnmEquipBagSlot has values and returns the
        /// lowest use level among pieces of the given general. 0 means no match or no service. A
        /// match at level 0 is replaced by the next match, because 0 also marks "not set yet".
        /// Example: matches at 40 then 30 give 30.
        /// </summary>
        private int GetMinMjEquipLevel(int mjID)
        {
            IGamePropsSys gamePorpsSys = (IGamePropsSys)GameKernel.Get(EServiceType.GamePropsSys);
            if( null == gamePorpsSys)
            {
                return 0;
            }

            int bagNum = Enum.GetValues(typeof(net.EnmEquipBagSlot)).Length;
            int minLevel = 0;
            for (int i = 0; i < bagNum; ++i )
            {
                GamePropsEquip pEquip = gamePorpsSys.GetProps(net.EnmBagType.BAG_TYPE_EQUIP, i) as GamePropsEquip;
                if( null == pEquip)
                {
                    continue;
                }

                if(null == pEquip.m_kEquipMingJiangAttr)
                {
                    continue;
                }

                if (pEquip.m_kEquipMingJiangAttr.bMingJiangID != mjID)
                {
                    continue;
                }

                if (pEquip.PropsUseLevel < minLevel || 0 == minLevel)
                {
                    minLevel = pEquip.PropsUseLevel;
                }
            }
            return minLevel;
        }

        /// <summary>
        /// Builds the window's title and condition line per type, where equipCount is the table
        /// minimum from GetMinNumToTip. For unlisted types both strings stay as passed in.
        /// </summary>
        private void GetTitleAndDesc(EnumFullscreenTipsType type, TipsTypeData data, int equipCount, ref string strTitle, ref string strCondDesc)
        {
            switch (type)
            {
                case EnumFullscreenTipsType.ENUM_EQUIP_STAR:////装备星级
                case EnumFullscreenTipsType.ENUM_RIDE_EQUIP_STAR:// 坐骑星级
                    {
                        // value1 is the star number, shown as a Chinese numeral.
                        strTitle = string.Format("恭喜達成{0}星焠鍊套裝", TextUtility.GetChineseNum(data.value1));
                        strCondDesc = string.Format("穿戴至少{0}件裝備達到星級即可達成", equipCount);
                    }
                    break;
                case EnumFullscreenTipsType.ENUM_EQUIP_PZ://装备品阶
                case EnumFullscreenTipsType.ENUM_RIDE_EQUIP_PZ:// 坐骑阶品阶
                    {
                        // The quality name comes from value2 and the color name from value1, the
                        // order OnEquipColorUp stored them in.
                        strTitle = string.Format("恭喜達成{0}{1}套裝", GetQualityName(data.value2), GetColorName(data.value1));
                        strCondDesc = string.Format("穿戴至少{0}件裝備達到品質即可達成", equipCount);
                    }
                    break;
                case EnumFullscreenTipsType.ENUM_STORE_MJ://名将类型
                    {
                        string mjName = Singleton<GamePropsSys>.Instance.GetMingJiangNameByID(data.value1);
                        // The general title uses the piece count, and its condition line is left
                        // empty.
                        strTitle = string.Format("恭喜達成{0}名將{1}件套", mjName, TextUtility.GetChineseNum(equipCount));
                        strCondDesc = string.Empty;
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Values outside the three listed qualities keep the default name.
        /// </summary>
        private string GetQualityName(int value)
        {
            string qualityName = "普通";

            switch ((ePropsQuality)value)
            {
                case ePropsQuality.Stronger:
                    qualityName = "加強";
                    break;
                case ePropsQuality.Fine:
                    qualityName = "精良";
                    break;
                case ePropsQuality.Best:
                    qualityName = "極品";
                    break;
                default:
                    break;
            }
            return qualityName;
        }

        private string GetColorName(int value)
        {
            return TextUtility.GetChineseColorString((net.EnmColorQuality)value);
        }


        private bool EquipHasEnough(EnumFullscreenTipsType type, int currValue, int equipCount, int currValue2)
        {
            int cond = currValue;
            if (type == EnumFullscreenTipsType.ENUM_STORE_MJ)
            {
                cond = equipCount;    //当类型为名将时，cond为获得名将的
            }

            ResFullscreenTip pTipsData = GetTipsRecord(type, cond, currValue2);
            if (pTipsData == null)
            {
                return false;
            }

            if (pTipsData.iEquipNumMin <= equipCount &&
                equipCount <= pTipsData.iEquipNumMax)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Counts pieces in the equipment or ride bag that pass EquipCondOk. Either bag is scanned
        /// over as many slots as EnmEquipBagSlot has values. Returns 0 when the props service is
        /// absent.
        /// </summary>
        private int GetSameTypeEquipNum(EnumFullscreenTipsType type, int currValue, int currValue2)
        {
            IGamePropsSys gamePropsSys = (IGamePropsSys)GameKernel.Get(EServiceType.GamePropsSys);
            if (gamePropsSys == null)
            {
                return 0;
            }
            int MaxSlotNum = Enum.GetValues(typeof(net.EnmEquipBagSlot)).Length;
            net.EnmBagType eBagType = net.EnmBagType.BAG_TYPE_EQUIP;
            if (EnumFullscreenTipsType.ENUM_RIDE_EQUIP_PZ == type ||
                EnumFullscreenTipsType.ENUM_RIDE_EQUIP_STAR == type)
            {
                eBagType = net.EnmBagType.BAG_TYPE_RIDE;
            }

            int equipCount = 0;
            for (int i = 0; i < MaxSlotNum; i++)
            {
                GamePropsEquip pProps = gamePropsSys.GetProps(eBagType, i) as GamePropsEquip;
                if (pProps == null)
                {
                    continue;
                }
                if (EquipCondOk(pProps, type, currValue, currValue2))
                {
                    equipCount++;
                }
            }
            return equipCount;
        }

        /// <summary>
        /// Tests one piece with exact equality, so a star tip counts only pieces at exactly that
        /// star and a higher-starred piece is left out; color and quality must both match, and a
        /// general piece must carry the same id.
        /// </summary>
        private bool EquipCondOk(GamePropsEquip Equip, EnumFullscreenTipsType type, int currValue, int currValue2)
        {

            int currStar;

            switch (type)
            {
                case EnumFullscreenTipsType.ENUM_EQUIP_STAR:
                case EnumFullscreenTipsType.ENUM_RIDE_EQUIP_STAR:
                    {
                        // Pieces without star data never match a star tip.
                        if (Equip.m_kCSEquipAddStarAttr != null) {
                            currStar = Equip.m_kCSEquipAddStarAttr.bCurrStar;
                            if (currStar == currValue)
                            {
                                return true;
                            }
                        }
                    }
                    break;
                case EnumFullscreenTipsType.ENUM_EQUIP_PZ:
                case EnumFullscreenTipsType.ENUM_RIDE_EQUIP_PZ:
	                {
                        if ((Equip.Color == currValue) && (Equip.Quality==currValue2))  
                        { 
                            return true;
                        }
                    }
                    break;

                case EnumFullscreenTipsType.ENUM_STORE_MJ:
                    {
                        if (Equip.m_kEquipMingJiangAttr != null)
                        {
                            if (Equip.m_kEquipMingJiangAttr.bMingJiangID == currValue)
                            {
                                return true;
                            }
                        }
                    }
	                break;
                default:
	                break;
            }

            return false;
        }

        /// <summary>
        /// Finds the row for the type and key and accepts the count only within iEquipNumMin to
        /// iEquipNumMax inclusive; no row means no tip. Example: a row with range 4 to 6 accepts 5
        /// and rejects 7.
        /// </summary>
        private bool EquipNumIsMathToTips(EnumFullscreenTipsType type, int cond, int currNum, int cond2)
        {
            ResFullscreenTip pTipsData = GetTipsRecord(type, cond, cond2);
            if (pTipsData == null)
            {
                return false;
            }

            if (pTipsData.iEquipNumMin <= currNum &&
                currNum <= pTipsData.iEquipNumMax)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Suppresses a tip when an earlier one of the same type had values at least as high in
        /// both fields. Named generals skip that check and depend only on the table range.
        /// </summary>
        private bool IsNeedTips(EnumFullscreenTipsType type, int currValue, int currValue2, int currEquipNum)
        {
            TipsTypeData data;

            if (m_lstTodayTipsLevel.TryGetValue(type, out data))
            {
                //当名将时每个名将都应该有一个提示,不能因为一个被提示后就都提示完了.

                if ((type != EnumFullscreenTipsType.ENUM_STORE_MJ) &&
                    (data.value1 >= currValue && data.value2 >= currValue2))
                {
                    // Example: after a 5-star tip, a new 4 or 5 star stops here and only 6 or more
                    // goes on to the range check. For color and quality, a record of (5, 3) stops
                    // (5, 3) but lets (6, 2) through.
                    return false;
                }
            }
            return EquipNumIsMathToTips(type, currValue, currEquipNum, currValue2);
        }
    }
}
