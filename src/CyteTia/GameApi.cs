/*
 * Static entry points that script code calls to reach the game's client systems: text, teams,
 * assistants, currency, audio, item icons, dungeons, voice rooms, pathfinding, hero attributes,
 * shops, timers and message boxes. Most methods fetch their service from GameKernel or a Singleton
 * on every call, null-check it and forward the call. When the service or the target object is
 * missing they return a neutral value (0, -1, false, an empty string or null) instead of throwing.
 * Lua functions and tables are wrapped into delegates or data objects before they reach the war
 * button, timer and message box systems. The class keeps no state beyond one constant.
 */
#define YLM_LOG_ERROR_ON

using UnityEngine;
using System;
using System.Collections.Generic;
using UnityEngine.UI;
using net;
using CyteTia.Framework;
using CyteTia.LuaInterface;
using bralevan;
using pelnelix;
using CyteTia;

namespace CyteTia
{
	public class GameApi
    {
        /// <summary>
        /// Passed as the second argument to every IconBox.SetProps call in this class, so award,
        /// bind-state and mall icons all share the same usage value.
        /// </summary>
        private const int ItemIconUse = 12367;

        #region xml表接口
        /// <summary>
        /// Every other member is static, so an instance carries no state and callers can use the
        /// type directly.
        /// </summary>
        public GameApi()
        {

        }

        /// <summary>
        /// Forwards a custom string slot to the text manager. When the manager is not registered
        /// the value is dropped silently, so later text lookups that depend on it will not see it.
        /// </summary>
        public static void SetTextCustomData(int iSetValueType, String strValue)
        {
            IGameTextManager gameTextManager = GameKernel.Get<IGameTextManager>(
                    EServiceType.GameTextManager);
            if (gameTextManager != null)
            {
                gameTextManager.SetCustomStringData(iSetValueType, strValue);
            }
        }

        /// <summary>
        /// The int is cast straight to ENMGameTextID with no range check, so script can pass raw
        /// table IDs. An empty string comes back only when the text manager service is absent.
        /// </summary>
        public static String GetTextByID(int id)
        {
            IGameTextManager gameTextManager = GameKernel.Get<IGameTextManager>(
                    EServiceType.GameTextManager);
            if (gameTextManager != null)
            {
                return gameTextManager.GetGameText((ENMGameTextID)id);
            }
            return String.Empty;
        }
        /// <summary>
        /// Same lookup as GetTextByID, but through the colour-aware getter. It passes an empty
        /// argument array, so no format placeholders in the text are filled.
        /// </summary>
        public static String GetTextWithColorByID(int id)
        {
            IGameTextManager gameTextManager = GameKernel.Get<IGameTextManager>(
                    EServiceType.GameTextManager);
            if (gameTextManager != null)
            {
                return gameTextManager.GetGameTextWithColor((ENMGameTextID)id, new String[] { });
            }
            return String.Empty;
        }
        #endregion

        #region 战斗相关
        /// <summary>
        /// The &amp;&amp; short-circuits, so a missing team system reads as "no team" and never
        /// dereferences null.
        /// </summary>
        public static bool HasTeam()
        {
            ITeamSys sys = GameKernel.Get<ITeamSys>(EServiceType.TeamSys);
            return (sys != null) && (sys.ifHasTeam);
        }

        public static bool IsTeamLeader()
        {
            ITeamSys sys = GameKernel.Get<ITeamSys>(EServiceType.TeamSys);
            return (sys != null) && sys.AmITeamLeader();
        }

        public static void ClearAllSGZWarEntry()
        {
            ISGZSys sys = GameKernel.Get<ISGZSys>(EServiceType.SGZSys);
            if (null != sys)
            {
                sys.ClearAllSGZWarEntry(true);
            }
        }
        #endregion

        #region 军师

        /// <summary>
        /// The quality frame is assigned at once, but the head sprite arrives through an async
        /// load. The two images can therefore differ for a moment. This goes through
        /// AssistantSys.Instance directly rather than GameKernel, and it returns early when either
        /// Image or the assistant config is missing.
        /// </summary>
        public static void SetAssistIcon(int iAssistantID, Image iconHead, Image iconQuality)
        {
            if (iconHead == null || iconQuality == null) return;

            pelnelix.AssistantBaseInfoConf AssistantConf = AssistantSys.Instance.GetAssistantBaseConf(iAssistantID);
            if (AssistantConf == null) return;

            // icon 底板
            iconQuality.sprite = UI_Utl.GetFrameSpriteByColor((EnmColorQuality)AssistantConf.AssistantQuality);

            //载入头像
            String strIcon = AssistantSys.Instance.GetAssistantBaseConfStringTable(AssistantConf.IconName);
            if (!String.IsNullOrEmpty(strIcon))
            {
                ISpriteManager spriteManager = GameKernel.Get<ISpriteManager>(EServiceType.SpriteManager);
                if (spriteManager != null)
                {
                    // The lambda captures iconHead and sets its sprite when the load completes,
                    // which can be after this method has returned.
                    spriteManager.LoadSpriteAsync(strIcon, (sprite, error, resourcePath, customParam) =>
                        {
                            iconHead.sprite = sprite;
                        }, null);
                }
            }
        }

        /// <summary>
        /// Instantiates the NPC art prefab for resID under socket. A missing NPC manager, resource
        /// info or prefab name yields a fresh empty GameObject. A load that is not finished
        /// synchronously yields null, so callers must handle both outcomes.
        /// </summary>
        public static GameObject CreateAssist(int resID, GameObject socket)
        {
            GameObject avatarBg = null;
            string avatarAssetName = string.Empty;

            INPCManager npcManager = GameKernel.Get(EServiceType.NPCManager) as INPCManager;

            if (null == npcManager)
            {
                return new GameObject();
            }

            ClientNpcResInfo resInfo = npcManager.GetClientArtResInfo((uint)resID);
            if (null == resInfo)
            {
                return new GameObject();
            }

            avatarAssetName = npcManager.GetNpcResourceString(resInfo.PrefabPath);
            if (string.IsNullOrEmpty(avatarAssetName))
            {
                return new GameObject();
            }

            // Case-insensitive suffix check (ignoreCase true, null culture uses the current
            // culture), so "Foo.PREFAB" is kept as is while "Foo" becomes "Foo.prefab".
            if (!avatarAssetName.EndsWith(".prefab", true, null))
            {
                avatarAssetName = avatarAssetName + ".prefab";
            }

            IResourceRequest request = CyteTia.Framework.Singleton<ResourceManager>.Instance.LoadResource(avatarAssetName, typeof(GameObject));
            // Only an already completed request is used; there is no waiting or callback, so an
            // asynchronous load leaves avatarBg null.
            if (request.isDone)
            {
                avatarBg = GameObject.Instantiate(request.resource) as GameObject;
                if (avatarBg != null)
                {
                    // Parenting and scaling happen only for a positive Scale, which also avoids
                    // dividing by zero. With Scale <= 0 the instance stays unparented with the
                    // prefab's own transform.
                    if (resInfo.Scale > 0.0f)
	                {
                        // Normalises the model to a fixed display height. For example, Height 2
                        // and Scale 1 give size 2, so localScale becomes 2.8 / 2 = 1.4 on every
                        // axis. Taller art is shrunk and shorter art is enlarged.
                        var size = resInfo.Height / resInfo.Scale;

                        avatarBg.transform.SetParent(socket.transform);
                        avatarBg.transform.localScale = Vector3.one*2.8f / size;
                        avatarBg.transform.localPosition = Vector3.zero;
                        avatarBg.transform.localEulerAngles = Vector3.zero;
	                }
                }
            }
            return avatarBg;
        }

