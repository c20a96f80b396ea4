/*
 * Reads the members of CSMsgBody from a TdrReadBuf, with one private static method per member
 * field. Every method here has the same shape. It takes the body as obj, creates the member object
 * only when that field is still null, hands srcBuf and cutVer to the member's own load, and
 * returns that call's error code unchanged. Because the buffer is passed by ref, the caller sees
 * the buffer exactly as each member's load leaves it. No method touches any field but its own, and
 * none checks obj itself, so a null obj throws on the first field access.
 */
namespace net
{
	public partial class CSMsgBody 
	{
		/// <summary>
		/// Fills obj.stCSResAcceptJunGong from srcBuf. It is static and takes the body as obj, so
		/// its signature, (CSMsgBody, ref TdrReadBuf, uint) returning TdrError.ErrorType, is the
		/// same as that of every other loader here.
		/// </summary>
		private static TdrError.ErrorType load_stCSResAcceptJunGong(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			
			// Starts at TDR_NO_ERROR, but the member's load below always overwrites it before it
			// is returned.
			TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;

			// Creates the member only when the field is null. An instance left from earlier use is
			// kept and loaded into again, and what happens to its old contents is decided by that
			// type's load.
			if (null == obj.stCSResAcceptJunGong)
			{
				obj.stCSResAcceptJunGong = new CSResAcceptJunGong();
			}

			// Runs after the instance is stored in obj, so the member stays attached to obj even
			// when this call reports an error. cutVer is passed on exactly as received.
			_ret = obj.stCSResAcceptJunGong.load(ref srcBuf, cutVer);

			// This branch and the final return yield the same _ret, so the caller gets exactly the
			// member's result whether it is an error or not. For example, TDR_NO_ERROR from load
			// comes back as TDR_NO_ERROR.
			if (TdrError.ErrorType.TDR_NO_ERROR != _ret)
			{
				return _ret;
			}

			return _ret;
		}

		/// <summary>
		/// Same steps for stCSNotifyJunGongInfo: create it if null, load it from the shared buffer,
		/// and return the member's error code.
		/// </summary>
		private static TdrError.ErrorType load_stCSNotifyJunGongInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			
			TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (null == obj.stCSNotifyJunGongInfo)
			{
				obj.stCSNotifyJunGongInfo = new CSNotifyJunGongInfo();
			}

			_ret = obj.stCSNotifyJunGongInfo.load(ref srcBuf, cutVer);

			if (TdrError.ErrorType.TDR_NO_ERROR != _ret)
			{
				return _ret;
			}

			return _ret;
		}

		/// <summary>
		/// Loads stCSReqLaunchWar. An existing instance is reused rather than replaced, so any
		/// reference held elsewhere points to the same object that load is called on.
		/// </summary>
		private static TdrError.ErrorType load_stCSReqLaunchWar(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			
			TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (null == obj.stCSReqLaunchWar)
			{
				obj.stCSReqLaunchWar = new CSReqLaunchWar();
			}

			_ret = obj.stCSReqLaunchWar.load(ref srcBuf, cutVer);

			if (TdrError.ErrorType.TDR_NO_ERROR != _ret)
			{
				return _ret;
			}

			return _ret;
		}

		/// <summary>
		/// Loads stCSResLaunchWar. A failing load still leaves the new instance in obj, so a
		/// non-null field does not mean the load succeeded; only the returned code tells that.
		/// </summary>
		private static TdrError.ErrorType load_stCSResLaunchWar(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			
			TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (null == obj.stCSResLaunchWar)
			{
				obj.stCSResLaunchWar = new CSResLaunchWar();
			}

			_ret = obj.stCSResLaunchWar.load(ref srcBuf, cutVer);

			if (TdrError.ErrorType.TDR_NO_ERROR != _ret)
			{
				return _ret;
			}

			return _ret;
		}

		/// <summary>
		/// Loads stCSNotifyMonsterEvent through its own load. srcBuf is passed by ref, so the
		/// caller sees the buffer as that load left it.
		/// </summary>
		private static TdrError.ErrorType load_stCSNotifyMonsterEvent(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			
			TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (null == obj.stCSNotifyMonsterEvent)
			{
				obj.stCSNotifyMonsterEvent = new CSNotifyMonsterEvent();
			}

			_ret = obj.stCSNotifyMonsterEvent.load(ref srcBuf, cutVer);

			if (TdrError.ErrorType.TDR_NO_ERROR != _ret)
			{
				return _ret;
			}

			return _ret;
		}

