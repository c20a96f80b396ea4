/*
 * Decodes one message body at a time from a TdrReadBuf into the matching field of a CSMsgBody,
 * with one static helper per field. Each helper takes the same path: if its field on obj is null
 * it gets a fresh instance, that instance's own unpack reads from srcBuf, cutVer is passed through
 * unchanged, and the resulting error code is handed straight back. The helpers share no state
 * beyond the obj and srcBuf they are given, and each touches only its own field, so whichever
 * helper runs decides which field gets filled. A field that is already set is reused rather than
 * replaced, so anyone holding a reference to it sees whatever the new unpack writes into it.
 */
namespace net
{
	public partial class CSMsgBody
	{
		/// <summary>
		/// Fills obj.stChatSvrRoleLoginRes and returns the nested unpack's code. The result always
		/// equals that code, because the final return is reached only when the code was
		/// TDR_NO_ERROR.
		/// </summary>
		private static TdrError.ErrorType unpack_stChatSvrRoleLoginRes(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType result;
			// Allocating only when the field is null means a CSMsgBody that is decoded into again
			// keeps its existing sub-object. Without this check, the unpack call below would throw
			// NullReferenceException on a freshly built obj.
			if (obj.stChatSvrRoleLoginRes == null)
			{
				obj.stChatSvrRoleLoginRes = new ChatSvrRoleLoginRes();
			}
			// srcBuf is passed by ref, so any change the nested unpack makes to the caller's
			// buffer variable carries back out. cutVer goes through untouched.
			if ((result = obj.stChatSvrRoleLoginRes.unpack(ref srcBuf, cutVer)) != TdrError.ErrorType.TDR_NO_ERROR)
			{
				// On failure the field stays assigned even though its decode did not finish, so a
				// non-null field is no proof of a successful read; check the returned code
				// instead.
				return result;
			}
			return TdrError.ErrorType.TDR_NO_ERROR;
		}

