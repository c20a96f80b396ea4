/*
 * Keeps the client's record of which countries are allied with which, keyed by country ID, and
 * keeps it current from game-server messages. Initialize registers three handlers with the network
 * singleton and UnInitialize removes the same three, so the two are meant to be called as a pair.
 * Whole ally lists are loaded through AddCountryAllies, while ally-change notifications edit both
 * sides of a pair through AddAlly and RemoveAlly and then fire AllyChangeCallBack. Requests to
 * form, answer or dismiss an alliance go out as packets, and server replies and invitations are
 * shown to the player as message boxes.
 */
using System.Collections.Generic;
using CyteTia.Framework;

namespace CyteTia
{
	using net;

	/// <summary>
	/// 国家间关系，管理国家的联盟
	/// </summary>
	public class CountryRelation
	{
		/// <summary>
		/// 联盟变更广播
		/// </summary>
		public event NoParaDelegate AllyChangeCallBack;
		/// <summary>
		/// 所有国家的同盟关系
		/// </summary>
		private Dictionary<int, List<AllyInfo>> m_AllCountryAllyInfo = new Dictionary<int, List<AllyInfo>>();

		/// <summary>
		/// 初始化
		/// </summary>
		public void Initialize()
		{
			// Each handler is bound to the GameSvr connector; UnInitialize must pass the same
			// command ID, method and connector for each one to take it off again.
			NetworkSys networkSys = Singleton<NetworkSys>.Instance;
			networkSys.RegisterMsgHandler((uint)EnmCmdID.CS_COUNTRY_RES_FORM_ALLY, OnFromAllianceResponse, eYlmConnectorType.GameSvr);
			networkSys.RegisterMsgHandler((uint)EnmCmdID.CS_COUNTRY_NOTIFY_FORM_ALLY_INVITATION, OnFormAllianceInvitationResponse, eYlmConnectorType.GameSvr);
			networkSys.RegisterMsgHandler((uint)EnmCmdID.CS_COUNTRY_NOTIFY_ALLY_CHANGE, OnNotifyCountryAllyChange, eYlmConnectorType.GameSvr);
		}

		/// <summary>
		/// 卸载
		/// </summary>
		public void UnInitialize()
		{
			NetworkSys NetworkMsgHandlerMgr = Singleton<NetworkSys>.Instance;
			NetworkMsgHandlerMgr.UnRegisterMsgHandler((uint)EnmCmdID.CS_COUNTRY_RES_FORM_ALLY, OnFromAllianceResponse, eYlmConnectorType.GameSvr);
			NetworkMsgHandlerMgr.UnRegisterMsgHandler((uint)EnmCmdID.CS_COUNTRY_NOTIFY_FORM_ALLY_INVITATION, OnFormAllianceInvitationResponse, eYlmConnectorType.GameSvr);
			NetworkMsgHandlerMgr.UnRegisterMsgHandler((uint)EnmCmdID.CS_COUNTRY_NOTIFY_ALLY_CHANGE, OnNotifyCountryAllyChange, eYlmConnectorType.GameSvr);
		}


		/// <summary>
		/// 设置国家的联盟数据
		/// </summary>
		/// <param name="enmCountryID">设置联盟的国家</param>
		/// <param name="kCountryAllies">联盟数据</param>
		public void AddCountryAllies(ENMCountryID enmCountryID, CountryAllies kCountryAllies)
		{
			// A null or empty payload returns at once, so any list already stored for this country
			// is kept as it was.
			if (kCountryAllies == null || kCountryAllies.bAllyNum == 0)
				return;
			// The old entry is removed first because Dictionary.Add throws when the key already
			// exists.
			m_AllCountryAllyInfo.Remove((int)enmCountryID);
			List<AllyInfo> list = new List<AllyInfo>();
			// Only the first bAllyNum entries of astAllyList are read, whatever the array's
			// length.
			for (int i = 0; i < kCountryAllies.bAllyNum; ++i)
			{
				AllyInfo kTmpAllyInfo = new AllyInfo();
				kTmpAllyInfo.m_AllyCountryId = (ENMCountryID)kCountryAllies.astAllyList[i].bCountryID;
				kTmpAllyInfo.m_AllyState = kCountryAllies.astAllyList[i].bAllyState;
				kTmpAllyInfo.m_AllyEstablishTime = kCountryAllies.astAllyList[i].dwAllyEstablishTime;
				list.Add(kTmpAllyInfo);
			}
			m_AllCountryAllyInfo.Add((int)enmCountryID, list);
		}
		/// <summary>
		/// 获取国家的联盟数据
		/// </summary>
		/// <param name="enmCountryID"></param>
		/// <returns></returns>
		public List<AllyInfo> GetCountryAllies(ENMCountryID enmCountryID)
		{
			List<AllyInfo> kTmpAllyInfo = null;
			// Returns the stored list itself rather than a copy. AddAlly and RemoveAlly depend on
			// this to edit the dictionary's data in place. A country with no entry gives null.
			m_AllCountryAllyInfo.TryGetValue((int)enmCountryID, out kTmpAllyInfo);
			return kTmpAllyInfo;
		}

