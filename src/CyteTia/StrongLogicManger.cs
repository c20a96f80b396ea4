/*
 * Builds the numbers behind a "get stronger" screen from six binary tables that Initialize
 * requests and that callbacks then load into memory. Value rows are grouped first by big type and
 * then by small type, and type rows are grouped by big type. Recommendation rows, score-band rows,
 * material rows and chapter step rows are kept as plain lists. To score a category, the code reads
 * the player's equipment, destiny, war book, ride or assistant state from other services and looks
 * up each item's sub-type in the value rows to build a current total. It then divides that total
 * by a level-band recommended maximum to get a percentage, and maps the percentage to a score band
 * that supplies a color and a rich-text label. Categories without a hard-coded branch are sent to
 * a Lua function, and any query made before its table's callback has run finds an empty collection
 * and returns empty, null or zero.
 */
#define YLM_LOG_ERROR_ON
using UnityEngine;
using System.Collections.Generic;
using tsf4g_tdr_csharp;
using pelnelix;

/// <summary>
/// 变强系统
/// </summary>

namespace CyteTia
{
    /// <summary>
    /// One shared instance comes from the Singleton base. The IInitializeable members are
    /// GetServiceState, Initialize and UnInitialize, which start and stop the table data.
    /// </summary>
    public class StrongLogicManger : CyteTia.Framework.Singleton<StrongLogicManger>, CyteTia.Framework.IInitializeable
    {
        /// <summary>
        /// Set to Initialized at the end of Initialize and to Shutdown by UnInitialize, and only
        /// read back through GetServiceState.
        /// </summary>
        protected CyteTia.Framework.eServiceState m_eServiceState;

        /// <summary>
        /// Outer key is iBigType and inner key is iSmallType. Each list keeps rows in file order,
        /// and FindScoreValue then searches a list by iSubType, so a row with big type 1 and small
        /// type 2 is found through m_DicValues[1][2].
        /// </summary>
        Dictionary<int, Dictionary<int, List<ResStrongValue>>> m_DicValues = new Dictionary<int, Dictionary<int, List<ResStrongValue>>>();

        /// <summary>
        /// Lists keep file order, so GetStrongTypeList returns open types in table order and
        /// GetStrongTypeInfo returns the first row whose small type matches.
        /// </summary>
        Dictionary<int, List<ResStrongType>> m_DicTypes = new Dictionary<int, List<ResStrongType>>();     //>>  按大类

        /// <summary>
        /// Level-band rows scanned by GetRecommendRec, where the first band that contains the level
        /// wins.
        /// </summary>
        List<ResStrongRecommend> m_LstRecommend = new List<ResStrongRecommend>();

        /// <summary>
        /// Percentage-band rows scanned in order by GetScoreRec, so when bands overlap the earlier
        /// row decides the color and label.
        /// </summary>
        List<ResStrongScore> m_LstScore = new List<ResStrongScore>();

        /// <summary>
        /// Material rows that GetOpenMaterials filters by open level.
        /// </summary>
        List<ResStrongMaterial> m_lstMaterial = new List<ResStrongMaterial>();

        /// <summary>
        /// Per-chapter step counts that GetBSAddationSum adds up when war book progress is turned
        /// into a step total.
        /// </summary>
        List<ResBSStepNumber> m_lstBSStepCount = new List<ResBSStepNumber>();

        /// <summary>
        /// String tables handed over by the loader and used to turn text IDs in the rows into
        /// display strings. UnInitialize leaves them in place, and each is replaced only by the
        /// next successful load of its own table.
        /// </summary>
        BinStringTable m_binType = null;
        BinStringTable m_binRecommend = null;
        BinStringTable m_binScore = null;
        BinStringTable m_binMaterial = null;

        public uint uiServiceLevel { get; set; }



        //初始化
        #region implement

        public CyteTia.Framework.eServiceState GetServiceState()
        {
            return m_eServiceState;
        }


        /// <summary>
        /// Requests all six tables, each with its own callback that receives the decoded rows, the
        /// table's strings and an error string. The state is set to Initialized right after the
        /// requests, whether or not the callbacks have run yet.
        /// </summary>
        public void Initialize()
        {            
            BinFileLoader.LoadBinFileData<ResStrongValue>("BinFile/strong/c_StrongValue.bytes", LoadedStrongValueFinished);
            BinFileLoader.LoadBinFileData<ResStrongType>("BinFile/strong/c_StrongType.bytes", LoadedStrongTypeFinished);
            BinFileLoader.LoadBinFileData<ResStrongRecommend>("BinFile/strong/c_StrongRecommend.bytes", LoadedRecommendFinished);
            BinFileLoader.LoadBinFileData<ResStrongScore>("BinFile/strong/c_StrongScore.bytes", LoadedScoreFinished);
            BinFileLoader.LoadBinFileData<ResStrongMaterial>("BinFile/strong/c_StrongMaterial.bytes", LoadedMaterialFinished);

            BinFileLoader.LoadBinFileData<ResBSStepNumber>("BinFile/strong/c_BSStepNumber.bytes", LoadedBSStepFinished);
            




            m_eServiceState = CyteTia.Framework.eServiceState.Initialized;
        }