		/// <summary>
		/// Same allocate-if-null then unpack sequence, targeting stChatSvrHeartBeatReq; any code
		/// other than TDR_NO_ERROR is returned exactly as the nested unpack produced it.
		/// </summary>
		private static TdrError.ErrorType unpack_stChatSvrHeartBeatReq(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType result;
			if (obj.stChatSvrHeartBeatReq == null)
			{
				obj.stChatSvrHeartBeatReq = new ChatSvrHeartBeatReq();
			}
			if ((result = obj.stChatSvrHeartBeatReq.unpack(ref srcBuf, cutVer)) != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return TdrError.ErrorType.TDR_NO_ERROR;
		}

		/// <summary>
		/// Fills stChatSvrHeartBeatRes. Example: with the field null, a new ChatSvrHeartBeatRes is
		/// assigned and unpacked, and if that yields TDR_NO_ERROR the method returns it with the
		/// field populated.
		/// </summary>
		private static TdrError.ErrorType unpack_stChatSvrHeartBeatRes(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType result;
			if (obj.stChatSvrHeartBeatRes == null)
			{
				obj.stChatSvrHeartBeatRes = new ChatSvrHeartBeatRes();
			}
			if ((result = obj.stChatSvrHeartBeatRes.unpack(ref srcBuf, cutVer)) != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return TdrError.ErrorType.TDR_NO_ERROR;
		}

		/// <summary>
		/// Decodes into stCSResSpeak. On a second call with the same obj the earlier CSResSpeak
		/// instance is unpacked again rather than a new one being built.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSResSpeak(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType result;
			if (obj.stCSResSpeak == null)
			{
				obj.stCSResSpeak = new CSResSpeak();
			}
			if ((result = obj.stCSResSpeak.unpack(ref srcBuf, cutVer)) != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return TdrError.ErrorType.TDR_NO_ERROR;
		}

		/// <summary>
		/// Targets stCSNotifyVoipAuthKey; the error code from CSNotifyVoipAuthKey.unpack is the
		/// method's only result, and nothing is logged or translated here.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSNotifyVoipAuthKey(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType result;
			if (obj.stCSNotifyVoipAuthKey == null)
			{
				obj.stCSNotifyVoipAuthKey = new CSNotifyVoipAuthKey();
			}
			if ((result = obj.stCSNotifyVoipAuthKey.unpack(ref srcBuf, cutVer)) != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return TdrError.ErrorType.TDR_NO_ERROR;
		}

		/// <summary>
		/// Fills stCSReqVoipSpeak. The null check keeps the unpack call below from dereferencing a
		/// missing sub-object.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqVoipSpeak(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType result;
			if (obj.stCSReqVoipSpeak == null)
			{
				obj.stCSReqVoipSpeak = new CSReqVoipSpeak();
			}
			if ((result = obj.stCSReqVoipSpeak.unpack(ref srcBuf, cutVer)) != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return TdrError.ErrorType.TDR_NO_ERROR;
		}

		/// <summary>
		/// Decodes stCSNotifyVoipSpeak from srcBuf. A failed nested unpack leaves the newly
		/// assigned instance in place on obj.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSNotifyVoipSpeak(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType result;
			if (obj.stCSNotifyVoipSpeak == null)
			{
				obj.stCSNotifyVoipSpeak = new CSNotifyVoipSpeak();
			}
			if ((result = obj.stCSNotifyVoipSpeak.unpack(ref srcBuf, cutVer)) != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return TdrError.ErrorType.TDR_NO_ERROR;
		}

		/// <summary>
		/// Targets stCSNotifyVoiceRoomInfo, reusing any instance already present, so references
		/// taken from an earlier decode see the new data.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSNotifyVoiceRoomInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType result;
			if (obj.stCSNotifyVoiceRoomInfo == null)
			{
				obj.stCSNotifyVoiceRoomInfo = new CSNotifyVoiceRoomInfo();
			}
			if ((result = obj.stCSNotifyVoiceRoomInfo.unpack(ref srcBuf, cutVer)) != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return TdrError.ErrorType.TDR_NO_ERROR;
		}

		/// <summary>
		/// Fills stCSNotifyVoiceRoomMemberList; how many entries are read and how they are bounded
		/// is left entirely to that type's own unpack.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSNotifyVoiceRoomMemberList(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType result;
			if (obj.stCSNotifyVoiceRoomMemberList == null)
			{
				obj.stCSNotifyVoiceRoomMemberList = new CSNotifyVoiceRoomMemberList();
			}
			if ((result = obj.stCSNotifyVoiceRoomMemberList.unpack(ref srcBuf, cutVer)) != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return TdrError.ErrorType.TDR_NO_ERROR;
		}

		/// <summary>
		/// Decodes stCSNotifyVoiceRoomAddMember, returning TDR_NO_ERROR only when the nested unpack
		/// did.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSNotifyVoiceRoomAddMember(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType result;
			if (obj.stCSNotifyVoiceRoomAddMember == null)
			{
				obj.stCSNotifyVoiceRoomAddMember = new CSNotifyVoiceRoomAddMember();
			}
			if ((result = obj.stCSNotifyVoiceRoomAddMember.unpack(ref srcBuf, cutVer)) != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return TdrError.ErrorType.TDR_NO_ERROR;
		}

		/// <summary>
		/// Targets stCSNotifyLeaveVoiceRoom. As with its siblings, only this one field of obj is
		/// written.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSNotifyLeaveVoiceRoom(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType result;
			if (obj.stCSNotifyLeaveVoiceRoom == null)
			{
				obj.stCSNotifyLeaveVoiceRoom = new CSNotifyLeaveVoiceRoom();
			}
			if ((result = obj.stCSNotifyLeaveVoiceRoom.unpack(ref srcBuf, cutVer)) != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return TdrError.ErrorType.TDR_NO_ERROR;
		}

		/// <summary>
		/// Fills stCSReqChangeVoiceRoom; cutVer is forwarded as received, so any version cut-off is
		/// applied inside CSReqChangeVoiceRoom.unpack, not here.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqChangeVoiceRoom(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType result;
			if (obj.stCSReqChangeVoiceRoom == null)
			{
				obj.stCSReqChangeVoiceRoom = new CSReqChangeVoiceRoom();
			}
			if ((result = obj.stCSReqChangeVoiceRoom.unpack(ref srcBuf, cutVer)) != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return TdrError.ErrorType.TDR_NO_ERROR;
		}

		/// <summary>
		/// Decodes stCSReqCountryVoiceRoomOpenMic with the usual lazy allocation and direct error
		/// passthrough.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqCountryVoiceRoomOpenMic(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType result;
			if (obj.stCSReqCountryVoiceRoomOpenMic == null)
			{
				obj.stCSReqCountryVoiceRoomOpenMic = new CSReqCountryVoiceRoomOpenMic();
			}
			if ((result = obj.stCSReqCountryVoiceRoomOpenMic.unpack(ref srcBuf, cutVer)) != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return TdrError.ErrorType.TDR_NO_ERROR;
		}

		/// <summary>
		/// Targets stCSReqCountryVoiceRoomCloseMic; this is a separate field from the open-mic one
		/// above, so decoding one leaves the other untouched.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqCountryVoiceRoomCloseMic(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType result;
			if (obj.stCSReqCountryVoiceRoomCloseMic == null)
			{
				obj.stCSReqCountryVoiceRoomCloseMic = new CSReqCountryVoiceRoomCloseMic();
			}
			if ((result = obj.stCSReqCountryVoiceRoomCloseMic.unpack(ref srcBuf, cutVer)) != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return TdrError.ErrorType.TDR_NO_ERROR;
		}

		/// <summary>
		/// Fills stCSReqUpdateCommExp. If the field was already set, its previous contents are
		/// handed to unpack as they stand.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqUpdateCommExp(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType result;
			if (obj.stCSReqUpdateCommExp == null)
			{
				obj.stCSReqUpdateCommExp = new CSReqUpdateCommExp();
			}
			if ((result = obj.stCSReqUpdateCommExp.unpack(ref srcBuf, cutVer)) != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return TdrError.ErrorType.TDR_NO_ERROR;
		}

		/// <summary>
		/// Decodes stCSResUpdateCommExp; the method adds no checks of its own beyond the null test,
		/// so all validation lies in the nested unpack.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSResUpdateCommExp(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType result;
			if (obj.stCSResUpdateCommExp == null)
			{
				obj.stCSResUpdateCommExp = new CSResUpdateCommExp();
			}
			if ((result = obj.stCSResUpdateCommExp.unpack(ref srcBuf, cutVer)) != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return TdrError.ErrorType.TDR_NO_ERROR;
		}

		/// <summary>
		/// Targets stCSReqResetCommExp; an error code from the nested call ends the method early
		/// with that same code.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqResetCommExp(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType result;
			if (obj.stCSReqResetCommExp == null)
			{
				obj.stCSReqResetCommExp = new CSReqResetCommExp();
			}
			if ((result = obj.stCSReqResetCommExp.unpack(ref srcBuf, cutVer)) != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return TdrError.ErrorType.TDR_NO_ERROR;
		}

		/// <summary>
		/// Fills stCSResResetCommExp using the same reuse-or-create rule, so repeated decodes into
		/// one obj allocate at most once for this field.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSResResetCommExp(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType result;
			if (obj.stCSResResetCommExp == null)
			{
				obj.stCSResResetCommExp = new CSResResetCommExp();
			}
			if ((result = obj.stCSResResetCommExp.unpack(ref srcBuf, cutVer)) != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return TdrError.ErrorType.TDR_NO_ERROR;
		}

		/// <summary>
		/// Decodes stCSReqSummonVoiceRoom; srcBuf is handed on by ref exactly as the caller passed
		/// it.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqSummonVoiceRoom(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType result;
			if (obj.stCSReqSummonVoiceRoom == null)
			{
				obj.stCSReqSummonVoiceRoom = new CSReqSummonVoiceRoom();
			}
			if ((result = obj.stCSReqSummonVoiceRoom.unpack(ref srcBuf, cutVer)) != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return TdrError.ErrorType.TDR_NO_ERROR;
		}

		/// <summary>
		/// Targets stCSReqGetSummonVoiceRoomCD; a successful nested unpack gives TDR_NO_ERROR with
		/// the field set.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqGetSummonVoiceRoomCD(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType result;
			if (obj.stCSReqGetSummonVoiceRoomCD == null)
			{
				obj.stCSReqGetSummonVoiceRoomCD = new CSReqGetSummonVoiceRoomCD();
			}
			if ((result = obj.stCSReqGetSummonVoiceRoomCD.unpack(ref srcBuf, cutVer)) != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return TdrError.ErrorType.TDR_NO_ERROR;
		}

		/// <summary>
		/// Fills stCSResGetSummonVoiceRoomCD, a separate field from the request variant above, each
		/// with its own lazily created instance.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSResGetSummonVoiceRoomCD(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType result;
			if (obj.stCSResGetSummonVoiceRoomCD == null)
			{
				obj.stCSResGetSummonVoiceRoomCD = new CSResGetSummonVoiceRoomCD();
			}
			if ((result = obj.stCSResGetSummonVoiceRoomCD.unpack(ref srcBuf, cutVer)) != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return TdrError.ErrorType.TDR_NO_ERROR;
		}

		/// <summary>
		/// Decodes stCSReqChangeVoiceRoomModel; no other field of obj is read or cleared here.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqChangeVoiceRoomModel(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType result;
			if (obj.stCSReqChangeVoiceRoomModel == null)
			{
				obj.stCSReqChangeVoiceRoomModel = new CSReqChangeVoiceRoomModel();
			}
			if ((result = obj.stCSReqChangeVoiceRoomModel.unpack(ref srcBuf, cutVer)) != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return TdrError.ErrorType.TDR_NO_ERROR;
		}

		/// <summary>
		/// Targets stCSNotifyVoiceRoomMicStatus. Example: if the nested unpack returns an error,
		/// that value is returned at once and the success return below is skipped.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSNotifyVoiceRoomMicStatus(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType result;
			if (obj.stCSNotifyVoiceRoomMicStatus == null)
			{
				obj.stCSNotifyVoiceRoomMicStatus = new CSNotifyVoiceRoomMicStatus();
			}
			if ((result = obj.stCSNotifyVoiceRoomMicStatus.unpack(ref srcBuf, cutVer)) != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return TdrError.ErrorType.TDR_NO_ERROR;
		}

		/// <summary>
		/// Fills stCSReqGetVoiceRoomModel using the same create-if-null then unpack steps.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqGetVoiceRoomModel(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType result;
			if (obj.stCSReqGetVoiceRoomModel == null)
			{
				obj.stCSReqGetVoiceRoomModel = new CSReqGetVoiceRoomModel();
			}
			if ((result = obj.stCSReqGetVoiceRoomModel.unpack(ref srcBuf, cutVer)) != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return TdrError.ErrorType.TDR_NO_ERROR;
		}

		/// <summary>
		/// Decodes stCSResGetVoiceRoomModel, keeping any existing instance so its identity is
		/// stable across decodes.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSResGetVoiceRoomModel(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType result;
			if (obj.stCSResGetVoiceRoomModel == null)
			{
				obj.stCSResGetVoiceRoomModel = new CSResGetVoiceRoomModel();
			}
			if ((result = obj.stCSResGetVoiceRoomModel.unpack(ref srcBuf, cutVer)) != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return TdrError.ErrorType.TDR_NO_ERROR;
		}

		/// <summary>
		/// Targets stCSReqTalkToBeauty; the result is exactly the nested unpack's code.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqTalkToBeauty(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType result;
			if (obj.stCSReqTalkToBeauty == null)
			{
				obj.stCSReqTalkToBeauty = new CSReqTalkToBeauty();
			}
			if ((result = obj.stCSReqTalkToBeauty.unpack(ref srcBuf, cutVer)) != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return TdrError.ErrorType.TDR_NO_ERROR;
		}

		/// <summary>
		/// Fills stCSResTalkToBeauty; a new CSResTalkToBeauty is made only when the field is null.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSResTalkToBeauty(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType result;
			if (obj.stCSResTalkToBeauty == null)
			{
				obj.stCSResTalkToBeauty = new CSResTalkToBeauty();
			}
			if ((result = obj.stCSResTalkToBeauty.unpack(ref srcBuf, cutVer)) != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return TdrError.ErrorType.TDR_NO_ERROR;
		}

		/// <summary>
		/// Decodes stCSNotifyServerAntiData, forwarding srcBuf and cutVer and returning the nested
		/// code unchanged.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSNotifyServerAntiData(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType result;
			if (obj.stCSNotifyServerAntiData == null)
			{
				obj.stCSNotifyServerAntiData = new CSNotifyServerAntiData();
			}
			if ((result = obj.stCSNotifyServerAntiData.unpack(ref srcBuf, cutVer)) != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return TdrError.ErrorType.TDR_NO_ERROR;
		}

		/// <summary>
		/// Targets stCSNotifyClientAntiData, a separate field from the server variant above, so
		/// each keeps its own instance.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSNotifyClientAntiData(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType result;
			if (obj.stCSNotifyClientAntiData == null)
			{
				obj.stCSNotifyClientAntiData = new CSNotifyClientAntiData();
			}
			if ((result = obj.stCSNotifyClientAntiData.unpack(ref srcBuf, cutVer)) != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return TdrError.ErrorType.TDR_NO_ERROR;
		}

		/// <summary>
		/// Fills stCSNotifyBeautySvrAccess; the field remains assigned even if its unpack fails.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSNotifyBeautySvrAccess(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType result;
			if (obj.stCSNotifyBeautySvrAccess == null)
			{
				obj.stCSNotifyBeautySvrAccess = new CSNotifyBeautySvrAccess();
			}
			if ((result = obj.stCSNotifyBeautySvrAccess.unpack(ref srcBuf, cutVer)) != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return TdrError.ErrorType.TDR_NO_ERROR;
		}

		/// <summary>
		/// Decodes stCSNotifyBeautyTalk; all parsing of the bytes happens inside
		/// CSNotifyBeautyTalk.unpack.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSNotifyBeautyTalk(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType result;
			if (obj.stCSNotifyBeautyTalk == null)
			{
				obj.stCSNotifyBeautyTalk = new CSNotifyBeautyTalk();
			}
			if ((result = obj.stCSNotifyBeautyTalk.unpack(ref srcBuf, cutVer)) != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return TdrError.ErrorType.TDR_NO_ERROR;
		}

		/// <summary>
		/// Targets stCSNotifyCommExp with lazy allocation and direct error passthrough.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSNotifyCommExp(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType result;
			if (obj.stCSNotifyCommExp == null)
			{
				obj.stCSNotifyCommExp = new CSNotifyCommExp();
			}
			if ((result = obj.stCSNotifyCommExp.unpack(ref srcBuf, cutVer)) != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return TdrError.ErrorType.TDR_NO_ERROR;
		}

		/// <summary>
		/// Fills stCSReqSearchQQMusic; when the field is already set, it is reused rather than
		/// replaced.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqSearchQQMusic(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType result;
			if (obj.stCSReqSearchQQMusic == null)
			{
				obj.stCSReqSearchQQMusic = new CSReqSearchQQMusic();
			}
			if ((result = obj.stCSReqSearchQQMusic.unpack(ref srcBuf, cutVer)) != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return TdrError.ErrorType.TDR_NO_ERROR;
		}

		/// <summary>
		/// Decodes stCSResSearchQQMusic, returning TDR_NO_ERROR only after a successful nested
		/// unpack.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSResSearchQQMusic(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType result;
			if (obj.stCSResSearchQQMusic == null)
			{
				obj.stCSResSearchQQMusic = new CSResSearchQQMusic();
			}
			if ((result = obj.stCSResSearchQQMusic.unpack(ref srcBuf, cutVer)) != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return TdrError.ErrorType.TDR_NO_ERROR;
		}

		/// <summary>
		/// Targets stCSReqGetQQMusicUrl; cutVer is passed on without inspection.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqGetQQMusicUrl(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType result;
			if (obj.stCSReqGetQQMusicUrl == null)
			{
				obj.stCSReqGetQQMusicUrl = new CSReqGetQQMusicUrl();
			}
			if ((result = obj.stCSReqGetQQMusicUrl.unpack(ref srcBuf, cutVer)) != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return TdrError.ErrorType.TDR_NO_ERROR;
		}

		/// <summary>
		/// Fills stCSResGetQQMusicUrl; an error from its unpack is returned with no cleanup of the
		/// field.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSResGetQQMusicUrl(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType result;
			if (obj.stCSResGetQQMusicUrl == null)
			{
				obj.stCSResGetQQMusicUrl = new CSResGetQQMusicUrl();
			}
			if ((result = obj.stCSResGetQQMusicUrl.unpack(ref srcBuf, cutVer)) != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return TdrError.ErrorType.TDR_NO_ERROR;
		}

		/// <summary>
		/// Decodes stCSReqGetTitleList; the null check guarantees a target instance before reading.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqGetTitleList(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType result;
			if (obj.stCSReqGetTitleList == null)
			{
				obj.stCSReqGetTitleList = new CSReqGetTitleList();
			}
			if ((result = obj.stCSReqGetTitleList.unpack(ref srcBuf, cutVer)) != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return TdrError.ErrorType.TDR_NO_ERROR;
		}

		/// <summary>
		/// Targets stCSResGetTitleList; any list bounds are enforced, if at all, by the nested
		/// unpack, not by this helper.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSResGetTitleList(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType result;
			if (obj.stCSResGetTitleList == null)
			{
				obj.stCSResGetTitleList = new CSResGetTitleList();
			}
			if ((result = obj.stCSResGetTitleList.unpack(ref srcBuf, cutVer)) != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return TdrError.ErrorType.TDR_NO_ERROR;
		}

		/// <summary>
		/// Fills stCSReqActivateTitle with the same reuse-or-create rule as every sibling.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqActivateTitle(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType result;
			if (obj.stCSReqActivateTitle == null)
			{
				obj.stCSReqActivateTitle = new CSReqActivateTitle();
			}
			if ((result = obj.stCSReqActivateTitle.unpack(ref srcBuf, cutVer)) != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return TdrError.ErrorType.TDR_NO_ERROR;
		}

		/// <summary>
		/// Decodes stCSResActivateTitle; its result is the nested code, success or not.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSResActivateTitle(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType result;
			if (obj.stCSResActivateTitle == null)
			{
				obj.stCSResActivateTitle = new CSResActivateTitle();
			}
			if ((result = obj.stCSResActivateTitle.unpack(ref srcBuf, cutVer)) != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return TdrError.ErrorType.TDR_NO_ERROR;
		}

		/// <summary>
		/// Targets stCSReqReadNewTitle; only this field of obj changes.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqReadNewTitle(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType result;
			if (obj.stCSReqReadNewTitle == null)
			{
				obj.stCSReqReadNewTitle = new CSReqReadNewTitle();
			}
			if ((result = obj.stCSReqReadNewTitle.unpack(ref srcBuf, cutVer)) != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return TdrError.ErrorType.TDR_NO_ERROR;
		}

		/// <summary>
		/// Fills stCSNotifyNewTitle; a fresh obj gets a new CSNotifyNewTitle here before it is
		/// unpacked.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSNotifyNewTitle(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType result;
			if (obj.stCSNotifyNewTitle == null)
			{
				obj.stCSNotifyNewTitle = new CSNotifyNewTitle();
			}
			if ((result = obj.stCSNotifyNewTitle.unpack(ref srcBuf, cutVer)) != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return TdrError.ErrorType.TDR_NO_ERROR;
		}

		/// <summary>
		/// Decodes stCSReqGetTitleTotalPower, passing srcBuf by ref so buffer changes reach the
		/// caller.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqGetTitleTotalPower(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType result;
			if (obj.stCSReqGetTitleTotalPower == null)
			{
				obj.stCSReqGetTitleTotalPower = new CSReqGetTitleTotalPower();
			}
			if ((result = obj.stCSReqGetTitleTotalPower.unpack(ref srcBuf, cutVer)) != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return TdrError.ErrorType.TDR_NO_ERROR;
		}

		/// <summary>
		/// Targets stCSRspGetTitleTotalPower. The field name uses Rsp, and the code refers to it
		/// exactly as spelled.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSRspGetTitleTotalPower(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType result;
			if (obj.stCSRspGetTitleTotalPower == null)
			{
				obj.stCSRspGetTitleTotalPower = new CSRspGetTitleTotalPower();
			}
			if ((result = obj.stCSRspGetTitleTotalPower.unpack(ref srcBuf, cutVer)) != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return TdrError.ErrorType.TDR_NO_ERROR;
		}

		/// <summary>
		/// Fills stCSRequestAcceptTask; a failure code stops the method and is returned as is.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSRequestAcceptTask(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType result;
			if (obj.stCSRequestAcceptTask == null)
			{
				obj.stCSRequestAcceptTask = new CSRequestAcceptTask();
			}
			if ((result = obj.stCSRequestAcceptTask.unpack(ref srcBuf, cutVer)) != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return TdrError.ErrorType.TDR_NO_ERROR;
		}

		/// <summary>
		/// Decodes stCSResponseAcceptTask, creating the instance only on first use for this obj.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSResponseAcceptTask(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType result;
			if (obj.stCSResponseAcceptTask == null)
			{
				obj.stCSResponseAcceptTask = new CSResponseAcceptTask();
			}
			if ((result = obj.stCSResponseAcceptTask.unpack(ref srcBuf, cutVer)) != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return TdrError.ErrorType.TDR_NO_ERROR;
		}

		/// <summary>
		/// Targets stCSRequestCommitTask; the method's success depends solely on the nested unpack.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSRequestCommitTask(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType result;
			if (obj.stCSRequestCommitTask == null)
			{
				obj.stCSRequestCommitTask = new CSRequestCommitTask();
			}
			if ((result = obj.stCSRequestCommitTask.unpack(ref srcBuf, cutVer)) != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return TdrError.ErrorType.TDR_NO_ERROR;
		}

		/// <summary>
		/// Fills stCSResponseCommitTask; on error the partly decoded instance stays on obj.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSResponseCommitTask(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType result;
			if (obj.stCSResponseCommitTask == null)
			{
				obj.stCSResponseCommitTask = new CSResponseCommitTask();
			}
			if ((result = obj.stCSResponseCommitTask.unpack(ref srcBuf, cutVer)) != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return TdrError.ErrorType.TDR_NO_ERROR;
		}

		/// <summary>
		/// Decodes stCSNotifyTaskInfo; the cutVer value is forwarded without being checked here.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSNotifyTaskInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType result;
			if (obj.stCSNotifyTaskInfo == null)
			{
				obj.stCSNotifyTaskInfo = new CSNotifyTaskInfo();
			}
			if ((result = obj.stCSNotifyTaskInfo.unpack(ref srcBuf, cutVer)) != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return TdrError.ErrorType.TDR_NO_ERROR;
		}

		/// <summary>
		/// Targets stCSUpdateTaskInfo, which is a different field from stCSNotifyTaskInfo above,
		/// with its own instance.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSUpdateTaskInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType result;
			if (obj.stCSUpdateTaskInfo == null)
			{
				obj.stCSUpdateTaskInfo = new CSUpdateTaskInfo();
			}
			if ((result = obj.stCSUpdateTaskInfo.unpack(ref srcBuf, cutVer)) != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return TdrError.ErrorType.TDR_NO_ERROR;
		}

		/// <summary>
		/// Fills stCSReqMianZuoTask; an existing instance is unpacked again in place.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqMianZuoTask(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType result;
			if (obj.stCSReqMianZuoTask == null)
			{
				obj.stCSReqMianZuoTask = new CSReqMianZuoTask();
			}
			if ((result = obj.stCSReqMianZuoTask.unpack(ref srcBuf, cutVer)) != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return TdrError.ErrorType.TDR_NO_ERROR;
		}

		/// <summary>
		/// Decodes stCSResMianZuoTask and returns the nested code directly.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSResMianZuoTask(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType result;
			if (obj.stCSResMianZuoTask == null)
			{
				obj.stCSResMianZuoTask = new CSResMianZuoTask();
			}
			if ((result = obj.stCSResMianZuoTask.unpack(ref srcBuf, cutVer)) != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return TdrError.ErrorType.TDR_NO_ERROR;
		}

		/// <summary>
		/// Targets stCSReqExtraAcceptTask; apart from the null test, no checks are made before the
		/// nested unpack.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqExtraAcceptTask(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType result;
			if (obj.stCSReqExtraAcceptTask == null)
			{
				obj.stCSReqExtraAcceptTask = new CSReqExtraAcceptTask();
			}
			if ((result = obj.stCSReqExtraAcceptTask.unpack(ref srcBuf, cutVer)) != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return TdrError.ErrorType.TDR_NO_ERROR;
		}

		/// <summary>
		/// Fills stCSReqChangeJiMao; a new instance is created only when the field is null.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqChangeJiMao(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType result;
			if (obj.stCSReqChangeJiMao == null)
			{
				obj.stCSReqChangeJiMao = new CSReqChangeJiMao();
			}
			if ((result = obj.stCSReqChangeJiMao.unpack(ref srcBuf, cutVer)) != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return TdrError.ErrorType.TDR_NO_ERROR;
		}

		/// <summary>
		/// Decodes stCSResChangeJiMao, passing through TDR_NO_ERROR or the failing code alike.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSResChangeJiMao(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType result;
			if (obj.stCSResChangeJiMao == null)
			{
				obj.stCSResChangeJiMao = new CSResChangeJiMao();
			}
			if ((result = obj.stCSResChangeJiMao.unpack(ref srcBuf, cutVer)) != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return TdrError.ErrorType.TDR_NO_ERROR;
		}

		/// <summary>
		/// Targets stCSNotifyJiMaoBegin, with the same steps as every other helper: ensure an
		/// instance, unpack from srcBuf with cutVer, and return the nested code.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSNotifyJiMaoBegin(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType result;
			if (obj.stCSNotifyJiMaoBegin == null)
			{
				obj.stCSNotifyJiMaoBegin = new CSNotifyJiMaoBegin();
			}
			if ((result = obj.stCSNotifyJiMaoBegin.unpack(ref srcBuf, cutVer)) != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return TdrError.ErrorType.TDR_NO_ERROR;
		}
	}
}
