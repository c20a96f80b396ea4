/*
 * Each method takes a CSMsgBody as obj and makes sure one named payload field on it is ready to
 * use. It allocates that field only when it is null, then calls the member's construct() and
 * returns its TdrError.ErrorType unchanged. A member that is already attached is kept and
 * constructed again in place, so repeated calls allocate at most once per field. The methods are
 * private static and share no state beyond the obj passed in. obj must be non-null, because each
 * method reads one of its fields before anything else.
 */
namespace net 
{
	 public partial class CSMsgBody
	{
		/// <summary>
		/// Ensures obj.stCSRspSgzConfInfo exists and runs its construct(). A TDR_NO_ERROR result
		/// means only that this one member's own construct() reported success.
		/// </summary>
		private static TdrError.ErrorType construct_stCSRspSgzConfInfo(CSMsgBody obj)
		{
			// Seeded with TDR_NO_ERROR, but the unconditional construct() call below always
			// overwrites it, so this starting value is never what gets returned.
			TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;
			// A new instance is created only when the field is empty. A member already on obj is
			// kept, so any outside reference to it still points at the instance that gets
			// constructed.
			if ( obj.stCSRspSgzConfInfo == null )
			{
				obj.stCSRspSgzConfInfo = new CSRspSgzConfInfo();
			}
			nRet = obj.stCSRspSgzConfInfo.construct();
			// Both paths return the same nRet. A failing construct() code therefore reaches the
			// caller unchanged, and success comes back as TDR_NO_ERROR.
			if(nRet != TdrError.ErrorType.TDR_NO_ERROR) { return nRet; }
			return nRet;
		}

		/// <summary>
		/// Lazy setup for stCSRspSetLegionFlagName. On a fresh obj the first call allocates; later
		/// calls reuse that instance and only run construct() again.
		/// </summary>
		private static TdrError.ErrorType construct_stCSRspSetLegionFlagName(CSMsgBody obj)
		{
			TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;
			// obj must be non-null: reading obj.stCSRspSetLegionFlagName on a null obj throws
			// NullReferenceException before any error code can be returned.
			if ( obj.stCSRspSetLegionFlagName == null )
			{
				obj.stCSRspSetLegionFlagName = new CSRspSetLegionFlagName();
			}
			nRet = obj.stCSRspSetLegionFlagName.construct();
			if(nRet != TdrError.ErrorType.TDR_NO_ERROR) { return nRet; }
			return nRet;
		}

		/// <summary>
		/// Prepares stCSRspSetLegionDeclaration. Because the method is private static, only code
		/// inside CSMsgBody can call it, and it must pass the body in explicitly as obj.
		/// </summary>
		private static TdrError.ErrorType construct_stCSRspSetLegionDeclaration(CSMsgBody obj)
		{
			TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;
			if ( obj.stCSRspSetLegionDeclaration == null )
			{
				obj.stCSRspSetLegionDeclaration = new CSRspSetLegionDeclaration();
			}
			// The member's construct() result becomes this method's result with no translation or
			// remapping.
			nRet = obj.stCSRspSetLegionDeclaration.construct();
			if(nRet != TdrError.ErrorType.TDR_NO_ERROR) { return nRet; }
			return nRet;
		}

		/// <summary>
		/// Example: if obj.stCSRspKickLegionFamily is null, one call allocates a
		/// CSRspKickLegionFamily and constructs it. A second call skips allocation and constructs
		/// that same object again.
		/// </summary>
		private static TdrError.ErrorType construct_stCSRspKickLegionFamily(CSMsgBody obj)
		{
			TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;
			if ( obj.stCSRspKickLegionFamily == null )
			{
				obj.stCSRspKickLegionFamily = new CSRspKickLegionFamily();
			}
			nRet = obj.stCSRspKickLegionFamily.construct();
			if(nRet != TdrError.ErrorType.TDR_NO_ERROR) { return nRet; }
			return nRet;
		}

		/// <summary>
		/// Prepares stCSNotifyLeaveLegion using the same allocate-if-null, then construct()
		/// sequence.
		/// </summary>
		private static TdrError.ErrorType construct_stCSNotifyLeaveLegion(CSMsgBody obj)
		{
			TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;
			if ( obj.stCSNotifyLeaveLegion == null )
			{
				// The new instance is stored on obj before construct() runs, so obj keeps the
				// member even if construct() then reports an error.
				obj.stCSNotifyLeaveLegion = new CSNotifyLeaveLegion();
			}
			nRet = obj.stCSNotifyLeaveLegion.construct();
			if(nRet != TdrError.ErrorType.TDR_NO_ERROR) { return nRet; }
			return nRet;
		}

		/// <summary>
		/// Prepares stCSReqDepositLegionFund. The order matters: construct() is an instance call,
		/// and on a still-null field it would throw instead of returning a code.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqDepositLegionFund(CSMsgBody obj)
		{
			TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;
			if ( obj.stCSReqDepositLegionFund == null )
			{
				obj.stCSReqDepositLegionFund = new CSReqDepositLegionFund();
			}
			nRet = obj.stCSReqDepositLegionFund.construct();
			if(nRet != TdrError.ErrorType.TDR_NO_ERROR) { return nRet; }
			return nRet;
		}

