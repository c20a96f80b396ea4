/*
 * Keeps the client's war-command state: markers keyed by command type, the command for the
 * player's own family, whether the player holds commander rights, and which side holds each
 * city-war boss NPC. Initialize registers eight game-server message handlers, and UnInitialize
 * removes the same eight; these handlers update the state and refresh the map, function-list and
 * city-war panels when they are open. The request methods build packets and send them to the game
 * server, and the two city-war command requests also store their marker locally at once.
 * GetEnmMapStat and GetWarCmdType check country war, then emperor war, then city war. Initialize
 * must run before any handler or GetMyFamilyCmdInfo, because it creates kMyFamilyCmdInfo.
 */
namespace CyteTia
{
    using net;
    using System;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using UnityEngine;
    using CyteTia.Framework;

    public class CmdSys : IInitializeable, IUpdateable, ICmdSys
    {
        /// <summary>
        /// Set to Initialized by Initialize and to Shutdown by UnInitialize; GetServiceState
        /// returns it.
        /// </summary>
        private eServiceState m_eServiceState;
        /// <summary>
        /// Command markers, one per command type. OnNotifyWarCmd and the two city-war requests fill
        /// it, and it is emptied when commander rights are revoked. GetCmdInfo hands out this same
        /// instance.
        /// </summary>
        private Dictionary<ENMWarCommandType, CmdInfo> dicCmdInfo = new Dictionary<ENMWarCommandType, CmdInfo>();
        /// <summary>
        /// The command aimed at the player's own family, with the commander's name. Initialize and
        /// ClearCmdInfo replace it with a blank CmdInfo; until one of them runs it is null.
        /// </summary>
        private CmdInfo kMyFamilyCmdInfo;
        /// <summary>
        /// Set from CS_NOTIFY_COMMAND_STATE. OnNotifyWarCmd uses it to choose between merging and
        /// replacing markers, and IsCommander returns it during city and emperor wars.
        /// </summary>
        private bool bIsCommander;
        /// <summary>
        /// The last known holder of each boss, keyed by NPC number and stored relative to the
        /// hero's camp as None, Neutral, MyOccupy or EnemyOccupy.
        /// </summary>
        private Dictionary<uint, EnmMonsterOccupyType> m_dicMonsterCamp = new Dictionary<uint, EnmMonsterOccupyType>();
        /// <summary>
        /// Backing delegate for eventOnMonsterOccupyChange. It is invoked only when a boss is first
        /// seen or its holder changes.
        /// </summary>
        private Action<uint, EnmMonsterOccupyType> onMonsterOccupyChange;

        public event Action<uint, EnmMonsterOccupyType> eventOnMonsterOccupyChange
        {
            // Synchronized accessors lock on this instance while the delegate is combined or
            // removed, so a concurrent add and remove cannot overwrite each other.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.onMonsterOccupyChange += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.onMonsterOccupyChange -= value;
            }
        }

        /// <summary>
        /// Passes the point info to the city-war small UI and the battle guide if they are open,
        /// then compares each boss state with m_dicMonsterCamp. Example: NPC 5 is stored as
        /// MyOccupy and the new camp differs from the hero's camp, so the entry becomes EnemyOccupy
        /// and subscribers receive (5, EnemyOccupy); an unchanged value raises nothing.
        /// </summary>
        public void _OnNotifyCWPointInfo(CSMsgResult result, CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
            {
                return;
            }
            CSNotifyCWPointInfo stCSNotifyCWPointInfo = msg.stBody.stCSNotifyCWPointInfo;
            CityWarSmallUI cityWarSmallUI = CityWarSmallUI.GetCityWarSmallUI();
            if (cityWarSmallUI != null)
            {
                cityWarSmallUI.UpdateData(stCSNotifyCWPointInfo);
            }
            WarBattleGuide warBattleGuideUI = WarBattleGuide.GetWarBattleGuideUI();
            if (warBattleGuideUI != null)
            {
                warBattleGuideUI.UpdateCityWarUI(stCSNotifyCWPointInfo.stCSBossState);
            }
            int length = stCSNotifyCWPointInfo.stCSBossState.Length;
            for (int i = 0; i < length; i++)
            {
                CSBossState state = stCSNotifyCWPointInfo.stCSBossState[i];
                // GetOccupyType converts the raw camp byte against the hero's own camp, so this
                // needs a hero actor to exist.
                EnmMonsterOccupyType occupyType = this.GetOccupyType((ENMBattleModel) state.bCamp);
                EnmMonsterOccupyType type2 = EnmMonsterOccupyType.None;
                if (this.m_dicMonsterCamp.TryGetValue((uint) state.iNpcNO, out type2))
                {
                    // Writes and notifies only on a real change, so repeated identical updates do
                    // not raise the event again.
                    if (type2 != occupyType)
                    {
                        this.m_dicMonsterCamp[(uint) state.iNpcNO] = occupyType;
                        if (this.onMonsterOccupyChange != null)
                        {
                            this.onMonsterOccupyChange((uint) state.iNpcNO, occupyType);
                        }
                    }
                }
                else
                {
                    // A boss seen for the first time is stored and also reported, so subscribers
                    // learn its starting holder.
                    this.m_dicMonsterCamp.Add((uint) state.iNpcNO, occupyType);
                    if (this.onMonsterOccupyChange != null)
                    {
                        this.onMonsterOccupyChange((uint) state.iNpcNO, occupyType);
                    }
                }
            }
        }

