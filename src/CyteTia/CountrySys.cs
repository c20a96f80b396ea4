/*
 * Keeps the client's view of countries in step with the game server and answers country questions
 * for gameplay and UI. Initialize sets up an attribute-update table and registers response and
 * notify handlers with NetworkSys, a role-login hook and an NPC talk callback. UnInitialize
 * removes them again. Request methods build a CSPKG and send it to the game server. The matching
 * handlers store the results in the owned CountryBase, CountryOfficial, CountryRelation and
 * TaiChangMgr objects or in cached fields, and then raise an event or load a UI. Queries such as
 * IsPlayerAttackable, IsEmperor and GetWarIdentityByCountryID read that cached state, so they
 * reflect only the last server data received.
 */
namespace CyteTia
{
    using net;
    using System;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using UnityEngine;
    using CyteTia.Framework;

    /// <summary>
    /// Singleton that owns the per-country sub-managers. Call Initialize before country messages
    /// are expected, because the attribute-update table and all handlers are set up there.
    /// </summary>
    public class CountrySys : Singleton<CountrySys>, IInitializeable, IUpdateable, IServerEventHandler, ICountrySys
    {
        /// <summary>
        /// Clone of the last silver-details response, made in OnResGetCountrySilverDetails. It is
        /// null until that response arrives.
        /// </summary>
        private CSResGetCountrySilverDetails m_getCountrySilverDetails;
        /// <summary>
        /// Clone of the last city-tax-rate response, made in OnResCityTaxRate. It is null until
        /// that response arrives.
        /// </summary>
        private CSResCityTaxRate m_cityTaxRate;
        private CountryBase m_kCountryBase = new CountryBase();
        private CountryOfficial m_kCountryOfficial = new CountryOfficial();
        private CountryRelation m_kCountryRelation = new CountryRelation();
        private CountryWar m_kCountryWar = new CountryWar();
        private TaiChangMgr m_kTaiChangMgr = new TaiChangMgr();
        /// <summary>
        /// Maps the bType of each entry in an update-country-info notify to the lambda that writes
        /// that attribute. InitUpdateCountryAttriFunc fills it, and types with no entry are ignored
        /// by OnNotifyUpdateCountryInfo.
        /// </summary>
        private Dictionary<byte, DoCountryAttriUpdate> m_kUpdateCountryAttriFunc = new Dictionary<byte, DoCountryAttriUpdate>();
        /// <summary>
        /// Emigration costs from the latest cost response. The list is cleared and refilled on each
        /// response, and GetCountryEmigrateCostList hands it out by reference.
        /// </summary>
        public List<CountryEmigrateCost> m_listCountryEmigrateCost = new List<CountryEmigrateCost>();
        /// <summary>
        /// Destination of the last ReqDoEmigrate call. OnResDoEmiGrate reads it back on success to
        /// fetch that country's info, so it only holds the most recent request.
        /// </summary>
        private byte dstCountryId;
        /// <summary>
        /// Set to Initialized as the last step of Initialize, and to Shutdown as the first step of
        /// UnInitialize.
        /// </summary>
        protected eServiceState m_eServiceState;
        /// <summary>
        /// Called with the attribute type key and its new value after a notify changes the hero's
        /// own country data.
        /// </summary>
        private HeroCountryDataChangedAction m_heroCountryDataChanged;
        /// <summary>
        /// Called once a full country-info response has been stored.
        /// </summary>
        private Action m_getCountryInfoCallBack;
        private Dictionary<ENMCountryID, int> m_CountryLevelDict = new Dictionary<ENMCountryID, int>();

