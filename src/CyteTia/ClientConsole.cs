/*
 * Runs developer console commands typed into chat, plus a separate '|'-separated Lua entry point.
 * Initialize fills a dictionary that maps each command word to a handler, and UnInitialize removes
 * the same words. OnSendChatMessage takes a message that starts with '#', checks that the local
 * hero has the ICC attribute, splits the rest on spaces, and looks up the first token. Each
 * handler gets the whole token array and returns a reply string, which is posted back through the
 * chat system. The handlers change global engine or game state: texture limit, quality level,
 * audio, UI visibility, camera culling, scene updates, NPC caps and asset unloading.
 */
#define CONSOLE_LOG
using System;
using System.Collections.Generic;
using UnityEngine;
using CyteTia.Framework;

namespace CyteTia
{
    /// <summary>
    /// Initialize and UnInitialize must be called in pairs, because registration uses
    /// Dictionary.Add and a second Initialize would fail on a duplicate key.
    /// </summary>
    public class ClientConsole : Framework.Singleton<ClientConsole>, Framework.IInitializeable
    {
		/// <summary>
		/// Holds the enum's default value until Initialize finishes. It becomes Initialized only
		/// after every registration succeeds, and Shutdown after UnInitialize.
		/// </summary>
		protected Framework.eServiceState	m_eServiceState;
        /// <summary>
        /// Keys are command words without the leading '#'. The default string comparer is ordinal
        /// and case-sensitive, so "#SetBaseMipmap" does not match "setbasemipmap".
        /// </summary>
        protected Dictionary<string, CmdCallback> m_DictCmdCallbacks = new Dictionary<string, CmdCallback>();
        /// <summary>
        /// Cached by _CmdHideStableUI on first lookup, so the pool object can still be reached
        /// while it is inactive.
        /// </summary>
        private GameObject m_oIconBgContainer;

        /// <summary>
        /// args[0] is the command word itself, so the first real argument is args[1]. The returned
        /// string becomes the chat reply, including an empty string.
        /// </summary>
        public delegate string CmdCallback(string[] args);
        
		public ClientConsole()
		{

		}
		
		//初始化
        public void Initialize()
        {
            // If any name is already in the dictionary, Add throws and the remaining commands stay
            // unregistered, and the service state is not set.
            RegisterConsoleCommand("setbasemipmap", new CmdCallback(_CmdSetBaseMipmapLevel));
            RegisterConsoleCommand("shownamelabel", new CmdCallback(_CmdShowNameLabel));
            RegisterConsoleCommand("setqualitylevel", new CmdCallback(_CmdSetQualityLevel));
            RegisterConsoleCommand("suspendaudio", new CmdCallback(_CmdSuspendAudio));
            RegisterConsoleCommand("ignorechat", new CmdCallback(_CmdIgnoreChat));
            RegisterConsoleCommand("hidestableui", new CmdCallback(_CmdHideStableUI));
            RegisterConsoleCommand("disableeffect", new CmdCallback(_CmdDisableEffect));
            RegisterConsoleCommand("hideactor", new CmdCallback(_CmdHideActor));
            RegisterConsoleCommand("stopupdatingscene", new CmdCallback(_CmdStopUpdatingScene));

            RegisterConsoleCommand("setnpcres", new CmdCallback(_CmdNPCResLimit));
            RegisterConsoleCommand("releaseunusedscene", new CmdCallback(_CmdReleaseUnusedScene));
            RegisterConsoleCommand("limitfps", new CmdCallback(_CmdLimitFPS));          
            RegisterConsoleCommand("startfakecountrywar", new CmdCallback(_CmdStartFakeCountryWar));   
            RegisterConsoleCommand("unloadtypedassets", new CmdCallback(_CmdUnloadTypedAssets));
            RegisterConsoleCommand("changefpsevent", new CmdCallback(_CmdChangeFPSEventInvoke));
            

            RegisterConsoleCommand("ul", new CmdCallback(_CmdUnloadUnusedAssets));

            RegisterConsoleCommand("openfeui", new CmdCallback(_OpenFamilyElephantUI));
			this.m_eServiceState = Framework.eServiceState.Initialized;
        }

