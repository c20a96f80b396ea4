/*
 * Decodes one member of a CSMsgBody at a time from a TdrReadBuf, covering war state and battle
 * info, war history, team invitations, membership and recruitment, monster notices and gathering
 * requests. Every method follows one pattern: it takes the CSMsgBody whose field it fills, creates
 * that field's object when the field is null, and then hands the buffer and the version cutoff to
 * that object's own unpack, whose error code it returns unchanged. The methods share no state with
 * each other; each reads and writes only its one field of obj, and all decoding of the field's
 * contents lives in the member type's unpack. Every method has the same static signature, so any
 * of them fits one delegate type, and being private they are callable only from inside CSMsgBody.
 */
namespace net
{
	public partial class CSMsgBody
	{
		/// <summary>
		/// Fills obj.stCSNotifyWarState from srcBuf. obj must not be null, because the first step
		/// reads one of its fields and a null obj would throw NullReferenceException there.
		/// </summary>
		static private TdrError.ErrorType unpack_stCSNotifyWarState(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			// The member object is built only on first use, so a CSMsgBody that never receives
			// this message kind never allocates one. On a later decode into the same obj, the
			// existing instance is kept and unpacked into again rather than replaced.
			if (null == obj.stCSNotifyWarState)
			{
				obj.stCSNotifyWarState = new CSNotifyWarState();
			}

			// srcBuf is passed by ref, so any change the nested unpack makes to the buffer
			// variable is also seen by this method's caller. cutVer is forwarded untouched, which
			// leaves it to the member type to decide which fields its version includes.
			iRet = obj.stCSNotifyWarState.unpack(ref srcBuf, cutVer);
			// On failure the field stays assigned to the instance just used, holding whatever the
			// nested unpack managed to set before it failed. Nothing here clears that field or
			// rolls obj back.
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			// Reaching this line means the nested unpack reported TDR_NO_ERROR, so that is the
			// code the caller receives.
			return iRet;
		}
		/// <summary>
		/// Same pattern for stCSReqCurBattleInfo. The decoded content of the request is defined
		/// entirely by CSReqCurBattleInfo.unpack, not here.
		/// </summary>
		static private TdrError.ErrorType unpack_stCSReqCurBattleInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			// Trace with two messages in a row on one obj: the first call sees null and constructs
			// a CSReqCurBattleInfo. The second call finds that instance and skips construction, so
			// both decodes land in the same object.
			if (null == obj.stCSReqCurBattleInfo)
			{
				obj.stCSReqCurBattleInfo = new CSReqCurBattleInfo();
			}

			iRet = obj.stCSReqCurBattleInfo.unpack(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			return iRet;
		}
		/// <summary>
		/// Response counterpart of the battle-info request above. The two methods write different
		/// fields, so decoding one leaves the other field as it was.
		/// </summary>
		static private TdrError.ErrorType unpack_stCSResCurBattleInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			// Only the field's reference is tested. An instance left over from an earlier message
			// is not reset here before being unpacked into again, so any clearing of old values
			// must come from CSResCurBattleInfo.unpack itself.
			if (null == obj.stCSResCurBattleInfo)
			{
				obj.stCSResCurBattleInfo = new CSResCurBattleInfo();
			}

			// The returned code is the method's only result. No byte count or new object comes
			// back; the decoded data is reachable only through obj.stCSResCurBattleInfo.
			iRet = obj.stCSResCurBattleInfo.unpack(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			return iRet;
		}
		/// <summary>
		/// Decodes into obj.stCSResWarCmd. The method neither reads nor checks any other field of
		/// obj, so the caller must already have decided that this is the member to fill.
		/// </summary>
		static private TdrError.ErrorType unpack_stCSResWarCmd(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSResWarCmd)
			{
				obj.stCSResWarCmd = new CSResWarCmd();
			}

			iRet = obj.stCSResWarCmd.unpack(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			return iRet;
		}
		/// <summary>
		/// The progress request and its response (next method) are separate fields. A body can
		/// therefore hold both instances at once after both kinds have been decoded into it.
		/// </summary>
		static private TdrError.ErrorType unpack_stCSReqWarProgressInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSReqWarProgressInfo)
			{
				obj.stCSReqWarProgressInfo = new CSReqWarProgressInfo();
			}

