/*
 * Builds the payload object that a message body needs for a given selector. construct(long
 * selector) looks the selector up in constructDict; when it finds a delegate, it hands this
 * CSMsgBody to it and returns its TdrError code. Each private static construct_ helper matches
 * that call shape. It takes the body, creates one member object on it when that member is still
 * null, then calls the member's own construct and returns the result. A helper reads and writes
 * only the body passed in and touches exactly one field, so the body's other members stay as they
 * were.
 */
namespace net
{
	public partial class CSMsgBody
	{
		/// <summary>
		/// Returns TDR_NO_ERROR both when the selector has no entry and when the chosen helper
		/// succeeds. Any other code comes from a member's construct. For example, a selector absent
		/// from constructDict leaves every field of the body unchanged and still reports success.
		/// </summary>
		public TdrError.ErrorType construct(long selector)
		{
			// TryGetValue writes the out argument in either case and sets it to null when the key
			// is missing. The null check below therefore covers both a missing key and a key
			// stored with a null value.
			DelegateConstruct constructor = null;
			constructDict.TryGetValue(selector, out constructor);

			// A missing constructor is treated as nothing to build rather than as an error.
			// Callers cannot tell an unknown selector from a successful construction by the return
			// code alone.
			if(constructor == null)
			{
				return TdrError.ErrorType.TDR_NO_ERROR;
			}
			// The delegate receives this instance, so whatever it allocates is stored in this
			// body's fields.
			return constructor(this);
		}
#region msg gen construct function
		/// <summary>
		/// Ensures stCSReqAccLogin exists and has been constructed. An existing instance is kept
		/// and its construct is called again; a new CSReqAccLogin is made only when the field is
		/// null. Every helper below repeats these same steps with a different field and type.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqAccLogin(CSMsgBody obj)
		{
			TdrError.ErrorType _error_type = TdrError.ErrorType.TDR_NO_ERROR;

			// Allocation is lazy. On the first call for a body the field is null and gets a fresh
			// object; on later calls the same object is reused instead of being replaced.
			if (obj.stCSReqAccLogin == null)
				obj.stCSReqAccLogin = new CSReqAccLogin();
			// The error code from the member's construct is the helper's whole result; no other
			// step here reports an error.
			_error_type = obj.stCSReqAccLogin.construct();
			// This early return and the final return yield the same value, so success and failure
			// alike pass straight back to construct(long).
			if (_error_type != TdrError.ErrorType.TDR_NO_ERROR)
				return _error_type;

			return _error_type;
		}
		/// <summary>
		/// Fills only stCSResAccLogin. stCSReqAccLogin, built by the helper above, is a separate
		/// field and is left alone, so one body can have both members set at once.
		/// </summary>
		private static TdrError.ErrorType construct_stCSResAccLogin(CSMsgBody obj)
		{
			TdrError.ErrorType _error_type = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSResAccLogin == null)
				obj.stCSResAccLogin = new CSResAccLogin();
			_error_type = obj.stCSResAccLogin.construct();
			if (_error_type != TdrError.ErrorType.TDR_NO_ERROR)
				return _error_type;

			return _error_type;
		}
		/// <summary>
		/// On a second call with the same body, the field is already non-null, so new is skipped
		/// and construct runs again on the existing CSReqGetRoleList.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqGetRoleList(CSMsgBody obj)
		{
			TdrError.ErrorType _error_type = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSReqGetRoleList == null)
				obj.stCSReqGetRoleList = new CSReqGetRoleList();
			_error_type = obj.stCSReqGetRoleList.construct();
			if (_error_type != TdrError.ErrorType.TDR_NO_ERROR)
				return _error_type;