		/// <summary>
		/// Prepares stCSReqTakeLegionFund. No try block surrounds construct(), so an exception from
		/// it leaves this method as an exception, not as an ErrorType.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqTakeLegionFund(CSMsgBody obj)
		{
			TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;
			if ( obj.stCSReqTakeLegionFund == null )
			{
				obj.stCSReqTakeLegionFund = new CSReqTakeLegionFund();
			}
			nRet = obj.stCSReqTakeLegionFund.construct();
			if(nRet != TdrError.ErrorType.TDR_NO_ERROR) { return nRet; }
			return nRet;
		}

		/// <summary>
		/// Ensures stCSReqRecruitLegionList is set up. Nothing here clears an existing member
		/// first, so whatever construct() does is the only initialization a reused instance
		/// receives.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqRecruitLegionList(CSMsgBody obj)
		{
			TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;
			if ( obj.stCSReqRecruitLegionList == null )
			{
				obj.stCSReqRecruitLegionList = new CSReqRecruitLegionList();
			}
			nRet = obj.stCSReqRecruitLegionList.construct();
			if(nRet != TdrError.ErrorType.TDR_NO_ERROR) { return nRet; }
			return nRet;
		}

		/// <summary>
		/// Ensures stCSRspRecruitLegionList is set up. Only this one field of obj is touched; every
		/// other payload member is left as it was.
		/// </summary>
		private static TdrError.ErrorType construct_stCSRspRecruitLegionList(CSMsgBody obj)
		{
			TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;
			if ( obj.stCSRspRecruitLegionList == null )
			{
				obj.stCSRspRecruitLegionList = new CSRspRecruitLegionList();
			}
			// The value returned is exactly construct()'s result, so a caller can test it against
			// TDR_NO_ERROR the same way as for every other member.
			nRet = obj.stCSRspRecruitLegionList.construct();
			if(nRet != TdrError.ErrorType.TDR_NO_ERROR) { return nRet; }
			return nRet;
		}

		/// <summary>
		/// Ensures stCSReqRecruitLegion is set up. Repeated calls create at most one instance for
		/// this field, unless other code sets it back to null in between.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqRecruitLegion(CSMsgBody obj)
		{
			TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;
			if ( obj.stCSReqRecruitLegion == null )
			{
				obj.stCSReqRecruitLegion = new CSReqRecruitLegion();
			}
			nRet = obj.stCSReqRecruitLegion.construct();
			if(nRet != TdrError.ErrorType.TDR_NO_ERROR) { return nRet; }
			return nRet;
		}

		/// <summary>
		/// Ensures stCSRspRecruitLegion is set up. The whole effect on obj is at most one field
		/// assignment, plus whatever construct() does to that member.
		/// </summary>
		private static TdrError.ErrorType construct_stCSRspRecruitLegion(CSMsgBody obj)
		{
			TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;
			if ( obj.stCSRspRecruitLegion == null )
			{
				obj.stCSRspRecruitLegion = new CSRspRecruitLegion();
			}
			nRet = obj.stCSRspRecruitLegion.construct();
			if(nRet != TdrError.ErrorType.TDR_NO_ERROR) { return nRet; }
			return nRet;
		}

		/// <summary>
		/// Lazy setup for stCSNotifyRecruitLegion: a non-null field skips straight to construct().
		/// </summary>
		private static TdrError.ErrorType construct_stCSNotifyRecruitLegion(CSMsgBody obj)
		{
			TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;
			if ( obj.stCSNotifyRecruitLegion == null )
			{
				obj.stCSNotifyRecruitLegion = new CSNotifyRecruitLegion();
			}
			nRet = obj.stCSNotifyRecruitLegion.construct();
			if(nRet != TdrError.ErrorType.TDR_NO_ERROR) { return nRet; }
			return nRet;
		}

		/// <summary>
		/// Prepares stCSReqAnswerLegionRecruit. The result is TDR_NO_ERROR exactly when its
		/// construct() returns TDR_NO_ERROR.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqAnswerLegionRecruit(CSMsgBody obj)
		{
			TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;
			if ( obj.stCSReqAnswerLegionRecruit == null )
			{
				obj.stCSReqAnswerLegionRecruit = new CSReqAnswerLegionRecruit();
			}
			nRet = obj.stCSReqAnswerLegionRecruit.construct();
			if(nRet != TdrError.ErrorType.TDR_NO_ERROR) { return nRet; }
			return nRet;
		}

		/// <summary>
		/// Prepares the request field stCSReqForceLegionList. Each field has its own method, so
		/// preparing this one does not prepare stCSRspForceLegionList.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqForceLegionList(CSMsgBody obj)
		{
			TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;
			if ( obj.stCSReqForceLegionList == null )
			{
				obj.stCSReqForceLegionList = new CSReqForceLegionList();
			}
			nRet = obj.stCSReqForceLegionList.construct();
			if(nRet != TdrError.ErrorType.TDR_NO_ERROR) { return nRet; }
			return nRet;
		}

		/// <summary>
		/// Prepares stCSRspForceLegionList independently of the request field above. Each must be
		/// set up through its own call.
		/// </summary>
		private static TdrError.ErrorType construct_stCSRspForceLegionList(CSMsgBody obj)
		{
			TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;
			if ( obj.stCSRspForceLegionList == null )
			{
				obj.stCSRspForceLegionList = new CSRspForceLegionList();
			}
			nRet = obj.stCSRspForceLegionList.construct();
			if(nRet != TdrError.ErrorType.TDR_NO_ERROR) { return nRet; }
			return nRet;
		}

