/*
 * Lazily creates and initializes the CSMsgBody members handled in this part. Each private static
 * construct_ method takes the body and checks its one field. If the field is null, the method
 * allocates that field's type. It then calls the field's own construct() and returns the
 * TdrError.ErrorType that call produced. The methods share no state beyond the CSMsgBody passed
 * in, and none calls another, so their order does not matter. A field that already holds an object
 * keeps it, and construct() runs on that existing instance.
 */
namespace net
{
	//通讯协议的承载体
	public partial class CSMsgBody
	{
		#region struct construct body
		/// <summary>
		/// Every method below follows this pattern. obj must not be null, because reading
		/// obj.stCSReqQunYingSignUp on a null body throws NullReferenceException before any
		/// TdrError code can be returned. Allocation happens only when the field is null. Calling
		/// the method twice therefore allocates once and runs construct() twice on the same
		/// CSReqQunYingSignUp.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqQunYingSignUp(CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqQunYingSignUp == null)
			{
				// The field is assigned before construct() runs. Even when construct() reports an
				// error, the body is left holding the new object rather than null.
				obj.stCSReqQunYingSignUp = new CSReqQunYingSignUp();
			}
			// The value returned is exactly the nested object's construct() result. This method
			// adds no error code of its own and never turns a failure into TDR_NO_ERROR.
			result = obj.stCSReqQunYingSignUp.construct();
			if ( result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Same allocate-then-construct steps for stCSReqQunYingActStatus. A caller who has already
		/// filled this field and calls again gets construct() applied to that same filled instance.
		/// Whatever construct() does to its members, it does to the caller's data.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqQunYingActStatus(CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqQunYingActStatus == null)
			{
				obj.stCSReqQunYingActStatus = new CSReqQunYingActStatus();
			}
			result = obj.stCSReqQunYingActStatus.construct();
			if ( result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Initializing stCSNotifyQunYingActStatus leaves stCSReqQunYingActStatus untouched. A
		/// field never passed through its own construct_ method stays null.
		/// </summary>
		private static TdrError.ErrorType construct_stCSNotifyQunYingActStatus(CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyQunYingActStatus == null)
			{
				// If the CSNotifyQunYingActStatus constructor throws, the exception leaves this
				// method before the assignment completes. The field then stays null and no
				// TdrError code is returned.
				obj.stCSNotifyQunYingActStatus = new CSNotifyQunYingActStatus();
			}
			result = obj.stCSNotifyQunYingActStatus.construct();
			if ( result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// From here the field names spell Qunying with a lowercase y, while the methods above use
		/// QunYing. Each method names its field exactly as declared, so a text search for one
		/// spelling misses the other.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqQunyingHistoryBattleRecord(CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqQunyingHistoryBattleRecord == null)
			{
				obj.stCSReqQunyingHistoryBattleRecord = new CSReqQunyingHistoryBattleRecord();
			}
			// Only the field reference is compared with null. An instance already present is never
			// swapped for a fresh CSReqQunyingHistoryBattleRecord, whatever its contents.
			result = obj.stCSReqQunyingHistoryBattleRecord.construct();
			if ( result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// stCSResQunyingHistoryBattleRecord gets its own method, separate from the Req method
		/// above. Preparing both fields takes two calls, and each call reports only its own
		/// construct() result.
		/// </summary>
		private static TdrError.ErrorType construct_stCSResQunyingHistoryBattleRecord(CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResQunyingHistoryBattleRecord == null)
			{
				obj.stCSResQunyingHistoryBattleRecord = new CSResQunyingHistoryBattleRecord();
			}
			result = obj.stCSResQunyingHistoryBattleRecord.construct();
			if ( result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// The outcome comes back as a TdrError.ErrorType value, not as an exception. A caller must
		/// inspect it, or it will carry on with a CSReqGetQunyingWeekRankAward whose construct()
		/// returned a code other than TDR_NO_ERROR.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqGetQunyingWeekRankAward(CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqGetQunyingWeekRankAward == null)
			{
				obj.stCSReqGetQunyingWeekRankAward = new CSReqGetQunyingWeekRankAward();
			}
			result = obj.stCSReqGetQunyingWeekRankAward.construct();
			if ( result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Trace on a body whose stCSResGetQunyingWeekRankAward is null: a new instance is stored
		/// and its construct() runs. If that returns TDR_NO_ERROR, the same value comes back. Any
		/// other code is returned unchanged, and the field keeps the new instance either way.
		/// </summary>
		private static TdrError.ErrorType construct_stCSResGetQunyingWeekRankAward(CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResGetQunyingWeekRankAward == null)
			{
				obj.stCSResGetQunyingWeekRankAward = new CSResGetQunyingWeekRankAward();
			}
			result = obj.stCSResGetQunyingWeekRankAward.construct();
			if ( result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// The null test covers only stCSReqGetQunyingYesterdayAward itself. Members inside that
		/// object are left to its own construct().
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqGetQunyingYesterdayAward(CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqGetQunyingYesterdayAward == null)
			{
				obj.stCSReqGetQunyingYesterdayAward = new CSReqGetQunyingYesterdayAward();
			}
			result = obj.stCSReqGetQunyingYesterdayAward.construct();
			if ( result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Same steps for stCSResGetQunyingYesterdayAward. Because the method is private static and
		/// receives the body explicitly, only code inside CSMsgBody can invoke it.
		/// </summary>
		private static TdrError.ErrorType construct_stCSResGetQunyingYesterdayAward(CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResGetQunyingYesterdayAward == null)
			{
				obj.stCSResGetQunyingYesterdayAward = new CSResGetQunyingYesterdayAward();
			}
			result = obj.stCSResGetQunyingYesterdayAward.construct();
			if ( result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// The field name and the type name match here, CSReqQunyingAwardStatus for
		/// stCSReqQunyingAwardStatus. The created object therefore has exactly the field's declared
		/// type.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqQunyingAwardStatus(CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqQunyingAwardStatus == null)
			{
				obj.stCSReqQunyingAwardStatus = new CSReqQunyingAwardStatus();
			}
			result = obj.stCSReqQunyingAwardStatus.construct();
			if ( result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// A second call on the same body finds stCSNotifyQunyingAwardStatus already set. It skips
		/// allocation and returns whatever the second construct() produces, which may differ from
		/// the first.
		/// </summary>
		private static TdrError.ErrorType construct_stCSNotifyQunyingAwardStatus(CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyQunyingAwardStatus == null)
			{
				obj.stCSNotifyQunyingAwardStatus = new CSNotifyQunyingAwardStatus();
			}
			result = obj.stCSNotifyQunyingAwardStatus.construct();
			if ( result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// The field name uses Qunying, but the type it is filled with, on the allocation line, is
		/// spelled CSReqQunYingBattleLocation with a capital Y.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqQunyingBattleLocation(CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqQunyingBattleLocation == null)
			{
				// Renaming the field or the type means changing both this line and the
				// declaration, since C# matches identifiers case-sensitively.
				obj.stCSReqQunyingBattleLocation = new CSReqQunYingBattleLocation();
			}
			result = obj.stCSReqQunyingBattleLocation.construct();
			if ( result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Same mixed casing as the Req method above: the stCSResQunyingBattleLocation field
		/// receives a CSResQunYingBattleLocation.
		/// </summary>
		private static TdrError.ErrorType construct_stCSResQunyingBattleLocation(CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResQunyingBattleLocation == null)
			{
				obj.stCSResQunyingBattleLocation = new CSResQunYingBattleLocation();
			}
			// construct() is reached whether or not an allocation just happened. A pre-existing
			// CSResQunYingBattleLocation is processed exactly like a new one.
			result = obj.stCSResQunyingBattleLocation.construct();
			if ( result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// In stCSCanBaiQunyingReq, Req comes at the end of the name instead of after CS. The steps
		/// are the same allocate-if-null then construct as every other method here.
		/// </summary>
		private static TdrError.ErrorType construct_stCSCanBaiQunyingReq(CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSCanBaiQunyingReq == null)
			{
				obj.stCSCanBaiQunyingReq = new CSCanBaiQunyingReq();
			}
			result = obj.stCSCanBaiQunyingReq.construct();
			if ( result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// stCSReqQunyingCanBaiInfo is handled independently of stCSCanBaiQunyingReq. Setting up
		/// one never allocates or touches the other.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqQunyingCanBaiInfo(CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqQunyingCanBaiInfo == null)
			{
				obj.stCSReqQunyingCanBaiInfo = new CSReqQunyingCanBaiInfo();
			}
			result = obj.stCSReqQunyingCanBaiInfo.construct();
			if ( result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// When obj already carries a CSNotifyQunyingCanBaiInfo, no new object is created. Any
		/// other reference to that instance sees the effects of construct().
		/// </summary>
		private static TdrError.ErrorType construct_stCSNotifyQunyingCanBaiInfo(CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyQunyingCanBaiInfo == null)
			{
				obj.stCSNotifyQunyingCanBaiInfo = new CSNotifyQunyingCanBaiInfo();
			}
			result = obj.stCSNotifyQunyingCanBaiInfo.construct();
			if ( result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Trace for a body built elsewhere with stCSReqQunyingSelfScoreInfo already set: the null
		/// test fails, the existing instance's construct() runs, and its code is returned. No
		/// instance is created.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqQunyingSelfScoreInfo(CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqQunyingSelfScoreInfo == null)
			{
				obj.stCSReqQunyingSelfScoreInfo = new CSReqQunyingSelfScoreInfo();
			}
			result = obj.stCSReqQunyingSelfScoreInfo.construct();
			if ( result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Errors from CSResQunyingSelfScoreInfo.construct() are only reported, not retried or
		/// rolled back. The field keeps whatever state construct() left it in.
		/// </summary>
		private static TdrError.ErrorType construct_stCSResQunyingSelfScoreInfo(CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResQunyingSelfScoreInfo == null)
			{
				obj.stCSResQunyingSelfScoreInfo = new CSResQunyingSelfScoreInfo();
			}
			result = obj.stCSResQunyingSelfScoreInfo.construct();
			if ( result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// stCSNotifyQunYingBattleInfo returns to the QunYing casing. Field names in this part mix
		/// both spellings.
		/// </summary>
		private static TdrError.ErrorType construct_stCSNotifyQunYingBattleInfo(CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyQunYingBattleInfo == null)
			{
				obj.stCSNotifyQunYingBattleInfo = new CSNotifyQunYingBattleInfo();
			}
			result = obj.stCSNotifyQunYingBattleInfo.construct();
			if ( result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Same steps for stCSNotifyQunYingBattleEnd. The field is non-null after a normal return,
		/// whatever code construct() gave.
		/// </summary>
		private static TdrError.ErrorType construct_stCSNotifyQunYingBattleEnd(CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyQunYingBattleEnd == null)
			{
				obj.stCSNotifyQunYingBattleEnd = new CSNotifyQunYingBattleEnd();
			}
			result = obj.stCSNotifyQunYingBattleEnd.construct();
			if ( result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Calling this method has no effect on any other field of obj. Only
		/// stCSNotifyQunYingStartCountDown may be allocated.
		/// </summary>
		private static TdrError.ErrorType construct_stCSNotifyQunYingStartCountDown(CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyQunYingStartCountDown == null)
			{
				obj.stCSNotifyQunYingStartCountDown = new CSNotifyQunYingStartCountDown();
			}
			result = obj.stCSNotifyQunYingStartCountDown.construct();
			if ( result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// The returned TdrError.ErrorType for stCSNotifyQunYingLianZhan comes only from its
		/// construct(). TDR_NO_ERROR here says nothing about other members of the body.
		/// </summary>
		private static TdrError.ErrorType construct_stCSNotifyQunYingLianZhan(CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyQunYingLianZhan == null)
			{
				obj.stCSNotifyQunYingLianZhan = new CSNotifyQunYingLianZhan();
			}
			result = obj.stCSNotifyQunYingLianZhan.construct();
			if ( result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// The precondition is the same as for every method here: a non-null CSMsgBody. The field
		/// may be null or already set.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqQunYingTestPlay(CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqQunYingTestPlay == null)
			{
				obj.stCSReqQunYingTestPlay = new CSReqQunYingTestPlay();
			}
			result = obj.stCSReqQunYingTestPlay.construct();
			if ( result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// If CSNotifyQunYingLeaveOption.construct() throws rather than returning a code, the
		/// exception propagates, and the freshly assigned field stays in the body.
		/// </summary>
		private static TdrError.ErrorType construct_stCSNotifyQunYingLeaveOption(CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyQunYingLeaveOption == null)
			{
				obj.stCSNotifyQunYingLeaveOption = new CSNotifyQunYingLeaveOption();
			}
			result = obj.stCSNotifyQunYingLeaveOption.construct();
			if ( result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// construct_stCSReqQunYingLeave ends the QunYing group. The methods that follow use the
		/// same steps on unrelated field names.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqQunYingLeave(CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqQunYingLeave == null)
			{
				obj.stCSReqQunYingLeave = new CSReqQunYingLeave();
			}
			result = obj.stCSReqQunYingLeave.construct();
			if ( result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Same allocate-then-construct steps for stCSNotifyDumpmanRevive. Its name is used as
		/// declared.
		/// </summary>
		private static TdrError.ErrorType construct_stCSNotifyDumpmanRevive(CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyDumpmanRevive == null)
			{
				obj.stCSNotifyDumpmanRevive = new CSNotifyDumpmanRevive();
			}
			result = obj.stCSNotifyDumpmanRevive.construct();
			if ( result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Both stCSReqGetFreeFlow and stCSResGetFreeFlow have their own method. Neither method
		/// checks or creates the other field.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqGetFreeFlow(CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqGetFreeFlow == null)
			{
				obj.stCSReqGetFreeFlow = new CSReqGetFreeFlow();
			}
			result = obj.stCSReqGetFreeFlow.construct();
			if ( result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Trace on a fresh body: stCSResGetFreeFlow is null, so a CSResGetFreeFlow is stored and
		/// construct() is called. Its code is returned as is.
		/// </summary>
		private static TdrError.ErrorType construct_stCSResGetFreeFlow(CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResGetFreeFlow == null)
			{
				obj.stCSResGetFreeFlow = new CSResGetFreeFlow();
			}
			result = obj.stCSResGetFreeFlow.construct();
			if ( result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Reusing a non-null stCSNotifyGameTargetInfo means the object's identity survives the
		/// call. Only construct() can change its contents.
		/// </summary>
		private static TdrError.ErrorType construct_stCSNotifyGameTargetInfo(CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyGameTargetInfo == null)
			{
				obj.stCSNotifyGameTargetInfo = new CSNotifyGameTargetInfo();
			}
			result = obj.stCSNotifyGameTargetInfo.construct();
			if ( result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// construct_stCSReqGetGameTargetAward allocates at most one object per call, and only when
		/// stCSReqGetGameTargetAward is null.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqGetGameTargetAward(CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqGetGameTargetAward == null)
			{
				obj.stCSReqGetGameTargetAward = new CSReqGetGameTargetAward();
			}
			result = obj.stCSReqGetGameTargetAward.construct();
			if ( result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Same steps for stCSReqBuyGrowthFund. The result is the nested construct() code.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqBuyGrowthFund(CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqBuyGrowthFund == null)
			{
				obj.stCSReqBuyGrowthFund = new CSReqBuyGrowthFund();
			}
			result = obj.stCSReqBuyGrowthFund.construct();
			if ( result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// stCSResBuyGrowthFund is assigned before its construct() runs. A failing construct()
		/// still leaves a non-null field that later code will find.
		/// </summary>
		private static TdrError.ErrorType construct_stCSResBuyGrowthFund(CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResBuyGrowthFund == null)
			{
				obj.stCSResBuyGrowthFund = new CSResBuyGrowthFund();
			}
			result = obj.stCSResBuyGrowthFund.construct();
			if ( result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// No method in this part handles a Res field for this Req field, or for
		/// stCSReqPresentNewYearFund below. Each of these methods prepares only the single field it
		/// names.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqBuyNewYearFund(CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqBuyNewYearFund == null)
			{
				obj.stCSReqBuyNewYearFund = new CSReqBuyNewYearFund();
			}
			result = obj.stCSReqBuyNewYearFund.construct();
			if ( result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Same lazy creation for stCSReqPresentNewYearFund. A body that already has it keeps the
		/// instance.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqPresentNewYearFund(CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqPresentNewYearFund == null)
			{
				obj.stCSReqPresentNewYearFund = new CSReqPresentNewYearFund();
			}
			result = obj.stCSReqPresentNewYearFund.construct();
			if ( result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// The Engage group starts here. Each Req and Notify field has its own method, and none of
		/// them initializes a partner field.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqInviteEngage(CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqInviteEngage == null)
			{
				obj.stCSReqInviteEngage = new CSReqInviteEngage();
			}
			result = obj.stCSReqInviteEngage.construct();
			if ( result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Calling construct_stCSNotifyAnswerEngage leaves stCSReqInviteEngage as it was, null or
		/// not.
		/// </summary>
		private static TdrError.ErrorType construct_stCSNotifyAnswerEngage(CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyAnswerEngage == null)
			{
				obj.stCSNotifyAnswerEngage = new CSNotifyAnswerEngage();
			}
			result = obj.stCSNotifyAnswerEngage.construct();
			if ( result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Same steps for stCSReqOperateEngageRing. The method returns the nested code without
		/// inspecting its value.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqOperateEngageRing(CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqOperateEngageRing == null)
			{
				obj.stCSReqOperateEngageRing = new CSReqOperateEngageRing();
			}
			result = obj.stCSReqOperateEngageRing.construct();
			if ( result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// For stCSNotifyOperateEngageRing, a null field is the only trigger for allocation. An
		/// existing object is kept whatever it holds.
		/// </summary>
		private static TdrError.ErrorType construct_stCSNotifyOperateEngageRing(CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyOperateEngageRing == null)
			{
				obj.stCSNotifyOperateEngageRing = new CSNotifyOperateEngageRing();
			}
			result = obj.stCSNotifyOperateEngageRing.construct();
			if ( result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// construct() runs exactly once per call on stCSReqConfirmEngageReady, on either a fresh
		/// or an existing instance.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqConfirmEngageReady(CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqConfirmEngageReady == null)
			{
				obj.stCSReqConfirmEngageReady = new CSReqConfirmEngageReady();
			}
			result = obj.stCSReqConfirmEngageReady.construct();
			if ( result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// If obj is null, the first field read throws before any object is created. No partial
		/// change is possible in that case.
		/// </summary>
		private static TdrError.ErrorType construct_stCSNotifyConfirmEngageReady(CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyConfirmEngageReady == null)
			{
				obj.stCSNotifyConfirmEngageReady = new CSNotifyConfirmEngageReady();
			}
			result = obj.stCSNotifyConfirmEngageReady.construct();
			if ( result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Same steps for stCSReqCompleteEngage. A failing code leaves the field assigned and is
		/// returned unchanged.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqCompleteEngage(CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqCompleteEngage == null)
			{
				obj.stCSReqCompleteEngage = new CSReqCompleteEngage();
			}
			result = obj.stCSReqCompleteEngage.construct();
			if ( result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// stCSNotifyCompleteEngage is independent of stCSReqCompleteEngage. Both must be prepared
		/// separately if both are needed.
		/// </summary>
		private static TdrError.ErrorType construct_stCSNotifyCompleteEngage(CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyCompleteEngage == null)
			{
				obj.stCSNotifyCompleteEngage = new CSNotifyCompleteEngage();
			}
			result = obj.stCSNotifyCompleteEngage.construct();
			if ( result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Trace: with stCSReqCancelEngage already set, there is no allocation. construct() runs on
		/// it and its code is returned.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqCancelEngage(CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqCancelEngage == null)
			{
				obj.stCSReqCancelEngage = new CSReqCancelEngage();
			}
			result = obj.stCSReqCancelEngage.construct();
			if ( result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Same steps for stCSNotifyCancelEngage, with no extra checks beyond the null test.
		/// </summary>
		private static TdrError.ErrorType construct_stCSNotifyCancelEngage(CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyCancelEngage == null)
			{
				obj.stCSNotifyCancelEngage = new CSNotifyCancelEngage();
			}
			result = obj.stCSNotifyCancelEngage.construct();
			if ( result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// stCSReqDissolveEngage is handled like every other field. The method is private static
		/// and works only on the body passed in.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqDissolveEngage(CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqDissolveEngage == null)
			{
				obj.stCSReqDissolveEngage = new CSReqDissolveEngage();
			}
			result = obj.stCSReqDissolveEngage.construct();
			if ( result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Same steps for stCSNotifyDissolveEngage. Its construct() result is the only value
		/// returned.
		/// </summary>
		private static TdrError.ErrorType construct_stCSNotifyDissolveEngage(CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyDissolveEngage == null)
			{
				obj.stCSNotifyDissolveEngage = new CSNotifyDissolveEngage();
			}
			result = obj.stCSNotifyDissolveEngage.construct();
			if ( result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// stCSNotifyMateInfo gets its own method, outside the Engage and Marry name groups, and
		/// follows the same steps.
		/// </summary>
		private static TdrError.ErrorType construct_stCSNotifyMateInfo(CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyMateInfo == null)
			{
				obj.stCSNotifyMateInfo = new CSNotifyMateInfo();
			}
			result = obj.stCSNotifyMateInfo.construct();
			if ( result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// The stCSReqWeddingChoosePanelInfo and stCSResWeddingChoosePanelInfo pair are each
		/// created by their own method on first use.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqWeddingChoosePanelInfo(CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqWeddingChoosePanelInfo == null)
			{
				obj.stCSReqWeddingChoosePanelInfo = new CSReqWeddingChoosePanelInfo();
			}
			result = obj.stCSReqWeddingChoosePanelInfo.construct();
			if ( result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// A repeated call keeps the existing stCSResWeddingChoosePanelInfo instance and runs
		/// construct() on it again.
		/// </summary>
		private static TdrError.ErrorType construct_stCSResWeddingChoosePanelInfo(CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResWeddingChoosePanelInfo == null)
			{
				obj.stCSResWeddingChoosePanelInfo = new CSResWeddingChoosePanelInfo();
			}
			result = obj.stCSResWeddingChoosePanelInfo.construct();
			if ( result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// The Marry group starts here and uses the same steps. No method in it checks any field
		/// other than its own.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqApplyMarry(CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqApplyMarry == null)
			{
				obj.stCSReqApplyMarry = new CSReqApplyMarry();
			}
			result = obj.stCSReqApplyMarry.construct();
			if ( result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Same steps for stCSResApplyMarry. A non-TDR_NO_ERROR code from construct() is returned
		/// as is.
		/// </summary>
		private static TdrError.ErrorType construct_stCSResApplyMarry(CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResApplyMarry == null)
			{
				obj.stCSResApplyMarry = new CSResApplyMarry();
			}
			result = obj.stCSResApplyMarry.construct();
			if ( result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// stCSReqInviteMarry is allocated only if null. Its construct() always runs.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqInviteMarry(CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqInviteMarry == null)
			{
				obj.stCSReqInviteMarry = new CSReqInviteMarry();
			}
			result = obj.stCSReqInviteMarry.construct();
			if ( result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Initializing stCSNotifyInviteMarry does not affect stCSReqInviteMarry.
		/// </summary>
		private static TdrError.ErrorType construct_stCSNotifyInviteMarry(CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyInviteMarry == null)
			{
				obj.stCSNotifyInviteMarry = new CSNotifyInviteMarry();
			}
			result = obj.stCSNotifyInviteMarry.construct();
			if ( result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Same steps for stCSReqReplyMarry. The caller receives the nested code.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqReplyMarry(CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqReplyMarry == null)
			{
				obj.stCSReqReplyMarry = new CSReqReplyMarry();
			}
			result = obj.stCSReqReplyMarry.construct();
			if ( result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// For stCSNotifyReplyMarry, a constructor exception leaves the field null. A construct()
		/// error code leaves it set.
		/// </summary>
		private static TdrError.ErrorType construct_stCSNotifyReplyMarry(CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyReplyMarry == null)
			{
				obj.stCSNotifyReplyMarry = new CSNotifyReplyMarry();
			}
			result = obj.stCSNotifyReplyMarry.construct();
			if ( result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Same steps for stCSReqStopMarry. Only this one field of obj can change.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqStopMarry(CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqStopMarry == null)
			{
				obj.stCSReqStopMarry = new CSReqStopMarry();
			}
			result = obj.stCSReqStopMarry.construct();
			if ( result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// stCSNotifyStopMarry is reused when present, so earlier references to it stay valid after
		/// the call.
		/// </summary>
		private static TdrError.ErrorType construct_stCSNotifyStopMarry(CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyStopMarry == null)
			{
				obj.stCSNotifyStopMarry = new CSNotifyStopMarry();
			}
			result = obj.stCSNotifyStopMarry.construct();
			if ( result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Trace on a fresh body: stCSReqDivorce is null, a CSReqDivorce is stored, and construct()
		/// runs. The field is non-null whatever code is returned.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqDivorce(CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqDivorce == null)
			{
				obj.stCSReqDivorce = new CSReqDivorce();
			}
			result = obj.stCSReqDivorce.construct();
			if ( result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Same steps for stCSNotifyDivorce, independent of stCSReqDivorce.
		/// </summary>
		private static TdrError.ErrorType construct_stCSNotifyDivorce(CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyDivorce == null)
			{
				obj.stCSNotifyDivorce = new CSNotifyDivorce();
			}
			result = obj.stCSNotifyDivorce.construct();
			if ( result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// The Couple group follows. stCSReqCouplePanelInfo and stCSResCouplePanelInfo are created
		/// separately.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqCouplePanelInfo(CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqCouplePanelInfo == null)
			{
				obj.stCSReqCouplePanelInfo = new CSReqCouplePanelInfo();
			}
			result = obj.stCSReqCouplePanelInfo.construct();
			if ( result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Same steps for stCSResCouplePanelInfo. The result is its construct() code, passed on
		/// untouched.
		/// </summary>
		private static TdrError.ErrorType construct_stCSResCouplePanelInfo(CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResCouplePanelInfo == null)
			{
				obj.stCSResCouplePanelInfo = new CSResCouplePanelInfo();
			}
			result = obj.stCSResCouplePanelInfo.construct();
			if ( result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// stCSNotifyCoupleCommonInfo appears before stCSReqCoupleCommonInfo in this part. Since no
		/// method depends on another, that order has no effect.
		/// </summary>
		private static TdrError.ErrorType construct_stCSNotifyCoupleCommonInfo(CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyCoupleCommonInfo == null)
			{
				obj.stCSNotifyCoupleCommonInfo = new CSNotifyCoupleCommonInfo();
			}
			result = obj.stCSNotifyCoupleCommonInfo.construct();
			if ( result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Same steps for stCSReqReceiveWeddingSouvenir, allocating only when the field is null.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqReceiveWeddingSouvenir(CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqReceiveWeddingSouvenir == null)
			{
				obj.stCSReqReceiveWeddingSouvenir = new CSReqReceiveWeddingSouvenir();
			}
			result = obj.stCSReqReceiveWeddingSouvenir.construct();
			if ( result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// stCSReqChangeMarriageMotto keeps an existing instance. construct() runs on it and its
		/// code is returned.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqChangeMarriageMotto(CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqChangeMarriageMotto == null)
			{
				obj.stCSReqChangeMarriageMotto = new CSReqChangeMarriageMotto();
			}
			result = obj.stCSReqChangeMarriageMotto.construct();
			if ( result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Same steps for stCSReqLearnCoupleSkill. No field other than this one is read or written.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqLearnCoupleSkill(CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqLearnCoupleSkill == null)
			{
				obj.stCSReqLearnCoupleSkill = new CSReqLearnCoupleSkill();
			}
			result = obj.stCSReqLearnCoupleSkill.construct();
			if ( result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Last method of the region, with the same steps and precondition as the rest: a non-null
		/// obj, and a field that may be null or set.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqCoupleCommonInfo(CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqCoupleCommonInfo == null)
			{
				obj.stCSReqCoupleCommonInfo = new CSReqCoupleCommonInfo();
			}
			// Trace on a second call: stCSReqCoupleCommonInfo is already set from the first call,
			// so no allocation happens. Whatever this construct() returns becomes the method's
			// result.
			result = obj.stCSReqCoupleCommonInfo.construct();
			if ( result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}
		#endregion

	}
}
