/*
 * Client-side equipment service that loads seventeen config tables through BinFileLoader callbacks
 * and answers compose, add-star, dismantle, upgrade, blood-wen and stone-fuse lookups by scanning
 * the rows those callbacks store. Each successful table callback calls CheckBinLoaded, which
 * counts down m_iNeedLoadBinNum and moves the service state from Initializing to Initialized once
 * every table has arrived. Request methods build CSPKG packets for the game server. The handlers
 * registered in Initialize route each response either to a C# event or straight into the
 * EquipUpgrade window when that window is open. A handler on the hero's integer attributes shows a
 * fight-value-up popup and refreshes blood-wen state on level up. Two coroutines drive the
 * equipment window a frame at a time until they can click a chosen equipment slot. Lookups run
 * before their table has loaded return null or zero.
 */
namespace CyteTia
{
    using net;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using tsf4g_tdr_csharp;
    using UnityEngine;
    using CyteTia.Framework;
    using pelnelix;

    /// <summary>
    /// Held as Singleton&lt;EquipmentSys&gt;, so one instance owns the tables, the handlers and the
    /// tab map. Of the server-event hooks further down, only OnSrvReconnectLogin does any work; the
    /// disconnect and reconnect hooks are empty.
    /// </summary>
    public class EquipmentSys : Singleton<EquipmentSys>, IInitializeable, IServerEventHandler, IEquipmentSys
    {
        /// <summary>
        /// Holds the enum's default value until the first table callback reaches CheckBinLoaded.
        /// UnInitialize sets it to Shutdown.
        /// </summary>
        protected eServiceState m_eServiceState;
        /// <summary>
        /// Cleared by OnIntAttrChange every time the hero's level rises. This class never sets it
        /// to true, so callers set it through the public field.
        /// </summary>
        public bool bCurLevHaveShowEquipUpRedPoint;
        /// <summary>
        /// Each event below is raised only from a network handler after a response arrives with
        /// CSMsgResult.NoError. Every raise checks for null first, so having no subscribers is
        /// fine.
        /// </summary>
        public event Action<net.CSResEquipRefineRefresh> OnEquipRefined;
        public event Action<CSResBreedXueWen> OnBloodWenFoster;
        public event Action<bool> CanBloodWenUpdate;
        public event Action<CSResExchangeXueWen> OnBloodWenExchange;
        /// <summary>
        /// Raised by both the single-compose and compose-all responses with (iResult, bSucc), so a
        /// subscriber can't tell from the arguments which request it belongs to.
        /// </summary>
        public event Action<int, byte> OnItemComposed;
        public event Action<int, byte> OnDismantled;
        public event Action<int, int> OnEquipTransfered;
        /// <summary>
        /// Arguments are the server result code, the target stone position, a locally built props
        /// object for the target stone (null if building failed) and the success byte.
        /// </summary>
        public event Action<int, ItemPos, GameProps, byte> OnStoneFused;
        /// <summary>
        /// Raised after a successful low compose (bSucc &gt; 0) or add-star (bStarStatus &gt; 0)
        /// with the bag and slot of the affected item. It fires whether or not the equipment window
        /// is open.
        /// </summary>
        public event Action<net.EnmBagType, int> onEquipmentUpgrade;
        /// <summary>
        /// Equals the number of LoadBinFileData calls in Initialize; each successful table callback
        /// decrements it once. A callback that logs an error or gets null data skips the decrement,
        /// so the state then stays Initializing. Adding a table means raising this number.
        /// </summary>
        private int m_iNeedLoadBinNum = 17;
        /// <summary>
        /// Low-compose rate rows, matched by GetOneComposeData on equip type, main item color and
        /// an inclusive total-score band.
        /// </summary>
        private List<bralevan.EquipComposeRate> m_lstEquipComposeRate = new List<bralevan.EquipComposeRate>();
        /// <summary>
        /// Score per quality value (EquipPreName), read by GetOneEquipSocre to weight each piece of
        /// a low compose.
        /// </summary>
        private List<bralevan.EquipComposePrefixNum> m_lstEquipComposePreNameScore = new List<bralevan.EquipComposePrefixNum>();
        /// <summary>
        /// Rate and price rows keyed by equip type, color and level section (use level divided by
        /// ten).
        /// </summary>
        private List<bralevan.EquipComposeRateAndPrice> m_lstEquipComposeRateAndPrice = new List<bralevan.EquipComposeRateAndPrice>();
        /// <summary>
        /// High-compose rows keyed by color and quality, giving the target color and quality of the
        /// preview.
        /// </summary>
        private List<bralevan.HighEquipComposeData> m_lstHighEquipComposeData = new List<bralevan.HighEquipComposeData>();
        /// <summary>
        /// Only the first row is ever read, for the level window that IsFitHeChengCondition allows
        /// around the main item.
        /// </summary>
        private List<bralevan.EquipComposeLevelLimit> m_lstEquipComposeLevelLimit = new List<bralevan.EquipComposeLevelLimit>();
        /// <summary>
        /// Add-star rows, whose Material arrays are reordered by SortMaterial as they are loaded.
        /// </summary>
        private List<bralevan.EquipAddStarRateConf> m_lstEquipAddStarRate = new List<bralevan.EquipAddStarRateConf>();
        /// <summary>
        /// Dismantle rows shared by GetEquipDismantleConf, GetEquipDismantleCost and
        /// IsEquipDismantleMaterial, each scanning in file order.
        /// </summary>
        private List<bralevan.EquipDismantleCoefficient> m_lstEquipDismantleConf = new List<bralevan.EquipDismantleCoefficient>();
        /// <summary>
        /// MingJiang refresh cost rows. Their file order matters, because InitMJMats copies item
        /// ids from consecutive rows.
        /// </summary>
        private List<pelnelix.C_MingJiangRefreshCost> m_lstEquipMingJiangCost = new List<pelnelix.C_MingJiangRefreshCost>();
        /// <summary>
        /// Spar-compose rows, matched on type, colors, quality and an inclusive level range by
        /// GetEquipComposeWithSparConf.
        /// </summary>
        private List<bralevan.EquipComposeWithSpar> m_lstEquipComposeWithSpar = new List<bralevan.EquipComposeWithSpar>();
        private List<bralevan.EquipUpgradeConf> m_lstEquipUpgradeConf = new List<bralevan.EquipUpgradeConf>();
        private List<bralevan.EquipUpgradeLimitConf> m_lstEquipUpgradeLimitConf = new List<bralevan.EquipUpgradeLimitConf>();
        /// <summary>
        /// Keyed by stone level. Since it is filled with Dictionary.Add, a duplicate level in the
        /// table throws during loading.
        /// </summary>
        private Dictionary<int, pelnelix.StoneFuseCost> m_dicStoneFuseCost = new Dictionary<int, pelnelix.StoneFuseCost>();
        /// <summary>
        /// Hero-level thresholds kept in table order. GetRecommendBloodWenLevel walks them as if
        /// they were ascending.
        /// </summary>
        private List<int> m_lstBloodWenLevels = new List<int>();
        private List<pelnelix.C_BloodWenItemConf> m_lstBloodWenItemConf = new List<pelnelix.C_BloodWenItemConf>();
        /// <summary>
        /// Maps a config attribute id to its fight-value factor. It is filled with Add, so a
        /// duplicate id throws during loading.
        /// </summary>
        private Dictionary<int, int> m_dicBloodConvert = new Dictionary<int, int>();
        /// <summary>
        /// Only the first row is handed out, by GetBloodWenFosterConf.
        /// </summary>
        private List<pelnelix.C_BloodWenFosterConf> m_lstBloodWenFosterConf = new List<pelnelix.C_BloodWenFosterConf>();
        /// <summary>
        /// Pairs of qualities in two columns, used by ConverQuality to translate between color 5
        /// and color 6, and by GetOrangeEquipMaxQuality.
        /// </summary>
        private List<bralevan.C_OrangeEquipMapPurpleEquip> m_lstOrangePurpleQualityMap = new List<bralevan.C_OrangeEquipMapPurpleEquip>();
        /// <summary>
        /// These three configs get their own Initialize calls and are not part of the
        /// m_iNeedLoadBinNum count, so the service state does not wait on them.
        /// </summary>
        private ItemCompositionConfig m_kItemCompositionConfig = new ItemCompositionConfig();
        private TransferConfig m_kTransferConfig = new TransferConfig();
        private PropRefineConfig m_propRefineConfig = new PropRefineConfig();
        /// <summary>
        /// Last on/off state reported for each tab, keyed by the tab enum cast to int.
        /// </summary>
        private Dictionary<int, bool> m_dicTabActive = new Dictionary<int, bool>();

        public EquipmentSys()
        {
        }

        public uint uiServiceLevel { get; set; }

        /// <summary>
        /// Insert-or-update: the first report for a tab adds an entry and later reports overwrite
        /// it, so IsTabOn always sees the latest report.
        /// </summary>
        private void _eventOnTabStatChange(eEquipLianDingTab eTab, bool isOn)
        {
            bool flag;
            if (this.m_dicTabActive.TryGetValue((int)eTab, out flag))
            {
                this.m_dicTabActive[(int)eTab] = isOn;
            }
            else
            {
                this.m_dicTabActive.Add((int)eTab, isOn);
            }
        }

        /// <summary>
        /// Subscribes this service to the window's tab-status event. DelTabTrigger must be called
        /// with the same window to stop updates to the tab map.
        /// </summary>
        public void AddTabTrigger(EquipUpgrade eq)
        {
            if (eq != null)
            {
                // A new delegate is made over the same method on each call. Removal in
                // DelTabTrigger therefore relies on the handler list comparing delegates by
                // equality, as .NET delegates do.
                eq.eventOnTabStatusChange.RegisterHandler(new TabStatusChange(this._eventOnTabStatChange));
            }
        }

        /// <summary>
        /// Both the hero level and the equipment level must reach thresholds read from the data
        /// config under keys 0x19 and 0x1a. For example, with thresholds 40 and 50, hero level 45
        /// and equip level 50 give true, while equip level 49 gives false. It returns false when
        /// the config service is missing.
        /// </summary>
        public bool CanComposeOrangeEquip(int equipLevel)
        {
            IDataConfSys dataConf = GameKernel.Get<IDataConfSys>(EServiceType.DataConfSys);
            return ((dataConf != null) && ((ActorUtility.GetHeroLevel() >= dataConf.GetIntData(0x19)) && (equipLevel >= dataConf.GetIntData(0x1a))));
        }

        /// <summary>
        /// Returns a signed difference meant to be read by its sign. When one item has color 5 and
        /// the other color 6, the color-5 quality is first converted through ConverQuality and only
        /// qualities are compared. For example, with a map row (purple 3, orange 1), comparing (5,
        /// 3) with (6, 2) gives 1 - 2 = -1. Same colors compare qualities; other color pairs
        /// compare colors alone.
        /// </summary>
        public int CompareEquipColorAndQuality(int color0, int quality0, int color1, int quality1)
        {
            if ((color0 == 5) && (color1 == 6))
            {
                int convertedQuality0 = this.ConverQuality(color0, quality0);
                return (convertedQuality0 - quality1);
            }
            if ((color0 == 6) && (color1 == 5))
            {
                int convertedQuality1 = this.ConverQuality(color1, quality1);
                return (quality0 - convertedQuality1);
            }
            if (color0 == color1)
            {
                return (quality0 - quality1);
            }
            return (color0 - color1);
        }

        /// <summary>
        /// For color 5, the quality is matched against the map's iPurpleEquipQuality column and the
        /// iOrangeEquipQuality value is returned; color 6 goes the other way. The first non-null
        /// row that matches wins.
        /// </summary>
        public int ConverQuality(int equipColor, int equipQuality)
        {
            int num;
            if (equipColor == 5)
            {
                for (num = 0; num < this.m_lstOrangePurpleQualityMap.Count; num++)
                {
                    if ((this.m_lstOrangePurpleQualityMap[num] != null) && (this.m_lstOrangePurpleQualityMap[num].iPurpleEquipQuality == equipQuality))
                    {
                        return (int) this.m_lstOrangePurpleQualityMap[num].iOrangeEquipQuality;
                    }
                }
            }
            else if (equipColor == 6)
            {
                for (num = 0; num < this.m_lstOrangePurpleQualityMap.Count; num++)
                {
                    if ((this.m_lstOrangePurpleQualityMap[num] != null) && (this.m_lstOrangePurpleQualityMap[num].iOrangeEquipQuality == equipQuality))
                    {
                        return (int) this.m_lstOrangePurpleQualityMap[num].iPurpleEquipQuality;
                    }
                }
            }
            // Reached for any other color or when no row matches. It logs the failure and hands
            // back the input quality unchanged, so callers still get a usable number.
            Debug.Error("查找 橙装<->紫装 品质对应关系失败： equipColor:{0} equipQuality:{1}", new object[] { equipColor, equipQuality });
            return equipQuality;
        }