        /// <summary>
        /// Empties every row collection so lookups fall back to null, zero or empty lists. The
        /// string-table references and the service level are left unchanged.
        /// </summary>
        public void UnInitialize()
        {
            m_DicValues.Clear();
            m_DicTypes.Clear();
            m_LstRecommend.Clear();
            m_LstScore.Clear();
            m_lstMaterial.Clear();
            m_lstBSStepCount.Clear();

            m_eServiceState = CyteTia.Framework.eServiceState.Shutdown;
        }

        //加载 强类型
        private void LoadedStrongTypeFinished(List<tsf4g_csharp_interface> listLoadedBinData, BinStringTable binStringTable, string error)
        {
            // On error the callback logs and returns before Clear, so rows from an earlier
            // successful load stay usable.
            if (error != null)
            {
                Debug.Error(error);
                return;
            }

            int count = listLoadedBinData.Count;
            m_DicTypes.Clear();
            // Keeping the string table lets GetStrongTypeTextWithID and GetSmallTypeName resolve
            // name IDs from these rows.
            m_binType = binStringTable;

            for (int i = 0; i < count; ++i)
            {
                // The as-cast turns any row of another type into null, and such rows are skipped
                // instead of throwing.
                ResStrongType types = listLoadedBinData[i] as ResStrongType;

                if (types != null)
                {
                    List<ResStrongType> strongTypes;
                    // The first row seen for a big type creates that type's list, and later rows
                    // with the same big type are appended to it in file order.
                    if (!m_DicTypes.TryGetValue(types.iBigType, out strongTypes))
                    {
                        strongTypes = new List<ResStrongType>();
                        m_DicTypes.Add(types.iBigType, strongTypes);
                    }

                    if (strongTypes != null)
                    {
                        strongTypes.Add(types);
                    }
                }
            }
        }

        //加载 推荐值
        private void LoadedRecommendFinished(List<tsf4g_csharp_interface> listLoadedBinData, BinStringTable binStringTable, string error)
        {
            if (error != null)
            {
                Debug.Error(error);
                return;
            }

            int count = listLoadedBinData.Count;
            // Clearing before the refill makes a reload replace the old rows instead of appending
            // a second copy.
            m_LstRecommend.Clear();
            m_binRecommend = binStringTable;
            for (int i = 0; i < count; ++i)
            {
                ResStrongRecommend pRecommend = listLoadedBinData[i] as ResStrongRecommend;

                if (pRecommend != null)
                {
                    m_LstRecommend.Add(pRecommend);
                }
            }
        }

        //加载 评分值
        private void LoadedScoreFinished(List<tsf4g_csharp_interface> listLoadedBinData, BinStringTable binStringTable, string error)
        {
            if (error != null)
            {
                Debug.Error(error);
                return;
            }

            int count = listLoadedBinData.Count;
            // Replaced wholesale on each successful load, so the band order always matches the
            // file order.
            m_LstScore.Clear();
            m_binScore = binStringTable;
            for (int i = 0; i < count; ++i)
            {
                ResStrongScore pScore = listLoadedBinData[i] as ResStrongScore;

                if (pScore != null)
                {
                    m_LstScore.Add(pScore);
                }
            }
        }

        //加载 强材料
        private void LoadedMaterialFinished(List<tsf4g_csharp_interface> listLoadedBinData, BinStringTable binStringTable, string error)
        {
            if (error != null)
            {
                Debug.Error(error);
                return;
            }

            int count = listLoadedBinData.Count;
            // A successful reload replaces the material list and its string table together.
            m_lstMaterial.Clear();
            m_binMaterial = binStringTable;
            for (int i = 0; i < count; ++i)
            {
                ResStrongMaterial pTials = listLoadedBinData[i] as ResStrongMaterial;

                if (pTials != null)
                {
                    m_lstMaterial.Add(pTials);
                }
            }
        }

        //加载 强值
        private void LoadedStrongValueFinished(List<tsf4g_csharp_interface> listLoadedBinData, BinStringTable binStringTable, string error)
        {
            if (error != null)
            {
                Debug.Error(error);
                return;
            }            

            // Cleared first so a reload rebuilds both grouping levels from scratch.
            m_DicValues.Clear();

            int count = listLoadedBinData.Count;

            for (int i = 0; i < count; ++i)
            {
                ResStrongValue pValue = listLoadedBinData[i] as ResStrongValue;

                if (pValue != null)
                {
                    Dictionary<int, List<ResStrongValue>> dicSubType;
                    // Two-level grouping: the inner dictionary for a big type and the list for a
                    // small type are each created the first time a row needs them.
                    if (!m_DicValues.TryGetValue(pValue.iBigType, out dicSubType))
                    {
                        dicSubType = new Dictionary<int, List<ResStrongValue>>();
                        m_DicValues.Add(pValue.iBigType, dicSubType);
                    }

                    List<ResStrongValue> valueList;
                    if (!dicSubType.TryGetValue(pValue.iSmallType, out valueList))
                    {
                        valueList = new List<ResStrongValue>();
                        dicSubType.Add(pValue.iSmallType, valueList);
                    }

                    if (valueList != null)
                    {
                        valueList.Add(pValue);
                    }
                }
            }
        }