        /// <summary>
        /// Copies the notified position, command ID and commander name into kMyFamilyCmdInfo and
        /// shows the command button. FamilyList is left as it was.
        /// </summary>
        private void _OnNotifyCityWarCmd(CSMsgResult result, CSPKG msg)
        {
            if (result == CSMsgResult.NoError)
            {
                CSNotifyCityWarCmd stCSNotifyCityWarCmd = msg.stBody.stCSNotifyCityWarCmd;
                this.kMyFamilyCmdInfo.CmdPosX = stCSNotifyCityWarCmd.iPosX;
                this.kMyFamilyCmdInfo.CmdPosZ = stCSNotifyCityWarCmd.iPosZ;
                this.kMyFamilyCmdInfo.CmdID = stCSNotifyCityWarCmd.iCmdID;
                this.kMyFamilyCmdInfo.CommanderName = StringUtility.UTF8BytesToString(ref stCSNotifyCityWarCmd.szRoleName);
                FunclistUI_Stable funclistUI = FunclistUI_Stable.GetFunclistUI();
                if (funclistUI != null)
                {
                    funclistUI.ShowCountryWarCmdBtn();
                }
            }
        }

        /// <summary>
        /// Sets both the CityWarEnd timer and the map command panel's clock from the same
        /// iLeftTime, so the two stay in step.
        /// </summary>
        private void _OnResCityWarInfo(CSMsgResult result, CSPKG msg)
        {
            if (result == CSMsgResult.NoError)
            {
                CSResCityWarInfo stCSResCityWarInfo = msg.stBody.stCSResCityWarInfo;
                ITimerManager manager = GameKernel.Get(EServiceType.TimerManager) as ITimerManager;
                if (manager != null)
                {
                    manager.SetCurrLeftTime(EnmTimerID.CityWarEnd, stCSResCityWarInfo.iLeftTime, null);
                }
                MapCmd cmdUI = MapCmd.GetCmdUI();
                if (cmdUI != null)
                {
                    cmdUI.SetTime(stCSResCityWarInfo.iLeftTime);
                }
            }
        }

        /// <summary>
        /// Passes the member list straight to the map command panel; nothing is stored here.
        /// </summary>
        private void _OnResCWMemberList(CSMsgResult result, CSPKG msg)
        {
            if (result == CSMsgResult.NoError)
            {
                CSResCWMemberList cWMemberList = msg.stBody.CSResCWMemberList;
                MapCmd cmdUI = MapCmd.GetCmdUI();
                if (cmdUI != null)
                {
                    cmdUI.UpdateCmdMemberList(cWMemberList);
                }
            }
        }

        /// <summary>
        /// Takes one family ID out of the attack, gather and defence markers, and drops any of
        /// these markers whose list becomes empty. Each block removes at most one copy of the ID.
        /// Example: attack holds [7, 9]; removing 7 leaves [9]; removing 9 leaves an empty list, so
        /// the attack key is removed.
        /// </summary>
        private void ClearFamilyCmdInfo(int iCmdID, ulong ullFamilyID)
        {
            if ((this.dicCmdInfo != null) && this.dicCmdInfo.ContainsKey(ENMWarCommandType.ENM_WAR_COMMAND_ATTACK))
            {
                for (int i = 0; i < this.dicCmdInfo[ENMWarCommandType.ENM_WAR_COMMAND_ATTACK].FamilyList.Count; i++)
                {
                    if (this.dicCmdInfo[ENMWarCommandType.ENM_WAR_COMMAND_ATTACK].FamilyList[i] == ullFamilyID)
                    {
                        this.dicCmdInfo[ENMWarCommandType.ENM_WAR_COMMAND_ATTACK].FamilyList.Remove(ullFamilyID);
                        break;
                    }
                }
                if (this.dicCmdInfo[ENMWarCommandType.ENM_WAR_COMMAND_ATTACK].FamilyList.Count == 0)
                {
                    this.dicCmdInfo.Remove(ENMWarCommandType.ENM_WAR_COMMAND_ATTACK);
                }
            }
            if ((this.dicCmdInfo != null) && this.dicCmdInfo.ContainsKey(ENMWarCommandType.ENM_WAR_COMMAND_GATHER))
            {
                for (int j = 0; j < this.dicCmdInfo[ENMWarCommandType.ENM_WAR_COMMAND_GATHER].FamilyList.Count; j++)
                {
                    if (this.dicCmdInfo[ENMWarCommandType.ENM_WAR_COMMAND_GATHER].FamilyList[j] == ullFamilyID)
                    {
                        this.dicCmdInfo[ENMWarCommandType.ENM_WAR_COMMAND_GATHER].FamilyList.Remove(ullFamilyID);
                        break;
                    }
                }
                if (this.dicCmdInfo[ENMWarCommandType.ENM_WAR_COMMAND_GATHER].FamilyList.Count == 0)
                {
                    this.dicCmdInfo.Remove(ENMWarCommandType.ENM_WAR_COMMAND_GATHER);
                }
            }
            if ((this.dicCmdInfo != null) && this.dicCmdInfo.ContainsKey(ENMWarCommandType.ENM_WAR_COMMAND_DEFENCE))
            {
                for (int k = 0; k < this.dicCmdInfo[ENMWarCommandType.ENM_WAR_COMMAND_DEFENCE].FamilyList.Count; k++)
                {
                    if (this.dicCmdInfo[ENMWarCommandType.ENM_WAR_COMMAND_DEFENCE].FamilyList[k] == ullFamilyID)
                    {
                        this.dicCmdInfo[ENMWarCommandType.ENM_WAR_COMMAND_DEFENCE].FamilyList.Remove(ullFamilyID);
                        break;
                    }
                }
                if (this.dicCmdInfo[ENMWarCommandType.ENM_WAR_COMMAND_DEFENCE].FamilyList.Count == 0)
                {
                    this.dicCmdInfo.Remove(ENMWarCommandType.ENM_WAR_COMMAND_DEFENCE);
                }
            }
        }

