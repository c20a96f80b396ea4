/*
 * Keeps client configuration tables in memory, one TableData per binary file under BinFile, and
 * tracks how many preloaded tables are still loading. Init fills three registries: the record type
 * to file path map, one key extractor per path, and an optional completion callback per path. It
 * then calls PreLoadTables, which runs LoadTableData for 37 types. Each LoadTableData raises the
 * data centre's m_preLoadTableCount, and each table's completion callback hands its data to game
 * services before OnDefaultBinFinish lowers the count and calls CheckInit. GetTable resolves type
 * to path to TableData, and ReleaseTableData and Release drop loaded tables.
 */
using System;
using System.Collections.Generic;
using CyteTia.Framework;
namespace CyteTia
{
    using tsf4g_tdr_csharp = net;
    //这边的数据应该都是会一直占据程序内存的重要数据，
    public class TableDataManager : BaseDataManager
    {
        /// <summary>
        /// Loaded tables keyed by file path, not by type. An entry is added before its TableData
        /// starts loading and is removed only by ReleaseTableData or Release.
        /// </summary>
        private Dictionary<string, TableData> _dictTalbes = new Dictionary<string, TableData>();
        /// <summary>
        /// Type to file path registry, filled only by InitTypePath. GetTable, LoadTableData and
        /// ReleaseTableData all start here, so a type missing from this map is silently ignored by
        /// all three.
        /// </summary>
        private Dictionary<Type, string> _dictTypePath = new Dictionary<Type, string>();
        /// <summary>
        /// Per-path functions that turn one loaded record into the key TableData stores it under.
        /// LoadTableData reads this with the indexer, so every path in _dictTypePath needs an entry
        /// under the identical string.
        /// </summary>
        private Dictionary<string, GetKeyHandler> _dictDelegate = new Dictionary<string, GetKeyHandler>();
        /// <summary>
        /// Optional per-path completion callbacks. A path without one gets OnDefaultBinFinish, so
        /// every loaded table reports completion either way.
        /// </summary>
        private Dictionary<string, NoParaDelegate> _dictOnBinLoadedDelegate = new Dictionary<string, NoParaDelegate>();