        //加载 战术增加回合表
        private void LoadedBSStepFinished(List<tsf4g_csharp_interface> listLoadedBinData, BinStringTable binStringTable, string error)
        {
            if (error != null)
            {
                Debug.Error(error);
                return;
            }            

            // This table needs no text, so its string table is not kept.
            int count = listLoadedBinData.Count;
            m_lstBSStepCount.Clear();
            for (int i = 0; i < count; ++i)
            {
                ResBSStepNumber pBSStep = listLoadedBinData[i] as ResBSStepNumber;

                if (pBSStep != null)
                {
                    m_lstBSStepCount.Add(pBSStep);
                }
            }
        }
        #endregion

        //外部接口   
        #region interface 
        //获取对应等级的 推荐值
        ResStrongRecommend GetRecommendRec(int playerLevel)
        {
            // Linear scan with inclusive bounds: rows covering levels 1–20 and 21–40 send level 20
            // to the first row. Null means no band fits, and GetRecommendInfo then leaves its
            // outputs as the caller passed them in.
            for (int i = 0; i < m_LstRecommend.Count; ++i)
            {
                var pRe = m_LstRecommend[i];
                if (pRe.iMinLevel <= playerLevel && playerLevel <= pRe.iMaxLevel)
                {
                    return pRe;
                }
            }

            return null;
        }

        //获取对应百分比的 评分类
        ResStrongScore GetScoreRec(int percent)
        {
            // A row matches when iPercentMin ≤ percent and either percent ≤ iPercentMax or
            // iPercentMax is 0. With rows [0,59] and [60,0], a percent of 75 or 130 takes the
            // second row because its zero maximum has no upper limit. A percent below every
            // minimum returns null.
            for (int i = 0; i < m_LstScore.Count; ++i)
            {
                var pRe = m_LstScore[i];
                if (pRe.iPercentMin <= percent)
                {
                    if (percent <= pRe.iPercentMax || pRe.iPercentMax == 0)  //0表示满档
                    {
                        return pRe;
                    }
                }
            }

            return null;
        }

        //获取评分相对应的颜色值
        public string GetStrongColor(int percent, bool isColorValue = false)
        {
            // Without a band the result is empty, and GetScoreText then produces a tag with an
            // empty color.
            var pScore = GetScoreRec(percent);
            if (pScore == null)
            {
                return string.Empty;                
            }

            string strColor = string.Empty;
            // Only colors 2, 4 and 5 have a hex form. For 3, 1 and any other value the name is
            // returned even when isColorValue is true, so color 2 gives "#35B4FFFF" or "blue",
            // while color 3 gives "yellow" either way.
            switch (pScore.iTextColor)
            {
                case 2:
                    {
                        if (isColorValue)
                        {
                            strColor = "#35B4FFFF";
                        }
                        else
                        {
                            strColor = "blue";
                        }                        
                    }
                    break;
                case 4:
                    {
                        if (isColorValue)
                        {
                            strColor = "#00FF00FF";
                        }
                        else
                        {
                            strColor = "green";
                        }                        
                    }
                    break;
                case 5:
                    {
                        if (isColorValue)
                        {
                            strColor = "#AF2FFFFF";
                        }
                        else
                        {
                            strColor = "purple";
                        }                        
                    }
                    break;
                case 3:
                    {
                        strColor = "yellow";
                    }
                    break;
                case 1:
                    {
                        strColor = "white";
                    }
                    break;
                default:    //不应该发生
                    {
                        strColor = "white";
                    }
                    break;
            }
            return strColor;
        }

        /// <summary>
        /// Produces the Unity rich-text label for a percentage. The band is looked up here for its
        /// description and again inside GetStrongColor for its color, and both lookups use the same
        /// percent, so they agree.
        /// </summary>
        private string GetScoreText(int percent)
        {
            var pScore = GetScoreRec(percent);
            if (pScore == null)
            {
                return string.Empty;
            }

            //<color=purple>气势如虹</color>
            string strScore = m_binScore.GetStringByID(pScore.szDesc);

            // Passing true asks for the hex form, so color 4 gives "<color=#00FF00FF>…</color>"
            // while colors 1 and 3 fall back to a color name.
            string strColor = GetStrongColor(percent, true);

            return string.Format("<color={0}>{1}</color>", strColor, strScore);            
        }