        /// <summary>
        /// Empties the markers and resets the own-family command. The commander flag and the boss
        /// holders are left unchanged.
        /// </summary>
        public void ClearCmdInfo()
        {
            if (this.dicCmdInfo != null)
            {
                this.dicCmdInfo.Clear();
            }
            this.kMyFamilyCmdInfo = new CmdInfo();
        }

        /// <summary>
        /// Returns the live dictionary, so callers that change it change this system's state.
        /// </summary>
        public Dictionary<ENMWarCommandType, CmdInfo> GetCmdInfo()
        {
            return this.dicCmdInfo;
        }

        public CmdInfo GetMyFamilyCmdInfo()
        {
            return this.kMyFamilyCmdInfo;
        }

        /// <summary>
        /// Returns the current map mode in a fixed order: country war (own or allied field), then
        /// emperor war, then city war, which needs both bIsInCityWar and isInCityWarMap. If the
        /// country service, the emperor service or the CountryWar object is missing, the result is
        /// Normal even during a city war.
        /// </summary>
        public ENMMapStat GetEnmMapStat()
        {
            ENMMapStat normal = ENMMapStat.Normal;
            IEmperorSys emperorSys = GameKernel.Get<IEmperorSys>(EServiceType.EmperorSys);
            ICountrySys countrySys = (ICountrySys) GameKernel.Get(EServiceType.CountrySys);
            ICityWarMgr cityWarMgr = GameKernel.Get(EServiceType.CityWarMgr) as ICityWarMgr;
            if (((countrySys != null) && (emperorSys != null)) && (countrySys.GetCountryWar() != null))
            {
                CountryWar countryWar = countrySys.GetCountryWar();
                if (countryWar.InCountryWarField() || countryWar.InAllyCountryWarField())
                {
                    return ENMMapStat.CountryWarCommand;
                }
                if (emperorSys.isInEmperorWar)
                {
                    return ENMMapStat.EmperorWarCommand;
                }
                if ((cityWarMgr.bIsInCityWar && cityWarMgr.isInCityWarMap) == true)
                {
                    return ENMMapStat.CityWarCommand;
                }
            }
            return normal;
        }

        /// <summary>
        /// Uses the same order as GetEnmMapStat, but the country-war test checks attendance rather
        /// than presence in the field. So a hero standing in the field without attending falls
        /// through to the emperor-war and city-war checks here, while GetEnmMapStat returns
        /// CountryWarCommand.
        /// </summary>
        public ENMWarCmdType GetWarCmdType()
        {
            ENMWarCmdType none = ENMWarCmdType.None;
            IEmperorSys emperorSys = GameKernel.Get<IEmperorSys>(EServiceType.EmperorSys);
            ICountrySys countrySys = (ICountrySys) GameKernel.Get(EServiceType.CountrySys);
            ICityWarMgr cityWarMgr = GameKernel.Get(EServiceType.CityWarMgr) as ICityWarMgr;
            if (((countrySys != null) && (emperorSys != null)) && (countrySys.GetCountryWar() != null))
            {
                CountryWar countryWar = countrySys.GetCountryWar();
                if (countryWar.InAttendingCountryWar() || countryWar.InAttendingAllyCountryWar())
                {
                    return ENMWarCmdType.CountryWarCommand;
                }
                if (emperorSys.isInEmperorWar)
                {
                    return ENMWarCmdType.EmperorWarCommand;
                }
                if ((cityWarMgr.bIsInCityWar && cityWarMgr.isInCityWarMap) == true)
                {
                    return ENMWarCmdType.CityWarCommand;
                }
            }
            return none;
        }

        /// <summary>
        /// Returns None for an NPC that no CW point notification has reported yet.
        /// </summary>
        public EnmMonsterOccupyType GetCityWarBossType(uint npcNo)
        {
            EnmMonsterOccupyType type;
            if (this.m_dicMonsterCamp.TryGetValue(npcNo, out type))
            {
                return type;
            }
            return EnmMonsterOccupyType.None;
        }

