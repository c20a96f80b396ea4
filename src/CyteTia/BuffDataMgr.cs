/*
 * Loads four buff binary tables, indexes them in dictionaries keyed by buff id or buff number, and
 * turns server buff ids into client Buff objects with resolved names, tips and icons. Initialize
 * starts all four loads. Each load callback fills its own dictionary and decrements a shared
 * counter, and the callback given to Initialize runs once that counter reaches zero. A server buff
 * id holds a 24-bit table id above an 8-bit level, and shift-and-mask helpers split it before
 * lookups. Static helpers read entries from a BuffConfData row and format them as positive
 * strings, dividing percent-type values by 100.
 */
using System.Collections.Generic;
using pelnelix;
using tsf4g_tdr_csharp;

namespace CyteTia
{
    public class BuffDataMgr
    {
        /// <summary>
        /// Atlas that GetBuffIcon asks the sprite manager to cut single icons from, by icon name.
        /// </summary>
        public const string BUFF_ICON_ATLAS = "Resources/UI/Texture/BuffIcon/BuffIcon_rgbs/BuffIcon_24";

        //读入buff data表数据
        private Dictionary<int, List<ClientBuffData>> mBuffDataDict;
        //bin里面int对应的字符串表
        private BinStringTable mBuffDataBinStringTable;
        //读入buff addon表数据
        private Dictionary<int, List<ClientBuffAddon>> mBuffAddonDict;
        //读入buff state表数据
        private Dictionary<int, ClientBuffState> mBuffStateDict;

        //其中一项加载完毕之后计数
        private int m_iBinLoadedState = Enum_BinTableQuantity;
        //表格数量
        private const int Enum_BinTableQuantity = 4;
        //所有bin表格加载完成之后的回调
        private System.Action mOnBinLoadFinished;

        /// <summary>
        /// Must be called before any lookup, because every dictionary is created here. The string
        /// table stays null until the buff data callback stores it, so CreateBuffBySvrId cannot
        /// resolve names before that load has finished.
        /// </summary>
        public void Initialize(System.Action binLoadFinishedCallback)
        {
            mBuffDataDict = new Dictionary<int, List<ClientBuffData>>();
            mBuffDataBinStringTable = null;
            mBuffAddonDict = new Dictionary<int, List<ClientBuffAddon>>();
            mBuffStateDict = new Dictionary<int, ClientBuffState>();
            mOnBinLoadFinished = binLoadFinishedCallback;

            // Created here, before the load calls, so the attribute-config callback has a
            // dictionary to fill whenever it runs.
            m_mapBuffNo2BuffAttriData = new Dictionary<uint, List<BuffConfData>>();

            // Each load names its own callback, and each callback decrements m_iBinLoadedState.
            // The order in which they complete does not matter; only the fourth decrement raises
            // mOnBinLoadFinished.
            BinFileLoader.LoadBinFileData<ClientBuffData>("BinFile/buff/c_buff_data.bytes", new BinFileLoader.BinFileLoadedCallback(_BinLoadedBuffDataCallback));
            BinFileLoader.LoadBinFileData<ClientBuffAddon>("BinFile/buff/c_buff_addon.bytes", new BinFileLoader.BinFileLoadedCallback(_BinLoadedBuffAddonCallback));
            BinFileLoader.LoadBinFileData<ClientBuffState>("BinFile/buff/c_buff_state.bytes", new BinFileLoader.BinFileLoadedCallback(_BinLoadedBuffStateCallback));
            BinFileLoader.LoadBinFileData<BuffConfData>("BinFile/buff/c_buff_attri_conf_data.bin", new BinFileLoader.BinFileLoadedCallback(_BinLoadedBuffAttriConfDataCallback));
        }