        /// <summary>
        /// Fills MaxValue and strRecommend through ref. If no level band fits, both keep the
        /// caller's values, and the Lua fallbacks below are reached only after a band has been
        /// found.
        /// </summary>
        void GetRecommendInfo(int bigType, int smallType, int playerLevel, ref int MaxValue, ref string strRecommend)
        {
            var pRec = GetRecommendRec(playerLevel);
            if (pRec == null)
            {
                return;
            }

            // Each listed (bigType, smallType) pair reads one fixed value field and its matching
            // description ID from the band row. Big type 3 with small type 12, for example, uses
            // iFjJSValue and szFJSZDesc.
            if (bigType == 1)
            {
                switch (smallType)
                {
                    case 1:
                        {
                            MaxValue = pRec.iHeroPZValue;
                            strRecommend = m_binRecommend.GetStringByID(pRec.szHeroPZDesc);
                        }
                        break;
                    case 2:
                        {
                            MaxValue = pRec.iHeroCLValue;
                            strRecommend = m_binRecommend.GetStringByID(pRec.szHeroCLDesc);
                        }
                        break;
                    case 4:
                        {
                            MaxValue = pRec.iMingJianValue;
                            strRecommend = m_binRecommend.GetStringByID(pRec.szMingJianDesc);
                        }
                        break;
                    case 5:
                        {
                            MaxValue = pRec.iTianMingValue;
                            strRecommend = m_binRecommend.GetStringByID(pRec.szTianMingDesc);
                        }
                        break;
                    case 6:
                        {
                            MaxValue = pRec.iBinshuValue;
                            strRecommend = m_binRecommend.GetStringByID(pRec.szBinshuDesc);
                        }
                        break;
                    case 3:
                        {
                            MaxValue = pRec.iStoneXQValue;
                            strRecommend = m_binRecommend.GetStringByID(pRec.szStoneXQDesc);
                        }
                        break;
                    case 10:
                        {
                            MaxValue = pRec.iJLAttrValue;
                            strRecommend = m_binRecommend.GetStringByID(pRec.szJLAttrDesc);
                        }
                        break;
                    // Small types without a field on the band row get both the maximum and the
                    // text from Lua, keyed by level and both type numbers.
                    default:
                        {
                            MaxValue = GetDenominatorWithLua(playerLevel, bigType, smallType);
                            strRecommend = GetRecommendDescWithLua(playerLevel, bigType, smallType);
                        }
                        break;
                }
            }
            else if (bigType == 2)
            {
                switch (smallType)
                {
                    case 1:
                        {
                            MaxValue = pRec.iHorsePZValue;
                            strRecommend = m_binRecommend.GetStringByID(pRec.szHorsePZDesc);
                        }
                        break;
                    case 2:
                        {
                            MaxValue = pRec.iHorseCLValue;
                            strRecommend = m_binRecommend.GetStringByID(pRec.szHorseCLDesc);
                        }
                        break;
                    case 9:
                        {
                            MaxValue = pRec.iHorseBareValue;
                            strRecommend = m_binRecommend.GetStringByID(pRec.szHorseBareDesc);
                        }
                        break;
                    case 7:
                        {
                            MaxValue = pRec.iHorseLHValue;
                            strRecommend = m_binRecommend.GetStringByID(pRec.szHorseLHDesc);
                        }
                        break;
                    case 8:
                        {
                            MaxValue = pRec.iHorseSkillValue;
                            strRecommend = m_binRecommend.GetStringByID(pRec.szHorseSkillDesc);
                        }
                        break;
                    default:
                        {
                            MaxValue = GetDenominatorWithLua(playerLevel, bigType, smallType);
                            strRecommend = GetRecommendDescWithLua(playerLevel, bigType, smallType);
                        }
                        break;
                }
            }
            else if (bigType == 3)
            {
                switch (smallType)
                {
                    case 11:    //颜值
                        {
                            MaxValue = pRec.iFjPZValue;
                            strRecommend = m_binRecommend.GetStringByID(pRec.szFJPZDesc);
                        }
                        break;
                    case 12:    //技能
                        {
                            MaxValue = pRec.iFjJSValue;
                            strRecommend = m_binRecommend.GetStringByID(pRec.szFJSZDesc);
                        }
                        break;
                    default:
                        {
                            MaxValue = GetDenominatorWithLua(playerLevel, bigType, smallType);
                            strRecommend = GetRecommendDescWithLua(playerLevel, bigType, smallType);
                        }
                        break;
                }
            }
            else
            {
                MaxValue = GetDenominatorWithLua(playerLevel, bigType, smallType);
                strRecommend = GetRecommendDescWithLua(playerLevel, bigType, smallType);
            }
        }


        /// <summary>
        /// Lua returns a double and the cast truncates toward zero, so 12.9 becomes 12 and that is
        /// the divisor used for the percentage.
        /// </summary>
        int GetDenominatorWithLua(int playerLevel, int bigType, int smallType)
        {            
            // Calls the shared Lua entry "YlmCallSysFunc", naming the "StrongSystem" module and
            // its "GetDenominator" function, and passes the level and both type numbers.
            double temp = LuaScriptMgr.Instance.InvokeFunc<double, string, string, int, int, int>("YlmCallSysFunc", false, "StrongSystem", "GetDenominator", playerLevel, bigType, smallType);
            return (int)temp;
        }

        /// <summary>
        /// Same entry point as GetDenominatorWithLua, calling "GetRecommendDesc" to get the
        /// recommendation text.
        /// </summary>
        string GetRecommendDescWithLua(int playerLevel, int bigType, int smallType)
        {
            return LuaScriptMgr.Instance.InvokeFunc<string, string, string, int, int, int>("YlmCallSysFunc", false, "StrongSystem", "GetRecommendDesc", playerLevel, bigType, smallType);
        }