		#region 外部接口
		/// <summary>
		/// 国家间的关系类型
		/// </summary>
		/// <param name="sCid"></param>
		/// <param name="tCid"></param>
		/// <returns></returns>
		public eCountryRelationType GetCountryRelation(ENMCountryID sCid, ENMCountryID tCid)
		{
			// The self check comes first, so a country compared with itself is never reported as
			// Ally or Enemy. Any country not in the source's ally list counts as Enemy.
			if(sCid == tCid)
			{
				return eCountryRelationType.Self;

			}
			else if(IsAlliance(sCid, tCid))
			{
				return eCountryRelationType.Ally;

			}
			else
			{
				return eCountryRelationType.Enemy;
			}
		}

		/// <summary>
		/// 两个国家是否为联盟关系
		/// </summary>
		public bool IsAlliance( ENMCountryID sCountryID, ENMCountryID tCountryID, bool bIncludeSelfCountry =false )
		{
			// With the flag false, the same-country case does not return here. It falls through to
			// the normal list search.
			if(sCountryID == tCountryID)
			{
				if(bIncludeSelfCountry)
				{
					return true;
				}
			}
			
			// Only the source country's list is searched. The answer therefore depends on that
			// list, not on the target's.
			List<AllyInfo> allies = GetCountryAllies(sCountryID);
			if(allies != null && allies.Count > 0 )
			{
				
				for(int i = 0; i < allies.Count; ++i)
				{
					if(tCountryID == allies[i].m_AllyCountryId)
					{
						return true;
					}
				}
			}

			return false;
		}

		/// <summary>
		/// 联盟国家相关的
		/// </summary>
		/// <param name="allies"></param>
		/// <returns></returns>
		public string GetAllianceNamesForVertical(CountryAllies allies)
		{
			// Builds one name per line. For example, two allies A and B give "A\nB", with no
			// trailing newline, and no allies give an empty string.
			string names = string.Empty;
			if(allies != null && allies.bAllyNum > 0)
			{
				for(int i = 0; i < allies.bAllyNum; ++i)
				{
					// The separator goes before every name except the first.
					if(i > 0)
					{
						names += "\n";
					}
					CountryAlly ally = allies.astAllyList[i];
					names += CountrySys.GetCountryFirstNameByID((ENMCountryID)ally.bCountryID);
				}
			}
			return names;
		}

		#endregion


		#region 内部成员函数
		/// <summary>
		/// 添加结盟
		/// </summary>
		/// <param name="countryId"></param>
		/// <param name="targetCountryId"></param>
		/// <param name="allState"></param>
		private void AddAlly(ENMCountryID countryId, ENMCountryID targetCountryId, byte allState)
		{
			// Creates and stores an empty list on first use. Because the list is shared by
			// reference, the additions below are seen through the dictionary.
			List<AllyInfo> list = GetCountryAllies(countryId);
			if(list == null)
			{
				list = new List<AllyInfo>();
				m_AllCountryAllyInfo.Add((int)countryId, list);
			}
			// An existing entry for the target only has its state updated, so a country is never
			// listed twice. New entries get an establish time of 0.
			for(int i = 0; i < list.Count; ++i)
			{
				if(list[i].m_AllyCountryId == targetCountryId)
				{
					list[i].m_AllyState = allState;
					return;
				}
			}
			list.Add(new AllyInfo(targetCountryId,allState,0));
		}

		/// <summary>
		/// 移除结盟
		/// </summary>
		/// <param name="countryId"></param>
		/// <param name="targetCountryId"></param>
		private void RemoveAlly(ENMCountryID countryId, ENMCountryID targetCountryId)
		{
			List<AllyInfo> list = GetCountryAllies(countryId);
			if(list != null && list.Count > 0)
			{
				for(int i = 0; i < list.Count; ++i)
				{
					if(list[i].m_AllyCountryId == targetCountryId)
					{
						// Returning right after the removal means the loop never continues over
						// the shifted indices. Only the first matching entry is removed.
						list.Remove(list[i]);
						return;
					}
				}
			}
		}
		#endregion

