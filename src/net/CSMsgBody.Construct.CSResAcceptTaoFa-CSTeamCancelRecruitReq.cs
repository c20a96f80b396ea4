/*
 * Makes sure a given message member of a CSMsgBody holds an object, then runs that object's
 * construct() and reports the result as a TdrError.ErrorType. Every helper here takes the
 * CSMsgBody to work on as its only argument and touches exactly one of its fields. It allocates
 * that field only when it is null and otherwise reuses the instance already stored. The returned
 * code is whatever the member's construct() reported, with TDR_NO_ERROR meaning success. The
 * helpers share no state besides the passed object's fields, and none reads a field another one
 * writes, so they can run in any order.
 */
namespace net
{
    public partial class CSMsgBody
    {
        /// <summary>
        /// Creates stCSResAcceptTaoFa on demand and constructs it. obj must not be null: the null
        /// check below reads a field of obj and would throw NullReferenceException before anything
        /// is allocated.
        /// </summary>
        private static TdrError.ErrorType construct_stCSResAcceptTaoFa(CSMsgBody obj)
        {
            // This initial TDR_NO_ERROR never reaches the caller, because the construct() call
            // below runs on every path and overwrites it before either return.
            TdrError.ErrorType error_obj = TdrError.ErrorType.TDR_NO_ERROR;

            // An instance already stored, for example by an earlier call, is kept rather than
            // replaced, so any other reference to it still sees the same object after construct()
            // runs.
            if (obj.stCSResAcceptTaoFa == null)
            {
                obj.stCSResAcceptTaoFa = new CSResAcceptTaoFa();
            }
            error_obj = obj.stCSResAcceptTaoFa.construct();
            // Only exact equality with TDR_NO_ERROR counts as success, and any other value is
            // handed back unchanged. Both this branch and the final return yield error_obj, so the
            // caller gets construct()'s code either way.
            if (TdrError.ErrorType.TDR_NO_ERROR != error_obj)
            {
                return error_obj;
            }

            return error_obj;
        }
        /// <summary>
        /// Handles stCSNotifyTaoFaFinish the same way. Once this returns, the field is non-null
        /// whether construct() succeeded or failed, because the allocation happens before the call.
        /// </summary>
        private static TdrError.ErrorType construct_stCSNotifyTaoFaFinish(CSMsgBody obj)
        {
            TdrError.ErrorType error_obj = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSNotifyTaoFaFinish == null)
            {
                obj.stCSNotifyTaoFaFinish = new CSNotifyTaoFaFinish();
            }
            // A failing construct() leaves its instance in the field instead of clearing it.
            // Callers must therefore read the returned code, not test the field for null, to tell
            // success from failure.
            error_obj = obj.stCSNotifyTaoFaFinish.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != error_obj)
            {
                return error_obj;
            }