		/// <summary>
		/// Allocates stCSReqKickForceLegion on demand, then constructs it. The method ends after
		/// that single construct() call.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqKickForceLegion(CSMsgBody obj)
		{
			TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;
			if ( obj.stCSReqKickForceLegion == null )
			{
				obj.stCSReqKickForceLegion = new CSReqKickForceLegion();
			}
			nRet = obj.stCSReqKickForceLegion.construct();
			if(nRet != TdrError.ErrorType.TDR_NO_ERROR) { return nRet; }
			return nRet;
		}

		/// <summary>
		/// Prepares stCSRspKickForceLegion. On a failing code, obj still holds the attached member
		/// in whatever state construct() left it.
		/// </summary>
		private static TdrError.ErrorType construct_stCSRspKickForceLegion(CSMsgBody obj)
		{
			TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;
			if ( obj.stCSRspKickForceLegion == null )
			{
				obj.stCSRspKickForceLegion = new CSRspKickForceLegion();
			}
			nRet = obj.stCSRspKickForceLegion.construct();
			if(nRet != TdrError.ErrorType.TDR_NO_ERROR) { return nRet; }
			return nRet;
		}

		/// <summary>
		/// Prepares stCSReqLeaveForce. A null check on the field, not on obj, decides whether
		/// allocation happens.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqLeaveForce(CSMsgBody obj)
		{
			TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;
			if ( obj.stCSReqLeaveForce == null )
			{
				obj.stCSReqLeaveForce = new CSReqLeaveForce();
			}
			nRet = obj.stCSReqLeaveForce.construct();
			if(nRet != TdrError.ErrorType.TDR_NO_ERROR) { return nRet; }
			return nRet;
		}

		/// <summary>
		/// Prepares stCSRspLeaveForce. A member assigned earlier by other code is constructed as-is
		/// rather than replaced.
		/// </summary>
		private static TdrError.ErrorType construct_stCSRspLeaveForce(CSMsgBody obj)
		{
			TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;
			if ( obj.stCSRspLeaveForce == null )
			{
				obj.stCSRspLeaveForce = new CSRspLeaveForce();
			}
			nRet = obj.stCSRspLeaveForce.construct();
			if(nRet != TdrError.ErrorType.TDR_NO_ERROR) { return nRet; }
			return nRet;
		}

		/// <summary>
		/// Prepares stCSReqLegionFundInfo with the same two steps. It returns one ErrorType and
		/// makes no other change visible to the caller.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqLegionFundInfo(CSMsgBody obj)
		{
			TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;
			if ( obj.stCSReqLegionFundInfo == null )
			{
				obj.stCSReqLegionFundInfo = new CSReqLegionFundInfo();
			}
			nRet = obj.stCSReqLegionFundInfo.construct();
			if(nRet != TdrError.ErrorType.TDR_NO_ERROR) { return nRet; }
			return nRet;
		}

		/// <summary>
		/// Prepares stCSNotifyLegionFundInfo. Its allocation happens here only once, the first time
		/// the field is found null.
		/// </summary>
		private static TdrError.ErrorType construct_stCSNotifyLegionFundInfo(CSMsgBody obj)
		{
			TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;
			if ( obj.stCSNotifyLegionFundInfo == null )
			{
				obj.stCSNotifyLegionFundInfo = new CSNotifyLegionFundInfo();
			}
			nRet = obj.stCSNotifyLegionFundInfo.construct();
			if(nRet != TdrError.ErrorType.TDR_NO_ERROR) { return nRet; }
			return nRet;
		}

		/// <summary>
		/// Prepares stCSReqLegionFundFlow. It never returns a code of its own making; the only
		/// source is construct().
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqLegionFundFlow(CSMsgBody obj)
		{
			TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;
			if ( obj.stCSReqLegionFundFlow == null )
			{
				obj.stCSReqLegionFundFlow = new CSReqLegionFundFlow();
			}
			nRet = obj.stCSReqLegionFundFlow.construct();
			if(nRet != TdrError.ErrorType.TDR_NO_ERROR) { return nRet; }
			return nRet;
		}

		/// <summary>
		/// Prepares stCSRspLegionFundFlow. A caller that ignores the returned code cannot tell
		/// whether construct() succeeded.
		/// </summary>
		private static TdrError.ErrorType construct_stCSRspLegionFundFlow(CSMsgBody obj)
		{
			TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;
			if ( obj.stCSRspLegionFundFlow == null )
			{
				obj.stCSRspLegionFundFlow = new CSRspLegionFundFlow();
			}
			nRet = obj.stCSRspLegionFundFlow.construct();
			if(nRet != TdrError.ErrorType.TDR_NO_ERROR) { return nRet; }
			return nRet;
		}

		/// <summary>
		/// Prepares stCSReqGetManorMedal. It is safe to call again after a failure: the existing
		/// instance is reused and construct() runs once more.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqGetManorMedal(CSMsgBody obj)
		{
			TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;
			if ( obj.stCSReqGetManorMedal == null )
			{
				obj.stCSReqGetManorMedal = new CSReqGetManorMedal();
			}
			nRet = obj.stCSReqGetManorMedal.construct();
			if(nRet != TdrError.ErrorType.TDR_NO_ERROR) { return nRet; }
			return nRet;
		}

