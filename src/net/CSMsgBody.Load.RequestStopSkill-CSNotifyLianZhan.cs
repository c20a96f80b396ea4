/*
 * Reads message-body members out of a TDR read buffer into a CSMsgBody, with one private static
 * loader per member, from the stop-skill request through to the lian-zhan notify. Each loader
 * takes the target body, the buffer by ref and a cut version. It creates the member object only if
 * that field is still null, then hands the buffer and version to that member's own load method.
 * The member's error code is returned as is, so TDR_NO_ERROR means the nested load succeeded. The
 * loaders share no state beyond the fields of the body they are given, and none needs another to
 * have run first.
 */
namespace net
{
	public partial class CSMsgBody
	{
		/// <summary>
		/// Loads stRequestStopSkill. A null obj throws NullReferenceException at the first field
		/// access, so callers must pass a constructed body.
		/// </summary>
		private static TdrError.ErrorType load_stRequestStopSkill(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			// Starts as TDR_NO_ERROR, but the nested load result always overwrites it before any
			// return.
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			// An instance left from an earlier load is reused rather than replaced, so allocation
			// happens only when the field is null, as on the first load into a fresh body.
			if (obj.stRequestStopSkill == null)
			{
				// Assigned before load runs, so the field stays non-null even if the load below
				// fails.
				obj.stRequestStopSkill = new RequestStopSkill();
			}
			// srcBuf is passed by ref, so any change the nested load makes to it reaches the
			// caller. cutVer is forwarded unchanged.
			errorType = obj.stRequestStopSkill.load(ref srcBuf, cutVer);
			// A failing code is passed up as the nested load produced it, and the member is
			// neither reset nor cleared.
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}
		/// <summary>
		/// Fills stNotifyStopSkill with a NotifyStopSkill, created only when missing. The caller
		/// receives whatever error code that object's load returns.
		/// </summary>
		private static TdrError.ErrorType load_stNotifyStopSkill(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stNotifyStopSkill == null)
			{
				obj.stNotifyStopSkill = new NotifyStopSkill();
			}
			// The same NotifyStopSkill instance receives the buffer on every call after the first,
			// so anyone holding a reference to it sees the reloaded object.
			errorType = obj.stNotifyStopSkill.load(ref srcBuf, cutVer);
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}
		/// <summary>
		/// Loads stCSInstallSkillReq. When a CSInstallSkillReq is already in place, that same
		/// object is handed the buffer again instead of a new one.
		/// </summary>
		private static TdrError.ErrorType load_stCSInstallSkillReq(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSInstallSkillReq == null)
			{
				obj.stCSInstallSkillReq = new CSInstallSkillReq();
			}
			errorType = obj.stCSInstallSkillReq.load(ref srcBuf, cutVer);
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}
		/// <summary>
		/// Uses the same create-if-null-then-load sequence for stCSInstallSkillRes. A failed read
		/// still leaves the new CSInstallSkillRes attached to the body.
		/// </summary>
		private static TdrError.ErrorType load_stCSInstallSkillRes(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSInstallSkillRes == null)
			{
				obj.stCSInstallSkillRes = new CSInstallSkillRes();
			}
			errorType = obj.stCSInstallSkillRes.load(ref srcBuf, cutVer);
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}
		/// <summary>
		/// Reads stCSNotifyInstalledSkillList through CSNotifyInstalledSkillList.load, passing
		/// cutVer through unchanged.
		/// </summary>
		private static TdrError.ErrorType load_stCSNotifyInstalledSkillList(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyInstalledSkillList == null)
			{
				obj.stCSNotifyInstalledSkillList = new CSNotifyInstalledSkillList();
			}
			errorType = obj.stCSNotifyInstalledSkillList.load(ref srcBuf, cutVer);
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}
		/// <summary>
		/// Populates stCSNotifyClearSkillResult. The method reads no bytes itself; all decoding
		/// happens inside CSNotifyClearSkillResult.load.
		/// </summary>
		private static TdrError.ErrorType load_stCSNotifyClearSkillResult(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyClearSkillResult == null)
			{
				obj.stCSNotifyClearSkillResult = new CSNotifyClearSkillResult();
			}
			errorType = obj.stCSNotifyClearSkillResult.load(ref srcBuf, cutVer);
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}
		/// <summary>
		/// Loader for stCSQueryActorHpReq. obj must be non-null, and the return is TDR_NO_ERROR
		/// only when CSQueryActorHpReq.load reports it.
		/// </summary>
		private static TdrError.ErrorType load_stCSQueryActorHpReq(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSQueryActorHpReq == null)
			{
				obj.stCSQueryActorHpReq = new CSQueryActorHpReq();
			}
			errorType = obj.stCSQueryActorHpReq.load(ref srcBuf, cutVer);
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}
		/// <summary>
		/// Loads stCSQueryActorHpRes. It allocates a CSQueryActorHpRes only if the field is null
		/// and returns its load result untouched.
		/// </summary>
		private static TdrError.ErrorType load_stCSQueryActorHpRes(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSQueryActorHpRes == null)
			{
				obj.stCSQueryActorHpRes = new CSQueryActorHpRes();
			}
			errorType = obj.stCSQueryActorHpRes.load(ref srcBuf, cutVer);
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}
		/// <summary>
		/// Fills stCSNotifySkillConjureMonsterInfo. Because the buffer is passed by ref, whatever
		/// the nested load does to it stays visible to the caller.
		/// </summary>
		private static TdrError.ErrorType load_stCSNotifySkillConjureMonsterInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifySkillConjureMonsterInfo == null)
			{
				obj.stCSNotifySkillConjureMonsterInfo = new CSNotifySkillConjureMonsterInfo();
			}
			errorType = obj.stCSNotifySkillConjureMonsterInfo.load(ref srcBuf, cutVer);
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}
		/// <summary>
		/// Reads stCSReportHeroSpecialSceneHpReq into a reused or newly made
		/// CSReportHeroSpecialSceneHpReq and passes back its error code.
		/// </summary>
		private static TdrError.ErrorType load_stCSReportHeroSpecialSceneHpReq(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReportHeroSpecialSceneHpReq == null)
			{
				obj.stCSReportHeroSpecialSceneHpReq = new CSReportHeroSpecialSceneHpReq();
			}
			errorType = obj.stCSReportHeroSpecialSceneHpReq.load(ref srcBuf, cutVer);
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}
		/// <summary>
		/// Loader for stCSNotifyAddAdvanceSkill. Any non-success code from
		/// CSNotifyAddAdvanceSkill.load ends the method with that same code.
		/// </summary>
		private static TdrError.ErrorType load_stCSNotifyAddAdvanceSkill(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyAddAdvanceSkill == null)
			{
				obj.stCSNotifyAddAdvanceSkill = new CSNotifyAddAdvanceSkill();
			}
			errorType = obj.stCSNotifyAddAdvanceSkill.load(ref srcBuf, cutVer);
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}
		/// <summary>
		/// Fills stCliNotitySvrSeq, whose instance type is CSCliNotitySvrSeq. The field name and
		/// the class name differ, so search by both when tracing it.
		/// </summary>
		private static TdrError.ErrorType load_stCliNotitySvrSeq(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCliNotitySvrSeq == null)
			{
				obj.stCliNotitySvrSeq = new CSCliNotitySvrSeq();
			}
			errorType = obj.stCliNotitySvrSeq.load(ref srcBuf, cutVer);
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}
		/// <summary>
		/// Loads stReqGetCountryInfo via CSReqGetCountryInfo, creating the object only when the
		/// body does not hold one yet.
		/// </summary>
		private static TdrError.ErrorType load_stReqGetCountryInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stReqGetCountryInfo == null)
			{
				obj.stReqGetCountryInfo = new CSReqGetCountryInfo();
			}
			errorType = obj.stReqGetCountryInfo.load(ref srcBuf, cutVer);
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}
		/// <summary>
		/// Reads stResGetCountryInfo. The CSResGetCountryInfo is attached before its load runs, so
		/// it remains on the body after an error.
		/// </summary>
		private static TdrError.ErrorType load_stResGetCountryInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stResGetCountryInfo == null)
			{
				obj.stResGetCountryInfo = new CSResGetCountryInfo();
			}
			errorType = obj.stResGetCountryInfo.load(ref srcBuf, cutVer);
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}
		/// <summary>
		/// Populates stNotifyUpdateCountryInfo from the buffer using CSNotifyUpdateCountryInfo.load
		/// and the caller's cutVer.
		/// </summary>
		private static TdrError.ErrorType load_stNotifyUpdateCountryInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stNotifyUpdateCountryInfo == null)
			{
				obj.stNotifyUpdateCountryInfo = new CSNotifyUpdateCountryInfo();
			}
			errorType = obj.stNotifyUpdateCountryInfo.load(ref srcBuf, cutVer);
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}
		/// <summary>
		/// Loader for stReqFormAlly. An existing CSReqFormAlly is loaded again in place rather than
		/// discarded.
		/// </summary>
		private static TdrError.ErrorType load_stReqFormAlly(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stReqFormAlly == null)
			{
				obj.stReqFormAlly = new CSReqFormAlly();
			}
			errorType = obj.stReqFormAlly.load(ref srcBuf, cutVer);
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}
		/// <summary>
		/// Reads stResFormAlly through a CSResFormAlly created on first use and returns the nested
		/// result as is.
		/// </summary>
		private static TdrError.ErrorType load_stResFormAlly(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stResFormAlly == null)
			{
				obj.stResFormAlly = new CSResFormAlly();
			}
			errorType = obj.stResFormAlly.load(ref srcBuf, cutVer);
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}
		/// <summary>
		/// Fills stNotifyFromAllyInvitaion, whose instance type is CSNotifyFormAllyInvitation.
		/// These differing spellings are the real identifiers, so keep them exactly when renaming
		/// or searching.
		/// </summary>
		private static TdrError.ErrorType load_stNotifyFromAllyInvitaion(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stNotifyFromAllyInvitaion == null)
			{
				obj.stNotifyFromAllyInvitaion = new CSNotifyFormAllyInvitation();
			}
			errorType = obj.stNotifyFromAllyInvitaion.load(ref srcBuf, cutVer);
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}
		/// <summary>
		/// Loads stReqFormAllyAnswer, constructing a CSReqFormAllyAnswer only when the field is
		/// null.
		/// </summary>
		private static TdrError.ErrorType load_stReqFormAllyAnswer(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stReqFormAllyAnswer == null)
			{
				obj.stReqFormAllyAnswer = new CSReqFormAllyAnswer();
			}
			errorType = obj.stReqFormAllyAnswer.load(ref srcBuf, cutVer);
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}
		/// <summary>
		/// Reads stNotifyAllyChange with CSNotifyAllyChange.load. A failure code comes back
		/// unchanged and the object stays attached.
		/// </summary>
		private static TdrError.ErrorType load_stNotifyAllyChange(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stNotifyAllyChange == null)
			{
				obj.stNotifyAllyChange = new CSNotifyAllyChange();
			}
			errorType = obj.stNotifyAllyChange.load(ref srcBuf, cutVer);
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}
		/// <summary>
		/// Loader for stReqDismissAlly. This field is the only state touched; no other member of
		/// obj is read or written.
		/// </summary>
		private static TdrError.ErrorType load_stReqDismissAlly(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stReqDismissAlly == null)
			{
				obj.stReqDismissAlly = new CSReqDismissAlly();
			}
			errorType = obj.stReqDismissAlly.load(ref srcBuf, cutVer);
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}
		/// <summary>
		/// Fills stReqAnnounce from srcBuf, reusing any CSReqAnnounce already present.
		/// </summary>
		private static TdrError.ErrorType load_stReqAnnounce(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stReqAnnounce == null)
			{
				obj.stReqAnnounce = new CSReqAnnounce();
			}
			errorType = obj.stReqAnnounce.load(ref srcBuf, cutVer);
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}
		/// <summary>
		/// Loads stReqAppointOfficial. The result is whatever CSReqAppointOfficial.load returns for
		/// this buffer and cutVer.
		/// </summary>
		private static TdrError.ErrorType load_stReqAppointOfficial(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stReqAppointOfficial == null)
			{
				obj.stReqAppointOfficial = new CSReqAppointOfficial();
			}
			errorType = obj.stReqAppointOfficial.load(ref srcBuf, cutVer);
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}
		/// <summary>
		/// Reads stReqDeposeOfficial, making a CSReqDeposeOfficial on first use and leaving all
		/// decoding to it.
		/// </summary>
		private static TdrError.ErrorType load_stReqDeposeOfficial(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stReqDeposeOfficial == null)
			{
				obj.stReqDeposeOfficial = new CSReqDeposeOfficial();
			}
			errorType = obj.stReqDeposeOfficial.load(ref srcBuf, cutVer);
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}
		/// <summary>
		/// Populates stNotifyOfficialChange. Like the other loaders, it does not depend on any
		/// sibling loader having run.
		/// </summary>
		private static TdrError.ErrorType load_stNotifyOfficialChange(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stNotifyOfficialChange == null)
			{
				obj.stNotifyOfficialChange = new CSNotifyOfficialChange();
			}
			errorType = obj.stNotifyOfficialChange.load(ref srcBuf, cutVer);
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}
		/// <summary>
		/// Loader for stReqSeeMilitaryRank via a CSReqSeeMilitaryRank created on demand, returning
		/// its error code.
		/// </summary>
		private static TdrError.ErrorType load_stReqSeeMilitaryRank(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stReqSeeMilitaryRank == null)
			{
				obj.stReqSeeMilitaryRank = new CSReqSeeMilitaryRank();
			}
			errorType = obj.stReqSeeMilitaryRank.load(ref srcBuf, cutVer);
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}
		/// <summary>
		/// Reads stResSeeMilitaryRank. A non-success code is passed up without clearing the
		/// CSResSeeMilitaryRank already assigned.
		/// </summary>
		private static TdrError.ErrorType load_stResSeeMilitaryRank(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stResSeeMilitaryRank == null)
			{
				obj.stResSeeMilitaryRank = new CSResSeeMilitaryRank();
			}
			errorType = obj.stResSeeMilitaryRank.load(ref srcBuf, cutVer);
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}
		/// <summary>
		/// Loads stNotifyAnnounce with CSNotifyAnnounce.load, passing srcBuf by ref so the caller
		/// sees the buffer as the nested load left it.
		/// </summary>
		private static TdrError.ErrorType load_stNotifyAnnounce(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stNotifyAnnounce == null)
			{
				obj.stNotifyAnnounce = new CSNotifyAnnounce();
			}
			errorType = obj.stNotifyAnnounce.load(ref srcBuf, cutVer);
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}
		/// <summary>
		/// Fills stReqSetCountryStateTime, creating a CSReqSetCountryStateTime only when none is
		/// held.
		/// </summary>
		private static TdrError.ErrorType load_stReqSetCountryStateTime(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stReqSetCountryStateTime == null)
			{
				obj.stReqSetCountryStateTime = new CSReqSetCountryStateTime();
			}
			errorType = obj.stReqSetCountryStateTime.load(ref srcBuf, cutVer);
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}
		/// <summary>
		/// Loads stReqGetNoRedKillInfo using an instance of CSReqGetNoReqKillInfo. The field and
		/// type are spelled differently, so both names are needed when searching.
		/// </summary>
		private static TdrError.ErrorType load_stReqGetNoRedKillInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stReqGetNoRedKillInfo == null)
			{
				obj.stReqGetNoRedKillInfo = new CSReqGetNoReqKillInfo();
			}
			// The load call goes through the field, so its declared type must expose a load method
			// compatible with CSReqGetNoReqKillInfo's.
			errorType = obj.stReqGetNoRedKillInfo.load(ref srcBuf, cutVer);
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}
		/// <summary>
		/// Reads stResGetNoRedKillInfo into a CSResGetNoReqKillInfo, where the field and class are
		/// again spelled differently. Its load result is returned unchanged.
		/// </summary>
		private static TdrError.ErrorType load_stResGetNoRedKillInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stResGetNoRedKillInfo == null)
			{
				obj.stResGetNoRedKillInfo = new CSResGetNoReqKillInfo();
			}
			errorType = obj.stResGetNoRedKillInfo.load(ref srcBuf, cutVer);
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}
		/// <summary>
		/// Loader for stCSNotifyToujingStatus. It allocates a CSNotifyToujingStatus when the field
		/// is null and forwards the buffer and version.
		/// </summary>
		private static TdrError.ErrorType load_stCSNotifyToujingStatus(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyToujingStatus == null)
			{
				obj.stCSNotifyToujingStatus = new CSNotifyToujingStatus();
			}
			errorType = obj.stCSNotifyToujingStatus.load(ref srcBuf, cutVer);
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}
		/// <summary>
		/// Fills stReqDepositCountrySilver, reusing an existing CSReqDepositCountrySilver if one is
		/// present.
		/// </summary>
		private static TdrError.ErrorType load_stReqDepositCountrySilver(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stReqDepositCountrySilver == null)
			{
				obj.stReqDepositCountrySilver = new CSReqDepositCountrySilver();
			}
			errorType = obj.stReqDepositCountrySilver.load(ref srcBuf, cutVer);
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}
		/// <summary>
		/// Loads stReqWithdrawCountrySilver. Success is reported only when
		/// CSReqWithdrawCountrySilver.load returns TDR_NO_ERROR.
		/// </summary>
		private static TdrError.ErrorType load_stReqWithdrawCountrySilver(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stReqWithdrawCountrySilver == null)
			{
				obj.stReqWithdrawCountrySilver = new CSReqWithdrawCountrySilver();
			}
			errorType = obj.stReqWithdrawCountrySilver.load(ref srcBuf, cutVer);
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}
		/// <summary>
		/// Reads stReqOpTaiChang through CSReqOpTaiChang.load after making sure the field is
		/// non-null.
		/// </summary>
		private static TdrError.ErrorType load_stReqOpTaiChang(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stReqOpTaiChang == null)
			{
				obj.stReqOpTaiChang = new CSReqOpTaiChang();
			}
			errorType = obj.stReqOpTaiChang.load(ref srcBuf, cutVer);
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}
		/// <summary>
		/// Populates stReqBanSpeak. On error, the freshly created CSReqBanSpeak is still left on
		/// the body.
		/// </summary>
		private static TdrError.ErrorType load_stReqBanSpeak(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stReqBanSpeak == null)
			{
				obj.stReqBanSpeak = new CSReqBanSpeak();
			}
			errorType = obj.stReqBanSpeak.load(ref srcBuf, cutVer);
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}
		/// <summary>
		/// Loader for stNotifyUpdateCityData, creating a CSNotifyUpdateCityData on demand.
		/// </summary>
		private static TdrError.ErrorType load_stNotifyUpdateCityData(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stNotifyUpdateCityData == null)
			{
				obj.stNotifyUpdateCityData = new CSNotifyUpdateCityData();
			}
			errorType = obj.stNotifyUpdateCityData.load(ref srcBuf, cutVer);
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}
		/// <summary>
		/// Loads stReqModifyTaxRate, passing the caller's cutVer unchanged to
		/// CSReqModifyTaxRate.load.
		/// </summary>
		private static TdrError.ErrorType load_stReqModifyTaxRate(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stReqModifyTaxRate == null)
			{
				obj.stReqModifyTaxRate = new CSReqModifyTaxRate();
			}
			errorType = obj.stReqModifyTaxRate.load(ref srcBuf, cutVer);
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}
		/// <summary>
		/// Fills stCSReqCityTaxRate. This is a separate field and type from stReqModifyTaxRate
		/// above, and each has its own loader.
		/// </summary>
		private static TdrError.ErrorType load_stCSReqCityTaxRate(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqCityTaxRate == null)
			{
				obj.stCSReqCityTaxRate = new CSReqCityTaxRate();
			}
			errorType = obj.stCSReqCityTaxRate.load(ref srcBuf, cutVer);
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}
		/// <summary>
		/// Reads stCSResCityTaxRate, creating a CSResCityTaxRate when the field is null and
		/// returning its load result.
		/// </summary>
		private static TdrError.ErrorType load_stCSResCityTaxRate(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResCityTaxRate == null)
			{
				obj.stCSResCityTaxRate = new CSResCityTaxRate();
			}
			errorType = obj.stCSResCityTaxRate.load(ref srcBuf, cutVer);
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}
		/// <summary>
		/// Loader for stCSReqOfficialOnlineInfo. An existing CSReqOfficialOnlineInfo is loaded
		/// again in place.
		/// </summary>
		private static TdrError.ErrorType load_stCSReqOfficialOnlineInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqOfficialOnlineInfo == null)
			{
				obj.stCSReqOfficialOnlineInfo = new CSReqOfficialOnlineInfo();
			}
			errorType = obj.stCSReqOfficialOnlineInfo.load(ref srcBuf, cutVer);
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}
		/// <summary>
		/// Loads stCSResOfficialOnlineInfo through CSResOfficialOnlineInfo.load. A failure code
		/// reaches the caller as is.
		/// </summary>
		private static TdrError.ErrorType load_stCSResOfficialOnlineInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResOfficialOnlineInfo == null)
			{
				obj.stCSResOfficialOnlineInfo = new CSResOfficialOnlineInfo();
			}
			errorType = obj.stCSResOfficialOnlineInfo.load(ref srcBuf, cutVer);
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}
		/// <summary>
		/// Fills stCSReqEmigrateCost, building a CSReqEmigrateCost only when the field is null.
		/// </summary>
		private static TdrError.ErrorType load_stCSReqEmigrateCost(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqEmigrateCost == null)
			{
				obj.stCSReqEmigrateCost = new CSReqEmigrateCost();
			}
			errorType = obj.stCSReqEmigrateCost.load(ref srcBuf, cutVer);
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}
		/// <summary>
		/// Reads stCSResEmigrateCost. Decoding happens entirely inside CSResEmigrateCost.load.
		/// </summary>
		private static TdrError.ErrorType load_stCSResEmigrateCost(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResEmigrateCost == null)
			{
				obj.stCSResEmigrateCost = new CSResEmigrateCost();
			}
			errorType = obj.stCSResEmigrateCost.load(ref srcBuf, cutVer);
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}
		/// <summary>
		/// Loader for stCSReqDoEmigrate. It attaches the CSReqDoEmigrate before the read, so the
		/// field is set even on failure.
		/// </summary>
		private static TdrError.ErrorType load_stCSReqDoEmigrate(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqDoEmigrate == null)
			{
				obj.stCSReqDoEmigrate = new CSReqDoEmigrate();
			}
			errorType = obj.stCSReqDoEmigrate.load(ref srcBuf, cutVer);
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}
		/// <summary>
		/// Loads stCSResDoEmigrate via a CSResDoEmigrate created on demand, passing srcBuf by ref.
		/// </summary>
		private static TdrError.ErrorType load_stCSResDoEmigrate(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResDoEmigrate == null)
			{
				obj.stCSResDoEmigrate = new CSResDoEmigrate();
			}
			errorType = obj.stCSResDoEmigrate.load(ref srcBuf, cutVer);
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}
		/// <summary>
		/// Fills stCSReqGetAvailableCountrySilver. Its error code is the one
		/// CSReqGetAvailableCountrySilver.load returns.
		/// </summary>
		private static TdrError.ErrorType load_stCSReqGetAvailableCountrySilver(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqGetAvailableCountrySilver == null)
			{
				obj.stCSReqGetAvailableCountrySilver = new CSReqGetAvailableCountrySilver();
			}
			errorType = obj.stCSReqGetAvailableCountrySilver.load(ref srcBuf, cutVer);
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}
		/// <summary>
		/// Reads stCSResGetAvailableCountrySilver, reusing any CSResGetAvailableCountrySilver
		/// already on the body.
		/// </summary>
		private static TdrError.ErrorType load_stCSResGetAvailableCountrySilver(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResGetAvailableCountrySilver == null)
			{
				obj.stCSResGetAvailableCountrySilver = new CSResGetAvailableCountrySilver();
			}
			errorType = obj.stCSResGetAvailableCountrySilver.load(ref srcBuf, cutVer);
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}
		/// <summary>
		/// Loader for stCSReqGetCountrySilverDetails, creating a CSReqGetCountrySilverDetails only
		/// when the field is null.
		/// </summary>
		private static TdrError.ErrorType load_stCSReqGetCountrySilverDetails(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqGetCountrySilverDetails == null)
			{
				obj.stCSReqGetCountrySilverDetails = new CSReqGetCountrySilverDetails();
			}
			errorType = obj.stCSReqGetCountrySilverDetails.load(ref srcBuf, cutVer);
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}
		/// <summary>
		/// Loads stCSResGetCountrySilverDetails. A non-success code is returned without undoing the
		/// allocation.
		/// </summary>
		private static TdrError.ErrorType load_stCSResGetCountrySilverDetails(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResGetCountrySilverDetails == null)
			{
				obj.stCSResGetCountrySilverDetails = new CSResGetCountrySilverDetails();
			}
			errorType = obj.stCSResGetCountrySilverDetails.load(ref srcBuf, cutVer);
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}
		/// <summary>
		/// Fills stCSReqGetCountryOfficialSalaryRate through
		/// CSReqGetCountryOfficialSalaryRate.load, creating the object first only if it is missing.
		/// </summary>
		private static TdrError.ErrorType load_stCSReqGetCountryOfficialSalaryRate(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqGetCountryOfficialSalaryRate == null)
			{
				obj.stCSReqGetCountryOfficialSalaryRate = new CSReqGetCountryOfficialSalaryRate();
			}
			errorType = obj.stCSReqGetCountryOfficialSalaryRate.load(ref srcBuf, cutVer);
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}
		/// <summary>
		/// Reads stCSResGetCountryOfficialSalaryRate, creating the
		/// CSResGetCountryOfficialSalaryRate only when it is absent.
		/// </summary>
		private static TdrError.ErrorType load_stCSResGetCountryOfficialSalaryRate(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResGetCountryOfficialSalaryRate == null)
			{
				obj.stCSResGetCountryOfficialSalaryRate = new CSResGetCountryOfficialSalaryRate();
			}
			errorType = obj.stCSResGetCountryOfficialSalaryRate.load(ref srcBuf, cutVer);
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}
		/// <summary>
		/// Loader for stCSReqChangeCountryOfficialSalaryRate. cutVer goes through unchanged, and
		/// the nested result is returned.
		/// </summary>
		private static TdrError.ErrorType load_stCSReqChangeCountryOfficialSalaryRate(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqChangeCountryOfficialSalaryRate == null)
			{
				obj.stCSReqChangeCountryOfficialSalaryRate = new CSReqChangeCountryOfficialSalaryRate();
			}
			errorType = obj.stCSReqChangeCountryOfficialSalaryRate.load(ref srcBuf, cutVer);
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}
		/// <summary>
		/// Loads stCSNotifyCountryLevel with CSNotifyCountryLevel.load, reusing an existing
		/// instance when there is one.
		/// </summary>
		private static TdrError.ErrorType load_stCSNotifyCountryLevel(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyCountryLevel == null)
			{
				obj.stCSNotifyCountryLevel = new CSNotifyCountryLevel();
			}
			errorType = obj.stCSNotifyCountryLevel.load(ref srcBuf, cutVer);
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}
		/// <summary>
		/// Fills stCSReqUpgradeYuXi. The result is TDR_NO_ERROR only if CSReqUpgradeYuXi.load
		/// succeeds.
		/// </summary>
		private static TdrError.ErrorType load_stCSReqUpgradeYuXi(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqUpgradeYuXi == null)
			{
				obj.stCSReqUpgradeYuXi = new CSReqUpgradeYuXi();
			}
			errorType = obj.stCSReqUpgradeYuXi.load(ref srcBuf, cutVer);
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}
		/// <summary>
		/// Reads stCSCountryNotifyPlayerPosScrollInfo into a CSCountryNotifyPlayerPosScrollInfo
		/// created on first use.
		/// </summary>
		private static TdrError.ErrorType load_stCSCountryNotifyPlayerPosScrollInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSCountryNotifyPlayerPosScrollInfo == null)
			{
				obj.stCSCountryNotifyPlayerPosScrollInfo = new CSCountryNotifyPlayerPosScrollInfo();
			}
			errorType = obj.stCSCountryNotifyPlayerPosScrollInfo.load(ref srcBuf, cutVer);
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}
		/// <summary>
		/// Loader for stReqSwitchPKModel. The CSReqSwitchPKModel is attached before loading, so it
		/// remains after a failed read.
		/// </summary>
		private static TdrError.ErrorType load_stReqSwitchPKModel(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stReqSwitchPKModel == null)
			{
				obj.stReqSwitchPKModel = new CSReqSwitchPKModel();
			}
			errorType = obj.stReqSwitchPKModel.load(ref srcBuf, cutVer);
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}
		/// <summary>
		/// Final loader, for stCSNotifyLianZhan. It follows the same create-if-null, load and
		/// return-code sequence as the others.
		/// </summary>
		private static TdrError.ErrorType load_stCSNotifyLianZhan(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyLianZhan == null)
			{
				obj.stCSNotifyLianZhan = new CSNotifyLianZhan();
			}
			// Whatever CSNotifyLianZhan.load returns, success or failure, becomes this method's
			// result, and srcBuf reaches the caller as that load left it.
			errorType = obj.stCSNotifyLianZhan.load(ref srcBuf, cutVer);
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}
	}
}