        // 设置当前出征军师
        public static void ReqSetFightAssistant(int id)
        {
            IAssistantSys assistantSys = GameKernel.Get(EServiceType.AssistantSys) as IAssistantSys;
            if (assistantSys != null)
                assistantSys.ReqSetFightAssistant(id);
        }

        /// <summary>
        /// Casts to the concrete AssistantSys rather than the interface, because
        /// CurFightAssistantID is read from it. If the registered service is not that class, the
        /// result is 0, the same as when no service exists.
        /// </summary>
        public static int GetCurFightAssistantID()
        {
            AssistantSys assistantSys = GameKernel.Get(EServiceType.AssistantSys) as AssistantSys;
            return assistantSys != null ? assistantSys.CurFightAssistantID : 0;
        }
        #endregion

        #region 货币相关
        // 获取银两的显示字符串
        public static String GetSilverStr(int iSliver)
        {
            // Formats the amount as BindSilver through the currency system; an empty string means
            // the service is absent.
            ICurrencySys sys = GameKernel.Get(EServiceType.CurrencySys) as ICurrencySys;

            return sys != null ? sys.GetCurrencyShowedString(iSliver, enmClientMoneyType.BindSilver) : String.Empty;
        }

        // 获取银两的显示字符串
        public static String GetSilverStrLong(long lSliver)
        {
            ICurrencySys sys = GameKernel.Get(EServiceType.CurrencySys) as ICurrencySys;

            // Same formatting as GetSilverStr for callers that hold the amount as a long; the
            // value is narrowed to int before formatting.
            return sys != null ? sys.GetCurrencyShowedString((int)lSliver, enmClientMoneyType.BindSilver) : String.Empty;
        }
        #endregion


        #region 适用于军师界面的接口

        /// <summary>
        /// Counts the list returned by GetPlayersAssistantList(false); 0 also stands for "no
        /// assistant system".
        /// </summary>
        public static int GetPlayerAssistCount()
        {
            IAssistantSys sys = GameKernel.Get(EServiceType.AssistantSys) as IAssistantSys;
			return sys != null ? sys.GetPlayersAssistantList(false).Count : 0;
        }

        /// <summary>
        /// Returns null when the service is missing or idx is not below the list count. The list is
        /// fetched a second time for the actual read.
        /// </summary>
        public static OneAssistantInfo GetPlayerAssist(int idx)
        {
            IAssistantSys sys = GameKernel.Get(EServiceType.AssistantSys) as IAssistantSys;
            if (null != sys)
            {
                List<OneAssistantInfo> infos = sys.GetPlayersAssistantList(false);
                if (idx < infos.Count)
                {
                    return sys.GetPlayersAssistantList(false)[idx];
                }
            }
            return null;
        }

        //获取军师的基本信息
        public static AssistantBaseInfoConf GetAssistantBaseConf(int no)
        {
            IAssistantSys sys = GameKernel.Get(EServiceType.AssistantSys) as IAssistantSys;
            if (null != sys)
            {
                return sys.GetAssistantBaseConf(no);
            }

            return null;
        }

        //获取军师的资源文件名字
        public static String GetAssistantBaseConfStringTable(int strId)
        {
            IAssistantSys sys = GameKernel.Get(EServiceType.AssistantSys) as IAssistantSys;
            if (null != sys)
            {
                return sys.GetAssistantBaseConfStringTable(strId);
            }

            return String.Empty;
        }
		//给字符串增加相应色系颜色
		public static string FormatStringWithQuality(string str, EnmColorQuality quality)
        {
            // Wraps str in a Unity rich-text colour tag whose value comes from the quality's
            // colour via UI_Utl.GetColorString, so the text renders in that quality's colour.
            return string.Format("<color={0}>{1}</color>",UI_Utl.GetColorString(UI_Utl.GetColorByEnm(quality)), str);
        }
		
		//获取军师的战力
        public static AssistantWarAttr GetAssistantWarAttrInfo(int no)
        {
            IAssistantSys sys = GameKernel.Get(EServiceType.AssistantSys) as IAssistantSys;
            if (null != sys)
            {
                return sys.GetAssistantWarAttrInfo(no);
            }

            return null;
        }

        /// <summary>
        /// Finds the player's assistant whose iAssistantNo equals curNo and steps offset places
        /// through the same list. With numbers [5, 9, 12], curNo 9 and offset +1 gives 12, while
        /// offset -2 gives index -1 and returns null. An unknown curNo also returns null.
        /// </summary>
        public static OneAssistantInfo GetPlayerAssistWithOffset(int curNo, int offset)
        {
            IAssistantSys sys = GameKernel.Get(EServiceType.AssistantSys) as IAssistantSys;
            if (null != sys)
            {
                List<OneAssistantInfo> infos = sys.GetPlayersAssistantList(false);
                int idx = infos.FindIndex((OneAssistantInfo t) =>
                {
                    return t.iAssistantNo == curNo;
                });

                if (idx != -1)
                {
                    if (idx + offset >= 0 && idx + offset < infos.Count)
                    {
                        return infos[idx + offset];
                    }
                }
            }
            return null;
        }

        //返回是否是群英会邀请弹窗
        public static bool IsQunyingConfirmDlg(ENMDialogType dialogType)
        {
            return dialogType == ENMDialogType.ENM_DIALOG_TYPE_QUNYING_CONFIRM;
        }

        /// <summary>
        /// Compares the enum's underlying int with iTarget, so script can test for any dialog type
        /// without access to the enum.
        /// </summary>
        public static bool IsTargetConfirmDlg(ENMDialogType dialogType, int iTarget)
        {
            return (int)dialogType == iTarget;
        }

        public static void SetButtonInteractable(GameObject obj, bool status)
        {
            if (obj != null)
            {
                Button button = obj.GetComponent<Button>();
                if (button != null)
                {
                    button.interactable = status;
                }
            }
        }

        /// <summary>
        /// Returns the playing event's id from the audio manager, or 0 when there is none; that id
        /// is what StopSound expects.
        /// </summary>
        public static uint PlaySoundEvent(string soundEvent)
        {
            if (Singleton<AudioManager>.Instance != null)
            {
                return Singleton<AudioManager>.Instance.PlayEvent(soundEvent, null);
            }
            return 0;
        }

        /// <summary>
        /// Integer-id variant of PlaySoundEvent with the same 0 fallback.
        /// </summary>
        public static uint PlaySoundId(int soundId)
        {
            if (Singleton<AudioManager>.Instance != null)
            {
                return Singleton<AudioManager>.Instance.PlayEvent(soundId);
            }
            return 0;
        }

        /// <summary>
        /// Does nothing when the audio manager singleton is absent; the id is passed through
        /// unchecked.
        /// </summary>
        public static void StopSound(uint id)
        {
            if (Singleton<AudioManager>.Instance != null)
            {
                Singleton<AudioManager>.Instance.StopEvent(id);
            }
        }