		/// <summary>
		/// Prepares stCSNotifySgzEntry. Allocation is skipped whenever the field is already
		/// non-null.
		/// </summary>
		private static TdrError.ErrorType construct_stCSNotifySgzEntry(CSMsgBody obj)
		{
			TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;
			if ( obj.stCSNotifySgzEntry == null )
			{
				obj.stCSNotifySgzEntry = new CSNotifySgzEntry();
			}
			nRet = obj.stCSNotifySgzEntry.construct();
			if(nRet != TdrError.ErrorType.TDR_NO_ERROR) { return nRet; }
			return nRet;
		}

		/// <summary>
		/// Prepares stCSNotifySgzStatus. Field assignment comes before construct(), so the member
		/// is reachable from obj while it is being constructed.
		/// </summary>
		private static TdrError.ErrorType construct_stCSNotifySgzStatus(CSMsgBody obj)
		{
			TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;
			if ( obj.stCSNotifySgzStatus == null )
			{
				obj.stCSNotifySgzStatus = new CSNotifySgzStatus();
			}
			nRet = obj.stCSNotifySgzStatus.construct();
			if(nRet != TdrError.ErrorType.TDR_NO_ERROR) { return nRet; }
			return nRet;
		}

		/// <summary>
		/// Prepares stCSReqQuerySgzBattleRegionInfo. It has no branches other than the null check
		/// and the pass-through of the error code.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqQuerySgzBattleRegionInfo(CSMsgBody obj)
		{
			TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;
			if ( obj.stCSReqQuerySgzBattleRegionInfo == null )
			{
				obj.stCSReqQuerySgzBattleRegionInfo = new CSReqQuerySgzBattleRegionInfo();
			}
			nRet = obj.stCSReqQuerySgzBattleRegionInfo.construct();
			if(nRet != TdrError.ErrorType.TDR_NO_ERROR) { return nRet; }
			return nRet;
		}

		/// <summary>
		/// Prepares stCSResQuerySgzBattleRegionInfo, the reply-side field. It is set up
		/// independently of the query field above.
		/// </summary>
		private static TdrError.ErrorType construct_stCSResQuerySgzBattleRegionInfo(CSMsgBody obj)
		{
			TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;
			if ( obj.stCSResQuerySgzBattleRegionInfo == null )
			{
				obj.stCSResQuerySgzBattleRegionInfo = new CSResQuerySgzBattleRegionInfo();
			}
			nRet = obj.stCSResQuerySgzBattleRegionInfo.construct();
			if(nRet != TdrError.ErrorType.TDR_NO_ERROR) { return nRet; }
			return nRet;
		}

		/// <summary>
		/// Prepares stCSReqAuctionSgzCity. At most one new object is created per call, and none
		/// when the field is already set.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqAuctionSgzCity(CSMsgBody obj)
		{
			TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;
			if ( obj.stCSReqAuctionSgzCity == null )
			{
				obj.stCSReqAuctionSgzCity = new CSReqAuctionSgzCity();
			}
			nRet = obj.stCSReqAuctionSgzCity.construct();
			if(nRet != TdrError.ErrorType.TDR_NO_ERROR) { return nRet; }
			return nRet;
		}

		/// <summary>
		/// Prepares stCSReqReadinessSgzCity. The ErrorType returned comes only from the member's
		/// construct().
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqReadinessSgzCity(CSMsgBody obj)
		{
			TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;
			if ( obj.stCSReqReadinessSgzCity == null )
			{
				obj.stCSReqReadinessSgzCity = new CSReqReadinessSgzCity();
			}
			nRet = obj.stCSReqReadinessSgzCity.construct();
			if(nRet != TdrError.ErrorType.TDR_NO_ERROR) { return nRet; }
			return nRet;
		}

		/// <summary>
		/// Prepares stCSResReadinessSgzCity with the same lazy allocation, then construct().
		/// </summary>
		private static TdrError.ErrorType construct_stCSResReadinessSgzCity(CSMsgBody obj)
		{
			TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;
			if ( obj.stCSResReadinessSgzCity == null )
			{
				obj.stCSResReadinessSgzCity = new CSResReadinessSgzCity();
			}
			nRet = obj.stCSResReadinessSgzCity.construct();
			if(nRet != TdrError.ErrorType.TDR_NO_ERROR) { return nRet; }
			return nRet;
		}

		/// <summary>
		/// The field is named stCSCSReqSgzReadinessInfo but holds a CSReqSgzReadinessInfo. Field
		/// and type names differ here, so each must be used exactly as written.
		/// </summary>
		private static TdrError.ErrorType construct_stCSCSReqSgzReadinessInfo(CSMsgBody obj)
		{
			TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;
			if ( obj.stCSCSReqSgzReadinessInfo == null )
			{
				// The type created is CSReqSgzReadinessInfo, matching the field's element despite
				// the different field name above.
				obj.stCSCSReqSgzReadinessInfo = new CSReqSgzReadinessInfo();
			}
			nRet = obj.stCSCSReqSgzReadinessInfo.construct();
			if(nRet != TdrError.ErrorType.TDR_NO_ERROR) { return nRet; }
			return nRet;
		}