			iRet = obj.stCSReqWarProgressInfo.unpack(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			return iRet;
		}
		static private TdrError.ErrorType unpack_stCSResWarProgressInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSResWarProgressInfo)
			{
				obj.stCSResWarProgressInfo = new CSResWarProgressInfo();
			}

			// srcBuf is shared by ref, so if CSResWarProgressInfo.unpack fails partway, any change
			// it made to the buffer before failing stays visible to the caller along with the
			// error code.
			iRet = obj.stCSResWarProgressInfo.unpack(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			return iRet;
		}
		/// <summary>
		/// Decodes the countdown notice into obj.stCSNotifyWarCountDown; creation and error
		/// handling match the methods above.
		/// </summary>
		static private TdrError.ErrorType unpack_stCSNotifyWarCountDown(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSNotifyWarCountDown)
			{
				obj.stCSNotifyWarCountDown = new CSNotifyWarCountDown();
			}

			iRet = obj.stCSNotifyWarCountDown.unpack(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			return iRet;
		}
		/// <summary>
		/// Construction must come before unpack. Swapping these two steps would call unpack on a
		/// null stCSReqWarChariot the first time this message kind arrives.
		/// </summary>
		static private TdrError.ErrorType unpack_stCSReqWarChariot(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSReqWarChariot)
			{
				obj.stCSReqWarChariot = new CSReqWarChariot();
			}

			iRet = obj.stCSReqWarChariot.unpack(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			return iRet;
		}
		/// <summary>
		/// Fills obj.stCSNotifyMonsterState. Per message kind the cost is at most one allocation
		/// for the lifetime of obj, since the instance is reused afterwards.
		/// </summary>
		static private TdrError.ErrorType unpack_stCSNotifyMonsterState(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSNotifyMonsterState)
			{
				obj.stCSNotifyMonsterState = new CSNotifyMonsterState();
			}

			iRet = obj.stCSNotifyMonsterState.unpack(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			return iRet;
		}
		/// <summary>
		/// Bet information goes into obj.stCSNotifyWarBetInfo through the same null check, create
		/// and unpack sequence.
		/// </summary>
		static private TdrError.ErrorType unpack_stCSNotifyWarBetInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSNotifyWarBetInfo)
			{
				obj.stCSNotifyWarBetInfo = new CSNotifyWarBetInfo();
			}

			iRet = obj.stCSNotifyWarBetInfo.unpack(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			return iRet;
		}
		/// <summary>
		/// Request for all war states. Its response is decoded by the next method into a field
		/// named CSResAllWarState, so code looking for that field must use that exact name.
		/// </summary>
		static private TdrError.ErrorType unpack_stCSReqAllWarState(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSReqAllWarState)
			{
				obj.stCSReqAllWarState = new CSReqAllWarState();
			}

			iRet = obj.stCSReqAllWarState.unpack(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			return iRet;
		}
		/// <summary>
		/// Fills obj.CSResAllWarState. The method name and the field name both lack the st prefix
		/// used elsewhere in this file; the create-then-unpack logic is otherwise identical.
		/// </summary>
		static private TdrError.ErrorType unpack_CSResAllWarState(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.CSResAllWarState)
			{
				obj.CSResAllWarState = new CSResAllWarState();
			}

			// The error code from CSResAllWarState.unpack passes through unchanged, exactly as in
			// the other methods.
			iRet = obj.CSResAllWarState.unpack(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			return iRet;
		}
		/// <summary>
		/// History request and response (next method) fill two distinct fields,
		/// stCSReqGetWarHistory and stCSResGetWarHistory.
		/// </summary>
		static private TdrError.ErrorType unpack_stCSReqGetWarHistory(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSReqGetWarHistory)
			{
				obj.stCSReqGetWarHistory = new CSReqGetWarHistory();
			}

			iRet = obj.stCSReqGetWarHistory.unpack(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			return iRet;
		}
		static private TdrError.ErrorType unpack_stCSResGetWarHistory(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSResGetWarHistory)
			{
				obj.stCSResGetWarHistory = new CSResGetWarHistory();
			}

			iRet = obj.stCSResGetWarHistory.unpack(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			return iRet;
		}
		/// <summary>
		/// Team messages start here and run through the member name-change notice. Each one still
		/// maps a single message type to a single field of obj.
		/// </summary>
		static private TdrError.ErrorType unpack_stCSTeamInvitePlayerJoinReq(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSTeamInvitePlayerJoinReq)
			{
				obj.stCSTeamInvitePlayerJoinReq = new CSTeamInvitePlayerJoinReq();
			}

			iRet = obj.stCSTeamInvitePlayerJoinReq.unpack(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			return iRet;
		}
		/// <summary>
		/// Decodes the invitation notice into obj.stCSTeamNotifyInviteJoinTeam. A
		/// CSTeamNotifyInviteJoinTeam already present from a previous invite is reused, not swapped
		/// for a fresh one.
		/// </summary>
		static private TdrError.ErrorType unpack_stCSTeamNotifyInviteJoinTeam(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSTeamNotifyInviteJoinTeam)
			{
				obj.stCSTeamNotifyInviteJoinTeam = new CSTeamNotifyInviteJoinTeam();
			}

			iRet = obj.stCSTeamNotifyInviteJoinTeam.unpack(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			return iRet;
		}
		static private TdrError.ErrorType unpack_stCSTeamNotifyLeaderJoinTeamReq(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSTeamNotifyLeaderJoinTeamReq)
			{
				obj.stCSTeamNotifyLeaderJoinTeamReq = new CSTeamNotifyLeaderJoinTeamReq();
			}

			iRet = obj.stCSTeamNotifyLeaderJoinTeamReq.unpack(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			return iRet;
		}
		/// <summary>
		/// Fills obj.stCSTeamKickMemberReq.
		/// </summary>
		static private TdrError.ErrorType unpack_stCSTeamKickMemberReq(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSTeamKickMemberReq)
			{
				obj.stCSTeamKickMemberReq = new CSTeamKickMemberReq();
			}

			iRet = obj.stCSTeamKickMemberReq.unpack(ref srcBuf, cutVer);
			// Trace: if CSTeamKickMemberReq.unpack returns some error code E, this check matches
			// and E is returned at once. If it returns TDR_NO_ERROR, the fall-through returns that
			// same value. In both cases the caller sees exactly what unpack reported.
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			return iRet;
		}
		/// <summary>
		/// The member answer and the leader answer (next method) share no field. Decoding one never
		/// touches the other's instance.
		/// </summary>
		static private TdrError.ErrorType unpack_stCSTeamMemberJoinAnswer(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSTeamMemberJoinAnswer)
			{
				obj.stCSTeamMemberJoinAnswer = new CSTeamMemberJoinAnswer();
			}

			iRet = obj.stCSTeamMemberJoinAnswer.unpack(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			return iRet;
		}
		static private TdrError.ErrorType unpack_stCSTeamLeaderJoinAnswer(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSTeamLeaderJoinAnswer)
			{
				obj.stCSTeamLeaderJoinAnswer = new CSTeamLeaderJoinAnswer();
			}

			iRet = obj.stCSTeamLeaderJoinAnswer.unpack(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			return iRet;
		}
		/// <summary>
		/// Leadership transfer request, decoded into obj.stCSTeamTransLeaderReq.
		/// </summary>
		static private TdrError.ErrorType unpack_stCSTeamTransLeaderReq(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSTeamTransLeaderReq)
			{
				obj.stCSTeamTransLeaderReq = new CSTeamTransLeaderReq();
			}

			iRet = obj.stCSTeamTransLeaderReq.unpack(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			return iRet;
		}
		/// <summary>
		/// Leave request and leave response (next method) are written to different fields,
		/// stCSTeamMemberLeaveTeamReq and stCSTeamMemberLeaveTeamRes.
		/// </summary>
		static private TdrError.ErrorType unpack_stCSTeamMemberLeaveTeamReq(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSTeamMemberLeaveTeamReq)
			{
				obj.stCSTeamMemberLeaveTeamReq = new CSTeamMemberLeaveTeamReq();
			}

			iRet = obj.stCSTeamMemberLeaveTeamReq.unpack(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			return iRet;
		}
		static private TdrError.ErrorType unpack_stCSTeamMemberLeaveTeamRes(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSTeamMemberLeaveTeamRes)
			{
				obj.stCSTeamMemberLeaveTeamRes = new CSTeamMemberLeaveTeamRes();
			}

			iRet = obj.stCSTeamMemberLeaveTeamRes.unpack(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			return iRet;
		}
		/// <summary>
		/// Leader-change notice. Like every method here, it assigns the field only when the field
		/// is null, so a previously assigned instance is never overwritten with a new object.
		/// </summary>
		static private TdrError.ErrorType unpack_stCSTeamChangeLeaderNotify(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSTeamChangeLeaderNotify)
			{
				obj.stCSTeamChangeLeaderNotify = new CSTeamChangeLeaderNotify();
			}

			iRet = obj.stCSTeamChangeLeaderNotify.unpack(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			return iRet;
		}
		/// <summary>
		/// Add-member and delete-member notices (next method) are handled symmetrically, each with
		/// its own field and its own lazily created object.
		/// </summary>
		static private TdrError.ErrorType unpack_stCSTeamAddMemberNotify(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSTeamAddMemberNotify)
			{
				obj.stCSTeamAddMemberNotify = new CSTeamAddMemberNotify();
			}

			iRet = obj.stCSTeamAddMemberNotify.unpack(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			return iRet;
		}
		static private TdrError.ErrorType unpack_stCSTeamDelMemberNotify(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSTeamDelMemberNotify)
			{
				obj.stCSTeamDelMemberNotify = new CSTeamDelMemberNotify();
			}

			iRet = obj.stCSTeamDelMemberNotify.unpack(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			return iRet;
		}
		/// <summary>
		/// Offline and online notices (next method) fill separate fields, so a body that has
		/// decoded both keeps both instances.
		/// </summary>
		static private TdrError.ErrorType unpack_stCSTeamMemberOfflineNotify(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSTeamMemberOfflineNotify)
			{
				obj.stCSTeamMemberOfflineNotify = new CSTeamMemberOfflineNotify();
			}

			iRet = obj.stCSTeamMemberOfflineNotify.unpack(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			return iRet;
		}
		static private TdrError.ErrorType unpack_stCSTeamMemberOnlineNotify(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSTeamMemberOnlineNotify)
			{
				obj.stCSTeamMemberOnlineNotify = new CSTeamMemberOnlineNotify();
			}

			iRet = obj.stCSTeamMemberOnlineNotify.unpack(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			return iRet;
		}
		/// <summary>
		/// Nearby-team lookup request; its response is decoded by the following method.
		/// </summary>
		static private TdrError.ErrorType unpack_stCSTeamGetNearTeamReq(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSTeamGetNearTeamReq)
			{
				obj.stCSTeamGetNearTeamReq = new CSTeamGetNearTeamReq();
			}

			iRet = obj.stCSTeamGetNearTeamReq.unpack(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			return iRet;
		}
		static private TdrError.ErrorType unpack_stCSTeamGetNearTeamRes(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSTeamGetNearTeamRes)
			{
				obj.stCSTeamGetNearTeamRes = new CSTeamGetNearTeamRes();
			}

			iRet = obj.stCSTeamGetNearTeamRes.unpack(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			return iRet;
		}
		/// <summary>
		/// Nearby-player lookup request and response follow the same pairing as the nearby-team
		/// methods above.
		/// </summary>
		static private TdrError.ErrorType unpack_stCSTeamGetNearPlayerReq(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSTeamGetNearPlayerReq)
			{
				obj.stCSTeamGetNearPlayerReq = new CSTeamGetNearPlayerReq();
			}

			iRet = obj.stCSTeamGetNearPlayerReq.unpack(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			return iRet;
		}
		static private TdrError.ErrorType unpack_stCSTeamGetNearPlayerRes(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSTeamGetNearPlayerRes)
			{
				obj.stCSTeamGetNearPlayerRes = new CSTeamGetNearPlayerRes();
			}

			iRet = obj.stCSTeamGetNearPlayerRes.unpack(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			return iRet;
		}
		/// <summary>
		/// Settings-change notice. The next method handles the request to change settings, which
		/// lives in a different field.
		/// </summary>
		static private TdrError.ErrorType unpack_stCSTeamSettingChangeNotify(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSTeamSettingChangeNotify)
			{
				obj.stCSTeamSettingChangeNotify = new CSTeamSettingChangeNotify();
			}

			iRet = obj.stCSTeamSettingChangeNotify.unpack(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			return iRet;
		}
		static private TdrError.ErrorType unpack_stCSTeamChangeTeamSettingReq(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSTeamChangeTeamSettingReq)
			{
				obj.stCSTeamChangeTeamSettingReq = new CSTeamChangeTeamSettingReq();
			}

			iRet = obj.stCSTeamChangeTeamSettingReq.unpack(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			return iRet;
		}
		/// <summary>
		/// Joining and leaving the automatic team pool are decoded into separate fields,
		/// stCSTeamJoinAutoTeamPoolReq and stCSTeamLeaveAutoTeamPoolReq.
		/// </summary>
		static private TdrError.ErrorType unpack_stCSTeamJoinAutoTeamPoolReq(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSTeamJoinAutoTeamPoolReq)
			{
				obj.stCSTeamJoinAutoTeamPoolReq = new CSTeamJoinAutoTeamPoolReq();
			}

			iRet = obj.stCSTeamJoinAutoTeamPoolReq.unpack(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			return iRet;
		}
		static private TdrError.ErrorType unpack_stCSTeamLeaveAutoTeamPoolReq(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSTeamLeaveAutoTeamPoolReq)
			{
				obj.stCSTeamLeaveAutoTeamPoolReq = new CSTeamLeaveAutoTeamPoolReq();
			}

			iRet = obj.stCSTeamLeaveAutoTeamPoolReq.unpack(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			return iRet;
		}
		/// <summary>
		/// Recruit release and cancel requests (next method) each get their own lazily created
		/// object.
		/// </summary>
		static private TdrError.ErrorType unpack_stCSTeamReleaseRecruitReq(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSTeamReleaseRecruitReq)
			{
				obj.stCSTeamReleaseRecruitReq = new CSTeamReleaseRecruitReq();
			}

			iRet = obj.stCSTeamReleaseRecruitReq.unpack(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			return iRet;
		}
		static private TdrError.ErrorType unpack_stCSTeamCancelRecruitReq(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSTeamCancelRecruitReq)
			{
				obj.stCSTeamCancelRecruitReq = new CSTeamCancelRecruitReq();
			}

			iRet = obj.stCSTeamCancelRecruitReq.unpack(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			return iRet;
		}
		/// <summary>
		/// Recruit list request; the list response is unpacked by the next method into
		/// stCSTeamGetRecruitListRes.
		/// </summary>
		static private TdrError.ErrorType unpack_stCSTeamGetRecruitListReq(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSTeamGetRecruitListReq)
			{
				obj.stCSTeamGetRecruitListReq = new CSTeamGetRecruitListReq();
			}

			iRet = obj.stCSTeamGetRecruitListReq.unpack(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			return iRet;
		}
		static private TdrError.ErrorType unpack_stCSTeamGetRecruitListRes(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSTeamGetRecruitListRes)
			{
				obj.stCSTeamGetRecruitListRes = new CSTeamGetRecruitListRes();
			}

			iRet = obj.stCSTeamGetRecruitListRes.unpack(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			return iRet;
		}
		/// <summary>
		/// Team info request and response pair, each written to its own field.
		/// </summary>
		static private TdrError.ErrorType unpack_stCSTeamGetTeamInfoReq(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSTeamGetTeamInfoReq)
			{
				obj.stCSTeamGetTeamInfoReq = new CSTeamGetTeamInfoReq();
			}

			iRet = obj.stCSTeamGetTeamInfoReq.unpack(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			return iRet;
		}
		static private TdrError.ErrorType unpack_stCSTeamGetTeamInfoRes(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSTeamGetTeamInfoRes)
			{
				obj.stCSTeamGetTeamInfoRes = new CSTeamGetTeamInfoRes();
			}

			iRet = obj.stCSTeamGetTeamInfoRes.unpack(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			return iRet;
		}
		/// <summary>
		/// HP change notice, decoded into obj.stCSTeamHpChangeNotify with the usual
		/// create-then-unpack order.
		/// </summary>
		static private TdrError.ErrorType unpack_stCSTeamHpChangeNotify(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSTeamHpChangeNotify)
			{
				obj.stCSTeamHpChangeNotify = new CSTeamHpChangeNotify();
			}

			iRet = obj.stCSTeamHpChangeNotify.unpack(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			return iRet;
		}
		/// <summary>
		/// Fast-join request, decoded into obj.stCSTeamFastJoinTeamReq.
		/// </summary>
		static private TdrError.ErrorType unpack_stCSTeamFastJoinTeamReq(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSTeamFastJoinTeamReq)
			{
				obj.stCSTeamFastJoinTeamReq = new CSTeamFastJoinTeamReq();
			}

			iRet = obj.stCSTeamFastJoinTeamReq.unpack(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			return iRet;
		}
		/// <summary>
		/// Level, map and name change notices (this method and the next two) each keep one reusable
		/// instance on obj.
		/// </summary>
		static private TdrError.ErrorType unpack_stCSTeamLevelChangeNotify(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSTeamLevelChangeNotify)
			{
				obj.stCSTeamLevelChangeNotify = new CSTeamLevelChangeNotify();
			}

			iRet = obj.stCSTeamLevelChangeNotify.unpack(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			return iRet;
		}
		static private TdrError.ErrorType unpack_stCSTeamMemberMapChangeNotify(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSTeamMemberMapChangeNotify)
			{
				obj.stCSTeamMemberMapChangeNotify = new CSTeamMemberMapChangeNotify();
			}

			iRet = obj.stCSTeamMemberMapChangeNotify.unpack(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			return iRet;
		}
		static private TdrError.ErrorType unpack_stCSTeamMemberNameChangeNotify(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSTeamMemberNameChangeNotify)
			{
				obj.stCSTeamMemberNameChangeNotify = new CSTeamMemberNameChangeNotify();
			}

			iRet = obj.stCSTeamMemberNameChangeNotify.unpack(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			return iRet;
		}
		/// <summary>
		/// Monster notices resume here: the ready notice and the gradual-disappear notice (next
		/// method) fill separate fields.
		/// </summary>
		static private TdrError.ErrorType unpack_stCSNotifyMonsterDoReady(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSNotifyMonsterDoReady)
			{
				obj.stCSNotifyMonsterDoReady = new CSNotifyMonsterDoReady();
			}

			iRet = obj.stCSNotifyMonsterDoReady.unpack(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			return iRet;
		}
		static private TdrError.ErrorType unpack_stCSNotifyMonsterGraduallyDisappear(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSNotifyMonsterGraduallyDisappear)
			{
				obj.stCSNotifyMonsterGraduallyDisappear = new CSNotifyMonsterGraduallyDisappear();
			}

			iRet = obj.stCSNotifyMonsterGraduallyDisappear.unpack(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			return iRet;
		}
		/// <summary>
		/// Gathering messages run from here to the end of the file: request, response and player
		/// notice, then the cancel request, cancel response and cancel notice.
		/// </summary>
		static private TdrError.ErrorType unpack_stCSReqGatherObj(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSReqGatherObj)
			{
				obj.stCSReqGatherObj = new CSReqGatherObj();
			}

			iRet = obj.stCSReqGatherObj.unpack(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			return iRet;
		}
		static private TdrError.ErrorType unpack_stCSResGatherObj(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSResGatherObj)
			{
				obj.stCSResGatherObj = new CSResGatherObj();
			}

			iRet = obj.stCSResGatherObj.unpack(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			return iRet;
		}
		/// <summary>
		/// Fills obj.stCSNotifyPlayerGatherObj. An error from its unpack is returned after the
		/// instance has already been stored on obj.
		/// </summary>
		static private TdrError.ErrorType unpack_stCSNotifyPlayerGatherObj(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSNotifyPlayerGatherObj)
			{
				obj.stCSNotifyPlayerGatherObj = new CSNotifyPlayerGatherObj();
			}

			iRet = obj.stCSNotifyPlayerGatherObj.unpack(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			return iRet;
		}
		/// <summary>
		/// The cancel-gather request is stored in stCSReqCancelGatherObj, which is separate from
		/// stCSReqGatherObj. Decoding a cancel therefore leaves the original gather request's
		/// instance untouched.
		/// </summary>
		static private TdrError.ErrorType unpack_stCSReqCancelGatherObj(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSReqCancelGatherObj)
			{
				obj.stCSReqCancelGatherObj = new CSReqCancelGatherObj();
			}

			iRet = obj.stCSReqCancelGatherObj.unpack(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			return iRet;
		}
		static private TdrError.ErrorType unpack_stCSResCancelGatherObj(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSResCancelGatherObj)
			{
				obj.stCSResCancelGatherObj = new CSResCancelGatherObj();
			}

			iRet = obj.stCSResCancelGatherObj.unpack(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			return iRet;
		}
		/// <summary>
		/// Last method of the set: decodes the cancel notice into obj.stCSNotifyCancelGatherObj,
		/// using the same null check, creation and pass-through of the error code as every method
		/// before it.
		/// </summary>
		static private TdrError.ErrorType unpack_stCSNotifyCancelGatherObj(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSNotifyCancelGatherObj)
			{
				obj.stCSNotifyCancelGatherObj = new CSNotifyCancelGatherObj();
			}

			// cutVer reaches CSNotifyCancelGatherObj.unpack unchanged, as it does in every method
			// here; this layer adds no version handling of its own.
			iRet = obj.stCSNotifyCancelGatherObj.unpack(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			return iRet;
		}
	}
}