		/// <summary>
		/// Loads stCSReqSetMainBattleField. obj must not be null, since the first access to its
		/// field would throw NullReferenceException.
		/// </summary>
		private static TdrError.ErrorType load_stCSReqSetMainBattleField(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			
			TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (null == obj.stCSReqSetMainBattleField)
			{
				obj.stCSReqSetMainBattleField = new CSReqSetMainBattleField();
			}

			_ret = obj.stCSReqSetMainBattleField.load(ref srcBuf, cutVer);

			if (TdrError.ErrorType.TDR_NO_ERROR != _ret)
			{
				return _ret;
			}

			return _ret;
		}

		/// <summary>
		/// Loads stCSNotifyWarResult. When the field is null, exactly one new CSNotifyWarResult is
		/// created and stored before its load is called.
		/// </summary>
		private static TdrError.ErrorType load_stCSNotifyWarResult(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			
			TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (null == obj.stCSNotifyWarResult)
			{
				obj.stCSNotifyWarResult = new CSNotifyWarResult();
			}

			_ret = obj.stCSNotifyWarResult.load(ref srcBuf, cutVer);

			if (TdrError.ErrorType.TDR_NO_ERROR != _ret)
			{
				return _ret;
			}

			return _ret;
		}

		/// <summary>
		/// Loads stCSReqWarBattleInfo with the same create-if-null, load and return sequence.
		/// </summary>
		private static TdrError.ErrorType load_stCSReqWarBattleInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			
			TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (null == obj.stCSReqWarBattleInfo)
			{
				obj.stCSReqWarBattleInfo = new CSReqWarBattleInfo();
			}

			_ret = obj.stCSReqWarBattleInfo.load(ref srcBuf, cutVer);

			if (TdrError.ErrorType.TDR_NO_ERROR != _ret)
			{
				return _ret;
			}