		/// <summary>
		/// The field stCSCSResSgzReadinessInfo holds a CSResSgzReadinessInfo. As with the request
		/// field, a search by type name alone will not find this field name.
		/// </summary>
		private static TdrError.ErrorType construct_stCSCSResSgzReadinessInfo(CSMsgBody obj)
		{
			TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;
			if ( obj.stCSCSResSgzReadinessInfo == null )
			{
				obj.stCSCSResSgzReadinessInfo = new CSResSgzReadinessInfo();
			}
			nRet = obj.stCSCSResSgzReadinessInfo.construct();
			if(nRet != TdrError.ErrorType.TDR_NO_ERROR) { return nRet; }
			return nRet;
		}

		/// <summary>
		/// Prepares stCSNotifySgzBuildingInfo. It returns immediately after construct(), with no
		/// further checks on the member.
		/// </summary>
		private static TdrError.ErrorType construct_stCSNotifySgzBuildingInfo(CSMsgBody obj)
		{
			TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;
			if ( obj.stCSNotifySgzBuildingInfo == null )
			{
				obj.stCSNotifySgzBuildingInfo = new CSNotifySgzBuildingInfo();
			}
			nRet = obj.stCSNotifySgzBuildingInfo.construct();
			if(nRet != TdrError.ErrorType.TDR_NO_ERROR) { return nRet; }
			return nRet;
		}

		/// <summary>
		/// Prepares stCSReqSgzBuildingUpgrade. A second call on the same obj performs no
		/// allocation, only construct().
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqSgzBuildingUpgrade(CSMsgBody obj)
		{
			TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;
			if ( obj.stCSReqSgzBuildingUpgrade == null )
			{
				obj.stCSReqSgzBuildingUpgrade = new CSReqSgzBuildingUpgrade();
			}
			nRet = obj.stCSReqSgzBuildingUpgrade.construct();
			if(nRet != TdrError.ErrorType.TDR_NO_ERROR) { return nRet; }
			return nRet;
		}

		/// <summary>
		/// Prepares stCSResSgzBuildingUpgrade. The caller gets back construct()'s code, or an
		/// exception if construct() throws.
		/// </summary>
		private static TdrError.ErrorType construct_stCSResSgzBuildingUpgrade(CSMsgBody obj)
		{
			TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;
			if ( obj.stCSResSgzBuildingUpgrade == null )
			{
				obj.stCSResSgzBuildingUpgrade = new CSResSgzBuildingUpgrade();
			}
			nRet = obj.stCSResSgzBuildingUpgrade.construct();
			if(nRet != TdrError.ErrorType.TDR_NO_ERROR) { return nRet; }
			return nRet;
		}

		/// <summary>
		/// Prepares stCSReqLeaveSgzBuildingPWorld. Only this field is inspected and possibly
		/// assigned.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqLeaveSgzBuildingPWorld(CSMsgBody obj)
		{
			TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;
			if ( obj.stCSReqLeaveSgzBuildingPWorld == null )
			{
				obj.stCSReqLeaveSgzBuildingPWorld = new CSReqLeaveSgzBuildingPWorld();
			}
			nRet = obj.stCSReqLeaveSgzBuildingPWorld.construct();
			if(nRet != TdrError.ErrorType.TDR_NO_ERROR) { return nRet; }
			return nRet;
		}

		/// <summary>
		/// Prepares stCSResEnterSgzBuildingPWorld. The method is independent of the leave-request
		/// field handled just above.
		/// </summary>
		private static TdrError.ErrorType construct_stCSResEnterSgzBuildingPWorld(CSMsgBody obj)
		{
			TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;
			if ( obj.stCSResEnterSgzBuildingPWorld == null )
			{
				obj.stCSResEnterSgzBuildingPWorld = new CSResEnterSgzBuildingPWorld();
			}
			nRet = obj.stCSResEnterSgzBuildingPWorld.construct();
			if(nRet != TdrError.ErrorType.TDR_NO_ERROR) { return nRet; }
			return nRet;
		}

		/// <summary>
		/// Prepares stCSReqRecruitMingJiang. Its null check guards against calling construct() on a
		/// missing member.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqRecruitMingJiang(CSMsgBody obj)
		{
			TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;
			if ( obj.stCSReqRecruitMingJiang == null )
			{
				obj.stCSReqRecruitMingJiang = new CSReqRecruitMingJiang();
			}
			nRet = obj.stCSReqRecruitMingJiang.construct();
			if(nRet != TdrError.ErrorType.TDR_NO_ERROR) { return nRet; }
			return nRet;
		}

		/// <summary>
		/// Prepares stCSResRecruitMingJiang. A non-null field is reused without any reset before
		/// construct().
		/// </summary>
		private static TdrError.ErrorType construct_stCSResRecruitMingJiang(CSMsgBody obj)
		{
			TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;
			if ( obj.stCSResRecruitMingJiang == null )
			{
				obj.stCSResRecruitMingJiang = new CSResRecruitMingJiang();
			}
			nRet = obj.stCSResRecruitMingJiang.construct();
			if(nRet != TdrError.ErrorType.TDR_NO_ERROR) { return nRet; }
			return nRet;
		}

		/// <summary>
		/// Prepares stCSNotifySgzCityStatus. A TDR_NO_ERROR result says nothing about other fields
		/// of obj.
		/// </summary>
		private static TdrError.ErrorType construct_stCSNotifySgzCityStatus(CSMsgBody obj)
		{
			TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;
			if ( obj.stCSNotifySgzCityStatus == null )
			{
				obj.stCSNotifySgzCityStatus = new CSNotifySgzCityStatus();
			}
			nRet = obj.stCSNotifySgzCityStatus.construct();
			if(nRet != TdrError.ErrorType.TDR_NO_ERROR) { return nRet; }
			return nRet;
		}

