/*
 * Brings single member structures of a CSMsgBody into a ready state, with one private static
 * method for each member field. Every method here takes the same steps: start from TDR_NO_ERROR,
 * create the member with its parameterless constructor only when the field is null, call that
 * member's construct, and pass its TdrError.ErrorType result straight back. The methods share no
 * state beyond the CSMsgBody handed in, and each reads and writes only its own field, so they can
 * run in any order and be repeated. Because they are private, only code inside CSMsgBody,
 * including its other partial parts, can call them.
 */
namespace net
{
	public partial class CSMsgBody
	{
		/// <summary>
		/// Prepares obj.stCSReqShenBingWake and returns the code from its construct; obj must not
		/// be null, since the first step reads its field and a null obj would throw
		/// NullReferenceException.
		/// </summary>
		static private TdrError.ErrorType construct_stCSReqShenBingWake(CSMsgBody obj)
		{
			// Starting value only; the call to construct below always overwrites it before either
			// return is reached.
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			// The null test makes creation lazy: the first call allocates the member, a later call
			// finds it set and keeps the same instance, so references already held to it stay
			// valid.
			if (obj.stCSReqShenBingWake==null)
			{
				// The new instance is stored in obj before construct runs, so it stays attached to
				// obj even if construct then reports an error.
				obj.stCSReqShenBingWake = new CSReqShenBingWake();
			}
			// Whatever construct does to the member happens here, on either the fresh object or
			// the one obj already held.
			ret = obj.stCSReqShenBingWake.construct();
			// Example: if construct returns TDR_NO_ERROR the method returns TDR_NO_ERROR; if it
			// returns any other code, that same code goes back to the caller unchanged.
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			// Reached only when construct succeeded, so ret here equals TDR_NO_ERROR.
			return ret;
		}
		
