/*
 * Client-side service for equipment suite bonuses. It looks up suite, strengthen, stone-suite and
 * attribute-text records in the data center, tracks the hero's active suite IDs and time-limited
 * strengthen suites from server messages, and builds tooltips and UI effects from them. Initialize
 * caches the data center and registers four game-server handlers, which UnInitialize removes; the
 * lookups return null while the data center is unset. Server notifies overwrite the hero's
 * EquipSuiteActorComponent IDs and rebuild m_StrengthenSuiteList. Responses to the two requests
 * patch that list and fill the m_StrengthenPrice cache, and each raises one of the public events
 * afterwards. The readiness checks combine the cached strengthen entry of a type, the strengthen
 * chain in the table and the hero's current suite to decide which strengthen step could be
 * activated next.
 */
using net;
using pelnelix;
using UnityEngine;
using System.Collections.Generic;
using CyteTia.Framework;

namespace CyteTia
{
	public class EquipSuiteSys : CyteTia.Framework.IInitializeable, IEquipSuiteSys
	{
		/// <summary>
		/// Used by DisplayAttrAddonTips as the tip title for every suite type except Color and
		/// RideColor, which get COLOR_SUITE_TITLE.
		/// </summary>
		public const string STAR_SUITE_TITLE = "裝備衝星套裝效果";
		/// <summary>
		/// Placed before the next suite in a tip when that next suite is Star or RideStar;
		/// COLOR_NEXT_STR is used for any other next suite.
		/// </summary>
		public const string STAR_NEXT_STR = "下一星級:";
		public const int STAR_INIT_SUITE_ID = 4;
		public const string COLOR_SUITE_TITLE = "裝備顏色套裝效果";
		public const string COLOR_NEXT_STR = "下一品質:";
		/// <summary>
		/// Prefix joined to the suite's activation-condition text from the suite string table, in
		/// both branches of DisplayAttrAddonTips.
		/// </summary>
		public const string ACTIVE_CONDITION_STR = "啟動條件:";
		public const int COLOR_INIT_SUITE_ID = 3;
		/// <summary>
		/// Carries a {0} placeholder and is paired with the star defense value, divided by 100 and
		/// rounded, when DisplayAttrAddonTips builds the defense node of a plain Star suite.
		/// </summary>
		public const string SUITE_PROTECT_ATTR_STR = "普通抵禦：每次被敵人攻擊的傷害都不會超過你自身最大血量的{0}%";

		/// <summary>
		/// Set to Initialized at the end of Initialize and to Shutdown by UnInitialize; it is only
		/// reported through GetServiceState.
		/// </summary>
		private CyteTia.Framework.eServiceState m_eServiceState;
		/// <summary>
		/// Cached once in Initialize. Every table lookup in this class checks it, and the lookups
		/// return null, which the callers turn into 0, false or an early return, until it is set.
		/// </summary>
		private IDataCenter m_DataCenter;
		/// <summary>
		/// Raised without arguments after each suite-info notify has been applied to the hero's
		/// component, including the reset of types missing from the notify.
		/// </summary>
		public event System.Action m_OnHeroSuiteChanged;
		/// <summary>
		/// Raised after m_StrengthenSuiteList has been rebuilt from a full notify; it is not raised
		/// when the notify payload is null.
		/// </summary>
		public event System.Action m_OnStrengthenSuiteChanged;
		/// <summary>
		/// Raised after a successful activation response, with the strengthen suite ID and its
		/// remaining seconds as sent by the server.
		/// </summary>
		public event System.Action<int, int> m_OnActiveSuite;
		/// <summary>
		/// Raised with the strengthen suite ID and gold price after each price response has been
		/// stored in m_StrengthenPrice.
		/// </summary>
		public event System.Action<int, int> m_OnStrengthenSuitePrice;

		/// <summary>
		/// Starts true so that expiry warnings can come from at most one ShowExpiredTips call per
		/// instance.
		/// </summary>
		private bool m_bExpiredTips = true;
		/// <summary>
		/// The hero's time-limited strengthen suites. A full notify replaces the contents and
		/// activation responses patch them. GetStrengthenSuiteList returns this same list object,
		/// so callers see later changes and must not modify it.
		/// </summary>
		private List<StrengthenSuiteData> m_StrengthenSuiteList = new List<StrengthenSuiteData>();
		/// <summary>
		/// Gold price per strengthen suite ID. It is filled only by price responses, so
		/// GetStrengthenPrice reports -1 for any ID never answered.
		/// </summary>
		private Dictionary<int, int> m_StrengthenPrice = new Dictionary<int, int>();

		#region Init

		public uint uiServiceLevel
		{
			get;
			set;
		}