        /// <summary>
        /// Chooses the scoring routine by small type only. The big type is passed on to pick the
        /// value rows and, for equipment, the bag, so small type 1 under big type 2 scores ride
        /// equipment with the same equipment code.
        /// </summary>
        public int GetHeroCurrValue(int bigType, int smallType)
        {
            int CurrValue = 0;

            switch (smallType)
            {
                case 1:     //装备品质
                case 2:     //装备星级
                case 3:     //装备宝石权重
                case 4:     //装备铭鉴                    
                case 10:    //精炼属性   //暂时获取值方式不应有差异                    
                    {
                        CurrValue = GetAllEquipScore(bigType, smallType);
                    }
                    break;
                case 5:     //天命
                    {
                        CurrValue = GetTianMingScore(bigType, smallType);
                    }
                    break;
                case 6:     //兵书
                    {
                        CurrValue = GetBinShuScore(bigType, smallType);
                    }
                    break;
                case 7:     //灵弓培养
                case 9:     //裸装合计
                    {
                        CurrValue = GetRideGrownScore(bigType, smallType);
                    }
                    break;
                case 8:     //技能品质相加    
                    {
                        CurrValue = GetRideSkillScore(bigType, smallType);
                    }
                    break;
                case 11:    //颜值
                case 12:    //技能
                    {
                        CurrValue = GetFJScroe(bigType, smallType);
                    }
                    break;
                // Unlisted small types ask Lua for the current score. Unlike the denominator call,
                // no player level is sent, and the double result is truncated.
                default:
                    {
                        double temp = LuaScriptMgr.Instance.InvokeFunc<double, string, string, int, int>("YlmCallSysFunc", false,
                        "StrongSystem", "GetCurrScoreValue",
                        bigType,
                        smallType);
                        CurrValue = (int)temp;
                    }
                    break;
            }

            return CurrValue;
        }


        

        /// <summary>
        /// Returns the stored list itself, so a caller that changes it changes the cached table
        /// data. Null means either the big type or the small type has no rows.
        /// </summary>
        public List<ResStrongValue> GetValuesList(int bigType, int subType)
        {
            Dictionary<int, List<ResStrongValue>> dicSubType;
            List<ResStrongValue> valueList;
            if (m_DicValues.TryGetValue(bigType, out dicSubType))   //大项
            {
                if (dicSubType.TryGetValue(subType, out valueList))     //小项
                {
                    return valueList;
                }
            }

            return null;
        }

        

        /// <summary>
        /// Always returns a new list, which is empty rather than null when the big type is unknown.
        /// It holds the types whose iOpenLevel is at or below currLevel, in table order.
        /// </summary>
        public List<ResStrongType> GetStrongTypeList(int bigType, int currLevel)
        {
            List<ResStrongType> dicOpenTypes = new List<ResStrongType>();
            //比较大小           
            List<ResStrongType> dicTypes;
            if (m_DicTypes.TryGetValue(bigType, out dicTypes)) 
            {                
                for (int i = 0; i < dicTypes.Count; ++i)
                {
                    var pOpenType = dicTypes[i];
                    if(pOpenType.iOpenLevel <= currLevel)
                    {
                        dicOpenTypes.Add(pOpenType);                        
                    }
                }
                return dicOpenTypes;
            }

            return dicOpenTypes;
        }


        /// <summary>
        /// Returns the first type row under the big type whose small type matches, or null.
        /// </summary>
        public ResStrongType GetStrongTypeInfo(int bigType, int smallType)
        {
            List<ResStrongType> dicTypes;
            if (m_DicTypes.TryGetValue(bigType, out dicTypes))  
            {
                for (int i = 0; i < dicTypes.Count; ++i)
                {
                    var pOpenType = dicTypes[i];
                    if (pOpenType.iSmallType == smallType)
                    {
                        return pOpenType;
                    }
                }
            }
            return null;
        }

        //打开的 强材料
        public List<ResStrongMaterial> GetOpenMaterials(int currLevel)
        {
            List<ResStrongMaterial> lstTials = new List<ResStrongMaterial>();
            for (int i = 0; i < m_lstMaterial.Count; ++i)
            {
                ResStrongMaterial pTial = m_lstMaterial[i];
                if (pTial.iOpenLevel <= currLevel)
                {
                    lstTials.Add(pTial);
                }
            }

            return lstTials;
        }

        //兵书 截至章节的回合数总和
        public int GetBSAddationSum(int currChapter)
        {
            int sumStep = 0;
            for (int i = 0; i < m_lstBSStepCount.Count; ++i)
            {
                ResBSStepNumber pBSStep = m_lstBSStepCount[i];
                if (pBSStep == null)
                {
                    continue;
                }

                if (pBSStep.iChapterID <= currChapter)
                {
                    sumStep += pBSStep.iStepCount;
                }
            }

            return sumStep;
        }

        /// <summary>
        /// Returns empty until the material table has loaded, then resolves the ID through that
        /// table's strings.
        /// </summary>
        public string GetMaterialTextWithID(int strtextID)
        {
            if (m_binMaterial == null)
            {
                return string.Empty;
            }
            return m_binMaterial.GetStringByID(strtextID);
        }

        /// <summary>
        /// Returns empty until the type table has loaded.
        /// </summary>
        public string GetStrongTypeTextWithID(int textID)
        {
            if (m_binType == null)
            {
                return string.Empty;
            }
            return m_binType.GetStringByID(textID);
        }


