/*
 * Reads the body of one message kind from a TdrReadBuf into the matching field of a CSMsgBody,
 * with one private static method per field, for the Battle3v3 and 3v3 messages and the JieYi
 * messages. Each method creates the field's object if it is still null and reuses it otherwise. It
 * then passes the buffer (by ref) and cutVer to that object's own load. The TdrError code from
 * that load is returned as is, with TDR_NO_ERROR meaning success. The methods share no state
 * beyond the CSMsgBody and buffer they are given, and the caller decides which one runs.
 */
namespace net
{
	using System.Net.Sockets;

	public partial class CSMsgBody 
	{

		/// <summary>
		/// Loads the CSGetBattle3v3TeamInfoReq part of obj. Like every load_ method below, it is
		/// static and writes only to the one field of the obj it is given, leaving the other
		/// message fields as they are.
		/// </summary>
		private static TdrError.ErrorType load_stCSGetBattle3v3TeamInfoReq(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			// Starts as TDR_NO_ERROR, but the nested load's result always overwrites it before any
			// return.
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			// A field that is still null, as on a freshly made body, gets a new instance; one left
			// from an earlier load is reused instead of replaced.
			if (obj.stCSGetBattle3v3TeamInfoReq == null)
			{
				obj.stCSGetBattle3v3TeamInfoReq = new CSGetBattle3v3TeamInfoReq();	
			}
			// srcBuf goes by ref, so whatever the nested load does to the buffer, such as moving
			// its read position, is seen by the caller; cutVer is passed on unchanged.
			iRet = obj.stCSGetBattle3v3TeamInfoReq.load(ref srcBuf, cutVer);
			// On a failure the code goes straight back to the caller; the field keeps whatever the
			// failed load left in it, since nothing here clears it.
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}

			// Reached only on success, so this returns TDR_NO_ERROR.
			return iRet;
		}

		/// <summary>
		/// Follows the same steps for stCSNotifyBattle3v3TeamInfo: make the field if null, then let
		/// CSNotifyBattle3v3TeamInfo read itself from srcBuf.
		/// </summary>
		private static TdrError.ErrorType load_stCSNotifyBattle3v3TeamInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (obj.stCSNotifyBattle3v3TeamInfo == null)
			{
				obj.stCSNotifyBattle3v3TeamInfo = new CSNotifyBattle3v3TeamInfo();	
			}
			iRet = obj.stCSNotifyBattle3v3TeamInfo.load(ref srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}