		#region 对服务端发起结盟、解盟请求
		/// <summary>
		/// 向指定国家发起结盟申请
		/// </summary>
		public void RequestAlliance(string message, ENMCountryID tarCountryID)
		{
			// The target country ID is narrowed to a byte for the packet field. The letter text is
			// sent as UTF-8 bytes.
			CSPKG cspkg = ProtocolUtility.BuildCSMsg((uint)EnmCmdID.CS_COUNTRY_REQ_FORM_ALLY, 0);
			cspkg.stBody.stReqFormAlly.bCountryID = (byte)tarCountryID; 
			cspkg.stBody.stReqFormAlly.szAllyLetter = StringUtility.StringToUTF8Bytes(message);
			NetworkSys NetworkMsgHandlerMgr = Singleton<NetworkSys>.Instance;
			NetworkMsgHandlerMgr.SendCSMsg(ref cspkg, eYlmConnectorType.GameSvr, false, false, 0, 0, NetExceptionProcessType.NO_PROCESS);
		}

		/// <summary>
		/// 接收其他国家与本国的结盟确认
		/// </summary>
		public void AnswerAlliance(bool acception, ENMCountryID reqCountryID)
		{
			CSPKG cspkg = ProtocolUtility.BuildCSMsg((uint)EnmCmdID.CS_COUNTRY_REQ_FORM_ALLY_ANSWER, 0);
			cspkg.stBody.stReqFormAllyAnswer.bCountryID = (byte)reqCountryID;
			// Acceptance is encoded as 0 and refusal as 1.
			cspkg.stBody.stReqFormAllyAnswer.iAnswer = acception ? 0 : 1;
			NetworkSys NetworkMsgHandlerMgr = Singleton<NetworkSys>.Instance;
			NetworkMsgHandlerMgr.SendCSMsg(ref cspkg, eYlmConnectorType.GameSvr, false, false, 0, 0, NetExceptionProcessType.NO_PROCESS);
		}

		/// <summary>
		/// 请求与指定国家解盟
		/// </summary>
		/// <param name="countryID"></param>
		public void DismissAlliance(ENMCountryID countryID)
		{
			CSPKG cspkg = ProtocolUtility.BuildCSMsg((uint)EnmCmdID.CS_COUNTRY_REQ_DISMISS_ALLY, 0);
			cspkg.stBody.stReqDismissAlly.bCountryID = (byte)countryID;
			NetworkSys NetworkMsgHandlerMgr = Singleton<NetworkSys>.Instance;
			NetworkMsgHandlerMgr.SendCSMsg(ref cspkg, eYlmConnectorType.GameSvr, false, false, 0, 0, NetExceptionProcessType.NO_PROCESS);
		}
		#endregion