		/// <summary>
		/// Same steps for stCSResShenBingWake; it works apart from the method above, so preparing
		/// this field leaves stCSReqShenBingWake as it was, null or not.
		/// </summary>
		static private TdrError.ErrorType construct_stCSResShenBingWake(CSMsgBody obj)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSResShenBingWake==null)
			{
				// Created only on first use; a second call on the same obj allocates nothing and
				// runs construct on this instance again.
				obj.stCSResShenBingWake = new CSResShenBingWake();
			}
			// The member's construct result is the method's whole output besides the possible
			// field assignment above.
			ret = obj.stCSResShenBingWake.construct();
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
		}
		
		/// <summary>
		/// Prepares stCSReqShenBingWash; an error from construct is returned at once and no other
		/// field of obj is touched.
		/// </summary>
		static private TdrError.ErrorType construct_stCSReqShenBingWash(CSMsgBody obj)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSReqShenBingWash==null)
			{
				// A freshly created member gets its state only from its parameterless constructor
				// and then from construct on the next step.
				obj.stCSReqShenBingWash = new CSReqShenBingWash();
			}
			ret = obj.stCSReqShenBingWash.construct();
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
		}
		
		/// <summary>
		/// Prepares stCSResShenBingWash, creating it only when the field is null and returning what
		/// its construct reports.
		/// </summary>
		static private TdrError.ErrorType construct_stCSResShenBingWash(CSMsgBody obj)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSResShenBingWash==null)
			{
				obj.stCSResShenBingWash = new CSResShenBingWash();
			}
			ret = obj.stCSResShenBingWash.construct();
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
		}
		
		/// <summary>
		/// Prepares stCSReqShenBingWashSave; calling it twice in a row yields one instance and two
		/// construct calls on it.
		/// </summary>
		static private TdrError.ErrorType construct_stCSReqShenBingWashSave(CSMsgBody obj)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSReqShenBingWashSave==null)
			{
				obj.stCSReqShenBingWashSave = new CSReqShenBingWashSave();
			}
			ret = obj.stCSReqShenBingWashSave.construct();
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
		}
		
		/// <summary>
		/// Prepares stCSResShenBingWashSave; if construct fails, the field still holds the instance
		/// created or found here.
		/// </summary>
		static private TdrError.ErrorType construct_stCSResShenBingWashSave(CSMsgBody obj)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSResShenBingWashSave==null)
			{
				obj.stCSResShenBingWashSave = new CSResShenBingWashSave();
			}
			ret = obj.stCSResShenBingWashSave.construct();
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
		}
		
		/// <summary>
		/// Prepares stCSReqShenBingBattle by the shared steps: create when null, construct, return
		/// the code.
		/// </summary>
		static private TdrError.ErrorType construct_stCSReqShenBingBattle(CSMsgBody obj)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSReqShenBingBattle==null)
			{
				obj.stCSReqShenBingBattle = new CSReqShenBingBattle();
			}
			// The returned code comes only from this member's construct; no other field's state
			// can change it.
			ret = obj.stCSReqShenBingBattle.construct();
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
		}
		
		/// <summary>
		/// Prepares stCSResShenBingBattle; an existing instance is kept rather than replaced, so
		/// construct acts on the object already in obj.
		/// </summary>
		static private TdrError.ErrorType construct_stCSResShenBingBattle(CSMsgBody obj)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSResShenBingBattle==null)
			{
				obj.stCSResShenBingBattle = new CSResShenBingBattle();
			}
			ret = obj.stCSResShenBingBattle.construct();
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
		}
		
		/// <summary>
		/// Prepares stCSReqShenBingShow; obj itself is never replaced, only its one member field
		/// may be assigned.
		/// </summary>
		static private TdrError.ErrorType construct_stCSReqShenBingShow(CSMsgBody obj)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSReqShenBingShow==null)
			{
				obj.stCSReqShenBingShow = new CSReqShenBingShow();
			}
			ret = obj.stCSReqShenBingShow.construct();
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
		}
		
		/// <summary>
		/// Prepares stCSResShenBingShow and returns TDR_NO_ERROR exactly when its construct does.
		/// </summary>
		static private TdrError.ErrorType construct_stCSResShenBingShow(CSMsgBody obj)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSResShenBingShow==null)
			{
				obj.stCSResShenBingShow = new CSResShenBingShow();
			}
			ret = obj.stCSResShenBingShow.construct();
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
		}
		
		/// <summary>
		/// Prepares stCSReqShenBingCompose, creating the member on first use and returning its
		/// construct result.
		/// </summary>
		static private TdrError.ErrorType construct_stCSReqShenBingCompose(CSMsgBody obj)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSReqShenBingCompose==null)
			{
				obj.stCSReqShenBingCompose = new CSReqShenBingCompose();
			}
			// Any non-success code stops the method at the check just below and is returned as it
			// came.
			ret = obj.stCSReqShenBingCompose.construct();
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
		}
		
		/// <summary>
		/// Prepares stCSResShenBingCompose; repeated calls reuse the instance created by the first
		/// one.
		/// </summary>
		static private TdrError.ErrorType construct_stCSResShenBingCompose(CSMsgBody obj)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSResShenBingCompose==null)
			{
				obj.stCSResShenBingCompose = new CSResShenBingCompose();
			}
			ret = obj.stCSResShenBingCompose.construct();
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
		}
		
		/// <summary>
		/// Prepares stCSReqShenBingRestore following the same create-if-null, construct and return
		/// order.
		/// </summary>
		static private TdrError.ErrorType construct_stCSReqShenBingRestore(CSMsgBody obj)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSReqShenBingRestore==null)
			{
				obj.stCSReqShenBingRestore = new CSReqShenBingRestore();
			}
			ret = obj.stCSReqShenBingRestore.construct();
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
		}
		
		/// <summary>
		/// Prepares stCSResShenBingRestore; the assignment happens before construct, so a failure
		/// still leaves a non-null field.
		/// </summary>
		static private TdrError.ErrorType construct_stCSResShenBingRestore(CSMsgBody obj)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSResShenBingRestore==null)
			{
				obj.stCSResShenBingRestore = new CSResShenBingRestore();
			}
			ret = obj.stCSResShenBingRestore.construct();
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
		}
		
		/// <summary>
		/// Prepares stCSReqShenBingPieceConvert; the field is read once for the null test and again
		/// for the construct call.
		/// </summary>
		static private TdrError.ErrorType construct_stCSReqShenBingPieceConvert(CSMsgBody obj)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSReqShenBingPieceConvert==null)
			{
				obj.stCSReqShenBingPieceConvert = new CSReqShenBingPieceConvert();
			}
			ret = obj.stCSReqShenBingPieceConvert.construct();
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
		}
		
		/// <summary>
		/// Prepares stCSResShenBingPieceConvert and hands back the construct code without changing
		/// it.
		/// </summary>
		static private TdrError.ErrorType construct_stCSResShenBingPieceConvert(CSMsgBody obj)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSResShenBingPieceConvert==null)
			{
				obj.stCSResShenBingPieceConvert = new CSResShenBingPieceConvert();
			}
			ret = obj.stCSResShenBingPieceConvert.construct();
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
		}
		
		/// <summary>
		/// Prepares stCSNotifyThanksBackActState by the same steps as every other method here.
		/// </summary>
		static private TdrError.ErrorType construct_stCSNotifyThanksBackActState(CSMsgBody obj)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSNotifyThanksBackActState==null)
			{
				obj.stCSNotifyThanksBackActState = new CSNotifyThanksBackActState();
			}
			// Example: on a fresh obj the field is null, so a new instance is made and then
			// constructed; the result is that construct's code.
			ret = obj.stCSNotifyThanksBackActState.construct();
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
		}
		
		/// <summary>
		/// Prepares stCSReqGetThanksBackActData, creating it only when absent and returning its
		/// construct result.
		/// </summary>
		static private TdrError.ErrorType construct_stCSReqGetThanksBackActData(CSMsgBody obj)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSReqGetThanksBackActData==null)
			{
				obj.stCSReqGetThanksBackActData = new CSReqGetThanksBackActData();
			}
			ret = obj.stCSReqGetThanksBackActData.construct();
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
		}
		
		/// <summary>
		/// Prepares stCSResGetThanksBackActData; calling it leaves stCSReqGetThanksBackActData
		/// untouched.
		/// </summary>
		static private TdrError.ErrorType construct_stCSResGetThanksBackActData(CSMsgBody obj)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSResGetThanksBackActData==null)
			{
				obj.stCSResGetThanksBackActData = new CSResGetThanksBackActData();
			}
			ret = obj.stCSResGetThanksBackActData.construct();
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
		}
		
		/// <summary>
		/// Prepares stCSReqGetThanksBackActAward; a member already set by earlier code is kept and
		/// constructed again.
		/// </summary>
		static private TdrError.ErrorType construct_stCSReqGetThanksBackActAward(CSMsgBody obj)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSReqGetThanksBackActAward==null)
			{
				obj.stCSReqGetThanksBackActAward = new CSReqGetThanksBackActAward();
			}
			ret = obj.stCSReqGetThanksBackActAward.construct();
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
		}
		
		/// <summary>
		/// Prepares stCSResGetThanksBackActAward and returns the first and only code produced, the
		/// one from construct.
		/// </summary>
		static private TdrError.ErrorType construct_stCSResGetThanksBackActAward(CSMsgBody obj)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSResGetThanksBackActAward==null)
			{
				obj.stCSResGetThanksBackActAward = new CSResGetThanksBackActAward();
			}
			ret = obj.stCSResGetThanksBackActAward.construct();
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
		}
		
		/// <summary>
		/// Prepares stCSReqGetThanksBackActQualify using the shared create-if-null then construct
		/// order.
		/// </summary>
		static private TdrError.ErrorType construct_stCSReqGetThanksBackActQualify(CSMsgBody obj)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSReqGetThanksBackActQualify==null)
			{
				obj.stCSReqGetThanksBackActQualify = new CSReqGetThanksBackActQualify();
			}
			ret = obj.stCSReqGetThanksBackActQualify.construct();
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
		}
		
		/// <summary>
		/// Prepares stCSResGetThanksBackActQualify; an error code from construct reaches the caller
		/// unchanged.
		/// </summary>
		static private TdrError.ErrorType construct_stCSResGetThanksBackActQualify(CSMsgBody obj)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSResGetThanksBackActQualify==null)
			{
				obj.stCSResGetThanksBackActQualify = new CSResGetThanksBackActQualify();
			}
			ret = obj.stCSResGetThanksBackActQualify.construct();
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
		}
		
		/// <summary>
		/// Prepares stCSNotifyKuaFuFamilyCupStatus; the order matters because construct needs a
		/// non-null member to be called on.
		/// </summary>
		static private TdrError.ErrorType construct_stCSNotifyKuaFuFamilyCupStatus(CSMsgBody obj)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSNotifyKuaFuFamilyCupStatus==null)
			{
				obj.stCSNotifyKuaFuFamilyCupStatus = new CSNotifyKuaFuFamilyCupStatus();
			}
			// If the null test were skipped on a fresh obj, this call would throw
			// NullReferenceException instead of returning a code.
			ret = obj.stCSNotifyKuaFuFamilyCupStatus.construct();
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
		}
		
		/// <summary>
		/// Prepares stCSReqKuaFuFamilyCupRoundInfo, allocating it only on first use.
		/// </summary>
		static private TdrError.ErrorType construct_stCSReqKuaFuFamilyCupRoundInfo(CSMsgBody obj)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSReqKuaFuFamilyCupRoundInfo==null)
			{
				obj.stCSReqKuaFuFamilyCupRoundInfo = new CSReqKuaFuFamilyCupRoundInfo();
			}
			ret = obj.stCSReqKuaFuFamilyCupRoundInfo.construct();
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
		}
		
		/// <summary>
		/// Prepares stCSResKuaFuFamilyCupRoundInfo and returns its construct code.
		/// </summary>
		static private TdrError.ErrorType construct_stCSResKuaFuFamilyCupRoundInfo(CSMsgBody obj)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSResKuaFuFamilyCupRoundInfo==null)
			{
				obj.stCSResKuaFuFamilyCupRoundInfo = new CSResKuaFuFamilyCupRoundInfo();
			}
			ret = obj.stCSResKuaFuFamilyCupRoundInfo.construct();
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
		}
		
		/// <summary>
		/// Prepares stCSReqKuaFuFamilyCupHistoryInfo; the instance created here stays in obj
		/// whatever construct returns.
		/// </summary>
		static private TdrError.ErrorType construct_stCSReqKuaFuFamilyCupHistoryInfo(CSMsgBody obj)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSReqKuaFuFamilyCupHistoryInfo==null)
			{
				obj.stCSReqKuaFuFamilyCupHistoryInfo = new CSReqKuaFuFamilyCupHistoryInfo();
			}
			ret = obj.stCSReqKuaFuFamilyCupHistoryInfo.construct();
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
		}
		
		/// <summary>
		/// Prepares stCSResKuaFuFamilyCupHistoryInfo, reusing any instance obj already holds.
		/// </summary>
		static private TdrError.ErrorType construct_stCSResKuaFuFamilyCupHistoryInfo(CSMsgBody obj)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSResKuaFuFamilyCupHistoryInfo==null)
			{
				obj.stCSResKuaFuFamilyCupHistoryInfo = new CSResKuaFuFamilyCupHistoryInfo();
			}
			ret = obj.stCSResKuaFuFamilyCupHistoryInfo.construct();
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
		}
		
		/// <summary>
		/// Prepares stCSReqKuaFuFamilyCupRankAward with the same steps and the same handling of
		/// errors.
		/// </summary>
		static private TdrError.ErrorType construct_stCSReqKuaFuFamilyCupRankAward(CSMsgBody obj)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSReqKuaFuFamilyCupRankAward==null)
			{
				obj.stCSReqKuaFuFamilyCupRankAward = new CSReqKuaFuFamilyCupRankAward();
			}
			ret = obj.stCSReqKuaFuFamilyCupRankAward.construct();
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
		}
		
		/// <summary>
		/// Prepares stCSNotifyKuaFuFamilyCupRankAwardStatus; only this one field of obj may be
		/// assigned.
		/// </summary>
		static private TdrError.ErrorType construct_stCSNotifyKuaFuFamilyCupRankAwardStatus(CSMsgBody obj)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSNotifyKuaFuFamilyCupRankAwardStatus==null)
			{
				obj.stCSNotifyKuaFuFamilyCupRankAwardStatus = new CSNotifyKuaFuFamilyCupRankAwardStatus();
			}
			ret = obj.stCSNotifyKuaFuFamilyCupRankAwardStatus.construct();
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
		}
		
		/// <summary>
		/// Prepares stCSReqKuaFuFamilyCupRankInfo, creating the member when the field is null.
		/// </summary>
		static private TdrError.ErrorType construct_stCSReqKuaFuFamilyCupRankInfo(CSMsgBody obj)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSReqKuaFuFamilyCupRankInfo==null)
			{
				obj.stCSReqKuaFuFamilyCupRankInfo = new CSReqKuaFuFamilyCupRankInfo();
			}
			ret = obj.stCSReqKuaFuFamilyCupRankInfo.construct();
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
		}
		
		/// <summary>
		/// Prepares stCSResKuaFuFamilyCupRankInfo and returns TDR_NO_ERROR only if its construct
		/// does.
		/// </summary>
		static private TdrError.ErrorType construct_stCSResKuaFuFamilyCupRankInfo(CSMsgBody obj)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSResKuaFuFamilyCupRankInfo==null)
			{
				obj.stCSResKuaFuFamilyCupRankInfo = new CSResKuaFuFamilyCupRankInfo();
			}
			ret = obj.stCSResKuaFuFamilyCupRankInfo.construct();
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
		}
		
		/// <summary>
		/// Prepares stCSReqGetFamilySlyTriggerBossRefreshInfo; a second call makes no new object
		/// and constructs the held one again.
		/// </summary>
		static private TdrError.ErrorType construct_stCSReqGetFamilySlyTriggerBossRefreshInfo(CSMsgBody obj)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSReqGetFamilySlyTriggerBossRefreshInfo==null)
			{
				obj.stCSReqGetFamilySlyTriggerBossRefreshInfo = new CSReqGetFamilySlyTriggerBossRefreshInfo();
			}
			ret = obj.stCSReqGetFamilySlyTriggerBossRefreshInfo.construct();
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
		}
		
		/// <summary>
		/// Prepares stCSResGetFamilySlyTriggerBossRefreshInfo by the shared steps and returns the
		/// construct code.
		/// </summary>
		static private TdrError.ErrorType construct_stCSResGetFamilySlyTriggerBossRefreshInfo(CSMsgBody obj)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSResGetFamilySlyTriggerBossRefreshInfo==null)
			{
				obj.stCSResGetFamilySlyTriggerBossRefreshInfo = new CSResGetFamilySlyTriggerBossRefreshInfo();
			}
			ret = obj.stCSResGetFamilySlyTriggerBossRefreshInfo.construct();
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
		}
		
		/// <summary>
		/// Prepares stCSReqGetFamilySlyPworldInfoList, creating it only when absent.
		/// </summary>
		static private TdrError.ErrorType construct_stCSReqGetFamilySlyPworldInfoList(CSMsgBody obj)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSReqGetFamilySlyPworldInfoList==null)
			{
				obj.stCSReqGetFamilySlyPworldInfoList = new CSReqGetFamilySlyPworldInfoList();
			}
			ret = obj.stCSReqGetFamilySlyPworldInfoList.construct();
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
		}
		
		/// <summary>
		/// Prepares stCSResGetFamilySlyPworldInfoList; after this call the field is non-null
		/// whether or not construct succeeded.
		/// </summary>
		static private TdrError.ErrorType construct_stCSResGetFamilySlyPworldInfoList(CSMsgBody obj)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSResGetFamilySlyPworldInfoList==null)
			{
				obj.stCSResGetFamilySlyPworldInfoList = new CSResGetFamilySlyPworldInfoList();
			}
			ret = obj.stCSResGetFamilySlyPworldInfoList.construct();
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
		}
		
		/// <summary>
		/// Prepares stCSNotifyNewFamilySlyPworldOpen and passes back its construct result as is.
		/// </summary>
		static private TdrError.ErrorType construct_stCSNotifyNewFamilySlyPworldOpen(CSMsgBody obj)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSNotifyNewFamilySlyPworldOpen==null)
			{
				obj.stCSNotifyNewFamilySlyPworldOpen = new CSNotifyNewFamilySlyPworldOpen();
			}
			ret = obj.stCSNotifyNewFamilySlyPworldOpen.construct();
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
		}
		
		/// <summary>
		/// Prepares stCSNotifyFamilySlyPWorldProgressInfoUpdate, reusing an existing instance when
		/// the field is already set.
		/// </summary>
		static private TdrError.ErrorType construct_stCSNotifyFamilySlyPWorldProgressInfoUpdate(CSMsgBody obj)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSNotifyFamilySlyPWorldProgressInfoUpdate==null)
			{
				obj.stCSNotifyFamilySlyPWorldProgressInfoUpdate = new CSNotifyFamilySlyPWorldProgressInfoUpdate();
			}
			ret = obj.stCSNotifyFamilySlyPWorldProgressInfoUpdate.construct();
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
		}
		
		/// <summary>
		/// Prepares stCSNotifyFamilySlyPWorldSettle with the same create, construct and return
		/// sequence.
		/// </summary>
		static private TdrError.ErrorType construct_stCSNotifyFamilySlyPWorldSettle(CSMsgBody obj)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSNotifyFamilySlyPWorldSettle==null)
			{
				obj.stCSNotifyFamilySlyPWorldSettle = new CSNotifyFamilySlyPWorldSettle();
			}
			ret = obj.stCSNotifyFamilySlyPWorldSettle.construct();
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
		}
		
		/// <summary>
		/// Prepares stCSNotifyFamilySlyPWorldEnd; an error from construct ends the method at once.
		/// </summary>
		static private TdrError.ErrorType construct_stCSNotifyFamilySlyPWorldEnd(CSMsgBody obj)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSNotifyFamilySlyPWorldEnd==null)
			{
				obj.stCSNotifyFamilySlyPWorldEnd = new CSNotifyFamilySlyPWorldEnd();
			}
			ret = obj.stCSNotifyFamilySlyPWorldEnd.construct();
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
		}
		
		/// <summary>
		/// Prepares stCSReqEnterFamilySlyPWorld, creating the member on first use and returning its
		/// code.
		/// </summary>
		static private TdrError.ErrorType construct_stCSReqEnterFamilySlyPWorld(CSMsgBody obj)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSReqEnterFamilySlyPWorld==null)
			{
				obj.stCSReqEnterFamilySlyPWorld = new CSReqEnterFamilySlyPWorld();
			}
			ret = obj.stCSReqEnterFamilySlyPWorld.construct();
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
		}
		
		/// <summary>
		/// Prepares stCSNotifyOpenerFamilySlyPworldOpen; this field and
		/// stCSNotifyNewFamilySlyPworldOpen are handled by separate methods and never affect each
		/// other.
		/// </summary>
		static private TdrError.ErrorType construct_stCSNotifyOpenerFamilySlyPworldOpen(CSMsgBody obj)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSNotifyOpenerFamilySlyPworldOpen==null)
			{
				obj.stCSNotifyOpenerFamilySlyPworldOpen = new CSNotifyOpenerFamilySlyPworldOpen();
			}
			ret = obj.stCSNotifyOpenerFamilySlyPworldOpen.construct();
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
		}
		
		/// <summary>
		/// Prepares stCSReqApplyTripod by the shared steps.
		/// </summary>
		static private TdrError.ErrorType construct_stCSReqApplyTripod(CSMsgBody obj)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSReqApplyTripod==null)
			{
				obj.stCSReqApplyTripod = new CSReqApplyTripod();
			}
			ret = obj.stCSReqApplyTripod.construct();
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
		}
		
		/// <summary>
		/// Prepares stCSReqGetTripodAward, allocating only when the field is null.
		/// </summary>
		static private TdrError.ErrorType construct_stCSReqGetTripodAward(CSMsgBody obj)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSReqGetTripodAward==null)
			{
				obj.stCSReqGetTripodAward = new CSReqGetTripodAward();
			}
			ret = obj.stCSReqGetTripodAward.construct();
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
		}
		
		/// <summary>
		/// Prepares stCSReqTripodMacheInfo; the name is used exactly as the field is declared.
		/// </summary>
		static private TdrError.ErrorType construct_stCSReqTripodMacheInfo(CSMsgBody obj)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSReqTripodMacheInfo==null)
			{
				obj.stCSReqTripodMacheInfo = new CSReqTripodMacheInfo();
			}
			ret = obj.stCSReqTripodMacheInfo.construct();
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
		}
		
		/// <summary>
		/// Prepares stCSNotifyTripodMacheInfo, a separate field from stCSReqTripodMacheInfo with
		/// its own method.
		/// </summary>
		static private TdrError.ErrorType construct_stCSNotifyTripodMacheInfo(CSMsgBody obj)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSNotifyTripodMacheInfo==null)
			{
				obj.stCSNotifyTripodMacheInfo = new CSNotifyTripodMacheInfo();
			}
			ret = obj.stCSNotifyTripodMacheInfo.construct();
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
		}
		
		/// <summary>
		/// Prepares stCSReqGetTripodBaseInfo and returns its construct code.
		/// </summary>
		static private TdrError.ErrorType construct_stCSReqGetTripodBaseInfo(CSMsgBody obj)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSReqGetTripodBaseInfo==null)
			{
				obj.stCSReqGetTripodBaseInfo = new CSReqGetTripodBaseInfo();
			}
			ret = obj.stCSReqGetTripodBaseInfo.construct();
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
		}
		
		/// <summary>
		/// Prepares stCSRspGetTripodBaseInfo; this field's type uses the Rsp prefix, and the steps
		/// are the same as for every other field.
		/// </summary>
		static private TdrError.ErrorType construct_stCSRspGetTripodBaseInfo(CSMsgBody obj)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSRspGetTripodBaseInfo==null)
			{
				obj.stCSRspGetTripodBaseInfo = new CSRspGetTripodBaseInfo();
			}
			ret = obj.stCSRspGetTripodBaseInfo.construct();
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
		}
		
		/// <summary>
		/// Prepares stCSReqDonateTripodBase, keeping any instance already in obj.
		/// </summary>
		static private TdrError.ErrorType construct_stCSReqDonateTripodBase(CSMsgBody obj)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSReqDonateTripodBase==null)
			{
				obj.stCSReqDonateTripodBase = new CSReqDonateTripodBase();
			}
			ret = obj.stCSReqDonateTripodBase.construct();
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
		}
		
		/// <summary>
		/// Prepares stCSReqGetTripodUnitedAward by the create-if-null, construct and return order.
		/// </summary>
		static private TdrError.ErrorType construct_stCSReqGetTripodUnitedAward(CSMsgBody obj)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSReqGetTripodUnitedAward==null)
			{
				obj.stCSReqGetTripodUnitedAward = new CSReqGetTripodUnitedAward();
			}
			ret = obj.stCSReqGetTripodUnitedAward.construct();
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
		}
		
		/// <summary>
		/// Prepares stCSReqTripodUnitedInfo; a failure code from construct is returned unchanged.
		/// </summary>
		static private TdrError.ErrorType construct_stCSReqTripodUnitedInfo(CSMsgBody obj)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSReqTripodUnitedInfo==null)
			{
				obj.stCSReqTripodUnitedInfo = new CSReqTripodUnitedInfo();
			}
			ret = obj.stCSReqTripodUnitedInfo.construct();
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
		}
		
		/// <summary>
		/// Prepares stCSNotifyTripodUnitedInfo, creating it only on first use.
		/// </summary>
		static private TdrError.ErrorType construct_stCSNotifyTripodUnitedInfo(CSMsgBody obj)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSNotifyTripodUnitedInfo==null)
			{
				obj.stCSNotifyTripodUnitedInfo = new CSNotifyTripodUnitedInfo();
			}
			ret = obj.stCSNotifyTripodUnitedInfo.construct();
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
		}
		
		/// <summary>
		/// Prepares stCSReqTripodSealLevelOpen and returns what its construct reports.
		/// </summary>
		static private TdrError.ErrorType construct_stCSReqTripodSealLevelOpen(CSMsgBody obj)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSReqTripodSealLevelOpen==null)
			{
				obj.stCSReqTripodSealLevelOpen = new CSReqTripodSealLevelOpen();
			}
			ret = obj.stCSReqTripodSealLevelOpen.construct();
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
		}
		
		/// <summary>
		/// Prepares stCSRspTripodSealLevelOpen, the second Rsp-prefixed field here, with the same
		/// steps.
		/// </summary>
		static private TdrError.ErrorType construct_stCSRspTripodSealLevelOpen(CSMsgBody obj)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSRspTripodSealLevelOpen==null)
			{
				obj.stCSRspTripodSealLevelOpen = new CSRspTripodSealLevelOpen();
			}
			ret = obj.stCSRspTripodSealLevelOpen.construct();
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
		}
		
		/// <summary>
		/// Prepares stCSReqGetBackflowActAward; the new instance is kept in obj even if construct
		/// fails.
		/// </summary>
		static private TdrError.ErrorType construct_stCSReqGetBackflowActAward(CSMsgBody obj)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSReqGetBackflowActAward==null)
			{
				obj.stCSReqGetBackflowActAward = new CSReqGetBackflowActAward();
			}
			ret = obj.stCSReqGetBackflowActAward.construct();
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
		}
		
		/// <summary>
		/// Prepares stCSResGetBackflowActAward, reusing an existing member when there is one.
		/// </summary>
		static private TdrError.ErrorType construct_stCSResGetBackflowActAward(CSMsgBody obj)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSResGetBackflowActAward==null)
			{
				obj.stCSResGetBackflowActAward = new CSResGetBackflowActAward();
			}
			ret = obj.stCSResGetBackflowActAward.construct();
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
		}
		
		/// <summary>
		/// Prepares stCSNotifyBackflowActInfoUpdate by the shared steps.
		/// </summary>
		static private TdrError.ErrorType construct_stCSNotifyBackflowActInfoUpdate(CSMsgBody obj)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSNotifyBackflowActInfoUpdate==null)
			{
				obj.stCSNotifyBackflowActInfoUpdate = new CSNotifyBackflowActInfoUpdate();
			}
			ret = obj.stCSNotifyBackflowActInfoUpdate.construct();
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
		}
		
		/// <summary>
		/// Prepares stCSReqStatistics, allocating on first use and returning its construct code.
		/// </summary>
		static private TdrError.ErrorType construct_stCSReqStatistics(CSMsgBody obj)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSReqStatistics==null)
			{
				obj.stCSReqStatistics = new CSReqStatistics();
			}
			ret = obj.stCSReqStatistics.construct();
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
		}
		
		/// <summary>
		/// Prepares stCSNotifyShenBingBreedActState; it touches no ShenBing field other than its
		/// own.
		/// </summary>
		static private TdrError.ErrorType construct_stCSNotifyShenBingBreedActState(CSMsgBody obj)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSNotifyShenBingBreedActState==null)
			{
				obj.stCSNotifyShenBingBreedActState = new CSNotifyShenBingBreedActState();
			}
			ret = obj.stCSNotifyShenBingBreedActState.construct();
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
		}
		
		/// <summary>
		/// Prepares stCSReqGetShenBingBreedActData, creating it only when the field is null.
		/// </summary>
		static private TdrError.ErrorType construct_stCSReqGetShenBingBreedActData(CSMsgBody obj)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSReqGetShenBingBreedActData==null)
			{
				obj.stCSReqGetShenBingBreedActData = new CSReqGetShenBingBreedActData();
			}
			ret = obj.stCSReqGetShenBingBreedActData.construct();
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
		}
		
		/// <summary>
		/// Prepares stCSResGetShenBingBreedActData and passes its construct result back unchanged.
		/// </summary>
		static private TdrError.ErrorType construct_stCSResGetShenBingBreedActData(CSMsgBody obj)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSResGetShenBingBreedActData==null)
			{
				obj.stCSResGetShenBingBreedActData = new CSResGetShenBingBreedActData();
			}
			ret = obj.stCSResGetShenBingBreedActData.construct();
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
		}
		
		/// <summary>
		/// Prepares stCSReqGetShenBingBreedActAward; a repeated call reuses the same instance.
		/// </summary>
		static private TdrError.ErrorType construct_stCSReqGetShenBingBreedActAward(CSMsgBody obj)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSReqGetShenBingBreedActAward==null)
			{
				obj.stCSReqGetShenBingBreedActAward = new CSReqGetShenBingBreedActAward();
			}
			ret = obj.stCSReqGetShenBingBreedActAward.construct();
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
		}
		
		/// <summary>
		/// Prepares stCSResGetShenBingBreedActAward, the last field handled here, with the same
		/// steps and the same error handling as every method above.
		/// </summary>
		static private TdrError.ErrorType construct_stCSResGetShenBingBreedActAward(CSMsgBody obj)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSResGetShenBingBreedActAward==null)
			{
				obj.stCSResGetShenBingBreedActAward = new CSResGetShenBingBreedActAward();
			}
			// Example: with the field already set, no allocation happens and the method returns
			// exactly the code this construct call produces.
			ret = obj.stCSResGetShenBingBreedActAward.construct();
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
		}
	}
}