        public void DelTabTrigger(EquipUpgrade eq)
        {
            if (eq != null)
            {
                eq.eventOnTabStatusChange.UnregisterHandler(new TabStatusChange(this._eventOnTabStatChange));
            }
        }

        /// <summary>
        /// Both overloads compile, so EquipUpgrade as resolved inside CyteTia and
        /// global::EquipUpgrade are distinct types. Both feed the same tab map.
        /// </summary>
        public void AddTabTrigger(global::EquipUpgrade eq)
        {
            if (eq != null)
            {
                eq.eventOnTabStatusChange.RegisterHandler(new TabStatusChange(this._eventOnTabStatChange));
            }
        }

        public void DelTabTrigger(global::EquipUpgrade eq)
        {
            if (eq != null)
            {
                eq.eventOnTabStatusChange.UnregisterHandler(new TabStatusChange(this._eventOnTabStatChange));
            }
        }

        /// <summary>
        /// Returns the first row matching quality, type, color and an inclusive level range, or
        /// null. The color defaults to 5 when the caller omits it.
        /// </summary>
        public bralevan.EquipDismantleCoefficient GetEquipDismantleConf(int iQua, int iEquipType, int iLevel, int iEquipColor = 5)
        {
            bralevan.EquipDismantleCoefficient coefficient = null;
            for (int i = 0; i < this.m_lstEquipDismantleConf.Count; i++)
            {
                bralevan.EquipDismantleCoefficient coefficient2 = this.m_lstEquipDismantleConf[i];
                if (((((coefficient2.EquipType == iEquipType) && (iLevel >= coefficient2.LevelMin)) && (iLevel <= coefficient2.LevelMax)) && (coefficient2.EquipColor == iEquipColor)) && (coefficient2.EquipQuality == iQua))
                {
                    coefficient = coefficient2;
                    break;
                }
            }
            return coefficient;
        }

        /// <summary>
        /// Ignores color and quality and returns MoneyNum from the first row whose type (2 for ride
        /// equipment, 1 otherwise) and inclusive level range fit. When several rows share a range,
        /// file order decides. It returns 0 when nothing fits.
        /// </summary>
        public int GetEquipDismantleCost(int iLevel, bool bRideEquip)
        {
            int num = bRideEquip ? 2 : 1;
            for (int i = 0; i < this.m_lstEquipDismantleConf.Count; i++)
            {
                bralevan.EquipDismantleCoefficient coefficient = this.m_lstEquipDismantleConf[i];
                if (((coefficient != null) && (coefficient.EquipType == num)) && ((iLevel >= coefficient.LevelMin) && (iLevel <= coefficient.LevelMax)))
                {
                    return coefficient.MoneyNum;
                }
            }
            return 0;
        }

        /// <summary>
        /// Rows are matched on equip type and the current star, not the target star. The returned
        /// row's Material array has already been sorted at load.
        /// </summary>
        public bralevan.EquipAddStarRateConf GetEquipAddStarData(int iStarLevel, int iEquipType)
        {
            for (int i = 0; i < this.m_lstEquipAddStarRate.Count; i++)
            {
                bralevan.EquipAddStarRateConf conf = this.m_lstEquipAddStarRate[i];
                if ((iEquipType == conf.EquipType) && (conf.CurrStar == iStarLevel))
                {
                    return conf;
                }
            }
            return null;
        }

        /// <summary>
        /// TryGetValue leaves cost null for a missing level, so an unknown level returns null.
        /// </summary>
        public pelnelix.StoneFuseCost GetStoneFuseCostByLevel(int level)
        {
            StoneFuseCost cost = null;
            if (this.m_dicStoneFuseCost != null)
            {
                this.m_dicStoneFuseCost.TryGetValue(level, out cost);
            }
            return cost;
        }

        /// <summary>
        /// Reads ShowPercent from the rate row GetOneComposeData picks. It returns 0f, after
        /// logging, when fewer than five items are given or no score band fits.
        /// </summary>
        public float GetLowPreviewPercent(GamePropsEquip[] arrEquip)
        {
            bralevan.EquipComposeRate rate = this.GetOneComposeData(arrEquip);
            if (rate == null)
            {
                Debug.Error("装备品质提升配置表-生成概率表，找不到对应的分数段数据");
                return 0f;
            }
            return (float) rate.ShowPercent;
        }

        /// <summary>
        /// The level section uses integer division. For example, use level 47 gives section 4 and
        /// matches a row with EquipLevelSec 4, while level 50 moves to section 5. The type is 2 for
        /// ride equipment and 1 otherwise, and the color must match exactly.
        /// </summary>
        public bralevan.EquipComposeRateAndPrice GetLowEquipRateAndPrice(GamePropsEquip prop)
        {
            if (prop == null)
            {
                return null;
            }
            int equipType = prop.IsRideEquip ? 2 : 1;
            for (int i = 0; i < this.m_lstEquipComposeRateAndPrice.Count; i++)
            {
                bralevan.EquipComposeRateAndPrice price = this.m_lstEquipComposeRateAndPrice[i];
                int levelSection = prop.PropsUseLevel / 10;
                if (((price.EquipType == equipType) && (price.Color == prop.Color)) && (levelSection == price.EquipLevelSec))
                {
                    return price;
                }
            }
            return null;
        }

        /// <summary>
        /// First row only. It returns 0 on an empty table, which in IsFitHeChengCondition leaves no
        /// room above the main item's level.
        /// </summary>
        public byte GetLowEquipLevelLimit_Max()
        {
            if (this.m_lstEquipComposeLevelLimit.Count > 0)
            {
                return this.m_lstEquipComposeLevelLimit[0].MaxLevel;
            }
            return 0;
        }

        /// <summary>
        /// First row only. It returns 0 on an empty table, which leaves no room below the main
        /// item's level.
        /// </summary>
        public byte GetLowEquipLevelLimit_Min()
        {
            if (this.m_lstEquipComposeLevelLimit.Count > 0)
            {
                return this.m_lstEquipComposeLevelLimit[0].MinLevel;
            }
            return 0;
        }

        /// <summary>
        /// Builds the predicted result of a low compose from the main item's config id and the
        /// color and quality shown in the rate row. It returns null when fewer than five pieces are
        /// given or no rate row matches them.
        /// </summary>
        public GamePropsEquip GetLowPreviewEquip(GamePropsEquip[] arrEquip)
        {
            bralevan.EquipComposeRate rate = this.GetOneComposeData(arrEquip);
            if (rate == null)
            {
                Debug.Error("装备品质提升配置表-生成概率表，找不到对应的分数段数据");
                return null;
            }
            // Only color and quality come from the rate row; the item config id is taken from
            // arrEquip[0], so the main item must be first in the array.
            return GameKernel.Get<IGamePropsSys>(EServiceType.GamePropsSys).BuildGameEquip(arrEquip[0].ItemConfigID, rate.ShowColor, rate.ShowQuality);
        }

        /// <summary>
        /// Needs at least five entries. arrEquip[0] is the main item: its ride flag and color
        /// select the candidate rows, and the weighted total score must fall in [NumLower,
        /// NumUpper] inclusive. The first row that passes is returned, or null if none does.
        /// </summary>
        private bralevan.EquipComposeRate GetOneComposeData(GamePropsEquip[] arrEquip)
        {
            if (arrEquip.Length < 5)
            {
                Debug.Error("arrEquip Length is illegal");
                return null;
            }
            GamePropsEquip equip = arrEquip[0];
            int equipType = equip.IsRideEquip ? 2 : 1;
            bralevan.EquipComposeRate rate = null;
            for (int i = 0; i < this.m_lstEquipComposeRate.Count; i++)
            {
                int totalScore = this.GetAllEquipSocre(arrEquip);
                rate = this.m_lstEquipComposeRate[i];
                if (((rate.EquipType == equipType) && (rate.Color == equip.Color)) && ((totalScore >= rate.NumLower) && (totalScore <= rate.NumUpper)))
                {
                    return rate;
                }
            }
            return null;
        }

        /// <summary>
        /// A null slot or a quality with no score row counts 0, so empty slots add nothing to the
        /// total.
        /// </summary>
        private int GetOneEquipSocre(GamePropsEquip equip)
        {
            if (equip == null)
            {
                return 0;
            }
            for (int i = 0; i < this.m_lstEquipComposePreNameScore.Count; i++)
            {
                if (this.m_lstEquipComposePreNameScore[i].EquipPreName == equip.Quality)
                {
                    return this.m_lstEquipComposePreNameScore[i].Num;
                }
            }
            return 0;
        }

        /// <summary>
        /// The main item counts four times and every later entry counts once, with no cap on the
        /// array length. For example, a main score of 10 and four others of 5 give 40 + 20 = 60.
        /// </summary>
        private int GetAllEquipSocre(GamePropsEquip[] arrEquip)
        {
            int num = this.GetOneEquipSocre(arrEquip[0]) * 4;
            for (int i = 1; i < arrEquip.Length; i++)
            {
                num += this.GetOneEquipSocre(arrEquip[i]);
            }
            return num;
        }

        /// <summary>
        /// Builds a preview of the item one star higher from a hand-made CSItemInfo and lets
        /// GamePropsSys turn it into a props object. The base and random attributes are assigned
        /// from the source item. The add-star attributes are rebuilt into new pairs with the star
        /// count raised by one. It returns null for a null item.
        /// </summary>
        public GamePropsEquip GetAddStarPreviewEquip(GamePropsEquip equip)
        {
            int num;
            if (equip == null)
            {
                return null;
            }
            net.CSItemInfo item = new net.CSItemInfo();
            // Fills the same fields a server item record would carry, so BuildGameProps can treat
            // this preview like a real item.
            item.chSelectType = 2;
            item.dwItemNo = equip.ItemConfigID;
            item.bColor = equip.Color;
            item.bQuality = equip.Quality;
            item.stDataDetail = new CSItemDataDetail();
            item.stDataDetail.stEquipDataDetail = new CSEquipDetail();
            item.stDataDetail.stEquipDataDetail.stBaseAttr = equip.m_kEquipBaseAttr;
            item.stDataDetail.stEquipDataDetail.bRandAttrExist = 1;
            item.stDataDetail.stEquipDataDetail.stRandAttr = equip.m_kEquipRandAttr;
            item.stDataDetail.stEquipDataDetail.bMingJiangAttrExist = 1;
            item.stDataDetail.stEquipDataDetail.bAddStarAttrExist = 1;
            item.stDataDetail.stEquipDataDetail.stAddStarAttr = new CSEquipAddStarAttr();
            if (equip.m_kCSEquipAddStarAttr != null)
            {
                // The sum is cast to byte, so a current star of 255 wraps to 0.
                item.stDataDetail.stEquipDataDetail.stAddStarAttr.bCurrStar = (byte) (equip.m_kCSEquipAddStarAttr.bCurrStar + 1);
                item.stDataDetail.stEquipDataDetail.stAddStarAttr.bAttrNum = equip.m_kCSEquipAddStarAttr.bAttrNum;
                // The new array is sized by bAttrNum, and the loop reads that many entries from
                // the source, so the source astAttr must hold at least bAttrNum pairs.
                item.stDataDetail.stEquipDataDetail.stAddStarAttr.astAttr = new CSAttrPairInfo[equip.m_kCSEquipAddStarAttr.bAttrNum];
                for (num = 0; num < item.stDataDetail.stEquipDataDetail.stAddStarAttr.astAttr.Length; num++)
                {
                    item.stDataDetail.stEquipDataDetail.stAddStarAttr.astAttr[num] = new CSAttrPairInfo();
                    item.stDataDetail.stEquipDataDetail.stAddStarAttr.astAttr[num].iAttrId = equip.m_kCSEquipAddStarAttr.astAttr[num].iAttrId;
                    item.stDataDetail.stEquipDataDetail.stAddStarAttr.astAttr[num].iValue = equip.m_kCSEquipAddStarAttr.astAttr[num].iValue;
                }
            }
            else
            {
                // An item with no add-star data previews as star 1 with no star attributes.
                item.stDataDetail.stEquipDataDetail.stAddStarAttr.bCurrStar = 1;
            }
            // The unchecked cast of uint.MaxValue stores -1 (all bits set) in the fight-power
            // field.
            item.stDataDetail.stEquipDataDetail.dwFightPower = unchecked((int)uint.MaxValue);
            // The as cast yields null if the built props object is not a GamePropsEquip.
            return (GameKernel.Get<IGamePropsSys>(EServiceType.GamePropsSys).BuildGameProps(item) as GamePropsEquip);
        }

