/*
 * Decodes single members of a CSMsgBody from a TdrReadBuf, one static loader per member field.
 * Each loader takes the body explicitly and makes sure its one field holds an instance. It then
 * hands the buffer, by ref, and cutVer unchanged to that instance's own load, and returns the
 * TdrError code that load produced. The loaders share no state beyond the obj passed in and never
 * call one another. All have the same signature, so any of them fits a single delegate type.
 */
namespace net
{
	public partial class CSMsgBody
	{
		/// <summary>
		/// Fills obj.stCSNotifyPWorldCntInfo from srcBuf. obj must be non-null: its field is read
		/// first, and a null obj throws NullReferenceException before anything is decoded.
		/// </summary>
		private static TdrError.ErrorType load_stCSNotifyPWorldCntInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			// Every path to a return passes the load call below, so this starting value is always
			// overwritten and is never itself what gets returned.
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			// Allocates only when the field is empty. An instance left in the field by an earlier
			// decode into the same obj is reused rather than replaced.
			if (obj.stCSNotifyPWorldCntInfo == null)
			{
				obj.stCSNotifyPWorldCntInfo = new CSNotifyPWorldCntInfo();
			}
			// The allocation above must come first, because load is called on the field's instance
			// and calling it on null would throw. srcBuf goes on by ref, so the nested load works
			// on the caller's own buffer variable.
			result = obj.stCSNotifyPWorldCntInfo.load(ref srcBuf, cutVer);
			// Both branches return the same value: a failure code is passed up at once, and
			// TDR_NO_ERROR falls through to the final return.
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			// Trace: the field starts null and load succeeds, so a new CSNotifyPWorldCntInfo stays
			// in the field and TDR_NO_ERROR is returned.
			return result;
		}