        /// <summary>
        /// Uses the hero player's level, which is 0 when there is no hero, to get the current value
        /// and the recommendation. If no level band fits, MaxValue keeps whatever the caller passed
        /// in.
        /// </summary>
        public void GetHeroUpInfo(int bigType, int smallType, ref int MaxValue, ref string strRecommend, ref string strScore)
        {
            int playerLevel = 0;
            var player = ((IActorManager)CyteTia.Framework.GameKernel.Get(EServiceType.ActorManager)).GetHeroPlayer();
            if (player != null)
            {
                playerLevel = player.Attribute.GetIntAttribute((int)enActorAttr.kHeroLevel);
            }

            int CurrValue = GetHeroCurrValue(bigType, smallType);

            //获取推荐值，推荐值描述

            GetRecommendInfo(bigType, smallType, playerLevel, ref MaxValue, ref strRecommend);
            // A zero maximum becomes 1 so the division cannot fail, and because MaxValue is passed
            // by ref the caller also sees 1.
            if (MaxValue == 0)
            {
                MaxValue = 1;
            }


            // Integer division truncates: a current value of 450 against 600 gives 45000/600 = 75.
            // Values can go past 100.
            int Percent = (CurrValue * 100) / MaxValue;
            // At 100 percent or more, the recommendation text is replaced by the full-score game
            // text, provided the text service is available.
            if (Percent >= 100)     //满
            {
                var uiText = CyteTia.Framework.GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager);
                if (uiText != null)
                {
                    var text = uiText.GetGameText(ENMGameTextID.TEXTID_NO_STRONG_FULL_SCORE);
                    strRecommend = text;
                }
            }

            //获取评分值，评分建议
            strScore = GetScoreText(Percent);
        }

        /// <summary>
        /// Same percentage as GetHeroUpInfo, but the level comes from the caller and the text is
        /// thrown away. MaxValue starts at 0, so when no band fits the divisor is 1 and a current
        /// value of 3 returns 300.
        /// </summary>
        public int GetHeroUpPercent(int bigType, int smallType, int playerLevel)
        {            
            int MaxValue = 0;
            string strRecommend = string.Empty;

            GetRecommendInfo(bigType, smallType, playerLevel, ref MaxValue, ref strRecommend);
 
            int CurrValue = CyteTia.Framework.Singleton<StrongLogicManger>.Instance.GetHeroCurrValue(bigType, smallType);
            if (MaxValue == 0)
            {
                MaxValue = 1;
            }

            int Percent = (CurrValue * 100) / MaxValue;

            return Percent;
        }

        

        /// <summary>
        /// Returns empty when no type row matches; otherwise it resolves the row's SmallTypeName ID
        /// through the type table's strings.
        /// </summary>
        public string GetSmallTypeName(int bigType, int smallType)
        {
            var pType = GetStrongTypeInfo( bigType, smallType);
            if (pType == null)
            {
                return string.Empty;
            }

            return m_binType.GetStringByID(pType.SmallTypeName);
        }
        #endregion

        #region 获取属性值


        
        /// <summary>
        /// Returns the iSubValue of the first row whose iSubType equals the ID. A null list or an
        /// ID missing from the table gives 0, so such items add nothing to a total.
        /// </summary>
        private int FindScoreValue(List<ResStrongValue> lstScore, int subTypeID)
        {
            if(lstScore == null)
            {
                return 0;
            }

            for(int i = 0; i < lstScore.Count; ++i)
            {
                ResStrongValue strongValue = lstScore[i];
                if(strongValue.iSubType == subTypeID)
                {
                    return strongValue.iSubValue;
                }
            }
            return 0;
        }


        //获取所有装备属性
        private int GetAllEquipScore(int bigType, int smallType)
        {
            IGamePropsSys propsys = (IGamePropsSys)(CyteTia.Framework.GameKernel.Get(EServiceType.GamePropsSys));
            if (propsys == null)
            {
                return 0;
            }

            List<ResStrongValue> lstValues = GetValuesList(bigType, smallType);
            if (lstValues == null)
            {
                return 0;
            }

            int EquipNum = System.Enum.GetValues(typeof(net.EnmEquipBagSlot)).Length;
            int ScoreCount = 0;
            net.EnmBagType bagType = net.EnmBagType.BAG_TYPE_EQUIP;
            if(bigType == 2)
            {
                bagType = net.EnmBagType.BAG_TYPE_RIDE;
            }

            for (int i = 0; i < EquipNum; ++i)      //装备是从0 开始的
            {
                // Hero equipment is counted only in indices 0–9 and ride equipment only in 0–4, so
                // the extra slots of each bag are never scored.
                if(bagType == net.EnmBagType.BAG_TYPE_EQUIP && i >= 10)     //装备不计算乘骑的指环 和 宝物 
                {
                    continue;
                }
                if(bagType == net.EnmBagType.BAG_TYPE_RIDE && i >= 5)     //计算乘骑不计算英雄的指环 和 宝物
                {
                    continue;
                }

                // Empty slots and items that are not GamePropsEquip become null through the
                // as-cast and are skipped.
                GamePropsEquip pEquip = propsys.GetProps(bagType, i) as GamePropsEquip;
                if (pEquip == null)
                {
                    continue;
                }

                ScoreCount += GetAEquipScore(pEquip, smallType, lstValues);
                
            }

            return ScoreCount;
        }