        /// <summary>
        /// Groups buff data rows by id, because one id has one row per level. On error it logs and
        /// returns without decrementing the counter, so in that case the finished callback is not
        /// raised by this table.
        /// </summary>
        protected void _BinLoadedBuffDataCallback(List<tsf4g_csharp_interface> loadedDataList, BinStringTable binStringTable, string error)
        {
            if (error != null)
            {
                Debug.Error(error);
                return;
            }

            for (int i = 0; i < loadedDataList.Count; ++i)
            {
                ClientBuffData data = loadedDataList[i] as ClientBuffData;

                List<ClientBuffData> list = null;
                // A new id gets a fresh one-element list. Later rows with the same id are appended
                // in file order, and that order decides which row the level fallback picks.
                if (!mBuffDataDict.TryGetValue(data.id, out list))
                {
                    list = new List<ClientBuffData>();

                    list.Add(data);
                    mBuffDataDict.Add(data.id, list);
                }
                else
                {
                    list.Add(data);
                }
            }
            // Only this table's string table is kept; names, tip formats and icon names of buff
            // data rows are int ids resolved through it.
            mBuffDataBinStringTable = binStringTable;

            //判断bin加载完成
            m_iBinLoadedState--;
            // The counter starts at Enum_BinTableQuantity (4), so the fourth successful table load
            // brings it to 0 and fires the callback exactly once.
            if (0 == m_iBinLoadedState)
            {
                mOnBinLoadFinished();
            }
        }

        /// <summary>
        /// Groups addon rows by buffId, sorts each group by lowerLevel, then turns each group's
        /// attribute values into running totals, so every level range holds the sum of all ranges
        /// up to it.
        /// </summary>
        protected void _BinLoadedBuffAddonCallback(List<tsf4g_csharp_interface> loadedDataList, BinStringTable binStringTable, string error)
        {
            if (error != null)
            {
                Debug.Error(error);
                return;
            }

            for (int i = 0; i < loadedDataList.Count; ++i)
            {
                ClientBuffAddon data = loadedDataList[i] as ClientBuffAddon;
                if (mBuffAddonDict.ContainsKey(data.buffId))
                {
                    mBuffAddonDict[data.buffId].Add(data);
                }
                else
                {
                    List<ClientBuffAddon> addonList = new List<ClientBuffAddon>();
                    addonList.Add(data);
                    mBuffAddonDict.Add(data.buffId, addonList);
                }
            }

            System.Collections.IDictionaryEnumerator mBuffAddonListEnum;
            mBuffAddonListEnum = mBuffAddonDict.GetEnumerator();
            while (mBuffAddonListEnum.MoveNext())
            {
                List<ClientBuffAddon> listAddon = (List<ClientBuffAddon>)mBuffAddonListEnum.Value;
                // Sorting first is required for the accumulation below, which adds each entry to
                // the one before it in level order.
                listAddon.Sort((ClientBuffAddon a, ClientBuffAddon b) =>
                {
                    return a.lowerLevel.CompareTo(b.lowerLevel);
                });
                //叠加
                for (int i = 0; i < listAddon.Count; i++)
                {
                    // The first entry keeps its own values. Each later entry adds the already
                    // accumulated values of its predecessor, index by index. Example: raw values
                    // 5, 3, 2 for three ranges become 5, 8, 10. The loaded row objects are changed
                    // in place.
                    if (i > 0) //叠加
                    {
                        ClientBuffAddon itemCur = listAddon[i];
                        ClientBuffAddon itemPre = listAddon[i - 1];
                        for (int j = 0; j < itemCur.attrAddonArr.Length; j++)
                        {
                            itemCur.attrAddonArr[j].attrValue += itemPre.attrAddonArr[j].attrValue;
                        }
                    }
                }
            }

            //判断bin加载完成
            m_iBinLoadedState--;
            if (0 == m_iBinLoadedState)
            {
                mOnBinLoadFinished();
            }
        }

        /// <summary>
        /// Builds a one-to-one map from BuffNo to state row. A repeated BuffNo is logged and the
        /// first row is kept.
        /// </summary>
        protected void _BinLoadedBuffStateCallback(List<tsf4g_csharp_interface> loadedDataList, BinStringTable binStringTable, string error)
        {
            if (error != null)
            {
                Debug.Error(error);
                return;
            }

            for (int i = 0; i < loadedDataList.Count; ++i)
            {
                ClientBuffState data = loadedDataList[i] as ClientBuffState;
                // The duplicate check keeps Dictionary.Add from throwing on a repeated key, so a
                // bad table entry does not stop the load or the counter decrement.
                if (mBuffStateDict.ContainsKey((int)data.BuffNo))
                {
                    Debug.Error("Bin 表加載錯誤，'BinFile/buff/c_buff_state.bytes' 有重復的表項 ID = {0}。", (int)data.BuffNo);
                }
                else
                {
                    mBuffStateDict.Add((int)data.BuffNo, data);
                }
            }

            //判断bin加载完成
            m_iBinLoadedState--;
            if (0 == m_iBinLoadedState)
            {
                mOnBinLoadFinished();
            }
        }