		/// <summary>
		/// Follows the same steps for stCSReqResetClimbTowerPWorldProgress. Only this one field of
		/// obj is written; other members of the body are neither read nor cleared.
		/// </summary>
		private static TdrError.ErrorType load_stCSReqResetClimbTowerPWorldProgress(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqResetClimbTowerPWorldProgress == null)
			{
				obj.stCSReqResetClimbTowerPWorldProgress = new CSReqResetClimbTowerPWorldProgress();
			}
			// If this load fails, the field still holds the instance it was called on, in whatever
			// state that load left it. Nothing here resets it to null.
			result = obj.stCSReqResetClimbTowerPWorldProgress.load(ref srcBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Writes stCSResResetClimbTowerPWorldProgress, a field separate from the Req one above, so
		/// decoding one leaves the other as it was.
		/// </summary>
		private static TdrError.ErrorType load_stCSResResetClimbTowerPWorldProgress(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResResetClimbTowerPWorldProgress == null)
			{
				obj.stCSResResetClimbTowerPWorldProgress = new CSResResetClimbTowerPWorldProgress();
			}
			result = obj.stCSResResetClimbTowerPWorldProgress.load(ref srcBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// For stCSReqAutoChallengeClimbTowerPWorld. On a second call with the same obj, the field
		/// is non-null, so nothing is allocated and the existing object's load runs again.
		/// </summary>
		private static TdrError.ErrorType load_stCSReqAutoChallengeClimbTowerPWorld(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqAutoChallengeClimbTowerPWorld == null)
			{
				obj.stCSReqAutoChallengeClimbTowerPWorld = new CSReqAutoChallengeClimbTowerPWorld();
			}
			result = obj.stCSReqAutoChallengeClimbTowerPWorld.load(ref srcBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Returns exactly the code that CSNotifyAutoChallengeClimbTowerInfo.load gave, with no
		/// mapping or wrapping, so callers compare against the TdrError values directly.
		/// </summary>
		private static TdrError.ErrorType load_stCSNotifyAutoChallengeClimbTowerInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyAutoChallengeClimbTowerInfo == null)
			{
				obj.stCSNotifyAutoChallengeClimbTowerInfo = new CSNotifyAutoChallengeClimbTowerInfo();
			}
			result = obj.stCSNotifyAutoChallengeClimbTowerInfo.load(ref srcBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Decodes into stCSReqStopAutoChallengeClimbTower. There is no exception handling, so
		/// anything the nested load throws reaches the caller unchanged.
		/// </summary>
		private static TdrError.ErrorType load_stCSReqStopAutoChallengeClimbTower(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqStopAutoChallengeClimbTower == null)
			{
				obj.stCSReqStopAutoChallengeClimbTower = new CSReqStopAutoChallengeClimbTower();
			}
			result = obj.stCSReqStopAutoChallengeClimbTower.load(ref srcBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Decodes into stCSResStopAutoChallengeClimbTower. As in every loader here, the field name
		/// is the type name with st in front, and that pairing must hold when a loader is copied or
		/// edited.
		/// </summary>
		private static TdrError.ErrorType load_stCSResStopAutoChallengeClimbTower(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResStopAutoChallengeClimbTower == null)
			{
				obj.stCSResStopAutoChallengeClimbTower = new CSResStopAutoChallengeClimbTower();
			}
			result = obj.stCSResStopAutoChallengeClimbTower.load(ref srcBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Decodes into stCSReqFastAutoChallengeClimbTower. Each call makes at most one allocation,
		/// and only on the first decode into a fresh obj.
		/// </summary>
		private static TdrError.ErrorType load_stCSReqFastAutoChallengeClimbTower(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqFastAutoChallengeClimbTower == null)
			{
				obj.stCSReqFastAutoChallengeClimbTower = new CSReqFastAutoChallengeClimbTower();
			}
			result = obj.stCSReqFastAutoChallengeClimbTower.load(ref srcBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Fills stCSReqGetSAutoChallengeClimbTowerAward with a
		/// CSReqGetSAutoChallengeClimbTowerAward. The Res loader below uses a name without the S,
		/// and each keeps its own field and type as written.
		/// </summary>
		private static TdrError.ErrorType load_stCSReqGetSAutoChallengeClimbTowerAward(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqGetSAutoChallengeClimbTowerAward == null)
			{
				obj.stCSReqGetSAutoChallengeClimbTowerAward = new CSReqGetSAutoChallengeClimbTowerAward();
			}
			result = obj.stCSReqGetSAutoChallengeClimbTowerAward.load(ref srcBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Fills stCSResGetAutoChallengeClimbTowerAward. On success, the decoded values are read by
		/// the caller from this field afterwards, since the method returns only a status code.
		/// </summary>
		private static TdrError.ErrorType load_stCSResGetAutoChallengeClimbTowerAward(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResGetAutoChallengeClimbTowerAward == null)
			{
				obj.stCSResGetAutoChallengeClimbTowerAward = new CSResGetAutoChallengeClimbTowerAward();
			}
			result = obj.stCSResGetAutoChallengeClimbTowerAward.load(ref srcBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Fills stCSReqClimbTowerPWorldInfo. Being static, the method uses no instance state, and
		/// the body to fill comes only through obj.
		/// </summary>
		private static TdrError.ErrorType load_stCSReqClimbTowerPWorldInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqClimbTowerPWorldInfo == null)
			{
				obj.stCSReqClimbTowerPWorldInfo = new CSReqClimbTowerPWorldInfo();
			}
			result = obj.stCSReqClimbTowerPWorldInfo.load(ref srcBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Fills stCSNotifyClimbTowerPWorldInfo. cutVer is not inspected here; it is passed through
		/// so that the nested load decides what to do with it.
		/// </summary>
		private static TdrError.ErrorType load_stCSNotifyClimbTowerPWorldInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyClimbTowerPWorldInfo == null)
			{
				obj.stCSNotifyClimbTowerPWorldInfo = new CSNotifyClimbTowerPWorldInfo();
			}
			result = obj.stCSNotifyClimbTowerPWorldInfo.load(ref srcBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Fills stCSNotifyStarDreamLandRefreshMonster. Trace: the field is already set and load
		/// returns a failure code, so that same code is returned and the old object stays attached.
		/// </summary>
		private static TdrError.ErrorType load_stCSNotifyStarDreamLandRefreshMonster(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyStarDreamLandRefreshMonster == null)
			{
				obj.stCSNotifyStarDreamLandRefreshMonster = new CSNotifyStarDreamLandRefreshMonster();
			}
			result = obj.stCSNotifyStarDreamLandRefreshMonster.load(ref srcBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Fills stCSNotifyPWorldKillMonsterProgress. Because srcBuf is a ref parameter, the caller
		/// must pass an assignable variable, not a property or expression value.
		/// </summary>
		private static TdrError.ErrorType load_stCSNotifyPWorldKillMonsterProgress(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyPWorldKillMonsterProgress == null)
			{
				obj.stCSNotifyPWorldKillMonsterProgress = new CSNotifyPWorldKillMonsterProgress();
			}
			result = obj.stCSNotifyPWorldKillMonsterProgress.load(ref srcBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Fills stCSReqFamousPWorldInfo. The null check and load touch only this field, so the
		/// method can be run for it regardless of which other fields are populated.
		/// </summary>
		private static TdrError.ErrorType load_stCSReqFamousPWorldInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqFamousPWorldInfo == null)
			{
				obj.stCSReqFamousPWorldInfo = new CSReqFamousPWorldInfo();
			}
			result = obj.stCSReqFamousPWorldInfo.load(ref srcBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Fills stCSNotifyFamousPWorldInfo by the same ensure-then-load sequence. The returned
		/// code is the only signal of success; no exception is raised for a failed decode here.
		/// </summary>
		private static TdrError.ErrorType load_stCSNotifyFamousPWorldInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyFamousPWorldInfo == null)
			{
				obj.stCSNotifyFamousPWorldInfo = new CSNotifyFamousPWorldInfo();
			}
			result = obj.stCSNotifyFamousPWorldInfo.load(ref srcBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Fills stCSReqBuyPWorldPower. A new CSReqBuyPWorldPower is created with its parameterless
		/// constructor before load fills it from srcBuf.
		/// </summary>
		private static TdrError.ErrorType load_stCSReqBuyPWorldPower(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqBuyPWorldPower == null)
			{
				obj.stCSReqBuyPWorldPower = new CSReqBuyPWorldPower();
			}
			result = obj.stCSReqBuyPWorldPower.load(ref srcBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Fills stCSReqSettleClientPWorldReq. The field and type names end in Req here, while the
		/// Res loader that follows ends in Res; both are used as they stand.
		/// </summary>
		private static TdrError.ErrorType load_stCSReqSettleClientPWorldReq(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqSettleClientPWorldReq == null)
			{
				obj.stCSReqSettleClientPWorldReq = new CSReqSettleClientPWorldReq();
			}
			result = obj.stCSReqSettleClientPWorldReq.load(ref srcBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Fills stCSResSettleClientPWorldRes. If load fails, the caller gets the code while the
		/// partly used instance remains in obj.
		/// </summary>
		private static TdrError.ErrorType load_stCSResSettleClientPWorldRes(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResSettleClientPWorldRes == null)
			{
				obj.stCSResSettleClientPWorldRes = new CSResSettleClientPWorldRes();
			}
			result = obj.stCSResSettleClientPWorldRes.load(ref srcBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Fills stCSReqSpeak. A repeated decode into the same obj leaves the same CSReqSpeak
		/// reference in the field, so outside references to it see the new values.
		/// </summary>
		private static TdrError.ErrorType load_stCSReqSpeak(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqSpeak == null)
			{
				obj.stCSReqSpeak = new CSReqSpeak();
			}
			result = obj.stCSReqSpeak.load(ref srcBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Fills stCSNotifySpeak. The method returns after exactly one nested load call; nothing is
		/// read from srcBuf directly here.
		/// </summary>
		private static TdrError.ErrorType load_stCSNotifySpeak(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifySpeak == null)
			{
				obj.stCSNotifySpeak = new CSNotifySpeak();
			}
			result = obj.stCSNotifySpeak.load(ref srcBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Fills stChatSvrRoleLoginReq with a ChatSvrRoleLoginReq. Its names lack the CS prefix,
		/// but the steps are identical to the other loaders.
		/// </summary>
		private static TdrError.ErrorType load_stChatSvrRoleLoginReq(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stChatSvrRoleLoginReq == null)
			{
				obj.stChatSvrRoleLoginReq = new ChatSvrRoleLoginReq();
			}
			result = obj.stChatSvrRoleLoginReq.load(ref srcBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Fills stChatSvrRoleLogoutReq. As with the other loaders, the buffer state after return
		/// is whatever ChatSvrRoleLogoutReq.load left in the caller's variable.
		/// </summary>
		private static TdrError.ErrorType load_stChatSvrRoleLogoutReq(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stChatSvrRoleLogoutReq == null)
			{
				obj.stChatSvrRoleLogoutReq = new ChatSvrRoleLogoutReq();
			}
			result = obj.stChatSvrRoleLogoutReq.load(ref srcBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Fills stChatSvrRoleLoginRes. This field is separate from stChatSvrRoleLoginReq, so
		/// loading one does not create or change the other.
		/// </summary>
		private static TdrError.ErrorType load_stChatSvrRoleLoginRes(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stChatSvrRoleLoginRes == null)
			{
				obj.stChatSvrRoleLoginRes = new ChatSvrRoleLoginRes();
			}
			result = obj.stChatSvrRoleLoginRes.load(ref srcBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Fills stChatSvrHeartBeatReq. Trace: a fresh obj with a successful load leaves one new
		/// ChatSvrHeartBeatReq in the field, and the method returns TDR_NO_ERROR.
		/// </summary>
		private static TdrError.ErrorType load_stChatSvrHeartBeatReq(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stChatSvrHeartBeatReq == null)
			{
				obj.stChatSvrHeartBeatReq = new ChatSvrHeartBeatReq();
			}
			result = obj.stChatSvrHeartBeatReq.load(ref srcBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Fills stChatSvrHeartBeatRes. The TdrError result goes back unchanged, so a caller
		/// chaining loaders should stop on the first code other than TDR_NO_ERROR.
		/// </summary>
		private static TdrError.ErrorType load_stChatSvrHeartBeatRes(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stChatSvrHeartBeatRes == null)
			{
				obj.stChatSvrHeartBeatRes = new ChatSvrHeartBeatRes();
			}
			result = obj.stChatSvrHeartBeatRes.load(ref srcBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Fills stCSResSpeak, separate from stCSReqSpeak and stCSNotifySpeak above. Each loader
		/// owns only its own field.
		/// </summary>
		private static TdrError.ErrorType load_stCSResSpeak(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResSpeak == null)
			{
				obj.stCSResSpeak = new CSResSpeak();
			}
			result = obj.stCSResSpeak.load(ref srcBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Fills stCSNotifyVoipAuthKey. The decoded contents stay in obj after return, for as long
		/// as the caller keeps the body.
		/// </summary>
		private static TdrError.ErrorType load_stCSNotifyVoipAuthKey(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyVoipAuthKey == null)
			{
				obj.stCSNotifyVoipAuthKey = new CSNotifyVoipAuthKey();
			}
			result = obj.stCSNotifyVoipAuthKey.load(ref srcBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Fills stCSReqVoipSpeak. The null test is on the field, not on obj, so an empty obj still
		/// needs to be a real CSMsgBody instance.
		/// </summary>
		private static TdrError.ErrorType load_stCSReqVoipSpeak(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqVoipSpeak == null)
			{
				obj.stCSReqVoipSpeak = new CSReqVoipSpeak();
			}
			result = obj.stCSReqVoipSpeak.load(ref srcBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Fills stCSNotifyVoipSpeak. The created instance is stored in obj before decoding starts,
		/// so it is attached even when load returns an error.
		/// </summary>
		private static TdrError.ErrorType load_stCSNotifyVoipSpeak(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyVoipSpeak == null)
			{
				obj.stCSNotifyVoipSpeak = new CSNotifyVoipSpeak();
			}
			result = obj.stCSNotifyVoipSpeak.load(ref srcBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Fills stCSNotifyVoiceRoomInfo. cutVer reaches CSNotifyVoiceRoomInfo.load with the value
		/// the caller gave, unmodified.
		/// </summary>
		private static TdrError.ErrorType load_stCSNotifyVoiceRoomInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyVoiceRoomInfo == null)
			{
				obj.stCSNotifyVoiceRoomInfo = new CSNotifyVoiceRoomInfo();
			}
			result = obj.stCSNotifyVoiceRoomInfo.load(ref srcBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Fills stCSNotifyVoiceRoomMemberList. Any sizes or counts inside the list are read by the
		/// nested load, not by this method.
		/// </summary>
		private static TdrError.ErrorType load_stCSNotifyVoiceRoomMemberList(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyVoiceRoomMemberList == null)
			{
				obj.stCSNotifyVoiceRoomMemberList = new CSNotifyVoiceRoomMemberList();
			}
			result = obj.stCSNotifyVoiceRoomMemberList.load(ref srcBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Fills stCSNotifyVoiceRoomAddMember with the usual sequence: create it if null, load
		/// through srcBuf, and return the load's code.
		/// </summary>
		private static TdrError.ErrorType load_stCSNotifyVoiceRoomAddMember(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyVoiceRoomAddMember == null)
			{
				obj.stCSNotifyVoiceRoomAddMember = new CSNotifyVoiceRoomAddMember();
			}
			result = obj.stCSNotifyVoiceRoomAddMember.load(ref srcBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Fills stCSNotifyLeaveVoiceRoom. Reusing a non-null instance avoids a new allocation on
		/// each decode into the same body.
		/// </summary>
		private static TdrError.ErrorType load_stCSNotifyLeaveVoiceRoom(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyLeaveVoiceRoom == null)
			{
				obj.stCSNotifyLeaveVoiceRoom = new CSNotifyLeaveVoiceRoom();
			}
			result = obj.stCSNotifyLeaveVoiceRoom.load(ref srcBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Fills stCSReqChangeVoiceRoom. A failure code from its load is returned before reaching
		/// the final return, though the value is the same either way.
		/// </summary>
		private static TdrError.ErrorType load_stCSReqChangeVoiceRoom(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqChangeVoiceRoom == null)
			{
				obj.stCSReqChangeVoiceRoom = new CSReqChangeVoiceRoom();
			}
			result = obj.stCSReqChangeVoiceRoom.load(ref srcBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Fills stCSReqCountryVoiceRoomOpenMic. This field is distinct from the CloseMic one
		/// below, and each loader writes just its own.
		/// </summary>
		private static TdrError.ErrorType load_stCSReqCountryVoiceRoomOpenMic(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqCountryVoiceRoomOpenMic == null)
			{
				obj.stCSReqCountryVoiceRoomOpenMic = new CSReqCountryVoiceRoomOpenMic();
			}
			result = obj.stCSReqCountryVoiceRoomOpenMic.load(ref srcBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Fills stCSReqCountryVoiceRoomCloseMic. Trace: the field is null and load fails, so a new
		/// instance stays in the field and the failure code is returned.
		/// </summary>
		private static TdrError.ErrorType load_stCSReqCountryVoiceRoomCloseMic(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqCountryVoiceRoomCloseMic == null)
			{
				obj.stCSReqCountryVoiceRoomCloseMic = new CSReqCountryVoiceRoomCloseMic();
			}
			result = obj.stCSReqCountryVoiceRoomCloseMic.load(ref srcBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Fills stCSReqUpdateCommExp. After a successful return, the caller reads the decoded
		/// request from obj.stCSReqUpdateCommExp.
		/// </summary>
		private static TdrError.ErrorType load_stCSReqUpdateCommExp(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqUpdateCommExp == null)
			{
				obj.stCSReqUpdateCommExp = new CSReqUpdateCommExp();
			}
			result = obj.stCSReqUpdateCommExp.load(ref srcBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Fills stCSResUpdateCommExp. The method does not compare cutVer with anything; any
		/// version handling lies inside the nested load.
		/// </summary>
		private static TdrError.ErrorType load_stCSResUpdateCommExp(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResUpdateCommExp == null)
			{
				obj.stCSResUpdateCommExp = new CSResUpdateCommExp();
			}
			result = obj.stCSResUpdateCommExp.load(ref srcBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Fills stCSReqResetCommExp. The steps and return behaviour match the Update pair above,
		/// applied to this field only.
		/// </summary>
		private static TdrError.ErrorType load_stCSReqResetCommExp(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqResetCommExp == null)
			{
				obj.stCSReqResetCommExp = new CSReqResetCommExp();
			}
			result = obj.stCSReqResetCommExp.load(ref srcBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Fills stCSResResetCommExp. Since load is called on the field itself, the field must be
		/// set first; that is what the null check guarantees.
		/// </summary>
		private static TdrError.ErrorType load_stCSResResetCommExp(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResResetCommExp == null)
			{
				obj.stCSResResetCommExp = new CSResResetCommExp();
			}
			result = obj.stCSResResetCommExp.load(ref srcBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Fills stCSReqSummonVoiceRoom. Decoding again into the same obj reuses the
		/// CSReqSummonVoiceRoom already there.
		/// </summary>
		private static TdrError.ErrorType load_stCSReqSummonVoiceRoom(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqSummonVoiceRoom == null)
			{
				obj.stCSReqSummonVoiceRoom = new CSReqSummonVoiceRoom();
			}
			result = obj.stCSReqSummonVoiceRoom.load(ref srcBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Fills stCSReqGetSummonVoiceRoomCD. The name ends in CD as written, and its field and
		/// type agree exactly.
		/// </summary>
		private static TdrError.ErrorType load_stCSReqGetSummonVoiceRoomCD(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqGetSummonVoiceRoomCD == null)
			{
				obj.stCSReqGetSummonVoiceRoomCD = new CSReqGetSummonVoiceRoomCD();
			}
			result = obj.stCSReqGetSummonVoiceRoomCD.load(ref srcBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Fills stCSResGetSummonVoiceRoomCD. An exception from the nested load leaves the field
		/// set, because the assignment ran before the call.
		/// </summary>
		private static TdrError.ErrorType load_stCSResGetSummonVoiceRoomCD(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResGetSummonVoiceRoomCD == null)
			{
				obj.stCSResGetSummonVoiceRoomCD = new CSResGetSummonVoiceRoomCD();
			}
			result = obj.stCSResGetSummonVoiceRoomCD.load(ref srcBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Fills stCSReqChangeVoiceRoomModel. Whatever srcBuf holds after return comes from the
		/// nested load working on the caller's variable.
		/// </summary>
		private static TdrError.ErrorType load_stCSReqChangeVoiceRoomModel(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqChangeVoiceRoomModel == null)
			{
				obj.stCSReqChangeVoiceRoomModel = new CSReqChangeVoiceRoomModel();
			}
			result = obj.stCSReqChangeVoiceRoomModel.load(ref srcBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Fills stCSNotifyVoiceRoomMicStatus. The return value is success only if
		/// CSNotifyVoiceRoomMicStatus.load reported TDR_NO_ERROR.
		/// </summary>
		private static TdrError.ErrorType load_stCSNotifyVoiceRoomMicStatus(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyVoiceRoomMicStatus == null)
			{
				obj.stCSNotifyVoiceRoomMicStatus = new CSNotifyVoiceRoomMicStatus();
			}
			result = obj.stCSNotifyVoiceRoomMicStatus.load(ref srcBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Fills stCSReqGetVoiceRoomModel. Only the field named here is allocated, even when other
		/// fields of obj are still null.
		/// </summary>
		private static TdrError.ErrorType load_stCSReqGetVoiceRoomModel(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqGetVoiceRoomModel == null)
			{
				obj.stCSReqGetVoiceRoomModel = new CSReqGetVoiceRoomModel();
			}
			result = obj.stCSReqGetVoiceRoomModel.load(ref srcBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Fills stCSResGetVoiceRoomModel. When the field is already set, no new
		/// CSResGetVoiceRoomModel is made and the old reference is kept.
		/// </summary>
		private static TdrError.ErrorType load_stCSResGetVoiceRoomModel(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResGetVoiceRoomModel == null)
			{
				obj.stCSResGetVoiceRoomModel = new CSResGetVoiceRoomModel();
			}
			result = obj.stCSResGetVoiceRoomModel.load(ref srcBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Fills stCSReqTalkToBeauty. obj must be non-null, and srcBuf a variable the callee may
		/// update through ref.
		/// </summary>
		private static TdrError.ErrorType load_stCSReqTalkToBeauty(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqTalkToBeauty == null)
			{
				obj.stCSReqTalkToBeauty = new CSReqTalkToBeauty();
			}
			result = obj.stCSReqTalkToBeauty.load(ref srcBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Fills stCSResTalkToBeauty. This is its own field, apart from stCSReqTalkToBeauty, and
		/// one decode changes only this one.
		/// </summary>
		private static TdrError.ErrorType load_stCSResTalkToBeauty(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResTalkToBeauty == null)
			{
				obj.stCSResTalkToBeauty = new CSResTalkToBeauty();
			}
			result = obj.stCSResTalkToBeauty.load(ref srcBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Fills stCSNotifyServerAntiData. The data is decoded only by the nested load; this method
		/// neither checks nor changes it.
		/// </summary>
		private static TdrError.ErrorType load_stCSNotifyServerAntiData(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyServerAntiData == null)
			{
				obj.stCSNotifyServerAntiData = new CSNotifyServerAntiData();
			}
			result = obj.stCSNotifyServerAntiData.load(ref srcBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Fills stCSNotifyClientAntiData, separate from the server variant above, by the same
		/// ensure-then-load steps.
		/// </summary>
		private static TdrError.ErrorType load_stCSNotifyClientAntiData(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyClientAntiData == null)
			{
				obj.stCSNotifyClientAntiData = new CSNotifyClientAntiData();
			}
			result = obj.stCSNotifyClientAntiData.load(ref srcBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Fills stCSNotifyBeautySvrAccess. The result code comes straight from its load;
		/// TDR_NO_ERROR means the field now holds the decoded values.
		/// </summary>
		private static TdrError.ErrorType load_stCSNotifyBeautySvrAccess(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyBeautySvrAccess == null)
			{
				obj.stCSNotifyBeautySvrAccess = new CSNotifyBeautySvrAccess();
			}
			result = obj.stCSNotifyBeautySvrAccess.load(ref srcBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Fills stCSNotifyBeautyTalk. Trace: on a second decode that succeeds, the existing
		/// instance is refilled and TDR_NO_ERROR is returned with no allocation.
		/// </summary>
		private static TdrError.ErrorType load_stCSNotifyBeautyTalk(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyBeautyTalk == null)
			{
				obj.stCSNotifyBeautyTalk = new CSNotifyBeautyTalk();
			}
			result = obj.stCSNotifyBeautyTalk.load(ref srcBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Fills stCSNotifyCommExp with the same sequence as every loader here: create the instance
		/// if null, load it from srcBuf with cutVer, and return its code.
		/// </summary>
		private static TdrError.ErrorType load_stCSNotifyCommExp(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyCommExp == null)
			{
				obj.stCSNotifyCommExp = new CSNotifyCommExp();
			}
			// Any change to what this field holds must come through CSNotifyCommExp.load, since
			// this method sets nothing else on the instance.
			result = obj.stCSNotifyCommExp.load(ref srcBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}
	}
}