		/// <summary>
		/// Prepares stCSReqQuerySgzCityStatus. If obj is null, the field read throws before
		/// anything is allocated.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqQuerySgzCityStatus(CSMsgBody obj)
		{
			TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;
			if ( obj.stCSReqQuerySgzCityStatus == null )
			{
				obj.stCSReqQuerySgzCityStatus = new CSReqQuerySgzCityStatus();
			}
			nRet = obj.stCSReqQuerySgzCityStatus.construct();
			if(nRet != TdrError.ErrorType.TDR_NO_ERROR) { return nRet; }
			return nRet;
		}

		/// <summary>
		/// Prepares stCSNotifyClearSgzCityStatus. Its result mirrors construct() exactly.
		/// </summary>
		private static TdrError.ErrorType construct_stCSNotifyClearSgzCityStatus(CSMsgBody obj)
		{
			TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;
			if ( obj.stCSNotifyClearSgzCityStatus == null )
			{
				obj.stCSNotifyClearSgzCityStatus = new CSNotifyClearSgzCityStatus();
			}
			nRet = obj.stCSNotifyClearSgzCityStatus.construct();
			if(nRet != TdrError.ErrorType.TDR_NO_ERROR) { return nRet; }
			return nRet;
		}

		/// <summary>
		/// Prepares stCSReqEnterSgzCity. A new object is created only when the field is null at the
		/// time of the call.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqEnterSgzCity(CSMsgBody obj)
		{
			TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;
			if ( obj.stCSReqEnterSgzCity == null )
			{
				obj.stCSReqEnterSgzCity = new CSReqEnterSgzCity();
			}
			nRet = obj.stCSReqEnterSgzCity.construct();
			if(nRet != TdrError.ErrorType.TDR_NO_ERROR) { return nRet; }
			return nRet;
		}

		/// <summary>
		/// Prepares stCSResEnterSgzCityBattle. It is set up separately from the enter request
		/// above; neither method calls the other.
		/// </summary>
		private static TdrError.ErrorType construct_stCSResEnterSgzCityBattle(CSMsgBody obj)
		{
			TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;
			if ( obj.stCSResEnterSgzCityBattle == null )
			{
				obj.stCSResEnterSgzCityBattle = new CSResEnterSgzCityBattle();
			}
			nRet = obj.stCSResEnterSgzCityBattle.construct();
			if(nRet != TdrError.ErrorType.TDR_NO_ERROR) { return nRet; }
			return nRet;
		}

		/// <summary>
		/// Prepares stCSReqSgzGetSQC. The new member, if any, is attached to obj before construct()
		/// is invoked.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqSgzGetSQC(CSMsgBody obj)
		{
			TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;
			if ( obj.stCSReqSgzGetSQC == null )
			{
				obj.stCSReqSgzGetSQC = new CSReqSgzGetSQC();
			}
			nRet = obj.stCSReqSgzGetSQC.construct();
			if(nRet != TdrError.ErrorType.TDR_NO_ERROR) { return nRet; }
			return nRet;
		}

		/// <summary>
		/// Prepares stCSResSgzGetSQC. Calling it twice constructs the same single instance two
		/// times.
		/// </summary>
		private static TdrError.ErrorType construct_stCSResSgzGetSQC(CSMsgBody obj)
		{
			TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;
			if ( obj.stCSResSgzGetSQC == null )
			{
				obj.stCSResSgzGetSQC = new CSResSgzGetSQC();
			}
			nRet = obj.stCSResSgzGetSQC.construct();
			if(nRet != TdrError.ErrorType.TDR_NO_ERROR) { return nRet; }
			return nRet;
		}

		/// <summary>
		/// Prepares stCSReqSgzUnsetSQC. It makes one construct() call per invocation, never more.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqSgzUnsetSQC(CSMsgBody obj)
		{
			TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;
			if ( obj.stCSReqSgzUnsetSQC == null )
			{
				obj.stCSReqSgzUnsetSQC = new CSReqSgzUnsetSQC();
			}
			nRet = obj.stCSReqSgzUnsetSQC.construct();
			if(nRet != TdrError.ErrorType.TDR_NO_ERROR) { return nRet; }
			return nRet;
		}

		/// <summary>
		/// Prepares stCSResSgzUnsetSQC. A failing code leaves the member attached to obj rather
		/// than removing it.
		/// </summary>
		private static TdrError.ErrorType construct_stCSResSgzUnsetSQC(CSMsgBody obj)
		{
			TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;
			if ( obj.stCSResSgzUnsetSQC == null )
			{
				obj.stCSResSgzUnsetSQC = new CSResSgzUnsetSQC();
			}
			nRet = obj.stCSResSgzUnsetSQC.construct();
			if(nRet != TdrError.ErrorType.TDR_NO_ERROR) { return nRet; }
			return nRet;
		}