        /// <summary>
        /// True only when at least three bosses are known and every one matches occupyType; the
        /// loop stops at the first mismatch. Example: two MyOccupy entries give false because of
        /// the count, and three MyOccupy entries checked with MyOccupy give true.
        /// </summary>
        public bool IsAllOccupied(EnmMonsterOccupyType occupyType)
        {
            if (this.m_dicMonsterCamp.Count < 3)
            {
                return false;
            }
            bool allOccupied = true;
            Dictionary<uint, EnmMonsterOccupyType>.Enumerator enumerator = this.m_dicMonsterCamp.GetEnumerator();
            while (enumerator.MoveNext())
            {
                if (enumerator.Current.Value != occupyType)
                {
                    allOccupied = false;
                    break;
                }
            }
            return allOccupied;
        }

        /// <summary>
        /// In country war, commander rights come from the hero's family position, master or vice
        /// master. In city and emperor war they come from the server-set flag. In any other map
        /// mode the result is false.
        /// </summary>
        public bool IsCommander()
        {
            bool bIsCommander = false;
            ENMMapStat stat = this.GetEnmMapStat();
            switch (stat)
            {
                case ENMMapStat.CountryWarCommand:
                {
                    IFamilySys sys = GameKernel.Get(EServiceType.FamilySys) as IFamilySys;
                    if ((sys.GetHeroOfficialPos() != ENMFamilyOfficialPosition.ENM_FAMILY_POS_MASTER) && (sys.GetHeroOfficialPos() != ENMFamilyOfficialPosition.ENM_FAMILY_POS_VICE_MASTER))
                    {
                        break;
                    }
                    bIsCommander = true;
                    break;
                }
                case ENMMapStat.CityWarCommand:
                case ENMMapStat.EmperorWarCommand:
                    bIsCommander = this.bIsCommander;
                    break;

                default:
                    return bIsCommander;
            }
            return bIsCommander;
        }

        /// <summary>
        /// The handlers are registered before the state is reset. The state becomes Initialized
        /// only after the markers are cleared and kMyFamilyCmdInfo is created.
        /// </summary>
        public void Initialize()
        {
            NetworkSys sys = CyteTia.Framework.Singleton<NetworkSys>.Instance;
            sys.RegisterMsgHandler((uint)EnmCmdID.CS_NOTIFY_COMMAND_STATE, new MsgProcessCallback(this.OnNotifyCmdState), eYlmConnectorType.GameSvr);
            sys.RegisterMsgHandler((uint)EnmCmdID.CS_RES_FAMILY_LIST_INFO, new MsgProcessCallback(this.OnResFamilyListInfo), eYlmConnectorType.GameSvr);
            sys.RegisterMsgHandler((uint)EnmCmdID.CS_RES_WAR_CMD, new MsgProcessCallback(this.OnResWarCmd), eYlmConnectorType.GameSvr);
            sys.RegisterMsgHandler((uint)EnmCmdID.CS_NOTIFY_WAR_CMD, new MsgProcessCallback(this.OnNotifyWarCmd), eYlmConnectorType.GameSvr);
            sys.RegisterMsgHandler((uint)EnmCmdID.CS_RES_CITY_WAR_INFO, new MsgProcessCallback(this._OnResCityWarInfo), eYlmConnectorType.GameSvr);
            sys.RegisterMsgHandler((uint)EnmCmdID.CS_NOTIFY_CW_POINT_INFO, new MsgProcessCallback(this._OnNotifyCWPointInfo), eYlmConnectorType.GameSvr);
            sys.RegisterMsgHandler((uint)EnmCmdID.CS_RES_CW_MEMBER_LIST, new MsgProcessCallback(this._OnResCWMemberList), eYlmConnectorType.GameSvr);
            sys.RegisterMsgHandler((uint)EnmCmdID.CS_NOTIFY_CITY_WAR_CMD, new MsgProcessCallback(this._OnNotifyCityWarCmd), eYlmConnectorType.GameSvr);
            this.dicCmdInfo.Clear();
            this.kMyFamilyCmdInfo = new CmdInfo();
            this.m_eServiceState = eServiceState.Initialized;
        }

        /// <summary>
        /// Lets other code override the server-set flag. The next CS_NOTIFY_COMMAND_STATE
        /// overwrites it again.
        /// </summary>
        public bool isCommander
        {
            get
            {
                return this.bIsCommander;
            }
            set
            {
                this.bIsCommander = value;
            }
        }