			return iRet;
		}

		/// <summary>
		/// Fills stCSJoinBattle3v3TeamReq; calling it twice on one obj reads the second body into
		/// the same CSJoinBattle3v3TeamReq object.
		/// </summary>
		private static TdrError.ErrorType load_stCSJoinBattle3v3TeamReq(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (obj.stCSJoinBattle3v3TeamReq == null)
			{
				obj.stCSJoinBattle3v3TeamReq = new CSJoinBattle3v3TeamReq();	
			}
			iRet = obj.stCSJoinBattle3v3TeamReq.load(ref srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}

			return iRet;
		}

		private static TdrError.ErrorType load_stCSNotifyJoinBattle3v3Team(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (obj.stCSNotifyJoinBattle3v3Team == null)
			{
				obj.stCSNotifyJoinBattle3v3Team = new CSNotifyJoinBattle3v3Team();	
			}
			// cutVer goes through untouched; how CSNotifyJoinBattle3v3Team uses it is up to its
			// own load.
			iRet = obj.stCSNotifyJoinBattle3v3Team.load(ref srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}

			return iRet;
		}

		/// <summary>
		/// Loads stCSNotifyUpdateBattle3v3TeamMemberInfo; the return value is exactly the nested
		/// load's code, so a caller can test it against TDR_NO_ERROR.
		/// </summary>
		private static TdrError.ErrorType load_stCSNotifyUpdateBattle3v3TeamMemberInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (obj.stCSNotifyUpdateBattle3v3TeamMemberInfo == null)
			{
				obj.stCSNotifyUpdateBattle3v3TeamMemberInfo = new CSNotifyUpdateBattle3v3TeamMemberInfo();	
			}
			iRet = obj.stCSNotifyUpdateBattle3v3TeamMemberInfo.load(ref srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}

			return iRet;
		}

		private static TdrError.ErrorType load_stCSLeaveBattle3v3TeamReq(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			// Only a null field is replaced, so a CSLeaveBattle3v3TeamReq placed on obj beforehand
			// is the one that gets filled.
			if (obj.stCSLeaveBattle3v3TeamReq == null)
			{
				obj.stCSLeaveBattle3v3TeamReq = new CSLeaveBattle3v3TeamReq();	
			}
			iRet = obj.stCSLeaveBattle3v3TeamReq.load(ref srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}

			return iRet;
		}

		/// <summary>
		/// Reads stCSKickBattle3v3TeamMemberReq; obj must not be null, since its field is read
		/// before anything else and a null obj would throw NullReferenceException.
		/// </summary>
		private static TdrError.ErrorType load_stCSKickBattle3v3TeamMemberReq(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (obj.stCSKickBattle3v3TeamMemberReq == null)
			{
				obj.stCSKickBattle3v3TeamMemberReq = new CSKickBattle3v3TeamMemberReq();	
			}
			iRet = obj.stCSKickBattle3v3TeamMemberReq.load(ref srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}

			return iRet;
		}

		private static TdrError.ErrorType load_stCSDismissBattle3v3TeamReq(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (obj.stCSDismissBattle3v3TeamReq == null)
			{
				obj.stCSDismissBattle3v3TeamReq = new CSDismissBattle3v3TeamReq();	
			}
			// Whatever CSDismissBattle3v3TeamReq.load consumes from srcBuf stays consumed, because
			// the buffer is shared by ref with the caller.
			iRet = obj.stCSDismissBattle3v3TeamReq.load(ref srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}

			return iRet;
		}

		private static TdrError.ErrorType load_stCSNotifyLeaveBattle3v3Team(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (obj.stCSNotifyLeaveBattle3v3Team == null)
			{
				obj.stCSNotifyLeaveBattle3v3Team = new CSNotifyLeaveBattle3v3Team();	
			}
			iRet = obj.stCSNotifyLeaveBattle3v3Team.load(ref srcBuf, cutVer);
			// A failing load returns here; the field is not set back to null, so it stays non-null
			// after the error.
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}

			return iRet;
		}

		/// <summary>
		/// Fills stCSRecuritPlayerJoinBattle3v3TeamReq from srcBuf; no checks on the buffer happen
		/// here, and all reading and error reporting is left to the nested load.
		/// </summary>
		private static TdrError.ErrorType load_stCSRecuritPlayerJoinBattle3v3TeamReq(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (obj.stCSRecuritPlayerJoinBattle3v3TeamReq == null)
			{
				obj.stCSRecuritPlayerJoinBattle3v3TeamReq = new CSRecuritPlayerJoinBattle3v3TeamReq();	
			}
			iRet = obj.stCSRecuritPlayerJoinBattle3v3TeamReq.load(ref srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}

			return iRet;
		}

		private static TdrError.ErrorType load_stCSUpdateBattle3v3TeamBriefBattleInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			// stCSUpdateBattle3v3TeamBriefBattleInfo is created at most once per obj; later loads
			// fill the same instance.
			if (obj.stCSUpdateBattle3v3TeamBriefBattleInfo == null)
			{
				obj.stCSUpdateBattle3v3TeamBriefBattleInfo = new CSUpdateBattle3v3TeamBriefBattleInfo();	
			}
			iRet = obj.stCSUpdateBattle3v3TeamBriefBattleInfo.load(ref srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}

			return iRet;
		}

		/// <summary>
		/// Fills stCSLookOtherBattle3v3TeamReq and leaves stCSLookOtherBattle3v3TeamRes, loaded by
		/// the next method, alone.
		/// </summary>
		private static TdrError.ErrorType load_stCSLookOtherBattle3v3TeamReq(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (obj.stCSLookOtherBattle3v3TeamReq == null)
			{
				obj.stCSLookOtherBattle3v3TeamReq = new CSLookOtherBattle3v3TeamReq();	
			}
			iRet = obj.stCSLookOtherBattle3v3TeamReq.load(ref srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}

			return iRet;
		}

		/// <summary>
		/// Uses a separate field and a separate type from the Req loader above, so loading one
		/// never disturbs the other.
		/// </summary>
		private static TdrError.ErrorType load_stCSLookOtherBattle3v3TeamRes(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (obj.stCSLookOtherBattle3v3TeamRes == null)
			{
				obj.stCSLookOtherBattle3v3TeamRes = new CSLookOtherBattle3v3TeamRes();	
			}
			iRet = obj.stCSLookOtherBattle3v3TeamRes.load(ref srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}

			return iRet;
		}

		private static TdrError.ErrorType load_stCSReqApply3v3Battle(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (obj.stCSReqApply3v3Battle == null)
			{
				obj.stCSReqApply3v3Battle = new CSReqApply3v3Battle();	
			}
			// The instance in stCSReqApply3v3Battle is the object that decodes itself; this method
			// only supplies the buffer and cutVer.
			iRet = obj.stCSReqApply3v3Battle.load(ref srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}

			return iRet;
		}

		/// <summary>
		/// Loads stCSReqEnter3v3Battle; because iRet is assigned from load before the check, no
		/// path returns the initial TDR_NO_ERROR without the load having run.
		/// </summary>
		private static TdrError.ErrorType load_stCSReqEnter3v3Battle(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (obj.stCSReqEnter3v3Battle == null)
			{
				obj.stCSReqEnter3v3Battle = new CSReqEnter3v3Battle();	
			}
			iRet = obj.stCSReqEnter3v3Battle.load(ref srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}

			return iRet;
		}

		private static TdrError.ErrorType load_stCSResEnter3v3Battle(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			// The null check and creation keep CSResEnter3v3Battle.load from being called on a
			// null reference.
			if (obj.stCSResEnter3v3Battle == null)
			{
				obj.stCSResEnter3v3Battle = new CSResEnter3v3Battle();	
			}
			iRet = obj.stCSResEnter3v3Battle.load(ref srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}

			return iRet;
		}

		/// <summary>
		/// Fills stCSReq3v3BattleStatus; any error CSReq3v3BattleStatus.load reports is passed back
		/// unchanged, with nothing logged here.
		/// </summary>
		private static TdrError.ErrorType load_stCSReq3v3BattleStatus(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (obj.stCSReq3v3BattleStatus == null)
			{
				obj.stCSReq3v3BattleStatus = new CSReq3v3BattleStatus();	
			}
			iRet = obj.stCSReq3v3BattleStatus.load(ref srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}

			return iRet;
		}

		private static TdrError.ErrorType load_stCSNotify3v3BattleStatus(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (obj.stCSNotify3v3BattleStatus == null)
			{
				obj.stCSNotify3v3BattleStatus = new CSNotify3v3BattleStatus();	
			}
			// Example: with a null field, a new CSNotify3v3BattleStatus is created first; if its
			// load returns TDR_NO_ERROR, so does this method.
			iRet = obj.stCSNotify3v3BattleStatus.load(ref srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}

			return iRet;
		}

		/// <summary>
		/// Loads stCSReq3v3HistoryData into obj; only the error code is returned, and the decoded
		/// data is read back from the field.
		/// </summary>
		private static TdrError.ErrorType load_stCSReq3v3HistoryData(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (obj.stCSReq3v3HistoryData == null)
			{
				obj.stCSReq3v3HistoryData = new CSReq3v3HistoryData();	
			}
			iRet = obj.stCSReq3v3HistoryData.load(ref srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}

			return iRet;
		}

		private static TdrError.ErrorType load_stCSRes3v3HistoryData(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			// A reused CSRes3v3HistoryData keeps its identity, so references to it taken before
			// this call see the newly loaded data.
			if (obj.stCSRes3v3HistoryData == null)
			{
				obj.stCSRes3v3HistoryData = new CSRes3v3HistoryData();	
			}
			iRet = obj.stCSRes3v3HistoryData.load(ref srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}

			return iRet;
		}

		/// <summary>
		/// Fills stCSNotifyBattle3v3Start; as a private static helper, it is reachable only from
		/// inside CSMsgBody.
		/// </summary>
		private static TdrError.ErrorType load_stCSNotifyBattle3v3Start(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (obj.stCSNotifyBattle3v3Start == null)
			{
				obj.stCSNotifyBattle3v3Start = new CSNotifyBattle3v3Start();	
			}
			iRet = obj.stCSNotifyBattle3v3Start.load(ref srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}

			return iRet;
		}

		private static TdrError.ErrorType load_stCSNotifyBattle3v3TeamScore(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (obj.stCSNotifyBattle3v3TeamScore == null)
			{
				obj.stCSNotifyBattle3v3TeamScore = new CSNotifyBattle3v3TeamScore();	
			}
			// srcBuf is passed on by ref again, so the caller sees the buffer as
			// CSNotifyBattle3v3TeamScore.load leaves it.
			iRet = obj.stCSNotifyBattle3v3TeamScore.load(ref srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}

			return iRet;
		}

		/// <summary>
		/// Loads stCSNotifyBattle3v3SelfScore; it differs from the TeamScore loader only in the
		/// field and type it works on.
		/// </summary>
		private static TdrError.ErrorType load_stCSNotifyBattle3v3SelfScore(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (obj.stCSNotifyBattle3v3SelfScore == null)
			{
				obj.stCSNotifyBattle3v3SelfScore = new CSNotifyBattle3v3SelfScore();	
			}
			iRet = obj.stCSNotifyBattle3v3SelfScore.load(ref srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}

			return iRet;
		}

		private static TdrError.ErrorType load_stCSNotifyBattle3v3End(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (obj.stCSNotifyBattle3v3End == null)
			{
				obj.stCSNotifyBattle3v3End = new CSNotifyBattle3v3End();	
			}
			iRet = obj.stCSNotifyBattle3v3End.load(ref srcBuf, cutVer);
			// Any code other than TDR_NO_ERROR from CSNotifyBattle3v3End.load stops here and goes
			// to the caller as is.
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}

			return iRet;
		}

		/// <summary>
		/// Fills stCSNotifyBattle3v3AgainstInfo; only the parameterless constructor is used, so a
		/// new object starts from whatever CSNotifyBattle3v3AgainstInfo sets there.
		/// </summary>
		private static TdrError.ErrorType load_stCSNotifyBattle3v3AgainstInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (obj.stCSNotifyBattle3v3AgainstInfo == null)
			{
				obj.stCSNotifyBattle3v3AgainstInfo = new CSNotifyBattle3v3AgainstInfo();	
			}
			iRet = obj.stCSNotifyBattle3v3AgainstInfo.load(ref srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}

			return iRet;
		}

		private static TdrError.ErrorType load_stCSNotifyBattle3v3CountDown(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (obj.stCSNotifyBattle3v3CountDown == null)
			{
				obj.stCSNotifyBattle3v3CountDown = new CSNotifyBattle3v3CountDown();	
			}
			// cutVer reaches CSNotifyBattle3v3CountDown.load as given; this method neither checks
			// nor changes it.
			iRet = obj.stCSNotifyBattle3v3CountDown.load(ref srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}

			return iRet;
		}

		/// <summary>
		/// Loads stCSNotify3v3TeamMemberBriefInfo; the field is set before load runs, so it is
		/// non-null on return whatever the result.
		/// </summary>
		private static TdrError.ErrorType load_stCSNotify3v3TeamMemberBriefInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (obj.stCSNotify3v3TeamMemberBriefInfo == null)
			{
				obj.stCSNotify3v3TeamMemberBriefInfo = new CSNotify3v3TeamMemberBriefInfo();	
			}
			iRet = obj.stCSNotify3v3TeamMemberBriefInfo.load(ref srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}

			return iRet;
		}

		private static TdrError.ErrorType load_stCSReqEnterKuaFu3v3Battle(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (obj.stCSReqEnterKuaFu3v3Battle == null)
			{
				obj.stCSReqEnterKuaFu3v3Battle = new CSReqEnterKuaFu3v3Battle();	
			}
			// Reads stCSReqEnterKuaFu3v3Battle in the same way as stCSReqEnter3v3Battle, but into
			// its own field and type.
			iRet = obj.stCSReqEnterKuaFu3v3Battle.load(ref srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}

			return iRet;
		}

		/// <summary>
		/// First of the JieYi loaders; from here down, the methods follow the very same steps for
		/// each JieYi field.
		/// </summary>
		private static TdrError.ErrorType load_stCSReqJieYiInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (obj.stCSReqJieYiInfo == null)
			{
				obj.stCSReqJieYiInfo = new CSReqJieYiInfo();	
			}
			iRet = obj.stCSReqJieYiInfo.load(ref srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}

			return iRet;
		}

		private static TdrError.ErrorType load_stCSResJieYiInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (obj.stCSResJieYiInfo == null)
			{
				obj.stCSResJieYiInfo = new CSResJieYiInfo();	
			}
			// Whether CSResJieYiInfo.load succeeds or not, the object stays in stCSResJieYiInfo,
			// so callers should look at the returned code before using it.
			iRet = obj.stCSResJieYiInfo.load(ref srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}

			return iRet;
		}

		/// <summary>
		/// Loads stCSReqAcceptJieYiTask; obj is both input and output, with its field changed in
		/// place rather than returned.
		/// </summary>
		private static TdrError.ErrorType load_stCSReqAcceptJieYiTask(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (obj.stCSReqAcceptJieYiTask == null)
			{
				obj.stCSReqAcceptJieYiTask = new CSReqAcceptJieYiTask();	
			}
			iRet = obj.stCSReqAcceptJieYiTask.load(ref srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}

			return iRet;
		}

		private static TdrError.ErrorType load_stCSReqCommitJieYiTask(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			// Because creation is lazy, stCSReqCommitJieYiTask is only allocated for a body that
			// actually reaches this loader.
			if (obj.stCSReqCommitJieYiTask == null)
			{
				obj.stCSReqCommitJieYiTask = new CSReqCommitJieYiTask();	
			}
			iRet = obj.stCSReqCommitJieYiTask.load(ref srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}

			return iRet;
		}

		/// <summary>
		/// Fills stCSReqAddJieYiMember; nothing is read from srcBuf directly here, so the byte
		/// layout is defined by CSReqAddJieYiMember.load alone.
		/// </summary>
		private static TdrError.ErrorType load_stCSReqAddJieYiMember(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (obj.stCSReqAddJieYiMember == null)
			{
				obj.stCSReqAddJieYiMember = new CSReqAddJieYiMember();	
			}
			iRet = obj.stCSReqAddJieYiMember.load(ref srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}

			return iRet;
		}

		private static TdrError.ErrorType load_stCSReqCheckCommitJieYi(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (obj.stCSReqCheckCommitJieYi == null)
			{
				obj.stCSReqCheckCommitJieYi = new CSReqCheckCommitJieYi();	
			}
			// Example: on a second call with the field already set, the null check is skipped and
			// CSReqCheckCommitJieYi.load runs on the existing object.
			iRet = obj.stCSReqCheckCommitJieYi.load(ref srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}

			return iRet;
		}

		/// <summary>
		/// Loads stCSResCheckCommitJieYi; on both success and failure, the return value equals the
		/// nested load's code.
		/// </summary>
		private static TdrError.ErrorType load_stCSResCheckCommitJieYi(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (obj.stCSResCheckCommitJieYi == null)
			{
				obj.stCSResCheckCommitJieYi = new CSResCheckCommitJieYi();	
			}
			iRet = obj.stCSResCheckCommitJieYi.load(ref srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}

			return iRet;
		}

		private static TdrError.ErrorType load_stCSResCommitJieYiTaskSucc(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (obj.stCSResCommitJieYiTaskSucc == null)
			{
				obj.stCSResCommitJieYiTaskSucc = new CSResCommitJieYiTaskSucc();	
			}
			// For stCSResCommitJieYiTaskSucc, the result code is the only signal of success; the
			// method has no other output besides the field.
			iRet = obj.stCSResCommitJieYiTaskSucc.load(ref srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}

			return iRet;
		}

		/// <summary>
		/// Fills stCSResAddJieYiMember, a different field from the one the stCSReqAddJieYiMember
		/// loader fills; the two never share an object.
		/// </summary>
		private static TdrError.ErrorType load_stCSResAddJieYiMember(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (obj.stCSResAddJieYiMember == null)
			{
				obj.stCSResAddJieYiMember = new CSResAddJieYiMember();	
			}
			iRet = obj.stCSResAddJieYiMember.load(ref srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}

			return iRet;
		}

		private static TdrError.ErrorType load_stCSReqChgJieYiNickName(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			// A new CSReqChgJieYiNickName is made only when the field is null; otherwise the
			// existing one is refilled.
			if (obj.stCSReqChgJieYiNickName == null)
			{
				obj.stCSReqChgJieYiNickName = new CSReqChgJieYiNickName();	
			}
			iRet = obj.stCSReqChgJieYiNickName.load(ref srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}

			return iRet;
		}

		/// <summary>
		/// Loads stCSResChgJieYiNickName; any size or content limit on what is read lives in
		/// CSResChgJieYiNickName.load, not here.
		/// </summary>
		private static TdrError.ErrorType load_stCSResChgJieYiNickName(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (obj.stCSResChgJieYiNickName == null)
			{
				obj.stCSResChgJieYiNickName = new CSResChgJieYiNickName();	
			}
			iRet = obj.stCSResChgJieYiNickName.load(ref srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}

			return iRet;
		}

		private static TdrError.ErrorType load_stCSReqSetJieYiAnnouncement(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (obj.stCSReqSetJieYiAnnouncement == null)
			{
				obj.stCSReqSetJieYiAnnouncement = new CSReqSetJieYiAnnouncement();	
			}
			// CSReqSetJieYiAnnouncement.load gets the caller's buffer by ref, so reading continues
			// from wherever the caller left it.
			iRet = obj.stCSReqSetJieYiAnnouncement.load(ref srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}

			return iRet;
		}

		/// <summary>
		/// Fills stCSResSetJieYiAnnouncement; like the others, it has no try/catch, so an exception
		/// from the nested load propagates to the caller.
		/// </summary>
		private static TdrError.ErrorType load_stCSResSetJieYiAnnouncement(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (obj.stCSResSetJieYiAnnouncement == null)
			{
				obj.stCSResSetJieYiAnnouncement = new CSResSetJieYiAnnouncement();	
			}
			iRet = obj.stCSResSetJieYiAnnouncement.load(ref srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}

			return iRet;
		}

		private static TdrError.ErrorType load_stCSReqDelJieYiMember(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (obj.stCSReqDelJieYiMember == null)
			{
				obj.stCSReqDelJieYiMember = new CSReqDelJieYiMember();	
			}
			// Example: a failing CSReqDelJieYiMember.load returns its error code at the check
			// below, and the method ends there.
			iRet = obj.stCSReqDelJieYiMember.load(ref srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}

			return iRet;
		}

		/// <summary>
		/// Loads stCSResDelJieYiMember; the method holds no state of its own, and all it touches is
		/// obj's field and srcBuf.
		/// </summary>
		private static TdrError.ErrorType load_stCSResDelJieYiMember(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (obj.stCSResDelJieYiMember == null)
			{
				obj.stCSResDelJieYiMember = new CSResDelJieYiMember();	
			}
			iRet = obj.stCSResDelJieYiMember.load(ref srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}

			return iRet;
		}

		private static TdrError.ErrorType load_stCSReqAppointJieYiPos(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			// stCSReqAppointJieYiPos holds its own CSReqAppointJieYiPos object, and the null check
			// keeps it to one per obj.
			if (obj.stCSReqAppointJieYiPos == null)
			{
				obj.stCSReqAppointJieYiPos = new CSReqAppointJieYiPos();	
			}
			iRet = obj.stCSReqAppointJieYiPos.load(ref srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}

			return iRet;
		}

		/// <summary>
		/// Fills stCSResAppointJieYiPos; the order is fixed, making the field if needed before
		/// loading, since load is called on the field.
		/// </summary>
		private static TdrError.ErrorType load_stCSResAppointJieYiPos(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (obj.stCSResAppointJieYiPos == null)
			{
				obj.stCSResAppointJieYiPos = new CSResAppointJieYiPos();	
			}
			iRet = obj.stCSResAppointJieYiPos.load(ref srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}

			return iRet;
		}

		private static TdrError.ErrorType load_stCSReqDeposeJieYiPos(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (obj.stCSReqDeposeJieYiPos == null)
			{
				obj.stCSReqDeposeJieYiPos = new CSReqDeposeJieYiPos();	
			}
			// cutVer and srcBuf are the only inputs CSReqDeposeJieYiPos.load receives; obj itself
			// is not passed down.
			iRet = obj.stCSReqDeposeJieYiPos.load(ref srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}

			return iRet;
		}

		/// <summary>
		/// Loads stCSResDeposeJieYiPos; after it returns, the caller's srcBuf reflects what
		/// CSResDeposeJieYiPos.load read.
		/// </summary>
		private static TdrError.ErrorType load_stCSResDeposeJieYiPos(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (obj.stCSResDeposeJieYiPos == null)
			{
				obj.stCSResDeposeJieYiPos = new CSResDeposeJieYiPos();	
			}
			iRet = obj.stCSResDeposeJieYiPos.load(ref srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}

			return iRet;
		}

		private static TdrError.ErrorType load_stCSReqTransJieYiMaster(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			// stCSReqTransJieYiMaster is assigned before load, so even an early failure leaves a
			// non-null object in place.
			if (obj.stCSReqTransJieYiMaster == null)
			{
				obj.stCSReqTransJieYiMaster = new CSReqTransJieYiMaster();	
			}
			iRet = obj.stCSReqTransJieYiMaster.load(ref srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}

			return iRet;
		}

		/// <summary>
		/// Fills stCSResTransJieYiMaster and returns TDR_NO_ERROR only when
		/// CSResTransJieYiMaster.load does.
		/// </summary>
		private static TdrError.ErrorType load_stCSResTransJieYiMaster(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (obj.stCSResTransJieYiMaster == null)
			{
				obj.stCSResTransJieYiMaster = new CSResTransJieYiMaster();	
			}
			iRet = obj.stCSResTransJieYiMaster.load(ref srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}

			return iRet;
		}

		private static TdrError.ErrorType load_stCSReqCheckAddJieYiMember(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (obj.stCSReqCheckAddJieYiMember == null)
			{
				obj.stCSReqCheckAddJieYiMember = new CSReqCheckAddJieYiMember();	
			}
			// CSReqCheckAddJieYiMember decodes itself from srcBuf; this method adds only the
			// creation step and the hand-back of the code.
			iRet = obj.stCSReqCheckAddJieYiMember.load(ref srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}

			return iRet;
		}

		/// <summary>
		/// Loads stCSResCheckAddJieYiMember; it pairs with the loader above by name only, as
		/// neither method calls the other.
		/// </summary>
		private static TdrError.ErrorType load_stCSResCheckAddJieYiMember(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (obj.stCSResCheckAddJieYiMember == null)
			{
				obj.stCSResCheckAddJieYiMember = new CSResCheckAddJieYiMember();	
			}
			iRet = obj.stCSResCheckAddJieYiMember.load(ref srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}

			return iRet;
		}

		private static TdrError.ErrorType load_stCSNotifyAcceptJieYiTask(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			// A CSNotifyAcceptJieYiTask made here starts in its default state before load fills
			// it.
			if (obj.stCSNotifyAcceptJieYiTask == null)
			{
				obj.stCSNotifyAcceptJieYiTask = new CSNotifyAcceptJieYiTask();	
			}
			iRet = obj.stCSNotifyAcceptJieYiTask.load(ref srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}

			return iRet;
		}

		/// <summary>
		/// Fills stCSNotifyJieYiHelp; like all loaders here, it takes obj as a parameter, so it
		/// runs without a CSMsgBody instance of its own.
		/// </summary>
		private static TdrError.ErrorType load_stCSNotifyJieYiHelp(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (obj.stCSNotifyJieYiHelp == null)
			{
				obj.stCSNotifyJieYiHelp = new CSNotifyJieYiHelp();	
			}
			iRet = obj.stCSNotifyJieYiHelp.load(ref srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}

			return iRet;
		}

		private static TdrError.ErrorType load_stCSReqGetJieYiActInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (obj.stCSReqGetJieYiActInfo == null)
			{
				obj.stCSReqGetJieYiActInfo = new CSReqGetJieYiActInfo();	
			}
			// The caller's buffer and cutVer go straight to CSReqGetJieYiActInfo.load, and its
			// code becomes this method's result.
			iRet = obj.stCSReqGetJieYiActInfo.load(ref srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}

			return iRet;
		}

		/// <summary>
		/// Last loader: stCSResGetJieYiActInfo is made if null and then loaded, and the code from
		/// CSResGetJieYiActInfo.load goes back unchanged.
		/// </summary>
		private static TdrError.ErrorType load_stCSResGetJieYiActInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (obj.stCSResGetJieYiActInfo == null)
			{
				obj.stCSResGetJieYiActInfo = new CSResGetJieYiActInfo();	
			}
			iRet = obj.stCSResGetJieYiActInfo.load(ref srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}

			return iRet;
		}
	}
}