        /// <summary>
        /// The accessors are marked Synchronized, so adding or removing a handler takes a lock on
        /// this instance.
        /// </summary>
        public event HeroCountryDataChangedAction eventHeroCountryDataChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.m_heroCountryDataChanged += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.m_heroCountryDataChanged -= value;
            }
        }

        /// <summary>
        /// Raised at the end of OnResponseGetCountryInfo, after base data, allies, officials and
        /// city data have all been stored.
        /// </summary>
        public event Action GetCountryInfoCallBack
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.m_getCountryInfoCallBack += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.m_getCountryInfoCallBack -= value;
            }
        }

        public TaiChangMgr taiChangMgr
        {
            get
            {
                return this.m_kTaiChangMgr;
            }
        }

        public CSResGetCountrySilverDetails getCountrySilverDetails
        {
            get
            {
                return this.m_getCountrySilverDetails;
            }
        }

        public CSResCityTaxRate cityTaxRate
        {
            get
            {
                return this.m_cityTaxRate;
            }
        }

        /// <summary>
        /// Returns the live list, not a copy, so its contents change when the next emigrate-cost
        /// response arrives.
        /// </summary>
        public List<CountryEmigrateCost> GetCountryEmigrateCostList()
        {
            return this.m_listCountryEmigrateCost;
        }

        /// <summary>
        /// Each lambda writes one field of the hero's own country data, then raises
        /// eventHeroCountryDataChanged with the same type key. If the hero's country data has not
        /// been received yet, the update is dropped and no event fires.
        /// </summary>
        private void InitUpdateCountryAttriFunc()
        {
            this.m_kUpdateCountryAttriFunc[2] = k =>
            {
                CountryBaseData heroCountryBaseData = this.m_kCountryBase.GetHeroCountryBaseData();
                if (heroCountryBaseData != null)
                {
                    // This value is the emperor flag. IsEmperor treats a value of 1 as set.
                    heroCountryBaseData.bEmperorFlag = k.bValue;
                    if (this.m_heroCountryDataChanged != null)
                    {
                        this.m_heroCountryDataChanged(2, k);
                    }
                }
            };
            this.m_kUpdateCountryAttriFunc[3] = k =>
            {
                CountryBaseData heroCountryBaseData = this.m_kCountryBase.GetHeroCountryBaseData();
                if (heroCountryBaseData != null)
                {
                    // The king's gender arrives as a raw byte in bValue and is cast to ENMGender.
                    heroCountryBaseData.enmKingGender = (ENMGender) k.bValue;
                    if (this.m_heroCountryDataChanged != null)
                    {
                        this.m_heroCountryDataChanged(3, k);
                    }
                }
            };
            this.m_kUpdateCountryAttriFunc[0x2a] = k =>
            {
                CountryBaseData heroCountryBaseData = this.m_kCountryBase.GetHeroCountryBaseData();
                if (heroCountryBaseData != null)
                {
                    // The country silver is taken from the int field iValue.
                    heroCountryBaseData.iCountrySilver = k.iValue;
                    if (this.m_heroCountryDataChanged != null)
                    {
                        this.m_heroCountryDataChanged(0x2a, k);
                    }
                }
            };
            this.m_kUpdateCountryAttriFunc[0x53] = k =>
            {
                CountryBaseData heroCountryBaseData = this.m_kCountryBase.GetHeroCountryBaseData();
                if (heroCountryBaseData != null)
                {
                    // The king's family GID is taken from the 64-bit field ullValue.
                    heroCountryBaseData.ullKingFamilyGID = k.ullValue;
                    if (this.m_heroCountryDataChanged != null)
                    {
                        this.m_heroCountryDataChanged(0x53, k);
                    }
                }
            };
            // Key 102 is the same number as the 0x66 passed to the event below, so listeners see
            // one key for this attribute.
            this.m_kUpdateCountryAttriFunc[102] = k =>
            {
                CountryBaseData heroCountryBaseData = this.m_kCountryBase.GetHeroCountryBaseData();
                if (heroCountryBaseData != null)
                {
                    // The king's name comes as UTF-8 bytes in szValue and is converted to a string
                    // before it is stored.
                    heroCountryBaseData.strKingName = StringUtility.UTF8BytesToString(ref k.szValue);
                    if (this.m_heroCountryDataChanged != null)
                    {
                        this.m_heroCountryDataChanged(0x66, k);
                    }
                }
            };
        }

        public uint uiServiceLevel { get; set; }

        /// <summary>
        /// The attribute table is built first and the sub-managers are initialized next. Only then
        /// are the network handlers registered, so a notify never reaches an empty table or an
        /// uninitialized sub-manager.
        /// </summary>
        public void Initialize()
        {
            this.InitUpdateCountryAttriFunc();
            this.m_kCountryBase.Initialize();
            this.m_kCountryOfficial.Initialize();
            this.m_kCountryRelation.Initialize();
            this.m_kCountryWar.Initialize();
            this.m_kTaiChangMgr.Initialize();
            // Removing the handler before adding it keeps it from being attached twice if
            // Initialize runs again. A new delegate for the same method and target compares equal,
            // so the removal matches.
            GameKernel.Get<IBaseProtocalSys>(EServiceType.BaseProtocalSys).m_RoleLoginEventHandler -= new Action(this.OnRoleLoginDelegateHandler);
            GameKernel.Get<IBaseProtocalSys>(EServiceType.BaseProtocalSys).m_RoleLoginEventHandler += new Action(this.OnRoleLoginDelegateHandler);
            NetworkSys.Instance.RegisterMsgHandler((uint)EnmCmdID.CS_COUNTRY_RES_GET_COUNTRY_INFO, new MsgProcessCallback(this.OnResponseGetCountryInfo), eYlmConnectorType.GameSvr);
            NetworkSys.Instance.RegisterMsgHandler((uint)EnmCmdID.CS_COUNTRY_NOTIFY_UPDATE_COUNTRY_INFO, new MsgProcessCallback(this.OnNotifyUpdateCountryInfo), eYlmConnectorType.GameSvr);
            NetworkSys.Instance.RegisterMsgHandler((uint)EnmCmdID.CS_COUNTRY_NOTIFY_ANNOUNCE, new MsgProcessCallback(this.OnNotifyAnnounce), eYlmConnectorType.GameSvr);
            NetworkSys.Instance.RegisterMsgHandler((uint)EnmCmdID.CS_COUNTRY_RES_GET_NO_RED_KILL_INFO, new MsgProcessCallback(this.OnResGetNORedKillInfo), eYlmConnectorType.GameSvr);
            NetworkSys.Instance.RegisterMsgHandler((uint)EnmCmdID.CS_COUNTRY_RES_EMIGRATE_COST, new MsgProcessCallback(this.OnResGetEmigrateCost), eYlmConnectorType.GameSvr);
            NetworkSys.Instance.RegisterMsgHandler((uint)EnmCmdID.CS_COUNTRY_RES_DO_EMIGRATE, new MsgProcessCallback(this.OnResDoEmiGrate), eYlmConnectorType.GameSvr);
            // Emigration can also start from an NPC dialog. NpcReqEmigrateCost decides which talk
            // event actually sends the request.
            NPCDialog.RegisterTalkActionCallback(eTalkEventType.Emigrate, new NPCDialog.OnTalkActionClickedCallback(this.NpcReqEmigrateCost));
            NetworkSys.Instance.RegisterMsgHandler((uint)EnmCmdID.CS_COUNTRY_RES_GET_COUNTRY_SILVER_DETAILS, new MsgProcessCallback(this.OnResGetCountrySilverDetails), eYlmConnectorType.GameSvr);
            NetworkSys.Instance.RegisterMsgHandler((uint)EnmCmdID.CS_COUNTRY_RES_CITY_TAX_RATE, new MsgProcessCallback(this.OnResCityTaxRate), eYlmConnectorType.GameSvr);
            NetworkSys.Instance.RegisterMsgHandler((uint)EnmCmdID.CS_COUNTRY_RES_GET_AVAILABLE_COUNTRY_SILVER, new MsgProcessCallback(this.OnResGetAvailabeCountrySilver), eYlmConnectorType.GameSvr);
            NetworkSys.Instance.RegisterMsgHandler((uint)EnmCmdID.CS_COUNTRY_RES_GET_OFFICIAL_SALARY_RATE, new MsgProcessCallback(this.OnResGetOffialSalaryRate), eYlmConnectorType.GameSvr);
            NetworkSys.Instance.RegisterMsgHandler((uint)EnmCmdID.CS_COUNTRY_NOTIFY_COUNTRY_LEVEL, new MsgProcessCallback(this._OnNotifyCountryLevel), eYlmConnectorType.GameSvr);
            this.m_eServiceState = eServiceState.Initialized;
        }

        public void UnInitialize()
        {
            // The state is set to Shutdown before the sub-managers and handlers are released.
            this.m_eServiceState = eServiceState.Shutdown;
            this.m_kCountryBase.UnInitialize();
            this.m_kCountryOfficial.UnInitialize();
            this.m_kCountryRelation.UnInitialize();
            this.m_kCountryWar.UnInitialize();
            this.m_kTaiChangMgr.UnInitialize();
            GameKernel.Get<IBaseProtocalSys>(EServiceType.BaseProtocalSys).m_RoleLoginEventHandler -= new Action(this.OnRoleLoginDelegateHandler);
            NetworkSys.Instance.UnRegisterMsgHandler((uint)EnmCmdID.CS_COUNTRY_RES_GET_COUNTRY_INFO, new MsgProcessCallback(this.OnResponseGetCountryInfo), eYlmConnectorType.GameSvr);
            NetworkSys.Instance.UnRegisterMsgHandler((uint)EnmCmdID.CS_COUNTRY_NOTIFY_UPDATE_COUNTRY_INFO, new MsgProcessCallback(this.OnNotifyUpdateCountryInfo), eYlmConnectorType.GameSvr);
            NetworkSys.Instance.UnRegisterMsgHandler((uint)EnmCmdID.CS_COUNTRY_NOTIFY_ANNOUNCE, new MsgProcessCallback(this.OnNotifyAnnounce), eYlmConnectorType.GameSvr);
            NetworkSys.Instance.UnRegisterMsgHandler((uint)EnmCmdID.CS_COUNTRY_RES_GET_NO_RED_KILL_INFO, new MsgProcessCallback(this.OnResGetNORedKillInfo), eYlmConnectorType.GameSvr);
            NetworkSys.Instance.UnRegisterMsgHandler((uint)EnmCmdID.CS_COUNTRY_RES_EMIGRATE_COST, new MsgProcessCallback(this.OnResGetEmigrateCost), eYlmConnectorType.GameSvr);
            NetworkSys.Instance.UnRegisterMsgHandler((uint)EnmCmdID.CS_COUNTRY_RES_DO_EMIGRATE, new MsgProcessCallback(this.OnResDoEmiGrate), eYlmConnectorType.GameSvr);
            // Talk callbacks are unregistered by event type alone, while network handlers are
            // unregistered with a command id, callback and connector.
            NPCDialog.UnregisterTalkActionCallback(eTalkEventType.Emigrate);
            NetworkSys.Instance.UnRegisterMsgHandler((uint)EnmCmdID.CS_COUNTRY_RES_GET_COUNTRY_SILVER_DETAILS, new MsgProcessCallback(this.OnResGetCountrySilverDetails), eYlmConnectorType.GameSvr);
            NetworkSys.Instance.UnRegisterMsgHandler((uint)EnmCmdID.CS_COUNTRY_RES_CITY_TAX_RATE, new MsgProcessCallback(this.OnResCityTaxRate), eYlmConnectorType.GameSvr);
            NetworkSys.Instance.UnRegisterMsgHandler((uint)EnmCmdID.CS_COUNTRY_RES_GET_AVAILABLE_COUNTRY_SILVER, new MsgProcessCallback(this.OnResGetAvailabeCountrySilver), eYlmConnectorType.GameSvr);
            NetworkSys.Instance.UnRegisterMsgHandler((uint)EnmCmdID.CS_COUNTRY_RES_GET_OFFICIAL_SALARY_RATE, new MsgProcessCallback(this.OnResGetOffialSalaryRate), eYlmConnectorType.GameSvr);
            NetworkSys.Instance.UnRegisterMsgHandler((uint)EnmCmdID.CS_COUNTRY_NOTIFY_COUNTRY_LEVEL, new MsgProcessCallback(this._OnNotifyCountryLevel), eYlmConnectorType.GameSvr);
        }

        public eServiceState GetServiceState()
        {
            return this.m_eServiceState;
        }

        /// <summary>
        /// On role login, requests info for the country stored in the hero creation data. Nothing
        /// is sent if that data is absent.
        /// </summary>
        public void OnRoleLoginDelegateHandler()
        {
            HeroCreateData data = GameKernel.Get<IDataCenter>(EServiceType.DataCenter).GetRoleData(0, typeof(HeroCreateData)) as HeroCreateData;
            if (data != null)
            {
                this.OnReqGetCountryInfo(data.CountryID);
            }
        }

        /// <summary>
        /// Maps each listed country id, including the neutral one, to a fixed display string. Any
        /// other value returns the empty string.
        /// </summary>
        public static string GetCountryNameByID(ENMCountryID enmCountryID)
        {
            string str = string.Empty;
            switch (enmCountryID)
            {
                case ENMCountryID.ENM_CID_1:
                    return "青州";

                case ENMCountryID.ENM_CID_2:
                    return "揚州";

                case ENMCountryID.ENM_CID_3:
                    return "荊州";

                case ENMCountryID.ENM_CID_4:
                    return "益州";

                case ENMCountryID.ENM_CID_5:
                    return "豫州";

                case ENMCountryID.ENM_CID_ZHONGLIQU:
                    return "中立";
            }
            return str;
        }

        /// <summary>
        /// Like GetCountryNameByID but returns one character per country. The neutral id has no
        /// case here, so it returns the empty string.
        /// </summary>
        public static string GetCountryFirstNameByID(ENMCountryID enmCountryID)
        {
            string str = string.Empty;
            switch (enmCountryID)
            {
                case ENMCountryID.ENM_CID_1:
                    return "青";

                case ENMCountryID.ENM_CID_2:
                    return "揚";

                case ENMCountryID.ENM_CID_3:
                    return "荊";

                case ENMCountryID.ENM_CID_4:
                    return "益";

                case ENMCountryID.ENM_CID_5:
                    return "豫";
            }
            return str;
        }

        public CountryBase GetCountryBase()
        {
            return this.m_kCountryBase;
        }

        public CountryOfficial GetCountryOfficial()
        {
            return this.m_kCountryOfficial;
        }

        public CountryRelation GetCountryRelation()
        {
            return this.m_kCountryRelation;
        }

        public CountryWar GetCountryWar()
        {
            return this.m_kCountryWar;
        }

        /// <summary>
        /// Sends the request without waiting; OnResponseGetCountryInfo handles the reply. The enum
        /// is narrowed to a byte for the wire field.
        /// </summary>
        public void OnReqGetCountryInfo(ENMCountryID enmCountryID)
        {
            CSPKG msg = ProtocolUtility.BuildCSMsg((uint)EnmCmdID.CS_COUNTRY_REQ_GET_COUNTRY_INFO, 0);
            msg.stBody.stReqGetCountryInfo.bCountryID = (byte) enmCountryID;
            NetworkSys.Instance.SendCSMsg(ref msg, eYlmConnectorType.GameSvr, false, false, 0, 0f, NetExceptionProcessType.NO_PROCESS);
        }

        /// <summary>
        /// Reads the country from the hero actor's byte attribute instead of the creation data used
        /// at login. OnSrvReconnectLogin calls it, and it sends nothing when there is no hero.
        /// </summary>
        public void OnReqHeroCountryInfo()
        {
            SceneActor hero = GameKernel.Get<IActorManager>(EServiceType.ActorManager).GetHero();
            if (hero != null)
            {
                PlayerActor heroPlayer = hero as PlayerActor;
                ENMCountryID bCountryID = (ENMCountryID) heroPlayer.Attribute.GetByteAttribute(MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_BYTE_COUNTRY);
                this.OnReqGetCountryInfo(bCountryID);
            }
        }

        /// <summary>
        /// Sends the text as UTF-8 bytes under the announce command, the same message that
        /// ReqChangeCountryAnnounceData builds.
        /// </summary>
        public void OnReqSendCountryNotice(string text)
        {
            CSPKG msg = ProtocolUtility.BuildCSMsg((uint)EnmCmdID.CS_COUNTRY_REQ_ANNOUNCE, 0);
            msg.stBody.stReqAnnounce.szAnnouncement = StringUtility.StringToUTF8Bytes(text);
            NetworkSys.Instance.SendCSMsg(ref msg, eYlmConnectorType.GameSvr, false, false, 0, 0f, NetExceptionProcessType.NO_PROCESS);
        }

        /// <summary>
        /// The result starts as true, so any pair that is not two players counts as attackable.
        /// That includes a missing actor or a non-player actor.
        /// </summary>
        public bool IsPlayerAttackable(int selfID, int tarRoleID)
        {
            bool canAttack = true;
            SceneActor selfActor = GameKernel.Get<IActorManager>(EServiceType.ActorManager).GetActorByID(selfID);
            SceneActor targetActor = GameKernel.Get<IActorManager>(EServiceType.ActorManager).GetActorByID(tarRoleID);
            if ((((selfActor != null) && (selfActor.type == eActorType.ePlayer)) && (targetActor != null)) && (targetActor.type == eActorType.ePlayer))
            {
                PlayerActor selfPlayer = selfActor as PlayerActor;
                PlayerActor targetPlayer = targetActor as PlayerActor;
                // These are default bounds of a half-open range of PK modes that is handed to Lua,
                // replaced by PKRelationMgr's values when that singleton exists. With the
                // defaults, modes 20 to 29 go to Lua and mode 30 falls through to the switch
                // below.
                int luaModeStart = 20;
                int luaModeEnd = 30;
                if (Singleton<PKRelationMgr>.Instance != null)
                {
                    luaModeStart = Singleton<PKRelationMgr>.Instance.m_PKModeLuaSplitterStart;
                    luaModeEnd = Singleton<PKRelationMgr>.Instance.m_PKModeLuaSplitterEnd;
                }
                if ((((int) selfPlayer.PKMode) >= luaModeStart) && (((int) selfPlayer.PKMode) < luaModeEnd))
                {
                    // If the Lua manager is missing, a mode in the Lua range keeps the default
                    // result of true.
                    if (LuaScriptMgr.Instance != null)
                    {
                        // The script receives the PK mode and both actors, and its boolean
                        // replaces the default.
                        canAttack = LuaScriptMgr.Instance.InvokeFunc<bool, string, string, int, SceneActor, SceneActor>("YlmCallSysFunc", true, "YlmPKRelationSystem", "IsPlayerAttackable", (int) selfPlayer.PKMode, selfActor, targetActor);
                    }
                    return canAttack;
                }
                // Only the attacker's PK mode is consulted here; the target's mode plays no part.
                switch (selfPlayer.PKMode)
                {
                    case ENMPKModel.ENM_PK_MODEL_PEACE:
                        return false;

                    // Ally mode spares players of the same country and players of a country that
                    // CountryRelation reports as allied. Everyone else can be attacked.
                    case ENMPKModel.ENM_PK_MODEL_ALLY:
                        if (selfPlayer.Attribute.GetByteAttribute(MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_BYTE_COUNTRY) == targetPlayer.Attribute.GetByteAttribute(MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_BYTE_COUNTRY))
                        {
                            return false;
                        }
                        if (this.m_kCountryRelation.IsAlliance((ENMCountryID) selfPlayer.Attribute.GetByteAttribute(MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_BYTE_COUNTRY), (ENMCountryID) targetPlayer.Attribute.GetByteAttribute(MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_BYTE_COUNTRY), false))
                        {
                            canAttack = false;
                        }
                        return canAttack;

                    // Country mode spares only players of the same country.
                    case ENMPKModel.ENM_PK_MODEL_COUNTRY:
                        if (selfPlayer.Attribute.GetByteAttribute(MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_BYTE_COUNTRY) == targetPlayer.Attribute.GetByteAttribute(MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_BYTE_COUNTRY))
                        {
                            return false;
                        }
                        return canAttack;

                    // Evil mode allows attacking any player.
                    case ENMPKModel.ENM_PK_MODEL_EVIL:
                        return true;

                    // Family mode spares only a target whose family GID attribute equals the
                    // attacker's.
                    case ENMPKModel.ENM_PK_MODEL_FAMILY:
                        if (selfPlayer.Attribute.GetUlongAttribute(MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_ULL_FAMILY_GID) == targetPlayer.Attribute.GetUlongAttribute(MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_ULL_FAMILY_GID))
                        {
                            return false;
                        }
                        return canAttack;

                    default:
                        return canAttack;
                }
            }
            return canAttack;
        }

        /// <summary>
        /// With no actor given, the hero is checked, and the result is false when there is no hero.
        /// Kingship is decided by CountryOfficial from the official list last received.
        /// </summary>
        public bool IsKing(SceneActor actor = null)
        {
            if (actor == null)
            {
                actor = GameKernel.Get<IActorManager>(EServiceType.ActorManager).GetHero();
                if (actor == null)
                {
                    return false;
                }
            }
            return this.m_kCountryOfficial.IsOfficial(actor, ENMCountryOfficialID.ENM_COUNTRY_OFFICIAL_ID_KING);
        }

        /// <summary>
        /// An actor counts as emperor only when its country's base data has bEmperorFlag equal to 1
        /// and its official entries include the king office. A missing country record or official
        /// list gives false.
        /// </summary>
        public bool IsEmperor(SceneActor actor = null)
        {
            if (actor == null)
            {
                actor = GameKernel.Get<IActorManager>(EServiceType.ActorManager).GetHero();
                if (actor == null)
                {
                    return false;
                }
            }
            ENMCountryID bCountryID = (ENMCountryID) actor.Attribute.GetByteAttribute(MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_BYTE_COUNTRY);
            CountryBaseData countryBaseData = this.m_kCountryBase.GetCountryBaseData(bCountryID);
            if (countryBaseData != null)
            {
                List<CountryOfficialData> officialDataBySceneActor;
                if ((countryBaseData.bEmperorFlag == 1) && (officialDataBySceneActor = this.m_kCountryOfficial.GetOfficialDataBySceneActor(actor)) != null)
                {
                    for (int i = 0; i < officialDataBySceneActor.Count; i++)
                    {
                        if (officialDataBySceneActor[i].m_OfficialID == ENMCountryOfficialID.ENM_COUNTRY_OFFICIAL_ID_KING)
                        {
                            return true;
                        }
                    }
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// Scans the hero country's announcements for entries posted by officialID. It returns the
        /// first match, or the second match when bSecondOfficial is set, and the empty string when
        /// nothing matches or no data exists. Example: entries from officials A, B, A with
        /// officialID A give the first entry's text, or the third entry's text with
        /// bSecondOfficial.
        /// </summary>
        public string GetOfficialAnnounce(ENMCountryOfficialID officialID, bool bSecondOfficial = false)
        {
            string str = string.Empty;
            if (this.m_kCountryBase == null)
            {
                return str;
            }
            CountryBaseData heroCountryBaseData = this.m_kCountryBase.GetHeroCountryBaseData();
            if (((heroCountryBaseData == null) || (heroCountryBaseData.stAnnouncement == null)) || (heroCountryBaseData.stAnnouncement.bCnt <= 0))
            {
                return str;
            }
            Announcements stAnnouncement = heroCountryBaseData.stAnnouncement;
            int num = 0;
            for (int i = 0; i < stAnnouncement.bCnt; i++)
            {
                if (((byte) officialID) == stAnnouncement.astAnnoucementList[i].bOfficialID)
                {
                    // num counts matches seen so far, so num == 1 selects the second match.
                    // Without bSecondOfficial, only the first match (num == 0) is taken.
                    if (bSecondOfficial && (num == 1))
                    {
                        str = StringUtility.UTF8BytesToString(ref stAnnouncement.astAnnoucementList[i].szAnnouncement);
                    }
                    else if (!bSecondOfficial && (num == 0))
                    {
                        str = StringUtility.UTF8BytesToString(ref stAnnouncement.astAnnoucementList[i].szAnnouncement);
                    }
                    num++;
                }
            }
            return str;
        }

        /// <summary>
        /// Attack is checked before defence, so a country given as both gets Attack. Otherwise the
        /// ally list is walked in order, and the first ally equal to the attacker gives AttackAlly
        /// or equal to the defender gives DefenceAlly. No match or no ally data gives None.
        /// Example: country 2 allied with 4, attacker 4 and defender 1 gives AttackAlly.
        /// </summary>
        public EnmWarIdentity GetWarIdentityByCountryID(int iCountryID, int iAttackCountryID, int iDefenceCountryID)
        {
            EnmWarIdentity identity = EnmWarIdentity.None;
            if (iAttackCountryID == iCountryID)
            {
                return EnmWarIdentity.Attack;
            }
            if (iDefenceCountryID == iCountryID)
            {
                identity = EnmWarIdentity.Defence;
                return identity;
            }
            List<AllyInfo> countryAllies = this.m_kCountryRelation.GetCountryAllies((ENMCountryID) iCountryID);
            if (countryAllies != null)
            {
                for (int i = 0; i < countryAllies.Count; i++)
                {
                    if (((int) countryAllies[i].m_AllyCountryId) == iAttackCountryID)
                    {
                        identity = EnmWarIdentity.AttackAlly;
                        break;
                    }
                    if (((int) countryAllies[i].m_AllyCountryId) == iDefenceCountryID)
                    {
                        identity = EnmWarIdentity.DefenceAlly;
                        break;
                    }
                }
            }
            return identity;
        }

        /// <summary>
        /// The per-frame tick is forwarded only to CountryWar.
        /// </summary>
        public void Update()
        {
            if (this.m_kCountryWar != null)
            {
                this.m_kCountryWar.Update();
            }
        }

        public void ReqChangeCountryAnnounceData(string strAnnouncement)
        {
            CSPKG msg = ProtocolUtility.BuildCSMsg((uint)EnmCmdID.CS_COUNTRY_REQ_ANNOUNCE, 0);
            msg.stBody.stReqAnnounce.szAnnouncement = StringUtility.StringToUTF8Bytes(strAnnouncement);
            NetworkSys.Instance.SendCSMsg(ref msg, eYlmConnectorType.GameSvr, false, false, 0, 0f, NetExceptionProcessType.NO_PROCESS);
        }

        /// <summary>
        /// A cost request is sent only when the first event id is 7, and then the NPC dialog is
        /// closed. The reply goes to OnResGetEmigrateCost, which opens the emigrate panel.
        /// </summary>
        private void NpcReqEmigrateCost(NPCActor npcActor, uint nEventID1, string strEventValue1, uint nEventID2, string strEventValue2, uint nEventID3, string strEventValue3, uint nEventID4, string strEventValue4)
        {
            if (nEventID1 == 7)
            {
                CSPKG msg = ProtocolUtility.BuildCSMsg((uint)EnmCmdID.CS_COUNTRY_REQ_EMIGRATE_COST, 0);
                NetworkSys.Instance.SendCSMsg(ref msg, eYlmConnectorType.GameSvr, false, false, 0, 0f, NetExceptionProcessType.NO_PROCESS);
                NPCDialog npcDialog = NPCDialog.GetNpcDialog();
                if (npcDialog != null)
                {
                    npcDialog.CloseDlg();
                }
            }
        }

        /// <summary>
        /// Saves the destination for OnResDoEmiGrate, then sends the hero's current country as
        /// source and Idex as destination. A hero must exist, since its attribute is read with no
        /// null check.
        /// </summary>
        public void ReqDoEmigrate(byte Idex)
        {
            this.dstCountryId = Idex;
            IActorManager manager = GameKernel.Get<IActorManager>(EServiceType.ActorManager);
            SceneActor hero = manager.GetHero();
            CSReqDoEmigrate emigrate = new CSReqDoEmigrate {
                bSrcCountryID = hero.Attribute.GetByteAttribute(MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_BYTE_COUNTRY),
                bDestCountryID = Idex
            };
            CSPKG package = ProtocolUtility.BuildCSMsg((uint)EnmCmdID.CS_COUNTRY_REQ_DO_EMIGRATE, 0);
            package.stBody.stCSReqDoEmigrate = emigrate;
            NetworkSys.Instance.SendCSMsg(ref package, eYlmConnectorType.GameSvr, false, false, 0, 0f, NetExceptionProcessType.NO_PROCESS);
        }

        /// <summary>
        /// Sends amount as iNum in a deposit request; the client does no range check.
        /// </summary>
        public void RequestDepositCountryTreasury(int amount)
        {
            CSPKG msg = ProtocolUtility.BuildCSMsg((uint)EnmCmdID.CS_COUNTRY_REQ_DEPOSIT_COUNTRY_SILVER, 0);
            msg.stBody.stReqDepositCountrySilver.iNum = amount;
            NetworkSys.Instance.SendCSMsg(ref msg, eYlmConnectorType.GameSvr, false, false, 0, 0f, NetExceptionProcessType.NO_PROCESS);
        }

        /// <summary>
        /// The message carries only rate, written to iSalaryRate, under the withdraw command id.
        /// </summary>
        public void RequestAssignCountryTreasury(int rate)
        {
            CSPKG msg = ProtocolUtility.BuildCSMsg((uint)EnmCmdID.CS_COUNTRY_REQ_WITHDRAW_COUNTRY_SILVER, 0);
            msg.stBody.stReqWithdrawCountrySilver.iSalaryRate = rate;
            NetworkSys.Instance.SendCSMsg(ref msg, eYlmConnectorType.GameSvr, false, false, 0, 0f, NetExceptionProcessType.NO_PROCESS);
        }

        public void RequestGetCountryTreasuryDetails()
        {
            CSPKG msg = ProtocolUtility.BuildCSMsg((uint)EnmCmdID.CS_COUNTRY_REQ_GET_COUNTRY_SILVER_DETAILS, 0);
            NetworkSys.Instance.SendCSMsg(ref msg, eYlmConnectorType.GameSvr, false, false, 0, 0f, NetExceptionProcessType.NO_PROCESS);
        }

        public void RequestGetAvailabeCountrySilver()
        {
            CSPKG msg = ProtocolUtility.BuildCSMsg((uint)EnmCmdID.CS_COUNTRY_REQ_GET_AVAILABLE_COUNTRY_SILVER, 0);
            NetworkSys.Instance.SendCSMsg(ref msg, eYlmConnectorType.GameSvr, false, false, 0, 0f, NetExceptionProcessType.NO_PROCESS);
        }

        /// <summary>
        /// ToArray sends a copy of the list together with its count, so later changes to the
        /// caller's list do not affect the message.
        /// </summary>
        public void ReqModifyTaxRate(List<CityTaxData> cityTaxData)
        {
            CSPKG msg = ProtocolUtility.BuildCSMsg((uint)EnmCmdID.CS_COUNTRY_REQ_MODIFY_TAX_RATE, 0);
            msg.stBody.stReqModifyTaxRate.astCityTaxData = cityTaxData.ToArray();
            msg.stBody.stReqModifyTaxRate.iCityNum = cityTaxData.Count;
            NetworkSys.Instance.SendCSMsg(ref msg, eYlmConnectorType.GameSvr, false, false, 0, 0f, NetExceptionProcessType.NO_PROCESS);
        }

        public void ReqCityTaxRate()
        {
            CSPKG msg = ProtocolUtility.BuildCSMsg((uint)EnmCmdID.CS_COUNTRY_REQ_CITY_TAX_RATE, 0);
            NetworkSys.Instance.SendCSMsg(ref msg, eYlmConnectorType.GameSvr, false, false, 0, 0f, NetExceptionProcessType.NO_PROCESS);
        }

        /// <summary>
        /// Failed results are ignored. The handler builds a fresh CountryBaseData for the reported
        /// country and stores it, then records that country's allies and those of every other
        /// country in the world table. It then replaces the whole official list, passes the city
        /// data to TaiChangMgr and finally raises GetCountryInfoCallBack.
        /// </summary>
        private void OnResponseGetCountryInfo(CSMsgResult result, CSPKG msg)
        {
            if((result == 0) && (msg != null))
            {
                CSResGetCountryInfo stResGetCountryInfo = msg.stBody.stResGetCountryInfo;
                if(stResGetCountryInfo != null)
                {
                    CountryBaseData countryBaseData = new CountryBaseData();
                    countryBaseData.enmCountryID = (ENMCountryID)stResGetCountryInfo.stCountryData.bCountryID;
                    countryBaseData.strKingName = StringUtility.UTF8BytesToString(ref stResGetCountryInfo.stCountryData.szKingName);
                    countryBaseData.enmKingGender = (ENMGender)stResGetCountryInfo.stCountryData.bKingGender;
                    countryBaseData.enmEmperoCountryId = (ENMCountryID)stResGetCountryInfo.stCountryData.bEmpireCountryID;
                    countryBaseData.bEmperorFlag = stResGetCountryInfo.stCountryData.bEmperorFlag;
                    countryBaseData.iCountrySilver = stResGetCountryInfo.stCountryData.iCountrySilver;
                    countryBaseData.stAnnouncement =  stResGetCountryInfo.stCountryData.stAnnouncement;
                    countryBaseData.ullKingFamilyGID = stResGetCountryInfo.stCountryData.ullKingFamilyGID;
                    m_kCountryBase.AddCountryBaseData(countryBaseData);
                    m_kCountryRelation.AddCountryAllies((ENMCountryID)stResGetCountryInfo.stCountryData.bCountryID, stResGetCountryInfo.stCountryData.stCountryAllies);
                    AlliesDatasForClient stWorldAlliesData = stResGetCountryInfo.stCountryData.stWorldAlliesData;
                    // The entry for the reported country is skipped, because its allies were
                    // already stored from stCountryAllies above.
                    for(int i = 0; i < stWorldAlliesData.bCountryNum; i++)
                    {
                        if(stWorldAlliesData.astAlliesDataList[i].bCountryID != stResGetCountryInfo.stCountryData.bCountryID)
                        {
                            CountryAllies countryAllies = new CountryAllies();
                            // bAllyNum is copied as sent, while ally ids past the length of
                            // astAllyList are not copied.
                            countryAllies.bAllyNum = stWorldAlliesData.astAlliesDataList[i].bAllyNum;
                            for(int j = 0; j < stWorldAlliesData.astAlliesDataList[i].bAllyNum; j++)
                            {
                                if(j < countryAllies.astAllyList.Length)
                                {
                                    countryAllies.astAllyList[j].bCountryID = stWorldAlliesData.astAlliesDataList[i].astCountryIDList[j];
                                }
                            }
                            m_kCountryRelation.AddCountryAllies((ENMCountryID)stWorldAlliesData.astAlliesDataList[i].bCountryID, countryAllies);
                        }
                    }
                    // The official list is cleared before it is refilled, so after any response it
                    // holds only the officials from that response.
                    m_kCountryOfficial.Clear();
                    for(int k = 0; k < stResGetCountryInfo.stCountryData.stCountryOfficialInfos.bOfficialNum; k++)
                    {
                        CountryOfficialData countryOfficialData = new CountryOfficialData();
                        countryOfficialData.m_OfficialID = (ENMCountryOfficialID)stResGetCountryInfo.stCountryData.stCountryOfficialInfos.astCountryOfficialList[k].bOfficialID;
                        countryOfficialData.m_RoleName = StringUtility.UTF8BytesToString(ref stResGetCountryInfo.stCountryData.stCountryOfficialInfos.astCountryOfficialList[k].szRoleName);
                        countryOfficialData.m_RoleId = stResGetCountryInfo.stCountryData.stCountryOfficialInfos.astCountryOfficialList[k].ullRoleID;
                        // Every official is given the king's gender from this response.
                        countryOfficialData.m_KingGender = countryBaseData.enmKingGender;
                        countryOfficialData.m_FamilyName = StringUtility.UTF8BytesToString(ref stResGetCountryInfo.stCountryData.stCountryOfficialInfos.astCountryOfficialList[k].szFamilyName);
                        m_kCountryOfficial.AddOfficial(countryOfficialData);
                    }
                    m_kTaiChangMgr.InitData(stResGetCountryInfo.stCountryData.stAllCountryCityData);
                    if(m_getCountryInfoCallBack != null)
                    {
                        m_getCountryInfoCallBack();
                    }
                }
            }
        }

        /// <summary>
        /// Applies each changed attribute in list order through m_kUpdateCountryAttriFunc.
        /// </summary>
        private void OnNotifyUpdateCountryInfo(CSMsgResult result, CSPKG msg)
        {
            if((result == 0) && (msg != null))
            {
                CSNotifyUpdateCountryInfo stNotifyUpdateCountryInfo = msg.stBody.stNotifyUpdateCountryInfo;
                if(stNotifyUpdateCountryInfo != null)
                {
                    for(int i = 0; i < stNotifyUpdateCountryInfo.bAttrNum; i++)
                    {
                        byte key = stNotifyUpdateCountryInfo.astAttrList[i].bType;
                        DoCountryAttriUpdate doCountryAttriUpdate;
                        // A type with no table entry, or with a null entry, is skipped without
                        // error.
                        if(m_kUpdateCountryAttriFunc.TryGetValue(key, out doCountryAttriUpdate) && (doCountryAttriUpdate != null))
                        {
                            doCountryAttriUpdate(stNotifyUpdateCountryInfo.astAttrList[i].stValue);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Replaces the hero country's announcement block without raising an event, so readers such
        /// as GetOfficialAnnounce see it on their next call.
        /// </summary>
        public void OnNotifyAnnounce(CSMsgResult result, CSPKG msg)
        {
            if((result == 0) && (msg != null))
            {
                CSNotifyAnnounce stNotifyAnnounce = msg.stBody.stNotifyAnnounce;
                CountryBaseData heroCountryBaseData = m_kCountryBase.GetHeroCountryBaseData();
                if(heroCountryBaseData != null)
                {
                    heroCountryBaseData.stAnnouncement = stNotifyAnnounce.stAnnouncement;
                }
            }
        }

        /// <summary>
        /// Clears the list and copies exactly iCountryNum entries, then opens the emigrate panel
        /// even when the count is zero.
        /// </summary>
        public void OnResGetEmigrateCost(CSMsgResult result, CSPKG msg)
        {
            if((result == 0) && (msg != null))
            {
                CSResEmigrateCost stCSResEmigrateCost = msg.stBody.stCSResEmigrateCost;
                int iCountryNum = stCSResEmigrateCost.iCountryNum;
                m_listCountryEmigrateCost.Clear();
                for(int i = 0; i < iCountryNum; i++)
                {
                    m_listCountryEmigrateCost.Add(stCSResEmigrateCost.astCountryEmigrateCost[i]);
                }
                EmigrateUI.ShowEmigratePanel();
            }
        }

        /// <summary>
        /// When iResult is 0, re-requests country info for the destination saved by ReqDoEmigrate.
        /// A non-zero iResult does nothing here.
        /// </summary>
        public void OnResDoEmiGrate(CSMsgResult result, CSPKG msg)
        {
            if((result == 0) && (msg != null))
            {
                CSResDoEmigrate stCSResDoEmigrate = msg.stBody.stCSResDoEmigrate;
                if(stCSResDoEmigrate.iResult == 0)
                {
                    CSPKG package = ProtocolUtility.BuildCSMsg((uint)EnmCmdID.CS_COUNTRY_REQ_GET_COUNTRY_INFO, 0);
                    package.stBody.stReqGetCountryInfo.bCountryID = dstCountryId;
                    NetworkSys.Instance.SendCSMsg(ref package, eYlmConnectorType.GameSvr, false, false, 0, 0f, NetExceptionProcessType.NO_PROCESS);
                }
            }
        }

        /// <summary>
        /// Passes the current and maximum counts to JWWUI only if that UI is already loaded;
        /// otherwise the data is dropped.
        /// </summary>
        public void OnResGetNORedKillInfo(CSMsgResult result, CSPKG msg)
        {
            if((result == 0) && (msg != null))
            {
                CSResGetNoReqKillInfo stResGetNoRedKillInfo = msg.stBody.stResGetNoRedKillInfo;
                IUISys ysysem = GameKernel.Get<IUISys>(EServiceType.UISys);
                GameObject ui = ysysem.GetUI(UIID.UIID_JWWUI);
                if(ui != null)
                {
                    JWWUI ywwui = ui.GetComponent<JWWUI>();
                    if(ywwui != null)
                    {
                        ywwui.RefreshUI(stResGetNoRedKillInfo.bCurrKillNum, stResGetNoRedKillInfo.bMaxKillNum);
                    }
                }
            }
        }

        /// <summary>
        /// Clones the response into the field behind getCountrySilverDetails, then asks the UI
        /// system to load the treasury detail UI.
        /// </summary>
        private void OnResGetCountrySilverDetails(CSMsgResult result, CSPKG msg)
        {
            if(result == 0)
            {
                m_getCountrySilverDetails = SysUtl.Clone<CSResGetCountrySilverDetails>(ref msg.stBody.stCSResGetCountrySilverDetails, CSResGetCountrySilverDetails.CURRVERSION);
                IUISys ysysem = GameKernel.Get<IUISys>(EServiceType.UISys);
                if(ysysem != null)
                {
                    ysysem.ReqLoadUI(UIID.UIID_CountryTreasuryDetailUI, null, null, UILayer.UILayer_Illegal, null, null);
                }
            }
        }

        /// <summary>
        /// Clones the response into the field behind cityTaxRate, then asks the UI system to load
        /// the tax-change UI.
        /// </summary>
        private void OnResCityTaxRate(CSMsgResult result, CSPKG msg)
        {
            if(result == 0)
            {
                m_cityTaxRate = SysUtl.Clone<CSResCityTaxRate>(ref msg.stBody.stCSResCityTaxRate, CSResCityTaxRate.CURRVERSION);
                IUISys ysysem = GameKernel.Get<IUISys>(EServiceType.UISys);
                if(ysysem != null)
                {
                    ysysem.ReqLoadUI(UIID.UIID_CountryChangeTaxUI, null, null, UILayer.UILayer_Illegal, null, null);
                }
            }
        }

        /// <summary>
        /// Replaces the hero country's salary-rate list with the bSalaryRateNum entries received,
        /// then loads the tax division UI. If the hero country's data is missing, the response is
        /// dropped and no UI opens.
        /// </summary>
        private void OnResGetOffialSalaryRate(CSMsgResult result, CSPKG msg)
        {
            if(result == 0)
            {
                CountryBaseData heroCountryBaseData = m_kCountryBase.GetHeroCountryBaseData();
                if(heroCountryBaseData == null)
                {
                    return;
                }
                heroCountryBaseData.lstOfficialSalrayRate.Clear();
                for(int i = 0; i < msg.stBody.stCSResGetCountryOfficialSalaryRate.bSalaryRateNum; i++)
                {
                    heroCountryBaseData.lstOfficialSalrayRate.Add(msg.stBody.stCSResGetCountryOfficialSalaryRate.astSalaryRateList[i]);
                }
                IUISys ysysem = GameKernel.Get<IUISys>(EServiceType.UISys);
                if(ysysem != null)
                {
                    ysysem.ReqLoadUI(UIID.UIID_CountryTaxDivisionUI, null, null, UILayer.UILayer_Illegal, null, null);
                }
            }
        }

        /// <summary>
        /// Load callback that turns on FamilyActToggle of the loaded FamilyMainUI, but only when
        /// both the object and the toggle exist.
        /// </summary>
        private void _OnFamilyMainUILoaded(object para, GameObject go)
        {
            if (go != null)
            {
                FamilyMainUI component = go.GetComponent<FamilyMainUI>();
                if ((component != null) && (component.FamilyActToggle != null))
                {
                    component.FamilyActToggle.isOn = true;
                }
            }
        }

        /// <summary>
        /// A disconnect is forwarded only to TaiChangMgr; a resume does nothing, and a reconnect
        /// reaches only CountryWar.
        /// </summary>
        public void OnSrvDisConnected(eYlmConnectorType type)
        {
            if (this.m_kTaiChangMgr != null)
            {
                this.m_kTaiChangMgr.OnSrvDisConnected(type);
            }
        }

        public void OnSrvResumeConnected(eYlmConnectorType type)
        {
        }

        public void OnSrvReConnected(eYlmConnectorType type)
        {
            if (this.m_kCountryWar != null)
            {
                this.m_kCountryWar.OnSrvReConnected(type);
            }
        }

        /// <summary>
        /// After a reconnect login on the game-server connector, the hero's country info is fetched
        /// again. Other connector types are ignored.
        /// </summary>
        public void OnSrvReconnectLogin(eYlmConnectorType type)
        {
            if (type == eYlmConnectorType.GameSvr)
            {
                this.OnReqHeroCountryInfo();
            }
        }

        /// <summary>
        /// Only iReserve is set, to 0, and OnResGetOffialSalaryRate handles the reply.
        /// </summary>
        public void ReqGetOfficialSalaryRate()
        {
            CSPKG msg = ProtocolUtility.BuildCSMsg((uint)EnmCmdID.CS_COUNTRY_REQ_GET_OFFICIAL_SALARY_RATE, 0);
            msg.stBody.stCSReqGetCountryOfficialSalaryRate.iReserve = 0;
            NetworkSys.Instance.SendCSMsg(ref msg, eYlmConnectorType.GameSvr, false, false, 0, 0f, NetExceptionProcessType.NO_PROCESS);
        }

        /// <summary>
        /// Stores the available silver and its rate on the hero country's data, then loads the
        /// treasury division UI. The response is dropped if that data is missing.
        /// </summary>
        private void OnResGetAvailabeCountrySilver(CSMsgResult result, CSPKG msg)
        {
            if (result == 0)
            {
                CountryBaseData heroCountryBaseData = this.m_kCountryBase.GetHeroCountryBaseData();
                if (heroCountryBaseData == null)
                {
                    return;
                }
                heroCountryBaseData.iAvailableCountrySilverRate = msg.stBody.stCSResGetAvailableCountrySilver.iAwailableSilverRate;
                heroCountryBaseData.iAvailableCountrySilver = msg.stBody.stCSResGetAvailableCountrySilver.iAvailableSilver;
                IUISys ysysem = GameKernel.Get<IUISys>(EServiceType.UISys);
                if (ysysem != null)
                {
                    ysysem.ReqLoadUI(UIID.UIID_CountryTreasuryDivisionUI, null, null, UILayer.UILayer_Illegal, null, null);
                }
            }
        }

        /// <summary>
        /// Rebuilds the level table from every slot of astCountryLevelList, keeping only ids 1 to
        /// 5. Example: items (0, 4) and (3, 7) leave only country 3, at level 7.
        /// </summary>
        protected void _OnNotifyCountryLevel(CSMsgResult result, CSPKG msg)
        {
            if(result == 0)
            {
                m_CountryLevelDict.Clear();
                CSNotifyCountryLevel stCSNotifyCountryLevel = msg.stBody.stCSNotifyCountryLevel;
                for(int i = 0; i < stCSNotifyCountryLevel.astCountryLevelList.Length; i++)
                {
                    CountryLevelItem countryLevelItem = stCSNotifyCountryLevel.astCountryLevelList[i];
                    if(countryLevelItem.bCountryID > 0 && countryLevelItem.bCountryID < 6)
                    {
                        m_CountryLevelDict.Add((ENMCountryID)countryLevelItem.bCountryID, countryLevelItem.bCountryLevel);
                    }
                }
            }
        }

        /// <summary>
        /// Returns 0 for any country absent from the last level notify, which reads the same as a
        /// level of 0.
        /// </summary>
        public int GetCountryLevel(ENMCountryID countryId)
        {
            int result = 0;
            if (this.m_CountryLevelDict.TryGetValue(countryId, out result))
            {
                return result;
            }
            return 0;
        }

        /// <summary>
        /// Signature of the attribute-update lambdas stored in m_kUpdateCountryAttriFunc. Each one
        /// receives the value part of a single notify entry.
        /// </summary>
        private delegate void DoCountryAttriUpdate(CountryBaseAttrValue kCountryBaseAttrValue);
    }
}