		//析构
		public void UnInitialize()
		{
            // This list must match the registrations in Initialize. A name left out would stay
            // registered and make the next Initialize throw. Removing an absent name is a no-op.
            UnregisterConsoleCommand("setbasemipmap");
            UnregisterConsoleCommand("shownamelabel");
            UnregisterConsoleCommand("setqualitylevel");
            UnregisterConsoleCommand("suspendaudio");
            UnregisterConsoleCommand("ignorechat");
            UnregisterConsoleCommand("hidestableui");
            UnregisterConsoleCommand("disableeffect");
            UnregisterConsoleCommand("hideactor");
            UnregisterConsoleCommand("stopupdatingscene");
            UnregisterConsoleCommand("setnpcres");
            UnregisterConsoleCommand("releaseunusedscene");
            UnregisterConsoleCommand("limitfps");
            UnregisterConsoleCommand("startfakecountrywar");
            UnregisterConsoleCommand("unloadtypedassets");
            UnregisterConsoleCommand("changefpsevent");

            UnregisterConsoleCommand("ul");

            UnregisterConsoleCommand("openfeui");

			this.m_eServiceState = Framework.eServiceState.Shutdown;
		}
		
		//服务状态
		public Framework.eServiceState GetServiceState()
		{
			return this.m_eServiceState;
		}

        //获取安全级别
        public uint uiServiceLevel { get; set; }

        public void RegisterConsoleCommand( string strCommand, CmdCallback callback)
        {
            // Dictionary.Add throws ArgumentException on a duplicate name and
            // ArgumentNullException on a null name.
            m_DictCmdCallbacks.Add(strCommand, callback);
        }
        public void UnregisterConsoleCommand(string strCommand)
        {
            // Returns silently when the name is not registered.
            m_DictCmdCallbacks.Remove(strCommand);
        }

        #region 函数
        public void DoLuaCMD(string strContent)
        {
            // The text before the first '|' picks the mode, and any other prefix is ignored. For
            // example, "ldf|a.lua" runs a Lua file and "lds|print(1)" runs a Lua string.
            switch (strContent.Split('|')[0])
            {
                case "ldf":
                    // A second field must exist and be non-empty. "ldf" or "ldf|" does nothing.
                    if (strContent.Split('|').Length > 1 && strContent.Split('|')[1] != string.Empty)
                        LuaScriptMgr.Instance.DoFile(strContent.Split('|')[1]);
                    break;
                case "lds":
                    if (strContent.Split('|').Length > 1 && strContent.Split('|')[1] != string.Empty)
                        LuaScriptMgr.Instance.DoString(strContent.Split('|')[1]);
                    break;
                case "ldp":
                    if (strContent.Split('|').Length > 1 && strContent.Split('|')[1] != string.Empty)
                    {
                        // Three fields set a line breakpoint, so "ldp|main.lua|12" runs
                        // debugger.addlinebreak("main.lua", 12). Two fields set a function
                        // breakpoint, so "ldp|foo" runs debugger.addfuncbreak(foo). The fields are
                        // pasted into the Lua source without quoting the line number or the
                        // function name.
                        if (strContent.Split('|').Length > 2)
                            LuaScriptMgr.Instance.DoString("debugger.addlinebreak(\"" + strContent.Split('|')[1] + "\", " + strContent.Split('|')[2] + ")");
                        else
                            LuaScriptMgr.Instance.DoString("debugger.addfuncbreak(" + strContent.Split('|')[1] + ")");
                    }
                    break;
            }
        }
        /// <summary>
        /// 客户端控制台设置
        /// </summary>
        /// <param name="strChatMessage">输入字符串</param>
        /// <returns>是否根据输入改变了icc</returns>
        public bool OnSendChatMessage(string strChatMessage)
        {
            // Returning false means the message was not consumed as a console command.
            if (string.IsNullOrEmpty(strChatMessage) || strChatMessage[0] != '#')
                return false;

            IActorManager pActorManager = GameKernel.Get(EServiceType.ActorManager) as IActorManager;
            if (pActorManager == null)
                return false;

            SceneActor hero = pActorManager.GetHero();
            if (hero == null)
                return false;

            // A '#' message from a hero whose ICC byte attribute is 0 is not treated as a command,
            // and false is returned.
            if (hero.Attribute.GetByteAttribute((int)enumActorAttribute.ACTOR_ATT_ENABLE_ICC) == 0)
                return false;

            // Strips the '#' so the dictionary lookup sees the bare command word.
            strChatMessage = strChatMessage.Remove(0, 1);

            char[] splitTag = {' '};
            // Empty entries are dropped, so "#setbasemipmap   2" gives ["setbasemipmap", "2"]. A
            // lone "#" or "#   " gives an empty array and returns true with no reply.
            string[] arrString = strChatMessage.Split(splitTag, StringSplitOptions.RemoveEmptyEntries);
            if (arrString.Length < 1)
                return true;

            string strReturnText;
            CmdCallback callback = null;
            // Both an unknown word and a name registered with a null callback produce the "Invalid
            // client command" reply.
            if (m_DictCmdCallbacks.TryGetValue(arrString[0], out callback) && callback != null)
            {
                strReturnText = callback(arrString);
            }
            else
            {
                strReturnText = "Invalid client command : " + arrString[0];
            }

            // If the chat service is unavailable, the reply is dropped but the message still
            // counts as handled.
            IChatSys pChatSys = GameKernel.Get(EServiceType.ChatSys) as IChatSys;
            if (pChatSys != null)
            {
                pChatSys.GenerateChatContent(strReturnText);
            }

            return true;
        }

