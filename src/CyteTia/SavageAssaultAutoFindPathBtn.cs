/*
 * Turns a button press into an automatic route for the player during the savage-assault activity.
 * GoTransferPoint uses the serialized mTBtnId as the key into the savage-assault service's path
 * config and pops up that entry's note text. It then resolves a target country from mTBtnCtId and
 * hands the route to the auto-find-path service. The entry's FindType chooses between routing to
 * an NPC id and routing to a map position, and its OPID chooses the action on arrival. For
 * GoHomeWorld entries, _OnFindPathFinishedGoHome is passed as the finish callback and asks the
 * service to leave the war server.
 */
using UnityEngine;
using CyteTia;
using CyteTia.Framework;


namespace CyteTia
{
    public class SavageAssaultAutoFindPathBtn:MonoBehaviour
    {
        /// <summary>
        /// Arrival action, read from the config entry's OPID by a plain cast, so these numbers must
        /// match the table's values. Not every value acts in both FindType branches: Gather runs
        /// only for position routes, NPCDialog only for NPC routes, and GoHomeWorld only for
        /// position routes.
        /// </summary>
        public enum ESAAutoEndOpe
        {
            Non=0,
            Gather,//采集
            Combat,//战斗
            NPCDialog,//打开NPC界面
            GoHomeWorld,
        }
        /// <summary>
        /// Country choice for the route. GoTransferPoint resolves Cur and Self itself; every other
        /// value is cast straight to eCountryType, so its number must equal the matching
        /// eCountryType value.
        /// </summary>
        public enum ESACountryType
        {
            QingZhou=1,
            YangZhou=2,
            JingZhou=3,
            YiZhou=4,
            YouZhou=5,
            ZhongLiQu=10,
            Cur=11,//当前
            Self=12,//自己
        }