		/// <summary>
		/// Prepares stCSNotifySgzBattleInfo. The method itself does not inspect the member's
		/// contents.
		/// </summary>
		private static TdrError.ErrorType construct_stCSNotifySgzBattleInfo(CSMsgBody obj)
		{
			TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;
			if ( obj.stCSNotifySgzBattleInfo == null )
			{
				obj.stCSNotifySgzBattleInfo = new CSNotifySgzBattleInfo();
			}
			nRet = obj.stCSNotifySgzBattleInfo.construct();
			if(nRet != TdrError.ErrorType.TDR_NO_ERROR) { return nRet; }
			return nRet;
		}

		/// <summary>
		/// Prepares stCSNotifySgzBattleResult. The only decision it makes is whether to allocate.
		/// </summary>
		private static TdrError.ErrorType construct_stCSNotifySgzBattleResult(CSMsgBody obj)
		{
			TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;
			if ( obj.stCSNotifySgzBattleResult == null )
			{
				obj.stCSNotifySgzBattleResult = new CSNotifySgzBattleResult();
			}
			nRet = obj.stCSNotifySgzBattleResult.construct();
			if(nRet != TdrError.ErrorType.TDR_NO_ERROR) { return nRet; }
			return nRet;
		}

		/// <summary>
		/// Prepares stCSReqSgzGetGongchengche. It touches no state outside
		/// obj.stCSReqSgzGetGongchengche.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqSgzGetGongchengche(CSMsgBody obj)
		{
			TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;
			if ( obj.stCSReqSgzGetGongchengche == null )
			{
				obj.stCSReqSgzGetGongchengche = new CSReqSgzGetGongchengche();
			}
			nRet = obj.stCSReqSgzGetGongchengche.construct();
			if(nRet != TdrError.ErrorType.TDR_NO_ERROR) { return nRet; }
			return nRet;
		}

		/// <summary>
		/// Prepares stCSResSgzGetGongchengche, which is independent of the request field above.
		/// </summary>
		private static TdrError.ErrorType construct_stCSResSgzGetGongchengche(CSMsgBody obj)
		{
			TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;
			if ( obj.stCSResSgzGetGongchengche == null )
			{
				obj.stCSResSgzGetGongchengche = new CSResSgzGetGongchengche();
			}
			nRet = obj.stCSResSgzGetGongchengche.construct();
			if(nRet != TdrError.ErrorType.TDR_NO_ERROR) { return nRet; }
			return nRet;
		}

		/// <summary>
		/// Prepares stCSReqSgzGetJianta. Allocation is skipped if other code has already assigned
		/// the field.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqSgzGetJianta(CSMsgBody obj)
		{
			TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;
			if ( obj.stCSReqSgzGetJianta == null )
			{
				obj.stCSReqSgzGetJianta = new CSReqSgzGetJianta();
			}
			nRet = obj.stCSReqSgzGetJianta.construct();
			if(nRet != TdrError.ErrorType.TDR_NO_ERROR) { return nRet; }
			return nRet;
		}

		/// <summary>
		/// Prepares stCSResSgzGetJianta. The ErrorType from construct() is passed through
		/// untouched.
		/// </summary>
		private static TdrError.ErrorType construct_stCSResSgzGetJianta(CSMsgBody obj)
		{
			TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;
			if ( obj.stCSResSgzGetJianta == null )
			{
				obj.stCSResSgzGetJianta = new CSResSgzGetJianta();
			}
			nRet = obj.stCSResSgzGetJianta.construct();
			if(nRet != TdrError.ErrorType.TDR_NO_ERROR) { return nRet; }
			return nRet;
		}

		/// <summary>
		/// Prepares stCSReqSgzGetFeiNiao. Its null check runs on every call, so an already-set
		/// field costs only the construct() call.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqSgzGetFeiNiao(CSMsgBody obj)
		{
			TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;
			if ( obj.stCSReqSgzGetFeiNiao == null )
			{
				obj.stCSReqSgzGetFeiNiao = new CSReqSgzGetFeiNiao();
			}
			nRet = obj.stCSReqSgzGetFeiNiao.construct();
			if(nRet != TdrError.ErrorType.TDR_NO_ERROR) { return nRet; }
			return nRet;
		}

		/// <summary>
		/// Prepares stCSResSgzGetFeiNiao. The same instance stays on obj across repeated calls.
		/// </summary>
		private static TdrError.ErrorType construct_stCSResSgzGetFeiNiao(CSMsgBody obj)
		{
			TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;
			if ( obj.stCSResSgzGetFeiNiao == null )
			{
				obj.stCSResSgzGetFeiNiao = new CSResSgzGetFeiNiao();
			}
			nRet = obj.stCSResSgzGetFeiNiao.construct();
			if(nRet != TdrError.ErrorType.TDR_NO_ERROR) { return nRet; }
			return nRet;
		}

		/// <summary>
		/// Prepares stCSReqSgzTransfer. Both the success and the failure path end in the same
		/// return of nRet.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqSgzTransfer(CSMsgBody obj)
		{
			TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;
			if ( obj.stCSReqSgzTransfer == null )
			{
				obj.stCSReqSgzTransfer = new CSReqSgzTransfer();
			}
			nRet = obj.stCSReqSgzTransfer.construct();
			if(nRet != TdrError.ErrorType.TDR_NO_ERROR) { return nRet; }
			return nRet;
		}