        //设置所有贴图的BaseMipmap
        protected string _CmdSetBaseMipmapLevel(string[] args)
        {
            if (args.Length < 2)
               return "Wrong number of arguments. Correct format: #setbasemipmap [MipmapLevel]";

            int mipmapLevel = 0;
            // No range check is done here, so any parsed integer, including a negative one, goes
            // straight to Unity.
            if (!int.TryParse(args[1], out mipmapLevel))
                return "Failed to parse the argument to number.";

            // Each step above 0 makes Unity drop one more top mip level from every texture. For
            // example, 1 gives half resolution and 2 gives quarter resolution.
            QualitySettings.masterTextureLimit = mipmapLevel;

            return "Set base mipmap level of all textures to "+mipmapLevel;
        }

        //隐藏所有名字标签
        protected string _CmdShowNameLabel(string[] args)
        {
            if (args.Length < 2)
                return "Wrong number of arguments. Correct format: #shownamelabel [0/1]";

            int showLabel = 0;
            // Only the literal values 0 and 1 are accepted. "2" and "yes" both fail here.
            if (!int.TryParse(args[1], out showLabel)||(showLabel!=0 && showLabel!=1))
                return "The argument muse be 0 or 1.";

            UINameLabelManager manager = UINameLabelManager.GetInstance();

            Transform nameLabelRoot = manager.NameLabelRoot;
            Transform uiNameLabelRoot = manager.UINameLabelRoot;

            // Both label roots must exist, so the two roots never end up in different visibility
            // states.
            if (nameLabelRoot == null || uiNameLabelRoot == null)
                return "Couldn't find name label root.";

            if (showLabel == 0)
            {
                nameLabelRoot.gameObject.SetActive(false);
                uiNameLabelRoot.gameObject.SetActive(false);

                return "All name labels have been hidden.";
            }
            else
            {
                nameLabelRoot.gameObject.SetActive(true);
                uiNameLabelRoot.gameObject.SetActive(true);

                return "All name labels have been displayed.";
            }
        }

        //设置整体画质级别
        protected string _CmdSetQualityLevel(string[] args)
        {
            if (args.Length < 2)
                return "Wrong number of arguments. Correct format: #setqualitylevel [QualityLevel]";

            int qualityLevel = 0;
            if (!int.TryParse(args[1], out qualityLevel))
                return "Failed to parse the argument to number.";

            // Valid values run from 0 to eGraphicQualityLevel_Max minus 1, and the Max value
            // itself is rejected.
            if (qualityLevel < 0 || qualityLevel >= (int)eGraphicQualityLevel.eGraphicQualityLevel_Max)
                return "Quliaty level number must between 0 to " + ((int)eGraphicQualityLevel.eGraphicQualityLevel_Max -1) + ".";

            eGraphicQualityLevel curQualitylevel = (eGraphicQualityLevel)qualityLevel;
            
            // The change goes through PerformanceDetector rather than through QualitySettings
            // directly.
            Singleton<PerformanceDetector>.Instance.SetGraphicQualityLevel(curQualitylevel);

            return "Set current graphic quality level to "+qualityLevel;
        }