        /// <summary>
        /// Scores one piece of equipment for one small type and returns 0 for small types it does
        /// not handle.
        /// </summary>
        private int GetAEquipScore(GamePropsEquip Equip, int smallType, List<ResStrongValue> lstValues)
        {
            if (Equip == null)
            {
                return 0;
            }

            int ScoreValue = 0;
            switch (smallType)
            {
                case 1: //装备品质
                    {
                        // The sub-type combines color and quality, so color 3 with quality 2 looks
                        // up ID 32.
                        int subTypeID = Equip.Color * 10 + Equip.Quality;
                        ScoreValue = FindScoreValue(lstValues, subTypeID);
                    }
                    break;
                case 2:
                    {
                        if (Equip.m_kCSEquipAddStarAttr != null)
                        {
                            // The current star count is the sub-type ID, and an item without star
                            // data scores 0.
                            int subTypeID = Equip.m_kCSEquipAddStarAttr.bCurrStar;
                            ScoreValue = FindScoreValue(lstValues, subTypeID);
                        }
                    }
                    break;
                case 3:     //宝石
                    {
                        if (Equip.m_kEquipStoneAttr != null)
                        {
                            // Only the first bHoleNum stones are read. An item number of 0 marks
                            // an empty hole and is skipped, and each filled hole adds the value
                            // for its stone's quality.
                            for (int j = 0; j < Equip.m_kEquipStoneAttr.bHoleNum; ++j)
                            {
                                var stoneID = Equip.m_kEquipStoneAttr.astStone[j].dwItemNo;
                                if (stoneID > 0)
                                {
                                    var stoneAttr = CyteTia.Framework.Singleton<GamePropsSys>.Instance.GetStoneAttrById(stoneID);
                                    if (stoneAttr == null)
                                    {
                                        continue;
                                    }

                                    ScoreValue += FindScoreValue(lstValues, stoneAttr.ItemQuality);     //需要的是颜色属性 也就是品质属性
                                }
                            }
                        }
                    }
                    break;
                case 4:    //铭鉴
                    {
                        if (Equip.m_kEquipMingJiangAttr != null)
                        {
                            ScoreValue += FindScoreValue(lstValues, Equip.m_kEquipMingJiangAttr.stBaseAttr.bMingJiangColor);
                        }
                    }
                    break;
                case 10:    //精炼属性
                    {
                        if (Equip.m_propRefineAttr != null)
                        {
                            for (int i = 0; i < Equip.m_propRefineAttr.bAttrNum; ++i)
                            {
                                // Values are divided by 100 with truncation, so 350 looks up ID 3,
                                // while 80 becomes 0 and is skipped.
                                int tempValue = Equip.m_propRefineAttr.astAttr[i].iValue / 100;  //表之中只有整百的值    
                                if (tempValue > 0)
                                {
                                    ScoreValue += FindScoreValue(lstValues, tempValue);
                                }
                            }
                        }
                    }
                    break;
            }

            return ScoreValue;
        }

        /// <summary>
        /// Adds up the open destiny entries, each scored as its type's base value times
        /// ((bRealQulity − 1) × 10 + bOrder). A base of 5 with quality 3 and order 4 gives 5 × 24 =
        /// 120, and quality 1 with order 0 gives nothing.
        /// </summary>
        private int GetTianMingScore(int bigType, int smallType)
        {
            var DestinySys = CyteTia.Framework.GameKernel.Get<IDestinySys>(EServiceType.DestinySys); 
            if (DestinySys == null)
            {
                return 0;
            }

            List<ResStrongValue> lstValues = GetValuesList(bigType, smallType);
            if (lstValues == null)
            {
                return 0;
            }

            Dictionary<byte, net.CSOneTianmingMonster> dicOpenTM = DestinySys.GetTianmingOpenInfo();

            // The keys are copied into a list so the dictionary can be read by index; each key
            // then gives its entry.
            List<byte> keys = new List<byte>(dicOpenTM.Keys);
            int countScore = 0;
            for (int i = 0; i < keys.Count; ++i)
            {
                net.CSOneTianmingMonster pTM = dicOpenTM[keys[i]];
                if (pTM == null)
                {
                    continue;
                }

                int coarseScore = FindScoreValue(lstValues, pTM.bType);
                int ScoreValue = coarseScore * ((pTM.bRealQulity-1)* 10 + pTM.bOrder);

                countScore += ScoreValue;
            }

            return countScore;
        }


        /// <summary>
        /// Each war book adds its base value by book number, multiplied by the total steps reached
        /// across its chapters.
        /// </summary>
        private int GetBinShuScore(int bigType, int smallType)
        {
            IWarBookSys WarBookSys = (IWarBookSys)(CyteTia.Framework.GameKernel.Get(EServiceType.WarBookSys));
            if (WarBookSys == null)
            {
                return 0;
            }

            List<ResStrongValue> lstValues = GetValuesList(bigType, smallType);
            if (lstValues == null)
            {
                return 0;
            }

            int countScore = 0;

            for (int i = 0; i < WarBookSys.warBookItems.Count; ++i)
            {
                WarBookItem pBS = WarBookSys.warBookItems[i];
                int coarseScore = FindScoreValue(lstValues, pBS.iBingshuNo);
                int countStep = GetBinShuCountStep(pBS);
                int fineScore = coarseScore * countStep;

                countScore += fineScore;
            }

            return countScore;
        }

        //兵书回合通过
        private int GetBinShuCountStep(WarBookItem bsItem)
        {
            int lastChapterNum = bsItem.iBingshuChapterNo - 1;
            if (lastChapterNum <= 0)
            {
                return bsItem.iBingshuStepNo;
            }

            int countStep = GetBSAddationSum(lastChapterNum) + bsItem.iBingshuStepNo;
            return countStep;
        }