        /// <summary>
        /// Null-safe setter: a null scroll view is ignored rather than raising an error in script.
        /// </summary>
        public static void SetScoreViewItemCount(YLScrollView scrollView, int count)
        {
            if (scrollView != null)
                scrollView.ItemCount = count;
        }

        public static void SetScoreViewItemPage(YLScrollView scrollView, int page)
        {
            if (scrollView != null)
                scrollView.ScrollToPage(page);
        }

        /// <summary>
        /// Builds a "N星M階" label: the first number comes from GetAssistantStarLev and the second
        /// from GetAssistantCurStarLev_CurSubLev. Both are converted by TextUtility.GetChineseNum,
        /// so star 3 sub-level 2 shows the Chinese numerals for 3 and 2.
        /// </summary>
        public static String GetLevelDesc(int assistNo, int assistlevel)
        {
            IAssistantSys sys = GameKernel.Get(EServiceType.AssistantSys) as IAssistantSys;
            if (null == sys)
            {
                return string.Empty;
            }

            // 几星几阶
            String strStarLev = String.Format("{0}星{1}階", 
                TextUtility.GetChineseNum(sys.GetAssistantStarLev(assistNo, assistlevel)),
                TextUtility.GetChineseNum(sys.GetAssistantCurStarLev_CurSubLev(assistNo, assistlevel)));

            return strStarLev;
        }
        #endregion
        #region 新手指引和游戏帮助接口

        /// <summary>
        /// Activates the help page by id; it is ignored when the help system is missing.
        /// </summary>
        public static void ActiveHelp(uint pageId)
        {
            IHelpSys sys = GameKernel.Get(EServiceType.HelpSys) as IHelpSys;
            if (sys != null)
            {
                sys.ActiveHelpPage(pageId);
            }
        }

        /// <summary>
        /// True only when a hero exists and its ROLEID attribute equals uid. A missing actor
        /// manager or hero gives false even for the player's own id.
        /// </summary>
        public static bool IsLocalPlayer(ulong uid)
        {
            IActorManager sys = GameKernel.Get(EServiceType.ActorManager) as IActorManager;
            if (null != sys)
            {
                SceneActor hero = sys.GetHero();
                if (null != hero)
                {
                    return hero.Attribute.GetUlongAttribute((int)PropertyDefine.ROLEID) == uid;
                }
            }
            return false;
        }

        /// <summary>
        /// Two-step lookup: the NPC number gives the property record, and its RoleName key is then
        /// resolved through the NPC string table. An empty string means the manager or record is
        /// missing.
        /// </summary>
        public static String GetNpcNameByNum(int no)
        {
            INPCManager sys = GameKernel.Get(EServiceType.NPCManager) as INPCManager;
            if (null != sys)
            {
                ClientNpcPropertyInfo info = sys.GetNpcPropertyInfo((uint)no);
                if (null != info)
                {
                    return sys.GetNpcPropertyString(info.RoleName);
                }
            }
            return String.Empty;
        }
        #endregion