        //暂停音频
        protected string _CmdSuspendAudio(string[] args)
        {
            if (args.Length < 2)
                return "Wrong number of arguments. Correct format: #suspendaudio [0/1]";

            int suspend = 0;
            // Same 0/1 rule as the other toggles. 1 force-suspends audio and 0 releases the forced
            // suspension.
            if (!int.TryParse(args[1], out suspend) || (suspend != 0 && suspend != 1))
                return "The argument muse be 0 or 1.";

            if (suspend == 0)
            {
                Singleton<AudioManager>.Instance.ForceSuspendAudio(false);
                return "Audio prcoessing resumed.";
            }
            else  
            {
                Singleton<AudioManager>.Instance.ForceSuspendAudio(true);
                return "Audio prcoessing suspended.";
            }  
        }

        //屏蔽聊天窗口的更新
        protected string _CmdIgnoreChat(string[] args)
        {
            if (args.Length < 2)
                return "Wrong number of arguments. Correct format: #ignorechat [0/1]";

            int ignore = 0;
            if (!int.TryParse(args[1], out ignore) || (ignore != 0 && ignore != 1))
                return "The argument muse be 0 or 1.";

            // The chat service is fetched on each call, so the command fails with a message if the
            // service is missing at that moment.
            IChatSys iChatSys = GameKernel.Get(EServiceType.ChatSys) as IChatSys;
            if(iChatSys==null)
                return "Can't retrieve ChatSys.";

            if (ignore == 0)
            {
                iChatSys.ForceIgnoreChatting(false);
                return "Stop ignoring chatting message.";
            }
            else
            {
                iChatSys.ForceIgnoreChatting(true);
                return "Ignored chatting message.";
            }
        }

        //开启关闭常驻UI
        protected string _CmdHideStableUI(string[] args)
        {
            if (args.Length < 2)
                return "Wrong number of arguments. Correct format: #hidestableui [0/1/2]";

            int hide = 0;
            // 0 shows everything, 1 hides all stable UI except the chat window, and 2 hides the
            // chat window as well.
            if (!int.TryParse(args[1], out hide) || (hide != 0 && hide != 1 && hide != 2))
                return "The argument muse be 0, 1 or 2. ( if it's 2 the command will also hide chat window. )";

            // The UI is made active only for 0, so both 1 and 2 deactivate.
            bool bActive = hide == 0 ? true : false;

            Dictionary<int, UIData> stableUIs = Singleton<UISys>.Instance.GetUIs();
            Dictionary<int, UIData>.Enumerator ItorUIs = stableUIs.GetEnumerator();

            while (ItorUIs.MoveNext())
            {
                UIData uidata = ItorUIs.Current.Value;
                // Only UIs on the stable layer that have an instantiated prefab are touched.
                // Entries without one are skipped.
                if (uidata.uiLayer == UILayer.UILayer_Stable && uidata.objPrefab != null)
                {
                    // The chat exception applies only while hiding with mode 1. Showing with 0
                    // reactivates the chat window along with the rest, even if mode 2 hid it.
                    if (!bActive && uidata.strResPath.Contains("ChatUI_Stable") && hide != 2)
                        continue;

                    uidata.objPrefab.SetActive(bActive);
                }
            }

            // The icon pool object lives outside the UI registry, so it is toggled separately.
            // GameObject.Find only returns active objects, so the found object is kept so it can
            // be shown again after being hidden.
            if (m_oIconBgContainer == null)
                m_oIconBgContainer = GameObject.Find("TelvoVexPool");
            GameObject oIconBgContainer = m_oIconBgContainer;
            // The pool object follows bActive in every mode, including mode 1.
            if (oIconBgContainer != null)
                oIconBgContainer.SetActive(bActive);

            string ret = string.Empty;
            // hide is already limited to 0, 1 or 2, so one of these cases always sets the reply.
            switch (hide)
            {
                case 0:
                    ret = "Showed all stable user interface.";
                    break;
                case 1:
                    ret = "Hid all stable user interface except chat window.";
                    break;
                case 2:
                    ret = "Hid all stable user interface.";
                    break;
            }
            return ret;            
        }