        /// <summary>
        /// GoTransferPoint casts the selected id to uint and uses it as the lookup key into the
        /// path config, so these numbers, gaps included, must match the table's keys.
        /// </summary>
        public enum ESATransferBtnID
        {
	        WG_TQ_WEST						=1,    // 去往铜雀西路移动
	        WG_LY_FUHUO						=2,    // 去往洛阳点移动
	        WG_LY_JIAOZIYUAN				=3,    // 去往交换
	        WG_AT_YUESHI					=4,    // 去往月石仓库下       
	        WG_AT_GUOKU						=5,    // 去往铜雀山果库下
	        WG_AT_CHUANSONG					=6,    // 去往洛阳传送
	        WG_DF_LUOYANG					=7,    // 去往洛阳点移动
	        WG_DF_YUESHI					=8,    // 去往月石仓库    
	        WG_DF_GUOKU						=9,    // 去往铜雀山果库
	        FI_GOTONGQUE					=16,   // 去往铜雀山果库
	        FI_YUESHI						=17,   // 寻路到月石仓库并把玩家放置在适合打月石的位置
	        FI_GUOKU						=18,   // 寻路到果库并把玩家放置在适合打月石的位置
	        FI_FUHUODIAN					=19,   // 寻路到复活点
	        FI_TONGQUETAN					=20,   // 寻路至铜雀炭门内
	        FI_TONGQUETANHUIFU				=21,    // 寻路到铜雀炭复活点
	        OTHER_WG_MUSICIAN = 100,		//饮酒作乐
	        OTHER_WG_SAVAGEALTAR            = 101,   //拜孟获 
        }
        /// <summary>
        /// Set per button in the inspector; picks which config entry this button uses.
        /// </summary>
        public ESATransferBtnID mTBtnId = ESATransferBtnID.FI_GOTONGQUE;
        /// <summary>
        /// Set per button; Cur follows the scene the player is in when the button is pressed.
        /// </summary>
        public ESACountryType mTBtnCtId = ESACountryType.Cur;
        /// <summary>
        /// Does nothing if the savage-assault service or the config entry is missing. The note is
        /// shown whenever the string table exists, whatever the FindType, so an entry whose
        /// FindType is neither 1 nor 2 only shows its text.
        /// </summary>
        public void GoTransferPoint()
        {
            ISavageAssaultSys kSavageAssaultSys = (ISavageAssaultSys)GameKernel.Get(EServiceType.SavageAssault);
            if (kSavageAssaultSys != null)
            {
                pelnelix.SavageAutoFindPathConf kSavageAutoFindPathConf= kSavageAssaultSys.GetSavageAutoFindPathByBtnId((uint)mTBtnId);
                if(kSavageAutoFindPathConf!=null)
                {
                    BinStringTable kBinStringTable = kSavageAssaultSys.AutoFindPathBinStringTable;
                    if(kBinStringTable != null)
                    {
                        string text = kBinStringTable.GetStringByID(kSavageAutoFindPathConf.Note);
                        IGameTextManager kGameTextManager = GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager);
                        kGameTextManager.ShowGameText(text, enmGameTextShowAreaType.ENM_POPUP_AREA, eGameTextColor.White, 0);
                    }
                    // FindType 1 routes to the entry's Npcid; the position and map fields are not
                    // read in this branch.
                    if (kSavageAutoFindPathConf.FindType == 1)
                    {
                        IAutoFindPathSys kIAutoFindPathSys = GameKernel.Get<IAutoFindPathSys>(EServiceType.AutoFindPathSys);
                        if (kIAutoFindPathSys != null)
                        {
                            // Country resolution: Cur takes the current scene's country id, and a
                            // scene in BeiJunGuo or ZhongLiQu becomes SelfCountry; without a scene
                            // manager the SelfCountry default stays. Self gives SelfCountry. Any
                            // other value is cast as is, so ESACountryType.ZhongLiQu (10) is not
                            // remapped the way the Cur path remaps it.
                            eCountryType kMyCountryType  = eCountryType.SelfCountry;
                            if(mTBtnCtId == ESACountryType.Cur)
                            {
                                ISceneMgr kISceneMgr = GameKernel.Get<ISceneMgr>(EServiceType.SceneMgr);
                                if(kISceneMgr!=null)
                                {
                                    kMyCountryType = (eCountryType)kISceneMgr.GetSceneCountryID();
                                    //如果是北郡或者中立区，默认为自己国家
                                    if (kMyCountryType == eCountryType.BeiJunGuo || kMyCountryType == eCountryType.ZhongLiQu)
                                    {
                                        kMyCountryType = eCountryType.SelfCountry;
                                    }
                                }
                            }
                            else if(mTBtnCtId == ESACountryType.Self)
                            {
                                kMyCountryType = eCountryType.SelfCountry;
                            }
                            else
                            {
                                kMyCountryType = (eCountryType)mTBtnCtId;
                            }
                            // Gather and GoHomeWorld have no NPC-based action, so for those
                            // entries the press only shows the note.
                            switch ((ESAAutoEndOpe)kSavageAutoFindPathConf.OPID)
                            {
                                case ESAAutoEndOpe.Non://无操作
                                    kIAutoFindPathSys.AutoFindNpc(kSavageAutoFindPathConf.Npcid, kMyCountryType, null, 3.0f, 0f, 0f);
                                    break;
                                case ESAAutoEndOpe.Combat://战斗
                                    kIAutoFindPathSys.AutoFindPathAndCombat(kSavageAutoFindPathConf.Npcid, kMyCountryType, null, 2f, 0f, 0f);
                                    break;
                                case ESAAutoEndOpe.Gather://采集
                                    break;
                                case ESAAutoEndOpe.NPCDialog://打开npc界面
                                    kIAutoFindPathSys.AutoFindNpcAndOpenNPCDialog(kSavageAutoFindPathConf.Npcid, kMyCountryType, null, 3.0f, 0f, 0f);
                                    break;
                                case ESAAutoEndOpe.GoHomeWorld:
                                    break;
                                default:
                                    break;
                            }
                        }
                    }
                    // FindType 2 routes to PositionX/PositionZ on Mapid, and the country is
                    // resolved by the same rules as in the NPC branch. Both ifs are tested, but a
                    // single FindType value can match only one of them.
                    if (kSavageAutoFindPathConf.FindType == 2)
                    {
                        IAutoFindPathSys kIAutoFindPathSys = GameKernel.Get<IAutoFindPathSys>(EServiceType.AutoFindPathSys);
                        if (kIAutoFindPathSys != null)
                        {
                            eCountryType kMyCountryType = eCountryType.SelfCountry;
                            if (mTBtnCtId == ESACountryType.Cur)
                            {
                                ISceneMgr kISceneMgr = GameKernel.Get<ISceneMgr>(EServiceType.SceneMgr);
                                if (kISceneMgr != null)
                                {
                                    kMyCountryType = (eCountryType)kISceneMgr.GetSceneCountryID();
                                    //如果是北郡或者中立区，默认为自己国家
                                    if (kMyCountryType == eCountryType.BeiJunGuo || kMyCountryType == eCountryType.ZhongLiQu)
                                    {
                                        kMyCountryType = eCountryType.SelfCountry;
                                    }
                                }
                            }
                            else if (mTBtnCtId == ESACountryType.Self)
                            {
                                kMyCountryType = eCountryType.SelfCountry;
                            }
                            else
                            {
                                kMyCountryType = (eCountryType)mTBtnCtId;
                            }
                            // NPCDialog has no position-based action in this branch and does
                            // nothing.
                            switch((ESAAutoEndOpe)kSavageAutoFindPathConf.OPID)
                            {
                                case ESAAutoEndOpe.Non://无操作
                                    kIAutoFindPathSys.AutoFindPath(kSavageAutoFindPathConf.PositionX, kSavageAutoFindPathConf.PositionZ, (int)kSavageAutoFindPathConf.Mapid, kMyCountryType, null, null, null, 0f, 0f, 0f);
                                    break;
                                case ESAAutoEndOpe.Combat://战斗
                                    kIAutoFindPathSys.AutoFindPathAndCombat(kSavageAutoFindPathConf.PositionX,kSavageAutoFindPathConf.PositionZ ,(int)kSavageAutoFindPathConf.Mapid, kMyCountryType,null,null, 2f, 0f, 0f);
                                    break;
                                case ESAAutoEndOpe.Gather://采集
                                    kIAutoFindPathSys.AutoFindPathAndGather(kSavageAutoFindPathConf.PositionX, kSavageAutoFindPathConf.PositionZ, (int)kSavageAutoFindPathConf.Mapid, kMyCountryType, null, 0f, 0f, 0f);
                                    break;
                                case ESAAutoEndOpe.NPCDialog://打开npc界面
                                    break;
                                case ESAAutoEndOpe.GoHomeWorld:
                                    // The leave request is made from the finish callback rather
                                    // than at the moment of the press, so the player first walks
                                    // to the configured position.
                                    kIAutoFindPathSys.AutoFindPath(kSavageAutoFindPathConf.PositionX, kSavageAutoFindPathConf.PositionZ, (int)kSavageAutoFindPathConf.Mapid, kMyCountryType, null, _OnFindPathFinishedGoHome, null, 0f, 0f, 0f);
                                    break;
                                default:
                                    break;
                            }
                        }

                    }
                }
            }
        }

        /// <summary>
        /// Finish callback for GoHomeWorld routes. It ignores actor and param and does nothing if
        /// the savage-assault service is gone.
        /// </summary>
        void _OnFindPathFinishedGoHome(SceneActor actor , object param)
        {
            ISavageAssaultSys sas = (ISavageAssaultSys)GameKernel.Get(EServiceType.SavageAssault);
            if(sas != null)
            {
                sas.RequestLeaveWarServer();
            }
        }
    }
}