		#region 接收服务器端的协议
		/// <summary>
		/// 发起联盟确认应答
		/// </summary>
		private void OnFromAllianceResponse(CSMsgResult result, CSPKG msg)
		{
			// Failed results are dropped without showing anything to the player.
			if(result != CSMsgResult.NoError)
			{
				return;
			}
						
			// A result of 0 shows the fixed "request sent" text. A positive result is used
			// directly as a game-text ID for the error message. Negative results show no box.
			if (msg.stBody.stResFormAlly.iResult == 0)
			{
				MessageBoxUI box=new MessageBoxUI();
				box.notification=GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager).GetGameText(ENMGameTextID.TEXTID_COUNTRY_ALLY_SEND_REQUEST);
				box.msgboxType=ENMMessageBoxType.OK;
				box.OKpara=null;
				box.OKcallBack=new MessageboxCallBack(CloseMessageBox);


				((IUISys)GameKernel.Get (EServiceType.UISys)).NotifyMessage (box);
			}
			else if (msg.stBody.stResFormAlly.iResult > 0)
			{
				MessageBoxUI box=new MessageBoxUI();
				ENMGameTextID gametext = (ENMGameTextID)msg.stBody.stResFormAlly.iResult;

				box.notification=GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager).GetGameText(gametext);
				box.msgboxType=ENMMessageBoxType.OK;
				box.OKpara=null;
				box.OKcallBack=new MessageboxCallBack(CloseMessageBox);
				
				
				((IUISys)GameKernel.Get (EServiceType.UISys)).NotifyMessage (box);

			}

		}

		public void CloseMessageBox(object para)
		{



		}

		/// <summary>
		/// 服务端推送的他国结盟请求到达本国，申请不涉及本国时不推送
		/// </summary>
		private void OnFormAllianceInvitationResponse(CSMsgResult result, CSPKG msg)
		{
			if(result != CSMsgResult.NoError)
			{
				return;
			}

			// Both buttons call the same handler. They are told apart by the AllianceAnswerInfo
			// passed as their parameter: result is true for OK and false for Cancel, and both
			// carry the inviting country.
			MessageBoxUI box = new MessageBoxUI();
			box.msgboxType = ENMMessageBoxType.OK_CANCEL;
			AllianceAnswerInfo tmpAnswerInfo = new AllianceAnswerInfo();
			AllianceAnswerInfo tmpAnswerInfo2 = new AllianceAnswerInfo();
			tmpAnswerInfo.result = true;
			tmpAnswerInfo.tarCountryID = (ENMCountryID)msg.stBody.stNotifyFromAllyInvitaion.bCountryID;

			tmpAnswerInfo2.result = false;
			tmpAnswerInfo2.tarCountryID = (ENMCountryID)msg.stBody.stNotifyFromAllyInvitaion.bCountryID;


			box.OKpara = tmpAnswerInfo;
			box.Cancelpara = tmpAnswerInfo2;

			box.OKcallBack = new MessageboxCallBack(OnAnswerAllianceRequest);
			box.CancelCallBack = new MessageboxCallBack(OnAnswerAllianceRequest);
			// The prompt is the inviting country's name followed by the fixed request sentence.
			string counName = ActorUtility.GetCountryNameWithNoBracket((ENMCountryID)msg.stBody.stNotifyFromAllyInvitaion.bCountryID);
			counName += "請求與貴國結盟";
			box.notification = counName;
			((IUISys)GameKernel.Get (EServiceType.UISys)).NotifyMessage (box);
		}

		//结盟申请的响应
		public void OnAnswerAllianceRequest(object para)
		{
			// The parameter is cast without a check, so this method expects only the
			// AllianceAnswerInfo objects built for the invitation box.
			AllianceAnswerInfo answerInfo = (AllianceAnswerInfo)para;

			SceneActor hero = ((IActorManager)GameKernel.Get (EServiceType.ActorManager)).GetHero();
			if (hero != null)
			{
				CountryOfficial official = ((ICountrySys)GameKernel.Get (EServiceType.CountrySys)).GetCountryOfficial();
				if(official != null)
				{
					// An answer is sent only when a hero and a country official both exist and the
					// result is an acceptance. In every other case this method sends nothing.
					if(answerInfo.result)
					{
						AnswerAlliance(answerInfo.result, (ENMCountryID)answerInfo.tarCountryID);
					}

				}
			}
		}


		/// <summary>
		/// 联盟关系
		/// </summary>
		/// <param name="result"></param>
		/// <param name="msg"></param>
		private void OnNotifyCountryAllyChange(CSMsgResult result, CSPKG msg)
		{
			if (result != CSMsgResult.NoError || msg == null)
			{
				return;
			}
			CSNotifyAllyChange notify = msg.stBody.stNotifyAllyChange;
			ENMCountryID countryId = (ENMCountryID)notify.bSrcCountryID;
			ENMCountryID targetCountryId = (ENMCountryID)notify.bDestCountryID;
			//0:加入盟国 1：退出盟国 2：信息更新
			if (notify.bType == 0)
			{
				// Alliances are stored on both sides, so each country's list names the other. The
				// stored state is the notification type, which is 0 on this branch.
				AddAlly(countryId, targetCountryId, notify.bType);
				AddAlly(targetCountryId, countryId, notify.bType);
			}
			else if (notify.bType == 1)
			{
				// Removal is likewise done for both directions. Any other type value leaves the
				// stored data unchanged but still shows the box and fires the event.
				RemoveAlly(countryId, targetCountryId);
				RemoveAlly(targetCountryId, countryId);
			}

			// The OK button here is wired through MidOKCallBack to an empty handler.
			MessageBoxUI box=new MessageBoxUI();

			box.msgboxType=ENMMessageBoxType.OK;

			box.MidOKCallBack=new MessageboxCallBack(OnAllyChangeMessageBoxOK);

			string country=ActorUtility.GetCountryNameWithNoBracket(countryId);
			string targetCountry=ActorUtility.GetCountryNameWithNoBracket(targetCountryId);
			// Only types 0 and 1 set a notification text. For the update type the box is shown
			// without one.
			if (notify.bType == 0)
			{
				box.notification=country+"已與"+targetCountry+"結盟";

			}
			else if (notify.bType == 1)
			{
				box.notification=country+"已與"+targetCountry+"解盟";
			}


			((IUISys)GameKernel.Get (EServiceType.UISys)).NotifyMessage (box);
		

			// Listeners are told only after the stored lists are updated and the message box is
			// queued, so they read the new state.
			if (AllyChangeCallBack != null)
			{
				AllyChangeCallBack();
			}
		}
		public void OnAllyChangeMessageBoxOK(object para)
		{



		}

		#endregion
	}
}