        /// <summary>
        /// Matches the item's color and quality against the row's Color and EquipPreName; the first
        /// match wins. It returns null for a null item or when no row matches.
        /// </summary>
        public bralevan.HighEquipComposeData GetHighEquipComposeData(GameProps prop)
        {
            if (prop == null)
            {
                return null;
            }
            for (int i = 0; i < this.m_lstHighEquipComposeData.Count; i++)
            {
                bralevan.HighEquipComposeData data = this.m_lstHighEquipComposeData[i];
                if ((prop.Color == data.Color) && (prop.Quality == data.EquipPreName))
                {
                    return data;
                }
            }
            return null;
        }

        /// <summary>
        /// Keeps the item's config id and swaps in the row's target color and quality. It returns
        /// null when the item is null or has no high-compose row.
        /// </summary>
        public GamePropsEquip GetHighPreviewEquip(GamePropsEquip equip)
        {
            if (equip == null)
            {
                return null;
            }
            bralevan.HighEquipComposeData data = this.GetHighEquipComposeData(equip);
            if (data != null)
            {
                GamePropsEquip equip2 = (GameKernel.Get<IGamePropsSys>(EServiceType.GamePropsSys).BuildGameEquip(equip.ItemConfigID, data.TargetColor, data.TargetPreName) as GamePropsEquip);
                return equip2;
            }
            return null;
        }

        /// <summary>
        /// Delegates to the refine config, returning null only if that field is null.
        /// </summary>
        public pelnelix.PropMaterialMeta GetPropMaterialMeta(byte id)
        {
            if (this.m_propRefineConfig == null)
            {
                return null;
            }
            return this.m_propRefineConfig.GetPropMaterialMeta(id);
        }