			return _error_type;
		}
		/// <summary>
		/// The field is assigned before construct is called. If CSResGetRoleList.construct returns
		/// an error, that code is returned, but the new object stays assigned to
		/// stCSResGetRoleList.
		/// </summary>
		private static TdrError.ErrorType construct_stCSResGetRoleList(CSMsgBody obj)
		{
			TdrError.ErrorType _error_type = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSResGetRoleList == null)
				obj.stCSResGetRoleList = new CSResGetRoleList();
			_error_type = obj.stCSResGetRoleList.construct();
			if (_error_type != TdrError.ErrorType.TDR_NO_ERROR)
				return _error_type;

			return _error_type;
		}
		/// <summary>
		/// Assigning the field first means construct always runs on the very object the body holds,
		/// not on a temporary that might be dropped.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqCreateRole(CSMsgBody obj)
		{
			TdrError.ErrorType _error_type = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSReqCreateRole == null)
				obj.stCSReqCreateRole = new CSReqCreateRole();
			_error_type = obj.stCSReqCreateRole.construct();
			if (_error_type != TdrError.ErrorType.TDR_NO_ERROR)
				return _error_type;

			return _error_type;
		}
		/// <summary>
		/// Builds stCSResCreateRole alone; the request-side stCSReqCreateRole is neither created
		/// nor cleared here.
		/// </summary>
		private static TdrError.ErrorType construct_stCSResCreateRole(CSMsgBody obj)
		{
			TdrError.ErrorType _error_type = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSResCreateRole == null)
				obj.stCSResCreateRole = new CSResCreateRole();
			_error_type = obj.stCSResCreateRole.construct();
			if (_error_type != TdrError.ErrorType.TDR_NO_ERROR)
				return _error_type;

			return _error_type;
		}
		/// <summary>
		/// Traced on a fresh body: stCSReqRoleLogin is null, so a CSReqRoleLogin is created and
		/// assigned, then its construct runs and its code is returned. A repeat call goes straight
		/// to construct on that same object.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqRoleLogin(CSMsgBody obj)
		{
			TdrError.ErrorType _error_type = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSReqRoleLogin == null)
				obj.stCSReqRoleLogin = new CSReqRoleLogin();
			_error_type = obj.stCSReqRoleLogin.construct();
			if (_error_type != TdrError.ErrorType.TDR_NO_ERROR)
				return _error_type;

			return _error_type;
		}
		private static TdrError.ErrorType construct_stCSResRoleLogin(CSMsgBody obj)
		{
			TdrError.ErrorType _error_type = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSResRoleLogin == null)
				obj.stCSResRoleLogin = new CSResRoleLogin();
			_error_type = obj.stCSResRoleLogin.construct();
			if (_error_type != TdrError.ErrorType.TDR_NO_ERROR)
				return _error_type;

			return _error_type;
		}
		/// <summary>
		/// The logout members are handled independently. Constructing stCSReqRoleLogout does not
		/// touch stCSResRoleLogout or either login member.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqRoleLogout(CSMsgBody obj)
		{
			TdrError.ErrorType _error_type = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSReqRoleLogout == null)
				obj.stCSReqRoleLogout = new CSReqRoleLogout();
			_error_type = obj.stCSReqRoleLogout.construct();
			if (_error_type != TdrError.ErrorType.TDR_NO_ERROR)
				return _error_type;

			return _error_type;
		}
		private static TdrError.ErrorType construct_stCSResRoleLogout(CSMsgBody obj)
		{
			TdrError.ErrorType _error_type = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSResRoleLogout == null)
				obj.stCSResRoleLogout = new CSResRoleLogout();
			_error_type = obj.stCSResRoleLogout.construct();
			if (_error_type != TdrError.ErrorType.TDR_NO_ERROR)
				return _error_type;

			return _error_type;
		}
		/// <summary>
		/// Works like the other request helpers: it allocates stCSReqDeleteRole at most once per
		/// body and forwards the member's construct result unchanged.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqDeleteRole(CSMsgBody obj)
		{
			TdrError.ErrorType _error_type = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSReqDeleteRole == null)
				obj.stCSReqDeleteRole = new CSReqDeleteRole();
			_error_type = obj.stCSReqDeleteRole.construct();
			if (_error_type != TdrError.ErrorType.TDR_NO_ERROR)
				return _error_type;

			return _error_type;
		}
		/// <summary>
		/// A non-null stCSResDeleteRole is reused as is, so any state it already holds is handled
		/// only by its own construct.
		/// </summary>
		private static TdrError.ErrorType construct_stCSResDeleteRole(CSMsgBody obj)
		{
			TdrError.ErrorType _error_type = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSResDeleteRole == null)
				obj.stCSResDeleteRole = new CSResDeleteRole();
			_error_type = obj.stCSResDeleteRole.construct();
			if (_error_type != TdrError.ErrorType.TDR_NO_ERROR)
				return _error_type;

			return _error_type;
		}
		/// <summary>
		/// Notify members go through the same path as request and response members; the helper does
		/// not treat message direction differently.
		/// </summary>
		private static TdrError.ErrorType construct_stCSNotifyPrepareChangeZone(CSMsgBody obj)
		{
			TdrError.ErrorType _error_type = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSNotifyPrepareChangeZone == null)
				obj.stCSNotifyPrepareChangeZone = new CSNotifyPrepareChangeZone();
			_error_type = obj.stCSNotifyPrepareChangeZone.construct();
			if (_error_type != TdrError.ErrorType.TDR_NO_ERROR)
				return _error_type;

			return _error_type;
		}
		/// <summary>
		/// Only stCSNotifyPrepareChangeZoneRes is touched; stCSNotifyPrepareChangeZone, built by
		/// the previous helper, remains whatever it was.
		/// </summary>
		private static TdrError.ErrorType construct_stCSNotifyPrepareChangeZoneRes(CSMsgBody obj)
		{
			TdrError.ErrorType _error_type = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSNotifyPrepareChangeZoneRes == null)
				obj.stCSNotifyPrepareChangeZoneRes = new CSNotifyPrepareChangeZoneRes();
			_error_type = obj.stCSNotifyPrepareChangeZoneRes.construct();
			if (_error_type != TdrError.ErrorType.TDR_NO_ERROR)
				return _error_type;

			return _error_type;
		}
		/// <summary>
		/// Any error code from CSNotifyChangeZoneResult.construct reaches construct(long)
		/// unchanged; this helper adds no checks of its own.
		/// </summary>
		private static TdrError.ErrorType construct_stCSNotifyChangeZoneResult(CSMsgBody obj)
		{
			TdrError.ErrorType _error_type = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSNotifyChangeZoneResult == null)
				obj.stCSNotifyChangeZoneResult = new CSNotifyChangeZoneResult();
			_error_type = obj.stCSNotifyChangeZoneResult.construct();
			if (_error_type != TdrError.ErrorType.TDR_NO_ERROR)
				return _error_type;

			return _error_type;
		}
		private static TdrError.ErrorType construct_stCSReqChgRoleName(CSMsgBody obj)
		{
			TdrError.ErrorType _error_type = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSReqChgRoleName == null)
				obj.stCSReqChgRoleName = new CSReqChgRoleName();
			_error_type = obj.stCSReqChgRoleName.construct();
			if (_error_type != TdrError.ErrorType.TDR_NO_ERROR)
				return _error_type;

			return _error_type;
		}
		private static TdrError.ErrorType construct_stCSResChgRoleName(CSMsgBody obj)
		{
			TdrError.ErrorType _error_type = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSResChgRoleName == null)
				obj.stCSResChgRoleName = new CSResChgRoleName();
			_error_type = obj.stCSResChgRoleName.construct();
			if (_error_type != TdrError.ErrorType.TDR_NO_ERROR)
				return _error_type;

			return _error_type;
		}
		/// <summary>
		/// stCSNotifyActorProp is created on first use and re-constructed in place on later calls
		/// with the same body.
		/// </summary>
		private static TdrError.ErrorType construct_stCSNotifyActorProp(CSMsgBody obj)
		{
			TdrError.ErrorType _error_type = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSNotifyActorProp == null)
				obj.stCSNotifyActorProp = new CSNotifyActorProp();
			_error_type = obj.stCSNotifyActorProp.construct();
			if (_error_type != TdrError.ErrorType.TDR_NO_ERROR)
				return _error_type;

			return _error_type;
		}
		private static TdrError.ErrorType construct_stCSNotifyHeroDie(CSMsgBody obj)
		{
			TdrError.ErrorType _error_type = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSNotifyHeroDie == null)
				obj.stCSNotifyHeroDie = new CSNotifyHeroDie();
			_error_type = obj.stCSNotifyHeroDie.construct();
			if (_error_type != TdrError.ErrorType.TDR_NO_ERROR)
				return _error_type;

			return _error_type;
		}
		/// <summary>
		/// The three revive members (request, response and notify) are three separate fields. Each
		/// has its own helper, and constructing one leaves the others alone.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqHeroRevive(CSMsgBody obj)
		{
			TdrError.ErrorType _error_type = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSReqHeroRevive == null)
				obj.stCSReqHeroRevive = new CSReqHeroRevive();
			_error_type = obj.stCSReqHeroRevive.construct();
			if (_error_type != TdrError.ErrorType.TDR_NO_ERROR)
				return _error_type;

			return _error_type;
		}
		private static TdrError.ErrorType construct_stCSResHeroRevive(CSMsgBody obj)
		{
			TdrError.ErrorType _error_type = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSResHeroRevive == null)
				obj.stCSResHeroRevive = new CSResHeroRevive();
			_error_type = obj.stCSResHeroRevive.construct();
			if (_error_type != TdrError.ErrorType.TDR_NO_ERROR)
				return _error_type;

			return _error_type;
		}
		/// <summary>
		/// Same lazy create-then-construct steps, applied to stCSNotifyHeroRevive.
		/// </summary>
		private static TdrError.ErrorType construct_stCSNotifyHeroRevive(CSMsgBody obj)
		{
			TdrError.ErrorType _error_type = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSNotifyHeroRevive == null)
				obj.stCSNotifyHeroRevive = new CSNotifyHeroRevive();
			_error_type = obj.stCSNotifyHeroRevive.construct();
			if (_error_type != TdrError.ErrorType.TDR_NO_ERROR)
				return _error_type;

			return _error_type;
		}
		private static TdrError.ErrorType construct_stCSReqHeroCancelTransform(CSMsgBody obj)
		{
			TdrError.ErrorType _error_type = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSReqHeroCancelTransform == null)
				obj.stCSReqHeroCancelTransform = new CSReqHeroCancelTransform();
			_error_type = obj.stCSReqHeroCancelTransform.construct();
			if (_error_type != TdrError.ErrorType.TDR_NO_ERROR)
				return _error_type;

			return _error_type;
		}
		/// <summary>
		/// Here the field is named CSShowReviveInfo, the same as its type. obj.CSShowReviveInfo
		/// refers to the field, while the new expression names the type.
		/// </summary>
		private static TdrError.ErrorType construct_CSShowReviveInfo(CSMsgBody obj)
		{
			TdrError.ErrorType _error_type = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.CSShowReviveInfo == null)
				obj.CSShowReviveInfo = new CSShowReviveInfo();
			_error_type = obj.CSShowReviveInfo.construct();
			if (_error_type != TdrError.ErrorType.TDR_NO_ERROR)
				return _error_type;

			return _error_type;
		}
		/// <summary>
		/// Builds stCSReqDirectLogin; its response counterpart lives in stCSRspDirectLogin and is
		/// handled by the next helper.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqDirectLogin(CSMsgBody obj)
		{
			TdrError.ErrorType _error_type = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSReqDirectLogin == null)
				obj.stCSReqDirectLogin = new CSReqDirectLogin();
			_error_type = obj.stCSReqDirectLogin.construct();
			if (_error_type != TdrError.ErrorType.TDR_NO_ERROR)
				return _error_type;

			return _error_type;
		}
		/// <summary>
		/// The type and field use Rsp where most other response members use Res, but the steps are
		/// identical.
		/// </summary>
		private static TdrError.ErrorType construct_stCSRspDirectLogin(CSMsgBody obj)
		{
			TdrError.ErrorType _error_type = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSRspDirectLogin == null)
				obj.stCSRspDirectLogin = new CSRspDirectLogin();
			_error_type = obj.stCSRspDirectLogin.construct();
			if (_error_type != TdrError.ErrorType.TDR_NO_ERROR)
				return _error_type;

			return _error_type;
		}
		/// <summary>
		/// stCSReqGetRandomName is allocated at most once per body; repeat calls only re-run
		/// construct on the same object.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqGetRandomName(CSMsgBody obj)
		{
			TdrError.ErrorType _error_type = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSReqGetRandomName == null)
				obj.stCSReqGetRandomName = new CSReqGetRandomName();
			_error_type = obj.stCSReqGetRandomName.construct();
			if (_error_type != TdrError.ErrorType.TDR_NO_ERROR)
				return _error_type;

			return _error_type;
		}
		private static TdrError.ErrorType construct_stCSResGetRandomName(CSMsgBody obj)
		{
			TdrError.ErrorType _error_type = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSResGetRandomName == null)
				obj.stCSResGetRandomName = new CSResGetRandomName();
			_error_type = obj.stCSResGetRandomName.construct();
			if (_error_type != TdrError.ErrorType.TDR_NO_ERROR)
				return _error_type;

			return _error_type;
		}
		/// <summary>
		/// The single notify member stCSNotifyFunctionCtrlInfo is ensured and constructed, and its
		/// error code is returned.
		/// </summary>
		private static TdrError.ErrorType construct_stCSNotifyFunctionCtrlInfo(CSMsgBody obj)
		{
			TdrError.ErrorType _error_type = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSNotifyFunctionCtrlInfo == null)
				obj.stCSNotifyFunctionCtrlInfo = new CSNotifyFunctionCtrlInfo();
			_error_type = obj.stCSNotifyFunctionCtrlInfo.construct();
			if (_error_type != TdrError.ErrorType.TDR_NO_ERROR)
				return _error_type;

			return _error_type;
		}
		/// <summary>
		/// Each member in the change-map group (request, notify, finish request and finish
		/// response) has its own field and helper, and each one touches only that field.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqChangeMap(CSMsgBody obj)
		{
			TdrError.ErrorType _error_type = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSReqChangeMap == null)
				obj.stCSReqChangeMap = new CSReqChangeMap();
			_error_type = obj.stCSReqChangeMap.construct();
			if (_error_type != TdrError.ErrorType.TDR_NO_ERROR)
				return _error_type;

			return _error_type;
		}
		private static TdrError.ErrorType construct_stCSNotifyChangeMap(CSMsgBody obj)
		{
			TdrError.ErrorType _error_type = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSNotifyChangeMap == null)
				obj.stCSNotifyChangeMap = new CSNotifyChangeMap();
			_error_type = obj.stCSNotifyChangeMap.construct();
			if (_error_type != TdrError.ErrorType.TDR_NO_ERROR)
				return _error_type;

			return _error_type;
		}
		private static TdrError.ErrorType construct_stCSReqFinChangeMap(CSMsgBody obj)
		{
			TdrError.ErrorType _error_type = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSReqFinChangeMap == null)
				obj.stCSReqFinChangeMap = new CSReqFinChangeMap();
			_error_type = obj.stCSReqFinChangeMap.construct();
			if (_error_type != TdrError.ErrorType.TDR_NO_ERROR)
				return _error_type;

			return _error_type;
		}
		/// <summary>
		/// Constructing stCSResFinChangeMap does not depend on stCSReqFinChangeMap having been
		/// built first; no ordering among helpers is enforced.
		/// </summary>
		private static TdrError.ErrorType construct_stCSResFinChangeMap(CSMsgBody obj)
		{
			TdrError.ErrorType _error_type = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSResFinChangeMap == null)
				obj.stCSResFinChangeMap = new CSResFinChangeMap();
			_error_type = obj.stCSResFinChangeMap.construct();
			if (_error_type != TdrError.ErrorType.TDR_NO_ERROR)
				return _error_type;

			return _error_type;
		}
		/// <summary>
		/// Map enter notices for heroes, assists, dump men and NPCs each get their own field. This
		/// one touches only stCSNotifyHeroEnterMap.
		/// </summary>
		private static TdrError.ErrorType construct_stCSNotifyHeroEnterMap(CSMsgBody obj)
		{
			TdrError.ErrorType _error_type = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSNotifyHeroEnterMap == null)
				obj.stCSNotifyHeroEnterMap = new CSNotifyHeroEnterMap();
			_error_type = obj.stCSNotifyHeroEnterMap.construct();
			if (_error_type != TdrError.ErrorType.TDR_NO_ERROR)
				return _error_type;

			return _error_type;
		}
		private static TdrError.ErrorType construct_stCSNotifyActorLeaveMap(CSMsgBody obj)
		{
			TdrError.ErrorType _error_type = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSNotifyActorLeaveMap == null)
				obj.stCSNotifyActorLeaveMap = new CSNotifyActorLeaveMap();
			_error_type = obj.stCSNotifyActorLeaveMap.construct();
			if (_error_type != TdrError.ErrorType.TDR_NO_ERROR)
				return _error_type;

			return _error_type;
		}
		private static TdrError.ErrorType construct_stCSReqMapIcon(CSMsgBody obj)
		{
			TdrError.ErrorType _error_type = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSReqMapIcon == null)
				obj.stCSReqMapIcon = new CSReqMapIcon();
			_error_type = obj.stCSReqMapIcon.construct();
			if (_error_type != TdrError.ErrorType.TDR_NO_ERROR)
				return _error_type;

			return _error_type;
		}
		private static TdrError.ErrorType construct_stCSNotifyMapIcon(CSMsgBody obj)
		{
			TdrError.ErrorType _error_type = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSNotifyMapIcon == null)
				obj.stCSNotifyMapIcon = new CSNotifyMapIcon();
			_error_type = obj.stCSNotifyMapIcon.construct();
			if (_error_type != TdrError.ErrorType.TDR_NO_ERROR)
				return _error_type;

			return _error_type;
		}
		private static TdrError.ErrorType construct_stCSNotifyAssistEnterMap(CSMsgBody obj)
		{
			TdrError.ErrorType _error_type = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSNotifyAssistEnterMap == null)
				obj.stCSNotifyAssistEnterMap = new CSNotifyAssistEnterMap();
			_error_type = obj.stCSNotifyAssistEnterMap.construct();
			if (_error_type != TdrError.ErrorType.TDR_NO_ERROR)
				return _error_type;

			return _error_type;
		}
		private static TdrError.ErrorType construct_stCSNotifyAssistLeaveMap(CSMsgBody obj)
		{
			TdrError.ErrorType _error_type = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSNotifyAssistLeaveMap == null)
				obj.stCSNotifyAssistLeaveMap = new CSNotifyAssistLeaveMap();
			_error_type = obj.stCSNotifyAssistLeaveMap.construct();
			if (_error_type != TdrError.ErrorType.TDR_NO_ERROR)
				return _error_type;

			return _error_type;
		}
		/// <summary>
		/// The request and response transfer members are separate; this call allocates only
		/// stCSReqTransfer when it is missing.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqTransfer(CSMsgBody obj)
		{
			TdrError.ErrorType _error_type = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSReqTransfer == null)
				obj.stCSReqTransfer = new CSReqTransfer();
			_error_type = obj.stCSReqTransfer.construct();
			if (_error_type != TdrError.ErrorType.TDR_NO_ERROR)
				return _error_type;

			return _error_type;
		}
		private static TdrError.ErrorType construct_stCSResTransfer(CSMsgBody obj)
		{
			TdrError.ErrorType _error_type = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSResTransfer == null)
				obj.stCSResTransfer = new CSResTransfer();
			_error_type = obj.stCSResTransfer.construct();
			if (_error_type != TdrError.ErrorType.TDR_NO_ERROR)
				return _error_type;

			return _error_type;
		}
		/// <summary>
		/// Same pattern for stCSReqDriverTrans; on an error from its construct, the allocated
		/// object stays on the body.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqDriverTrans(CSMsgBody obj)
		{
			TdrError.ErrorType _error_type = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSReqDriverTrans == null)
				obj.stCSReqDriverTrans = new CSReqDriverTrans();
			_error_type = obj.stCSReqDriverTrans.construct();
			if (_error_type != TdrError.ErrorType.TDR_NO_ERROR)
				return _error_type;

			return _error_type;
		}
		private static TdrError.ErrorType construct_stCSResDriverTrans(CSMsgBody obj)
		{
			TdrError.ErrorType _error_type = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSResDriverTrans == null)
				obj.stCSResDriverTrans = new CSResDriverTrans();
			_error_type = obj.stCSResDriverTrans.construct();
			if (_error_type != TdrError.ErrorType.TDR_NO_ERROR)
				return _error_type;

			return _error_type;
		}
		private static TdrError.ErrorType construct_stCSReqEnterPublicMap(CSMsgBody obj)
		{
			TdrError.ErrorType _error_type = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSReqEnterPublicMap == null)
				obj.stCSReqEnterPublicMap = new CSReqEnterPublicMap();
			_error_type = obj.stCSReqEnterPublicMap.construct();
			if (_error_type != TdrError.ErrorType.TDR_NO_ERROR)
				return _error_type;

			return _error_type;
		}
		/// <summary>
		/// stCSResChangeMap is placed apart from stCSReqChangeMap in this file, but its place has
		/// no effect on behaviour; it acts only on its own field.
		/// </summary>
		private static TdrError.ErrorType construct_stCSResChangeMap(CSMsgBody obj)
		{
			TdrError.ErrorType _error_type = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSResChangeMap == null)
				obj.stCSResChangeMap = new CSResChangeMap();
			_error_type = obj.stCSResChangeMap.construct();
			if (_error_type != TdrError.ErrorType.TDR_NO_ERROR)
				return _error_type;

			return _error_type;
		}
		/// <summary>
		/// Type and field names are used as they stand. The helper ensures stCSReqHuiCheng and
		/// returns its construct code.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqHuiCheng(CSMsgBody obj)
		{
			TdrError.ErrorType _error_type = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSReqHuiCheng == null)
				obj.stCSReqHuiCheng = new CSReqHuiCheng();
			_error_type = obj.stCSReqHuiCheng.construct();
			if (_error_type != TdrError.ErrorType.TDR_NO_ERROR)
				return _error_type;

			return _error_type;
		}
		private static TdrError.ErrorType construct_stCSNotifyDumpManEnterMap(CSMsgBody obj)
		{
			TdrError.ErrorType _error_type = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSNotifyDumpManEnterMap == null)
				obj.stCSNotifyDumpManEnterMap = new CSNotifyDumpManEnterMap();
			_error_type = obj.stCSNotifyDumpManEnterMap.construct();
			if (_error_type != TdrError.ErrorType.TDR_NO_ERROR)
				return _error_type;

			return _error_type;
		}
		private static TdrError.ErrorType construct_stCSNotifyDumpManLeaveMap(CSMsgBody obj)
		{
			TdrError.ErrorType _error_type = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSNotifyDumpManLeaveMap == null)
				obj.stCSNotifyDumpManLeaveMap = new CSNotifyDumpManLeaveMap();
			_error_type = obj.stCSNotifyDumpManLeaveMap.construct();
			if (_error_type != TdrError.ErrorType.TDR_NO_ERROR)
				return _error_type;

			return _error_type;
		}
		/// <summary>
		/// The move members for heroes, assists, dump men and NPCs are all independent fields. This
		/// helper creates only stCSReqHeroMove.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqHeroMove(CSMsgBody obj)
		{
			TdrError.ErrorType _error_type = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSReqHeroMove == null)
				obj.stCSReqHeroMove = new CSReqHeroMove();
			_error_type = obj.stCSReqHeroMove.construct();
			if (_error_type != TdrError.ErrorType.TDR_NO_ERROR)
				return _error_type;

			return _error_type;
		}
		private static TdrError.ErrorType construct_stCSNotifyHeroMove(CSMsgBody obj)
		{
			TdrError.ErrorType _error_type = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSNotifyHeroMove == null)
				obj.stCSNotifyHeroMove = new CSNotifyHeroMove();
			_error_type = obj.stCSNotifyHeroMove.construct();
			if (_error_type != TdrError.ErrorType.TDR_NO_ERROR)
				return _error_type;

			return _error_type;
		}
		/// <summary>
		/// stCSReqCmpTime and stCSResCmpTime are built by separate helpers, so building the request
		/// does not prepare the response object.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqCmpTime(CSMsgBody obj)
		{
			TdrError.ErrorType _error_type = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSReqCmpTime == null)
				obj.stCSReqCmpTime = new CSReqCmpTime();
			_error_type = obj.stCSReqCmpTime.construct();
			if (_error_type != TdrError.ErrorType.TDR_NO_ERROR)
				return _error_type;

			return _error_type;
		}
		private static TdrError.ErrorType construct_stCSResCmpTime(CSMsgBody obj)
		{
			TdrError.ErrorType _error_type = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSResCmpTime == null)
				obj.stCSResCmpTime = new CSResCmpTime();
			_error_type = obj.stCSResCmpTime.construct();
			if (_error_type != TdrError.ErrorType.TDR_NO_ERROR)
				return _error_type;

			return _error_type;
		}
		/// <summary>
		/// stCSResHeroMove sits after the time members in this file, yet like every helper it is
		/// independent of its neighbours.
		/// </summary>
		private static TdrError.ErrorType construct_stCSResHeroMove(CSMsgBody obj)
		{
			TdrError.ErrorType _error_type = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSResHeroMove == null)
				obj.stCSResHeroMove = new CSResHeroMove();
			_error_type = obj.stCSResHeroMove.construct();
			if (_error_type != TdrError.ErrorType.TDR_NO_ERROR)
				return _error_type;

			return _error_type;
		}
		private static TdrError.ErrorType construct_stCSReqAssistMove(CSMsgBody obj)
		{
			TdrError.ErrorType _error_type = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSReqAssistMove == null)
				obj.stCSReqAssistMove = new CSReqAssistMove();
			_error_type = obj.stCSReqAssistMove.construct();
			if (_error_type != TdrError.ErrorType.TDR_NO_ERROR)
				return _error_type;

			return _error_type;
		}
		private static TdrError.ErrorType construct_stCSResAssistMove(CSMsgBody obj)
		{
			TdrError.ErrorType _error_type = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSResAssistMove == null)
				obj.stCSResAssistMove = new CSResAssistMove();
			_error_type = obj.stCSResAssistMove.construct();
			if (_error_type != TdrError.ErrorType.TDR_NO_ERROR)
				return _error_type;

			return _error_type;
		}
		private static TdrError.ErrorType construct_stCSNotifyAssistMove(CSMsgBody obj)
		{
			TdrError.ErrorType _error_type = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSNotifyAssistMove == null)
				obj.stCSNotifyAssistMove = new CSNotifyAssistMove();
			_error_type = obj.stCSNotifyAssistMove.construct();
			if (_error_type != TdrError.ErrorType.TDR_NO_ERROR)
				return _error_type;

			return _error_type;
		}
		private static TdrError.ErrorType construct_stCSNotifyDumpManMove(CSMsgBody obj)
		{
			TdrError.ErrorType _error_type = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSNotifyDumpManMove == null)
				obj.stCSNotifyDumpManMove = new CSNotifyDumpManMove();
			_error_type = obj.stCSNotifyDumpManMove.construct();
			if (_error_type != TdrError.ErrorType.TDR_NO_ERROR)
				return _error_type;

			return _error_type;
		}
		private static TdrError.ErrorType construct_stCSReqNpcMove(CSMsgBody obj)
		{
			TdrError.ErrorType _error_type = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSReqNpcMove == null)
				obj.stCSReqNpcMove = new CSReqNpcMove();
			_error_type = obj.stCSReqNpcMove.construct();
			if (_error_type != TdrError.ErrorType.TDR_NO_ERROR)
				return _error_type;

			return _error_type;
		}
		private static TdrError.ErrorType construct_stCSResNpcMove(CSMsgBody obj)
		{
			TdrError.ErrorType _error_type = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSResNpcMove == null)
				obj.stCSResNpcMove = new CSResNpcMove();
			_error_type = obj.stCSResNpcMove.construct();
			if (_error_type != TdrError.ErrorType.TDR_NO_ERROR)
				return _error_type;

			return _error_type;
		}
		/// <summary>
		/// Builds stCSReqChangeNpcPos, which is a separate field from the NPC move request and
		/// response members.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqChangeNpcPos(CSMsgBody obj)
		{
			TdrError.ErrorType _error_type = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSReqChangeNpcPos == null)
				obj.stCSReqChangeNpcPos = new CSReqChangeNpcPos();
			_error_type = obj.stCSReqChangeNpcPos.construct();
			if (_error_type != TdrError.ErrorType.TDR_NO_ERROR)
				return _error_type;

			return _error_type;
		}
		private static TdrError.ErrorType construct_stCSNotifyNpcEnterMap(CSMsgBody obj)
		{
			TdrError.ErrorType _error_type = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSNotifyNpcEnterMap == null)
				obj.stCSNotifyNpcEnterMap = new CSNotifyNpcEnterMap();
			_error_type = obj.stCSNotifyNpcEnterMap.construct();
			if (_error_type != TdrError.ErrorType.TDR_NO_ERROR)
				return _error_type;

			return _error_type;
		}
		private static TdrError.ErrorType construct_stCSNotifyNpcLeaveMap(CSMsgBody obj)
		{
			TdrError.ErrorType _error_type = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSNotifyNpcLeaveMap == null)
				obj.stCSNotifyNpcLeaveMap = new CSNotifyNpcLeaveMap();
			_error_type = obj.stCSNotifyNpcLeaveMap.construct();
			if (_error_type != TdrError.ErrorType.TDR_NO_ERROR)
				return _error_type;

			return _error_type;
		}
		/// <summary>
		/// stCSNotifyNpcMovePara is reused when present, so a later call re-runs construct on it
		/// instead of replacing it.
		/// </summary>
		private static TdrError.ErrorType construct_stCSNotifyNpcMovePara(CSMsgBody obj)
		{
			TdrError.ErrorType _error_type = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSNotifyNpcMovePara == null)
				obj.stCSNotifyNpcMovePara = new CSNotifyNpcMovePara();
			_error_type = obj.stCSNotifyNpcMovePara.construct();
			if (_error_type != TdrError.ErrorType.TDR_NO_ERROR)
				return _error_type;

			return _error_type;
		}
		/// <summary>
		/// The dynamic block group has three fields (full info, add and delete), each built only by
		/// its own helper.
		/// </summary>
		private static TdrError.ErrorType construct_stCSNotifyDynBlockInfo(CSMsgBody obj)
		{
			TdrError.ErrorType _error_type = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSNotifyDynBlockInfo == null)
				obj.stCSNotifyDynBlockInfo = new CSNotifyDynBlockInfo();
			_error_type = obj.stCSNotifyDynBlockInfo.construct();
			if (_error_type != TdrError.ErrorType.TDR_NO_ERROR)
				return _error_type;

			return _error_type;
		}
		private static TdrError.ErrorType construct_stCSNotifyAddDynBlock(CSMsgBody obj)
		{
			TdrError.ErrorType _error_type = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSNotifyAddDynBlock == null)
				obj.stCSNotifyAddDynBlock = new CSNotifyAddDynBlock();
			_error_type = obj.stCSNotifyAddDynBlock.construct();
			if (_error_type != TdrError.ErrorType.TDR_NO_ERROR)
				return _error_type;

			return _error_type;
		}
		private static TdrError.ErrorType construct_stCSNotifyDelDynBlock(CSMsgBody obj)
		{
			TdrError.ErrorType _error_type = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSNotifyDelDynBlock == null)
				obj.stCSNotifyDelDynBlock = new CSNotifyDelDynBlock();
			_error_type = obj.stCSNotifyDelDynBlock.construct();
			if (_error_type != TdrError.ErrorType.TDR_NO_ERROR)
				return _error_type;

			return _error_type;
		}
		/// <summary>
		/// The dynamic trans group has the same layout as the block group: info, add and delete,
		/// three fields handled one per helper.
		/// </summary>
		private static TdrError.ErrorType construct_stCSNotifyDynTransInfo(CSMsgBody obj)
		{
			TdrError.ErrorType _error_type = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSNotifyDynTransInfo == null)
				obj.stCSNotifyDynTransInfo = new CSNotifyDynTransInfo();
			_error_type = obj.stCSNotifyDynTransInfo.construct();
			if (_error_type != TdrError.ErrorType.TDR_NO_ERROR)
				return _error_type;

			return _error_type;
		}
		private static TdrError.ErrorType construct_stCSNotifyAddDynTrans(CSMsgBody obj)
		{
			TdrError.ErrorType _error_type = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSNotifyAddDynTrans == null)
				obj.stCSNotifyAddDynTrans = new CSNotifyAddDynTrans();
			_error_type = obj.stCSNotifyAddDynTrans.construct();
			if (_error_type != TdrError.ErrorType.TDR_NO_ERROR)
				return _error_type;

			return _error_type;
		}
		private static TdrError.ErrorType construct_stCSNotifyDelDynTrans(CSMsgBody obj)
		{
			TdrError.ErrorType _error_type = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSNotifyDelDynTrans == null)
				obj.stCSNotifyDelDynTrans = new CSNotifyDelDynTrans();
			_error_type = obj.stCSNotifyDelDynTrans.construct();
			if (_error_type != TdrError.ErrorType.TDR_NO_ERROR)
				return _error_type;

			return _error_type;
		}
		/// <summary>
		/// Last helper in the group. It ensures stCSNotifySafeAreaInfo and returns its construct
		/// code; a failure still leaves the new object assigned.
		/// </summary>
		private static TdrError.ErrorType construct_stCSNotifySafeAreaInfo(CSMsgBody obj)
		{
			TdrError.ErrorType _error_type = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSNotifySafeAreaInfo == null)
				obj.stCSNotifySafeAreaInfo = new CSNotifySafeAreaInfo();
			_error_type = obj.stCSNotifySafeAreaInfo.construct();
			if (_error_type != TdrError.ErrorType.TDR_NO_ERROR)
				return _error_type;

			return _error_type;
		}
#endregion
	}
}