        /// <summary>
        /// Null until Init assigns it. OnDefaultBinFinish, the count increment in LoadTableData and
        /// the res path callback all skip their data-centre work while it is null.
        /// </summary>
        private GameDataCentre m_dataCentre;
        /// <summary>
        /// Does nothing. Until Init runs, the registries are empty, so GetTable returns null and
        /// LoadTableData loads nothing.
        /// </summary>
        public TableDataManager()
        {

        }
        //初始化
        public void Init(GameDataCentre centre)
        {
            // Both registries must be filled before PreLoadTables, because LoadTableData resolves
            // a type's path and then that path's key delegate. Dictionary.Add throws on a
            // duplicate key, so a second Init on the same instance throws here.
            InitTypePath();
            InitDelegateDic();
            // Set before PreLoadTables, so each preloaded table is counted before its finish
            // callback takes it off again.
            m_dataCentre = centre;
            PreLoadTables();
        }
        private void InitTypePath()
        {
            // Each path string is also the key into _dictDelegate, _dictOnBinLoadedDelegate and
            // _dictTalbes. The default string comparer is ordinal and case-sensitive, so names
            // such as pworld_Info.bin must match character for character in every map.
            _dictTypePath.Add(typeof(bralevan.FamilyRight), "BinFile/family/c_family_right.bytes");
            _dictTypePath.Add(typeof(pelnelix.ClientTitleConf), "BinFile/title/c_title_info.bin");
            _dictTypePath.Add(typeof(pelnelix.MapConf), "BinFile/map/s_map_conf.bin");
            _dictTypePath.Add(typeof(pelnelix.MapTransConf), "BinFile/map/s_map_trans_conf.bin");
            _dictTypePath.Add(typeof(pelnelix.MapDynTransConf), "BinFile/map/c_dyn_trans_conf.bin");
            _dictTypePath.Add(typeof(bralevan.ActivityConf), "BinFile/activity/c_activity_conf.bytes");
            _dictTypePath.Add(typeof(pelnelix.TaskGuideConfig), "BinFile/guide/task_guide_conf.bytes");
            _dictTypePath.Add(typeof(pelnelix.EquipJobDisplayConf), "BinFile/equipjobdisplay/c_equipjob_display_config.bin");
            _dictTypePath.Add(typeof(bralevan.FontWidth), "BinFile/fontwidthconf/c_font_width_conf.bytes");
            _dictTypePath.Add(typeof(bralevan.ClientTransData), "BinFile/trans/c_trans_data.bytes");
            _dictTypePath.Add(typeof(bralevan.ClientTransformForbidPKRes), "BinFile/trans/c_transformForbidPKRes.bin");
            _dictTypePath.Add(typeof(pelnelix.ActorEventInfoInState), "BinFile/state/ActorEventInfoInState.bin");
            _dictTypePath.Add(typeof(bralevan.ClientStealPigData), "BinFile/stealpig/c_steal_pig_data.bytes");

            _dictTypePath.Add(typeof(pelnelix.PWorldDialog), "BinFile/pworld/pworld_dialog.bin");
            _dictTypePath.Add(typeof(pelnelix.PWorldInfo), "BinFile/pworld/pworld_Info.bin");
            _dictTypePath.Add(typeof(pelnelix.PWorldAwardConfData), "BinFile/pworld/pworld_Award_Info.bin");
            _dictTypePath.Add(typeof(pelnelix.PWorldExpConfData), "BinFile/pworld/pworld_exp_info.bin");
            _dictTypePath.Add(typeof(pelnelix.PWorldFixedExpConfData), "BinFile/pworld/pworld_fixed_exp_info.bin");

            _dictTypePath.Add(typeof(pelnelix.ClientEquipSuiteData), "BinFile/item/c_equip_suite.bin");
            _dictTypePath.Add(typeof(pelnelix.ClientEquipSuiteAttrTextData), "BinFile/item/c_equip_suite_attr_text.bin");
            _dictTypePath.Add(typeof(pelnelix.ClientEquipStarDefenseAttr), "BinFile/item/c_equip_star_defense.bin");

            _dictTypePath.Add(typeof(bralevan.EquipComposeSort), "BinFile/item/c_equip_compose_sort.bin");

            _dictTypePath.Add(typeof(pelnelix.CReChargeConf), "BinFile/recharge/c_recharge_info.bin");
            _dictTypePath.Add(typeof(pelnelix.CLevelUpConf), "BinFile/player/c_levelup_conf.bin");
            _dictTypePath.Add(typeof(pelnelix.CMilitaryLevelConf), "BinFile/player/c_military_conf.bin");
            _dictTypePath.Add(typeof(pelnelix.ActorPropertyEffectConf), "BinFile/property/c_property_effect_data.bin");
            _dictTypePath.Add(typeof(bralevan.GameBaseConfData), "BinFile/system/c_sys_baseconf.bin");
            _dictTypePath.Add(typeof(pelnelix.ClientCountryOfficial), "BinFile/countryofficial/c_country_official.bin");

            // QualityCorrection, together with PWorldDialog and PWorldExpConfData, is keyed by a
            // MultiKey in InitDelegateDic rather than by a single number.
            _dictTypePath.Add(typeof(pelnelix.QualityCorrection), "BinFile/item/c_Equip_Quality_Correction.bytes");
            _dictTypePath.Add(typeof(pelnelix.ActivityDetail), "BinFile/activity/c_activity_detail_conf.bytes");
            _dictTypePath.Add(typeof(pelnelix.ActivityPointGift), "BinFile/activity/c_activity_gift_conf.bytes");
            _dictTypePath.Add(typeof(pelnelix.ActivityTabConfg), "BinFile/activity/c_activity_tab_conf.bytes");
            _dictTypePath.Add(typeof(pelnelix.RecommendBlock), "BinFile/activity/c_recommend_block.bytes");

            _dictTypePath.Add(typeof(pelnelix.C_ShopTableCfg), "BinFile/shop/c_shop_table_conf.bin");

            _dictTypePath.Add(typeof(pelnelix.ClientStarSuiteEffect), "BinFile/item/c_star_suite_effect_conf.bin");
            _dictTypePath.Add(typeof(pelnelix.ClientResPath), "BinFile/respath/c_res_path.bin");
            _dictTypePath.Add(typeof(pelnelix.ClientEquipSuiteStrengthen), "BinFile/item/c_equip_suite_strengthen.bin");
            _dictTypePath.Add(typeof(pelnelix.ClientStoneSuiteConf), "BinFile/item/c_equip_stone_suite.bin");
            _dictTypePath.Add(typeof(bralevan.resFamilyKuafuGril), "BinFile/family/c_resFamilyKuafuGril.bytes");
        }
        /// <summary>
        /// The shared end step of every completion callback, balancing the increment made in
        /// LoadTableData. For example, PreLoadTables raises the count by 37, and after all 37
        /// callbacks have run it is back at its starting value. CheckInit is called after each
        /// decrement.
        /// </summary>
        private void OnDefaultBinFinish()
        {
            // Without a data centre, there is no count to lower and nobody to notify, so the call
            // does nothing.
            if(m_dataCentre != null)
            {
                m_dataCentre.m_preLoadTableCount--;
                m_dataCentre.CheckInit();
            }
        }
        /// <summary>
        /// Fills both the key extractors and the completion callbacks. Registration order does not
        /// matter, as long as Init finishes it before any LoadTableData call.
        /// </summary>
        private void InitDelegateDic()
        {
            // Each key extractor casts its record to the type registered for the same path and
            // returns that record's identifying field. A null record yields 0, and a record of
            // another type would throw InvalidCastException.
            _dictDelegate.Add("BinFile/family/c_family_right.bytes", (keyValue) =>
            {
                if (keyValue != null)
                {
                    return ((bralevan.FamilyRight)keyValue).uiPositionID;
                }
                return 0;
            });

            _dictDelegate.Add("BinFile/title/c_title_info.bin", (keyValue) =>
            {
                if (keyValue != null)
                {
                    // The cast to uint brings each table's id field to one key type. In C#'s
                    // default unchecked context, a negative signed value wraps to a large uint
                    // instead of failing.
                    return (uint)((pelnelix.ClientTitleConf)keyValue).TitleID;
                }
                return 0;
            });

            _dictDelegate.Add("BinFile/map/s_map_conf.bin", (keyValue) =>
            {
                if (keyValue != null)
                {
                    return (uint)((pelnelix.MapConf)keyValue).iMapID;
                }
                return 0;
            });

            _dictDelegate.Add("BinFile/map/s_map_trans_conf.bin", (keyValue) =>
            {
                if (keyValue != null)
                {
                    return (uint)((pelnelix.MapTransConf)keyValue).iID;
                }
                return 0;
            });
            _dictDelegate.Add("BinFile/map/c_dyn_trans_conf.bin", (keyValue) =>
            {
                if (keyValue != null)
                {
                    return (uint)((pelnelix.MapDynTransConf)keyValue).iID;
                }
                return 0;
            });

            _dictDelegate.Add("BinFile/activity/c_activity_conf.bytes", (keyValue) =>
            {
                if (keyValue != null)
                {
                    return (uint)((bralevan.ActivityConf)keyValue).iActivityID;
                }
                return 0;
            });

            _dictDelegate.Add("BinFile/guide/task_guide_conf.bytes", (keyValue) =>
            {
                if (keyValue != null)
                {
                    return (uint)((pelnelix.TaskGuideConfig)keyValue).iGuideID;
                }
                return 0;
            });

            _dictDelegate.Add("BinFile/equipjobdisplay/c_equipjob_display_config.bin", (keyValue) =>
            {
                if (keyValue != null)
                {
                    return (uint)((pelnelix.EquipJobDisplayConf)keyValue).iEquipJobID;
                }
                return 0;
            });

            _dictDelegate.Add("BinFile/fontwidthconf/c_font_width_conf.bytes", (keyValue) =>
            {
                if (keyValue != null)
                {
                    return (uint)((bralevan.FontWidth)keyValue).bASCII;
                }
                return 0;
            });

            _dictDelegate.Add("BinFile/trans/c_trans_data.bytes", (keyValue) =>
            {
                if (keyValue != null)
                {
                    return (uint)((bralevan.ClientTransData)keyValue).transID;
                }
                return 0;
            });

            _dictDelegate.Add("BinFile/trans/c_transformForbidPKRes.bin", (keyValue) =>
            {
                if (keyValue != null)
                {
                    return (uint)((bralevan.ClientTransformForbidPKRes)keyValue).TransID;
                }
                return 0;
            });

            _dictDelegate.Add("BinFile/state/ActorEventInfoInState.bin", (keyValue) =>
            {
                if (keyValue != null)
                {
                    return (uint)((pelnelix.ActorEventInfoInState)keyValue).StateID;
                }
                return 0;
            });

            _dictDelegate.Add("BinFile/stealpig/c_steal_pig_data.bytes", (keyValue) =>
            {
                if (keyValue != null)
                {
                    return (uint)((bralevan.ClientStealPigData)keyValue).pigType;
                }
                return 0;
            });

          


            _dictDelegate.Add("BinFile/item/c_equip_suite_strengthen.bin", (keyValue) =>
            {
                if (keyValue != null)
                {
                    return (uint)((pelnelix.ClientEquipSuiteStrengthen)keyValue).StrengthenID;
                }
                return 0;
            });

            _dictDelegate.Add("BinFile/item/c_equip_stone_suite.bin", (keyValue) =>
            {
                if (keyValue != null)
                {
                    return (uint)((pelnelix.ClientStoneSuiteConf)keyValue).SuiteID;
                }
                return 0;
            });

            _dictDelegate.Add("BinFile/family/c_resFamilyKuafuGril.bytes", (keyValue) =>
             {
                 if (keyValue != null)
                 {
                     return (uint)((bralevan.resFamilyKuafuGril)keyValue).iNo;
                 }
                 return 0;
             });

            //==套装ID
            _dictDelegate.Add("BinFile/item/c_equip_suite.bin", (keyValue) =>
            {
                if (keyValue != null)
                {
                    return (uint)((pelnelix.ClientEquipSuiteData)keyValue).SuiteID;
                }
                return 0;
            });
            
            //==明星技能
            _dictDelegate.Add("BinFile/item/c_star_suite_effect_conf.bin", (keyValue) =>
            {
                if (keyValue != null)
                {
                    return (uint)((pelnelix.ClientStarSuiteEffect)keyValue).suiteNo;
                }
                return 0;
            });
            _dictDelegate.Add("BinFile/item/c_equip_suite_attr_text.bin", (keyValue) =>
            {
                if (keyValue != null)
                {
                    return (uint)((pelnelix.ClientEquipSuiteAttrTextData)keyValue).AttrId;
                }
                return 0;
            });

            _dictDelegate.Add("BinFile/recharge/c_recharge_info.bin", (keyValue) =>
            {
                if (keyValue != null)
                {
                    return (uint)((pelnelix.CReChargeConf)keyValue).ItemID;
                }
                return 0;
            });

            _dictDelegate.Add("BinFile/player/c_levelup_conf.bin", (keyValue) =>
            {
                if (keyValue != null)
                {
                    // The level-up and military tables both use their Level field as the key, so
                    // each table holds one lookup entry per distinct level value.
                    return (uint)((pelnelix.CLevelUpConf)keyValue).Level;
                }
                return 0;
            });

            _dictDelegate.Add("BinFile/player/c_military_conf.bin", (keyValue) =>
            {
                if (keyValue != null)
                {
                    return (uint)((pelnelix.CMilitaryLevelConf)keyValue).Level;
                }
                return 0;
            });
            _dictDelegate.Add("BinFile/item/c_equip_compose_sort.bin", (keyValue) =>
            {
                if (keyValue != null)
                {
                    return (uint)((bralevan.EquipComposeSort)keyValue).EquipId;
                }
                return 0;
            });

            //====装备星级属性加成
            _dictDelegate.Add("BinFile/item/c_equip_star_defense.bin", (keyValue) =>
            {
                if (keyValue != null)
                {
                    return (uint)((pelnelix.ClientEquipStarDefenseAttr)keyValue).StarLevel;
                }
                return 0;
            });



            _dictDelegate.Add("BinFile/pworld/pworld_Info.bin", (keyValue) =>
            {
                if (keyValue != null)
                {
                    return (uint)((pelnelix.PWorldInfo)keyValue).PWorldID;
                }
                return 0;
            });

            _dictDelegate.Add("BinFile/pworld/pworld_Award_Info.bin", (keyValue) =>
            {
                if (keyValue != null)
                {
                    return (uint)((pelnelix.PWorldAwardConfData)keyValue).AwardID;
                }
                return 0;
            });

            _dictDelegate.Add("BinFile/pworld/pworld_fixed_exp_info.bin", (keyValue) =>
            {
                if (keyValue != null)
                {
                    return (uint)((pelnelix.PWorldFixedExpConfData)keyValue).PWorldID;
                }
                return 0;
            });

            _dictDelegate.Add("BinFile/property/c_property_effect_data.bin", (keyValue) =>
            {
                if (keyValue != null)
                {
                    return (uint)((pelnelix.ActorPropertyEffectConf)keyValue).EffectNO;
                }
                return 0;
            });

            _dictDelegate.Add("BinFile/system/c_sys_baseconf.bin", (keyValue) =>
            {
                if (keyValue != null)
                {
                    return (uint)((bralevan.GameBaseConfData)keyValue).key;
                }
                return 0;
            });

            _dictDelegate.Add("BinFile/countryofficial/c_country_official.bin", (keyValue) =>
            {
                if (keyValue != null)
                {
                    return (uint)((pelnelix.ClientCountryOfficial)keyValue).OfficialID;
                }
                return 0;
            });

            _dictDelegate.Add("BinFile/activity/c_activity_detail_conf.bytes", (keyValue) =>
            {
                if (keyValue != null)
                {
                    return (uint)((pelnelix.ActivityDetail)keyValue).ActID;
                }
                return 0;
            });

            _dictDelegate.Add("BinFile/activity/c_recommend_block.bytes", (keyValue) =>
            {
                if (keyValue != null)
                {
                    return (uint)((pelnelix.RecommendBlock)keyValue).TaskID;
                }
                return 0;
            });

            _dictDelegate.Add("BinFile/activity/c_activity_gift_conf.bytes", (keyValue) =>
            {
                if (keyValue != null)
                {
                    return (uint)((pelnelix.ActivityPointGift)keyValue).ActPoint;
                }
                return 0;
            });

            _dictDelegate.Add("BinFile/activity/c_activity_tab_conf.bytes", (keyValue) =>
            {
                if (keyValue != null)
                {
                    return (uint)((pelnelix.ActivityTabConfg)keyValue).Type;
                }
                return 0;
            });

            _dictDelegate.Add("BinFile/respath/c_res_path.bin", (keyValue) =>
            {
                if (keyValue != null)
                {
                    return (uint)((pelnelix.ClientResPath)keyValue).ResID;
                }
                return 0;
            });

            // For this path the extractor returns a MultiKey built from two fields (dialog ID and
            // dialog index) instead of a single uint. A null record still returns 0. The three
            // MultiKey paths are exactly the three that PreLoadTables loads with bIsList set to
            // true.
            _dictDelegate.Add("BinFile/pworld/pworld_dialog.bin", (multiKeyValue) =>
            {
                if(multiKeyValue != null)
                {
                    MultiKey keys = new MultiKey();
                    keys.key1 = ((pelnelix.PWorldDialog)multiKeyValue).PWorldDialogID;
                    keys.key2 = ((pelnelix.PWorldDialog)multiKeyValue).PWorldDialogIndex;

                    return keys;
                }
                return 0;
            });
            _dictDelegate.Add("BinFile/pworld/pworld_exp_info.bin", (multiKeyValue) =>
            {
                if(multiKeyValue != null)
                {
                    MultiKey keys = new MultiKey();
                    // Here both parts are cast to uint before being stored, whereas the dialog and
                    // quality entries assign their fields directly.
                    keys.key1 = (uint)((pelnelix.PWorldExpConfData)multiKeyValue).ExpID;
                    keys.key2 = (uint)((pelnelix.PWorldExpConfData)multiKeyValue).Level;
                    return keys;
                }
               
                return 0;
            });

            _dictDelegate.Add("BinFile/item/c_Equip_Quality_Correction.bytes", (multiKeyValue) =>
            {
                if(multiKeyValue != null)
                {
                    MultiKey keys = new MultiKey();
                    keys.key1 = ((pelnelix.QualityCorrection)multiKeyValue).Quality;
                    keys.key2 = ((pelnelix.QualityCorrection)multiKeyValue).Color;
                    return keys;
                }

                return 0;
            });

            // Completion callbacks run when the TableData for that path calls its finish delegate.
            // Every one ends with OnDefaultBinFinish whether or not the service lookup succeeded,
            // so a missing service never leaves the pending count raised.
            _dictOnBinLoadedDelegate.Add("BinFile/trans/c_transformForbidPKRes.bin", () =>
            {
                // The interface result is cast to PKRelationMgr so the callback can assign
                // m_TransformForbidPKRes. A registered service of another class would make that
                // cast throw before OnDefaultBinFinish runs.
                IPKRelationMgr pkMgrService = (IPKRelationMgr)GameKernel.Get(EServiceType.PKRelationMgr);
                if (pkMgrService != null)
                {
                    // GetTable can find this table inside its own callback because LoadTableData
                    // adds the TableData to _dictTalbes before calling Init.
                    TableData table = GetTable<bralevan.ClientTransformForbidPKRes>();
                    var pkMgr = (PKRelationMgr)pkMgrService;
                    if (table != null)
                    {
                        pkMgr.m_TransformForbidPKRes = table.GetDataDictionary();
                    }
                }
                OnDefaultBinFinish();
            });

            // SceneMgr.PreInit runs only after the map configuration table has finished loading.
            // The service is cast to the concrete SceneMgr to reach PreInit.
            _dictOnBinLoadedDelegate.Add("BinFile/map/s_map_conf.bin", () =>
            {
                ISceneMgr sceneMgrService = (ISceneMgr)GameKernel.Get(EServiceType.SceneMgr);
                if (sceneMgrService != null)
                {
                    var sceneMgr = (SceneMgr)sceneMgrService;
                    sceneMgr.PreInit();
                }
                OnDefaultBinFinish();
            });

            // Static teleporter info is filled once the map transfer table is loaded. Either null
            // check skips the fill, but the finish step still runs.
            _dictOnBinLoadedDelegate.Add("BinFile/map/s_map_trans_conf.bin", () =>
            {
                ISceneMgr sceneMgrService = (ISceneMgr)GameKernel.Get(EServiceType.SceneMgr);
                if (sceneMgrService != null)
                {
                    SceneTeleporterManager teleporMgr = sceneMgrService.GetSceneTeleporterManager();
                    if (teleporMgr != null)
                    {
                        teleporMgr.FillStaticTeleporterInfo();
                    }
                }
                OnDefaultBinFinish();
            });

            // Does only what the default callback would do.
            _dictOnBinLoadedDelegate.Add("BinFile/map/c_dyn_trans_conf.bin", () =>
            {
                OnDefaultBinFinish();
            });

            // EquipJobDisplayConf is not in PreLoadTables, so this callback fires only when that
            // type is loaded through LoadTableData elsewhere.
            _dictOnBinLoadedDelegate.Add("BinFile/equipjobdisplay/c_equipjob_display_config.bin", () =>
            {
                IEquipJobDisplaySystem equipJobDisplaySystemService = (IEquipJobDisplaySystem)GameKernel.Get(EServiceType.EquipJobDisplaySystem);
                if (equipJobDisplaySystemService != null)
                {
                    equipJobDisplaySystemService.InitEquipJobDisplayInfo();
                }
                OnDefaultBinFinish();
            });

            _dictOnBinLoadedDelegate.Add("BinFile/pworld/pworld_dialog.bin", () =>
            {
                IDungeonManager dungeonService = (IDungeonManager)GameKernel.Get(EServiceType.DungeonManager);
                if (dungeonService != null)
                {
                    dungeonService.LoadPworldDialogTableData();
                }
                OnDefaultBinFinish();
            });

            _dictOnBinLoadedDelegate.Add("BinFile/pworld/pworld_exp_info.bin", () =>
            {
                IDungeonManager dungeonService = (IDungeonManager)GameKernel.Get(EServiceType.DungeonManager);
                if (dungeonService != null)
                {
                    dungeonService.OnDungeonExpLoaded();
                }
                OnDefaultBinFinish();
            });

            // The dungeon service is told the dungeon info table is ready. Then, if a boss
            // challenge dungeon exists, its boss list is built from that data. A missing boss
            // challenge dungeon only skips InitBossList.
            _dictOnBinLoadedDelegate.Add("BinFile/pworld/pworld_Info.bin", () =>
            {
                IDungeonManager dungeonService = (IDungeonManager)GameKernel.Get(EServiceType.DungeonManager);
                if (dungeonService != null)
                {
                    dungeonService.OnPworldConfDataLoaded();
                    var bossChallengeDungeon = dungeonService.GetDungeon<BossChallengeDungeon>(enmDungeonType.eDungeon_BossChallenge);
                    if(bossChallengeDungeon != null)
                    {
                        bossChallengeDungeon.InitBossList();
                    }
                }
                OnDefaultBinFinish();
            });


            // The title manager needs both this table's data and the matching string table from
            // the data centre. If either the table or m_dataCentre is missing, nothing is passed
            // on, but the finish step still runs.
            _dictOnBinLoadedDelegate.Add("BinFile/respath/c_res_path.bin", () => 
            {
                ITitleManager titleMgrService = (ITitleManager)GameKernel.Get(EServiceType.TitleManager);
                    if (titleMgrService != null)
                    {
                        var table = GetTable<pelnelix.ClientResPath>();
                        if (table != null && m_dataCentre != null)
                        {
                            titleMgrService.SetResTableData(table.GetDataDictionary(), m_dataCentre.GetBinStringTable<pelnelix.ClientResPath>());
                        }
                    }
                OnDefaultBinFinish();
            });

            // Registered after the callbacks but still inside InitDelegateDic, so it exists before
            // PreLoadTables looks it up.
            _dictDelegate.Add("BinFile/shop/c_shop_table_conf.bin", (keyValue) =>
            {
                if (keyValue != null)
                {
                    return (uint)((pelnelix.C_ShopTableCfg)keyValue).CategoryID;
                }
                return 0;
            });
        }
        //Tdata：bralevan.xx 
        public TableData GetTable<Tdata>() where Tdata : tsf4g_tdr_csharp.tsf4g_csharp_interface, new()
        {
            // Returns null when the type is unregistered, was never loaded, or was removed by
            // ReleaseTableData or Release. Otherwise it returns the TableData added by
            // LoadTableData.
            Type t = typeof(Tdata);
            TableData tableData = null;
            if (_dictTypePath.ContainsKey(t))
            {
                string path = _dictTypePath[t];
                if (_dictTalbes.ContainsKey(path))
                {
                    tableData = _dictTalbes[path];
                    return tableData;
                }
            }
            return tableData;
        }
        /// <summary>
        /// bIsList is passed unchanged to TableData.Init. Every step runs only for a registered
        /// type; an unregistered type still reaches the count increment below.
        /// </summary>
        public void LoadTableData<Tdata>(bool bIsList = false) where Tdata : tsf4g_tdr_csharp.tsf4g_csharp_interface, new()
        {
            Type t = typeof(Tdata);
            if (_dictTypePath.ContainsKey(t))
            {
                string path = _dictTypePath[t];
                TableData tableData = new TableData();
                 // The indexer throws KeyNotFoundException if the path has no key extractor,
                 // before anything is added to _dictTalbes. The two SetDelegateFunc calls pass
                 // different delegate types, one for the key extractor and one for the finish
                 // callback.
                 tableData.SetDelegateFunc(_dictDelegate[path]);

                 if (_dictOnBinLoadedDelegate.ContainsKey(path))
                 {
                     tableData.SetDelegateFunc(_dictOnBinLoadedDelegate[path]);
                 }
                 else
                 {
                     tableData.SetDelegateFunc(new NoParaDelegate(OnDefaultBinFinish));
                 }


                // Added before Init so completion callbacks can call GetTable on this table. Add
                // throws ArgumentException if the path is already loaded, so loading a type again
                // needs ReleaseTableData first.
                _dictTalbes.Add(path, tableData);

                // The second Init argument is true only for a path containing a comma. None of the
                // paths registered in InitTypePath contains one, so every table loaded through
                // this map takes the false branch.
                if (path.Contains(","))
                {
                    tableData.Init<Tdata>(path, true, bIsList);
                }
                else
                {
                    tableData.Init<Tdata>(path, false,bIsList);
                }
            }

            // The increment happens even when the type has no registered path and nothing was
            // loaded. It is skipped when no data centre is set.
            if(m_dataCentre != null)
            {
                m_dataCentre.m_preLoadTableCount++;
            }
        }
        /// <summary>
        /// Frees one table's data and removes it, so GetTable returns null afterwards. The type
        /// stays registered, so LoadTableData can load it again. The pending count is not touched.
        /// </summary>
        public void ReleaseTableData(Type type)
        {
            if (_dictTypePath.ContainsKey(type))
            {
                string path = _dictTypePath[type];
                if (_dictTalbes.ContainsKey(path))
                {
                    if (_dictTalbes[path] != null)
                    {
                        _dictTalbes[path].ReleaseData();
                        _dictTalbes[path] = null;
                    }
                    _dictTalbes.Remove(path);
                }
            }
        }
        /// <summary>
        /// Frees every loaded table and clears both the table and type registries. The key
        /// extractors and completion callbacks stay in place. Afterwards, GetTable returns null for
        /// every type and LoadTableData loads nothing.
        /// </summary>
        public override void Release()
        {
            Dictionary<string, TableData>.Enumerator enumerator = _dictTalbes.GetEnumerator();
            while (enumerator.MoveNext())
            {
                KeyValuePair<string, TableData> item = enumerator.Current;
                if (item.Value != null)
                {
                    (enumerator.Current.Value).ReleaseData();
                }
            }
            _dictTalbes.Clear();
            // With the type map cleared, later calls to LoadTableData, GetTable and
            // ReleaseTableData find no path for any type.
            _dictTypePath.Clear();
        }