        /// <summary>
        /// 根据Id和bufflevel得到对应的ClientBuffData
        /// ClientBuffData的level是个array,找到对应的ClientBuffData
        /// </summary>
        /// <returns></returns>
        public ClientBuffData GetBuffDataByIdAndBuffLevel(int buffId, int bufflevel)
        {
            // Picks the row whose level equals bufflevel. It returns null only when the id is
            // unknown or its list is empty.
            List<ClientBuffData> clientBuffDataListByBuffId = null;
            if (mBuffDataDict.TryGetValue(buffId, out clientBuffDataListByBuffId))
            {
                int index = 0;
                ClientBuffData clientBuffData = null;
                if (clientBuffDataListByBuffId != null && clientBuffDataListByBuffId.Count > 0)
                {
                    // When no row matches, index ends equal to Count, and the check after the loop
                    // uses that to choose the fallback.
                    for (index = 0; index < clientBuffDataListByBuffId.Count; ++index)
                    {
                        if (clientBuffDataListByBuffId[index].level == bufflevel)
                        {
                            clientBuffData = clientBuffDataListByBuffId[index];
                            break;
                        }
                    }
                    //没找到相应的buff级别的话，就得到第一对
                    if (index == clientBuffDataListByBuffId.Count)
                    {
                        // Fallback: the first row in file order for this id. Example: with rows
                        // for levels 1 and 2, a request for level 7 returns the level-1 row.
                        clientBuffData = clientBuffDataListByBuffId[0];
                    }
                    return clientBuffData;
                }
            }
            return null;
        }

        /// <summary>
        /// 根据BuffId得到对应的BuffAddon
        /// </summary>
        public List<ClientBuffAddon> GetBuffAddon(int buffId)
        {
            List<ClientBuffAddon> clientBuffAddonList = null;
            // Returns null for an unknown id. The list returned is the stored one, sorted and
            // accumulated at load time, not a copy.
            mBuffAddonDict.TryGetValue(buffId, out clientBuffAddonList);
            return clientBuffAddonList;
        }

        /// <summary>
        /// 得到buff描述里面数值列表集合
        /// </summary>
        public List<string> GetBuffAddonTipParamList(int buffId, int level)
        {
            // Never returns null: an unknown id or a level outside every range gives an empty
            // list.
            List<string> listTipParam = new List<string>();
            List<ClientBuffAddon> clientBuffAddon = GetBuffAddon(buffId);
            if (clientBuffAddon != null)
            {
                for (int i = 0; i < clientBuffAddon.Count; i++)
                {
                    ClientBuffAddon item = clientBuffAddon[i];
                    // Both bounds are inclusive. Only the first range that contains the level is
                    // used, and its values are already running totals.
                    if (level >= item.lowerLevel && level <= item.upperLevel)
                    {
                        for (int j = 0; j < item.attrAddonArr.Length; j++)
                        {
                            listTipParam.Add(item.attrAddonArr[j].attrValue.ToString());
                        }
                        break;
                    }
                }
            }
            return listTipParam;
        }