            return error_obj;
        }
        /// <summary>
        /// Trace for stCSReqFinishTaoFa: on an obj whose field is null, the first call allocates
        /// one CSReqFinishTaoFa, stores it, then constructs it. A second call on the same obj
        /// allocates nothing and only calls construct() again.
        /// </summary>
        private static TdrError.ErrorType construct_stCSReqFinishTaoFa(CSMsgBody obj)
        {
            TdrError.ErrorType error_obj = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSReqFinishTaoFa == null)
            {
                obj.stCSReqFinishTaoFa = new CSReqFinishTaoFa();
            }
            error_obj = obj.stCSReqFinishTaoFa.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != error_obj)
            {
                return error_obj;
            }

            return error_obj;
        }
        /// <summary>
        /// Prepares stCSResFinishTaoFa. Nothing here catches exceptions, so anything thrown by the
        /// constructor or by construct() propagates to the caller instead of becoming an error
        /// code.
        /// </summary>
        private static TdrError.ErrorType construct_stCSResFinishTaoFa(CSMsgBody obj)
        {
            TdrError.ErrorType error_obj = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSResFinishTaoFa == null)
            {
                obj.stCSResFinishTaoFa = new CSResFinishTaoFa();
            }
            error_obj = obj.stCSResFinishTaoFa.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != error_obj)
            {
                return error_obj;
            }

            return error_obj;
        }
        /// <summary>
        /// Prepares stCSNotifyChangeJiMaoTimes. The method is static and reads no field but this
        /// one, so its outcome does not depend on which sibling helpers have already run on obj.
        /// </summary>
        private static TdrError.ErrorType construct_stCSNotifyChangeJiMaoTimes(CSMsgBody obj)
        {
            TdrError.ErrorType error_obj = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSNotifyChangeJiMaoTimes == null)
            {
                obj.stCSNotifyChangeJiMaoTimes = new CSNotifyChangeJiMaoTimes();
            }
            error_obj = obj.stCSNotifyChangeJiMaoTimes.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != error_obj)
            {
                return error_obj;
            }

            return error_obj;
        }
        /// <summary>
        /// Prepares stCSReqAcceptJunGong. Being private, it can be reached only from code inside
        /// CSMsgBody.
        /// </summary>
        private static TdrError.ErrorType construct_stCSReqAcceptJunGong(CSMsgBody obj)
        {
            TdrError.ErrorType error_obj = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSReqAcceptJunGong == null)
            {
                obj.stCSReqAcceptJunGong = new CSReqAcceptJunGong();
            }
            // Runs on either the freshly created object or the one found in the field, and it is
            // the only construct() call this helper makes.
            error_obj = obj.stCSReqAcceptJunGong.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != error_obj)
            {
                return error_obj;
            }

            return error_obj;
        }
        /// <summary>
        /// Prepares stCSResAcceptJunGong. It does not touch stCSReqAcceptJunGong, so calling one of
        /// these two helpers leaves the other field as it was.
        /// </summary>
        private static TdrError.ErrorType construct_stCSResAcceptJunGong(CSMsgBody obj)
        {
            TdrError.ErrorType error_obj = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSResAcceptJunGong == null)
            {
                obj.stCSResAcceptJunGong = new CSResAcceptJunGong();
            }
            error_obj = obj.stCSResAcceptJunGong.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != error_obj)
            {
                return error_obj;
            }

            return error_obj;
        }
        /// <summary>
        /// Prepares stCSNotifyJunGongInfo. The code returned comes straight from
        /// CSNotifyJunGongInfo.construct(), and this helper adds no checks of its own to it.
        /// </summary>
        private static TdrError.ErrorType construct_stCSNotifyJunGongInfo(CSMsgBody obj)
        {
            TdrError.ErrorType error_obj = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSNotifyJunGongInfo == null)
            {
                obj.stCSNotifyJunGongInfo = new CSNotifyJunGongInfo();
            }
            error_obj = obj.stCSNotifyJunGongInfo.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != error_obj)
            {
                return error_obj;
            }

            return error_obj;
        }
        /// <summary>
        /// Prepares stCSReqLaunchWar. Example: if the field already holds an instance whose
        /// construct() returns an error value, nothing is allocated and that same value goes back
        /// to the caller.
        /// </summary>
        private static TdrError.ErrorType construct_stCSReqLaunchWar(CSMsgBody obj)
        {
            TdrError.ErrorType error_obj = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSReqLaunchWar == null)
            {
                obj.stCSReqLaunchWar = new CSReqLaunchWar();
            }
            error_obj = obj.stCSReqLaunchWar.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != error_obj)
            {
                return error_obj;
            }

            return error_obj;
        }
        /// <summary>
        /// Prepares stCSResLaunchWar. Because of the null test, a call allocates at most one
        /// object, and none at all when the field is already set.
        /// </summary>
        private static TdrError.ErrorType construct_stCSResLaunchWar(CSMsgBody obj)
        {
            TdrError.ErrorType error_obj = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSResLaunchWar == null)
            {
                obj.stCSResLaunchWar = new CSResLaunchWar();
            }
            error_obj = obj.stCSResLaunchWar.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != error_obj)
            {
                return error_obj;
            }

            return error_obj;
        }
        /// <summary>
        /// Prepares stCSNotifyMonsterEvent. The field is assigned before construct() runs, so
        /// construct() works on the very object obj holds afterwards.
        /// </summary>
        private static TdrError.ErrorType construct_stCSNotifyMonsterEvent(CSMsgBody obj)
        {
            TdrError.ErrorType error_obj = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSNotifyMonsterEvent == null)
            {
                obj.stCSNotifyMonsterEvent = new CSNotifyMonsterEvent();
            }
            error_obj = obj.stCSNotifyMonsterEvent.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != error_obj)
            {
                return error_obj;
            }

            return error_obj;
        }
        /// <summary>
        /// Prepares stCSReqSetMainBattleField. The result is compared only against TDR_NO_ERROR, so
        /// no other TdrError.ErrorType member gets special treatment here.
        /// </summary>
        private static TdrError.ErrorType construct_stCSReqSetMainBattleField(CSMsgBody obj)
        {
            TdrError.ErrorType error_obj = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSReqSetMainBattleField == null)
            {
                obj.stCSReqSetMainBattleField = new CSReqSetMainBattleField();
            }
            error_obj = obj.stCSReqSetMainBattleField.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != error_obj)
            {
                return error_obj;
            }

            return error_obj;
        }
        /// <summary>
        /// Prepares stCSNotifyWarResult. On success the caller gets TDR_NO_ERROR and the field
        /// holds a constructed CSNotifyWarResult; on failure the caller gets the error code and the
        /// field still holds that instance.
        /// </summary>
        private static TdrError.ErrorType construct_stCSNotifyWarResult(CSMsgBody obj)
        {
            TdrError.ErrorType error_obj = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSNotifyWarResult == null)
            {
                obj.stCSNotifyWarResult = new CSNotifyWarResult();
            }
            error_obj = obj.stCSNotifyWarResult.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != error_obj)
            {
                return error_obj;
            }

            return error_obj;
        }
        /// <summary>
        /// Prepares stCSReqWarBattleInfo. Reusing an existing object means repeated calls cause no
        /// further allocations, only another call to construct().
        /// </summary>
        private static TdrError.ErrorType construct_stCSReqWarBattleInfo(CSMsgBody obj)
        {
            TdrError.ErrorType error_obj = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSReqWarBattleInfo == null)
            {
                obj.stCSReqWarBattleInfo = new CSReqWarBattleInfo();
            }
            error_obj = obj.stCSReqWarBattleInfo.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != error_obj)
            {
                return error_obj;
            }

            return error_obj;
        }
        /// <summary>
        /// Prepares stCSResWarBattleInfo. The early return in the failure branch and the final
        /// return carry the same variable, so construct()'s result is the method's only possible
        /// outcome.
        /// </summary>
        private static TdrError.ErrorType construct_stCSResWarBattleInfo(CSMsgBody obj)
        {
            TdrError.ErrorType error_obj = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSResWarBattleInfo == null)
            {
                obj.stCSResWarBattleInfo = new CSResWarBattleInfo();
            }
            error_obj = obj.stCSResWarBattleInfo.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != error_obj)
            {
                return error_obj;
            }

            return error_obj;
        }
        /// <summary>
        /// Prepares stCSReqEnterWarBattle. The object allocated is a CSReqEnterWarBattleField,
        /// whose type name differs from the field name, so the field's declared type must accept
        /// CSReqEnterWarBattleField.
        /// </summary>
        private static TdrError.ErrorType construct_stCSReqEnterWarBattle(CSMsgBody obj)
        {
            TdrError.ErrorType error_obj = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSReqEnterWarBattle == null)
            {
                obj.stCSReqEnterWarBattle = new CSReqEnterWarBattleField();
            }
            // The construct() called here belongs to CSReqEnterWarBattleField, the type created
            // just above, or to whatever object the field already held.
            error_obj = obj.stCSReqEnterWarBattle.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != error_obj)
            {
                return error_obj;
            }

            return error_obj;
        }
        /// <summary>
        /// Prepares stCSNotifyWarFamilyMemberBattleInfo. This helper handles only the top-level
        /// member; anything it contains is left to its own construct().
        /// </summary>
        private static TdrError.ErrorType construct_stCSNotifyWarFamilyMemberBattleInfo(CSMsgBody obj)
        {
            TdrError.ErrorType error_obj = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSNotifyWarFamilyMemberBattleInfo == null)
            {
                obj.stCSNotifyWarFamilyMemberBattleInfo = new CSNotifyWarFamilyMemberBattleInfo();
            }
            error_obj = obj.stCSNotifyWarFamilyMemberBattleInfo.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != error_obj)
            {
                return error_obj;
            }

            return error_obj;
        }
        /// <summary>
        /// Prepares stCSReqWarCountryState. The parameterless new used here means
        /// CSReqWarCountryState must offer an accessible parameterless constructor.
        /// </summary>
        private static TdrError.ErrorType construct_stCSReqWarCountryState(CSMsgBody obj)
        {
            TdrError.ErrorType error_obj = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSReqWarCountryState == null)
            {
                obj.stCSReqWarCountryState = new CSReqWarCountryState();
            }
            error_obj = obj.stCSReqWarCountryState.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != error_obj)
            {
                return error_obj;
            }

            return error_obj;
        }
        /// <summary>
        /// Prepares stCSResWarCountryState. It checks no other field of obj before allocating, so
        /// it fills this member regardless of the state of the rest of the body.
        /// </summary>
        private static TdrError.ErrorType construct_stCSResWarCountryState(CSMsgBody obj)
        {
            TdrError.ErrorType error_obj = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSResWarCountryState == null)
            {
                obj.stCSResWarCountryState = new CSResWarCountryState();
            }
            error_obj = obj.stCSResWarCountryState.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != error_obj)
            {
                return error_obj;
            }

            return error_obj;
        }
        /// <summary>
        /// Prepares stCSReqWarAchieveInfo. Calling it twice on one obj leaves the same instance in
        /// the field both times.
        /// </summary>
        private static TdrError.ErrorType construct_stCSReqWarAchieveInfo(CSMsgBody obj)
        {
            TdrError.ErrorType error_obj = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSReqWarAchieveInfo == null)
            {
                obj.stCSReqWarAchieveInfo = new CSReqWarAchieveInfo();
            }
            error_obj = obj.stCSReqWarAchieveInfo.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != error_obj)
            {
                return error_obj;
            }

            return error_obj;
        }
        /// <summary>
        /// Prepares stCSResWarAchieveInfo. A failure is reported only through the return value; the
        /// allocation already made is not undone.
        /// </summary>
        private static TdrError.ErrorType construct_stCSResWarAchieveInfo(CSMsgBody obj)
        {
            TdrError.ErrorType error_obj = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSResWarAchieveInfo == null)
            {
                obj.stCSResWarAchieveInfo = new CSResWarAchieveInfo();
            }
            error_obj = obj.stCSResWarAchieveInfo.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != error_obj)
            {
                return error_obj;
            }

            return error_obj;
        }
        /// <summary>
        /// Prepares stCSReqWarAward. Trace with a null field and a construct() that succeeds: new
        /// CSReqWarAward, stored, constructed, the check is skipped, and TDR_NO_ERROR is returned.
        /// </summary>
        private static TdrError.ErrorType construct_stCSReqWarAward(CSMsgBody obj)
        {
            TdrError.ErrorType error_obj = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSReqWarAward == null)
            {
                obj.stCSReqWarAward = new CSReqWarAward();
            }
            error_obj = obj.stCSReqWarAward.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != error_obj)
            {
                return error_obj;
            }

            return error_obj;
        }
        /// <summary>
        /// Prepares stCSResWarAward. When obj is shared, the new instance becomes visible to every
        /// holder of obj as soon as the assignment runs, before construct() finishes.
        /// </summary>
        private static TdrError.ErrorType construct_stCSResWarAward(CSMsgBody obj)
        {
            TdrError.ErrorType error_obj = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSResWarAward == null)
            {
                obj.stCSResWarAward = new CSResWarAward();
            }
            error_obj = obj.stCSResWarAward.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != error_obj)
            {
                return error_obj;
            }

            return error_obj;
        }
        /// <summary>
        /// Prepares stCSNotifyLeaveWarBattle. The enum comparison is written constant-first, but it
        /// is an ordinary equality test and behaves the same in either order.
        /// </summary>
        private static TdrError.ErrorType construct_stCSNotifyLeaveWarBattle(CSMsgBody obj)
        {
            TdrError.ErrorType error_obj = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSNotifyLeaveWarBattle == null)
            {
                obj.stCSNotifyLeaveWarBattle = new CSNotifyLeaveWarBattle();
            }
            error_obj = obj.stCSNotifyLeaveWarBattle.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != error_obj)
            {
                return error_obj;
            }

            return error_obj;
        }
        /// <summary>
        /// Prepares stCSReqFamilyListInfo. Only this one field of obj is read or written.
        /// </summary>
        private static TdrError.ErrorType construct_stCSReqFamilyListInfo(CSMsgBody obj)
        {
            TdrError.ErrorType error_obj = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSReqFamilyListInfo == null)
            {
                obj.stCSReqFamilyListInfo = new CSReqFamilyListInfo();
            }
            error_obj = obj.stCSReqFamilyListInfo.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != error_obj)
            {
                return error_obj;
            }

            return error_obj;
        }
        /// <summary>
        /// Prepares stCSResFamilyListInfo. If the field was set elsewhere to an instance, that
        /// exact instance is the one constructed here.
        /// </summary>
        private static TdrError.ErrorType construct_stCSResFamilyListInfo(CSMsgBody obj)
        {
            TdrError.ErrorType error_obj = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSResFamilyListInfo == null)
            {
                obj.stCSResFamilyListInfo = new CSResFamilyListInfo();
            }
            error_obj = obj.stCSResFamilyListInfo.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != error_obj)
            {
                return error_obj;
            }

            return error_obj;
        }
        /// <summary>
        /// Prepares stCSNotifyCommandState. It returns whichever code
        /// CSNotifyCommandState.construct() yields, TDR_NO_ERROR or otherwise.
        /// </summary>
        private static TdrError.ErrorType construct_stCSNotifyCommandState(CSMsgBody obj)
        {
            TdrError.ErrorType error_obj = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSNotifyCommandState == null)
            {
                obj.stCSNotifyCommandState = new CSNotifyCommandState();
            }
            error_obj = obj.stCSNotifyCommandState.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != error_obj)
            {
                return error_obj;
            }

            return error_obj;
        }
        /// <summary>
        /// Prepares stCSReqFamilyCmd. A null obj throws at the first field access instead of
        /// producing an error code, because the argument is not checked.
        /// </summary>
        private static TdrError.ErrorType construct_stCSReqFamilyCmd(CSMsgBody obj)
        {
            TdrError.ErrorType error_obj = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSReqFamilyCmd == null)
            {
                obj.stCSReqFamilyCmd = new CSReqFamilyCmd();
            }
            error_obj = obj.stCSReqFamilyCmd.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != error_obj)
            {
                return error_obj;
            }

            return error_obj;
        }
        /// <summary>
        /// Prepares stCSNotifyWarCmd. After any normal return the field is non-null; an exception
        /// is the only way to leave it null.
        /// </summary>
        private static TdrError.ErrorType construct_stCSNotifyWarCmd(CSMsgBody obj)
        {
            TdrError.ErrorType error_obj = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSNotifyWarCmd == null)
            {
                obj.stCSNotifyWarCmd = new CSNotifyWarCmd();
            }
            error_obj = obj.stCSNotifyWarCmd.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != error_obj)
            {
                return error_obj;
            }

            return error_obj;
        }
        /// <summary>
        /// Prepares stCSNotifyWarState. This helper and stCSNotifyWarCmd's write different fields,
        /// so running one does not prepare the other.
        /// </summary>
        private static TdrError.ErrorType construct_stCSNotifyWarState(CSMsgBody obj)
        {
            TdrError.ErrorType error_obj = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSNotifyWarState == null)
            {
                obj.stCSNotifyWarState = new CSNotifyWarState();
            }
            error_obj = obj.stCSNotifyWarState.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != error_obj)
            {
                return error_obj;
            }

            return error_obj;
        }
        /// <summary>
        /// Prepares stCSReqCurBattleInfo. Example: the field is null and construct() fails, so the
        /// new instance stays stored and the failure code is returned.
        /// </summary>
        private static TdrError.ErrorType construct_stCSReqCurBattleInfo(CSMsgBody obj)
        {
            TdrError.ErrorType error_obj = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSReqCurBattleInfo == null)
            {
                obj.stCSReqCurBattleInfo = new CSReqCurBattleInfo();
            }
            error_obj = obj.stCSReqCurBattleInfo.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != error_obj)
            {
                return error_obj;
            }

            return error_obj;
        }
        /// <summary>
        /// Prepares stCSResCurBattleInfo. Nothing is cached besides the field itself, so repeat
        /// calls behave the same apart from skipping the allocation.
        /// </summary>
        private static TdrError.ErrorType construct_stCSResCurBattleInfo(CSMsgBody obj)
        {
            TdrError.ErrorType error_obj = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSResCurBattleInfo == null)
            {
                obj.stCSResCurBattleInfo = new CSResCurBattleInfo();
            }
            error_obj = obj.stCSResCurBattleInfo.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != error_obj)
            {
                return error_obj;
            }

            return error_obj;
        }
        /// <summary>
        /// Prepares stCSResWarCmd. This helper sits after the current-battle pair but, like the
        /// others, depends on no sibling having run first.
        /// </summary>
        private static TdrError.ErrorType construct_stCSResWarCmd(CSMsgBody obj)
        {
            TdrError.ErrorType error_obj = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSResWarCmd == null)
            {
                obj.stCSResWarCmd = new CSResWarCmd();
            }
            error_obj = obj.stCSResWarCmd.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != error_obj)
            {
                return error_obj;
            }

            return error_obj;
        }
        /// <summary>
        /// Prepares stCSReqWarProgressInfo. Only the member's own construct() can produce a
        /// non-success code here.
        /// </summary>
        private static TdrError.ErrorType construct_stCSReqWarProgressInfo(CSMsgBody obj)
        {
            TdrError.ErrorType error_obj = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSReqWarProgressInfo == null)
            {
                obj.stCSReqWarProgressInfo = new CSReqWarProgressInfo();
            }
            error_obj = obj.stCSReqWarProgressInfo.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != error_obj)
            {
                return error_obj;
            }

            return error_obj;
        }
        /// <summary>
        /// Prepares stCSResWarProgressInfo. An existing instance is handed to construct() as it is,
        /// with no copy made first.
        /// </summary>
        private static TdrError.ErrorType construct_stCSResWarProgressInfo(CSMsgBody obj)
        {
            TdrError.ErrorType error_obj = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSResWarProgressInfo == null)
            {
                obj.stCSResWarProgressInfo = new CSResWarProgressInfo();
            }
            error_obj = obj.stCSResWarProgressInfo.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != error_obj)
            {
                return error_obj;
            }

            return error_obj;
        }
        /// <summary>
        /// Prepares stCSNotifyWarCountDown. The result variable is local, so concurrent calls on
        /// different obj instances share nothing through it.
        /// </summary>
        private static TdrError.ErrorType construct_stCSNotifyWarCountDown(CSMsgBody obj)
        {
            TdrError.ErrorType error_obj = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSNotifyWarCountDown == null)
            {
                obj.stCSNotifyWarCountDown = new CSNotifyWarCountDown();
            }
            error_obj = obj.stCSNotifyWarCountDown.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != error_obj)
            {
                return error_obj;
            }

            return error_obj;
        }
        /// <summary>
        /// Prepares stCSReqWarChariot. A successful return guarantees both a non-null field and a
        /// TDR_NO_ERROR from its construct().
        /// </summary>
        private static TdrError.ErrorType construct_stCSReqWarChariot(CSMsgBody obj)
        {
            TdrError.ErrorType error_obj = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSReqWarChariot == null)
            {
                obj.stCSReqWarChariot = new CSReqWarChariot();
            }
            error_obj = obj.stCSReqWarChariot.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != error_obj)
            {
                return error_obj;
            }

            return error_obj;
        }
        /// <summary>
        /// Prepares stCSNotifyMonsterState. It is separate from stCSNotifyMonsterEvent's helper;
        /// each field needs its own call.
        /// </summary>
        private static TdrError.ErrorType construct_stCSNotifyMonsterState(CSMsgBody obj)
        {
            TdrError.ErrorType error_obj = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSNotifyMonsterState == null)
            {
                obj.stCSNotifyMonsterState = new CSNotifyMonsterState();
            }
            error_obj = obj.stCSNotifyMonsterState.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != error_obj)
            {
                return error_obj;
            }

            return error_obj;
        }
        /// <summary>
        /// Prepares stCSNotifyWarBetInfo. Any error is passed through unchanged, so callers see the
        /// member's code, not a generic one from this helper.
        /// </summary>
        private static TdrError.ErrorType construct_stCSNotifyWarBetInfo(CSMsgBody obj)
        {
            TdrError.ErrorType error_obj = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSNotifyWarBetInfo == null)
            {
                obj.stCSNotifyWarBetInfo = new CSNotifyWarBetInfo();
            }
            error_obj = obj.stCSNotifyWarBetInfo.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != error_obj)
            {
                return error_obj;
            }

            return error_obj;
        }
        /// <summary>
        /// Prepares stCSReqAllWarState. The pattern is the same as every other helper here: test
        /// for null, create, construct, return the code.
        /// </summary>
        private static TdrError.ErrorType construct_stCSReqAllWarState(CSMsgBody obj)
        {
            TdrError.ErrorType error_obj = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSReqAllWarState == null)
            {
                obj.stCSReqAllWarState = new CSReqAllWarState();
            }
            error_obj = obj.stCSReqAllWarState.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != error_obj)
            {
                return error_obj;
            }

            return error_obj;
        }
        /// <summary>
        /// The field handled here is named CSResAllWarState, the same as its type, without the st
        /// prefix the other members carry. Because it is accessed through obj, obj.CSResAllWarState
        /// always means the field.
        /// </summary>
        private static TdrError.ErrorType construct_CSResAllWarState(CSMsgBody obj)
        {
            TdrError.ErrorType error_obj = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.CSResAllWarState == null)
            {
                // The right-hand CSResAllWarState is the type being instantiated, while the
                // left-hand one, reached through obj, is the field receiving it.
                obj.CSResAllWarState = new CSResAllWarState();
            }
            error_obj = obj.CSResAllWarState.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != error_obj)
            {
                return error_obj;
            }

            return error_obj;
        }
        /// <summary>
        /// Prepares stCSReqGetWarHistory. A second call on the same obj skips the allocation and
        /// runs construct() on the stored history request again.
        /// </summary>
        private static TdrError.ErrorType construct_stCSReqGetWarHistory(CSMsgBody obj)
        {
            TdrError.ErrorType error_obj = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSReqGetWarHistory == null)
            {
                obj.stCSReqGetWarHistory = new CSReqGetWarHistory();
            }
            error_obj = obj.stCSReqGetWarHistory.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != error_obj)
            {
                return error_obj;
            }

            return error_obj;
        }
        /// <summary>
        /// Prepares stCSResGetWarHistory. The returned code is the only signal of failure; the
        /// field is left non-null in both outcomes.
        /// </summary>
        private static TdrError.ErrorType construct_stCSResGetWarHistory(CSMsgBody obj)
        {
            TdrError.ErrorType error_obj = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSResGetWarHistory == null)
            {
                obj.stCSResGetWarHistory = new CSResGetWarHistory();
            }
            error_obj = obj.stCSResGetWarHistory.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != error_obj)
            {
                return error_obj;
            }

            return error_obj;
        }
        /// <summary>
        /// Starts the team-related members with the same lazy create-then-construct steps, here for
        /// stCSTeamInvitePlayerJoinReq.
        /// </summary>
        private static TdrError.ErrorType construct_stCSTeamInvitePlayerJoinReq(CSMsgBody obj)
        {
            TdrError.ErrorType error_obj = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSTeamInvitePlayerJoinReq == null)
            {
                obj.stCSTeamInvitePlayerJoinReq = new CSTeamInvitePlayerJoinReq();
            }
            error_obj = obj.stCSTeamInvitePlayerJoinReq.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != error_obj)
            {
                return error_obj;
            }

            return error_obj;
        }
        /// <summary>
        /// Prepares stCSTeamNotifyInviteJoinTeam. It is independent of the invite-request helper
        /// above, so each field must be prepared by its own call.
        /// </summary>
        private static TdrError.ErrorType construct_stCSTeamNotifyInviteJoinTeam(CSMsgBody obj)
        {
            TdrError.ErrorType error_obj = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSTeamNotifyInviteJoinTeam == null)
            {
                obj.stCSTeamNotifyInviteJoinTeam = new CSTeamNotifyInviteJoinTeam();
            }
            error_obj = obj.stCSTeamNotifyInviteJoinTeam.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != error_obj)
            {
                return error_obj;
            }

            return error_obj;
        }
        /// <summary>
        /// Prepares stCSTeamNotifyLeaderJoinTeamReq. A pre-existing instance is constructed in
        /// place instead of being swapped for a new one.
        /// </summary>
        private static TdrError.ErrorType construct_stCSTeamNotifyLeaderJoinTeamReq(CSMsgBody obj)
        {
            TdrError.ErrorType error_obj = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSTeamNotifyLeaderJoinTeamReq == null)
            {
                obj.stCSTeamNotifyLeaderJoinTeamReq = new CSTeamNotifyLeaderJoinTeamReq();
            }
            error_obj = obj.stCSTeamNotifyLeaderJoinTeamReq.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != error_obj)
            {
                return error_obj;
            }

            return error_obj;
        }
        /// <summary>
        /// Prepares stCSTeamKickMemberReq. Exceptions from the constructor or from construct() are
        /// not caught, so they leave this method unhandled.
        /// </summary>
        private static TdrError.ErrorType construct_stCSTeamKickMemberReq(CSMsgBody obj)
        {
            TdrError.ErrorType error_obj = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSTeamKickMemberReq == null)
            {
                obj.stCSTeamKickMemberReq = new CSTeamKickMemberReq();
            }
            error_obj = obj.stCSTeamKickMemberReq.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != error_obj)
            {
                return error_obj;
            }

            return error_obj;
        }
        /// <summary>
        /// Prepares stCSTeamMemberJoinAnswer. The field is written at most once per call, and only
        /// when it was null on entry.
        /// </summary>
        private static TdrError.ErrorType construct_stCSTeamMemberJoinAnswer(CSMsgBody obj)
        {
            TdrError.ErrorType error_obj = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSTeamMemberJoinAnswer == null)
            {
                obj.stCSTeamMemberJoinAnswer = new CSTeamMemberJoinAnswer();
            }
            error_obj = obj.stCSTeamMemberJoinAnswer.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != error_obj)
            {
                return error_obj;
            }

            return error_obj;
        }
        /// <summary>
        /// Prepares stCSTeamLeaderJoinAnswer. Its result depends only on this field and on what
        /// CSTeamLeaderJoinAnswer.construct() returns.
        /// </summary>
        private static TdrError.ErrorType construct_stCSTeamLeaderJoinAnswer(CSMsgBody obj)
        {
            TdrError.ErrorType error_obj = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSTeamLeaderJoinAnswer == null)
            {
                obj.stCSTeamLeaderJoinAnswer = new CSTeamLeaderJoinAnswer();
            }
            error_obj = obj.stCSTeamLeaderJoinAnswer.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != error_obj)
            {
                return error_obj;
            }

            return error_obj;
        }
        /// <summary>
        /// Prepares stCSTeamTransLeaderReq. Example: the field is already set and construct()
        /// succeeds, so no allocation happens and TDR_NO_ERROR is returned.
        /// </summary>
        private static TdrError.ErrorType construct_stCSTeamTransLeaderReq(CSMsgBody obj)
        {
            TdrError.ErrorType error_obj = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSTeamTransLeaderReq == null)
            {
                obj.stCSTeamTransLeaderReq = new CSTeamTransLeaderReq();
            }
            error_obj = obj.stCSTeamTransLeaderReq.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != error_obj)
            {
                return error_obj;
            }

            return error_obj;
        }
        /// <summary>
        /// Prepares stCSTeamMemberLeaveTeamReq. It does not touch the matching response field
        /// handled by the next helper.
        /// </summary>
        private static TdrError.ErrorType construct_stCSTeamMemberLeaveTeamReq(CSMsgBody obj)
        {
            TdrError.ErrorType error_obj = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSTeamMemberLeaveTeamReq == null)
            {
                obj.stCSTeamMemberLeaveTeamReq = new CSTeamMemberLeaveTeamReq();
            }
            error_obj = obj.stCSTeamMemberLeaveTeamReq.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != error_obj)
            {
                return error_obj;
            }

            return error_obj;
        }
        /// <summary>
        /// Prepares stCSTeamMemberLeaveTeamRes. Any non-success code from construct() is returned
        /// at once, without further work.
        /// </summary>
        private static TdrError.ErrorType construct_stCSTeamMemberLeaveTeamRes(CSMsgBody obj)
        {
            TdrError.ErrorType error_obj = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSTeamMemberLeaveTeamRes == null)
            {
                obj.stCSTeamMemberLeaveTeamRes = new CSTeamMemberLeaveTeamRes();
            }
            error_obj = obj.stCSTeamMemberLeaveTeamRes.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != error_obj)
            {
                return error_obj;
            }

            return error_obj;
        }
        /// <summary>
        /// Prepares stCSTeamChangeLeaderNotify. Callers should branch on the returned enum value
        /// rather than on the field's state.
        /// </summary>
        private static TdrError.ErrorType construct_stCSTeamChangeLeaderNotify(CSMsgBody obj)
        {
            TdrError.ErrorType error_obj = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSTeamChangeLeaderNotify == null)
            {
                obj.stCSTeamChangeLeaderNotify = new CSTeamChangeLeaderNotify();
            }
            error_obj = obj.stCSTeamChangeLeaderNotify.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != error_obj)
            {
                return error_obj;
            }

            return error_obj;
        }
        /// <summary>
        /// Prepares stCSTeamAddMemberNotify. Assignment precedes construction, so the stored object
        /// and the constructed object are the same instance.
        /// </summary>
        private static TdrError.ErrorType construct_stCSTeamAddMemberNotify(CSMsgBody obj)
        {
            TdrError.ErrorType error_obj = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSTeamAddMemberNotify == null)
            {
                obj.stCSTeamAddMemberNotify = new CSTeamAddMemberNotify();
            }
            error_obj = obj.stCSTeamAddMemberNotify.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != error_obj)
            {
                return error_obj;
            }

            return error_obj;
        }
        /// <summary>
        /// Prepares stCSTeamDelMemberNotify. It mirrors the add-member helper but writes only its
        /// own field.
        /// </summary>
        private static TdrError.ErrorType construct_stCSTeamDelMemberNotify(CSMsgBody obj)
        {
            TdrError.ErrorType error_obj = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSTeamDelMemberNotify == null)
            {
                obj.stCSTeamDelMemberNotify = new CSTeamDelMemberNotify();
            }
            error_obj = obj.stCSTeamDelMemberNotify.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != error_obj)
            {
                return error_obj;
            }

            return error_obj;
        }
        /// <summary>
        /// Prepares stCSTeamMemberOfflineNotify. Calling it repeatedly is harmless to the field
        /// reference, which stays the same instance after the first allocation.
        /// </summary>
        private static TdrError.ErrorType construct_stCSTeamMemberOfflineNotify(CSMsgBody obj)
        {
            TdrError.ErrorType error_obj = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSTeamMemberOfflineNotify == null)
            {
                obj.stCSTeamMemberOfflineNotify = new CSTeamMemberOfflineNotify();
            }
            error_obj = obj.stCSTeamMemberOfflineNotify.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != error_obj)
            {
                return error_obj;
            }

            return error_obj;
        }
        /// <summary>
        /// Prepares stCSTeamMemberOnlineNotify. Its code comes solely from
        /// CSTeamMemberOnlineNotify.construct().
        /// </summary>
        private static TdrError.ErrorType construct_stCSTeamMemberOnlineNotify(CSMsgBody obj)
        {
            TdrError.ErrorType error_obj = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSTeamMemberOnlineNotify == null)
            {
                obj.stCSTeamMemberOnlineNotify = new CSTeamMemberOnlineNotify();
            }
            error_obj = obj.stCSTeamMemberOnlineNotify.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != error_obj)
            {
                return error_obj;
            }

            return error_obj;
        }
        /// <summary>
        /// Prepares stCSTeamGetNearTeamReq. It needs a non-null obj; nothing else about obj is
        /// required beforehand.
        /// </summary>
        private static TdrError.ErrorType construct_stCSTeamGetNearTeamReq(CSMsgBody obj)
        {
            TdrError.ErrorType error_obj = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSTeamGetNearTeamReq == null)
            {
                obj.stCSTeamGetNearTeamReq = new CSTeamGetNearTeamReq();
            }
            error_obj = obj.stCSTeamGetNearTeamReq.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != error_obj)
            {
                return error_obj;
            }

            return error_obj;
        }
        /// <summary>
        /// Prepares stCSTeamGetNearTeamRes. A failed construct() still leaves this response object
        /// stored on obj.
        /// </summary>
        private static TdrError.ErrorType construct_stCSTeamGetNearTeamRes(CSMsgBody obj)
        {
            TdrError.ErrorType error_obj = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSTeamGetNearTeamRes == null)
            {
                obj.stCSTeamGetNearTeamRes = new CSTeamGetNearTeamRes();
            }
            error_obj = obj.stCSTeamGetNearTeamRes.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != error_obj)
            {
                return error_obj;
            }

            return error_obj;
        }
        /// <summary>
        /// Prepares stCSTeamGetNearPlayerReq. It is separate from the near-team helpers, so each of
        /// those fields is prepared only by its own call.
        /// </summary>
        private static TdrError.ErrorType construct_stCSTeamGetNearPlayerReq(CSMsgBody obj)
        {
            TdrError.ErrorType error_obj = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSTeamGetNearPlayerReq == null)
            {
                obj.stCSTeamGetNearPlayerReq = new CSTeamGetNearPlayerReq();
            }
            error_obj = obj.stCSTeamGetNearPlayerReq.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != error_obj)
            {
                return error_obj;
            }

            return error_obj;
        }
        /// <summary>
        /// Prepares stCSTeamGetNearPlayerRes. Trace with a null field: allocate, store, construct,
        /// then return whatever construct() gave.
        /// </summary>
        private static TdrError.ErrorType construct_stCSTeamGetNearPlayerRes(CSMsgBody obj)
        {
            TdrError.ErrorType error_obj = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSTeamGetNearPlayerRes == null)
            {
                obj.stCSTeamGetNearPlayerRes = new CSTeamGetNearPlayerRes();
            }
            error_obj = obj.stCSTeamGetNearPlayerRes.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != error_obj)
            {
                return error_obj;
            }

            return error_obj;
        }
        /// <summary>
        /// Prepares stCSTeamSettingChangeNotify. It runs no validation beyond the single comparison
        /// with TDR_NO_ERROR.
        /// </summary>
        private static TdrError.ErrorType construct_stCSTeamSettingChangeNotify(CSMsgBody obj)
        {
            TdrError.ErrorType error_obj = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSTeamSettingChangeNotify == null)
            {
                obj.stCSTeamSettingChangeNotify = new CSTeamSettingChangeNotify();
            }
            error_obj = obj.stCSTeamSettingChangeNotify.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != error_obj)
            {
                return error_obj;
            }

            return error_obj;
        }
        /// <summary>
        /// Prepares stCSTeamChangeTeamSettingReq. An instance placed in the field by other code is
        /// reused here, never discarded.
        /// </summary>
        private static TdrError.ErrorType construct_stCSTeamChangeTeamSettingReq(CSMsgBody obj)
        {
            TdrError.ErrorType error_obj = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSTeamChangeTeamSettingReq == null)
            {
                obj.stCSTeamChangeTeamSettingReq = new CSTeamChangeTeamSettingReq();
            }
            error_obj = obj.stCSTeamChangeTeamSettingReq.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != error_obj)
            {
                return error_obj;
            }

            return error_obj;
        }
        /// <summary>
        /// Prepares stCSTeamJoinAutoTeamPoolReq. This helper reads and writes only that field of
        /// obj.
        /// </summary>
        private static TdrError.ErrorType construct_stCSTeamJoinAutoTeamPoolReq(CSMsgBody obj)
        {
            TdrError.ErrorType error_obj = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSTeamJoinAutoTeamPoolReq == null)
            {
                obj.stCSTeamJoinAutoTeamPoolReq = new CSTeamJoinAutoTeamPoolReq();
            }
            error_obj = obj.stCSTeamJoinAutoTeamPoolReq.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != error_obj)
            {
                return error_obj;
            }

            return error_obj;
        }
        /// <summary>
        /// Prepares stCSTeamLeaveAutoTeamPoolReq. It does not touch the join-pool request field
        /// from the previous helper.
        /// </summary>
        private static TdrError.ErrorType construct_stCSTeamLeaveAutoTeamPoolReq(CSMsgBody obj)
        {
            TdrError.ErrorType error_obj = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSTeamLeaveAutoTeamPoolReq == null)
            {
                obj.stCSTeamLeaveAutoTeamPoolReq = new CSTeamLeaveAutoTeamPoolReq();
            }
            error_obj = obj.stCSTeamLeaveAutoTeamPoolReq.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != error_obj)
            {
                return error_obj;
            }

            return error_obj;
        }
        /// <summary>
        /// Prepares stCSTeamReleaseRecruitReq. The returned error is exactly construct()'s, with no
        /// translation.
        /// </summary>
        private static TdrError.ErrorType construct_stCSTeamReleaseRecruitReq(CSMsgBody obj)
        {
            TdrError.ErrorType error_obj = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSTeamReleaseRecruitReq == null)
            {
                obj.stCSTeamReleaseRecruitReq = new CSTeamReleaseRecruitReq();
            }
            error_obj = obj.stCSTeamReleaseRecruitReq.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != error_obj)
            {
                return error_obj;
            }

            return error_obj;
        }
        /// <summary>
        /// The last helper, for stCSTeamCancelRecruitReq. Like the rest, it leaves the field
        /// non-null on any normal return, even when the code it returns is an error.
        /// </summary>
        private static TdrError.ErrorType construct_stCSTeamCancelRecruitReq(CSMsgBody obj)
        {
            TdrError.ErrorType error_obj = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSTeamCancelRecruitReq == null)
            {
                obj.stCSTeamCancelRecruitReq = new CSTeamCancelRecruitReq();
            }
            error_obj = obj.stCSTeamCancelRecruitReq.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != error_obj)
            {
                return error_obj;
            }

            return error_obj;
        }
    }
}