        #region 群雄会
        /// <summary>
        /// Scans only the first iCnt entries of the award status array and returns bStatus of the
        /// first entry whose type is 3. It returns 0 when nothing matches or when the system or
        /// data is missing, so 0 is also the "unknown" answer.
        /// </summary>
        public static int GetYesterdayAwardStatus()
        {
            IQunyingSys qunyingSys = GameKernel.Get(EServiceType.QunyingSys) as IQunyingSys;
            if (qunyingSys != null)
            {
                var awardStatus = qunyingSys.GetQunyingAwardStatus();
                if (awardStatus != null)
                {
                    for (int i = 0; i < awardStatus.iCnt; ++i )
                    {
                        if (awardStatus.astAwardStatus[i].chAwardType == 3) //昨日奖励
                        {
                            return awardStatus.astAwardStatus[i].bStatus;
                        }
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// Reads the hero's activity of type eActivityDink as a QunYingHui and asks it to check the
        /// drinking guide. It does nothing when the hero has no such activity.
        /// </summary>
        public static void QunyingStartHejiu()
        {
            QunYingHui q =  ActorActivityComponent.GetHeroActivity<QunYingHui>(eActorActivityType.eActivityDink);
            if (q != null)
            {
                q.CheckGuideDrinkWine();
            }
        }

        public static void QunyingFinishShare(string title)
        {
            ISnsSys snsSys = GameKernel.Get(EServiceType.SnsSys) as ISnsSys;
            if (snsSys != null)
            {
            }
        }
        #endregion
        #region 详情tip
        //创建item
        public static void CreateAwardItem(GameObject node, uint id, int count, byte color)
        {
            if (node == null)
            {
                return;
            }
            IconBox iconBox = node.GetComponent<IconBox>();
            if(iconBox == null)
            {
                return;
            }

            IGamePropsSys gamePropsSys = GameKernel.Get<IGamePropsSys>(EServiceType.GamePropsSys);
            if (gamePropsSys != null)
            {
                GameProps newProps = gamePropsSys.BuildGameProps(id);
                if (newProps != null)
                {
                    newProps.Count = count;
                    if (newProps.PropsType == EnmItemType.ITEM_TYPE_EQUIP)
                    {
                        newProps.Color = color;
                    }
                    iconBox.SetProps(newProps, ItemIconUse);
                }
            }
        }

        //创建item
        public static void CreateAwardItem(GameObject node, uint id, int count, byte color, byte bPrefix)
        {
            if (node == null)
            {
                return;
            }
            IconBox iconBox = node.GetComponent<IconBox>();
            if (iconBox == null)
            {
                return;
            }

            IGamePropsSys gamePropsSys = GameKernel.Get<IGamePropsSys>(EServiceType.GamePropsSys);
            if (gamePropsSys != null)
            {
                GameProps newProps = gamePropsSys.BuildGameProps(id);
                if (newProps != null)
                {
                    newProps.Count = count;
                    if (newProps.PropsType == EnmItemType.ITEM_TYPE_EQUIP)
                    {
                        newProps.Color = color;
                    }
                    if (bPrefix > 0)
                    {
                        newProps.Quality = bPrefix; 
                    }
                    iconBox.SetProps(newProps, ItemIconUse);
                }
            }
        }

        //创建item
        public static void CreateAwardItem(GameObject node, uint id, int count, byte color, byte bPrefix,byte bBindStatus,int iBindAttr)
        {
            if (node == null)
            {
                return;
            }
            IconBox iconBox = node.GetComponent<IconBox>();
            if (iconBox == null)
            {
                return;
            }

            IGamePropsSys gamePropsSys = GameKernel.Get<IGamePropsSys>(EServiceType.GamePropsSys);
            if (gamePropsSys != null)
            {
                GameProps newProps = gamePropsSys.BuildGameProps(id);
                if (newProps != null)
                {
                    newProps.Count = count;
                    if (newProps.PropsType == EnmItemType.ITEM_TYPE_EQUIP)
                    {
                        newProps.Color = color;
                    }
                    if (bPrefix > 0)
                    {
                        newProps.Quality = bPrefix;
                    }
                    if(bBindStatus > 0)
                    {
                        newProps.SetBindStatus(bBindStatus);    
                    }else
                    {
                        newProps.SetBindStatus(bBindStatus);
                        newProps.SetBindAttr(iBindAttr);
                    }
                    iconBox.SetProps(newProps, ItemIconUse);
                }
            }
        }

        //当商城切图时，通过Vid来显示道具TIP
        public static void CreateItemByVID(GameObject node, uint vid)
        {
            if (node == null)
            {
                return;
            }
            IconBox iconBox = node.GetComponent<IconBox>();
            if (iconBox == null)
            {
                return;
            }

            IGamePropsSys gamePropsSys = GameKernel.Get<IGamePropsSys>(EServiceType.GamePropsSys);
            if (gamePropsSys != null)
            {
                GameProps newProps = gamePropsSys.BuildGamePropsForMallUI(vid);
                if (newProps != null)
                {
                    iconBox.SetProps(newProps, ItemIconUse);
                }
            }
        }

        //创建item
        public static void CreateAwardItemByResID(GameObject node, uint id)
        {
            if (node == null)
            {
                return;
            }
            
            Image img = node.GetComponent<Image>();

            if (img != null)
            {
                ISpriteManager m_spriteManager = GameKernel.Get<ISpriteManager>(EServiceType.SpriteManager);
                string spriteName = String.Format("{0}", id);
                //载入头像
                if (m_spriteManager != null)
                {
                    m_spriteManager.LoadSpriteAsync(spriteName, (sprite, error, resourcePath, customParam) =>
                    {
                        // On a failed load the error is logged and the Image keeps its previous
                        // sprite.
                        if (sprite == null)
                        {
                            Debug.Error("加载" + resourcePath + "资源失败!! error=" + error);
                            return;
                        }

						img.sprite = sprite;
                    }, null);
                }
            }
        }
        #endregion
        #region 副本

        /// <summary>
        /// The id is cast to uint before comparing with the current dungeon id; a missing dungeon
        /// manager gives false.
        /// </summary>
        public static bool InDungeon(int id)
        {
            IDungeonManager manager = GameKernel.Get<IDungeonManager>(EServiceType.DungeonManager);
            if (null != manager)
            {
                if (manager.GetDungeonID() == (uint)id)
                {
                    return true;
                }
            }
            return false;
        }


        public static String GetCountryName(int id)
        {
            return ActorUtility.GetCountryNameWithNoBracket((ENMCountryID)id);
        }


        /// <summary>
        /// Returns 0 when no dungeon manager is registered, so 0 also means "unknown".
        /// </summary>
        public static uint GetDungeonId()
        {
            IDungeonManager manager = GameKernel.Get<IDungeonManager>(EServiceType.DungeonManager);
            if (manager != null)
            {
                return (uint)manager.GetDungeonID();
            }
            return 0;
        }


        //使用GameProps as GamePropsEquip 会由于生成代码 报错
        public static GamePropsEquip GamePropsAsEquip(GameProps item)
        {
            return item as GamePropsEquip;
        }
        public static GamePropsItem GamePropsAsItem(GameProps item)
        {
            return item as GamePropsItem;
        }

        /// <summary>
        /// Returns null when the bag is not a PackBag, so callers must check before use.
        /// </summary>
        public static PackBag PackAsPropBag(PackBase bag)
        {
            return bag as PackBag;
        }
        #endregion
        #region 菜单栏战斗部分

        /// <summary>
        /// Packs the battle type, status and time into a WarBtnStatus and hands it to the war
        /// button system. Each handler is created only when its Lua function is given, so a missing
        /// function leaves that handler unset.
        /// </summary>
        public static void TriggerWarBtnStatusChange(int iBattleType, int iBattleStatus, int iTime, LuaFunction clicFunc, LuaTable clickPara, LuaFunction canShowFunc, LuaTable self)
        {
            IWarBtnSys sys = GameKernel.Get<IWarBtnSys>(EServiceType.WarBtnSys);
            if (null != sys)
            {
                WarBtnStatus status = new WarBtnStatus();
                status.m_iWarBattleType = iBattleType;
                status.m_iWarBattleStatus = iBattleStatus;
                status.m_iTime = iTime;
                if (clicFunc != null)
                {
                    status.m_ClickPara = clickPara;
                    // The closure captures self and clicFunc. The object param is cast to LuaTable
                    // and passed as the second argument, with self as the first.
                    status.m_OnClickHandler = (object param) =>
                    {
                        clicFunc.InvokeFuncEx(self, (LuaTable)param);
                    };
                }
                if (canShowFunc != null)
                {
                    // The closure calls canShowFunc(self, iType) and returns its bool, so the war
                    // button system can ask script whether the button should be visible.
                    status.m_OnCanShowHandler = (int iType) =>
                    {
                        return canShowFunc.InvokeFunc<bool, LuaTable, int>(self, iType);
                    };
                }
                sys.OnWarBtnStatusChange(status);
            }
        }

        #region 战斗PK相关 
        /// <summary>
        /// True only when the hero's ATTACKMODE byte equals PK_ATTACK_MODE_BATTLE; a missing actor
        /// manager or hero gives false.
        /// </summary>
        public static bool InBattleAttackMode()
        {
            IActorManager sys = GameKernel.Get<IActorManager>(EServiceType.ActorManager);
            SceneActor hero = sys == null ? null : sys.GetHero();
            //在战斗赛的时候，表示自己红名的方式
            if (null != hero)
            {
                if (hero.Attribute.GetByteAttribute((int)PropertyDefine.ATTACKMODE) == (int)SupportAttackMode.PK_ATTACK_MODE_BATTLE)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// iAttackMode is cast to byte before the compare, so only its low 8 bits count; for
        /// example 257 compares as 1.
        /// </summary>
        public static bool InBattleSameSide(int iAttackMode)
        {
            //判断自己主角是否是和AI的攻击模式相同，相同显示绿名，否则显示红名
            IActorManager sys = GameKernel.Get<IActorManager>(EServiceType.ActorManager);
            SceneActor hero = sys == null ? null : sys.GetHero();
            if (null != hero)
            {
                if (hero.Attribute.GetByteAttribute((int)PropertyDefine.ATTACKMODE) == (byte)iAttackMode)
                {
                    return true;
                }
            }
            return false;
        }

	       /// <summary>
	       /// Null objects and a missing FunclistUI_Stable instance are ignored silently.
	       /// </summary>
	       public static void AttachToFuncList(GameObject obj)
        {
            if(obj == null)
            {
                return;
            }

            if (FunclistUI_Stable.Instance != null)
            {
                FunclistUI_Stable.Instance.AttachToFuncList(obj);
            }
        }
        #endregion PK相关
        #endregion 菜单栏战斗部分

        #region 语音

        /// <summary>
        /// Falls back to the INVALID room type as an int, so script can compare against one value
        /// whether or not the voice system exists.
        /// </summary>
        public static int GetCurVoiceRoomType()
        {
            IVoiceSystem sys = GameKernel.Get<IVoiceSystem>(EServiceType.VoiceSystem);
            if (sys != null)
            {
                return (int)sys.realtimeVoiceRoomType;
            }
            return (int)ENMVoiceRoomType.ENM_VOICE_ROOM_TYPE_INVALID;
        }

        /// <summary>
        /// The invalid room type is rejected before the service is looked up, so it never reaches
        /// RequestChangeVoiceRoom.
        /// </summary>
        public static void RequestChangeVoiceRoom(int realtimeVoiceRoomType)
        {
            ENMVoiceRoomType room = (ENMVoiceRoomType)realtimeVoiceRoomType;
            if (room != ENMVoiceRoomType.ENM_VOICE_ROOM_TYPE_INVALID)
            {
                IVoiceSystem sys = GameKernel.Get<IVoiceSystem>(EServiceType.VoiceSystem);
                if (sys != null)
                {
                    sys.RequestChangeVoiceRoom((ENMVoiceRoomType)realtimeVoiceRoomType);
                }
            }
        }


        #endregion

        #region 寻路
        //由xml表找到的x,z坐标来寻路
        public static void AutoFindPathInCurScene(int iPosX, int iPosZ)
        {
            // Passes the same fixed extra arguments as AutoFindPathAndCombat (-1, SelfCountry and
            // null for the remaining parameters), so only the x and z coordinates vary.
            IAutoFindPathSys sys = GameKernel.Get<IAutoFindPathSys>(EServiceType.AutoFindPathSys);
            if(null != sys)
            {
                sys.AutoFindPath(iPosX, iPosZ, -1, eCountryType.SelfCountry, null, null, null);
            }
        }

        public static void AutoFindPathAndCombat(int iPosX, int iPosZ)
        {
            IAutoFindPathSys sys = GameKernel.Get<IAutoFindPathSys>(EServiceType.AutoFindPathSys);
            if (null != sys)
            {
                sys.AutoFindPathAndCombat(iPosX, iPosZ, -1, eCountryType.SelfCountry, null, null);
            }
        }


        /// <summary>
        /// Defaults follow an NPC (isFollowNpc 1) at distance 2.0; it is ignored when the follow
        /// system is missing.
        /// </summary>
        public static void ReqFollow(ulong targetGId, byte isFollowNpc = 1, float followDistance = 2.0f)
        {
            IFollowSys followSys = GameKernel.Get<IFollowSys>(EServiceType.FollowSys);
            if (followSys != null)
            {
                followSys.ReqFollow(targetGId, isFollowNpc, followDistance);
            }
        }
		
        //地图ICON显示配置表
        //需要显示的小地图图标名字
        public static void AddMapIconFlag(string strIconName, int iPosX, int iPosZ, string strAtlas, string strImg)
        {
            // An empty or null icon name is skipped before any sprite work is done.
            if (String.IsNullOrEmpty(strIconName))
            {
                return;
            }

            if (SmallMapUI_Stable.MapInstance != null)
            {
                ISpriteManager sprMgr = GameKernel.Get<ISpriteManager>(EServiceType.SpriteManager);
                if (sprMgr != null)
                {
                    // The sprite is taken synchronously from the atlas by image name and passed
                    // straight to the small map; there is no async callback here.
                    Sprite spr = sprMgr.LoadSingleSpriteInMultipleSprite(strAtlas, strImg);

                    SmallMapUI_Stable.MapInstance.AddMapIconFlag(strIconName, iPosX, iPosZ, spr);
                }
            }
        }
        #endregion

        /// <summary>
        /// The as-cast yields null for null actors and non-NPC actors, and both return 0.
        /// </summary>
        static public uint GetNpcNo(SceneActor actor)
        {
            NPCActor iNpc = actor as NPCActor;
            if (null != iNpc)
            {
                return iNpc.npcNO;
            }
            return 0;
        }

        public static bool IsAlliance(ulong roleid)
        {
            // Stays false when the actor manager is missing, as well as in the cases noted below.
            bool sameAttackMode = false;
            IActorManager manager = GameKernel.Get<IActorManager>(EServiceType.ActorManager);
            if(null != manager)
            {
                // Both sides compare ATTACKMODE, not COUNTRYID, so "alliance" means the same
                // attack mode. A missing hero or target actor gives false.
                var hero = manager.GetHero();
                var target = manager.GetActorByRoleId(roleid);
                if (null == hero || null == target)
                {
                    return false;
                }
                byte heroCountryId = hero.Attribute.GetByteAttribute((int)PropertyDefine.ATTACKMODE);
                byte targetCountryId = target.Attribute.GetByteAttribute((int)PropertyDefine.ATTACKMODE);
                if(heroCountryId == targetCountryId)
                {
                    sameAttackMode = true;
                }else
                {
                    sameAttackMode = false;
                }
            }
            return sameAttackMode;
        }

        /// <summary>
        /// Compares the hero's COUNTRYID byte with the current scene's country id. A missing actor
        /// manager, hero or scene manager gives false.
        /// </summary>
        public static bool IsHeroInOtherCountry()
        {
            IActorManager sys = GameKernel.Get<IActorManager>(EServiceType.ActorManager);
            SceneActor hero = sys == null ? null : sys.GetHero();
            if (null != hero)
            {
                ISceneMgr scene = GameKernel.Get<ISceneMgr>(EServiceType.SceneMgr);
                if (null != scene)
                {
                    int iHeroCountry = hero.Attribute.GetByteAttribute((int)PropertyDefine.COUNTRYID);
                    int iSceneCountry = scene.GetSceneCountryID();
                    if (iHeroCountry != iSceneCountry)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// This and the following typed getters (short, int, uint, long, ulong) share one shape:
        /// find the actor manager, take the hero and read the attribute by index. Each falls back
        /// to 0 when either is missing, so a real zero cannot be told apart from "no hero".
        /// </summary>
        public static byte GetHeroByteAttribute(int iAttrType)
        {
            byte by = 0;
            IActorManager actorMana = GameKernel.Get(EServiceType.ActorManager) as IActorManager;
            if (null != actorMana)
            {
                SceneActor actor = actorMana.GetHero();
                if (null != actor)
                {
                     by = actor.Attribute.GetByteAttribute(iAttrType);
                }
            }
            return by;
        }

        public static short GetHeroShortAttribute(int iAttrType)
        {
            short sh = 0;
            IActorManager actorMana = GameKernel.Get(EServiceType.ActorManager) as IActorManager;
            if (null != actorMana)
            {
                SceneActor actor = actorMana.GetHero();
                if (null != actor)
                {
                    sh = actor.Attribute.GetShortAttribute(iAttrType);    
                }
            }
            return sh;
        }

        public static int GetHeroIntAttribute(int iAttrType)
        {
            int iAt = 0;
            IActorManager actorMana = GameKernel.Get(EServiceType.ActorManager) as IActorManager;
            if (null != actorMana)
            {
                SceneActor actor = actorMana.GetHero();
                if (null != actor)
                {
                    iAt = actor.Attribute.GetIntAttribute(iAttrType);
                }
            }
            return iAt;
        }

        public static uint GetHeroUIntAttribute(int iAttrType)
        {
            uint value = 0;
            IActorManager actorMana = GameKernel.Get(EServiceType.ActorManager) as IActorManager;
            if (null != actorMana)
            {
                SceneActor actor = actorMana.GetHero();
                if (null != actor)
                {
                    value = actor.Attribute.GetUintAttribute(iAttrType);
                }
            }
            return value;
        }

        public static long GetHeroLongAttribute(int iAttrType)
        {
            long value = 0;
            IActorManager actorMana = GameKernel.Get(EServiceType.ActorManager) as IActorManager;
            if (null != actorMana)
            {
                SceneActor actor = actorMana.GetHero();
                if (null != actor)
                {
                    value = actor.Attribute.GetLongAttribute(iAttrType);
                }
            }
            return value;
        }

        public static ulong GetHeroULongAttribute(int iAttrType)
        {
            ulong ul = 0;
            IActorManager actorMana = GameKernel.Get(EServiceType.ActorManager) as IActorManager;
            if (null != actorMana)
            {
                SceneActor actor = actorMana.GetHero();
                if (null != actor)
                {
                    ul = actor.Attribute.GetUlongAttribute(iAttrType);
                }
            }
            return ul;
        }
        //用物品ID在背包物品里面搜索GID
        public static ulong GetGIDByItemID(int itemID, EnmBagType bagType)
        {
            ulong uId = 0;
            PackBag packBag = Singleton<GamePropsSys>.Instance.GetPack<PackBag>(bagType);
            if (packBag != null)
            {
                GameProps prop = packBag.GetPropsByPropsID((ulong)itemID);
                if (prop != null)
                {
                    uId = prop.PropsID;
                }
            }
            return uId;
        }

        
        /// <summary>
        /// Unlike the numeric getters this returns null, not an empty string, when there is no
        /// actor manager or hero, so callers must handle nil.
        /// </summary>
        public static string GetHeroStringAttribute(int iAttrType)
        {
            string str = null;
            IActorManager actorMana = GameKernel.Get(EServiceType.ActorManager) as IActorManager;
            if (null != actorMana)
            {
                SceneActor actor = actorMana.GetHero();
                if (null != actor)
                {
                    str = actor.Attribute.GetStringAttribute(iAttrType);
                }
            }
            return str;
        }

        public static string GetCountryNameByID(int iCountryID)
        {
            return CountrySys.GetCountryNameByID((ENMCountryID)iCountryID);
        }

        public static string GetCountryFirstNameByID(int iCountryID)
        {
            return CountrySys.GetCountryFirstNameByID((ENMCountryID)iCountryID);
        }
        /// <summary>
        /// Returns an empty string when the scene manager is absent; otherwise it returns whatever
        /// the manager gives for that map id.
        /// </summary>
        public static string GetSceneNameByMapID(int iMapID)
        {
            String str = string.Empty;
            ISceneMgr sceneMgr = GameKernel.Get(EServiceType.SceneMgr) as ISceneMgr;
            if (null != sceneMgr)
            {
                str = sceneMgr.GetSceneNameByMapID(iMapID);
            }
            return str;
        }

        //创建主角的UIActor  go 是挂UIActorComponent GameObj avatarImg是模型图
        public static void CreateUIActorHero(GameObject go, GameObject goAvatarImg)
        {
            if (Singleton<UISys>.Instance != null)
            {
                Singleton<UISys>.Instance.CreateUIActor(go, goAvatarImg);
            }
        }

        //创建主角的UIActor  go 是挂UIActorComponent GameObj avatarImg是模型图
        public static void CreateUIActor(
            GameObject go,
            GameObject goAvatarImg,
            byte bGender,
            int iWeaponNO,
            int iClothesNO,
            int iCharacterType,//1武将 2士卒
            int iStarSuiteID)
        {
            if (Singleton<UISys>.Instance != null)
            {
                Singleton<UISys>.Instance.CreateUIActor(go,
                    goAvatarImg,
                    bGender,
                    iWeaponNO,
                    iClothesNO,
                    iCharacterType,
                    iStarSuiteID);
            }
        }

        /// <summary>
        /// Null-safe counterpart to the CreateUIActor methods.
        /// </summary>
        public static void DestroyUIActor()
        {
            if (Singleton<UISys>.Instance != null)
            {
                Singleton<UISys>.Instance.DestroyUIActor();
            }
        }

        public static Sprite GetPortrait(int iCharType)
        {
            return ActorUtility.GetPortrait(iCharType);
        }

        // 使用物品的接口
        public static int FindPropSlotFromBag(int iID)
        {
            IGamePropsSys gamePropsSys = GameKernel.Get<IGamePropsSys>(EServiceType.GamePropsSys);
            if (gamePropsSys != null)
            {
                PackBag bag = gamePropsSys.GetPack(EnmBagType.BAG_TYPE_PROP) as PackBag;
                if (bag != null)
                {
                    int iSlot = bag.GetPropsSlotByClientConfigID(iID);
                    return iSlot;
                }
            }
            return -1;
        }

        /// <summary>
        /// Returns 1 after showing the quick-use button for the item in that slot, or -1 when the
        /// service or bag is missing or the slot is empty.
        /// </summary>
        public static int ShowQuickUseItemBtnBySlot(int iSlot)
        {
            IGamePropsSys gamePropsSys = GameKernel.Get<IGamePropsSys>(EServiceType.GamePropsSys);
            if (null != gamePropsSys)
            {
                PackBag bag = gamePropsSys.GetPack(EnmBagType.BAG_TYPE_PROP) as PackBag;
                if (bag != null)
                {
                    GamePropsItem propsItem = (GamePropsItem)bag.GetProps(iSlot);
                    if (propsItem != null)
                    {
                        FunclistUI_Stable.ShowQuickUseItemBtn(propsItem, iSlot);
                        return 1;
                    }
                }
            }
            return -1;
        }

        /// <summary>
        /// Return codes: -1 means the props system or bag is missing, -2 means no item of that
        /// sub-type was found, and otherwise the slot that was filled through the ref argument and
        /// shown.
        /// </summary>
        public static int CheckToShowQuickUseItemBtnByType(int propItemSubType)
        {
            IGamePropsSys gamePropsSys = GameKernel.Get<IGamePropsSys>(EServiceType.GamePropsSys);
            if (null == gamePropsSys)
                return -1;

            PackBag bag = gamePropsSys.GetPack(EnmBagType.BAG_TYPE_PROP) as PackBag;
            if (null == bag)
                return -1;

            GamePropsItem propsItem = null;
            int outSlot = -1;
            propsItem = bag.GetPropsBySubType((EnmPropsItemSubType)propItemSubType, ref outSlot);
            if (null == propsItem)
                return -2;

            FunclistUI_Stable.ShowQuickUseItemBtn(propsItem, outSlot);

            return outSlot;
        }

        /// <summary>
        /// Each OpenUrl overload hands the address to SysUtl without changing it.
        /// </summary>
        public static void OpenUrl(String url)
        {
            SysUtl.OpenUrl(url);
        }

        public static void OpenUrl(String url, bool isDeepLink)
        {
            SysUtl.OpenUrl(url, isDeepLink);
        }

        public static void OpenUrl(String url, bool isDeepLink, int iscreendir)
        {
            SysUtl.OpenUrl(url, isDeepLink, ApolloHelper.APOLLO_SCREENDIR.APO_SCREENDIR_SENSOR);
        }
        public static void OpenUrlWithRoleInfo(String url)
        {
            SysUtl.OpenUrlWithRoleInfo(url);
        }

        /// <summary>
        /// The &amp;&amp; short-circuits, so a missing gray control system reports the function as
        /// not gray.
        /// </summary>
        public static bool IsGrayFunction(int id)
        {
            IGrayCtrlSys sys = GameKernel.Get<IGrayCtrlSys>(EServiceType.GrayCtrlSys);

            return (sys != null) && sys.IsGray((ENMFunctionID)id);
        }

        public static bool IsAndroidPlatform()
        {
            return true;
        }

        /// <summary>
        /// Compares the platform stored in EnterGameData at login with one fixed ApolloPlatform
        /// value.
        /// </summary>
        public static bool IsQQPlatformLogin()
        {
            if (EnterGameData.m_ePlatForm == global::Apollo.ApolloPlatform.QQ)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Casts iType to ShopType and opens that shop; an unknown shop or missing shop system is
        /// ignored.
        /// </summary>
        public static void ShowShopUI(int iType)
        {
            IShopSys shopSys = GameKernel.Get<IShopSys>(EServiceType.ShopSystem);
            if (shopSys != null)
            {
                IShop shop = shopSys.GetShop((ShopType)iType);
                if (shop != null)
                {
                    shop.ShowShop();
                }
            }
        }

        /// <summary>
        /// Same shop lookup as the single-argument overload, but opens the given category page
        /// instead of the default view.
        /// </summary>
        public static void ShowShopUI(int iType, int iCategoryID)
        {
            IShopSys shopSys = GameKernel.Get<IShopSys>(EServiceType.ShopSystem);
            if (shopSys != null)
            {
                IShop shop = shopSys.GetShop((ShopType)iType);
                if (shop != null)
                {
                    shop.ShowShopAndActivePage(iCategoryID);
                }
            }
        }

        /// <summary>
        /// Registers a Lua countdown timer under eID and szName; UnRegisterTimer takes the same id
        /// and name pair to remove it.
        /// </summary>
        public static void RegisterCountDownTimer(int eID, LuaTable selfTable, LuaFunction luaFunc, LuaTable  paraTable, float fTime, bool bShow, string szName)
        {
            ITimerManager sys = GameKernel.Get<ITimerManager>(EServiceType.TimerManager);
            if (null != sys)
            {
                sys.RegistCountDownTimerForLua(eID, selfTable, luaFunc, paraTable, fTime, bShow, szName);
            }
        }

        /// <summary>
        /// Interval timer counterpart; fTime is handed to the timer manager unchanged.
        /// </summary>
        public static void RegisterIntervalTimer(int eID, LuaTable selfTable, LuaFunction luaFunc, LuaTable paraTable, float fTime)
        {
            ITimerManager sys = GameKernel.Get<ITimerManager>(EServiceType.TimerManager);
            if (null != sys)
            {
                sys.RegistIntervalTimerForLua(eID, selfTable, luaFunc, paraTable, fTime);
            }
        }

        public static void UnRegisterTimer(int id, string name)
        {
            ITimerManager sys = GameKernel.Get<ITimerManager>(EServiceType.TimerManager);
            if (null != sys)
            {
                sys.UnRegisterTimerForLua(id, name);
            }
        }

        #region 通知框
        /// <summary>
        /// 功能：通知框，显示网络消息
        /// </summary>
        /// <param name="type">通知框类型：ENMMessageBoxType.XXXX</param>
        /// <param name="note">显示本地化文本ID</param>
        /// <param name="bIsFullScreen">是否全屏</param>
        /// <param name="bIsLocal">是否本地消息</param>
        /// <param name="CallTable">回调函数调用者</param>
        /// <param name="OKCallBack">右键回调函数</param>
        /// <param name="OKpara">回调函数参数</param>
        /// <param name="CancelCallBack">左键回调函数</param>
        /// <param name="Cancelpara">回调函数参数</param>
        /// <param name="bQuit">是否允许startmonitor关闭时，所弹出消息框也退出</param>
        /// <param name="bCountDown">是否进行倒计时</param>
        /// <param name="countDownTime">倒计时时间</param>
        /// < param name="bNoRemind">是否显示"不再提示"复选框</param>
        /// < param name="NoRemindCallBack">"不再提示"选项状态改变的回调函数，True/False均会回调</param>
        /// < param name="bToggleNoRemindIsOn">"不再提示"选项状态：true即勾选，false即不勾选</param>
        /// < param name="iwerGameTextID">游戏文本ID</param>
        /// 注意：CallTable同时作为监测对象，当虚拟机中CallTable无效，就不再消息框则不再回调lua函数
        public static void NotifyMessageForLua(ENMMessageBoxType type, UInt32 uiGameTextID, bool bIsFullScreen = true, LuaTable CallTable = null,
            LuaFunction OKCallBack = null, LuaTable OKpara = null, LuaFunction CancelCallBack = null, LuaTable Cancelpara = null, bool bQuit = false
            , bool bCountDown = true, int countDownTime = 30, bool bNoRemind = false, LuaFunction NoRemindCallBack = null, bool bToggleNoRemindIsOn = true)
        {
            string strText = CyteTia.Framework.Singleton<GameTextManager>.Instance.GetGameText((ENMGameTextID)uiGameTextID);
            NotifyMessageForLua(type, strText, bIsFullScreen, CallTable, OKCallBack, OKpara, CancelCallBack, Cancelpara, bQuit
                , bCountDown, countDownTime, bNoRemind, NoRemindCallBack, bToggleNoRemindIsOn, uiGameTextID);
        }
        /// <summary>
        /// Builds a MessageBoxUI from the arguments and hands it to UISys. The common fields are
        /// set for every type, but which callbacks and parameters are copied depends on the box
        /// type below.
        /// </summary>
        public static void NotifyMessageForLua(ENMMessageBoxType type, string note, bool bIsFullScreen = true, LuaTable CallTable = null,
            LuaFunction OKCallBack = null, LuaTable OKpara = null, LuaFunction CancelCallBack = null, LuaTable Cancelpara = null, bool bQuit = false
            , bool bCountDown = true, int countDownTime = 30, bool bNoRemind = false, LuaFunction NoRemindCallBack = null, bool bToggleNoRemindIsOn = true, UInt32 uiGameTextID = 0)
        {
            MessageBoxUI MsgbData = new MessageBoxUI();
            MsgbData.msgboxType = type;
            MsgbData.notification = note;
            MsgbData.bFullScreen = bIsFullScreen;
            MsgbData.bQuit = bQuit;
            MsgbData.bCountDown = bCountDown;
            MsgbData.countDownTime = countDownTime;
            MsgbData.uiGameTextID = uiGameTextID;
            MsgbData.LuaCallTable = CallTable;
            // Only these four box types copy callbacks. OK uses the middle-button fields, while
            // the others use the OK and Cancel fields. Any other type gets no callbacks, and the
            // no-remind settings are copied only for the two NOREMIND types.
            if (type == ENMMessageBoxType.OK)                   //按钮类型：确定
            {
                MsgbData.MidOKLuaCallback = OKCallBack;         //确定按钮回调函数
                MsgbData.LuaMidOKPara = OKpara;								//确定按钮回调函数参数
            }
            else if (type == ENMMessageBoxType.OK_CANCEL)       //按钮类型：确定和取消
            {
                MsgbData.OKLuaCallback = OKCallBack;            //确定按钮回调函数
                MsgbData.CancelLuaCallback = CancelCallBack;    //取消按钮回调函数
                MsgbData.LuaOKPara = OKpara;										//确定按钮回调函数，参数
                MsgbData.LuaCancelPara = Cancelpara;						//取消按钮回调函数，参数
            }
            else if (type == ENMMessageBoxType.OK_CANCEL_NOREMIND)      //按钮类型：确定取消+不再提示
            {
                MsgbData.OKLuaCallback = OKCallBack;            //确定按钮回调函数
                MsgbData.CancelLuaCallback = CancelCallBack;    //取消按钮回调函数
                MsgbData.LuaOKPara = OKpara;										//确定按钮回调函数，参数
                MsgbData.LuaCancelPara = Cancelpara;						//取消按钮回调函数，参数
                MsgbData.bNoRemind = bNoRemind;
                MsgbData.NoRemindToggleIsOn = bToggleNoRemindIsOn;
                MsgbData.NoRemindToggleLuaCallback = NoRemindCallBack;  //回调函数，true:勾选，false:不勾选
            }
            else if (type == ENMMessageBoxType.OK_NOREMIND)     //按钮类型：确定+不再提示
            {
                MsgbData.OKLuaCallback = OKCallBack;            //确定按钮回调函数
                MsgbData.LuaOKPara = OKpara;										//确定按钮回调函数，参数
                MsgbData.bNoRemind = bNoRemind;
                MsgbData.NoRemindToggleIsOn = bToggleNoRemindIsOn;
                MsgbData.NoRemindToggleLuaCallback = NoRemindCallBack;  //回调函数，true:勾选，false:不勾选
            }
            // UISys.Instance is used without a null check, unlike most calls in this class.
            CyteTia.Framework.Singleton<UISys>.Instance.NotifyMessage(MsgbData);
        }
        #endregion
		#region 寻访
        //名称修改图片暂用到寻访
        public static void SetNameImage(int iActorID, int titleID)
        {
			//名称显示相关的类
			IActorManager sys = GameKernel.Get<IActorManager>(EServiceType.ActorManager);
			// The as-cast turns non-player actors into null, so the method returns for them as it
			// does for a missing actor.
			PlayerActor actor = sys == null ? null : sys.GetActorByID(iActorID) as PlayerActor;
            if (actor == null)
            {
                return;
            }

            UINameLabelManager uiNameLabelManager = UINameLabelManager.GetInstance();
            if (null == uiNameLabelManager)
                return;
			
			ITitleManager titleManager = GameKernel.Get<ITitleManager>(EServiceType.TitleManager);
			if(titleManager == null)
				return;

            NameLabel name = uiNameLabelManager.GetNameLable(iActorID);
			if(name != null && name.DictSubNameLabels != null)
			{
				string strName = string.Empty;
				NameLabelInfo subNameLabel = null;
				// TryGetValue leaves subNameLabel null when there is no name entry, and the name
				// is then rebuilt below.
				name.DictSubNameLabels.TryGetValue((int)NameLabelInfoType.NameLabelInfoType_Name, out subNameLabel);
				if(subNameLabel != null)
				{
					// The UI text component is preferred; the TextMesh is read only when there is
					// no UI text.
					if (subNameLabel.m_UINamelabelText != null)
					{
						strName = subNameLabel.m_UINamelabelText.text;
					}
					else if (subNameLabel.m_NamelabelText != null && subNameLabel.m_NamelabelText.m_TextMesh != null)
					{
						strName = subNameLabel.m_NamelabelText.m_TextMesh.text;
					}
				}

				// Rebuilds the name when no label text was found. The prefix is "[server name]"
				// when the current battle config shows server names in cross state and
				// ACTOR_IN_WAR_BATTLE is 1; otherwise it is the country name. The ROLENAME
				// attribute follows the prefix.
				if(string.IsNullOrEmpty(strName))
	            {
	                WarBattleBaseConfData warBattleData = CyteTia.Framework.Singleton<WarBattleSystem>.Instance.GetCurBattleBaseConf();
	                bool bShowSvrNameInCross = false;
	                if (warBattleData != null && warBattleData.m_bShowSvrNameInCrossState)
	                {
	                    byte iIsActorInCross = actor.Attribute.GetByteAttribute((int)PropertyDefine.ACTOR_IN_WAR_BATTLE);
	                    if (iIsActorInCross == (byte)1)
	                    {
	                        bShowSvrNameInCross = true;
	                    }
	                }
	                if (bShowSvrNameInCross)
	                {
	                    int iTdirID = actor.Attribute.GetIntAttribute((int)PropertyDefine.EST_TDIRID);
	                    string strTdirName = TdirUtility.GetTdirNameByID(iTdirID);
	                    if (!string.IsNullOrEmpty(strTdirName))
	                    {
	                        strName += "[" + strTdirName + "]";
	                    }
	                }
	                else
	                {
	                    int iCountryID = actor.Attribute.GetByteAttribute((int)PropertyDefine.COUNTRYID);
	                    strName += ActorUtility.GetCountryName((net.ENMCountryID)iCountryID);
	                }
	                strName += actor.Attribute.GetStringAttribute((int)PropertyDefine.ROLENAME);
	            }
		 
	            // The label data is built even when strName came from the existing label, so only
	            // the title image and colour change in that case.
	            EffectAndTextLabelData Data1 = new EffectAndTextLabelData();
	           
				Data1.m_name = strName;
	            Data1.m_ImageData = titleManager.GetImageNameLabelData(titleID);
	            NamelabelData namelabelData1 = new NamelabelData();
	            namelabelData1.labelType = NameLabelType.ROLE_NAME;
	            // The colour table id comes from the actor's own name colour check, so the label
	            // keeps the same colour rules as the normal name.
	            namelabelData1.colorTableID = (int)actor.CheckPlayerNameColor(actor);
	            namelabelData1.sourceType = NameLabelSourceType.ImageAndText;
	            namelabelData1.Para = Data1;
	            uiNameLabelManager.SetLabelName(iActorID, namelabelData1);
			}
        }
        //luascript没有此类型函数。防止+-号不对
        public static int RecoveryOverflow(uint uintValue)
        {
            // Values above int.MaxValue are mapped to negatives by two's complement arithmetic.
            // For 4294967295, the value minus 1 is 4294967294, its complement is 1, the mask keeps
            // 1, and the result is -1. For 4294967294 the same steps give -2.
            if (uintValue > int.MaxValue)
            {
                return -(int)(~(uintValue - 1) & int.MaxValue);
            }
            else
            {
                return (int)uintValue;
            }
           
        }
        #endregion

        /// <summary>
        /// Converts a Lua array of item tables into ImportantItem entries and shows them through
        /// ImportantPopSystem. Each entry is read through its "iItemID", "iItemCnt" and "bBindAttr"
        /// fields.
        /// </summary>
        static public void ShowImportantItems(LuaTable itemList, int type)
        {
            List<ImportantItem> items = new List<ImportantItem>(itemList.Count);
            // Lua arrays are 1-based, so the loop runs from 1 up to and including Count.
            for(int i = 1; i <= itemList.Count; i++)
            {
                LuaTable item = itemList[i] as LuaTable;
                items.Add(new ImportantItem((int)item.GetNumber("iItemID"), (int)item.GetNumber("iItemCnt"),(byte)item.GetNumber("bBindAttr")));    
            }

            CyteTia.Framework.Singleton<ImportantPopSystem>.Instance.ShowImportantItem(items, type);
        }
    }

}