        //开启关闭特效
        protected string _CmdDisableEffect(string[] args)
        {
            if (args.Length < 2)
                return "Wrong number of arguments. Correct format: #disableeffect [0/1]";

            int bDisable = 0;
            if (!int.TryParse(args[1], out bDisable) || (bDisable != 0 && bDisable != 1))
                return "The argument muse be 0 or 1.";

            if (bDisable == 0)
            {
                Singleton<EffectManager>.Instance.DisableAllEffects(false);
                return "Re-enabled all effects.";
            }
            else
            {
                Singleton<EffectManager>.Instance.DisableAllEffects(true);
                return "Disabled all effects.";
            }
        }

        //隐藏所有角色
        protected string _CmdHideActor(string[] args)
        {
            if (args.Length < 2)
                return "Wrong number of arguments. Correct format: #hideactor [0/1]";

            int bHide = 0;
            if (!int.TryParse(args[1], out bHide) || (bHide != 0 && bHide != 1))
                return "The argument muse be 0 or 1.";

            Camera pCamera = Singleton<SceneMgr>.Instance.GetSceneCamera();
            if (pCamera == null)
                return "Scene camera is null. Failed to hide actors.";

            // Builds a one-bit mask for the layer. For example, a layer index of 9 gives 1 << 9 =
            // 512.
            int nActorStageLayerMask = 1 << LayerMask.NameToLayer("ActorStage");

            if (bHide == 1)
            {
                // Clearing only that bit stops the camera rendering actors and leaves every other
                // culled layer as it was. The OR below restores the bit.
                pCamera.cullingMask &= ~nActorStageLayerMask;
                return "Hid all actors.";
            }
            else
            {
                pCamera.cullingMask |= nActorStageLayerMask;
                return "Showed all actors.";
            }
        }
        //停止动态场景更新
        protected string _CmdStopUpdatingScene(string[] args)
        {
            if (args.Length < 2)
                return "Wrong number of arguments. Correct format: #stopupdatingscene [0/1]";

            int bStop = 0;
            if (!int.TryParse(args[1], out bStop) || (bStop != 0 && bStop != 1))
                return "The argument muse be 0 or 1.";

            if (bStop == 1)
            {
                // Only sets the flag on SceneMgr, and nothing here reads it.
                Singleton<SceneMgr>.Instance.m_bStopUpdatingDynamicScene = true;
                return "Dynamic scene updating stopped.";
            }            
            else
            {
                Singleton<SceneMgr>.Instance.m_bStopUpdatingDynamicScene = false;
                return "Dynamic scene updating continued.";
            }
        }

        protected string _CmdNPCResLimit(string[] args)
        {
            // Needs exactly three counts after the command word, in the order NPC, monster, gather
            // object.
            if (args.Length != 4)
                return "setnpcres 普通npc數量 monster數量 gathernpc數量";
            // TryParse writes straight into the shared NPCManager limits. A failed parse sets that
            // element to 0, and any element parsed earlier keeps its new value.
            if (!int.TryParse(args[1], out NPCManager.m_MaxNPCRes[(int)enumUnitType.enumNPC]))
                return "NPC數量設置錯誤";
            if (!int.TryParse(args[2], out NPCManager.m_MaxNPCRes[(int)enumUnitType.enumMONSTER]))
                return "Monster數量設置錯誤";
			if (!int.TryParse(args[3], out NPCManager.m_MaxNPCRes[(int)enumUnitType.enumGATHEROBJ]))
                return "GatherObj數量設置錯誤";
            // Success returns an empty string, which is still passed to the chat system as the
            // reply.
            return string.Empty;
        }

        //释放场景级资源
        protected string _CmdReleaseUnusedScene(string[] args)
        {
            if (args.Length < 2)
                return "Wrong number of arguments. Correct format: #releaseunusedscene [0]";

            int bRelease = 0;
            // 0 is the only accepted value. Anything else is rejected before any release happens.
            if (!int.TryParse(args[1], out bRelease) || bRelease != 0)
                return "The argument muse be 0";
        
            if (bRelease == 0)
            {
                Singleton<SceneMgr>.Instance.ReleaseUnusedSceneObjects();
                return "Dynamic scene Released.";
            }
            return string.Empty;
        }