			return _ret;
		}

		/// <summary>
		/// Loads stCSResWarBattleInfo. Any error code from the member's load is returned without
		/// being mapped or logged.
		/// </summary>
		private static TdrError.ErrorType load_stCSResWarBattleInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			
			TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (null == obj.stCSResWarBattleInfo)
			{
				obj.stCSResWarBattleInfo = new CSResWarBattleInfo();
			}

			_ret = obj.stCSResWarBattleInfo.load(ref srcBuf, cutVer);

			if (TdrError.ErrorType.TDR_NO_ERROR != _ret)
			{
				return _ret;
			}

			return _ret;
		}

		private static TdrError.ErrorType load_stCSReqEnterWarBattle(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			
			TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (null == obj.stCSReqEnterWarBattle)
			{
				// The object created here is a CSReqEnterWarBattleField, so the field name and the
				// type name differ; the method name follows the field.
				obj.stCSReqEnterWarBattle = new CSReqEnterWarBattleField();
			}

			_ret = obj.stCSReqEnterWarBattle.load(ref srcBuf, cutVer);

			if (TdrError.ErrorType.TDR_NO_ERROR != _ret)
			{
				return _ret;
			}

			return _ret;
		}

		/// <summary>
		/// Loads stCSNotifyWarFamilyMemberBattleInfo. cutVer is not inspected here, only passed
		/// through to the member.
		/// </summary>
		private static TdrError.ErrorType load_stCSNotifyWarFamilyMemberBattleInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			
			TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (null == obj.stCSNotifyWarFamilyMemberBattleInfo)
			{
				obj.stCSNotifyWarFamilyMemberBattleInfo = new CSNotifyWarFamilyMemberBattleInfo();
			}

			_ret = obj.stCSNotifyWarFamilyMemberBattleInfo.load(ref srcBuf, cutVer);

			if (TdrError.ErrorType.TDR_NO_ERROR != _ret)
			{
				return _ret;
			}

			return _ret;
		}

		/// <summary>
		/// Loads stCSReqWarCountryState. This method reads nothing from srcBuf itself; all reading
		/// happens in the member's load.
		/// </summary>
		private static TdrError.ErrorType load_stCSReqWarCountryState(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			
			TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (null == obj.stCSReqWarCountryState)
			{
				obj.stCSReqWarCountryState = new CSReqWarCountryState();
			}

			_ret = obj.stCSReqWarCountryState.load(ref srcBuf, cutVer);

			if (TdrError.ErrorType.TDR_NO_ERROR != _ret)
			{
				return _ret;
			}

			return _ret;
		}

		/// <summary>
		/// Loads stCSResWarCountryState, creating the member only when it is null.
		/// </summary>
		private static TdrError.ErrorType load_stCSResWarCountryState(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			
			TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (null == obj.stCSResWarCountryState)
			{
				obj.stCSResWarCountryState = new CSResWarCountryState();
			}

			_ret = obj.stCSResWarCountryState.load(ref srcBuf, cutVer);

			if (TdrError.ErrorType.TDR_NO_ERROR != _ret)
			{
				return _ret;
			}

			return _ret;
		}

		/// <summary>
		/// Loads stCSReqWarAchieveInfo. The returned code is the member's own result, TDR_NO_ERROR
		/// when it succeeds.
		/// </summary>
		private static TdrError.ErrorType load_stCSReqWarAchieveInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			
			TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (null == obj.stCSReqWarAchieveInfo)
			{
				obj.stCSReqWarAchieveInfo = new CSReqWarAchieveInfo();
			}

			_ret = obj.stCSReqWarAchieveInfo.load(ref srcBuf, cutVer);

			if (TdrError.ErrorType.TDR_NO_ERROR != _ret)
			{
				return _ret;
			}

			return _ret;
		}

		/// <summary>
		/// Loads stCSResWarAchieveInfo, reusing any instance obj already holds.
		/// </summary>
		private static TdrError.ErrorType load_stCSResWarAchieveInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			
			TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (null == obj.stCSResWarAchieveInfo)
			{
				obj.stCSResWarAchieveInfo = new CSResWarAchieveInfo();
			}

			_ret = obj.stCSResWarAchieveInfo.load(ref srcBuf, cutVer);

			if (TdrError.ErrorType.TDR_NO_ERROR != _ret)
			{
				return _ret;
			}

			return _ret;
		}

		/// <summary>
		/// Loads stCSReqWarAward. Each loader writes only its own field, so calling this one leaves
		/// every other member of obj as it was.
		/// </summary>
		private static TdrError.ErrorType load_stCSReqWarAward(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			
			TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (null == obj.stCSReqWarAward)
			{
				obj.stCSReqWarAward = new CSReqWarAward();
			}

			_ret = obj.stCSReqWarAward.load(ref srcBuf, cutVer);

			if (TdrError.ErrorType.TDR_NO_ERROR != _ret)
			{
				return _ret;
			}

			return _ret;
		}

		/// <summary>
		/// Loads stCSResWarAward with the same create, load and return steps.
		/// </summary>
		private static TdrError.ErrorType load_stCSResWarAward(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			
			TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (null == obj.stCSResWarAward)
			{
				obj.stCSResWarAward = new CSResWarAward();
			}

			_ret = obj.stCSResWarAward.load(ref srcBuf, cutVer);

			if (TdrError.ErrorType.TDR_NO_ERROR != _ret)
			{
				return _ret;
			}

			return _ret;
		}

		/// <summary>
		/// Loads stCSNotifyLeaveWarBattle. A second call on the same obj loads into the same
		/// instance instead of allocating another.
		/// </summary>
		private static TdrError.ErrorType load_stCSNotifyLeaveWarBattle(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			
			TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (null == obj.stCSNotifyLeaveWarBattle)
			{
				obj.stCSNotifyLeaveWarBattle = new CSNotifyLeaveWarBattle();
			}

			_ret = obj.stCSNotifyLeaveWarBattle.load(ref srcBuf, cutVer);

			if (TdrError.ErrorType.TDR_NO_ERROR != _ret)
			{
				return _ret;
			}

			return _ret;
		}

		/// <summary>
		/// Loads stCSReqFamilyListInfo from the shared buffer.
		/// </summary>
		private static TdrError.ErrorType load_stCSReqFamilyListInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			
			TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (null == obj.stCSReqFamilyListInfo)
			{
				obj.stCSReqFamilyListInfo = new CSReqFamilyListInfo();
			}

			_ret = obj.stCSReqFamilyListInfo.load(ref srcBuf, cutVer);

			if (TdrError.ErrorType.TDR_NO_ERROR != _ret)
			{
				return _ret;
			}

			return _ret;
		}

		/// <summary>
		/// Loads stCSResFamilyListInfo. An error from its load is returned at once, and nothing
		/// else is done afterwards on either path.
		/// </summary>
		private static TdrError.ErrorType load_stCSResFamilyListInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			
			TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (null == obj.stCSResFamilyListInfo)
			{
				obj.stCSResFamilyListInfo = new CSResFamilyListInfo();
			}

			_ret = obj.stCSResFamilyListInfo.load(ref srcBuf, cutVer);

			if (TdrError.ErrorType.TDR_NO_ERROR != _ret)
			{
				return _ret;
			}

			return _ret;
		}

		/// <summary>
		/// Loads stCSNotifyCommandState into a new or an existing instance.
		/// </summary>
		private static TdrError.ErrorType load_stCSNotifyCommandState(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			
			TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (null == obj.stCSNotifyCommandState)
			{
				obj.stCSNotifyCommandState = new CSNotifyCommandState();
			}

			_ret = obj.stCSNotifyCommandState.load(ref srcBuf, cutVer);

			if (TdrError.ErrorType.TDR_NO_ERROR != _ret)
			{
				return _ret;
			}

			return _ret;
		}

		/// <summary>
		/// Loads stCSReqFamilyCmd. The null check on the field is the only step before the member's
		/// load runs.
		/// </summary>
		private static TdrError.ErrorType load_stCSReqFamilyCmd(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			
			TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (null == obj.stCSReqFamilyCmd)
			{
				obj.stCSReqFamilyCmd = new CSReqFamilyCmd();
			}

			_ret = obj.stCSReqFamilyCmd.load(ref srcBuf, cutVer);

			if (TdrError.ErrorType.TDR_NO_ERROR != _ret)
			{
				return _ret;
			}

			return _ret;
		}

		/// <summary>
		/// Loads stCSNotifyWarCmd, passing srcBuf and cutVer straight through.
		/// </summary>
		private static TdrError.ErrorType load_stCSNotifyWarCmd(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			
			TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (null == obj.stCSNotifyWarCmd)
			{
				obj.stCSNotifyWarCmd = new CSNotifyWarCmd();
			}

			_ret = obj.stCSNotifyWarCmd.load(ref srcBuf, cutVer);

			if (TdrError.ErrorType.TDR_NO_ERROR != _ret)
			{
				return _ret;
			}

			return _ret;
		}

		/// <summary>
		/// Loads stCSNotifyWarState. The instance is assigned to obj before loading, so it remains
		/// there after a failed load.
		/// </summary>
		private static TdrError.ErrorType load_stCSNotifyWarState(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			
			TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (null == obj.stCSNotifyWarState)
			{
				obj.stCSNotifyWarState = new CSNotifyWarState();
			}

			_ret = obj.stCSNotifyWarState.load(ref srcBuf, cutVer);

			if (TdrError.ErrorType.TDR_NO_ERROR != _ret)
			{
				return _ret;
			}

			return _ret;
		}

		/// <summary>
		/// Loads stCSReqCurBattleInfo with the shared create-if-null steps.
		/// </summary>
		private static TdrError.ErrorType load_stCSReqCurBattleInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			
			TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (null == obj.stCSReqCurBattleInfo)
			{
				obj.stCSReqCurBattleInfo = new CSReqCurBattleInfo();
			}

			_ret = obj.stCSReqCurBattleInfo.load(ref srcBuf, cutVer);

			if (TdrError.ErrorType.TDR_NO_ERROR != _ret)
			{
				return _ret;
			}

			return _ret;
		}

		/// <summary>
		/// Loads stCSResCurBattleInfo and returns the member's error code.
		/// </summary>
		private static TdrError.ErrorType load_stCSResCurBattleInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			
			TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (null == obj.stCSResCurBattleInfo)
			{
				obj.stCSResCurBattleInfo = new CSResCurBattleInfo();
			}

			_ret = obj.stCSResCurBattleInfo.load(ref srcBuf, cutVer);

			if (TdrError.ErrorType.TDR_NO_ERROR != _ret)
			{
				return _ret;
			}

			return _ret;
		}

		/// <summary>
		/// Loads stCSResWarCmd. It shares no state with the loader for stCSNotifyWarCmd; each
		/// writes only its own field.
		/// </summary>
		private static TdrError.ErrorType load_stCSResWarCmd(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			
			TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (null == obj.stCSResWarCmd)
			{
				obj.stCSResWarCmd = new CSResWarCmd();
			}

			_ret = obj.stCSResWarCmd.load(ref srcBuf, cutVer);

			if (TdrError.ErrorType.TDR_NO_ERROR != _ret)
			{
				return _ret;
			}

			return _ret;
		}

		/// <summary>
		/// Loads stCSReqWarProgressInfo from srcBuf.
		/// </summary>
		private static TdrError.ErrorType load_stCSReqWarProgressInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			
			TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (null == obj.stCSReqWarProgressInfo)
			{
				obj.stCSReqWarProgressInfo = new CSReqWarProgressInfo();
			}

			_ret = obj.stCSReqWarProgressInfo.load(ref srcBuf, cutVer);

			if (TdrError.ErrorType.TDR_NO_ERROR != _ret)
			{
				return _ret;
			}

			return _ret;
		}

		/// <summary>
		/// Loads stCSResWarProgressInfo, creating the member if it is null.
		/// </summary>
		private static TdrError.ErrorType load_stCSResWarProgressInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			
			TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (null == obj.stCSResWarProgressInfo)
			{
				obj.stCSResWarProgressInfo = new CSResWarProgressInfo();
			}

			_ret = obj.stCSResWarProgressInfo.load(ref srcBuf, cutVer);

			if (TdrError.ErrorType.TDR_NO_ERROR != _ret)
			{
				return _ret;
			}

			return _ret;
		}

		/// <summary>
		/// Loads stCSNotifyWarCountDown; the result is whatever its load returns.
		/// </summary>
		private static TdrError.ErrorType load_stCSNotifyWarCountDown(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			
			TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (null == obj.stCSNotifyWarCountDown)
			{
				obj.stCSNotifyWarCountDown = new CSNotifyWarCountDown();
			}

			_ret = obj.stCSNotifyWarCountDown.load(ref srcBuf, cutVer);

			if (TdrError.ErrorType.TDR_NO_ERROR != _ret)
			{
				return _ret;
			}

			return _ret;
		}

		/// <summary>
		/// Loads stCSReqWarChariot through the same three steps.
		/// </summary>
		private static TdrError.ErrorType load_stCSReqWarChariot(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			
			TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (null == obj.stCSReqWarChariot)
			{
				obj.stCSReqWarChariot = new CSReqWarChariot();
			}

			_ret = obj.stCSReqWarChariot.load(ref srcBuf, cutVer);

			if (TdrError.ErrorType.TDR_NO_ERROR != _ret)
			{
				return _ret;
			}

			return _ret;
		}

		/// <summary>
		/// Loads stCSNotifyMonsterState into obj.
		/// </summary>
		private static TdrError.ErrorType load_stCSNotifyMonsterState(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			
			TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (null == obj.stCSNotifyMonsterState)
			{
				obj.stCSNotifyMonsterState = new CSNotifyMonsterState();
			}

			_ret = obj.stCSNotifyMonsterState.load(ref srcBuf, cutVer);

			if (TdrError.ErrorType.TDR_NO_ERROR != _ret)
			{
				return _ret;
			}

			return _ret;
		}

		/// <summary>
		/// Loads stCSNotifyWarBetInfo. Because an existing instance is reused, nothing is allocated
		/// after the first call on a given obj.
		/// </summary>
		private static TdrError.ErrorType load_stCSNotifyWarBetInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			
			TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (null == obj.stCSNotifyWarBetInfo)
			{
				obj.stCSNotifyWarBetInfo = new CSNotifyWarBetInfo();
			}

			_ret = obj.stCSNotifyWarBetInfo.load(ref srcBuf, cutVer);

			if (TdrError.ErrorType.TDR_NO_ERROR != _ret)
			{
				return _ret;
			}

			return _ret;
		}

		/// <summary>
		/// Loads stCSReqAllWarState.
		/// </summary>
		private static TdrError.ErrorType load_stCSReqAllWarState(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			
			TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (null == obj.stCSReqAllWarState)
			{
				obj.stCSReqAllWarState = new CSReqAllWarState();
			}

			_ret = obj.stCSReqAllWarState.load(ref srcBuf, cutVer);

			if (TdrError.ErrorType.TDR_NO_ERROR != _ret)
			{
				return _ret;
			}

			return _ret;
		}

		/// <summary>
		/// Unlike the loaders around it, this field is named CSResAllWarState, the same as its type
		/// and without the st prefix, and the method name keeps that form.
		/// </summary>
		private static TdrError.ErrorType load_CSResAllWarState(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			
			TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;

			// In this method, obj.CSResAllWarState is the field, and the bare CSResAllWarState
			// after new is the type.
			if (null == obj.CSResAllWarState)
			{
				obj.CSResAllWarState = new CSResAllWarState();
			}

			_ret = obj.CSResAllWarState.load(ref srcBuf, cutVer);

			if (TdrError.ErrorType.TDR_NO_ERROR != _ret)
			{
				return _ret;
			}

			return _ret;
		}

		/// <summary>
		/// Loads stCSReqGetWarHistory.
		/// </summary>
		private static TdrError.ErrorType load_stCSReqGetWarHistory(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			
			TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (null == obj.stCSReqGetWarHistory)
			{
				obj.stCSReqGetWarHistory = new CSReqGetWarHistory();
			}

			_ret = obj.stCSReqGetWarHistory.load(ref srcBuf, cutVer);

			if (TdrError.ErrorType.TDR_NO_ERROR != _ret)
			{
				return _ret;
			}

			return _ret;
		}

		/// <summary>
		/// Loads stCSResGetWarHistory and returns its load result.
		/// </summary>
		private static TdrError.ErrorType load_stCSResGetWarHistory(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			
			TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (null == obj.stCSResGetWarHistory)
			{
				obj.stCSResGetWarHistory = new CSResGetWarHistory();
			}

			_ret = obj.stCSResGetWarHistory.load(ref srcBuf, cutVer);

			if (TdrError.ErrorType.TDR_NO_ERROR != _ret)
			{
				return _ret;
			}

			return _ret;
		}

		/// <summary>
		/// The loaders from here on handle fields whose names begin with stCSTeam; they follow the
		/// same steps as those above.
		/// </summary>
		private static TdrError.ErrorType load_stCSTeamInvitePlayerJoinReq(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			
			TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (null == obj.stCSTeamInvitePlayerJoinReq)
			{
				obj.stCSTeamInvitePlayerJoinReq = new CSTeamInvitePlayerJoinReq();
			}

			_ret = obj.stCSTeamInvitePlayerJoinReq.load(ref srcBuf, cutVer);

			if (TdrError.ErrorType.TDR_NO_ERROR != _ret)
			{
				return _ret;
			}

			return _ret;
		}

		/// <summary>
		/// Loads stCSTeamNotifyInviteJoinTeam, creating it only when null.
		/// </summary>
		private static TdrError.ErrorType load_stCSTeamNotifyInviteJoinTeam(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			
			TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (null == obj.stCSTeamNotifyInviteJoinTeam)
			{
				obj.stCSTeamNotifyInviteJoinTeam = new CSTeamNotifyInviteJoinTeam();
			}

			_ret = obj.stCSTeamNotifyInviteJoinTeam.load(ref srcBuf, cutVer);

			if (TdrError.ErrorType.TDR_NO_ERROR != _ret)
			{
				return _ret;
			}

			return _ret;
		}

		/// <summary>
		/// Loads stCSTeamNotifyLeaderJoinTeamReq from the shared buffer.
		/// </summary>
		private static TdrError.ErrorType load_stCSTeamNotifyLeaderJoinTeamReq(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			
			TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (null == obj.stCSTeamNotifyLeaderJoinTeamReq)
			{
				obj.stCSTeamNotifyLeaderJoinTeamReq = new CSTeamNotifyLeaderJoinTeamReq();
			}

			_ret = obj.stCSTeamNotifyLeaderJoinTeamReq.load(ref srcBuf, cutVer);

			if (TdrError.ErrorType.TDR_NO_ERROR != _ret)
			{
				return _ret;
			}

			return _ret;
		}

		/// <summary>
		/// Loads stCSTeamKickMemberReq and returns the member's error code unchanged.
		/// </summary>
		private static TdrError.ErrorType load_stCSTeamKickMemberReq(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			
			TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (null == obj.stCSTeamKickMemberReq)
			{
				obj.stCSTeamKickMemberReq = new CSTeamKickMemberReq();
			}

			_ret = obj.stCSTeamKickMemberReq.load(ref srcBuf, cutVer);

			if (TdrError.ErrorType.TDR_NO_ERROR != _ret)
			{
				return _ret;
			}

			return _ret;
		}

		/// <summary>
		/// Loads stCSTeamMemberJoinAnswer. An existing instance is loaded into again, not replaced.
		/// </summary>
		private static TdrError.ErrorType load_stCSTeamMemberJoinAnswer(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			
			TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (null == obj.stCSTeamMemberJoinAnswer)
			{
				obj.stCSTeamMemberJoinAnswer = new CSTeamMemberJoinAnswer();
			}

			_ret = obj.stCSTeamMemberJoinAnswer.load(ref srcBuf, cutVer);

			if (TdrError.ErrorType.TDR_NO_ERROR != _ret)
			{
				return _ret;
			}

			return _ret;
		}

		/// <summary>
		/// Loads stCSTeamLeaderJoinAnswer; this loader and the one for stCSTeamMemberJoinAnswer are
		/// separate and share no state.
		/// </summary>
		private static TdrError.ErrorType load_stCSTeamLeaderJoinAnswer(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			
			TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (null == obj.stCSTeamLeaderJoinAnswer)
			{
				obj.stCSTeamLeaderJoinAnswer = new CSTeamLeaderJoinAnswer();
			}

			_ret = obj.stCSTeamLeaderJoinAnswer.load(ref srcBuf, cutVer);

			if (TdrError.ErrorType.TDR_NO_ERROR != _ret)
			{
				return _ret;
			}

			return _ret;
		}

		/// <summary>
		/// Loads stCSTeamTransLeaderReq through the member's own load.
		/// </summary>
		private static TdrError.ErrorType load_stCSTeamTransLeaderReq(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			
			TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (null == obj.stCSTeamTransLeaderReq)
			{
				obj.stCSTeamTransLeaderReq = new CSTeamTransLeaderReq();
			}

			_ret = obj.stCSTeamTransLeaderReq.load(ref srcBuf, cutVer);

			if (TdrError.ErrorType.TDR_NO_ERROR != _ret)
			{
				return _ret;
			}

			return _ret;
		}

		/// <summary>
		/// Loads stCSTeamMemberLeaveTeamReq.
		/// </summary>
		private static TdrError.ErrorType load_stCSTeamMemberLeaveTeamReq(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			
			TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (null == obj.stCSTeamMemberLeaveTeamReq)
			{
				obj.stCSTeamMemberLeaveTeamReq = new CSTeamMemberLeaveTeamReq();
			}

			_ret = obj.stCSTeamMemberLeaveTeamReq.load(ref srcBuf, cutVer);

			if (TdrError.ErrorType.TDR_NO_ERROR != _ret)
			{
				return _ret;
			}

			return _ret;
		}

		/// <summary>
		/// Loads stCSTeamMemberLeaveTeamRes. A failed load leaves the new instance attached to obj.
		/// </summary>
		private static TdrError.ErrorType load_stCSTeamMemberLeaveTeamRes(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			
			TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (null == obj.stCSTeamMemberLeaveTeamRes)
			{
				obj.stCSTeamMemberLeaveTeamRes = new CSTeamMemberLeaveTeamRes();
			}

			_ret = obj.stCSTeamMemberLeaveTeamRes.load(ref srcBuf, cutVer);

			if (TdrError.ErrorType.TDR_NO_ERROR != _ret)
			{
				return _ret;
			}

			return _ret;
		}

		/// <summary>
		/// Loads stCSTeamChangeLeaderNotify, passing cutVer through unchanged.
		/// </summary>
		private static TdrError.ErrorType load_stCSTeamChangeLeaderNotify(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			
			TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (null == obj.stCSTeamChangeLeaderNotify)
			{
				obj.stCSTeamChangeLeaderNotify = new CSTeamChangeLeaderNotify();
			}

			_ret = obj.stCSTeamChangeLeaderNotify.load(ref srcBuf, cutVer);

			if (TdrError.ErrorType.TDR_NO_ERROR != _ret)
			{
				return _ret;
			}

			return _ret;
		}

		/// <summary>
		/// Loads stCSTeamAddMemberNotify.
		/// </summary>
		private static TdrError.ErrorType load_stCSTeamAddMemberNotify(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			
			TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (null == obj.stCSTeamAddMemberNotify)
			{
				obj.stCSTeamAddMemberNotify = new CSTeamAddMemberNotify();
			}

			_ret = obj.stCSTeamAddMemberNotify.load(ref srcBuf, cutVer);

			if (TdrError.ErrorType.TDR_NO_ERROR != _ret)
			{
				return _ret;
			}

			return _ret;
		}

		/// <summary>
		/// Loads stCSTeamDelMemberNotify and returns whatever its load returns.
		/// </summary>
		private static TdrError.ErrorType load_stCSTeamDelMemberNotify(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			
			TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (null == obj.stCSTeamDelMemberNotify)
			{
				obj.stCSTeamDelMemberNotify = new CSTeamDelMemberNotify();
			}

			_ret = obj.stCSTeamDelMemberNotify.load(ref srcBuf, cutVer);

			if (TdrError.ErrorType.TDR_NO_ERROR != _ret)
			{
				return _ret;
			}

			return _ret;
		}

		/// <summary>
		/// Loads stCSTeamMemberOfflineNotify, creating it only when null.
		/// </summary>
		private static TdrError.ErrorType load_stCSTeamMemberOfflineNotify(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			
			TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (null == obj.stCSTeamMemberOfflineNotify)
			{
				obj.stCSTeamMemberOfflineNotify = new CSTeamMemberOfflineNotify();
			}

			_ret = obj.stCSTeamMemberOfflineNotify.load(ref srcBuf, cutVer);

			if (TdrError.ErrorType.TDR_NO_ERROR != _ret)
			{
				return _ret;
			}

			return _ret;
		}

		/// <summary>
		/// Loads stCSTeamMemberOnlineNotify, which is a separate field from
		/// stCSTeamMemberOfflineNotify.
		/// </summary>
		private static TdrError.ErrorType load_stCSTeamMemberOnlineNotify(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			
			TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (null == obj.stCSTeamMemberOnlineNotify)
			{
				obj.stCSTeamMemberOnlineNotify = new CSTeamMemberOnlineNotify();
			}

			_ret = obj.stCSTeamMemberOnlineNotify.load(ref srcBuf, cutVer);

			if (TdrError.ErrorType.TDR_NO_ERROR != _ret)
			{
				return _ret;
			}

			return _ret;
		}

		/// <summary>
		/// Loads stCSTeamGetNearTeamReq from the shared buffer.
		/// </summary>
		private static TdrError.ErrorType load_stCSTeamGetNearTeamReq(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			
			TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (null == obj.stCSTeamGetNearTeamReq)
			{
				obj.stCSTeamGetNearTeamReq = new CSTeamGetNearTeamReq();
			}

			_ret = obj.stCSTeamGetNearTeamReq.load(ref srcBuf, cutVer);

			if (TdrError.ErrorType.TDR_NO_ERROR != _ret)
			{
				return _ret;
			}

			return _ret;
		}

		/// <summary>
		/// Loads stCSTeamGetNearTeamRes. A null obj throws here as in every loader, since obj is
		/// not checked.
		/// </summary>
		private static TdrError.ErrorType load_stCSTeamGetNearTeamRes(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			
			TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (null == obj.stCSTeamGetNearTeamRes)
			{
				obj.stCSTeamGetNearTeamRes = new CSTeamGetNearTeamRes();
			}

			_ret = obj.stCSTeamGetNearTeamRes.load(ref srcBuf, cutVer);

			if (TdrError.ErrorType.TDR_NO_ERROR != _ret)
			{
				return _ret;
			}

			return _ret;
		}

		/// <summary>
		/// Loads stCSTeamGetNearPlayerReq.
		/// </summary>
		private static TdrError.ErrorType load_stCSTeamGetNearPlayerReq(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			
			TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (null == obj.stCSTeamGetNearPlayerReq)
			{
				obj.stCSTeamGetNearPlayerReq = new CSTeamGetNearPlayerReq();
			}

			_ret = obj.stCSTeamGetNearPlayerReq.load(ref srcBuf, cutVer);

			if (TdrError.ErrorType.TDR_NO_ERROR != _ret)
			{
				return _ret;
			}

			return _ret;
		}

		/// <summary>
		/// Loads stCSTeamGetNearPlayerRes and returns the member's error code.
		/// </summary>
		private static TdrError.ErrorType load_stCSTeamGetNearPlayerRes(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			
			TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (null == obj.stCSTeamGetNearPlayerRes)
			{
				obj.stCSTeamGetNearPlayerRes = new CSTeamGetNearPlayerRes();
			}

			_ret = obj.stCSTeamGetNearPlayerRes.load(ref srcBuf, cutVer);

			if (TdrError.ErrorType.TDR_NO_ERROR != _ret)
			{
				return _ret;
			}

			return _ret;
		}

		/// <summary>
		/// Loads stCSTeamSettingChangeNotify into a new or an existing instance.
		/// </summary>
		private static TdrError.ErrorType load_stCSTeamSettingChangeNotify(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			
			TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (null == obj.stCSTeamSettingChangeNotify)
			{
				obj.stCSTeamSettingChangeNotify = new CSTeamSettingChangeNotify();
			}

			_ret = obj.stCSTeamSettingChangeNotify.load(ref srcBuf, cutVer);

			if (TdrError.ErrorType.TDR_NO_ERROR != _ret)
			{
				return _ret;
			}

			return _ret;
		}

		/// <summary>
		/// Loads stCSTeamChangeTeamSettingReq with the same create, load and return steps.
		/// </summary>
		private static TdrError.ErrorType load_stCSTeamChangeTeamSettingReq(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			
			TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (null == obj.stCSTeamChangeTeamSettingReq)
			{
				obj.stCSTeamChangeTeamSettingReq = new CSTeamChangeTeamSettingReq();
			}

			// As in each loader, srcBuf goes by ref, so the caller continues from wherever this
			// member's load left the buffer.
			_ret = obj.stCSTeamChangeTeamSettingReq.load(ref srcBuf, cutVer);

			if (TdrError.ErrorType.TDR_NO_ERROR != _ret)
			{
				return _ret;
			}

			return _ret;
		}
	}
}