        /// <summary>
        /// Loads 37 of the 39 registered types, leaving out TaskGuideConfig and
        /// EquipJobDisplayConf. Each call adds one to the pending count when a data centre is set.
        /// Only the three MultiKey tables pass true.
        /// </summary>
        public void PreLoadTables()
        {
            LoadTableData<bralevan.FamilyRight>(false);//家族职位
            LoadTableData<pelnelix.ClientTitleConf>(false);
            LoadTableData<pelnelix.MapConf>(false);//地图
            LoadTableData<pelnelix.MapTransConf>(false);//静态传送门
            LoadTableData<pelnelix.MapDynTransConf>(false);//动态传送门
            LoadTableData<bralevan.ActivityConf>(false);//活动
            LoadTableData<bralevan.FontWidth>(false);
            LoadTableData<bralevan.ClientTransData>(false);
            LoadTableData<bralevan.ClientTransformForbidPKRes>(false);
            LoadTableData<pelnelix.ActorEventInfoInState>(false);
            LoadTableData<bralevan.ClientStealPigData>(false);

            // PWorldDialog is loaded as a list, matching its two-part MultiKey of dialog ID and
            // index.
            LoadTableData<pelnelix.PWorldDialog>(true);
            LoadTableData<pelnelix.PWorldInfo>(false);
            LoadTableData<pelnelix.PWorldAwardConfData>(false);
            LoadTableData<pelnelix.PWorldExpConfData>(true);
            LoadTableData<pelnelix.PWorldFixedExpConfData>(false);
            LoadTableData<pelnelix.ClientStoneSuiteConf>(false);
            LoadTableData<bralevan.resFamilyKuafuGril>(false);
            LoadTableData<pelnelix.ClientEquipSuiteData>(false);
            LoadTableData<pelnelix.ClientEquipSuiteStrengthen>(false);

            LoadTableData<pelnelix.ActorPropertyEffectConf>(false);
            LoadTableData<pelnelix.ClientEquipSuiteAttrTextData>(false);

            LoadTableData<pelnelix.ClientEquipStarDefenseAttr>(false);//装备星级加成数据

            LoadTableData<bralevan.GameBaseConfData>(false);

            LoadTableData<pelnelix.ClientCountryOfficial>(false);

            LoadTableData<pelnelix.ActivityDetail>(false);//活动详情
            LoadTableData<pelnelix.RecommendBlock>(false);//活动推荐
            LoadTableData<pelnelix.ActivityPointGift>(false);//活动积分礼包
            LoadTableData<pelnelix.ActivityTabConfg>(false);//活动分页配置表

            LoadTableData<bralevan.EquipComposeSort>(false);//装备合成排序

            LoadTableData<pelnelix.CReChargeConf>(false);//充值
            LoadTableData<pelnelix.C_ShopTableCfg>(false);//商城
            LoadTableData<pelnelix.CLevelUpConf>(false);
            LoadTableData<pelnelix.CMilitaryLevelConf>(false);
            LoadTableData<pelnelix.QualityCorrection>(true);
            LoadTableData<pelnelix.ClientStarSuiteEffect>(false);//明星技能
            // Its completion callback needs m_dataCentre for the string table, which Init has
            // already set by the time this runs.
            LoadTableData<pelnelix.ClientResPath>(false);
        }


    }
}