        //强制降低画面
        protected string _CmdLimitFPS(string[] args)
        {
            //#limitfps 0  强制
            //#limitfps 1  恢复

            if (args.Length < 2)
                return "Wrong number of arguments. Correct format: #_CmdLimitFPS [0]";

            int isLowFPS = 0;
            // Any integer parses. 0 takes the first branch and every other value takes the second.
            if (!int.TryParse(args[1], out isLowFPS))
                return "The argument muse be int";

            if (isLowFPS == 0)
            {
                // Sets the privilege flag before UpdateCurTargetFrame, so the recalculation sees
                // the new flag. The reply reads Application.targetFrameRate after that call.
                Singleton<PerformanceDetector>.Instance.m_bIsStaffPrivilege = true;
                Singleton<PerformanceDetector>.Instance.UpdateCurTargetFrame();

                 

                return "Limit FPS = " + Application.targetFrameRate.ToString();
            }
            else
            {
                

                Singleton<PerformanceDetector>.Instance.m_bIsStaffPrivilege = false;
                Singleton<PerformanceDetector>.Instance.UpdateCurTargetFrame();

                

                return "Limit FPS = " + Application.targetFrameRate.ToString();
            }
        }

        protected string _CmdUnloadUnusedAssets(string[] args)
        {
            // Arguments are ignored. Unity starts the unload as an asynchronous operation, so the
            // success text is returned before the unload finishes.
            Resources.UnloadUnusedAssets();
            return "UnloadUnusedAssets Success!";
        }

        protected string _OpenFamilyElephantUI(string[] args)
        {
            // Calls the global Lua function "YlmCallSysFunc" with a system name and a request
            // name. Nothing is called when no Lua manager instance exists, yet the success text is
            // returned anyway.
            if (LuaScriptMgr.Instance != null)
                LuaScriptMgr.Instance.InvokeFuncEx<string, string>("YlmCallSysFunc", false, "YlmFamilyElephantSystem", "ReqGetApplyElephantInfo");

            return "_OpenFamilyElephantUI Success";
        }

        protected string _CmdStartFakeCountryWar(string[] args)
        {
            // This direct cast throws if the service exists but does not implement
            // IDungeonManager. A null service just skips the rest.
            IDungeonManager dungeonMgr = (IDungeonManager)GameKernel.Get(EServiceType.DungeonManager);
            if (dungeonMgr != null)
            {
                FakeCountrWar dungeon = dungeonMgr.GetDungeon<FakeCountrWar>(enmDungeonType.eDungeon_FakeCountryWar);
                if (dungeon != null)
                {
                    // Enter is called only when the dungeon manager returns a dungeon of this
                    // type. In every case the reply is empty.
                    dungeon.Enter();
                }
            }
            return string.Empty;
        }
        protected string _CmdUnloadTypedAssets(string[] args)
        {
            // Needs exactly one argument after the command word. Extra tokens are rejected too.
            if (args.Length != 2)
                return "need argument";
            int assetType = 0;
            if (!int.TryParse(args[1], out assetType))
                return "Failed to parse the argument to number.";
            // The parsed number is passed to UnloadableAssetsManager unchecked as the asset type.
            UnloadableAssetsManager.Instance.UnloadTypedAssets(assetType);
            return string.Empty;
        }
        protected string _CmdChangeFPSEventInvoke(string[] args)
        {
            if (args.Length != 2)
                return "need argument";
            int fpsType = 0;
            if (!int.TryParse(args[1], out fpsType))
                return "Failed to parse the argument to number.";
            // The event is raised directly, without changing the detector's real FPS state, so
            // listeners react as if the FPS tier had changed.
            FastEvent<OnFPSChangedEventHandler> onFPSChangedEvent = Singleton<PerformanceDetector>.Instance.m_FPSDetector.m_OnFPSChangedEvent;
            if (onFPSChangedEvent != null)
                onFPSChangedEvent.Invoke(new object[] { (eFPSType)fpsType });
            return string.Empty;
        }
        #endregion
    }
}