        /// <summary>
        /// 根据BuffId,得到对应的BuffState
        /// </summary>
        public ClientBuffState GetBuffState(int buffId)
        {
            // Unlike the data lookup there is no fallback; a missing state row gives null, and
            // that null is passed on into the Buff.
            ClientBuffState result;
            if (mBuffStateDict.TryGetValue(buffId, out result))
            {
                return result;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 根据服务器Id,得到对应的Buff
        /// </summary>
        public Buff CreateBuffBySvrId(uint buffSvrId, float rTime)
        {
            //高24位是Id,低8位是Level
            int buffId = (int)GetBuffIdByBuffSvrId(buffSvrId);
            // Example: server id 0x00012305 splits into buff id 0x123 (291) and level 5.
            int level = (int)GetBuffLevelByBuffId(buffSvrId);

            // Because of the first-row fallback, this is non-null whenever the id exists, even for
            // an unlisted level.
            ClientBuffData buffData = GetBuffDataByIdAndBuffLevel(buffId, level);
            if (buffData == null)
            {
                Debug.Error("Cannot get ClientBuffData when create buff! BuffId: " + buffId);
                return null;
            }
            // Writes the requested level into the shared table row object. On the fallback path
            // this changes the first row's stored level.
            buffData.level = level;
            ClientBuffState buffState = GetBuffState(buffId);
            // Needs the buff data table to have loaded; before that mBuffDataBinStringTable is
            // null.
            string buffName = mBuffDataBinStringTable.GetStringByID(buffData.name);

            string tipFormat = mBuffDataBinStringTable.GetStringByID(buffData.tipFormat);
            // These strings fill the {0}, {1}, … placeholders of tipFormat, in the order of the
            // addon's attribute array.
            List<string> listtipParam = GetBuffAddonTipParamList(buffId, level);

            // The format's placeholders index into the addon values; a placeholder beyond the list
            // count makes string.Format throw, and the unformatted tip is then used.
            string buffTip;
            try
            {
                buffTip = string.Format(tipFormat, listtipParam.ToArray());
            }
            catch (System.FormatException)
            {
                buffTip = tipFormat;
            }
            // Only the icon name is resolved here; the sprite itself is loaded later through
            // GetBuffIcon.
            string buffIconName = mBuffDataBinStringTable.GetStringByID(buffData.iconId);
            // The Buff keeps the full server id as well as the split buff id; BuffSys later
            // compares buffSvrId against ids the server sends.
            Buff buff = new Buff((int)buffSvrId, buffId, buffData, buffState, buffName, buffTip, buffIconName, rTime);

            return buff;
        }

        /// <summary>
        /// 从服务器传过来的buff id得到buffid的编号（高24位）
        /// </summary>
        private uint GetBuffIdByBuffSvrId(uint buffSvrId)
        {
            // Masks off the low 8 level bits and shifts, keeping the upper 24 bits. Example:
            // 0x00012305 gives 0x123.
            uint buffId = (buffSvrId & 0xFFFFFF00) >> 8;
            return buffId;
        }

        /// <summary>
        /// 得到Buff等级
        /// </summary>
        private uint GetBuffLevelByBuffId(uint buffSvrId)
        {
            // Keeps the low 8 bits, so levels range 0 to 255. Example: 0x00012305 gives 5.
            uint buffLevleId = (buffSvrId & 0x00000FF);
            return buffLevleId;
        }

        /// <summary>
        /// 得到Buff图标
        /// </summary>
        public UnityEngine.Sprite GetBuffIcon(string iconName)
        {
            // Fetches the sprite service from the game kernel. If it is not registered, the method
            // returns null instead of an icon.
            ISpriteManager spriteMgr = Framework.GameKernel.Get<ISpriteManager>(EServiceType.SpriteManager);

            if (spriteMgr != null)
            {
                return spriteMgr.LoadSingleSpriteInMultipleSprite(BUFF_ICON_ATLAS, iconName, true);
            }
            return null;
        }

        ///
        /// c_buff_attri_conf_data.bin数据由添加到此处
        ///
        /// <summary>
        ///  百分比 值时 位运算
        /// </summary>
        private static EnmResActorAttrType[] ms_PercentActorAttrType = {
                 EnmResActorAttrType.RES_ACTOR_BASE_ATTR_MAX_HP_PERCENT    // 最大生命百分比
                ,EnmResActorAttrType.RES_ACTOR_BASE_ATTR_CUR_HP_PERCENT    // 当前生命
                ,EnmResActorAttrType.RES_ACTOR_BASE_ATTR_MAX_MP_PERCENT    // 最大魔法百分比
                ,EnmResActorAttrType.RES_ACTOR_BASE_ATTR_STRENGTH_PERCENT    // 力量百分比
                ,EnmResActorAttrType.RES_ACTOR_BASE_ATTR_AGILITY_PERCENT    // 灵巧百分比
                ,EnmResActorAttrType.RES_ACTOR_BASE_ATTR_STAMINA_PERCENT    // 体魄百分比
                ,EnmResActorAttrType.RES_ACTOR_BASE_ATTR_INTELLECT_PERCENT    // 智力百分比
                ,EnmResActorAttrType.RES_ACTOR_BASE_ATTR_SPIRIT_PERCENT    // 精神百分比
                ,EnmResActorAttrType.RES_ACTOR_ATTR_MELEE_ATTACK_PERCENT    // 物理攻击百分比
                ,EnmResActorAttrType.RES_ACTOR_ATTR_MAGIC_ATTCK_PERCENT    // 魔法攻击百分比
                ,EnmResActorAttrType.RES_ACTOR_ATTR_MELEE_DEFENCE_PERCENT    // 物理防御百分比
                ,EnmResActorAttrType.RES_ACTOR_ATTR_MAGIC_DEFENCE_PERCENT    // 魔法防御百分比
                ,EnmResActorAttrType.RES_ACTOR_ATTR_ANTI_ALL_RATE    // 状态免疫,暂时用下面的 RES_ACTOR_ATTR_INT_ANTI_PROP_DECREASE_RATE 代替 
                ,EnmResActorAttrType.RES_ACTOR_ATTR_WIND_ATTACK_PERCENT    // 风系攻击百分比
                ,EnmResActorAttrType.RES_ACTOR_ATTR_WIND_DEFENCE_PERCENT    // 风系防御百分比
                ,EnmResActorAttrType.RES_ACTOR_ATTR_FIRE_ATTACK_PERCENT    // 火系攻击百分比
                ,EnmResActorAttrType.RES_ACTOR_ATTR_FIRE_DEFENCE_PERCENT    // 火系防御百分比
                ,EnmResActorAttrType.RES_ACTOR_ATTR_WATER_ATTACK_PERCENT    // 水系攻击百分比
                ,EnmResActorAttrType.RES_ACTOR_ATTR_WATER_DEFENCE_PERCENT    // 水系防御百分比
                ,EnmResActorAttrType.RES_ACTOR_ATTR_EARTH_ATTACK_PERCENT    // 地系攻击百分比
                ,EnmResActorAttrType.RES_ACTOR_ATTR_EARTH_DEFENCE_PERCENT    // 地系防御百分比
                ,EnmResActorAttrType.RES_ACTOR_LONG_ATTACK_IMMUNE_PERCENT    // 远程攻击免疫，百分比
                ,EnmResActorAttrType.RES_ACTOR_SHORT_ATTACK_IMMUNE_PERCENT    // 近程攻击免疫，百分比
                ,EnmResActorAttrType.RES_ACTOR_ATTR_MELEE_HURT_INCREASE_RATE    // 物理伤害增加率
                ,EnmResActorAttrType.RES_ACTOR_ATTR_MAGIC_HURT_INCREASE_RATE    // 魔法伤害增加率
                ,EnmResActorAttrType.RES_ACTOR_ATTR_MELEE_HURT_DECREASE_RATE    // 物理伤害减少率
                ,EnmResActorAttrType.RES_ACTOR_ATTR_MAGIC_HURT_DECREASE_RATE    // 魔法伤害减少率
                ,EnmResActorAttrType.RES_ACTOR_ATTR_BLOW_HIT_RATE    // 暴击率
                ,EnmResActorAttrType.RES_ACTOR_ATTR_CRITICAL_STRIKE_RATE    // 会心率
                ,EnmResActorAttrType.RES_ACTOR_ATTR_ANTI_BLOW_HIT_DEFENCE_RATE    // 防御暴击率
                ,EnmResActorAttrType.RES_ACTOR_ATTR_ANTI_CRITICAL_STRIKE_DEFENCE_RETE    // 防御会心率
                ,EnmResActorAttrType.RES_ACTOR_ATTR_REFLECT_RATE    // 伤害反弹率
                ,EnmResActorAttrType.RES_ACTOR_ATTR_DODGE_RATE    // 格挡率
                ,EnmResActorAttrType.RES_ACTOR_ATTR_SUNDER_RATE    // 破击率
                ,EnmResActorAttrType.RES_ACTOR_ATTR_PARRY_RATE    // 招架率
                ,EnmResActorAttrType.RES_ACTOR_ATTR_IGNORE_DEFENCE_RATE    // 无视防御率
                ,EnmResActorAttrType.RES_ACTOR_ATTR_ABSORB_DAMAGE_PERCENT    // 吸收伤害百分比
                ,EnmResActorAttrType.RES_ACTOR_ATTR_SPEED_NORMAL_PERCENT    // 移动速度百分比
                ,EnmResActorAttrType.RES_ACTOR_ATTR_HIT_RATE    // 命中值
                ,EnmResActorAttrType.RES_ACTOR_ATTR_INT_LONG_ATTACT_IMMUNE_RATE    // 远程攻击免疫率(智)
                ,EnmResActorAttrType.RES_ACTOR_ATTR_INT_SHORT_ATTACT_IMMUNE_RATE    // 近程攻击免疫    (智)
                ,EnmResActorAttrType.RES_ACTOR_ATTR_INT_SPEED_HORSE_PERCENT    // 骑乘速度百分比(智)
                ,EnmResActorAttrType.RES_ACTOR_ATTR_INT_FOCUS_HEART_ATTACK_RATE    // 会心伤害增加    (智)
                ,EnmResActorAttrType.RES_ACTOR_ATTR_INT_FOCUS_HEART_DEFENCE_RATE    // 会心伤害减少    (智)
                ,EnmResActorAttrType.RES_ACTOR_ATTR_INT_EXTRA_CRIT_RATE    // 额外暴击与会心(智)
                ,EnmResActorAttrType.RES_ACTOR_ATTR_INT_EXTRA_DEFENCE_CRIT_RATE    // 额外防暴与会心(智)
                ,EnmResActorAttrType.RES_ACTOR_ATTR_INT_EXTRA_BLOW_RATE    // 额外暴击        (智)
                ,EnmResActorAttrType.RES_ACTOR_ATTR_INT_EXTRA_DEFENCE_BLOW_RATE    // 额外防暴        (智)
                ,EnmResActorAttrType.RES_ACTOR_ATTR_INT_HURT_INCREASE_RATE    // 增加伤害比(智)
                ,EnmResActorAttrType.RES_ACTOR_ATTR_INT_HURT_DECREASE_RATE    // 减少伤害比(智)
                ,EnmResActorAttrType.RES_ACTOR_ATTR_INT_WUXING_CRIT_RATE     // 五行暴击率
                ,EnmResActorAttrType.RES_ACTOR_ATTR_INT_ANTI_LACHE_RATE    // 免疫拉扯率		(智)
                ,EnmResActorAttrType.RES_ACTOR_ATTR_INT_ANTI_JITUI_RATE    // 免疫击退率		(智)
                ,EnmResActorAttrType.RES_ACTOR_ATTR_INT_ANTI_FIXBOY_RATE    // 免疫定身率		(智)
                ,EnmResActorAttrType.RES_ACTOR_ATTR_INT_ANTI_SLOWSPEED_RATE    // 免疫减速率		(智)
                ,EnmResActorAttrType.RES_ACTOR_ATTR_INT_ANTI_VERTIGO_RATE    // 免疫晕眩率		(智)
                ,EnmResActorAttrType.RES_ACTOR_ATTR_INT_ANTI_ALL_RATE    // 免疫所有控制时间(智)
                ,EnmResActorAttrType.RES_ACTOR_ATTR_INT_ANTI_PROP_DECREASE_RATE    // 控制类术免疫时间(智)
                ,EnmResActorAttrType.RES_ACTOR_ATTR_ATTACK_PERCENT    // 攻击百分比
                ,EnmResActorAttrType.RES_ACTOR_ATTR_DEFENCE_PERCENT    // 防御百分比
                ,EnmResActorAttrType.RES_ACTOR_ATTR_INT_REFLECT_HURT_PRECENT    // 减少伤害比(智)
                ,EnmResActorAttrType.RES_ACTOR_ATTR_INT_REDUCE_DEFENCE_PERCENT    // 防御减少百分比
                                                                            };

        
        ///  buff Id 结构 从高位 到 低位 24位的  表_ID + 8位id 级别
        //从buff Id 得到 buff NO
        public static uint GetBuffNoByBuffID(uint uiBuffID)
        {
            // Same split as the private GetBuffIdByBuffSvrId, exposed statically for callers that
            // have no manager instance.
            uint uiBuffNo = (uiBuffID & 0xFFFFFF00) >> 8;
            return uiBuffNo;
        }
        //buff Id 结构 从高位 到 低位 24位的  表_ID + 8位id 级别
        //从buff Id 得到 buff 级别
        public static uint GetBuffLevelByBuffID(uint uiBuffID)
        {
            // Example: 0x00012305 gives level 5.
            uint uiBuffLevel = (uiBuffID & 0x000000FF);
            return uiBuffLevel;
        }

        //判断属性是否为百分比数值
        public static bool IsPercentValue(int iArrID)
        {

            // Linear scan of ms_PercentActorAttrType. The ids listed there are stored as
            // hundredths, so the string helpers divide them by 100.
            for (int i = 0; i < ms_PercentActorAttrType.Length; i++)
            {

                if ((int)ms_PercentActorAttrType[i] == iArrID)
                {
                    return true;
                }

            }
            return false;

        }

        //获取 dot 效果的字符串
        public static string GetBuffDotString(BuffConfData stData, int iDotType)
        {

            // Returns an empty string when stData is null or no dot entry has the requested type.
            string strRet = string.Empty;

            if (null != stData)
            {

                for (int i = 0; i < stData.BuffDotData.Length; i++)
                {

                    if ((null != stData.BuffDotData[i]) && (iDotType == stData.BuffDotData[i].DotType))
                    {

                        // DotValueType 1 marks a value stored in hundredths. Example: -250 is
                        // shown as "2.5", while with another type it is shown as "250". The sign
                        // is always dropped.
                        if (1 == stData.BuffDotData[i].DotValueType)
                        {

                            // Only the first entry with a matching DotType is used; the break
                            // below stops the search.
                            strRet = System.Math.Abs(stData.BuffDotData[i].DotValue / 100.0f).ToString();

                        }
                        else
                        {

                            strRet = System.Math.Abs(stData.BuffDotData[i].DotValue).ToString();

                        }

                        break;

                    }
                }

            }

            return strRet;

        }

        //获取 buff 属性值的字符串
        public static string GetBuffAttrValueStringBytAttrID(BuffConfData stData, int iAttrID)
        {

            // A missing attribute reads as 0, so it formats as "0", the same as a stored zero.
            long lAttrValue = GetBuffAttrValueByAttrID(stData, iAttrID);
            string strRet = (System.Math.Abs(lAttrValue)).ToString();

            if (IsPercentValue(iAttrID))
            {
                // Example: a percent attribute stored as -1250 gives "12.5"; a non-percent one
                // gives "1250".
                strRet = ((float)(System.Math.Abs(lAttrValue) / 100.0f)).ToString();
            }


            return strRet;

        }

        //角色属性影响buff 数值
        public static string GetRoleAttr2BuffAttrValueString(BuffConfData stData, int iBuffAttrID)
        {

            // Same formatting as GetBuffAttrValueStringBytAttrID, but applied to role-to-buff
            // effect values matched by BuffAttrID.
            long lAttrValue = GetRoleAttr2BuffAttrValue(stData, iBuffAttrID);
            string strRet = (System.Math.Abs(lAttrValue)).ToString();

            if (IsPercentValue(iBuffAttrID))
            {
                strRet = ((float)(System.Math.Abs(lAttrValue) / 100.0f)).ToString();
            }


            return strRet;

        }

        //获取 buff 属性值
        public static long GetBuffAttrValueByAttrID(BuffConfData stData, int iAttrID)
        {

            // Returns the AttrValue of the first non-null AddBuffAttrEffect entry whose AttrID
            // matches, or 0 when stData is null or nothing matches.
            long lRet = 0;

            if (null != stData)
            {

                for (int i = 0; i < stData.AddBuffAttrEffect.Length; i++)
                {

                    if ((null != stData.AddBuffAttrEffect[i]) && (iAttrID == stData.AddBuffAttrEffect[i].AttrID))
                    {

                        lRet = stData.AddBuffAttrEffect[i].AttrValue;

                        break;

                    }
                }

            }

            return lRet;

        }

        //角色属性影响buff 数值
        public static int GetRoleAttr2BuffAttrValue(BuffConfData stData, int iBuffAttrID)
        {

            // Returns the EffectValue of the first non-null RoleAttr2BuffAttr entry whose
            // BuffAttrID matches, or 0 when stData is null or nothing matches.
            int iRet = 0;

            if (null != stData)
            {

                for (int i = 0; i < stData.RoleAttr2BuffAttr.Length; i++)
                {

                    if ((null != stData.RoleAttr2BuffAttr[i]) && (iBuffAttrID == stData.RoleAttr2BuffAttr[i].BuffAttrID))
                    {

                        iRet = stData.RoleAttr2BuffAttr[i].EffectValue;

                        break;

                    }
                }

            }

            return iRet;

        }
        //私有数据
        private Dictionary<uint, List<BuffConfData>> m_mapBuffNo2BuffAttriData;

        /** brief 加载Bin表格数据后的初始化，或者下次加载时的回调函数
        \param loadedDataList 加载进来表格的数据
        \param error 加载过程发生的错误
        */
        protected void _BinLoadedBuffAttriConfDataCallback(List<tsf4g_csharp_interface> loadedDataList, BinStringTable binStringTable, string error)
        {
            // Same error path as the other callbacks: log and return without touching the counter.
            if (error != null)
            {
                Debug.Error(error);
                return;
            }

            for (int i = 0; i < loadedDataList.Count; ++i)
            {
                // The as-cast gives null for an entry of another type, and such entries are
                // skipped.
                BuffConfData data = loadedDataList[i] as BuffConfData;

                if (data != null)
                {
                    List<BuffConfData> list = null;
                    // Groups rows by BuffNo; one BuffNo can have one row per level, picked later
                    // by GetBuffAttriDataByBuffNoAndLevel.
                    if (m_mapBuffNo2BuffAttriData.TryGetValue(data.BuffNo, out list))
                    {
                        list.Add(data);
                    }
                    else
                    {
                        list = new List<BuffConfData>();

                        list.Add(data);
                        m_mapBuffNo2BuffAttriData[data.BuffNo] = list;
                    }
                }

            }

            //判断bin加载完成
            m_iBinLoadedState--;
            // This is one of the four decrements that share m_iBinLoadedState.
            if (0 == m_iBinLoadedState)
            {
                mOnBinLoadFinished();
            }
        }

        /// <summary>
        /// 根据BuffNo  和 级别 得到 Buff 属性表信息
        /// </summary>
        /// <param name="uiBuffNo"></param>
        /// <param name="uiBuffLevel"></param>
        /// <returns>在没有找到时返回 null</returns>
        public BuffConfData GetBuffAttriDataByBuffNoAndLevel(uint uiBuffNo, uint uiBuffLevel)
        {
            // Needs an exact level match. Unlike GetBuffDataByIdAndBuffLevel it has no fallback
            // row, so an unlisted level returns null even when the BuffNo exists.
            List<BuffConfData> list = null;
            if (m_mapBuffNo2BuffAttriData.TryGetValue(uiBuffNo, out list))
            {
                BuffConfData Buff = null;
                for (int i = 0; i < list.Count; ++i)
                {

                    BuffConfData data = list[i];

                    if (data != null && data.BuffLevel == uiBuffLevel)
                    {
                        Buff = data;
                        break;
                    }
                }
                return Buff;
            }

            return null;
        }

        /// <summary>
        /// 根据 BuffId 得到 Buff 属性表信息
        /// 联合使用 GetBuffNoByBuffID GetBuffLevelByBuffID 和 GetBuffAttriDataByBuffNoAndLevel
        /// </summary>
        /// <param name="uiBuffID">服务器下发的Buff</param>
        /// <returns>在没有找到时返回 null</returns>
        public BuffConfData GetBuffAttriDataByBuffID(uint uiBuffID)
        {

            // Example: 0x00012305 looks up BuffNo 0x123 at level 5.
            uint uiBuffNo = GetBuffNoByBuffID(uiBuffID);
            uint uiBuffLevel = GetBuffLevelByBuffID(uiBuffID);

            return GetBuffAttriDataByBuffNoAndLevel(uiBuffNo, uiBuffLevel);
        }
    }
}