		/// <summary>
		/// Prepares stCSResSgzTransfer. The caller should check the returned code before relying on
		/// the member.
		/// </summary>
		private static TdrError.ErrorType construct_stCSResSgzTransfer(CSMsgBody obj)
		{
			TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;
			if ( obj.stCSResSgzTransfer == null )
			{
				obj.stCSResSgzTransfer = new CSResSgzTransfer();
			}
			nRet = obj.stCSResSgzTransfer.construct();
			if(nRet != TdrError.ErrorType.TDR_NO_ERROR) { return nRet; }
			return nRet;
		}

		/// <summary>
		/// Prepares stCSReqSgzManorRobInfo. It is set up separately from the notify member that
		/// follows.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqSgzManorRobInfo(CSMsgBody obj)
		{
			TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;
			if ( obj.stCSReqSgzManorRobInfo == null )
			{
				obj.stCSReqSgzManorRobInfo = new CSReqSgzManorRobInfo();
			}
			nRet = obj.stCSReqSgzManorRobInfo.construct();
			if(nRet != TdrError.ErrorType.TDR_NO_ERROR) { return nRet; }
			return nRet;
		}

		/// <summary>
		/// Prepares stCSNotifySgzManorRobInfo, allocating it only when the field is still null.
		/// </summary>
		private static TdrError.ErrorType construct_stCSNotifySgzManorRobInfo(CSMsgBody obj)
		{
			TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;
			if ( obj.stCSNotifySgzManorRobInfo == null )
			{
				obj.stCSNotifySgzManorRobInfo = new CSNotifySgzManorRobInfo();
			}
			nRet = obj.stCSNotifySgzManorRobInfo.construct();
			if(nRet != TdrError.ErrorType.TDR_NO_ERROR) { return nRet; }
			return nRet;
		}

		/// <summary>
		/// Prepares stCSReqApplySgzManorRob. Each call makes at most one allocation and exactly one
		/// construct() call.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqApplySgzManorRob(CSMsgBody obj)
		{
			TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;
			if ( obj.stCSReqApplySgzManorRob == null )
			{
				obj.stCSReqApplySgzManorRob = new CSReqApplySgzManorRob();
			}
			nRet = obj.stCSReqApplySgzManorRob.construct();
			if(nRet != TdrError.ErrorType.TDR_NO_ERROR) { return nRet; }
			return nRet;
		}

		/// <summary>
		/// Prepares stCSReqEnterSgzManorRob. A non-null field is constructed in place, not swapped
		/// for a new object.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqEnterSgzManorRob(CSMsgBody obj)
		{
			TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;
			if ( obj.stCSReqEnterSgzManorRob == null )
			{
				obj.stCSReqEnterSgzManorRob = new CSReqEnterSgzManorRob();
			}
			nRet = obj.stCSReqEnterSgzManorRob.construct();
			if(nRet != TdrError.ErrorType.TDR_NO_ERROR) { return nRet; }
			return nRet;
		}

		/// <summary>
		/// Prepares stCSNotifyManorRobStatus. Its result is TDR_NO_ERROR or whatever failure code
		/// construct() reports.
		/// </summary>
		private static TdrError.ErrorType construct_stCSNotifyManorRobStatus(CSMsgBody obj)
		{
			TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;
			if ( obj.stCSNotifyManorRobStatus == null )
			{
				obj.stCSNotifyManorRobStatus = new CSNotifyManorRobStatus();
			}
			nRet = obj.stCSNotifyManorRobStatus.construct();
			if(nRet != TdrError.ErrorType.TDR_NO_ERROR) { return nRet; }
			return nRet;
		}

		/// <summary>
		/// Prepares stCSReqQueryAllSgzCityInfo. The method never reads any field of obj other than
		/// this one.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqQueryAllSgzCityInfo(CSMsgBody obj)
		{
			TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;
			if ( obj.stCSReqQueryAllSgzCityInfo == null )
			{
				obj.stCSReqQueryAllSgzCityInfo = new CSReqQueryAllSgzCityInfo();
			}
			nRet = obj.stCSReqQueryAllSgzCityInfo.construct();
			if(nRet != TdrError.ErrorType.TDR_NO_ERROR) { return nRet; }
			return nRet;
		}

		/// <summary>
		/// Prepares stCSResQueryAllSgzCityInfo, which is independent of the query request field
		/// above.
		/// </summary>
		private static TdrError.ErrorType construct_stCSResQueryAllSgzCityInfo(CSMsgBody obj)
		{
			TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;
			if ( obj.stCSResQueryAllSgzCityInfo == null )
			{
				obj.stCSResQueryAllSgzCityInfo = new CSResQueryAllSgzCityInfo();
			}
			nRet = obj.stCSResQueryAllSgzCityInfo.construct();
			if(nRet != TdrError.ErrorType.TDR_NO_ERROR) { return nRet; }
			return nRet;
		}

		/// <summary>
		/// Prepares stCSReqSetCityTaxRate with the same rule as every method above: allocate only
		/// if null, then construct() and return its code.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqSetCityTaxRate(CSMsgBody obj)
		{
			TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;
			if ( obj.stCSReqSetCityTaxRate == null )
			{
				obj.stCSReqSetCityTaxRate = new CSReqSetCityTaxRate();
			}
			// The member's construct() runs on the instance now stored in the field, whether it
			// was just allocated or already present.
			nRet = obj.stCSReqSetCityTaxRate.construct();
			if(nRet != TdrError.ErrorType.TDR_NO_ERROR) { return nRet; }
			return nRet;
		}

	}
}