        /// <summary>
        /// Order: queue the seventeen table loads, initialize the three sub-configs, register the
        /// response handlers on the game-server connector, then hook the hero's attribute event.
        /// The hero actor must already exist when this runs, because its Attribute is used without
        /// a null check.
        /// </summary>
        public void Initialize()
        {
            // Each callback below stores its rows and, on success only, calls CheckBinLoaded, so
            // the service state tracks how many of these loads have finished.
            BinFileLoader.LoadBinFileData<bralevan.EquipComposeRate>("BinFile/item/c_equip_compose_rate.bin", new BinFileLoader.BinFileLoadedCallback(this.OnEuipComposeRateBinLoaded));
            BinFileLoader.LoadBinFileData<bralevan.EquipComposePrefixNum>("BinFile/item/c_equip_compose_prefix_num.bin", new BinFileLoader.BinFileLoadedCallback(this.OnEquipComposePrefixNumBinLoaded));
            BinFileLoader.LoadBinFileData<bralevan.EquipComposeRateAndPrice>("BinFile/item/c_equip_compose_rate_price.bin", new BinFileLoader.BinFileLoadedCallback(this.OnEquipComposeRateAndPriceBinLoaded));
            BinFileLoader.LoadBinFileData<bralevan.HighEquipComposeData>("BinFile/item/c_high_equip_compose_data.bin", new BinFileLoader.BinFileLoadedCallback(this.OnHighEquipComposeDataBinLoaded));
            BinFileLoader.LoadBinFileData<bralevan.EquipComposeLevelLimit>("BinFile/item/c_low_equip_compose_level_limit.bin", new BinFileLoader.BinFileLoadedCallback(this.OnEquipComposeLevelLimitBinLoaded));
            BinFileLoader.LoadBinFileData<bralevan.EquipAddStarRateConf>("BinFile/item/c_equip_addstar_rate.bin", new BinFileLoader.BinFileLoadedCallback(this.OnEquipAddStarRateConfBinLoaded));
            BinFileLoader.LoadBinFileData<bralevan.EquipDismantleCoefficient>("BinFile/item/c_equip_dismantle_coefficient.bin", new BinFileLoader.BinFileLoadedCallback(this.OnEquipDismantleConfBinLoaded));
            BinFileLoader.LoadBinFileData<pelnelix.C_MingJiangRefreshCost>("BinFile/item/c_equip_mingjiang_cost.bin", new BinFileLoader.BinFileLoadedCallback(this.OnEquipMingJiangCostBinLoaded));
            BinFileLoader.LoadBinFileData<bralevan.EquipComposeWithSpar>("BinFile/item/c_equip_compose_with_spar.bin", new BinFileLoader.BinFileLoadedCallback(this.OnEquipComposeWithSparBinLoaded));
            BinFileLoader.LoadBinFileData<bralevan.EquipUpgradeConf>("BinFile/item/c_equip_upgrade_conf.bin", new BinFileLoader.BinFileLoadedCallback(this.OnEquipUpgradeConfBinLoaded));
            BinFileLoader.LoadBinFileData<bralevan.EquipUpgradeLimitConf>("BinFile/item/c_equip_upgrade_limit_conf.bin", new BinFileLoader.BinFileLoadedCallback(this.OnEquipUpgradeLimitConfBinLoaded));
            BinFileLoader.LoadBinFileData<pelnelix.StoneFuseCost>("BinFile/stone/c_stone_fuse_cost.bin", new BinFileLoader.BinFileLoadedCallback(this.OnStoneFuseCostLoaded));
            BinFileLoader.LoadBinFileData<pelnelix.C_BloodWenLevels>("BinFile/item/c_bloodwen_level.bin", new BinFileLoader.BinFileLoadedCallback(this.OnBloodWenLevelLoaded));
            BinFileLoader.LoadBinFileData<pelnelix.C_BloodWenFosterConf>("BinFile/item/c_bloodwen_foster_conf.bin", new BinFileLoader.BinFileLoadedCallback(this.OnBloodWenFosterConfLoaded));
            BinFileLoader.LoadBinFileData<pelnelix.C_BloodWenFosterConvert>("BinFile/item/c_bloodwen_convert.bin", new BinFileLoader.BinFileLoadedCallback(this.OnBloodWenConvertLoaded));
            BinFileLoader.LoadBinFileData<pelnelix.C_BloodWenItemConf>("BinFile/item/c_bloodwen_basic_conf.bin", new BinFileLoader.BinFileLoadedCallback(this.OnBloodWenBasicConfLoaded));
            BinFileLoader.LoadBinFileData<bralevan.C_OrangeEquipMapPurpleEquip>("BinFile/item/c_orange_purple_map.bin", new BinFileLoader.BinFileLoadedCallback(this.OnOrangeEquipPurpleEquipQualityBinLoaded));
            this.m_kItemCompositionConfig.Initialize();
            this.m_kTransferConfig.Initialize();
            this.m_propRefineConfig.Initialize();
            // Each handler gets a new delegate; UnInitialize removes handlers by building equal
            // delegates over the same methods.
            Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)EnmCmdID.CS_RES_COMPOSE_EQUIP, new MsgProcessCallback(this.OnResponseLowCompose), eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)EnmCmdID.CS_RES_EQUIP_ADDSTAR, new MsgProcessCallback(this.OnResponseUpgradeStar), eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)EnmCmdID.CS_RES_DISMANTLE_EQUIP, new MsgProcessCallback(this.OnResponseDismantle), eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)EnmCmdID.CS_RES_MOVE_STAR, new MsgProcessCallback(this.OnEquipTransfer), eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)EnmCmdID.CS_RES_COMPOSE_ONE_GOODS, new MsgProcessCallback(this.OnComposeItem), eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)EnmCmdID.CS_RES_COMPOSE_ALL_GOODS, new MsgProcessCallback(this.OnComposeItemAll), eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)EnmCmdID.CS_RES_REFRESH_MINGJIANG, new MsgProcessCallback(this.OnResponseRefMingJiang), eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)EnmCmdID.CS_RES_SAVE_MINGJIANG, new MsgProcessCallback(this.OnResponseSaveMingJiang), eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)EnmCmdID.CS_RES_EQUIP_UPGRADE, new MsgProcessCallback(this.OnResponseUpgradeEquipment), eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)EnmCmdID.CS_RES_FUSE_STONE, new MsgProcessCallback(this.OnResponseFuseStone), eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)EnmCmdID.CS_RES_EQUIP_REFINE_REFRESH, new MsgProcessCallback(this.OnPropRefine), eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)EnmCmdID.CS_RES_EXCHANGE_XUEWEN, new MsgProcessCallback(this.OnResExchangeBloodWen), eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)EnmCmdID.CS_RES_BREED_XUEWEN, new MsgProcessCallback(this.OnResFosterBloodWen), eYlmConnectorType.GameSvr);
            // Fight-power and level changes reach OnIntAttrChange through this handler.
            SceneActor actor = (GameKernel.Get(EServiceType.ActorManager) as IActorManager).GetHero();
            actor.Attribute.OnModifyIntAttributeEvent.RegisterHandler(new ActorAttribute.OnModifyIntAttrCallback(this.OnIntAttrChange));
        }

        /// <summary>
        /// Marks the service Shutdown first, so GetServiceState reports it even while handlers are
        /// being removed. It then detaches the hero attribute handler and unregisters the response
        /// handlers listed below.
        /// </summary>
        public void UnInitialize()
        {
            this.m_eServiceState = eServiceState.Shutdown;
            SceneActor actor = (GameKernel.Get(EServiceType.ActorManager) as IActorManager).GetHero();
            actor.Attribute.OnModifyIntAttributeEvent.UnregisterHandler(new ActorAttribute.OnModifyIntAttrCallback(this.OnIntAttrChange));
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)EnmCmdID.CS_RES_COMPOSE_EQUIP, new MsgProcessCallback(this.OnResponseLowCompose), eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)EnmCmdID.CS_RES_EQUIP_ADDSTAR, new MsgProcessCallback(this.OnResponseUpgradeStar), eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)EnmCmdID.CS_RES_DISMANTLE_EQUIP, new MsgProcessCallback(this.OnResponseDismantle), eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)EnmCmdID.CS_RES_MOVE_STAR, new MsgProcessCallback(this.OnEquipTransfer), eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)EnmCmdID.CS_RES_COMPOSE_ONE_GOODS, new MsgProcessCallback(this.OnComposeItem), eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)EnmCmdID.CS_RES_COMPOSE_ALL_GOODS, new MsgProcessCallback(this.OnComposeItemAll), eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)EnmCmdID.CS_RES_REFRESH_MINGJIANG, new MsgProcessCallback(this.OnResponseRefMingJiang), eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)EnmCmdID.CS_RES_SAVE_MINGJIANG, new MsgProcessCallback(this.OnResponseSaveMingJiang), eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)EnmCmdID.CS_RES_EQUIP_UPGRADE, new MsgProcessCallback(this.OnResponseUpgradeEquipment), eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)EnmCmdID.CS_RES_EXCHANGE_XUEWEN, new MsgProcessCallback(this.OnResExchangeBloodWen), eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)EnmCmdID.CS_RES_BREED_XUEWEN, new MsgProcessCallback(this.OnResFosterBloodWen), eYlmConnectorType.GameSvr);
        }

        public eServiceState GetServiceState()
        {
            return this.m_eServiceState;
        }

        /// <summary>
        /// Called once per successful table load. Traced from 17: the first load sets 16 and
        /// Initializing, and the seventeenth sets 0 and Initialized. Any later reload keeps the
        /// count at or below zero, so the state stays Initialized.
        /// </summary>
        private void CheckBinLoaded()
        {
            this.m_iNeedLoadBinNum--;
            if (this.m_iNeedLoadBinNum <= 0)
            {
                this.m_eServiceState = eServiceState.Initialized;
            }
            else
            {
                this.m_eServiceState = eServiceState.Initializing;
            }
        }

        /// <summary>
        /// Ranks add-star material item numbers, with two numbers sharing each rank from 0 to 4. An
        /// empty slot (0) ranks last with int.MaxValue, and any other number ranks -1, ahead of
        /// every listed material.
        /// </summary>
        private int GetSortID(uint uMaterialNo)
        {
            switch (uMaterialNo)
            {
                case 110018:
                case 110108:
                    return 0;

                case 110019:
                case 110109:
                    return 1;

                case 110020:
                case 110110:
                    return 2;

                case 110021:
                case 110111:
                    return 3;

                case 110093:
                case 110112:
                    return 4;

                case 0:
                    return int.MaxValue;
            }
            return -1;
        }

        /// <summary>
        /// In-place exchange sort, ascending by GetSortID, and not stable. For example, ranks [2,
        /// empty, 0] become [0, 2, empty]: at i=0 the rank-0 item swaps to the front, and at i=1
        /// the rank-2 item swaps ahead of the empty slot.
        /// </summary>
        private void SortMaterial(ref bralevan.AddStarMaterial[] material)
        {
            for (int i = 0; i < material.Length; i++)
            {
                bralevan.AddStarMaterial first = material[i];
                for (int j = i + 1; j < material.Length; j++)
                {
                    bralevan.AddStarMaterial second = material[j];
                    if (this.GetSortID((uint) first.ItemNo) > this.GetSortID((uint) second.ItemNo))
                    {
                        material[i] = second;
                        material[j] = first;
                        // Keeps first pointing at what now sits in slot i, so later comparisons in
                        // the inner loop use the new occupant.
                        first = second;
                    }
                }
            }
        }

        /// <summary>
        /// Returns the live list, not a copy, so a caller that changes it changes what
        /// GetRecommendBloodWenLevel reads.
        /// </summary>
        public List<int> GetBloodWenLevels()
        {
            return this.m_lstBloodWenLevels;
        }

        /// <summary>
        /// Sums each base attribute's value times its conversion factor, looked up with
        /// isFromClient false because the attribute ids here are server ids. For example,
        /// attributes (a, 100) and (b, 20) with factors 3 and 5 give 300 + 100 = 400. An attribute
        /// with no factor adds 0, and a null item gives 0.
        /// </summary>
        public int GetBloodWenFightValueByID(GamePropsEquip prop)
        {
            int num = 0;
            if (prop != null)
            {
                net.CSEquipBaseAttr baseAttr = prop.m_kEquipBaseAttr;
                for (int i = 0; i < baseAttr.bAttrNum; i++)
                {
                    num += baseAttr.astAttr[i].iValue * this.GetBloodWenConvert(baseAttr.astAttr[i].iAttrId, false);
                }
            }
            return num;
        }

        /// <summary>
        /// Returns 0 when BloodWen.GetMyBloodWen does not yield a GamePropsEquip.
        /// </summary>
        public int GetMyBloodWenFightValue()
        {
            int num = 0;
            GamePropsEquip equip = BloodWen.GetMyBloodWen() as GamePropsEquip;
            if (equip != null)
            {
                num = this.GetBloodWenFightValueByID(equip);
            }
            return num;
        }

        /// <summary>
        /// Picks the highest threshold at or below the hero level. With thresholds [30, 50, 70],
        /// hero 55 stops at i=1 and returns 50, while hero 80 passes both pairs and takes the last
        /// threshold, 70, on the i == Count-2 step. Below the first threshold it returns 0, or the
        /// first threshold when breakLock is set. An empty list gives 0.
        /// </summary>
        public int GetRecommendBloodWenLevel(bool breakLock = false)
        {
            int num = 0;
            int heroLevel = ActorUtility.GetHeroLevel();
            if ((this.m_lstBloodWenLevels != null) && (this.m_lstBloodWenLevels.Count > 0))
            {
                if (heroLevel < this.m_lstBloodWenLevels[0])
                {
                    if (breakLock)
                    {
                        num = this.m_lstBloodWenLevels[0];
                    }
                    else
                    {
                        num = 0;
                    }
                }
                else
                {
                    for (int i = 0; i < (this.m_lstBloodWenLevels.Count - 1); i++)
                    {
                        if ((this.m_lstBloodWenLevels[i] <= heroLevel) && (this.m_lstBloodWenLevels[i + 1] > heroLevel))
                        {
                            num = this.m_lstBloodWenLevels[i];
                            break;
                        }
                        if (i == (this.m_lstBloodWenLevels.Count - 2))
                        {
                            num = this.m_lstBloodWenLevels[i + 1];
                        }
                    }
                }
            }
            return num;
        }

        /// <summary>
        /// Returns the first foster row, or null while the table is empty.
        /// </summary>
        public pelnelix.C_BloodWenFosterConf GetBloodWenFosterConf()
        {
            pelnelix.C_BloodWenFosterConf conf = null;
            if (this.m_lstBloodWenFosterConf.Count != 0)
            {
                conf = this.m_lstBloodWenFosterConf[0];
            }
            return conf;
        }

        /// <summary>
        /// With isFromClient true, ID is a config attribute id and is looked up directly. With
        /// false, each stored key is mapped to its server attribute id through GamePropsSys, and
        /// the factor of the first key whose server id equals ID is returned.
        /// </summary>
        public int GetBloodWenConvert(int ID, bool isFromClient = true)
        {
            int num = 0;
            if (!isFromClient)
            {
                Dictionary<int, int>.Enumerator enumerator = this.m_dicBloodConvert.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    if (Singleton<GamePropsSys>.Instance.GetServerAttrIDFromConfAttrID((EnmResActorAttrType) enumerator.Current.Key) == ID)
                    {
                        return enumerator.Current.Value;
                    }
                }
            }
            // Fallback for both modes: a direct lookup with ID as the config key, giving 0 when
            // absent.
            this.m_dicBloodConvert.TryGetValue(ID, out num);
            return num;
        }

        public List<pelnelix.C_BloodWenItemConf> GetBloodWenItemList()
        {
            return this.m_lstBloodWenItemConf;
        }

        /// <summary>
        /// Returns the first row with that ItemID, or null.
        /// </summary>
        public pelnelix.C_BloodWenItemConf GetBloodWenItemByID(int itemID)
        {
            pelnelix.C_BloodWenItemConf conf = null;
            for (int i = 0; i < this.m_lstBloodWenItemConf.Count; i++)
            {
                if (this.m_lstBloodWenItemConf[i].ItemID == itemID)
                {
                    conf = this.m_lstBloodWenItemConf[i];
                    break;
                }
            }
            return conf;
        }

        /// <summary>
        /// Returns MoneyNum of the first non-null row with that item id, or 0.
        /// </summary>
        public int GetEquipMingJiangCost(int iMatID)
        {
            for (int i = 0; i < this.m_lstEquipMingJiangCost.Count; i++)
            {
                pelnelix.C_MingJiangRefreshCost cost = this.m_lstEquipMingJiangCost[i];
                if ((cost != null) && (cost.ItemID == iMatID))
                {
                    return cost.MoneyNum;
                }
            }
            return 0;
        }

        /// <summary>
        /// Blood-wen can be updated when an exchange is available or the foster count is non-zero.
        /// The result goes to CanBloodWenUpdate subscribers each time this runs, not only when it
        /// changes.
        /// </summary>
        public void CalcBloodWenState()
        {
            bool canUpdate = BloodWen.canExchangeBloodWen || (BloodWen.canFosterBloodWen != 0);
            if (this.CanBloodWenUpdate != null)
            {
                this.CanBloodWenUpdate(canUpdate);
            }
        }

        /// <summary>
        /// Every table callback follows one pattern: an error is logged and the table is left as it
        /// was, null data is ignored, and otherwise the list is cleared and refilled. A reload
        /// therefore replaces rows instead of appending, and only a refill counts toward
        /// CheckBinLoaded.
        /// </summary>
        private void OnBloodWenBasicConfLoaded(List<tsf4g_csharp_interface> listLoadedBinData, BinStringTable binStringTable, string error)
        {
            if (error != null)
            {
                Debug.Error(error);
            }
            else if (listLoadedBinData != null)
            {
                this.m_lstBloodWenItemConf.Clear();
                for (int i = 0; i < listLoadedBinData.Count; i++)
                {
                    // The as cast stores null for a row of another type; lookups that dereference
                    // rows without a null check would then fail.
                    C_BloodWenItemConf item = listLoadedBinData[i] as C_BloodWenItemConf;
                    this.m_lstBloodWenItemConf.Add(item);
                }
                this.CheckBinLoaded();
            }
        }

        private void OnBloodWenConvertLoaded(List<tsf4g_csharp_interface> listLoadedBinData, BinStringTable binStringTable, string error)
        {
            if (error != null)
            {
                Debug.Error(error);
            }
            else if (listLoadedBinData != null)
            {
                this.m_dicBloodConvert.Clear();
                for (int i = 0; i < listLoadedBinData.Count; i++)
                {
                    C_BloodWenFosterConvert convert = listLoadedBinData[i] as C_BloodWenFosterConvert;
                    // Dictionary.Add throws on a duplicate ID, which aborts the refill before
                    // CheckBinLoaded runs.
                    this.m_dicBloodConvert.Add(convert.ID, convert.Value);
                }
                this.CheckBinLoaded();
            }
        }

        private void OnBloodWenFosterConfLoaded(List<tsf4g_csharp_interface> listLoadedBinData, BinStringTable binStringTable, string error)
        {
            if (error != null)
            {
                Debug.Error(error);
            }
            else if (listLoadedBinData != null)
            {
                this.m_lstBloodWenFosterConf.Clear();
                for (int i = 0; i < listLoadedBinData.Count; i++)
                {
                    C_BloodWenFosterConf item = listLoadedBinData[i] as C_BloodWenFosterConf;
                    this.m_lstBloodWenFosterConf.Add(item);
                }
                this.CheckBinLoaded();
            }
        }

        private void OnBloodWenLevelLoaded(List<tsf4g_csharp_interface> listLoadedBinData, BinStringTable binStringTable, string error)
        {
            if (error != null)
            {
                Debug.Error(error);
            }
            else if (listLoadedBinData != null)
            {
                this.m_lstBloodWenLevels.Clear();
                for (int i = 0; i < listLoadedBinData.Count; i++)
                {
                    C_BloodWenLevels levels = listLoadedBinData[i] as C_BloodWenLevels;
                    // Only the Levels value is kept, in table order, which is the order
                    // GetRecommendBloodWenLevel assumes is ascending.
                    this.m_lstBloodWenLevels.Add(levels.Levels);
                }
                this.CheckBinLoaded();
            }
        }

        private void OnEquipAddStarRateConfBinLoaded(List<tsf4g_csharp_interface> listLoadedBinData, BinStringTable binStringTable, string error)
        {
            if (error != null)
            {
                Debug.Error(error);
            }
            else if (listLoadedBinData != null)
            {
                this.m_lstEquipAddStarRate.Clear();
                for (int i = 0; i < listLoadedBinData.Count; i++)
                {
                    bralevan.EquipAddStarRateConf conf = listLoadedBinData[i] as bralevan.EquipAddStarRateConf;
                    // Each row's Material array is sorted in place before it is stored, so
                    // GetEquipAddStarData always hands out materials in GetSortID order.
                    this.SortMaterial(ref conf.Material);
                    this.m_lstEquipAddStarRate.Add(conf);
                }
                this.CheckBinLoaded();
            }
        }

        private void OnEquipComposePrefixNumBinLoaded(List<tsf4g_csharp_interface> listLoadedBinData, BinStringTable binStringTable, string error)
        {
            if (error != null)
            {
                Debug.Error(error);
            }
            else if (listLoadedBinData != null)
            {
                this.m_lstEquipComposePreNameScore.Clear();
                for (int i = 0; i < listLoadedBinData.Count; i++)
                {
                    bralevan.EquipComposePrefixNum item = listLoadedBinData[i] as bralevan.EquipComposePrefixNum;
                    this.m_lstEquipComposePreNameScore.Add(item);
                }
                this.CheckBinLoaded();
            }
        }

        private void OnEquipComposeRateAndPriceBinLoaded(List<tsf4g_csharp_interface> listLoadedBinData, BinStringTable binStringTable, string error)
        {
            if (error != null)
            {
                Debug.Error(error);
            }
            else if (listLoadedBinData != null)
            {
                this.m_lstEquipComposeRateAndPrice.Clear();
                for (int i = 0; i < listLoadedBinData.Count; i++)
                {
                    bralevan.EquipComposeRateAndPrice price = listLoadedBinData[i] as bralevan.EquipComposeRateAndPrice;
                    this.m_lstEquipComposeRateAndPrice.Add(price);
                }
                this.CheckBinLoaded();
            }
        }

        private void OnHighEquipComposeDataBinLoaded(List<tsf4g_csharp_interface> listLoadedBinData, BinStringTable binStringTable, string error)
        {
            if (error != null)
            {
                Debug.Error(error);
            }
            else if (listLoadedBinData != null)
            {
                this.m_lstHighEquipComposeData.Clear();
                for (int i = 0; i < listLoadedBinData.Count; i++)
                {
                    bralevan.HighEquipComposeData data = listLoadedBinData[i] as bralevan.HighEquipComposeData;
                    this.m_lstHighEquipComposeData.Add(data);
                }
                this.CheckBinLoaded();
            }
        }

        private void OnEquipComposeWithSparBinLoaded(List<tsf4g_csharp_interface> listLoadedBinData, BinStringTable binStringTable, string error)
        {
            if (error != null)
            {
                Debug.Error(error);
            }
            else if (listLoadedBinData != null)
            {
                this.m_lstEquipComposeWithSpar.Clear();
                for (int i = 0; i < listLoadedBinData.Count; i++)
                {
                    bralevan.EquipComposeWithSpar spar = listLoadedBinData[i] as bralevan.EquipComposeWithSpar;
                    this.m_lstEquipComposeWithSpar.Add(spar);
                }
                this.CheckBinLoaded();
            }
        }

        private void OnEquipDismantleConfBinLoaded(List<tsf4g_csharp_interface> listLoadedBinData, BinStringTable binStringTable, string error)
        {
            if (error != null)
            {
                Debug.Error(error);
            }
            else if (listLoadedBinData != null)
            {
                this.m_lstEquipDismantleConf.Clear();
                for (int i = 0; i < listLoadedBinData.Count; i++)
                {
                    bralevan.EquipDismantleCoefficient coefficient = listLoadedBinData[i] as bralevan.EquipDismantleCoefficient;
                    this.m_lstEquipDismantleConf.Add(coefficient);
                }
                this.CheckBinLoaded();
            }
        }

        private void OnEquipMingJiangCostBinLoaded(List<tsf4g_csharp_interface> listLoadedBinData, BinStringTable binStringTable, string error)
        {
            if (error != null)
            {
                Debug.Error(error);
            }
            else if (listLoadedBinData != null)
            {
                this.m_lstEquipMingJiangCost.Clear();
                for (int i = 0; i < listLoadedBinData.Count; i++)
                {
                    pelnelix.C_MingJiangRefreshCost item = listLoadedBinData[i] as pelnelix.C_MingJiangRefreshCost;
                    this.m_lstEquipMingJiangCost.Add(item);
                }
                this.CheckBinLoaded();
            }
        }

        private void OnEquipUpgradeConfBinLoaded(List<tsf4g_csharp_interface> listLoadedBinData, BinStringTable binStringTable, string error)
        {
            if (error != null)
            {
                Debug.Error(error);
            }
            else if (listLoadedBinData != null)
            {
                this.m_lstEquipUpgradeConf.Clear();
                for (int i = 0; i < listLoadedBinData.Count; i++)
                {
                    bralevan.EquipUpgradeConf item = listLoadedBinData[i] as bralevan.EquipUpgradeConf;
                    this.m_lstEquipUpgradeConf.Add(item);
                }
                this.CheckBinLoaded();
            }
        }

        private void OnEquipUpgradeLimitConfBinLoaded(List<tsf4g_csharp_interface> listLoadedBinData, BinStringTable binStringTable, string error)
        {
            if (error != null)
            {
                Debug.Error(error);
            }
            else if (listLoadedBinData != null)
            {
                this.m_lstEquipUpgradeLimitConf.Clear();
                for (int i = 0; i < listLoadedBinData.Count; i++)
                {
                    bralevan.EquipUpgradeLimitConf conf = listLoadedBinData[i] as bralevan.EquipUpgradeLimitConf;
                    this.m_lstEquipUpgradeLimitConf.Add(conf);
                }
                this.CheckBinLoaded();
            }
        }

        private void OnEuipComposeRateBinLoaded(List<tsf4g_csharp_interface> listLoadedBinData, BinStringTable binStringTable, string error)
        {
            if (error != null)
            {
                Debug.Error(error);
            }
            else if (listLoadedBinData != null)
            {
                this.m_lstEquipComposeRate.Clear();
                for (int i = 0; i < listLoadedBinData.Count; i++)
                {
                    bralevan.EquipComposeRate rate = listLoadedBinData[i] as bralevan.EquipComposeRate;
                    this.m_lstEquipComposeRate.Add(rate);
                }
                this.CheckBinLoaded();
            }
        }

        private void OnEquipComposeLevelLimitBinLoaded(List<tsf4g_csharp_interface> listLoadedBinData, BinStringTable binStringTable, string error)
        {
            if (error != null)
            {
                Debug.Error(error);
            }
            else if (listLoadedBinData != null)
            {
                this.m_lstEquipComposeLevelLimit.Clear();
                for (int i = 0; i < listLoadedBinData.Count; i++)
                {
                    bralevan.EquipComposeLevelLimit limit = listLoadedBinData[i] as bralevan.EquipComposeLevelLimit;
                    this.m_lstEquipComposeLevelLimit.Add(limit);
                }
                this.CheckBinLoaded();
            }
        }

        /// <summary>
        /// Only increases count, and only from a non-zero old value, so a first assignment from 0
        /// shows nothing. A fight-power rise from 1200 to 1350 destroys any popup still open and
        /// loads a new one carrying 150. A level rise clears the red-point flag and refreshes
        /// blood-wen state.
        /// </summary>
        private void OnIntAttrChange(int iType, int iOld, int iNew)
        {
            if (((iType == MACROS_CUTTING_ACTOR_MACRO.ACTOR_TEMP_ATTR_INT_FIGHTING_POWER) && (iOld > 0)) && (iNew > iOld))
            {
                // Destroying first means back-to-back gains show only the latest difference, not
                // stacked popups.
                GameKernel.Get<IUISys>(EServiceType.UISys).DestroyUI(UIID.UIID_FightValueUpUI, false);
                GameKernel.Get<IUISys>(EServiceType.UISys).ReqLoadUI(UIID.UIID_FightValueUpUI, new UILoadOKDelegate(this.OnFightValueLoadOK), iNew - iOld, UILayer.UILayer_Illegal);
            }
            if (((iType == MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_INT_LEVEL) && (iOld > 0)) && (iNew > iOld))
            {
                this.bCurLevHaveShowEquipUpRedPoint = false;
                this.BloodWenCheck(iOld, iNew);
            }
        }

        /// <summary>
        /// Recomputes the exchange flag from GamePropsSys and then notifies CanBloodWenUpdate
        /// through CalcBloodWenState. The old and new levels play no part.
        /// </summary>
        private void BloodWenCheck(int iOld, int iNew)
        {
            BloodWen.canExchangeBloodWen = Singleton<GamePropsSys>.Instance.CanExchangeBloodWen();
            this.CalcBloodWenState();
        }

        /// <summary>
        /// para is the boxed int difference passed to ReqLoadUI, and the loaded object must carry a
        /// FightValueUp component.
        /// </summary>
        private void OnFightValueLoadOK(object para, GameObject go)
        {
            int num = (int) para;
            go.GetComponent<FightValueUp>().SetValueUp(num);
        }

        /// <summary>
        /// Only successful transport results reach the event; the refine body is passed through
        /// without being checked.
        /// </summary>
        private void OnPropRefine(CSMsgResult result, net.CSPKG msg)
        {
            if (result == CSMsgResult.NoError)
            {
                net.CSResEquipRefineRefresh msgbody = msg.stBody.stCSResEquipRefineRefresh;
                if (this.OnEquipRefined != null)
                {
                    this.OnEquipRefined(msgbody);
                }
            }
        }

        /// <summary>
        /// A non-zero iRetCode is cast to a game-text id and shown to the player instead of raising
        /// the event, so subscribers see only exchanges that succeeded.
        /// </summary>
        private void OnResExchangeBloodWen(CSMsgResult result, net.CSPKG msg)
        {
            if ((result == CSMsgResult.NoError) && (msg != null))
            {
                net.CSResExchangeXueWen stCSResExchangeXueWen = msg.stBody.stCSResExchangeXueWen;
                if (stCSResExchangeXueWen.iRetCode != 0)
                {
                    Singleton<GameTextManager>.Instance.ShowGameText((ENMGameTextID) stCSResExchangeXueWen.iRetCode);
                }
                else if (this.OnBloodWenExchange != null)
                {
                    this.OnBloodWenExchange(stCSResExchangeXueWen);
                }
            }
        }

        /// <summary>
        /// On success the bred attributes are copied pair by pair into a new notify record and
        /// given to GamePropsSys before the event fires. Subscribers therefore see the stored
        /// foster info already updated. A non-zero iRetCode is shown as game text instead.
        /// </summary>
        private void OnResFosterBloodWen(CSMsgResult result, net.CSPKG msg)
        {
            if ((result == CSMsgResult.NoError) && (msg != null))
            {
                net.CSResBreedXueWen stCSResBreedXueWen = msg.stBody.stCSResBreedXueWen;
                if (stCSResBreedXueWen.iRetCode != 0)
                {
                    Singleton<GameTextManager>.Instance.ShowGameText((ENMGameTextID) stCSResBreedXueWen.iRetCode);
                }
                else
                {
                    net.CSNotifyBreedXueWenAttr breedAttr = new net.CSNotifyBreedXueWenAttr();
                    breedAttr.ullItemGID = stCSResBreedXueWen.ullItemGID;
                    breedAttr.stBreedAttr.bAttrNum = stCSResBreedXueWen.stBreedAttr.bAttrNum;
                    for (int i = 0; i < stCSResBreedXueWen.stBreedAttr.bAttrNum; i++)
                    {
                        breedAttr.stBreedAttr.astAttr[i].iAttrId = stCSResBreedXueWen.stBreedAttr.astAttr[i].iAttrId;
                        breedAttr.stBreedAttr.astAttr[i].iValue = stCSResBreedXueWen.stBreedAttr.astAttr[i].iValue;
                    }
                    Singleton<GamePropsSys>.Instance.SetBloodWenFosterInfo(breedAttr);
                    if (this.OnBloodWenFoster != null)
                    {
                        this.OnBloodWenFoster(stCSResBreedXueWen);
                    }
                }
            }
        }

        /// <summary>
        /// Forwards the result code and success byte; there is no UI handling here.
        /// </summary>
        private void OnResponseDismantle(CSMsgResult result, net.CSPKG msg)
        {
            if (result == CSMsgResult.NoError)
            {
                net.CSResDismantleEquip stCSResDismantleEquip = msg.stBody.stCSResDismantleEquip;
                if (this.OnDismantled != null)
                {
                    this.OnDismantled(stCSResDismantleEquip.iResult, stCSResDismantleEquip.bSucc);
                }
            }
        }

        /// <summary>
        /// Builds a props object for the target stone number and applies the bind status from the
        /// response. If building fails, subscribers still get the event with a null stone.
        /// </summary>
        private void OnResponseFuseStone(CSMsgResult result, net.CSPKG msg)
        {
            if (result == CSMsgResult.NoError)
            {
                // Works on the value returned by SysUtl.Clone rather than the packet body itself.
                net.CSResFuseStone stResFuseStone = SysUtl.Clone<net.CSResFuseStone>(ref msg.stBody.stCSResFuseStone, net.CSResFuseStone.CURRVERSION);
                GameProps targetFuseStone = null;
                targetFuseStone = Singleton<GamePropsSys>.Instance.BuildGameProps(stResFuseStone.dwTargetStoneNo);
                if (targetFuseStone != null)
                {
                    targetFuseStone.SetBindStatus(stResFuseStone.bBindStatus);
                }
                if (this.OnStoneFused != null)
                {
                    this.OnStoneFused(stResFuseStone.iResult, stResFuseStone.stTargetStonePos, targetFuseStone, stResFuseStone.bSucc);
                }
            }
        }

        public void OnSrvDisConnected(eYlmConnectorType type)
        {
        }

        /// <summary>
        /// After a game-server re-login, if the equipment window is open with its MingJiang panel
        /// active and an item in the main icon box, it asks the server again for that item's
        /// MingJiang data. It also clears the effect-playing flag. Every link in that chain is
        /// null-checked, so a partly built window sends nothing.
        /// </summary>
        public void OnSrvReconnectLogin(eYlmConnectorType type)
        {
            if (type == eYlmConnectorType.GameSvr)
            {
                GameObject ui = Singleton<UISys>.Instance.GetUI(UIID.UIID_EquipUpgrade);
                if (ui != null)
                {
                    EquipUpgrade component = ui.GetComponent<EquipUpgrade>();
                    if (((component != null) && (component.m_objMingJiang != null)) && ((component.m_objMingJiang.activeInHierarchy && (component.m_kEquipMingJiangUI != null)) && ((component.m_kEquipMingJiangUI.m_kMingJiangMainIconBox != null) && (component.m_kEquipMingJiangUI.m_kMingJiangMainIconBox.Props != null))))
                    {
                        // A second argument of 0 is passed to BuildCSMsg here, as in most requests
                        // in this class.
                        CSPKG pkg = ProtocolUtility.BuildCSMsg((uint)EnmCmdID.CS_REQ_GET_MINGJIANG, 0);
                        pkg.stBody.stCSReqGetMingJiang.ullEquipGID = component.m_kEquipMingJiangUI.m_kMingJiangMainIconBox.Props.PropsID;
                        Singleton<NetworkSys>.Instance.SendCSMsg(ref pkg, eYlmConnectorType.GameSvr, false);
                        component.m_kEquipMingJiangUI.m_bIsEffetPlaying = false;
                    }
                }
            }
        }

        public void OnSrvReConnected(eYlmConnectorType type)
        {
        }

        private void OnStoneFuseCostLoaded(List<tsf4g_csharp_interface> listLoadedBinData, BinStringTable binStringTable, string error)
        {
            if (error != null)
            {
                Debug.Error(error);
            }
            else if (listLoadedBinData != null)
            {
                this.m_dicStoneFuseCost.Clear();
                for (int i = 0; i < listLoadedBinData.Count; i++)
                {
                    StoneFuseCost item = listLoadedBinData[i] as StoneFuseCost;
                    // StoneLevel is cast to int for the key, which is the key
                    // GetStoneFuseCostByLevel looks up.
                    this.m_dicStoneFuseCost.Add((int) item.StoneLevel, item);
                }
                this.CheckBinLoaded();
            }
        }

        private void OnOrangeEquipPurpleEquipQualityBinLoaded(List<tsf4g_csharp_interface> listLoadedBinData, BinStringTable binStringTable, string error)
        {
            if (error != null)
            {
                Debug.Error(error);
            }
            else if (listLoadedBinData != null)
            {
                this.m_lstOrangePurpleQualityMap.Clear();
                for (int i = 0; i < listLoadedBinData.Count; i++)
                {
                    bralevan.C_OrangeEquipMapPurpleEquip item = listLoadedBinData[i] as bralevan.C_OrangeEquipMapPurpleEquip;
                    this.m_lstOrangePurpleQualityMap.Add(item);
                }
                this.CheckBinLoaded();
            }
        }

        /// <summary>
        /// Returns the largest value in the orange column, or 0 for an empty table. Rows are read
        /// without a null check.
        /// </summary>
        public uint GetOrangeEquipMaxQuality()
        {
            uint num = 0;
            for (int i = 0; i < this.m_lstOrangePurpleQualityMap.Count; i++)
            {
                if (this.m_lstOrangePurpleQualityMap[i].iOrangeEquipQuality > num)
                {
                    num = this.m_lstOrangePurpleQualityMap[i].iOrangeEquipQuality;
                }
            }
            return num;
        }

        /// <summary>
        /// The open equipment window gets the result through AfterHeCheng, with the success byte
        /// cast to sbyte. Separately, onEquipmentUpgrade fires on success even when the window is
        /// closed.
        /// </summary>
        private void OnResponseLowCompose(CSMsgResult result, net.CSPKG msg)
        {
            if (result == CSMsgResult.NoError)
            {
                net.CSResComposeEquip stCSResComposeEquip = msg.stBody.stCSResComposeEquip;
                GameObject ui = GameKernel.Get<IUISys>(EServiceType.UISys).GetUI(UIID.UIID_EquipUpgrade);
                if (ui != null)
                {
                    EquipUpgrade component = ui.GetComponent<EquipUpgrade>();
                    component.AfterHeCheng(stCSResComposeEquip.iResult, (sbyte) stCSResComposeEquip.bSucc, stCSResComposeEquip.stMainEquipPos.iBag, stCSResComposeEquip.stMainEquipPos.iSlot);
                }
                if ((stCSResComposeEquip.bSucc > 0) && (this.onEquipmentUpgrade != null))
                {
                    this.onEquipmentUpgrade((net.EnmBagType) stCSResComposeEquip.stMainEquipPos.iBag, stCSResComposeEquip.stMainEquipPos.iSlot);
                }
            }
        }

        /// <summary>
        /// If the equipment window or its MingJiang panel is missing, the response is dropped.
        /// </summary>
        private void OnResponseRefMingJiang(CSMsgResult result, net.CSPKG msg)
        {
            if (result == CSMsgResult.NoError)
            {
                net.CSResRefreshMingJiang msgbody = SysUtl.Clone<net.CSResRefreshMingJiang>(ref msg.stBody.stCSResRefreshMingJiang, net.CSResRefreshMingJiang.CURRVERSION);
                GameObject ui = Singleton<UISys>.Instance.GetUI(UIID.UIID_EquipUpgrade);
                if (ui != null)
                {
                    EquipUpgrade component = ui.GetComponent<EquipUpgrade>();
                    if ((component != null) && (component.m_kEquipMingJiangUI != null))
                    {
                        component.m_kEquipMingJiangUI.AfterMingJiangRef(msgbody);
                    }
                }
            }
        }

        /// <summary>
        /// Same routing as a refresh: the save result goes to the MingJiang panel only when it
        /// exists.
        /// </summary>
        private void OnResponseSaveMingJiang(CSMsgResult result, net.CSPKG msg)
        {
            if (result == CSMsgResult.NoError)
            {
                net.CSResSaveMingJiang msgbody = msg.stBody.stCSResSaveMingJiang;
                GameObject ui = Singleton<UISys>.Instance.GetUI(UIID.UIID_EquipUpgrade);
                if (ui != null)
                {
                    EquipUpgrade component = ui.GetComponent<EquipUpgrade>();
                    if ((component != null) && (component.m_kEquipMingJiangUI != null))
                    {
                        component.m_kEquipMingJiangUI.AfterMingJiangSave(msgbody);
                    }
                }
            }
        }

        /// <summary>
        /// The upgrade result goes to the window's upgrade panel only when it exists; nothing is
        /// raised as an event.
        /// </summary>
        private void OnResponseUpgradeEquipment(CSMsgResult result, net.CSPKG msg)
        {
            if (result == CSMsgResult.NoError)
            {
                net.CSResEquipUpgrade msgbody = msg.stBody.stCSResEquipUpgrade;
                GameObject ui = Singleton<UISys>.Instance.GetUI(UIID.UIID_EquipUpgrade);
                if (ui != null)
                {
                    EquipUpgrade component = ui.GetComponent<EquipUpgrade>();
                    if ((component != null) && (component.m_kEquipUpgradeUI != null))
                    {
                        component.m_kEquipUpgradeUI.AfterUpgradeEquipment(msgbody);
                    }
                }
            }
        }

        /// <summary>
        /// The star panel gets the result when present. onEquipmentUpgrade fires only for a
        /// positive star status.
        /// </summary>
        private void OnResponseUpgradeStar(CSMsgResult result, net.CSPKG msg)
        {
            if (result == CSMsgResult.NoError)
            {
                net.CSResEquipAddStar stCSResEquipAddStar = msg.stBody.stCSResEquipAddStar;
                GameObject ui = GameKernel.Get<IUISys>(EServiceType.UISys).GetUI(UIID.UIID_EquipUpgrade);
                if (ui != null)
                {
                    EquipUpgrade component = ui.GetComponent<EquipUpgrade>();
                    if ((component != null) && (component.m_kEquipStarUI != null))
                    {
                        component.m_kEquipStarUI.AfterUpgradeStar(stCSResEquipAddStar.iResult, (sbyte) stCSResEquipAddStar.bStarStatus, stCSResEquipAddStar.stEquipPos.iBag, stCSResEquipAddStar.stEquipPos.iSlot);
                    }
                }
                if ((stCSResEquipAddStar.bStarStatus > 0) && (this.onEquipmentUpgrade != null))
                {
                    this.onEquipmentUpgrade((net.EnmBagType) stCSResEquipAddStar.stEquipPos.iBag, stCSResEquipAddStar.stEquipPos.iSlot);
                }
            }
        }

        /// <summary>
        /// Single compose and compose-all share OnItemComposed with the same argument shape.
        /// </summary>
        private void OnComposeItem(CSMsgResult result, net.CSPKG msg)
        {
            if (result == CSMsgResult.NoError)
            {
                net.CSResComposeOneGoods stCSResComposeOneGoods = msg.stBody.stCSResComposeOneGoods;
                if (this.OnItemComposed != null)
                {
                    this.OnItemComposed(stCSResComposeOneGoods.iResult, stCSResComposeOneGoods.bSucc);
                }
            }
        }

        private void OnComposeItemAll(CSMsgResult result, net.CSPKG msg)
        {
            if (result == CSMsgResult.NoError)
            {
                net.CSResComposeAllGoods stCSResComposeAllGoods = msg.stBody.stCSResComposeAllGoods;
                if (this.OnItemComposed != null)
                {
                    this.OnItemComposed(stCSResComposeAllGoods.iResult, stCSResComposeAllGoods.bSucc);
                }
            }
        }

        /// <summary>
        /// The star status byte is widened to int for the event.
        /// </summary>
        private void OnEquipTransfer(CSMsgResult result, net.CSPKG msg)
        {
            if (result == CSMsgResult.NoError)
            {
                net.CSResMoveStar stCSResMoveStar = msg.stBody.stCSResMoveStar;
                if (this.OnEquipTransfered != null)
                {
                    this.OnEquipTransfered(stCSResMoveStar.iResult, (int) stCSResMoveStar.bStarStatus);
                }
            }
        }

        /// <summary>
        /// Delegates to the transfer config, returning null only if that field is null.
        /// </summary>
        public pelnelix.EquipTransfer GetEquipTransfer(int starLv, pelnelix.TransferType tType)
        {
            return (this.m_kTransferConfig != null) ? this.m_kTransferConfig.GetEquipTransfer(starLv, tType) : null;
        }

        public pelnelix.ClientItemComposition GetClientItemComposition(uint configId)
        {
            return (this.m_kItemCompositionConfig != null) ? this.m_kItemCompositionConfig.GetClientItemComposition(configId) : null;
        }

        /// <summary>
        /// Picks the target color first, then finds the spar row. For high compose the target stays
        /// the item's color, becomes 5 with bSelToPurple, and becomes 6 with bUpgradeOrange; 6 wins
        /// when both are set because it is applied last. Every other show type targets color + 1,
        /// so color 4 targets 5.
        /// </summary>
        public bralevan.EquipComposeWithSpar GetEquipComposeWithSparConf(GamePropsEquip equip, eEquipHeChengShowType eType, bool bUpgradeOrange = false, bool bSelToPurple = false)
        {
            if (equip == null)
            {
                return null;
            }
            int equipType = equip.IsRideEquip ? 2 : 1;
            byte color = equip.Color;
            byte targetColor = equip.Color;
            if (eType == eEquipHeChengShowType.HeCheng_HighEquip)
            {
                targetColor = color;
                if (bSelToPurple)
                {
                    targetColor = 5;
                }
                if (bUpgradeOrange)
                {
                    targetColor = 6;
                }
            }
            else
            {
                // The byte cast wraps color 255 to 0.
                targetColor = (byte) (color + 1);
            }
            for (int i = 0; i < this.m_lstEquipComposeWithSpar.Count; i++)
            {
                bralevan.EquipComposeWithSpar spar = this.m_lstEquipComposeWithSpar[i];
                // The row must match the type (2 for ride equipment, 1 otherwise), main color,
                // quality, the inclusive use-level range and the chosen target color.
                if (((((spar.EquipType == equipType) && (spar.MainEquipColor == color)) && ((spar.MainEquipPreName == equip.Quality) && (equip.PropsUseLevel >= spar.MinLevel))) && (equip.PropsUseLevel <= spar.MaxLevel)) && (spar.TargetEquipColor == targetColor))
                {
                    return spar;
                }
            }
            return null;
        }

        /// <summary>
        /// Items with color below 5 return null before any scan. Otherwise it returns the first row
        /// matching type, color, quality and an inclusive level range.
        /// </summary>
        public bralevan.EquipUpgradeConf GetEquipmentUpgradeConf(GamePropsEquip equip)
        {
            if (equip == null)
            {
                return null;
            }
            if (equip.Color < 5)
            {
                return null;
            }
            int equipType = equip.IsRideEquip ? 2 : 1;
            for (int i = 0; i < this.m_lstEquipUpgradeConf.Count; i++)
            {
                bralevan.EquipUpgradeConf conf = this.m_lstEquipUpgradeConf[i];
                if ((((conf.EquipType == equipType) && (conf.EquipColor == equip.Color)) && ((conf.EquipPreName == equip.Quality) && (equip.PropsUseLevel >= conf.MinLevel))) && (equip.PropsUseLevel <= conf.MaxLevel))
                {
                    return conf;
                }
            }
            return null;
        }

        /// <summary>
        /// Returns LimitMaxLevel from the first row of the matching type (2 for ride equipment, 1
        /// otherwise), or 0.
        /// </summary>
        public int GetEquipmentUpgradeLimitLevel(bool bIsRideEquip)
        {
            int equipType = bIsRideEquip ? 2 : 1;
            for (int i = 0; i < this.m_lstEquipUpgradeLimitConf.Count; i++)
            {
                bralevan.EquipUpgradeLimitConf conf = this.m_lstEquipUpgradeLimitConf[i];
                if (equipType == conf.EquipType)
                {
                    return conf.LimitMaxLevel;
                }
            }
            return 0;
        }

        /// <summary>
        /// The item id comes from GamePropsSys, and the source item's color and quality are kept.
        /// </summary>
        public GamePropsEquip GetTenLevelUpEquip(GamePropsEquip equip)
        {
            if (equip == null)
            {
                return null;
            }
            uint tenLevelUpItemID = Singleton<GamePropsSys>.Instance.GetTenLevelUpItemID(equip);
            return Singleton<GamePropsSys>.Instance.BuildGameEquip(tenLevelUpItemID, equip.Color, equip.Quality);
        }

        /// <summary>
        /// Rebuilds the item from its config id, color and quality alone, through GamePropsSys.
        /// </summary>
        public GamePropsEquip GetClientLocalEquip(GamePropsEquip equip)
        {
            if (equip == null)
            {
                return null;
            }
            return Singleton<GamePropsSys>.Instance.BuildGameEquip(equip.ItemConfigID, equip.Color, equip.Quality);
        }

        /// <summary>
        /// Adds the upgrade row's LevelUp to the current use level; for example, 60 + 10 = 70. It
        /// returns 0 when no row applies, including every color below 5.
        /// </summary>
        public int GetEquipLevelUpResultLevel(GamePropsEquip equip)
        {
            int num = 0;
            bralevan.EquipUpgradeConf equipmentUpgradeConf = this.GetEquipmentUpgradeConf(equip);
            if ((equipmentUpgradeConf != null) && (equip != null))
            {
                num = equip.PropsUseLevel + equipmentUpgradeConf.LevelUp;
            }
            return num;
        }

        /// <summary>
        /// Skips leading rows whose ItemID is 0, then copies item ids from consecutive rows into
        /// mats. For example, rows [0, 11, 12, 13] with a two-slot array give offset 1 and mats
        /// [11, 12]. Copying stops when rows run out, leaving later slots untouched. A null or zero
        /// row is logged and its slot is left as it was.
        /// </summary>
        public void InitMJMats(ref uint[] mats)
        {
            if (mats != null)
            {
                int num = 0;
                for (int i = 0; i < this.m_lstEquipMingJiangCost.Count; i++)
                {
                    if (this.m_lstEquipMingJiangCost[i].ItemID != 0)
                    {
                        num = i;
                        break;
                    }
                }
                for (int j = 0; j < mats.Length; j++)
                {
                    if ((j + num) >= this.m_lstEquipMingJiangCost.Count)
                    {
                        break;
                    }
                    if ((this.m_lstEquipMingJiangCost[j + num] == null) || (this.m_lstEquipMingJiangCost[j + num].ItemID == 0))
                    {
                        Debug.Error("名将刷新配置第{0}个配置有误！！！", new object[] { j + num });
                    }
                    else
                    {
                        mats[j] = (uint) this.m_lstEquipMingJiangCost[j + num].ItemID;
                    }
                }
            }
        }

        /// <summary>
        /// True when the item's config id equals any dismantle row's PurpleMaterialID.
        /// </summary>
        public bool IsEquipDismantleMaterial(GameProps props)
        {
            int num = 0;
            while (num < this.m_lstEquipDismantleConf.Count)
            {
                if (props.ItemConfigID == this.m_lstEquipDismantleConf[num].PurpleMaterialID)
                {
                    return true;
                }
                num++;
            }
            return false;
        }

        /// <summary>
        /// Low compose accepts only two items that are not fashion, ride fashion or blood-wen, both
        /// with color below 5, of the same color and ride flag. The other item's level must sit in
        /// an inclusive window around the main item's. For example, main level 40 with limits Max 5
        /// and Min 3 accepts 37 to 45.
        /// </summary>
        public bool IsFitHeChengCondition(GamePropsEquip mainEquip, GamePropsEquip otherEquip)
        {
            if ((mainEquip == null) || (otherEquip == null))
            {
                return false;
            }
            if (((otherEquip.IsFashionCloth || otherEquip.IsRideFashionCloth) || ((mainEquip.IsFashionCloth || mainEquip.IsRideFashionCloth) || (mainEquip.IsBloodWen || otherEquip.IsBloodWen))) || ((mainEquip.Color >= 5) || (otherEquip.Color >= 5)))
            {
                return false;
            }
            int maxLevel = mainEquip.PropsUseLevel + this.GetLowEquipLevelLimit_Max();
            int minLevel = mainEquip.PropsUseLevel - this.GetLowEquipLevelLimit_Min();
            if (((otherEquip.PropsUseLevel >= minLevel) && (otherEquip.PropsUseLevel <= maxLevel)) && ((otherEquip.Color == mainEquip.Color) && (otherEquip.IsRideEquip == mainEquip.IsRideEquip)))
            {
                if (mainEquip.Color != 5)
                {
                    return true;
                }
                return ((otherEquip.Quality == mainEquip.Quality) && (mainEquip.Quality != 4));
            }
            return false;
        }

        /// <summary>
        /// A tab never reported stays false, because TryGetValue leaves the out value at false.
        /// </summary>
        public bool IsTabOn(eEquipLianDingTab eTab)
        {
            bool isOn = false;
            if (this.m_dicTabActive.TryGetValue((int) eTab, out isOn))
            {
            }
            return isOn;
        }

        /// <summary>
        /// An unknown compose id sends nothing. Non-zero material ids are packed to the front of
        /// adwItemNo in order, with the count in bItemNum. For example, materials [101, 0, 103]
        /// send [101, 103] with count 2.
        /// </summary>
        public void ReqComposeItem(uint composeId, int bindStatus)
        {
            ClientItemComposition itemCompositionByComposeId = this.m_kItemCompositionConfig.GetItemCompositionByComposeId(composeId);
            if (itemCompositionByComposeId == null)
            {
                return;
            }
            // Unlike most requests here, this one passes the matching response command id to
            // BuildCSMsg and uses the longer SendCSMsg overload.
            net.CSPKG pkg = ProtocolUtility.BuildCSMsg((uint)EnmCmdID.CS_REQ_COMPOSE_ONE_GOODS, (uint)EnmCmdID.CS_RES_COMPOSE_ONE_GOODS);
            pkg.stBody.stCSReqComposeOneGoods.dwComposeID = composeId;
            byte num = 0;
            for (int i = 0; i < itemCompositionByComposeId.Materials.Length; i++)
            {
                if (itemCompositionByComposeId.Materials[i].CfgId != 0)
                {
                    pkg.stBody.stCSReqComposeOneGoods.adwItemNo[num] = itemCompositionByComposeId.Materials[i].CfgId;
                    num = (byte) (num + 1);
                }
            }
            pkg.stBody.stCSReqComposeOneGoods.bItemNum = num;
            pkg.stBody.stCSReqComposeOneGoods.bBindStatus = (byte) bindStatus;
            Singleton<NetworkSys>.Instance.SendCSMsg(ref pkg, eYlmConnectorType.GameSvr, false, false, 10, 3f);
        }

        /// <summary>
        /// Same packing as ReqComposeItem, under the compose-all command. Its response also arrives
        /// on OnItemComposed.
        /// </summary>
        public void ReqComposeItemAll(uint composeId, int bindStatus)
        {
            ClientItemComposition itemCompositionByComposeId = this.m_kItemCompositionConfig.GetItemCompositionByComposeId(composeId);
            if (itemCompositionByComposeId == null)
            {
                return;
            }
            net.CSPKG pkg = ProtocolUtility.BuildCSMsg((uint)EnmCmdID.CS_REQ_COMPOSE_ALL_GOODS, (uint)EnmCmdID.CS_RES_COMPOSE_ALL_GOODS);
            pkg.stBody.stCSReqComposeAllGoods.dwComposeID = composeId;
            byte num = 0;
            for (int i = 0; i < itemCompositionByComposeId.Materials.Length; i++)
            {
                if (itemCompositionByComposeId.Materials[i].CfgId != 0)
                {
                    pkg.stBody.stCSReqComposeAllGoods.adwItemNo[num] = itemCompositionByComposeId.Materials[i].CfgId;
                    num = (byte) (num + 1);
                }
            }
            pkg.stBody.stCSReqComposeAllGoods.bItemNum = num;
            pkg.stBody.stCSReqComposeAllGoods.bBindStatus = (byte) bindStatus;
            Singleton<NetworkSys>.Instance.SendCSMsg(ref pkg, eYlmConnectorType.GameSvr, false, false, 10, 3f);
        }

        /// <summary>
        /// The position and GID are sent as given, without local checks.
        /// </summary>
        public void ReqDismantleEquip(net.ItemPos equipItem, ulong ullGID)
        {
            net.CSPKG pkg = ProtocolUtility.BuildCSMsg((uint)EnmCmdID.CS_REQ_DISMANTLE_EQUIP, 0);
            pkg.stBody.stCSReqDismantleEquip.stEquipPos = equipItem;
            pkg.stBody.stCSReqDismantleEquip.ullEquipGID = ullGID;
            Singleton<NetworkSys>.Instance.SendCSMsg(ref pkg, eYlmConnectorType.GameSvr, false);
        }

        /// <summary>
        /// Nothing is sent unless both source and destination boxes exist. A GID is filled only
        /// when its box holds an item, so an empty box leaves the packet default. The sealed flag
        /// follows whether the source item is a star-transfer item.
        /// </summary>
        public void ReqEquipTransfer(IconBox srcEquip, IconBox destEquip, IconBox material, bool isMoveStar, bool isMoveStone, bool usebaodifu)
        {
            if ((srcEquip != null) && (destEquip != null))
            {
                net.CSPKG pkg = ProtocolUtility.BuildCSMsg((uint)EnmCmdID.CS_REQ_MOVE_STAR, (uint)EnmCmdID.CS_RES_MOVE_STAR);
                pkg.stBody.stCSReqMoveStar.stSrcEquipPos.iBag = (int) srcEquip.BagType;
                pkg.stBody.stCSReqMoveStar.stSrcEquipPos.iSlot = (int) srcEquip.SlotIndex;
                pkg.stBody.stCSReqMoveStar.stDestEquipPos.iBag = (int) destEquip.BagType;
                pkg.stBody.stCSReqMoveStar.stDestEquipPos.iSlot = (int) destEquip.SlotIndex;
                pkg.stBody.stCSReqMoveStar.bBaoDiFu = !usebaodifu ? ((byte) 0) : ((byte) 1);
                if (srcEquip.Props != null)
                {
                    pkg.stBody.stCSReqMoveStar.ullSrcEquipGID = srcEquip.Props.PropsID;
                }
                if (destEquip.Props != null)
                {
                    pkg.stBody.stCSReqMoveStar.ullDestEquipGID = destEquip.Props.PropsID;
                }
                pkg.stBody.stCSReqMoveStar.bMoveStar = (byte) (!isMoveStar ? 0 : 1);
                pkg.stBody.stCSReqMoveStar.bMoveStone = (byte) (!isMoveStone ? 0 : 1);
                pkg.stBody.stCSReqMoveStar.bFengYin = (byte) ((srcEquip.Props != null) && srcEquip.Props.IsEquipStarTranItem() ? 1 : 0);
                Singleton<NetworkSys>.Instance.SendCSMsg(ref pkg, eYlmConnectorType.GameSvr, false, false, 10, 3f);
            }
        }

        /// <summary>
        /// The assist positions are assigned only when given, so a null array leaves the packet's
        /// default array in place.
        /// </summary>
        public void ReqLowCompose(ItemPos mainItem, ItemPos[] arrItemPos, ulong ullGID, net.EnmEquipComposeType eType, byte bNewColor, byte bNewQuality)
        {
            net.CSPKG pkg = ProtocolUtility.BuildCSMsg((uint)EnmCmdID.CS_REQ_COMPOSE_EQUIP, 0);
            pkg.stBody.stCSReqComposeEquip.stMainEquipPos = mainItem;
            if (arrItemPos != null)
            {
                pkg.stBody.stCSReqComposeEquip.astAssistEquipPos = arrItemPos;
            }
            pkg.stBody.stCSReqComposeEquip.ullEquipGID = ullGID;
            pkg.stBody.stCSReqComposeEquip.bComposeType = (byte) eType;
            pkg.stBody.stCSReqComposeEquip.bNewColor = bNewColor;
            pkg.stBody.stCSReqComposeEquip.bNewQuality = bNewQuality;
            Singleton<NetworkSys>.Instance.SendCSMsg(ref pkg, eYlmConnectorType.GameSvr, false);
        }

        /// <summary>
        /// Opens the equipment window. UiLoadOk then receives equipSlot as para, switches to the
        /// inlaid tab and clicks that slot.
        /// </summary>
        public void ReqOpenEquipUpgradeForStoneInlaid(int equipSlot)
        {
            IUISys uiSys = GameKernel.Get<IUISys>(EServiceType.UISys);
            if (uiSys != null)
            {
                uiSys.ReqLoadUI(UIID.UIID_EquipUpgrade, new UILoadOKDelegate(this.UiLoadOk), equipSlot, UILayer.UILayer_Illegal);
            }
        }

        /// <summary>
        /// Opens the equipment window. EquipUpgradeLoadOK then starts OpenEquipUpgradeWndAnd with
        /// iSlot, which clicks the slot and confirms it.
        /// </summary>
        public void ReqOpenEquipUpgradeWnd(int iSlot)
        {
            GameKernel.Get<IUISys>(EServiceType.UISys).ReqLoadUI(UIID.UIID_EquipUpgrade, new UILoadOKDelegate(this.EquipUpgradeLoadOK), iSlot, UILayer.UILayer_Illegal);
        }

        /// <summary>
        /// para is the boxed slot index passed to ReqLoadUI.
        /// </summary>
        private void EquipUpgradeLoadOK(object para, GameObject go)
        {
            GameKernel.StartMonoCoroutine(this.OpenEquipUpgradeWndAnd((int) para));
        }

        public void ReqPropRefine(int iBag, int iSlot, ulong ullEquipGID, int index, int iMaterialItemNo)
        {
            net.CSPKG pkg = ProtocolUtility.BuildCSMsg((uint)EnmCmdID.CS_REQ_EQUIP_REFINE_REFRESH, 0);
            pkg.stBody.stCSReqEquipRefineRefresh.stEquipPos.iBag = iBag;
            pkg.stBody.stCSReqEquipRefineRefresh.stEquipPos.iSlot = iSlot;
            pkg.stBody.stCSReqEquipRefineRefresh.ullEquipGID = ullEquipGID;
            pkg.stBody.stCSReqEquipRefineRefresh.iRefreshLevelSlotID = index;
            pkg.stBody.stCSReqEquipRefineRefresh.iMaterialItemNo = iMaterialItemNo;
            Singleton<NetworkSys>.Instance.SendCSMsg(ref pkg, eYlmConnectorType.GameSvr, false);
        }

        public void ReqRefMingJiang(ItemPos equipItem, ulong ullEquipGID, uint uiMatID)
        {
            net.CSPKG pkg = ProtocolUtility.BuildCSMsg((uint)EnmCmdID.CS_REQ_REFRESH_MINGJIANG, 0);
            pkg.stBody.stCSReqRefreshMingJiang.stEquipPos = equipItem;
            pkg.stBody.stCSReqRefreshMingJiang.ullEquipGID = ullEquipGID;
            pkg.stBody.stCSReqRefreshMingJiang.dwMaterialItemNo = uiMatID;
            Singleton<NetworkSys>.Instance.SendCSMsg(ref pkg, eYlmConnectorType.GameSvr, false);
        }

        public void ReqSaveMingJiang(ItemPos equipItem, byte bType, ulong ullEquipGID)
        {
            net.CSPKG pkg = ProtocolUtility.BuildCSMsg((uint)EnmCmdID.CS_REQ_SAVE_MINGJIANG, 0);
            pkg.stBody.stCSReqSaveMingJiang.stEquipPos = equipItem;
            pkg.stBody.stCSReqSaveMingJiang.bOperation = bType;
            pkg.stBody.stCSReqSaveMingJiang.ullEquipGID = ullEquipGID;
            Singleton<NetworkSys>.Instance.SendCSMsg(ref pkg, eYlmConnectorType.GameSvr, false);
        }

        public void ReqExchangeBloodWen(int itemID)
        {
            net.CSPKG pkg = ProtocolUtility.BuildCSMsg((uint)EnmCmdID.CS_REQ_EXCHANGE_XUEWEN, 0);
            pkg.stBody.stCSReqExchangeXueWen.iItemNo = itemID;
            Singleton<NetworkSys>.Instance.SendCSMsg(ref pkg, eYlmConnectorType.GameSvr, false);
        }

        /// <summary>
        /// times is cast to byte, so values above 255 wrap.
        /// </summary>
        public void ReqFosterBloodWen(ulong GID, int times)
        {
            net.CSPKG pkg = ProtocolUtility.BuildCSMsg((uint)EnmCmdID.CS_REQ_BREED_XUEWEN, 0);
            pkg.stBody.stCSReqBreedXueWen.ullItemGID = GID;
            pkg.stBody.stCSReqBreedXueWen.bTimes = (byte) times;
            Singleton<NetworkSys>.Instance.SendCSMsg(ref pkg, eYlmConnectorType.GameSvr, false);
        }

        public void ReqFuseStone(int bag0, int slot0, ulong gid0, int bag1, int slot1, ulong gid1)
        {
            net.CSPKG pkg = ProtocolUtility.BuildCSMsg((uint)EnmCmdID.CS_REQ_FUSE_STONE, 0);
            pkg.stBody.stCSReqFuseStone.stStonePos1.iBag = bag0;
            pkg.stBody.stCSReqFuseStone.stStonePos1.iSlot = slot0;
            pkg.stBody.stCSReqFuseStone.ullStoneGID1 = gid0;
            pkg.stBody.stCSReqFuseStone.stStonePos2.iBag = bag1;
            pkg.stBody.stCSReqFuseStone.stStonePos2.iSlot = slot1;
            pkg.stBody.stCSReqFuseStone.ullStoneGID2 = gid1;
            Singleton<NetworkSys>.Instance.SendCSMsg(ref pkg, eYlmConnectorType.GameSvr, false);
        }

        /// <summary>
        /// Only the request is sent; no handler for a preview response is registered in Initialize.
        /// </summary>
        public void ReqStarPreviewEquip(ItemPos mainItem)
        {
            net.CSPKG pkg = ProtocolUtility.BuildCSMsg((uint)EnmCmdID.CS_REQ_EQUIP_PREVIEW_TIPS, 0);
            pkg.stBody.stCSReqEquipPreviewTips.stEquipPos = mainItem;
            Singleton<NetworkSys>.Instance.SendCSMsg(ref pkg, eYlmConnectorType.GameSvr, false);
        }

        public void ReqUpgradeEquipment(ItemPos equipItem, ulong ullEquipGID, bool usebaodifu)
        {
            net.CSPKG pkg = ProtocolUtility.BuildCSMsg((uint)EnmCmdID.CS_REQ_EQUIP_UPGRADE, 0);
            pkg.stBody.stCSReqEquipUpgrade.stEquipPos = equipItem;
            pkg.stBody.stCSReqEquipUpgrade.ullEquipGID = ullEquipGID;
            pkg.stBody.stCSReqEquipUpgrade.bBaoDiFu = !usebaodifu ? ((byte) 0) : ((byte) 1);
            Singleton<NetworkSys>.Instance.SendCSMsg(ref pkg, eYlmConnectorType.GameSvr, false);
        }

        public void ReqUpgradeStar(ItemPos mainItem, ulong ullGID, uint uMaterialNo, uint uBaoDiMatID)
        {
            net.CSPKG pkg = ProtocolUtility.BuildCSMsg((uint)EnmCmdID.CS_REQ_EQUIP_ADDSTAR, 0);
            pkg.stBody.stCSReqEquipAddStar.stEquipPos = mainItem;
            pkg.stBody.stCSReqEquipAddStar.ullEquipGID = ullGID;
            pkg.stBody.stCSReqEquipAddStar.dwStoneID = uMaterialNo;
            pkg.stBody.stCSReqEquipAddStar.dwBaoDiFuID = uBaoDiMatID;
            Singleton<NetworkSys>.Instance.SendCSMsg(ref pkg, eYlmConnectorType.GameSvr, false);
        }

        /// <summary>
        /// Does nothing when the head UI is not loaded or has no HeadUI component.
        /// </summary>
        public void ShowFightPower(int iFightValue, Transform tranShowNum, Transform tranPool)
        {
            GameObject ui = Singleton<UISys>.Instance.GetUI(UIID.UIID_HeadUI);
            if (ui != null)
            {
                HeadUI component = ui.GetComponent<HeadUI>();
                if (component != null)
                {
                    component.SetFightPower(iFightValue, tranShowNum, tranPool);
                }
            }
        }

        /// <summary>
        /// Switches the window to its inlaid tab right away, then leaves the slot click to a
        /// coroutine that waits frames first. para must be the boxed int slot.
        /// </summary>
        public void UiLoadOk(object para, GameObject ui)
        {
            if (ui != null)
            {
                EquipUpgrade component = ui.GetComponent<EquipUpgrade>();
                if (component != null)
                {
                    component.m_toggleInlaid.isOn = true;
                    component.OnClickInlaidTab();
                    GameKernel.StartMonoCoroutine(this.ClickTargetEuipIcon((int) para));
                }
                else
                {
                    Debug.Error("找不到EquipUpgrade脚本!");
                }
            }
        }

        /// <summary>
        /// Waits one frame (yield return null resumes on the next frame) before fetching the
        /// window. It switches to the hero tab and waits another frame so that change takes effect
        /// before the HeroEquip child is looked up. A slot with no icon box ends quietly.
        /// </summary>
        private IEnumerator ClickTargetEuipIcon(int equipSlot)
        {
            yield return null;
            GameObject objUI = GameKernel.Get<IUISys>(EServiceType.UISys).GetUI(UIID.UIID_EquipUpgrade);
            if (objUI != null)
            {
                EquipUpgrade equipScirpt = objUI.GetComponent<EquipUpgrade>();
                equipScirpt.ChangeHeroTab();
                yield return null;
                Transform tranHero = equipScirpt.m_objHero.transform.Find("HeroEquip");
                if (tranHero != null)
                {
                    HeroEquip script = tranHero.gameObject.GetComponent<HeroEquip>();
                    IconBox iconBox = script.GetIconBox(equipSlot);
                    if (iconBox != null)
                    {
                        equipScirpt.ClickEquipIconForInlaid(iconBox);
                    }
                }
            }
        }

        /// <summary>
        /// Same frame-by-frame path as ClickTargetEuipIcon, but clicks the slot with ClickEquipIcon
        /// and then calls OnClickOneDone.
        /// </summary>
        private IEnumerator OpenEquipUpgradeWndAnd(int iSlot)
        {
            yield return null;
            GameObject objUI = GameKernel.Get<IUISys>(EServiceType.UISys).GetUI(UIID.UIID_EquipUpgrade);
            if (objUI != null)
            {
                EquipUpgrade equipScirpt = objUI.GetComponent<EquipUpgrade>();
                equipScirpt.ChangeHeroTab();
                yield return null;
                Transform tranHero = equipScirpt.m_objHero.transform.Find("HeroEquip");
                if (tranHero != null)
                {
                    HeroEquip script = tranHero.gameObject.GetComponent<HeroEquip>();
                    IconBox iconBox = script.GetIconBox(iSlot);
                    if (iconBox != null)
                    {
                        equipScirpt.ClickEquipIcon(iconBox);
                        equipScirpt.OnClickOneDone();
                    }
                }
            }
        }
    }
}