        //计算灵弓评分
        private int GetRideGrownScore(int bigType, int smallType)
        {
            IRideSystem RideSystem = (IRideSystem)(CyteTia.Framework.GameKernel.Get(EServiceType.RideSystem));
            if (RideSystem == null)
            {
                return 0;
            }

            RideInfo majorRide = RideSystem.GetMajorRideInfo();
            if (majorRide == null)
            {
                return 0;
            }

            List<ResStrongValue> lstValues = GetValuesList(bigType, smallType);
            if (lstValues == null)
            {
                return 0;
            }

            int countScore = 0;

            // Small type 9 uses the Addition fields, and any other small type sent here uses the
            // Forge fields after casting them to int.
            if (smallType == 9)     //裸装
            {
                countScore += majorRide.iStrengthAddition * FindScoreValue(lstValues, 1);
                countScore += majorRide.iAgilityAddition * FindScoreValue(lstValues, 2);
                countScore += majorRide.iIntelligenceAddition * FindScoreValue(lstValues, 3);
                countScore += majorRide.iSpiritAddition * FindScoreValue(lstValues, 4);
                countScore += majorRide.iPhysiqueAddition * FindScoreValue(lstValues, 5);
            }
            else        //灵弓培养
            {
                countScore += (int)majorRide.iStrengthForge * FindScoreValue(lstValues, 1);
                countScore += (int)majorRide.iAgilityForge * FindScoreValue(lstValues, 2);
                countScore += (int)majorRide.iIntelligenceForge * FindScoreValue(lstValues, 3);
                countScore += (int)majorRide.iSpiritForge * FindScoreValue(lstValues, 4);
                countScore += (int)majorRide.iPhysiqueForge * FindScoreValue(lstValues, 5);
            }

            return countScore;
        }

        //计算乘骑技能属性
        private int GetRideSkillScore(int bigType, int smallType)
        {
            IRideSystem RideSystem = (IRideSystem)(CyteTia.Framework.GameKernel.Get(EServiceType.RideSystem));
            if (RideSystem == null)
            {
                return 0;
            }

            RideInfo majorRide = RideSystem.GetMajorRideInfo();
            if (majorRide == null)
            {
                return 0;
            }

            List<ResStrongValue> lstValues = GetValuesList(bigType, smallType);
            if (lstValues == null)
            {
                return 0;
            }

            int countScore = 0;            

            for(int i = 0; i < majorRide.iSkillList.Length; ++i)
            {
                RideSkillInfo pSkill = RideSystem.GetRideSkillInfo(majorRide.iSkillList[i]);
                
                countScore += FindScoreValue(lstValues, pSkill.m_Color);
            }

            return countScore;
        }

        //计算辅将评分
        private int GetFJScroe(int bigType, int smallType)
        {
            List<ResStrongValue> lstValues = GetValuesList(bigType, smallType);
            if (lstValues == null)
            {
                return 0;
            }

            int countScore = 0;

            for (int i = 0; i < CyteTia.Framework.Singleton<AssistantSys>.Instance.m_lstPlayerAssistantInfo.Count; ++i)
            {
                OneAssistantInfo pAssInfo = CyteTia.Framework.Singleton<AssistantSys>.Instance.m_lstPlayerAssistantInfo[i];
                if(pAssInfo == null)
                {
                    continue;
                }

                if(!pAssInfo.bActiveFlag)
                {
                    continue;
                }

                if(smallType == 11)     //品质
                {
                    var pBaseInfo = CyteTia.Framework.Singleton<AssistantSys>.Instance.GetAssistantBaseConf(pAssInfo.iAssistantNo);
                    countScore += FindScoreValue(lstValues, pBaseInfo.AssistantQuality);
                }
                else        //等级
                {
                    countScore += FindScoreValue(lstValues, pAssInfo.iAssistantLevel);
                }
            }
            
            return countScore;
        }

        #endregion

        //后面有使用的地方外部传入参数改为通过以下方式直接获取
        public int GetPlayerLevel()
        {
            int playerLevel = 0;
            var player = ((IActorManager)CyteTia.Framework.GameKernel.Get(EServiceType.ActorManager)).GetHeroPlayer();
            if (player != null)
            {
                playerLevel = player.Attribute.GetIntAttribute((int)enActorAttr.kHeroLevel);
            }

            return playerLevel;
        }



        //变强窗口tips显示
        public void OnShowTips(GameObject go, string strTips)
        {
            var uisys = (IUISys)(CyteTia.Framework.GameKernel.Get(EServiceType.UISys));
            if (uisys == null)
            {
                return;
            }

            GameObject uiStrong = uisys.GetUI(UIID.UIID_StrongWindow);
            if (uiStrong == null)
            {
                return;
            }

            var script = uiStrong.GetComponent<StrongWindow>();
            if (script == null)
            {
                return;
            }

            script.ShowTipsPanel(go, strTips);
        }
    }



    /// <summary>
    /// Marked serializable so a Unity component can hold these fields in a list and show them in
    /// the inspector. bigType should match a big-type key used by the type and value tables.
    /// </summary>
    [System.Serializable]
    public class StrongTab
    {
        [Header("tab的对象")]
        public GameObject tabGameObject;
        [Header("大类类型值-对应变强表中的大项")]
        public int bigType;
    }
}