		public void Initialize()
		{
			// This must run before any lookup, because the table helpers below read only this
			// cached reference and never fetch it again.
			m_DataCenter = GameKernel.Get<IDataCenter>(EServiceType.DataCenter);

            // 注册网络回调
            Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)EnmCmdID.CS_NOTIFY_EQUIP_SUITE_INFO, _OnNotifyEquipSuiteInfo, eYlmConnectorType.GameSvr);            
			// Each handler is registered with the same method group that UnInitialize passes for
			// removal. A handler added here needs a matching UnRegisterMsgHandler call there, or
			// it stays attached after shutdown.
			Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)EnmCmdID.CS_RES_ACTIVE_STRENGTHENSUITE, OnResActiveStrengthenSuite, eYlmConnectorType.GameSvr);
			Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)EnmCmdID.CS_NOTIFY_ACTIVE_STRENGTHENSUITE, OnNotifyActiveStrengthenSuite, eYlmConnectorType.GameSvr);
			Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)EnmCmdID.CS_RES_ACTIVE_STRENGTHEN_PRICE, OnResStrengthenSuitePrice, eYlmConnectorType.GameSvr);

			m_eServiceState = CyteTia.Framework.eServiceState.Initialized;
		}

        public void UnInitialize()
        {
			Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)EnmCmdID.CS_NOTIFY_EQUIP_SUITE_INFO, _OnNotifyEquipSuiteInfo, eYlmConnectorType.GameSvr);
			Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)EnmCmdID.CS_RES_ACTIVE_STRENGTHENSUITE, OnResActiveStrengthenSuite, eYlmConnectorType.GameSvr);
			Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)EnmCmdID.CS_NOTIFY_ACTIVE_STRENGTHENSUITE, OnNotifyActiveStrengthenSuite, eYlmConnectorType.GameSvr);
			Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)EnmCmdID.CS_RES_ACTIVE_STRENGTHEN_PRICE, OnResStrengthenSuitePrice, eYlmConnectorType.GameSvr);
			
            m_eServiceState = CyteTia.Framework.eServiceState.Shutdown;
        }

		public CyteTia.Framework.eServiceState GetServiceState()
        {
            return m_eServiceState;
        }

		/// <summary>
		/// 根据套装ID，获取套装资源数据对象，若无则返回null;
		/// </summary>
		/// <param name="suiteId"></param>
		/// <returns></returns>
		public ClientEquipSuiteData GetEquipSuiteData(int suiteId)
		{
			ClientEquipSuiteData suiteData = null;

			if (m_DataCenter != null)
			{
				// The `as` cast yields null when no record of this type exists for the ID, so
				// callers need only one null check. The int ID is cast to uint, so negative IDs
				// become very large keys.
				suiteData = m_DataCenter.GetTableData<ClientEquipSuiteData>((uint)suiteId) as ClientEquipSuiteData;
			}

			return suiteData;
		}

		/// <summary>
		/// 查找下一个强化配置
		/// </summary>
		/// <returns>The next strengthen suit.</returns>
		/// <param name="iStrengthenSuiteID">强化配置ID</param>
		public ClientEquipSuiteStrengthen FindNextStrengthenSuit(int iStrengthenSuiteID)
		{			
			// Walks one link of the strengthen chain. The current record's NextSuitID is matched
			// against the Value column, not used as a key. For example, NextSuitID 205 returns the
			// first record whose Value is 205, and the result is null when either lookup fails.
			ClientEquipSuiteStrengthen strengthCfg = GetEquipSuiteStrengthenData(iStrengthenSuiteID);
			if (strengthCfg == null)
			{
				return null;
			}

			int iValue = 0;

			//查找下一级强化的ID
			iValue = strengthCfg.NextSuitID;
			// The chain's next link is resolved by a Value scan, so two records sharing a Value
			// make the earlier key win.
			return GetFirstEquipSuiteStrengthenDataByTypeValue(iValue);
		}

		/// <summary>
		/// 根据强化套装ID，获取强化套装配置对象，若无则返回null;
		/// </summary>
		/// <param name="suiteId"></param>
		/// <returns></returns>
		public ClientEquipSuiteStrengthen GetEquipSuiteStrengthenData(int strengthId)
		{
			ClientEquipSuiteStrengthen strengthenData = null;

			if (m_DataCenter != null)
			{
				strengthenData = m_DataCenter.GetTableData<ClientEquipSuiteStrengthen>((uint)strengthId) as ClientEquipSuiteStrengthen;
			}

			return strengthenData;
		}

		/// <summary>
		/// 获取符石套装定义
		/// </summary>
		/// <param name="iStoneSuitType"></param>
		/// <returns></returns>
		public ClientStoneSuiteConf GetStoneSuitDefine(int iStoneSuitType)
		{
			ClientStoneSuiteConf suiteData = null;

			if (m_DataCenter != null)
			{
				// Stone suite records are keyed by the stone suit type; elsewhere in this class
				// that key comes from the Value of a Stone-type strengthen config.
				suiteData = m_DataCenter.GetTableData<ClientStoneSuiteConf>((uint)iStoneSuitType) as ClientStoneSuiteConf;
			}

			return suiteData;
		}

		/// <summary>
		/// Linear scan over every strengthen record that returns the first one whose Value equals
		/// suitID, in the order GetTableKeys hands back the keys; null when nothing matches or the
		/// data center is unset.
		/// </summary>
		public ClientEquipSuiteStrengthen GetEquipSuiteStrengthenDataByTypeValue(int suitID)
		{
			ClientEquipSuiteStrengthen strengthenData = null;

			if (m_DataCenter != null)
			{
				// The key list is fetched on every call, so the scan cost grows with the size of
				// the strengthen table.
				List<uint> lstKeys = m_DataCenter.GetTableKeys<ClientEquipSuiteStrengthen>(true);
				if (null == lstKeys)
				{
					return null;
				}

				for (int i = 0; i < lstKeys.Count; i++)
				{
					ClientEquipSuiteStrengthen strengthenInfo = m_DataCenter.GetTableData<ClientEquipSuiteStrengthen>(lstKeys[i]) as ClientEquipSuiteStrengthen;
					if (null != strengthenInfo && strengthenInfo.Value == suitID)
					{
						return strengthenInfo;
					}
				}
			}

			return strengthenData;
		}

		/// <summary>
		/// 根据类型值suitValue，获取强化表中满足条件的第一项。
		/// </summary>
		/// <param name="suiteType">Suite type.</param>
		/// <param name="suitValue">Suit value.</param>
		public ClientEquipSuiteStrengthen GetFirstEquipSuiteStrengthenDataByTypeValue(int iSuitTypeValue)
		{
			ClientEquipSuiteStrengthen strengthenData = null;

			if (m_DataCenter != null)
			{
				// Performs the same Value scan as GetEquipSuiteStrengthenDataByTypeValue.
				// FindNextStrengthenSuit relies on it to follow NextSuitID links, so changing the
				// match here changes how every strengthen chain is walked.
				List<uint> lstKeys = m_DataCenter.GetTableKeys<ClientEquipSuiteStrengthen>(true);
				if (null == lstKeys)
				{
					return null;
				}

				for (int i = 0; i < lstKeys.Count; i++)
				{
					ClientEquipSuiteStrengthen strengthenInfo = m_DataCenter.GetTableData<ClientEquipSuiteStrengthen>(lstKeys[i]) as ClientEquipSuiteStrengthen;
					if (null != strengthenInfo && strengthenInfo.Value == iSuitTypeValue)
					{
						return strengthenInfo;
					}
				}
			}

			return strengthenData;
		}

		/// <summary>
		/// Returns the first strengthen record whose Type byte equals suitType, in key order.
		/// </summary>
		public ClientEquipSuiteStrengthen GetFirstEquipSuiteStrengthenDataByType(byte suitType)
		{
			ClientEquipSuiteStrengthen strengthenData = null;

			if (m_DataCenter != null)
			{
				// The readiness checks treat this first record of a type as the start of the
				// chain, used when the hero holds no entry of that type or when the held entry has
				// expired.
				List<uint> lstKeys = m_DataCenter.GetTableKeys<ClientEquipSuiteStrengthen>(true);
				if (null == lstKeys)
				{
					return null;
				}

				for (int i = 0; i < lstKeys.Count; i++)
				{
					ClientEquipSuiteStrengthen strengthenInfo = m_DataCenter.GetTableData<ClientEquipSuiteStrengthen>(lstKeys[i]) as ClientEquipSuiteStrengthen;
					if (null != strengthenInfo && strengthenInfo.Type == suitType)
					{
						return strengthenInfo;
					}
				}
			}

			return strengthenData;
		}

		/// <summary>
		/// 获取装备套装资源的文本集合
		/// </summary>
		/// <returns></returns>
		public BinStringTable GetEquitSuiteStrengthenBinStringTable()
		{
			// The string table resolves the Name IDs of strengthen records into display text for
			// the activation and expiry messages.
			if (m_DataCenter != null)
			{
				return m_DataCenter.GetBinStringTable<ClientEquipSuiteStrengthen>();
			}

			return null;
		}

		/// <summary>
		/// 获取装备套装资源的文本集合
		/// </summary>
		/// <returns></returns>
		public BinStringTable GetEquipSuiteBinStringTable()
		{
			if (m_DataCenter != null)
			{
				return m_DataCenter.GetBinStringTable<ClientEquipSuiteData>();
			}

			return null;
		}

		/// <summary>
		/// 根据装备某个属性ID，获取该属性文本定义数据
		/// </summary>
		/// <returns>The equip suite attr text data.</returns>
		/// <param name="attrId">Attr identifier.</param>
		public ClientEquipSuiteAttrTextData GetEquipSuiteAttrTextData(int attrId)
		{			
			ClientEquipSuiteAttrTextData suiteAttrTextData = null;
			
			if (m_DataCenter != null)
			{
				suiteAttrTextData = m_DataCenter.GetTableData<ClientEquipSuiteAttrTextData>((uint)attrId) as ClientEquipSuiteAttrTextData;
			}

			return suiteAttrTextData;
		}

		/// <summary>
		/// 获取装备套装属性文本数据集合
		/// </summary>
		/// <returns></returns>
		public BinStringTable GetEquipSuiteAttrTextBinStringTable()
		{
			if (m_DataCenter != null)
			{
				return m_DataCenter.GetBinStringTable<ClientEquipSuiteAttrTextData>();
			}

			return null;
		}

		/// <summary>
		/// 当前英雄角色的套装特效表现
		/// </summary>
		/// <returns>The hero suite effect in U.</returns>
		/// <param name="avatarGo">Avatar go.</param>
		public StarSuiteEffectContext PlayHeroSuiteEffectInUI(GameObject avatarGo)
		{
			// The effect is attached through the PlayerPort on the avatar, so an avatar without
			// one gets no effect and null.
			if (null == avatarGo)
			{
				return null;
			}

			PlayerPort playerPort = avatarGo.GetComponent<PlayerPort>();
			if (null == playerPort)
			{
				return null;
			}

			// Gender, weapon and star suite are read from the hero actor in the scene, not from
			// avatarGo, which only supplies the port the effect plays on.
			IActorManager iActorMgr = (IActorManager)CyteTia.Framework.GameKernel.Get(EServiceType.ActorManager);
			SceneActor heroActorObj = iActorMgr.GetHero();
			if (null != heroActorObj)
			{
				// The gender attribute is read as a byte and only the value 1 turns bMen on; any
				// other value is treated as female.
				int iGender = heroActorObj.Attribute.GetByteAttribute((int)EntityAttributeType.E_ATTR_GENDER);
				//gender为1表示男人，0表示女人
				bool bMen = (iGender == 1) ? true : false;
								
				EquipSuiteActorComponent suiteComponet = heroActorObj.GetActorComponent<EquipSuiteActorComponent>();
				if (null != suiteComponet)
				{
					int suitId = suiteComponet.starSuiteId;
					ClientEquipSuiteData suiteData = GetEquipSuiteData(suitId);
					if (null != suiteData)
					{
						// Only Star and RideStar suites have a visual effect; Color suites and a
						// missing suite record both fall through to null.
						if (suiteData.SuiteType == (int)eEquipSuiteType.Star || suiteData.SuiteType == (int)eEquipSuiteType.RideStar)
						{
							//光效特效需求：先读取主角的装备，判断武器类型
							eEuipJob ejob = eEuipJob.EuipJob_Common;
							// The weapon slot decides the job variant of the effect. An empty slot
							// (ID 0 or below) keeps EuipJob_Common.
							int weaponItemId = heroActorObj.Attribute.GetIntAttribute((int)EntityAttributeType.E_ATTR_EQUIP_SLOT1);
							if (weaponItemId > 0)
							{
								ClientEquipBaseInfo equipInfo = ((IGamePropsSys)CyteTia.Framework.GameKernel.Get(EServiceType.GamePropsSys)).GetPropsEquipBaseAttrByItemID((uint)weaponItemId);
								ejob = (eEuipJob)equipInfo.Job;
							}

							//特效套装的第几星	
							int starSuiteStar = suiteData.SuiteSubtype;

							//生成上下文对象
							StarSuiteEffectContext suiteCtx = new StarSuiteEffectContext(ejob, starSuiteStar, bMen, true, playerPort);
							// The effect starts here, before the method returns. The returned
							// context is the caller's only handle to the running effect.
							suiteCtx.ExecuteEffect(0, false);

							return suiteCtx;
						}
					}
				}
			}

			return null;
		}

		/// <summary>
		/// 其他角色的套装特效表现
		/// </summary>
		/// <returns>The actor suite effect in U.</returns>
		/// <param name="ejob">Ejob.</param>
		/// <param name="starSuiteId">Star suite identifier.</param>
		/// <param name="gender">Gender.</param>
		public StarSuiteEffectContext PlayOtherActorSuiteEffectInUI(GameObject avatarGo, eEuipJob ejob, int starSuiteId, int gender)
		{
			if (null == avatarGo)
			{
				return null;
			}

			PlayerPort playerPort = avatarGo.GetComponent<PlayerPort>();
			if (null == playerPort)
			{
				return null;
			}

			//gender为1表示男人，0表示女人
			bool bMen = (gender == 1) ? true : false;

			// Same decision as for the hero, except that the job, suite ID and gender come from
			// the caller instead of the scene's hero actor.
			ClientEquipSuiteData suiteData = GetEquipSuiteData(starSuiteId);
			if (null != suiteData)
			{
				if (suiteData.SuiteType == (int)eEquipSuiteType.Star || suiteData.SuiteType == (int)eEquipSuiteType.RideStar)
				{
					//特效套装的第几星	
					int starSuiteStar = suiteData.SuiteSubtype;

					//生成上下文对象
					StarSuiteEffectContext suiteCtx = new StarSuiteEffectContext(ejob, starSuiteStar, bMen, true, playerPort);
					suiteCtx.ExecuteEffect(0, false);

					return suiteCtx;
				}
			}

			return null;
		}

		/// <summary>
		///根据强化套装ID，显示该套装的属性加成Tip
		/// </summary>
		/// <param name="suiteId">Suite identifier.</param>
		public void DisplayAttrAddonTips(eEquipSuiteType type, int suiteId)
		{
			ClientEquipSuiteData suiteData;
			ClientEquipSuiteAttrTextData attrTextData;
			// Every node needs both string tables, so if either is missing no tip is built and no
			// UI is requested.
			BinStringTable binSuiteData = GetEquipSuiteBinStringTable();
			BinStringTable binAttrText = GetEquipSuiteAttrTextBinStringTable();
			if (null == binSuiteData || null == binAttrText)
			{
				return;
			}

			EquipSuiteTip suiteTip = new EquipSuiteTip();
			// Only the title depends on the type parameter here. The nodes below follow the suite
			// records, and type only selects the normal or ride description format.
			if(type == eEquipSuiteType.Color || type == eEquipSuiteType.RideColor)
			{
				suiteTip.m_Title = COLOR_SUITE_TITLE;
			}
			else
			{
				suiteTip.m_Title = STAR_SUITE_TITLE;
			}

			// A suite ID of 0 or below means no suite is active for the type. The default suite is
			// then read from game config and shown entirely as grey next-level nodes, as something
			// still to reach.
			if (suiteId <= 0)
			{				
				uint uGameData = 0;
				// Stone and any other type not listed leave uGameData at 0 for the config lookup.
				switch (type)
				{
				case eEquipSuiteType.Star:
					uGameData = (uint)CyteTia.Framework.eGameData.eEGDT_DETAULT_STAR_SUITE;
					break;
				case eEquipSuiteType.Color:
					uGameData = (uint)CyteTia.Framework.eGameData.eEGDT_DEAULT_COLOR_SUITE;
					break;
				case eEquipSuiteType.RideStar:
					uGameData = (uint)CyteTia.Framework.eGameData.eEGDT_DEAULT_RIDESTAR_SUITE;
					break;
				case eEquipSuiteType.RideColor:
					uGameData = (uint)CyteTia.Framework.eGameData.eEGDT_DEAULT_RIDECOLOR_SUITE;
					break;
				}
				bralevan.GameBaseConfData initSuitCfgData = SysUtl.GetGameConfData(uGameData);
				if (null != initSuitCfgData)
				{
                    // If the config entry is missing, suiteId keeps its non-positive value, the
                    // suite lookup below fails and only the error is logged, leaving the tip with
                    // its title alone.
                    suiteId = initSuitCfgData.value;
				}
				//套装名称
				suiteData = GetEquipSuiteData(suiteId);
				if (null != suiteData)
				{
					//套装名称
					string strSuitName = binSuiteData.GetStringByID(suiteData.SuiteName);
					suiteTip.AddNextAttrNode(strSuitName, null, (byte)eTipTextColor.Grey);

					//启动条件
					string activeCond = ACTIVE_CONDITION_STR + binSuiteData.GetStringByID(suiteData.ActiveConditionDes);
                    suiteTip.AddNextAttrNode(activeCond, null, (byte)eTipTextColor.Grey);

					//初始属性加成
					for (int i = 0; i < suiteData.AttrNodeArr.Length; i++)
					{
						ClientEquipSuiteAttrNode suitAttrNode = suiteData.AttrNodeArr[i];
						if (null != suitAttrNode)
						{
							// Unused slots in AttrNodeArr carry a non-positive ID or value and are
							// skipped rather than shown as zero bonuses.
							if (suitAttrNode.AttrId <= 0 || suitAttrNode.AttrValue <= 0)
							{
								continue;
							}

							attrTextData = GetEquipSuiteAttrTextData(suitAttrNode.AttrId);
							if (null == attrTextData)
							{
								Debug.Error("suiteAttrTextData is null.");
								// A missing attribute text aborts the whole method before the UI
								// request, so no tip appears at all instead of a partial one.
								return;
							}

							// Star and Color use the normal description format and every other
							// type uses the ride format. The value string comes from
							// GetEquipSuiteAttrValueStr.
							string attrName = binAttrText.GetStringByID((type == eEquipSuiteType.Star || type == eEquipSuiteType.Color) ? attrTextData.AttrDesStrFmt : attrTextData.RideAttrDesStrFmt);
							string attrParam = string.Empty;

							GetEquipSuiteAttrValueStr(suitAttrNode.AttrId, suitAttrNode.AttrValue, out attrParam);

                            suiteTip.AddNextAttrNode(attrName, attrParam, attrTextData.AttrDesColor, (byte)eTipTextColor.Grey);
						}
					}
				}
				else
				{
					Debug.Error("找不到ID为{0}的初始化套装.", suiteId);
				}

				//如果是基础套装,增加最强的保护伞属性
				if (null != suiteData && suiteData.SuiteType == (byte)eEquipSuiteType.Star)
				{
					// Only plain Star suites get the defense node. Its record is keyed by the
					// suite's SuiteSubtype in the star defense table, and non-positive defense
					// values are not shown.
					IDataCenter iDataCenter = GameKernel.Get<IDataCenter>(EServiceType.DataCenter);
					if (null != iDataCenter)
					{
						uint uKey = suiteData.SuiteSubtype;

						ClientEquipStarDefenseAttr defNode = iDataCenter.GetTableData<ClientEquipStarDefenseAttr>(uKey) as ClientEquipStarDefenseAttr;
						if (null != defNode && defNode.DefenseValue > 0)
						{
							// DefenseValue is stored in hundredths. For example, 1234 becomes
							// 12.34 and rounds to 12, which is the parameter shown with
							// SUITE_PROTECT_ATTR_STR.
							int val = Mathf.RoundToInt((float)defNode.DefenseValue / (float)100);
							string strAttrParam = val.ToString();
							suiteTip.m_StarDefenseAttrNode = new EquipSuiteTip.AttrNode(SUITE_PROTECT_ATTR_STR, strAttrParam,
                                                                                        (byte)eTipTextColor.Green,
                                                                                        (byte)eTipTextColor.Gold);
						}
					}
				}
			}
			//选中的套装状态(根据表建立Link关系)
			else
			{
				// A positive ID shows the current suite with the colours from the attribute text
				// table, then the suite named by NextSuiteID in grey, with its activation
				// condition in gold.
				suiteData = GetEquipSuiteData(suiteId);
				if (null == suiteData)
				{
					Debug.Error("找不到套装的资源数据：{0}", suiteId);
					return;
				}

				int nextId = suiteData.NextSuiteID;
				ClientEquipSuiteData suiteDataNext = null;
				// A NextSuiteID of 0 or below marks the end of the line, and only the current
				// section is shown. A positive ID with no record aborts the tip with an error.
				if (nextId > 0)
				{
					suiteDataNext = GetEquipSuiteData(nextId);
					if (null == suiteDataNext)
					{
						Debug.Error("找不到套装的资源数据：{0}", nextId);
						return;
					}
				}

				string suitName = binSuiteData.GetStringByID(suiteData.SuiteName);
                suiteTip.AddCurAttrNode(suitName, null, (byte)eTipTextColor.Blue);
				for (int i = 0; i < suiteData.AttrNodeArr.Length; i++)
				{
					ClientEquipSuiteAttrNode suitAttrNode = suiteData.AttrNodeArr[i];
					if (null != suitAttrNode)
					{
						if (suitAttrNode.AttrId <= 0 || suitAttrNode.AttrValue <= 0)
						{
							continue;
						}

						attrTextData = GetEquipSuiteAttrTextData(suitAttrNode.AttrId);
						if (null == attrTextData)
						{
							Debug.Error("suiteAttrTextData is null.");
							return;
						}

						string attrName = binAttrText.GetStringByID((type == eEquipSuiteType.Star || type == eEquipSuiteType.Color) ? attrTextData.AttrDesStrFmt : attrTextData.RideAttrDesStrFmt);
						string attrParam = string.Empty;

						GetEquipSuiteAttrValueStr(suitAttrNode.AttrId, suitAttrNode.AttrValue, out attrParam);

                        // Current-suite nodes take both name and value colours from the attribute
                        // text record, while next-suite nodes below are forced to grey.
                        suiteTip.AddCurAttrNode(attrName, attrParam, attrTextData.AttrDesColor, attrTextData.AttrValueColor);
					}
				}

				if (null != suiteDataNext)
				{					
					//下一套装
					string nextSuitLabel = (suiteDataNext.SuiteType == (int)eEquipSuiteType.Star || suiteDataNext.SuiteType == (int)eEquipSuiteType.RideStar) ? STAR_NEXT_STR : COLOR_NEXT_STR;
					// The label is chosen by the next suite's own type, not by the type parameter,
					// so a ride suite whose next link is a Star suite gets the star label.
					suiteTip.AddNextAttrNode(nextSuitLabel, null, (byte)eTipTextColor.Grey);

					//套装名称
					suitName = binSuiteData.GetStringByID(suiteDataNext.SuiteName);
                    suiteTip.AddNextAttrNode(suitName, null, (byte)eTipTextColor.Grey);

					//启动条件
					string activeCond = ACTIVE_CONDITION_STR + binSuiteData.GetStringByID(suiteDataNext.ActiveConditionDes);
                    // The activation condition of the next suite is the only gold node in this
                    // section, so it stands out as the requirement to reach it.
                    suiteTip.AddNextAttrNode(activeCond, null, (byte)eTipTextColor.Gold);

					//初始属性加成
					for (int i = 0; i < suiteDataNext.AttrNodeArr.Length; i++)
					{
						ClientEquipSuiteAttrNode suitAttrNode = suiteDataNext.AttrNodeArr[i];
						if (null != suitAttrNode)
						{
							if (suitAttrNode.AttrId <= 0 || suitAttrNode.AttrValue <= 0)
							{
								continue;
							}

							attrTextData = GetEquipSuiteAttrTextData(suitAttrNode.AttrId);
							if (null == attrTextData)
							{
								Debug.Error("suiteAttrTextData is null.");
								return;
							}

							string attrName = binAttrText.GetStringByID((type == eEquipSuiteType.Star || type == eEquipSuiteType.Color) ? attrTextData.AttrDesStrFmt : attrTextData.RideAttrDesStrFmt);
							string attrParam = string.Empty;

							GetEquipSuiteAttrValueStr(suitAttrNode.AttrId, suitAttrNode.AttrValue, out attrParam);

                            suiteTip.AddNextAttrNode(attrName, attrParam, (byte)eTipTextColor.Grey, (byte)eTipTextColor.Grey);
						}
					}
				}

				//如果是基础套装,增加最强的保护伞属性
				if (null != suiteData && suiteData.SuiteType == (byte)eEquipSuiteType.Star)
				{
					// Same defense node as in the default branch, but coloured blue to match the
					// current-suite section, because this suite is already active.
					IDataCenter iDataCenter = GameKernel.Get<IDataCenter>(EServiceType.DataCenter);
					if (null != iDataCenter)
					{
						uint uKey = suiteData.SuiteSubtype;

						ClientEquipStarDefenseAttr defNode = iDataCenter.GetTableData<ClientEquipStarDefenseAttr>(uKey) as ClientEquipStarDefenseAttr;
						if (null != defNode && defNode.DefenseValue > 0)
						{
							int val = Mathf.RoundToInt((float)defNode.DefenseValue / (float)100);
							string strAttrParam = val.ToString();

							suiteTip.m_StarDefenseAttrNode = new EquipSuiteTip.AttrNode(SUITE_PROTECT_ATTR_STR, strAttrParam, 
							                                                            (byte)eTipTextColor.Blue, 
							                                                            (byte)eTipTextColor.Blue);
						}
					}
				}
			}

			//根据suiteId,去查表，动态构造属性Tip的内容
			IUISys iUISys = (IUISys)GameKernel.Get(EServiceType.UISys);
			// The tip object travels as the load parameter and reaches _OnUITipLoaded once
			// UIID_EQUIP_SUITE_TIP is loaded, so the tip is filled asynchronously.
			if (null != iUISys)
			{
				//显示属性Tip
				iUISys.ReqLoadUI(UIID.UIID_EQUIP_SUITE_TIP, _OnUITipLoaded, suiteTip, UILayer.UILayer_Illegal);
			}
		}

		/// <summary>
		/// 获取当前强化套装的价格，若无记录则返回-1
		/// </summary>
		/// <returns>The strengthen price.</returns>
		/// <param name="iStrengthID">Suite identifier.</param>
		public int GetStrengthenPrice(int iStrengthID)
		{
			int iGoldPrice = -1;

			// Call ReqStrengthenPrice first and wait for m_OnStrengthenSuitePrice; until that
			// response arrives this returns -1 for the ID.
			if (m_StrengthenPrice.TryGetValue(iStrengthID, out iGoldPrice))
			{
				return iGoldPrice;
			}

			return -1;
		}

		/// <summary>
		/// Returns the index of the first slot in bagType whose equipment does not meet cfg. It
		/// returns -1 when none is found, when cfg or the props service is null, or when cfg's
		/// suite record is missing. reason is 1 when only the equipment level is too low, and 0
		/// otherwise.
		/// </summary>
		public int FindMismatchEquipSlotForSuit(ClientEquipSuiteStrengthen cfg, EnmBagType bagType, out byte reason)
		{
			reason = 0;

			if (null == cfg)
			{
				return -1;
			}

			IGamePropsSys iGamePropsSys = GameKernel.Get<IGamePropsSys>(EServiceType.GamePropsSys);
			if (null == iGamePropsSys)
			{
				return -1;
			}

			// The scan covers every icon slot on every page of the pack bag, using the static page
			// count and slots per page.
			int iPackBagSize = PackBag.ms_iNumPage * PackBag.ms_iIconboxNumPerPage;

            ClientStoneSuiteConf eqSuitCfgTmp = null;
            ClientEquipSuiteData suitCfgTmp = null;
            // Stone configs resolve to a stone suite and Star or Color configs to an equipment
            // suite, both through cfg.Value. Any other Type leaves both null, and the loop then
            // finds no mismatch.
            if (cfg.Type == (byte)eStrengthenSuitType.Stone)
            {
                eqSuitCfgTmp = GetStoneSuitDefine(cfg.Value);
            }
            else if (cfg.Type == (byte)eStrengthenSuitType.Star || cfg.Type == (byte)eStrengthenSuitType.Color)
            {
                suitCfgTmp = GetEquipSuiteData(cfg.Value);
            }

			for (int i = 0; i < iPackBagSize; i++)
			{
				GameProps gameProp = iGamePropsSys.GetProps(bagType, i);
				if (null == gameProp)
				{
					// Scanning stops at the first empty slot, so equipment placed after a gap in
					// the bag is not checked.
					break;
				}

				if (gameProp.PropsType != EnmItemType.ITEM_TYPE_EQUIP)
				{
					continue;
				}

				GamePropsEquip gameEquip = gameProp as GamePropsEquip;
				if (null == gameEquip)
				{
					continue;
				}

                if (cfg.Type == (byte)eStrengthenSuitType.Star)
                {
                    if (null == suitCfgTmp)
                    {
                        break;
                    }

                    // For Star suites, equipment without star data, or with fewer current stars
                    // than the suite's SuiteSubtype, is a mismatch with reason 0.
                    if (gameEquip.m_kCSEquipAddStarAttr == null)
                    {
                        return i;
                    }

                    //装备没有启动炼星，启动条件满足的时候需要
                    if (gameEquip.m_kCSEquipAddStarAttr.bCurrStar < suitCfgTmp.SuiteSubtype)
                    {
                        return i;
                    }

                    // The level threshold is EquipLevelSec times ten; for example, EquipLevelSec 6
                    // requires equipment level 60 or higher, and a level 55 item returns its slot
                    // with reason 1.
                    if (gameEquip.m_kEquipBaseInfo.Level < suitCfgTmp.EquipLevelSec * 10)
                    {
                        reason = 1;
                        return i;
                    }
                }
                else if (cfg.Type == (byte)eStrengthenSuitType.Color)
                {
                    if (null == suitCfgTmp)
                    {
                        break;
                    }

                    // For Color suites, equipment whose Color is below the suite's SuiteSubtype is
                    // a mismatch before the level is considered.
                    if (gameEquip.Color < suitCfgTmp.SuiteSubtype)
                    {
                        return i;
                    }

                    if (gameEquip.m_kEquipBaseInfo.Level < suitCfgTmp.EquipLevelSec * 10)
                    {
                        reason = 1;
                        return i;
                    }
                }
                else if (cfg.Type == (byte)eStrengthenSuitType.Stone)
                {
                    if (null == eqSuitCfgTmp)
                    {
                        break;
                    }

                    CSEquipStoneAttr stoneAttr = gameEquip.m_kEquipStoneAttr;
                    if (null == stoneAttr)
                    {
                        continue;
                    }

                    // 先检查是不是有没有镶嵌的孔
                    for (int j = 0; j < stoneAttr.bHoleNum; j++)
                    {
                        // Only the first bHoleNum holes are checked. An empty hole (null or item
                        // 0) is a mismatch, and so is a stone whose quality is below the suite's
                        // StoneLevel. Stones without an attribute record are passed over.
                        CSEquipStoneDetail stoneDetail = stoneAttr.astStone[j];
                        if (null == stoneDetail || 0 == stoneDetail.dwItemNo)
                        {
                            return i;
                        }

                        C_StoneAttr cAttr = iGamePropsSys.GetStoneAttrById(stoneDetail.dwItemNo);
                        if (null == cAttr)
                        {
                            continue;
                        }

                        if (eqSuitCfgTmp.StoneLevel > cAttr.ItemQuality)
                        {
                            return i;
                        }
                    }
                }
            }

			return -1;
		}

        /// <summary>
        /// 获取当前英雄可以升级合成的符石套装ID，若返回0，表示没有可套装合成的符石
        /// </summary>
        /// <returns></returns>
        public int GetHeroStoneEquipSuiteId()
        {
            // Maps each stone level to the number of socketed stones on worn equipment whose
            // quality is at that level or above.
            Dictionary<int, int> stoneLevelCount = new Dictionary<int, int>();
            //读取已穿戴装备上镶嵌的所有符石
            IGamePropsSys iGamePropsSys = (IGamePropsSys)GameKernel.Get(EServiceType.GamePropsSys);
            if (null == iGamePropsSys)
            {
                return 0;
            }

            // Only equip-bag slots 0 to 9 are read. Empty or non-equipment slots are skipped
            // rather than ending the scan.
            for (int i = 0; i < 10; i++)
            {
                GameProps gameProp = iGamePropsSys.GetProps(EnmBagType.BAG_TYPE_EQUIP, i);
                if (null == gameProp)
                {
                    continue;
                }
                if (gameProp.PropsType != EnmItemType.ITEM_TYPE_EQUIP)
                {
                    continue;
                }

                GamePropsEquip gameEquip = gameProp as GamePropsEquip;
                if (null == gameEquip)
                {
                    continue;
                }

                //镶嵌的符石table
                CSEquipStoneAttr stoneAttr = gameEquip.m_kEquipStoneAttr;
                if (null == stoneAttr)
                {
                    continue;
                }

                // This walks bStoneNum entries of astStone, where FindMismatchEquipSlotForSuit
                // walks bHoleNum.
                for (int j = 0; j < stoneAttr.bStoneNum; j++)
                {
                    CSEquipStoneDetail stoneDetail = stoneAttr.astStone[j];
                    if (null == stoneDetail)
                    {
                        continue;
                    }

                    C_StoneAttr cAttr = iGamePropsSys.GetStoneAttrById(stoneDetail.dwItemNo);
                    if (null == cAttr)
                    {
                        continue;
                    }

                    // A stone of quality q is counted once for every level from q down to 1. For
                    // example, stones of quality 3, 3 and 1 give the counts {3:2, 2:2, 1:3}.
                    for (byte byLevel = (byte)cAttr.ItemQuality; byLevel > 0; byLevel--)
                    {
                        if (stoneLevelCount.ContainsKey(byLevel))
                        {
                            stoneLevelCount[byLevel] += 1;
                        }
                        else
                        {
                            stoneLevelCount.Add(byLevel, 1);
                        }
                    }
                }
            }
            
            //遍历stoneLevelConut，重定义强化的表,判断是否有符合条件的，取等级最高的数量最高的一个
            int iLevel = 0;
            int iSuitId = 0;

            if (m_DataCenter != null)
            {
                List<uint> lstKeys = m_DataCenter.GetTableKeys<ClientStoneSuiteConf>(true);
                if (null != lstKeys)
                {
                    for (int i = 0; i < lstKeys.Count; i++)
                    {
                        ClientStoneSuiteConf stoneSuit = m_DataCenter.GetTableData<ClientStoneSuiteConf>(lstKeys[i]) as ClientStoneSuiteConf;
                        if (null != stoneSuit)
                        {
                            int iCount = 0;
                            // A suite qualifies when at least StoneNum stones reach its
                            // StoneLevel; with the counts above, a level-2 suite needing 2 stones
                            // qualifies. The strict greater-than keeps the highest qualifying
                            // level, and among equal levels the first one in key order.
                            if (stoneLevelCount.TryGetValue(stoneSuit.StoneLevel, out iCount) && iCount >= stoneSuit.StoneNum && stoneSuit.StoneLevel > iLevel)
                            {
                                iSuitId = stoneSuit.SuiteID;
                                iLevel = stoneSuit.StoneLevel;
                            }
                        }                       
                    }
                }
            }

            // The result is 0 when no stone suite qualifies, when the props service is missing or
            // when the data center is unset. IsStoneSuitReady and GetStoneSuitReady treat 0 as
            // having no stone suite.
            return iSuitId;

        }

		/// <summary>
		/// 获取当前通过装备激活的属性套装ID，若无返回0
		/// </summary>
		/// <returns>The hero equip suite identifier.</returns>
		public int GetHeroEquipSuiteId(eEquipSuiteType type)
		{
			// The IDs read here reflect the last suite-info notify written by
			// _OnNotifyEquipSuiteInfo, where any type absent from that notify was reset to 0.
			IActorManager iActorMgr = (IActorManager)CyteTia.Framework.GameKernel.Get(EServiceType.ActorManager);
			SceneActor heroActorObj = iActorMgr.GetHero();
			EquipSuiteActorComponent suiteComponet = heroActorObj.GetActorComponent<EquipSuiteActorComponent>();

			switch(type)
			{
			case eEquipSuiteType.Star:
				return suiteComponet.starSuiteId;
			case eEquipSuiteType.Color:
				return suiteComponet.colorSuiteId;
			case eEquipSuiteType.RideStar:
				return suiteComponet.rideStarSuiteId;
			case eEquipSuiteType.RideColor:
				return suiteComponet.rideColorSuiteId;
            // Stone suites are not stored on the component; GetHeroStoneEquipSuiteId derives them
            // from socketed stones instead.
            case eEquipSuiteType.Stone:
                return 0;
			}

			return 0;
		}

		/// <summary>
		/// 获取强化属性套装列表（英雄身上有的）
		/// 注意：调用该接口默认当前角色为英雄，不能提供其它角色套装查询
		/// </summary>
		/// <returns>The strengthen suite list.</returns>		
		public List<StrengthenSuiteData> GetStrengthenSuiteList()
		{		
			// Callers receive the live list, so iterating it while a network notify clears or
			// modifies it changes what they see.
			return m_StrengthenSuiteList;
		}

		/// <summary>
		/// Gets the strenthen suit identifier.
		/// </summary>
		/// <returns>The strenthen suit identifier.</returns>
		/// <param name="byTyp">Byte typ.</param>
		public StrengthenSuiteData GetStrenthenSuitID(byte byTyp)
		{
			if (null == m_StrengthenSuiteList)
			{
				return null;
			}

			for (int i = 0; i < m_StrengthenSuiteList.Count; i++)
			{
				StrengthenSuiteData data = m_StrengthenSuiteList[i];
				if (null != data)
				{
					// Entries with no ID or no time left are skipped, so only a running strengthen
					// suite of the type is reported. A running entry whose config is missing is
					// logged and skipped.
					if (data.iStrengthenSuiteID > 0 && data.LeftSec > 0)
					{
						ClientEquipSuiteStrengthen suitStrengthen = GetEquipSuiteStrengthenData(data.iStrengthenSuiteID);
						if (null != suitStrengthen)
						{
							if (suitStrengthen.Type == byTyp)
							{
								return data;
							}
						}
						else
						{
							Debug.Error("找不到套装强化配置信息：" + data.iStrengthenSuiteID);
						}
					}
				}
			}

			return null;
		}

        /// <summary>
        /// 获取套装强化准备状态
        /// </summary>
        /// <param name="bySuitType">套装类型</param>
        /// <returns>0:表示表现不存在且无法解锁，>0 :表示强化套装ID</returns>
        public int GetSuitStrengthenReady(byte bySuitType)
        {
            // Returns the StrengthenID that could be activated next for the type, or 0. The byte
            // values 1, 2 and 3 map to Star, Color and Stone, and any other value gives 0.
            switch ((eStrengthenSuitType)bySuitType)
            {
                case eStrengthenSuitType.Star:
                    {
                        return GetStarSuitReady();
                    }
                case eStrengthenSuitType.Color:
                    {
                        return GetQualitySuitReady();
                    }
                case eStrengthenSuitType.Stone:
                    {
                        return GetStoneSuitReady();
                    }
                default:
                    {
                        return 0;
                    }
            }
        }

        /// <summary>
        /// Boolean twin of GetSuitStrengthenReady. Each Is*Ready method repeats the conditions of
        /// its Get*Ready counterpart, so a change to one must be made in the other or the two will
        /// disagree.
        /// </summary>
        public bool IsSuitStrengthenReady(byte bySuitType)
        {
            switch ((eStrengthenSuitType)bySuitType)
            {
                case eStrengthenSuitType.Star:
                    {
                        return IsStarSuitReady();
                    }
                case eStrengthenSuitType.Color:
                    {
                        return IsQualitySuitReady();
                    }
                case eStrengthenSuitType.Stone:
                    {
                        return IsStoneSuitReady();
                    }
                default:
                    {
                        return false;
                    }
            }
        }

        /// <summary>
        /// 判断套装强化是否处于激活状态
        /// </summary>
        /// <param name="bySuitType">套装类型</param>
        /// <returns></returns>
        public bool IsSuitStrengthActive(byte bySuitType)
        {
            List<StrengthenSuiteData> lstStrenthenSuit = GetStrengthenSuiteList();
            if (null == lstStrenthenSuit)
            {
                return false;
            }

            // Only the first entry whose config has the type decides the result. An expired entry
            // (LeftSec 0 or below) gives false even if later entries of the same type exist.
            for (int i = 0; i < lstStrenthenSuit.Count; i++)
            {
                StrengthenSuiteData strenthenData = lstStrenthenSuit[i];
                if (null != strenthenData)
                {
                    ClientEquipSuiteStrengthen suitStrengthen = GetEquipSuiteStrengthenData(strenthenData.iStrengthenSuiteID);
                    if (null != suitStrengthen && suitStrengthen.Type == bySuitType)
                    {
                        if (strenthenData.LeftSec <= 0)
                        {
                            return false;
                        }

                        return true;
                    }
                }
            }

            return false;
        }
		/// <summary>
		/// 向服务器发送请求，激活属性套装
		/// </summary>
		/// <param name="iSuiteID">Suite identifier.</param>
        public void ReqActiveStrengthenSuite(byte byType, int iSuiteID)
        {
			// The outcome arrives in OnResActiveStrengthenSuite, which updates the cached list and
			// raises m_OnActiveSuite.
			net.CSPKG msg = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_REQ_ACTIVE_STRENGTHENSUITE);
			msg.stBody.stCSReqActiveStrengthenSuite.bSuiteType = byType;
            msg.stBody.stCSReqActiveStrengthenSuite.iStrengthenSuiteID = iSuiteID;
			Singleton<NetworkSys>.Instance.SendCSMsg(ref msg, eYlmConnectorType.GameSvr, false);
		}

		/// <summary>
		/// 请求某个强化套装价格
		/// </summary>
		/// <param name="iStrengthenSuitID">Suite identifier.</param>
        public void ReqStrengthenPrice(int iStrengthenSuitID)
        {
			// The answer is stored by OnResStrengthenSuitePrice and read back through
			// GetStrengthenPrice.
			net.CSPKG msg = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_REQ_ACTIVE_STRENGTHEN_PRICE);
            msg.stBody.stCSReqActiveStrengthenPrice.iStrengthenSuiteID = iStrengthenSuitID;
			Singleton<NetworkSys>.Instance.SendCSMsg(ref msg, eYlmConnectorType.GameSvr, false);
		}

		#endregion

		#region 网络回调

		protected void _OnNotifyEquipSuiteInfo(CSMsgResult result, net.CSPKG msg)
        {
			// On a failed result the component keeps its previous IDs and no event is raised.
			if (result != CSMsgResult.NoError)
			{
				return;
			}

			IActorManager iActorMgr = (IActorManager)CyteTia.Framework.GameKernel.Get(EServiceType.ActorManager);
			SceneActor heroActorObj = iActorMgr.GetHero();
			// The suite IDs are stored on the hero actor's component, which GetHeroEquipSuiteId
			// and PlayHeroSuiteEffectInUI read later.
			EquipSuiteActorComponent suiteComponet = heroActorObj.GetActorComponent<EquipSuiteActorComponent>();
			if (null == suiteComponet)
			{
				return;
			}

			net.CSNotifyEquipSuiteInfo notifyInfo = msg.stBody.stCSNotifyEquipSuiteInfo;

			// These flags record which suite types appeared in the notify. Any type that did not
			// appear is reset to 0 after the loop, so the message is the full current state.
			bool bSetStarSuitId = false;
			bool bSetColorData = false;
			bool bSetRideStarData = false;
			bool bSetColorSuitId = false;
			for (int i = 0; i < notifyInfo.bSuiteNum; i++)
			{
				// Each ID is classified by the SuiteType of its table record. IDs without a record
				// are ignored, and a later ID of the same type overwrites an earlier one.
				ClientEquipSuiteData suiteData = GetEquipSuiteData(notifyInfo.aiSuiteID[i]) as ClientEquipSuiteData;
				if (null != suiteData)
				{
					eEquipSuiteType type = (eEquipSuiteType)suiteData.SuiteType;
					
					switch (type)
					{
					case eEquipSuiteType.Color:
						{
							suiteComponet.colorSuiteId = notifyInfo.aiSuiteID[i];
							bSetColorSuitId = true;
						}
						break;
					case eEquipSuiteType.Star:
						{
							suiteComponet.starSuiteId = notifyInfo.aiSuiteID[i];
							bSetStarSuitId = true;
						}
						break;
					case eEquipSuiteType.RideColor:
						{
							suiteComponet.rideColorSuiteId = notifyInfo.aiSuiteID[i];

							// Ride types are also pushed to the ride system. The flag is set only
							// when that system exists, so without it the ride ID written just
							// above is cleared again after the loop.
							IRideSystem iRideSys = (IRideSystem)GameKernel.Get(EServiceType.RideSystem);
							if (null != iRideSys)
							{								
								iRideSys.SetColorSuitID(notifyInfo.aiSuiteID[i]);

								bSetColorData = true;
							}

						}
						break;
					case eEquipSuiteType.RideStar:
						{
							suiteComponet.rideStarSuiteId = notifyInfo.aiSuiteID[i];

							IRideSystem iRideSys = (IRideSystem)GameKernel.Get(EServiceType.RideSystem);
							if (null != iRideSys)
							{								
								iRideSys.SetStarSuitID(notifyInfo.aiSuiteID[i]);

								bSetRideStarData = true;
							}
						}
						break;
					}
				}
			}

			//由类型枚举eEquipSuiteType,如果不在通知消息中则清空
			if (!bSetStarSuitId)
			{
				suiteComponet.starSuiteId = 0;
			}

			if (!bSetColorSuitId)
			{
				suiteComponet.colorSuiteId = 0;
			}

			if (!bSetColorData)
			{
				suiteComponet.rideColorSuiteId = 0;

				//骑乘的套装属性改变
				IRideSystem iRideSys = (IRideSystem)GameKernel.Get(EServiceType.RideSystem);
				if (null != iRideSys)
				{
					iRideSys.SetColorSuitID(0);
				}
			}

			if (!bSetRideStarData)
			{
				suiteComponet.rideStarSuiteId = 0;

				//骑乘的套装属性改变
				IRideSystem iRideSys = (IRideSystem)GameKernel.Get(EServiceType.RideSystem);
				if (null != iRideSys)
				{
					iRideSys.SetStarSuitID(0);
				}
			}

			// Listeners run only after all four IDs, including the resets, are final, so they
			// never see a half-applied notify.
			if (null != m_OnHeroSuiteChanged) m_OnHeroSuiteChanged();
        }

        /// <summary>
        /// UI加载成功后的回调
        /// </summary>
        /// <param name="para"></param>
        /// <param name="go"></param>
        protected void _OnUITipLoaded(System.Object para, GameObject go)
        {
			// para is the EquipSuiteTip that DisplayAttrAddonTips passed to ReqLoadUI; a loaded
			// object without UIEquipSuiteTips gets nothing.
			UIEquipSuiteTips suiteTips = go.GetComponent<UIEquipSuiteTips>();
            if (null != suiteTips)
            {
				suiteTips.UpdateTipInfo(para as EquipSuiteTip);
            }
        }

		private void OnResActiveStrengthenSuite(CSMsgResult result, net.CSPKG msg)
		{
			if (result != CSMsgResult.NoError || null == msg)
			{
				return;
			}

			net.CSResActiveStrengthenSuite resData = msg.stBody.stCSResActiveStrengthenSuite;
			if (null == resData || null == resData.stStengthenSuiteInfo)
			{
				return;
			}

			// A non-zero return code is treated as a game text ID and shown to the player. The
			// cached list is not changed and m_OnActiveSuite is not raised.
			if (resData.iRetCode != 0)
			{
				IGameTextManager iText = (IGameTextManager)GameKernel.Get(EServiceType.GameTextManager);
				if (null == iText)
				{
					return;
				}

				iText.ShowGameText((ENMGameTextID)resData.iRetCode);

				return;
			}
			
			StrengthenSuiteData cacheData = null;
			// An entry with the same strengthen ID means a re-activation. No match means a new
			// suite, which takes the other branch.
			for (int i=0; i<m_StrengthenSuiteList.Count;i++)
			{
				StrengthenSuiteData item = m_StrengthenSuiteList[i];
				if (item.iStrengthenSuiteID == resData.stStengthenSuiteInfo.iStrengthenSuiteID)
				{
					cacheData = item;
					break;
				}
			}
			ClientEquipSuiteStrengthen equipSuiteStrengthen = null;
			//未找到，则新建一个ItemData
			if (cacheData == null)
			{
				// A new entry takes its remaining seconds, fight value and ID from the response
				// and is stamped with the current server second.
				StrengthenSuiteData data = new StrengthenSuiteData();
				data.iLeftSec = resData.stStengthenSuiteInfo.iLeftSec;
				data.iSeriverTime = (int)Singleton<NetworkSys>.Instance.GetServerSecond(eYlmConnectorType.GameSvr);
				data.iStrengthenSuiteID = resData.stStengthenSuiteInfo.iStrengthenSuiteID;
				data.iFightValue = resData.stStengthenSuiteInfo.iFightValue;

				StrengthenSuiteData cacheEffectiveData = null;
				equipSuiteStrengthen = GetEquipSuiteStrengthenData(data.iStrengthenSuiteID);
				if(equipSuiteStrengthen != null)
				{
					// A new ID replaces an existing entry of the same strengthen Type. If several
					// entries match, only the last one in the list is removed. Entries whose
					// config is missing are logged and stay in the list.
					foreach(StrengthenSuiteData item in m_StrengthenSuiteList)
					{
						ClientEquipSuiteStrengthen tempData = GetEquipSuiteStrengthenData(item.iStrengthenSuiteID);
						if(tempData != null)
						{
							if(tempData.Type == equipSuiteStrengthen.Type)
							{
								cacheEffectiveData = item;
							}
						}
						else
						{
							Debug.Error("找不到套装强化配置:" + item.iStrengthenSuiteID);
						}
					}
					if(cacheEffectiveData != null)
						m_StrengthenSuiteList.Remove(cacheEffectiveData);
				}
				// The new entry is appended even when its own config is missing; in that case no
				// older entry is removed.
				m_StrengthenSuiteList.Add(data);
			}
			else
			{
				// A re-activation refreshes the remaining time and the server-time stamp;
				// iFightValue keeps its earlier value.
				cacheData.iLeftSec = resData.stStengthenSuiteInfo.iLeftSec;
				cacheData.iSeriverTime = (int)Singleton<NetworkSys>.Instance.GetServerSecond(eYlmConnectorType.GameSvr);
				cacheData.iStrengthenSuiteID = resData.stStengthenSuiteInfo.iStrengthenSuiteID;
			} 

			//强化成功后提示
			if (equipSuiteStrengthen == null)
			{
				equipSuiteStrengthen = GetEquipSuiteStrengthenData(resData.stStengthenSuiteInfo.iStrengthenSuiteID);
			}
			if (equipSuiteStrengthen != null)
			{
				BinStringTable table = GetEquitSuiteStrengthenBinStringTable();
				if (table != null)
				{
					// cacheData is still null only on the new-entry path, so it selects the
					// first-activation text; an existing entry gets the re-activation text.
					if (cacheData == null)//表示第一次激活
					{
						Singleton<GameTextManager>.Instance.ShowGameText(ENMGameTextID.GTD_EQUIPMENTSUITESYS_TIP, table.GetStringByID(equipSuiteStrengthen.Name));
					}
					else//表示重新激活
					{
						Singleton<GameTextManager>.Instance.ShowGameText(ENMGameTextID.GTD_EQUIPMENTSUITESYS_TIP_1, table.GetStringByID(equipSuiteStrengthen.Name));
					}

				}
			}

			// The event carries the values straight from the response, whether the entry was new
			// or refreshed.
			if(m_OnActiveSuite != null)
				m_OnActiveSuite(resData.stStengthenSuiteInfo.iStrengthenSuiteID, resData.stStengthenSuiteInfo.iLeftSec);
		}

		private void OnResStrengthenSuitePrice(CSMsgResult result, net.CSPKG msg)
		{
			if (result != CSMsgResult.NoError || null == msg)
			{
				return;
			}

			net.CSResActiveStrengthenPrice resData = msg.stBody.stCSResActiveStrengthenPrice;
			if (null == resData)
			{
				return;
			}

			// A later price for the same ID overwrites the earlier one, so the cache always holds
			// the newest answer.
			if (m_StrengthenPrice.ContainsKey(resData.iStrengthenSuiteID))
			{
				m_StrengthenPrice[resData.iStrengthenSuiteID] = resData.iPrice;
			}
			else
			{
				m_StrengthenPrice.Add(resData.iStrengthenSuiteID, resData.iPrice);
			}

			if(m_OnStrengthenSuitePrice != null)
				m_OnStrengthenSuitePrice(resData.iStrengthenSuiteID, resData.iPrice);
		}

		private void OnNotifyActiveStrengthenSuite(CSMsgResult result, net.CSPKG msg)
		{
			if (result != CSMsgResult.NoError || null == msg)
			{
				return;
			}

			// The list is cleared before the payload is checked, so a notify without entries
			// leaves it empty and raises no change event.
			m_StrengthenSuiteList.Clear();

			net.CSNotifyActiveStrengthenSuite notifyActive = msg.stBody.stCSNotifyActiveStrengthenSuite;
			if (null == notifyActive || null == notifyActive.astStengthenSuiteInfo)
			{
				return;
			}

			// Expiry warnings are shown before the list is rebuilt and come only from the first
			// notify this instance handles.
			ShowExpiredTips(notifyActive.astStengthenSuiteInfo, notifyActive.bNum);

			for (int i = 0; i < notifyActive.bNum;i++ )
			{
				net.StrengthenSuiteInfo info = notifyActive.astStengthenSuiteInfo[i];
				if (null != info)
				{
					StrengthenSuiteData data = new StrengthenSuiteData();
					data.iLeftSec = info.iLeftSec;
					// Each entry is stamped with the server second at receipt, alongside the
					// remaining seconds the server sent.
					data.iSeriverTime = (int)Singleton<NetworkSys>.Instance.GetServerSecond(eYlmConnectorType.GameSvr);
					data.iStrengthenSuiteID = info.iStrengthenSuiteID;
					data.iFightValue = info.iFightValue;

					m_StrengthenSuiteList.Add(data);
				}
			}
			if (m_OnStrengthenSuiteChanged != null)
			{
				m_OnStrengthenSuiteChanged();
			}
			
		}

		private void ShowExpiredTips(net.StrengthenSuiteInfo[] arr, int iNum)
		{
			if (!m_bExpiredTips)
			{
				return;
			}
			// The flag is cleared before the null and count checks, so even an empty first notify
			// uses up the one chance for warnings.
			m_bExpiredTips = false;

			if (null == arr || iNum <= 0)
			{
				return;
			}

			for (int i = 0; i < iNum; i++)
			{
				StrengthenSuiteInfo info = arr[i];
				//剩余时间少于1天，才提示
				if (info.iLeftSec > 0 && info.iLeftSec <= 3600 * 24)
				{
					// A warning is shown for suites with more than 0 and at most 86400 seconds
					// (3600 * 24) left. For example, 7200 seconds warns, while 90000 or an expired
					// 0 does not.
					ClientEquipSuiteStrengthen suitStrengthen = GetEquipSuiteStrengthenData(info.iStrengthenSuiteID);
					BinStringTable table = GetEquitSuiteStrengthenBinStringTable();
					if (null != suitStrengthen && null != table)
					{
						Singleton<GameTextManager>.Instance.ShowGameText(table.GetStringByID(suitStrengthen.Name) + "屬性即將到期", enmGameTextShowAreaType.ENM_POPUP_AREA, eGameTextColor.White);
					}
				}
			}
		}

		/// <summary>
		/// True when the next stone strengthen step needs a stone level no higher than the best
		/// stone suite the hero's socketed stones reach. Uses the same decision as
		/// GetStoneSuitReady.
		/// </summary>
		private bool IsStoneSuitReady()
		{
			ClientEquipSuiteStrengthen nextEquipSuiteStrengthen = null;
			StrengthenSuiteData strenthenSuitData = null;

			//获取套装强化列表信息
			List<StrengthenSuiteData> lstStrenthenSuit = GetStrengthenSuiteList();
			FindStrengthenSuit(lstStrenthenSuit, (byte)eStrengthenSuitType.Stone, out strenthenSuitData, out nextEquipSuiteStrengthen);

			// The hero's stone suite is derived from socketed stones; without a qualifying one,
			// nothing is ready.
			int heroStoneEquipSuiteId = GetHeroStoneEquipSuiteId();
			ClientStoneSuiteConf equipSuitCfg = null;
			if (heroStoneEquipSuiteId > 0)
			{
				equipSuitCfg = GetStoneSuitDefine(heroStoneEquipSuiteId);
				if (null == equipSuitCfg)
				{
					Debug.Error("找不到星套配置" + equipSuitCfg);
				}
			}

			if (null == equipSuitCfg)
			{
				return false;
			}

			// With no cached Stone entry, the candidate is the first Stone config in the table,
			// the start of the chain.
			if (null == strenthenSuitData)//副本中没有这个类型的套装
			{
				ClientEquipSuiteStrengthen firstStrengthenCfg = GetFirstEquipSuiteStrengthenDataByType((byte)eStrengthenSuitType.Stone);
				if (null == firstStrengthenCfg)
				{
					return false;
				}

				//根据ID找星套数据
				ClientStoneSuiteConf suitCfg = GetStoneSuitDefine(firstStrengthenCfg.Value);
				if (null == suitCfg)
				{
					return false;
				}

				// Stone steps have no equipment-level check. Only the candidate's StoneLevel is
				// compared with the level the hero's stone suite reaches.
				if (suitCfg.StoneLevel <= equipSuitCfg.StoneLevel)
				{
					return true;
				}
			}
			else
			{
				if (strenthenSuitData.iStrengthenSuiteID <= 0)
				{
					return false;
				}

				//查找下一个强化配置
				ClientEquipSuiteStrengthen nextSuitCfg = FindNextStrengthenSuit(strenthenSuitData.iStrengthenSuiteID);
				// An expired entry restarts from the first Stone config, while a running one
				// advances to the next link of the chain.
				if (strenthenSuitData.LeftSec <= 0)
				{
					nextSuitCfg = GetFirstEquipSuiteStrengthenDataByType((byte)eStrengthenSuitType.Stone);
				}
				else
				{
					nextSuitCfg = FindNextStrengthenSuit(strenthenSuitData.iStrengthenSuiteID);
				}

				if (null == nextSuitCfg)
				{
					return false;
				}

				//判断符合英雄身上是否有这符石符合SuiteSubtype
				ClientStoneSuiteConf suitCfg = GetStoneSuitDefine(nextSuitCfg.Value);
				if (null != suitCfg && suitCfg.StoneLevel <= equipSuitCfg.StoneLevel)
				{
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// True when the candidate star step's Level is at most the hero's star suite EquipLevelSec
		/// times ten and its own suite's SuiteSubtype is no higher than the hero's. Uses the same
		/// decision as GetStarSuitReady.
		/// </summary>
		private bool IsStarSuitReady()
		{
			ClientEquipSuiteStrengthen nextEquipSuiteStrengthen = null;
			StrengthenSuiteData strenthenSuitData = null;

			//获取套装强化列表信息
			List<StrengthenSuiteData> lstStrenthenSuit = GetStrengthenSuiteList();
			FindStrengthenSuit(lstStrenthenSuit, (byte)eStrengthenSuitType.Star, out strenthenSuitData, out nextEquipSuiteStrengthen);

			// Without an active Star suite on the hero, no star strengthen step can be ready.
			int heroStarEquipSuiteId = GetHeroEquipSuiteId(eEquipSuiteType.Star);
            ClientEquipSuiteData equipSuitCfg = null;
			if (heroStarEquipSuiteId > 0)
			{
				equipSuitCfg = GetEquipSuiteData(heroStarEquipSuiteId);
				if (null == equipSuitCfg)
				{
					Debug.Error("找不到星套配置" + equipSuitCfg);
				}
			}

			if (null == equipSuitCfg)
			{
				return false;
			}

			if (null == strenthenSuitData)//副本中没有这个类型的套装
			{
				ClientEquipSuiteStrengthen firstStrengthenCfg = GetFirstEquipSuiteStrengthenDataByType((byte)eStrengthenSuitType.Star);
				// Level check example: a hero suite with EquipLevelSec 5 allows configs up to
				// Level 50, so a Level 60 config is refused.
				if (null == firstStrengthenCfg || firstStrengthenCfg.Level > (equipSuitCfg.EquipLevelSec * 10))
				{
					return false;
				}

				//根据ID找星套数据
				ClientEquipSuiteData suitCfg = GetEquipSuiteData(firstStrengthenCfg.Value);
				if (null == suitCfg)
				{
					return false;
				}

				// Example: a candidate SuiteSubtype of 3 against the hero's 4 is ready, while 5
				// against 4 is not.
				if (suitCfg.SuiteSubtype <= equipSuitCfg.SuiteSubtype)
				{
					return true;
				}
			}
			else
			{
			 	if (strenthenSuitData.iStrengthenSuiteID <= 0)
			 	{
					return false;
			 	}

				//查找下一个强化配置
				ClientEquipSuiteStrengthen nextSuitCfg = null;
				if (strenthenSuitData.LeftSec <= 0)
				{
					// For an expired star upgrade, the first star config is used, which restarts
					// the chain.
					nextSuitCfg = GetFirstEquipSuiteStrengthenDataByType((byte)eStrengthenSuitType.Star);
				}
				else
				{
					nextSuitCfg = FindNextStrengthenSuit(strenthenSuitData.iStrengthenSuiteID);
				}

				// The same level bound applies to the next link and to a restarted chain. Reaching
				// the end of the chain, where no next record exists, also gives false.
				if (null == nextSuitCfg || nextSuitCfg.Level > (equipSuitCfg.EquipLevelSec * 10))
				{
					return false;
				}
			 	
				//根据ID找星套数据
				ClientEquipSuiteData suitCfg = GetEquipSuiteData(nextSuitCfg.Value);
				if (null != suitCfg && suitCfg.SuiteSubtype <= equipSuitCfg.SuiteSubtype)
				{
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Color variant of the readiness check. It adds Prefix to the comparison and has a special
		/// rule for one pair of SuiteSubtype values. Uses the same decision as GetQualitySuitReady.
		/// </summary>
		private bool IsQualitySuitReady()
		{
			ClientEquipSuiteStrengthen nextEquipSuiteStrengthen = null;
			StrengthenSuiteData strenthenSuitData = null;

			//获取套装强化列表信息
			List<StrengthenSuiteData> lstStrenthenSuit = GetStrengthenSuiteList();
			FindStrengthenSuit(lstStrenthenSuit, (byte)eStrengthenSuitType.Color, out strenthenSuitData, out nextEquipSuiteStrengthen);

			int iHeroColorSuitID = GetHeroEquipSuiteId(eEquipSuiteType.Color);
			ClientEquipSuiteData equipSuitCfg = null;
			if (iHeroColorSuitID > 0)
			{
				equipSuitCfg = GetEquipSuiteData(iHeroColorSuitID);
				if (null == equipSuitCfg)
				{
					Debug.Error("找不到星套配置" + equipSuitCfg);
				}
			}

			if (null == equipSuitCfg)
			{
				return false;
			}

			if (null == strenthenSuitData)//副本中没有这个类型的套装
			{
				ClientEquipSuiteStrengthen firstStrengthenCfg = GetFirstEquipSuiteStrengthenDataByType((byte)eStrengthenSuitType.Color);
				if (null == firstStrengthenCfg || firstStrengthenCfg.Level > (equipSuitCfg.EquipLevelSec * 10))
				{
					return false;
				}

				//根据ID找星套数据
				ClientEquipSuiteData suitCfg = GetEquipSuiteData(firstStrengthenCfg.Value);
				if (null == suitCfg)
				{
					return false;
				}

                // When the two SuiteSubtype values add up to 11, the comparison is handed to
                // EquipmentSys.CompareEquipColorAndQuality, and a result of 0 or less means ready.
                // Otherwise both SuiteSubtype and Prefix must be no higher than the hero's. For
                // example, candidate 4/2 against hero 5/1 adds up to 9 and fails on Prefix.
                if (suitCfg.SuiteSubtype + equipSuitCfg.SuiteSubtype == 11)
                {
                    return Singleton<EquipmentSys>.Instance.CompareEquipColorAndQuality(suitCfg.SuiteSubtype, 
                        suitCfg.Prefix, equipSuitCfg.SuiteSubtype, equipSuitCfg.Prefix) <= 0;
                }
                else
                {
                    if (suitCfg.SuiteSubtype <= equipSuitCfg.SuiteSubtype && suitCfg.Prefix <= equipSuitCfg.Prefix)
                    {
                        return true;
                    }

                }
			}
			else
			{
				if (strenthenSuitData.iStrengthenSuiteID <= 0)
				{
					return false;
				}

				//查找下一个强化配置
				ClientEquipSuiteStrengthen nextSuitCfg = null;
				if (strenthenSuitData.LeftSec <= 0)
				{
					nextSuitCfg = GetFirstEquipSuiteStrengthenDataByType((byte)eStrengthenSuitType.Color);
				}
				else
				{
					nextSuitCfg = FindNextStrengthenSuit(strenthenSuitData.iStrengthenSuiteID);
				}
				
				if (null == nextSuitCfg || nextSuitCfg.Level > (equipSuitCfg.EquipLevelSec * 10))
				{
					return false;
				}

				ClientEquipSuiteData suitCfg = GetEquipSuiteData(nextSuitCfg.Value);
                if (null != suitCfg)
                {
                    // Same two-way comparison as the first-config branch, applied to the next link
                    // or the restarted chain.
                    if (suitCfg.SuiteSubtype + equipSuitCfg.SuiteSubtype == 11)
                    {
                        return Singleton<EquipmentSys>.Instance.CompareEquipColorAndQuality(suitCfg.SuiteSubtype, 
                            suitCfg.Prefix, equipSuitCfg.SuiteSubtype, equipSuitCfg.Prefix) <= 0;
                    }
                    else
                    {
                        if (suitCfg.SuiteSubtype <= equipSuitCfg.SuiteSubtype && suitCfg.Prefix <= equipSuitCfg.Prefix)
                        {
                            return true;
                        }
                    }
                }
			}

			return false;
		}

        /// <summary>
        /// Same decision as IsStoneSuitReady, returning the candidate config's StrengthenID instead
        /// of true and 0 instead of false.
        /// </summary>
        private int GetStoneSuitReady()
        {
            ClientEquipSuiteStrengthen nextEquipSuiteStrengthen = null;
            StrengthenSuiteData strenthenSuitData = null;

            //获取套装强化列表信息
            List<StrengthenSuiteData> lstStrenthenSuit = GetStrengthenSuiteList();
            FindStrengthenSuit(lstStrenthenSuit, (byte)eStrengthenSuitType.Stone, out strenthenSuitData, out nextEquipSuiteStrengthen);

            int heroStoneEquipSuiteId = GetHeroStoneEquipSuiteId();
            ClientStoneSuiteConf equipSuitCfg = null;
            if (heroStoneEquipSuiteId > 0)
            {
                equipSuitCfg = GetStoneSuitDefine(heroStoneEquipSuiteId);
                if (null == equipSuitCfg)
                {
                    Debug.Error("找不到星套配置" + equipSuitCfg);
                }
            }

            if (null == equipSuitCfg)
            {
                return 0;
            }

            if (null == strenthenSuitData)//副本中没有这个类型的套装
            {
                ClientEquipSuiteStrengthen firstStrengthenCfg = GetFirstEquipSuiteStrengthenDataByType((byte)eStrengthenSuitType.Stone);
                if (null == firstStrengthenCfg)
                {
                    return 0;
                }

                //根据ID找星套数据
                ClientStoneSuiteConf suitCfg = GetStoneSuitDefine(firstStrengthenCfg.Value);
                if (null == suitCfg)
                {
                    return 0;
                }

                if (suitCfg.StoneLevel <= equipSuitCfg.StoneLevel)
                {
                    // The first config's StrengthenID is returned, because the hero has no Stone
                    // entry yet and the chain starts here.
                    return firstStrengthenCfg.StrengthenID;
                }
            }
            else
            {
                if (strenthenSuitData.iStrengthenSuiteID <= 0)
                {
                    return 0;
                }

                //查找下一个强化配置
                ClientEquipSuiteStrengthen nextSuitCfg = FindNextStrengthenSuit(strenthenSuitData.iStrengthenSuiteID);
                if (strenthenSuitData.LeftSec <= 0)
                {
                    nextSuitCfg = GetFirstEquipSuiteStrengthenDataByType((byte)eStrengthenSuitType.Stone);
                }
                else
                {
                    nextSuitCfg = FindNextStrengthenSuit(strenthenSuitData.iStrengthenSuiteID);
                }

                if (null == nextSuitCfg)
                {
                    return 0;
                }

                //判断符合英雄身上是否有这符石符合SuiteSubtype
                ClientStoneSuiteConf suitCfg = GetStoneSuitDefine(nextSuitCfg.Value);
                if (null != suitCfg && suitCfg.StoneLevel <= equipSuitCfg.StoneLevel)
                {                    
                    return nextSuitCfg.StrengthenID;
                }
            }

            return 0;
        }

        /// <summary>
        /// Same decision as IsStarSuitReady, returning the candidate's StrengthenID or 0;
        /// ReqActiveStrengthenSuite can then be given this ID.
        /// </summary>
        private int GetStarSuitReady()
        {
            ClientEquipSuiteStrengthen nextEquipSuiteStrengthen = null;
            StrengthenSuiteData strenthenSuitData = null;

            //获取套装强化列表信息
            List<StrengthenSuiteData> lstStrenthenSuit = GetStrengthenSuiteList();
            FindStrengthenSuit(lstStrenthenSuit, (byte)eStrengthenSuitType.Star, out strenthenSuitData, out nextEquipSuiteStrengthen);

            int heroStarEquipSuiteId = GetHeroEquipSuiteId(eEquipSuiteType.Star);
            ClientEquipSuiteData equipSuitCfg = null;
            if (heroStarEquipSuiteId > 0)
            {
                equipSuitCfg = GetEquipSuiteData(heroStarEquipSuiteId);
                if (null == equipSuitCfg)
                {
                    Debug.Error("找不到星套配置" + equipSuitCfg);
                }
            }

            if (null == equipSuitCfg)
            {
                return 0;
            }

            if (null == strenthenSuitData)//副本中没有这个类型的套装
            {
                ClientEquipSuiteStrengthen firstStrengthenCfg = GetFirstEquipSuiteStrengthenDataByType((byte)eStrengthenSuitType.Star);
                if (null == firstStrengthenCfg || firstStrengthenCfg.Level > (equipSuitCfg.EquipLevelSec * 10))
                {
                    return 0;
                }

                //根据ID找星套数据
                ClientEquipSuiteData suitCfg = GetEquipSuiteData(firstStrengthenCfg.Value);
                if (null == suitCfg)
                {
                    return 0;
                }

                if (suitCfg.SuiteSubtype <= equipSuitCfg.SuiteSubtype)
                {
                    // The first Star config is offered while no star entry is held; its Level and
                    // SuiteSubtype have already passed the hero checks.
                    return firstStrengthenCfg.StrengthenID;
                }
            }
            else
            {
                if (strenthenSuitData.iStrengthenSuiteID <= 0)
                {
                    return 0;
                }

                //查找下一个强化配置
                ClientEquipSuiteStrengthen nextSuitCfg = null;
                if (strenthenSuitData.LeftSec <= 0)
                {
                    nextSuitCfg = GetFirstEquipSuiteStrengthenDataByType((byte)eStrengthenSuitType.Star);
                }
                else
                {
                    nextSuitCfg = FindNextStrengthenSuit(strenthenSuitData.iStrengthenSuiteID);
                }

                if (null == nextSuitCfg || nextSuitCfg.Level > (equipSuitCfg.EquipLevelSec * 10))
                {
                    return 0;
                }

                //根据ID找星套数据
                ClientEquipSuiteData suitCfg = GetEquipSuiteData(nextSuitCfg.Value);
                if (null != suitCfg && suitCfg.SuiteSubtype <= equipSuitCfg.SuiteSubtype)
                {                    
                    return nextSuitCfg.StrengthenID;
                }
            }

            return 0;
        }

        /// <summary>
        /// Same decision as IsQualitySuitReady, including the sum-of-11 delegation, returning the
        /// candidate's StrengthenID or 0.
        /// </summary>
        private int GetQualitySuitReady()
        {
            ClientEquipSuiteStrengthen nextEquipSuiteStrengthen = null;
            StrengthenSuiteData strenthenSuitData = null;

            //获取套装强化列表信息
            List<StrengthenSuiteData> lstStrenthenSuit = GetStrengthenSuiteList();
            FindStrengthenSuit(lstStrenthenSuit, (byte)eStrengthenSuitType.Color, out strenthenSuitData, out nextEquipSuiteStrengthen);

            int iHeroColorSuitID = GetHeroEquipSuiteId(eEquipSuiteType.Color);
            ClientEquipSuiteData equipSuitCfg = null;
            if (iHeroColorSuitID > 0)
            {
                equipSuitCfg = GetEquipSuiteData(iHeroColorSuitID);
                if (null == equipSuitCfg)
                {
                    Debug.Error("找不到星套配置" + equipSuitCfg);
                }
            }

            if (null == equipSuitCfg)
            {
                return 0;
            }

            if (null == strenthenSuitData)//副本中没有这个类型的套装
            {
                ClientEquipSuiteStrengthen firstStrengthenCfg = GetFirstEquipSuiteStrengthenDataByType((byte)eStrengthenSuitType.Color);
                if (null == firstStrengthenCfg || firstStrengthenCfg.Level > (equipSuitCfg.EquipLevelSec * 10))
                {
                    return 0;
                }

                //根据ID找星套数据
                ClientEquipSuiteData suitCfg = GetEquipSuiteData(firstStrengthenCfg.Value);
                if (null == suitCfg)
                {
                    return 0;
                }

                if (suitCfg.SuiteSubtype + equipSuitCfg.SuiteSubtype == 11)
                {
                    if (Singleton<EquipmentSys>.Instance.CompareEquipColorAndQuality(suitCfg.SuiteSubtype, suitCfg.Prefix,
                        equipSuitCfg.SuiteSubtype, equipSuitCfg.Prefix) <= 0)
                    {
                        // The comparer returns 0 or less when the candidate's colour and quality
                        // do not exceed the hero's suite, so the first Color config is offered.
                        return firstStrengthenCfg.StrengthenID;
                    }
                }
                else
                {
                    if (suitCfg.SuiteSubtype <= equipSuitCfg.SuiteSubtype && suitCfg.Prefix <= equipSuitCfg.Prefix)
                    {
                        return firstStrengthenCfg.StrengthenID;
                    }
                }
            }
            else
            {
                if (strenthenSuitData.iStrengthenSuiteID <= 0)
                {
                    return 0;
                }

                //查找下一个强化配置
                ClientEquipSuiteStrengthen nextSuitCfg = null;
                if (strenthenSuitData.LeftSec <= 0)
                {
                    nextSuitCfg = GetFirstEquipSuiteStrengthenDataByType((byte)eStrengthenSuitType.Color);
                }
                else
                {
                    nextSuitCfg = FindNextStrengthenSuit(strenthenSuitData.iStrengthenSuiteID);
                }

                if (null == nextSuitCfg || nextSuitCfg.Level > (equipSuitCfg.EquipLevelSec * 10))
                {
                    return 0;
                }

                ClientEquipSuiteData suitCfg = GetEquipSuiteData(nextSuitCfg.Value);
                if (null != suitCfg)
                {
                    if (suitCfg.SuiteSubtype + equipSuitCfg.SuiteSubtype == 11)
                    {
                        if (Singleton<EquipmentSys>.Instance.CompareEquipColorAndQuality(suitCfg.SuiteSubtype, suitCfg.Prefix,
                            equipSuitCfg.SuiteSubtype, equipSuitCfg.Prefix) <= 0)
                        {
                            return nextSuitCfg.StrengthenID;
                        }
                    }
                    else
                    {
                        if (suitCfg.SuiteSubtype <= equipSuitCfg.SuiteSubtype && suitCfg.Prefix <= equipSuitCfg.Prefix)
                        {
                            return nextSuitCfg.StrengthenID;
                        }
                    }
                }
            }

            return 0;
        }

        /// <summary>
        /// 查找类型为SuitType的套装强化数据
        /// </summary>
        /// <param name="bySuitType"></param>
        private bool FindStrengthenSuit(List<StrengthenSuiteData> lst, byte bySuitType, out StrengthenSuiteData data, out ClientEquipSuiteStrengthen cfg)
        {
            // Returns the first list entry whose config Type matches, together with that config.
            // Entries without a config are logged and skipped; the readiness methods here read
            // only the data output.
            data = null;
            cfg = null;
            if (null == lst)
            {
                return false;
            }

            for (int i = 0; i < lst.Count; i++)
            {
                StrengthenSuiteData item = lst[i];
                if (null != item)
                {
                    ClientEquipSuiteStrengthen suitCfg = GetEquipSuiteStrengthenData(item.iStrengthenSuiteID);
                    if (null == suitCfg)
                    {
                        Debug.Error("找不到套装配置数据：" + item.iStrengthenSuiteID);
                        continue;
                    }

                    if (suitCfg.Type == bySuitType)
                    {
                        data = item;
                        cfg = suitCfg;
                        return true;
                    }
                }
            }

            return false;
        }

		/// <summary>
		/// 根据属性ID,获取属性值，及其显示字符串
		/// </summary>
		/// <returns>The equip suite attr value by type.</returns>
		/// <param name="attrId">Attr identifier.</param>
		/// <param name="attrValue">Attr value.</param>
		private void GetEquipSuiteAttrValueStr(int attrId, long attrValue, out string attrParam)
		{
			attrParam = string.Empty;
			// Percent attributes are stored in hundredths. For example, 1250 shows as 12.5%, while
			// a non-percent value of 1250 shows as 1250.
			if (BuffDataMgr.IsPercentValue(attrId))
			{
				attrParam = (attrValue / (float)100).ToString() + "%";
			}
			else
			{
				attrParam = attrValue.ToString();
			}
		}
        #endregion

        #region  纯橙星
        /// <summary>
        /// Suites that are not orange are returned as they are. For an orange suite, the prefix is
        /// converted through EquipmentSys.ConverQuality and the table is searched for a purple
        /// suite with the same SuiteType, EquipNum and EquipLevelSec and that prefix. The orange
        /// input is returned when nothing matches.
        /// </summary>
        public ClientEquipSuiteData MapOrangeSuiteToPurple(ClientEquipSuiteData orangeSuiteData)
        {
            if (null == orangeSuiteData)
            {
                return null;
            }

            if (orangeSuiteData.SuiteSubtype != (byte)eEquipSuiteColorType.enESCT_ORANGE_SUIT)
            {
                return orangeSuiteData;
            }

            ClientEquipSuiteData purpleSuit = orangeSuiteData;
            int purpleSuitType = (int)eEquipSuiteColorType.enESCT_PURPLE_SUIT;
            int purplePrefix = Singleton<EquipmentSys>.Instance.ConverQuality(orangeSuiteData.SuiteSubtype, orangeSuiteData.Prefix);

            List<uint> lstKeys = m_DataCenter.GetTableKeys<ClientEquipSuiteData>(true);
            for (int i = 0; i < lstKeys.Count; i++)
            {
                ClientEquipSuiteData suiteData = m_DataCenter.GetTableData<ClientEquipSuiteData>(lstKeys[i]) as ClientEquipSuiteData;
                if (suiteData.SuiteType == orangeSuiteData.SuiteType && suiteData.SuiteSubtype == purpleSuitType && suiteData.Prefix == purplePrefix
                    && suiteData.EquipNum == orangeSuiteData.EquipNum && suiteData.EquipLevelSec == orangeSuiteData.EquipLevelSec)
                {
                    purpleSuit = suiteData;
                    break;
                }
            }

            return purpleSuit;
        }
        #endregion

        /// <summary>
        /// Colour codes cast to byte for the tip nodes and defense node; DisplayAttrAddonTips uses
        /// Grey for next-suite text, Blue for current text, and Green and Gold for the default
        /// defense node.
        /// </summary>
        private enum eTipTextColor
        {
            White = 0,
            Blue = 1,
            Green = 2,
            Purple = 3,
            Gold = 4,
            Grey = 5,//灰
        }

        /// <summary>
        /// Values of ClientEquipSuiteStrengthen.Type. The public byte-typed readiness methods cast
        /// through this enum, so 1, 2 and 3 are the inputs that give a result.
        /// </summary>
        private enum eStrengthenSuitType
        {
            Star = 1,
            Color = 2,
            Stone = 3,
        }
    }
}