        /// <summary>
        /// A bState of 1 grants commander rights. A bState of 2 revokes them and drops every
        /// marker. Any other value changes nothing.
        /// </summary>
        private void OnNotifyCmdState(CSMsgResult result, CSPKG msg)
        {
            if ((result == CSMsgResult.NoError) && (msg != null))
            {
                if (msg.stBody.stCSNotifyCommandState != null)
                {
                    if (msg.stBody.stCSNotifyCommandState.bState == 1)
                    {
                        this.bIsCommander = true;
                    }
                    else if (msg.stBody.stCSNotifyCommandState.bState == 2)
                    {
                        this.bIsCommander = false;
                        if ((this.dicCmdInfo != null) && (this.dicCmdInfo.Count > 0))
                        {
                            this.dicCmdInfo.Clear();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Shows a notice to every player except the one who issued the command, then updates the
        /// markers, overwrites the own-family command, redraws every marker on the map panel and
        /// replays the command button's animation.
        /// </summary>
        private void OnNotifyWarCmd(CSMsgResult result, CSPKG msg)
        {
            if ((result == CSMsgResult.NoError) && (msg != null))
            {
                CSNotifyWarCmd stCSNotifyWarCmd = msg.stBody.stCSNotifyWarCmd;
                if (stCSNotifyWarCmd != null)
                {
                    int num;
                    SceneActor hero = ((IActorManager)GameKernel.Get(EServiceType.ActorManager)).GetHero();
                    if (hero != null)
                    {
                        ulong heroRoleID = hero.Attribute.GetUlongAttribute(MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_ULL_ROLEID);
                        // Players are compared by role ID, so the hero who issued the command gets
                        // no notice from this path.
                        if (heroRoleID != stCSNotifyWarCmd.ullRoleID)
                        {
                            IGameTextManager manager = (IGameTextManager) GameKernel.Get(EServiceType.GameTextManager);
                            if (manager != null)
                            {
                                string enmGameTextID = this.GetCmdTextByID(stCSNotifyWarCmd.iCmdID);
                                string tempGameText = StringUtility.UTF8BytesToString(ref stCSNotifyWarCmd.szRoleName);
                                string gameText = string.Empty;
                                // Slots 1 and 2 fill the text template with the issuer's name and
                                // the command label. The text is shown only if GetGameText finds
                                // the template.
                                manager.SetCustomStringData(1, tempGameText);
                                manager.SetCustomStringData(2, enmGameTextID);
                                if (manager.GetGameText(ENMGameTextID.TEXTID_COUNTRYWAR_COMMAND_SETNOTIFY, out gameText))
                                {
                                    manager.ShowGameText(ENMGameTextID.TEXTID_COUNTRYWAR_COMMAND_SETNOTIFY);
                                }
                            }
                        }
                    }
                    if (this.dicCmdInfo != null)
                    {
                        if (this.bIsCommander)
                        {
                            // Commander path: each listed family is first removed from every
                            // attack, gather and defence marker, then added under this command.
                            // Example: family 42 is under attack and a gather command lists 42, so
                            // 42 leaves attack (attack is dropped if now empty) and joins gather.
                            for (num = 0; num < stCSNotifyWarCmd.bCnt; num++)
                            {
                                this.ClearFamilyCmdInfo(stCSNotifyWarCmd.iCmdID, stCSNotifyWarCmd.ullFamilyList[num]);
                            }
                            // Checked after the clearing step because ClearFamilyCmdInfo may have
                            // just removed this very key when its list emptied.
                            if (this.dicCmdInfo.ContainsKey((ENMWarCommandType) stCSNotifyWarCmd.iCmdID))
                            {
                                this.dicCmdInfo[(ENMWarCommandType) stCSNotifyWarCmd.iCmdID].CmdID = stCSNotifyWarCmd.iCmdID;
                                this.dicCmdInfo[(ENMWarCommandType) stCSNotifyWarCmd.iCmdID].CmdPosX = stCSNotifyWarCmd.iPosX;
                                this.dicCmdInfo[(ENMWarCommandType) stCSNotifyWarCmd.iCmdID].CmdPosZ = stCSNotifyWarCmd.iPosZ;
                                if (this.dicCmdInfo[(ENMWarCommandType) stCSNotifyWarCmd.iCmdID].FamilyList == null)
                                {
                                    this.dicCmdInfo[(ENMWarCommandType) stCSNotifyWarCmd.iCmdID].FamilyList = new List<ulong>();
                                }
                                // Families are appended to an existing marker's list rather than
                                // replacing it.
                                for (num = 0; num < stCSNotifyWarCmd.bCnt; num++)
                                {
                                    this.dicCmdInfo[(ENMWarCommandType) stCSNotifyWarCmd.iCmdID].FamilyList.Add(stCSNotifyWarCmd.ullFamilyList[num]);
                                }
                            }
                            else
                            {
                                CmdInfo item = new CmdInfo {
                                    CmdID = stCSNotifyWarCmd.iCmdID,
                                    CmdPosX = stCSNotifyWarCmd.iPosX,
                                    CmdPosZ = stCSNotifyWarCmd.iPosZ
                                };
                                if (item.FamilyList == null)
                                {
                                    item.FamilyList = new List<ulong>();
                                }
                                for (num = 0; num < msg.stBody.stCSNotifyWarCmd.bCnt; num++)
                                {
                                    item.FamilyList.Add(stCSNotifyWarCmd.ullFamilyList[num]);
                                }
                                this.dicCmdInfo.Add((ENMWarCommandType) stCSNotifyWarCmd.iCmdID, item);
                            }
                        }
                        else
                        {
                            // Non-commander path: only the latest command is kept, as a single
                            // marker with an empty family list.
                            this.dicCmdInfo.Clear();
                            CmdInfo info2 = new CmdInfo {
                                CmdID = stCSNotifyWarCmd.iCmdID,
                                CmdPosX = stCSNotifyWarCmd.iPosX,
                                CmdPosZ = stCSNotifyWarCmd.iPosZ,
                                FamilyList = new List<ulong>()
                            };
                            this.dicCmdInfo.Add((ENMWarCommandType) stCSNotifyWarCmd.iCmdID, info2);
                        }
                        // Runs on both paths. The own-family command takes the new values and gets
                        // a fresh empty FamilyList.
                        this.kMyFamilyCmdInfo.CmdID = stCSNotifyWarCmd.iCmdID;
                        this.kMyFamilyCmdInfo.CmdPosX = stCSNotifyWarCmd.iPosX;
                        this.kMyFamilyCmdInfo.CmdPosZ = stCSNotifyWarCmd.iPosZ;
                        this.kMyFamilyCmdInfo.CommanderName = StringUtility.UTF8BytesToString(ref stCSNotifyWarCmd.szRoleName);
                        this.kMyFamilyCmdInfo.FamilyList = new List<ulong>();
                    }
                    MapCmd cmdUI = MapCmd.GetCmdUI();
                    if ((cmdUI != null) && (this.dicCmdInfo != null))
                    {
                        // The panel is cleared and then redrawn from the whole dictionary, so
                        // flags for removed markers do not stay on the map.
                        cmdUI.ClearCmdFlag();
                        Dictionary<ENMWarCommandType, CmdInfo>.Enumerator enumerator = this.dicCmdInfo.GetEnumerator();
                        while (enumerator.MoveNext())
                        {
                            KeyValuePair<ENMWarCommandType, CmdInfo> current = enumerator.Current;
                            CmdInfo info3 = current.Value;
                            cmdUI.UpdateCmdInfo(info3.CmdPosX, info3.CmdPosZ, info3.CmdID, 0);
                        }
                    }
                    FunclistUI_Stable funclistUI = FunclistUI_Stable.GetFunclistUI();
                    if (funclistUI != null)
                    {
                        funclistUI.ShowCountryWarCmdBtn();
                        if (funclistUI.m_GoCountryWarCmdBtn != null)
                        {
                            // Rebind resets the Animator before it is enabled, so the button's
                            // animation starts over on each command.
                            Animator component = funclistUI.m_GoCountryWarCmdBtn.GetComponent<Animator>();
                            if (component != null)
                            {
                                component.Rebind();
                                component.enabled = true;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Passes the family list to the map command panel if it is open; nothing is stored here.
        /// </summary>
        private void OnResFamilyListInfo(CSMsgResult result, CSPKG msg)
        {
            if ((result == CSMsgResult.NoError) && (msg != null))
            {
                CSResFamilyListInfo stCSResFamilyListInfo = msg.stBody.stCSResFamilyListInfo;
                if (stCSResFamilyListInfo != null)
                {
                    MapCmd cmdUI = MapCmd.GetCmdUI();
                    if (cmdUI != null)
                    {
                        cmdUI.UpdateCmdFamilyList(stCSResFamilyListInfo);
                    }
                }
            }
        }

        /// <summary>
        /// Shows a confirmation built from the family name and the command label, then asks the map
        /// command panel to refresh its settings.
        /// </summary>
        private void OnResWarCmd(CSMsgResult result, CSPKG msg)
        {
            if ((result == CSMsgResult.NoError) && (msg != null))
            {
                CSResWarCmd stCSResWarCmd = msg.stBody.stCSResWarCmd;
                if (stCSResWarCmd != null)
                {
                    IGameTextManager manager = (IGameTextManager) GameKernel.Get(EServiceType.GameTextManager);
                    if (manager != null)
                    {
                        string tempGameText = StringUtility.UTF8BytesToString(ref stCSResWarCmd.szFamilyName);
                        string enmGameTextID = this.GetCmdTextByID(stCSResWarCmd.iCmdID);
                        string gameText = string.Empty;
                        manager.SetCustomStringData(1, tempGameText);
                        manager.SetCustomStringData(2, enmGameTextID);
                        if (manager.GetGameText(ENMGameTextID.TEXTID_COUNTRYWAR_COMMAND_SET, out gameText))
                        {
                            manager.ShowGameText(ENMGameTextID.TEXTID_COUNTRYWAR_COMMAND_SET);
                        }
                    }
                    MapCmd cmdUI = MapCmd.GetCmdUI();
                    if (cmdUI != null)
                    {
                        cmdUI.UpdateSettingCmdInfo();
                    }
                }
            }
        }

        /// <summary>
        /// Sends the request with bType fixed at 1 and returns without waiting; OnResFamilyListInfo
        /// is the handler registered for CS_RES_FAMILY_LIST_INFO.
        /// </summary>
        public void OnReqFamilyListInfo()
        {
            NetworkSys instance = CyteTia.Framework.Singleton<NetworkSys>.Instance;
            CSPKG pkg = ProtocolUtility.BuildCSMsg((uint)EnmCmdID.CS_REQ_FAMILY_LIST_INFO, 0);
            pkg.stBody.stCSReqFamilyListInfo.bType = 1;
            instance.SendCSMsg(ref pkg, eYlmConnectorType.GameSvr, false, false, 0, 0f, NetExceptionProcessType.NO_PROCESS);
        }

        /// <summary>
        /// Copies the first bCnt entries of lstFamilyList, so the list must hold at least bCnt IDs
        /// and bCnt must fit the packet's ullFamilyList. Nothing is recorded locally.
        /// </summary>
        public void OnReqWarBattleCmd(sbyte iType, int iPosX, int iPosZ, sbyte iCmdID, sbyte bCnt, List<ulong> lstFamilyList)
        {
            NetworkSys instance = CyteTia.Framework.Singleton<NetworkSys>.Instance;
            CSPKG pkg = ProtocolUtility.BuildCSMsg((uint)EnmCmdID.CS_REQ_FAMILY_CMD, 0);
            pkg.stBody.stCSReqFamilyCmd.iType = iType;
            pkg.stBody.stCSReqFamilyCmd.iPosX = iPosX;
            pkg.stBody.stCSReqFamilyCmd.iPosZ = iPosZ;
            pkg.stBody.stCSReqFamilyCmd.iCmdID = iCmdID;
            pkg.stBody.stCSReqFamilyCmd.bCnt = bCnt;
            for (int i = 0; i < bCnt; i++)
            {
                pkg.stBody.stCSReqFamilyCmd.ullFamilyList[i] = lstFamilyList[i];
            }
            instance.SendCSMsg(ref pkg, eYlmConnectorType.GameSvr, false, false, 0, 0f, NetExceptionProcessType.NO_PROCESS);
        }

        /// <summary>
        /// Sends the command for the hero's whole family, using familyGID from the family service.
        /// The marker is stored at once under cmd, replacing any earlier one, with no family list.
        /// </summary>
        public void RequestAllCityWarCmd(int x, int z, ENMWarCommandType cmd)
        {
            NetworkSys instance = CyteTia.Framework.Singleton<NetworkSys>.Instance;
            CSPKG pkg = ProtocolUtility.BuildCSMsg((uint)EnmCmdID.CS_REQ_ALL_CITY_WAR_CMD, 0);
            pkg.stBody.stCSReqAllCityWarCmd.iPosX = x;
            pkg.stBody.stCSReqAllCityWarCmd.iPosZ = z;
            pkg.stBody.stCSReqAllCityWarCmd.iCmdID = (sbyte) cmd;
            IFamilySys sys = (IFamilySys) GameKernel.Get(EServiceType.FamilySys);
            pkg.stBody.stCSReqAllCityWarCmd.ullFamilyGID = sys.familyGID;
            instance.SendCSMsg(ref pkg, eYlmConnectorType.GameSvr, false, false, 0, 0f, NetExceptionProcessType.NO_PROCESS);
            CmdInfo info = new CmdInfo {
                CmdID = (int) cmd,
                CmdPosX = x,
                CmdPosZ = z
            };
            if (this.dicCmdInfo != null)
            {
                if (this.dicCmdInfo.ContainsKey(cmd))
                {
                    this.dicCmdInfo[cmd] = info;
                }
                else
                {
                    this.dicCmdInfo.Add(cmd, info);
                }
            }
        }

        /// <summary>
        /// Sends an empty request; the handler registered for CS_RES_CITY_WAR_INFO is
        /// _OnResCityWarInfo.
        /// </summary>
        public void RequestCityWarInfo()
        {
            CSPKG msg = ProtocolUtility.BuildCSMsg((uint)EnmCmdID.CS_REQ_CITY_WAR_INFO, 0);
            CyteTia.Framework.Singleton<NetworkSys>.Instance.SendCSMsg(ref msg, eYlmConnectorType.GameSvr, false, false, 0, 0f, NetExceptionProcessType.NO_PROCESS);
        }

        /// <summary>
        /// Sends an empty request; the handler registered for CS_RES_CW_MEMBER_LIST is
        /// _OnResCWMemberList.
        /// </summary>
        public void RequestCWMemberList()
        {
            CSPKG msg = ProtocolUtility.BuildCSMsg((uint)EnmCmdID.CS_REQ_CW_MEMBER_LIST, 0);
            CyteTia.Framework.Singleton<NetworkSys>.Instance.SendCSMsg(ref msg, eYlmConnectorType.GameSvr, false, false, 0, 0f, NetExceptionProcessType.NO_PROCESS);
        }

        /// <summary>
        /// Sends a command aimed at specific role IDs. The count travels as an sbyte and every
        /// entry is copied into ullRoleID, so the list must fit both.
        /// </summary>
        public void RequestPlayerCityWarCmd(int x, int z, ENMWarCommandType cmd, List<ulong> list)
        {
            NetworkSys instance = CyteTia.Framework.Singleton<NetworkSys>.Instance;
            CSPKG pkg = ProtocolUtility.BuildCSMsg((uint)EnmCmdID.CS_REQ_PLAYER_CITY_WAR_CMD, 0);
            pkg.stBody.stCSReqPlayerCityWarCmd.iPosX = x;
            pkg.stBody.stCSReqPlayerCityWarCmd.iPosZ = z;
            pkg.stBody.stCSReqPlayerCityWarCmd.iCmdID = (sbyte) cmd;
            int count = list.Count;
            pkg.stBody.stCSReqPlayerCityWarCmd.bCnt = (sbyte) count;
            for (int i = 0; i < count; i++)
            {
                pkg.stBody.stCSReqPlayerCityWarCmd.ullRoleID[i] = list[i];
            }
            instance.SendCSMsg(ref pkg, eYlmConnectorType.GameSvr, false, false, 0, 0f, NetExceptionProcessType.NO_PROCESS);
            // As in RequestAllCityWarCmd, the marker is stored locally at once, replacing any
            // earlier one of the same type.
            CmdInfo info = new CmdInfo {
                CmdID = (int) cmd,
                CmdPosX = x,
                CmdPosZ = z
            };
            if (this.dicCmdInfo != null)
            {
                if (this.dicCmdInfo.ContainsKey(cmd))
                {
                    this.dicCmdInfo[cmd] = info;
                }
                else
                {
                    this.dicCmdInfo.Add(cmd, info);
                }
            }
        }

        /// <summary>
        /// Maps command IDs 1, 2 and 3 to fixed labels used as text slot 2; any other ID yields an
        /// empty string.
        /// </summary>
        private string GetCmdTextByID(int iCmdID)
        {
            string empty = string.Empty;
            switch (iCmdID)
            {
                case 1:
                    return "強攻";

                case 2:
                    return "集結";

                case 3:
                    return "死守";
            }
            return empty;
        }

        /// <summary>
        /// Neutral is returned whatever the hero's camp. Otherwise the camp byte is compared with
        /// the hero's battle-model attribute. Example: with the hero in camp 2, camp 2 gives
        /// MyOccupy and camp 3 gives EnemyOccupy.
        /// </summary>
        public EnmMonsterOccupyType GetOccupyType(ENMBattleModel camp)
        {
            EnmMonsterOccupyType none = EnmMonsterOccupyType.None;
            SceneActor hero = ((IActorManager) GameKernel.Get(EServiceType.ActorManager)).GetHero();
            byte heroCamp = hero.Attribute.GetByteAttribute(MACROS_CUTTING_ACTOR_MACRO.ACTOR_TEMP_ATTR_BYTE_BATTLE_MODEL);
            if (camp == ENMBattleModel.ENM_BATTLE_MODEL_NEUTRAL)
            {
                return EnmMonsterOccupyType.Neutral;
            }
            if ((byte) camp == heroCamp)
            {
                return EnmMonsterOccupyType.MyOccupy;
            }
            return EnmMonsterOccupyType.EnemyOccupy;
        }

        /// <summary>
        /// Unregisters with new delegate instances; delegates compare equal by target and method,
        /// so these match the ones registered. The stored state is not cleared.
        /// </summary>
        public void UnInitialize()
        {
            NetworkSys sys = CyteTia.Framework.Singleton<NetworkSys>.Instance;
            sys.UnRegisterMsgHandler((uint)EnmCmdID.CS_NOTIFY_COMMAND_STATE, new MsgProcessCallback(this.OnNotifyCmdState), eYlmConnectorType.GameSvr);
            sys.UnRegisterMsgHandler((uint)EnmCmdID.CS_RES_FAMILY_LIST_INFO, new MsgProcessCallback(this.OnResFamilyListInfo), eYlmConnectorType.GameSvr);
            sys.UnRegisterMsgHandler((uint)EnmCmdID.CS_RES_WAR_CMD, new MsgProcessCallback(this.OnResWarCmd), eYlmConnectorType.GameSvr);
            sys.UnRegisterMsgHandler((uint)EnmCmdID.CS_NOTIFY_WAR_CMD, new MsgProcessCallback(this.OnNotifyWarCmd), eYlmConnectorType.GameSvr);
            sys.UnRegisterMsgHandler((uint)EnmCmdID.CS_RES_CITY_WAR_INFO, new MsgProcessCallback(this._OnResCityWarInfo), eYlmConnectorType.GameSvr);
            sys.UnRegisterMsgHandler((uint)EnmCmdID.CS_NOTIFY_CW_POINT_INFO, new MsgProcessCallback(this._OnNotifyCWPointInfo), eYlmConnectorType.GameSvr);
            sys.UnRegisterMsgHandler((uint)EnmCmdID.CS_RES_CW_MEMBER_LIST, new MsgProcessCallback(this._OnResCWMemberList), eYlmConnectorType.GameSvr);
            sys.UnRegisterMsgHandler((uint)EnmCmdID.CS_NOTIFY_CITY_WAR_CMD, new MsgProcessCallback(this._OnNotifyCityWarCmd), eYlmConnectorType.GameSvr);
            this.m_eServiceState = eServiceState.Shutdown;
        }

        public eServiceState GetServiceState()
        {
            return this.m_eServiceState;
        }

        /// <summary>
        /// Has no per-frame work; all state changes come from messages and requests.
        /// </summary>
        public void Update()
        {
        }

        public uint uiServiceLevel { get; set; }
    }
}
