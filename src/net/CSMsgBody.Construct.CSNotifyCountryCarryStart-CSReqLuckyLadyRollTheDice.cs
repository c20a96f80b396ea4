/*
 * Lazily creates and initializes members of a CSMsgBody, one private static method per member,
 * from stCSNotifyCountryCarryStart through stCSReqLuckyLadyRollTheDice. Each method takes the
 * CSMsgBody whose field it fills and allocates that member with its parameterless constructor only
 * when the field is null. It then calls the member's construct() and hands back the
 * TdrError.ErrorType it returns. The methods share no state beyond the object passed in, and each
 * touches just its own field, so they can be called in any order and one call leaves every other
 * member as it was. Being private, they can only be called from code inside CSMsgBody.
 */
namespace net
{
	public partial class CSMsgBody{
	/// <summary>
	/// Result is the value of construct() on obj.stCSNotifyCountryCarryStart once the field is
	/// known to hold an instance. obj must be non-null: the first field read would otherwise throw
	/// NullReferenceException before any error code could be returned.
	/// </summary>
	private static TdrError.ErrorType construct_stCSNotifyCountryCarryStart(CSMsgBody obj){

		// The TDR_NO_ERROR starting value is always overwritten by the construct() result before
		// it is read, so it never reaches the caller on its own.
		TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
		// The null check has to come before the construct() call, because calling construct()
		// through a null field would throw instead of returning an error code.
		if(obj.stCSNotifyCountryCarryStart == null){
			// Allocation happens only on first use. A member that is already present stays the
			// same object, so references to it held elsewhere still point at the instance that
			// gets constructed.
			obj.stCSNotifyCountryCarryStart = new CSNotifyCountryCarryStart();
		}
		// Whatever the member's construct() returns becomes this method's result; no later step
		// changes _error.
		_error = obj.stCSNotifyCountryCarryStart.construct();
		// The early return here and the final return give back the same _error value, so success
		// and failure leave by different paths but both carry the construct() result unchanged.
		if (_error != TdrError.ErrorType.TDR_NO_ERROR)	
		{
			return _error;
		}

		// Reached only when construct() returned TDR_NO_ERROR, so on this path the method returns
		// TDR_NO_ERROR.
		return _error;
	}
	/// <summary>
	/// Follows the same steps as the method above, but for stCSNotifyCountryCarryStop. Because it
	/// reads and writes only that field, calling it after the start variant leaves
	/// stCSNotifyCountryCarryStart untouched.
	/// </summary>
	private static TdrError.ErrorType construct_stCSNotifyCountryCarryStop(CSMsgBody obj){

		TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
		// Testing for null instead of assigning a new object every time means an instance the
		// caller already stored in stCSNotifyCountryCarryStop is kept and passed to construct().
		if(obj.stCSNotifyCountryCarryStop == null){
			obj.stCSNotifyCountryCarryStop = new CSNotifyCountryCarryStop();
		}
		_error = obj.stCSNotifyCountryCarryStop.construct();
		if (_error != TdrError.ErrorType.TDR_NO_ERROR)	
		{
			return _error;
		}

		return _error;
	}
	/// <summary>
	/// Request and response members, such as stCSReqGetCountryCarryInfo here and
	/// stCSResGetCountryCarryInfo next, are separate fields with separate methods. Preparing one
	/// neither allocates nor constructs the other.
	/// </summary>
	private static TdrError.ErrorType construct_stCSReqGetCountryCarryInfo(CSMsgBody obj){

		TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
		if(obj.stCSReqGetCountryCarryInfo == null){
			obj.stCSReqGetCountryCarryInfo = new CSReqGetCountryCarryInfo();
		}
		// construct() runs on every call, not only right after allocation, so invoking this method
		// twice on the same obj runs the member's construct() twice.
		_error = obj.stCSReqGetCountryCarryInfo.construct();
		if (_error != TdrError.ErrorType.TDR_NO_ERROR)	
		{
			return _error;
		}

		return _error;
	}
	/// <summary>
	/// Trace: with obj.stCSResGetCountryCarryInfo null, the check below is true, so a
	/// CSResGetCountryCarryInfo is created and stored. If construct() on it returns some code X,
	/// this method returns X, whether or not X is TDR_NO_ERROR.
	/// </summary>
	private static TdrError.ErrorType construct_stCSResGetCountryCarryInfo(CSMsgBody obj){

		TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
		if(obj.stCSResGetCountryCarryInfo == null){
			obj.stCSResGetCountryCarryInfo = new CSResGetCountryCarryInfo();
		}
		_error = obj.stCSResGetCountryCarryInfo.construct();
		if (_error != TdrError.ErrorType.TDR_NO_ERROR)	
		{
			return _error;
		}

		return _error;
	}
	/// <summary>
	/// On a second call with the same obj, the field is already non-null, so no new
	/// CSReqApplySilverCar is made and only construct() is repeated on the existing one.
	/// </summary>
	private static TdrError.ErrorType construct_stCSReqApplySilverCar(CSMsgBody obj){

		TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
		if(obj.stCSReqApplySilverCar == null){
			obj.stCSReqApplySilverCar = new CSReqApplySilverCar();
		}
		_error = obj.stCSReqApplySilverCar.construct();
		if (_error != TdrError.ErrorType.TDR_NO_ERROR)	
		{
			return _error;
		}

		return _error;
	}
	/// <summary>
	/// The response member stCSResApplySilverCar gets its own method; constructing the request
	/// above does not prepare it.
	/// </summary>
	private static TdrError.ErrorType construct_stCSResApplySilverCar(CSMsgBody obj){

		TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
		if(obj.stCSResApplySilverCar == null){
			obj.stCSResApplySilverCar = new CSResApplySilverCar();
		}
		_error = obj.stCSResApplySilverCar.construct();
		if (_error != TdrError.ErrorType.TDR_NO_ERROR)	
		{
			return _error;
		}

		return _error;
	}
	/// <summary>
	/// The field is assigned before construct() is called. If construct() then fails,
	/// stCSReqChangeSilverCar keeps the new instance rather than going back to null.
	/// </summary>
	private static TdrError.ErrorType construct_stCSReqChangeSilverCar(CSMsgBody obj){

		TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
		if(obj.stCSReqChangeSilverCar == null){
			obj.stCSReqChangeSilverCar = new CSReqChangeSilverCar();
		}
		_error = obj.stCSReqChangeSilverCar.construct();
		// Nothing done earlier in the method is undone on failure; the error code alone tells the
		// caller that this member's construct() did not succeed.
		if (_error != TdrError.ErrorType.TDR_NO_ERROR)	
		{
			return _error;
		}

		return _error;
	}
	private static TdrError.ErrorType construct_stCSResChangeSilverCar(CSMsgBody obj){

		TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
		if(obj.stCSResChangeSilverCar == null){
			obj.stCSResChangeSilverCar = new CSResChangeSilverCar();
		}
		_error = obj.stCSResChangeSilverCar.construct();
		if (_error != TdrError.ErrorType.TDR_NO_ERROR)	
		{
			return _error;
		}

		return _error;
	}
	/// <summary>
	/// Apart from obj, the method reads nothing, so its outcome depends only on whether
	/// stCSReqTransToSilverCarOrgin is null and on what that member's construct() returns.
	/// </summary>
	private static TdrError.ErrorType construct_stCSReqTransToSilverCarOrgin(CSMsgBody obj){

		TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
		if(obj.stCSReqTransToSilverCarOrgin == null){
			obj.stCSReqTransToSilverCarOrgin = new CSReqTransToSilverCarOrgin();
		}
		_error = obj.stCSReqTransToSilverCarOrgin.construct();
		if (_error != TdrError.ErrorType.TDR_NO_ERROR)	
		{
			return _error;
		}

		return _error;
	}
	/// <summary>
	/// The field name stCSResTransToSilverCarOrgin appears three times here: in the null check, the
	/// assignment and the construct() call. A rename has to change all three.
	/// </summary>
	private static TdrError.ErrorType construct_stCSResTransToSilverCarOrgin(CSMsgBody obj){

		TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
		if(obj.stCSResTransToSilverCarOrgin == null){
			obj.stCSResTransToSilverCarOrgin = new CSResTransToSilverCarOrgin();
		}
		_error = obj.stCSResTransToSilverCarOrgin.construct();
		if (_error != TdrError.ErrorType.TDR_NO_ERROR)	
		{
			return _error;
		}

		return _error;
	}
	/// <summary>
	/// Like its neighbours, this method creates at most one object per call, and only when
	/// stCSNotifyCountryCarryNextBeginTime is null.
	/// </summary>
	private static TdrError.ErrorType construct_stCSNotifyCountryCarryNextBeginTime(CSMsgBody obj){

		TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
		if(obj.stCSNotifyCountryCarryNextBeginTime == null){
			obj.stCSNotifyCountryCarryNextBeginTime = new CSNotifyCountryCarryNextBeginTime();
		}
		_error = obj.stCSNotifyCountryCarryNextBeginTime.construct();
		if (_error != TdrError.ErrorType.TDR_NO_ERROR)	
		{
			return _error;
		}

		return _error;
	}
	/// <summary>
	/// obj is passed by reference as a class instance, so the allocation below is visible to the
	/// caller's CSMsgBody after the method returns.
	/// </summary>
	private static TdrError.ErrorType construct_stCSNotifyCanChangeSilverCar(CSMsgBody obj){

		TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
		if(obj.stCSNotifyCanChangeSilverCar == null){
			obj.stCSNotifyCanChangeSilverCar = new CSNotifyCanChangeSilverCar();
		}
		_error = obj.stCSNotifyCanChangeSilverCar.construct();
		if (_error != TdrError.ErrorType.TDR_NO_ERROR)	
		{
			return _error;
		}

		return _error;
	}
	/// <summary>
	/// The created type is named explicitly in the new expression. A field declared as a different
	/// type would need this line changed to keep the two in step.
	/// </summary>
	private static TdrError.ErrorType construct_stCSNotifySilverCarApplyNumToday(CSMsgBody obj){

		TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
		if(obj.stCSNotifySilverCarApplyNumToday == null){
			obj.stCSNotifySilverCarApplyNumToday = new CSNotifySilverCarApplyNumToday();
		}
		_error = obj.stCSNotifySilverCarApplyNumToday.construct();
		if (_error != TdrError.ErrorType.TDR_NO_ERROR)	
		{
			return _error;
		}

		return _error;
	}
	/// <summary>
	/// Success is reported only when construct() on stCSNotifySilverCarInfo returns TDR_NO_ERROR;
	/// every other code is returned to the caller as is.
	/// </summary>
	private static TdrError.ErrorType construct_stCSNotifySilverCarInfo(CSMsgBody obj){

		TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
		if(obj.stCSNotifySilverCarInfo == null){
			obj.stCSNotifySilverCarInfo = new CSNotifySilverCarInfo();
		}
		_error = obj.stCSNotifySilverCarInfo.construct();
		if (_error != TdrError.ErrorType.TDR_NO_ERROR)	
		{
			return _error;
		}

		return _error;
	}
	/// <summary>
	/// The insure request and response members (stCSReqInsureSilverCar and stCSResInsureSilverCar)
	/// are prepared by two independent methods, so each must be called for its own field.
	/// </summary>
	private static TdrError.ErrorType construct_stCSReqInsureSilverCar(CSMsgBody obj){

		TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
		if(obj.stCSReqInsureSilverCar == null){
			obj.stCSReqInsureSilverCar = new CSReqInsureSilverCar();
		}
		_error = obj.stCSReqInsureSilverCar.construct();
		if (_error != TdrError.ErrorType.TDR_NO_ERROR)	
		{
			return _error;
		}

		return _error;
	}
	/// <summary>
	/// As with every method in this file, calling it on a body whose response member was set
	/// earlier keeps that instance and only reruns its construct().
	/// </summary>
	private static TdrError.ErrorType construct_stCSResInsureSilverCar(CSMsgBody obj){

		TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
		if(obj.stCSResInsureSilverCar == null){
			obj.stCSResInsureSilverCar = new CSResInsureSilverCar();
		}
		_error = obj.stCSResInsureSilverCar.construct();
		if (_error != TdrError.ErrorType.TDR_NO_ERROR)	
		{
			return _error;
		}

		return _error;
	}
	/// <summary>
	/// Being static, the method holds no instance state of its own; all it changes is the one field
	/// of the obj it receives.
	/// </summary>
	private static TdrError.ErrorType construct_stCSReqSilverCarInfo(CSMsgBody obj){

		TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
		if(obj.stCSReqSilverCarInfo == null){
			obj.stCSReqSilverCarInfo = new CSReqSilverCarInfo();
		}
		_error = obj.stCSReqSilverCarInfo.construct();
		if (_error != TdrError.ErrorType.TDR_NO_ERROR)	
		{
			return _error;
		}

		return _error;
	}
	/// <summary>
	/// stCSNotifySilverCarReward stays non-null after this call however construct() turns out,
	/// because the assignment comes first.
	/// </summary>
	private static TdrError.ErrorType construct_stCSNotifySilverCarReward(CSMsgBody obj){

		TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
		if(obj.stCSNotifySilverCarReward == null){
			obj.stCSNotifySilverCarReward = new CSNotifySilverCarReward();
		}
		_error = obj.stCSNotifySilverCarReward.construct();
		if (_error != TdrError.ErrorType.TDR_NO_ERROR)	
		{
			return _error;
		}

		return _error;
	}
	/// <summary>
	/// The KingBiaoJuTime members form four separate fields: Get and Set, each as request and
	/// response. This method covers only stCSReqGetKingBiaoJuTime.
	/// </summary>
	private static TdrError.ErrorType construct_stCSReqGetKingBiaoJuTime(CSMsgBody obj){

		TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
		if(obj.stCSReqGetKingBiaoJuTime == null){
			obj.stCSReqGetKingBiaoJuTime = new CSReqGetKingBiaoJuTime();
		}
		_error = obj.stCSReqGetKingBiaoJuTime.construct();
		if (_error != TdrError.ErrorType.TDR_NO_ERROR)	
		{
			return _error;
		}

		return _error;
	}
	private static TdrError.ErrorType construct_stCSResGetKingBiaoJuTime(CSMsgBody obj){

		TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
		if(obj.stCSResGetKingBiaoJuTime == null){
			obj.stCSResGetKingBiaoJuTime = new CSResGetKingBiaoJuTime();
		}
		_error = obj.stCSResGetKingBiaoJuTime.construct();
		if (_error != TdrError.ErrorType.TDR_NO_ERROR)	
		{
			return _error;
		}

		return _error;
	}
	/// <summary>
	/// Same null-then-construct order as the Get variants. stCSReqSetKingBiaoJuTime is allocated
	/// only if nothing is stored there yet.
	/// </summary>
	private static TdrError.ErrorType construct_stCSReqSetKingBiaoJuTime(CSMsgBody obj){

		TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
		if(obj.stCSReqSetKingBiaoJuTime == null){
			obj.stCSReqSetKingBiaoJuTime = new CSReqSetKingBiaoJuTime();
		}
		_error = obj.stCSReqSetKingBiaoJuTime.construct();
		if (_error != TdrError.ErrorType.TDR_NO_ERROR)	
		{
			return _error;
		}

		return _error;
	}
	private static TdrError.ErrorType construct_stCSResSetKingBiaoJuTime(CSMsgBody obj){

		TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
		if(obj.stCSResSetKingBiaoJuTime == null){
			obj.stCSResSetKingBiaoJuTime = new CSResSetKingBiaoJuTime();
		}
		_error = obj.stCSResSetKingBiaoJuTime.construct();
		if (_error != TdrError.ErrorType.TDR_NO_ERROR)	
		{
			return _error;
		}

		return _error;
	}
	/// <summary>
	/// For stCSReqGetBiaoJuInfo the result is exactly what its construct() returns, passed through
	/// without mapping or logging.
	/// </summary>
	private static TdrError.ErrorType construct_stCSReqGetBiaoJuInfo(CSMsgBody obj){

		TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
		if(obj.stCSReqGetBiaoJuInfo == null){
			obj.stCSReqGetBiaoJuInfo = new CSReqGetBiaoJuInfo();
		}
		_error = obj.stCSReqGetBiaoJuInfo.construct();
		if (_error != TdrError.ErrorType.TDR_NO_ERROR)	
		{
			return _error;
		}

		return _error;
	}
	/// <summary>
	/// Calling this before or after the request method above gives the same result for
	/// stCSResGetBiaoJuInfo, since the two share no field.
	/// </summary>
	private static TdrError.ErrorType construct_stCSResGetBiaoJuInfo(CSMsgBody obj){

		TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
		if(obj.stCSResGetBiaoJuInfo == null){
			obj.stCSResGetBiaoJuInfo = new CSResGetBiaoJuInfo();
		}
		_error = obj.stCSResGetBiaoJuInfo.construct();
		if (_error != TdrError.ErrorType.TDR_NO_ERROR)	
		{
			return _error;
		}

		return _error;
	}
	/// <summary>
	/// stCSReqOpenFamilyBiaoJu is created through its parameterless constructor, so any setup
	/// beyond that constructor depends on the construct() call that follows.
	/// </summary>
	private static TdrError.ErrorType construct_stCSReqOpenFamilyBiaoJu(CSMsgBody obj){

		TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
		if(obj.stCSReqOpenFamilyBiaoJu == null){
			obj.stCSReqOpenFamilyBiaoJu = new CSReqOpenFamilyBiaoJu();
		}
		_error = obj.stCSReqOpenFamilyBiaoJu.construct();
		if (_error != TdrError.ErrorType.TDR_NO_ERROR)	
		{
			return _error;
		}

		return _error;
	}
	private static TdrError.ErrorType construct_stCSResOpenFamilyBiaoJu(CSMsgBody obj){

		TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
		if(obj.stCSResOpenFamilyBiaoJu == null){
			obj.stCSResOpenFamilyBiaoJu = new CSResOpenFamilyBiaoJu();
		}
		_error = obj.stCSResOpenFamilyBiaoJu.construct();
		if (_error != TdrError.ErrorType.TDR_NO_ERROR)	
		{
			return _error;
		}

		return _error;
	}
	/// <summary>
	/// The first call on a fresh body allocates stCSNotifyBiaoshiInfo; later calls keep that object
	/// and only repeat construct().
	/// </summary>
	private static TdrError.ErrorType construct_stCSNotifyBiaoshiInfo(CSMsgBody obj){

		TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
		if(obj.stCSNotifyBiaoshiInfo == null){
			obj.stCSNotifyBiaoshiInfo = new CSNotifyBiaoshiInfo();
		}
		_error = obj.stCSNotifyBiaoshiInfo.construct();
		if (_error != TdrError.ErrorType.TDR_NO_ERROR)	
		{
			return _error;
		}

		return _error;
	}
	/// <summary>
	/// This request member and the response handled next each hold their own object; constructing
	/// stCSReqUseBiaoshiSkill leaves stCSResUseBiaoshiSkill as it was, null or not.
	/// </summary>
	private static TdrError.ErrorType construct_stCSReqUseBiaoshiSkill(CSMsgBody obj){

		TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
		if(obj.stCSReqUseBiaoshiSkill == null){
			obj.stCSReqUseBiaoshiSkill = new CSReqUseBiaoshiSkill();
		}
		_error = obj.stCSReqUseBiaoshiSkill.construct();
		if (_error != TdrError.ErrorType.TDR_NO_ERROR)	
		{
			return _error;
		}

		return _error;
	}
	private static TdrError.ErrorType construct_stCSResUseBiaoshiSkill(CSMsgBody obj){

		TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
		if(obj.stCSResUseBiaoshiSkill == null){
			obj.stCSResUseBiaoshiSkill = new CSResUseBiaoshiSkill();
		}
		_error = obj.stCSResUseBiaoshiSkill.construct();
		if (_error != TdrError.ErrorType.TDR_NO_ERROR)	
		{
			return _error;
		}

		return _error;
	}
	/// <summary>
	/// If construct() throws rather than returning a code, the exception propagates out of this
	/// method with the field already assigned.
	/// </summary>
	private static TdrError.ErrorType construct_stCSNotifyNowCarryBiaoJuOpen(CSMsgBody obj){

		TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
		if(obj.stCSNotifyNowCarryBiaoJuOpen == null){
			obj.stCSNotifyNowCarryBiaoJuOpen = new CSNotifyNowCarryBiaoJuOpen();
		}
		_error = obj.stCSNotifyNowCarryBiaoJuOpen.construct();
		if (_error != TdrError.ErrorType.TDR_NO_ERROR)	
		{
			return _error;
		}

		return _error;
	}
	/// <summary>
	/// Only stCSNotifyBiaoshiSilverCarHurted is read or written here; no other member is checked,
	/// even for null.
	/// </summary>
	private static TdrError.ErrorType construct_stCSNotifyBiaoshiSilverCarHurted(CSMsgBody obj){

		TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
		if(obj.stCSNotifyBiaoshiSilverCarHurted == null){
			obj.stCSNotifyBiaoshiSilverCarHurted = new CSNotifyBiaoshiSilverCarHurted();
		}
		_error = obj.stCSNotifyBiaoshiSilverCarHurted.construct();
		if (_error != TdrError.ErrorType.TDR_NO_ERROR)	
		{
			return _error;
		}

		return _error;
	}
	/// <summary>
	/// The GuaJiMultiExpTime request and response members follow the same pattern as the others and
	/// are prepared separately.
	/// </summary>
	private static TdrError.ErrorType construct_stCSReqGetGuaJiMultiExpTime(CSMsgBody obj){

		TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
		if(obj.stCSReqGetGuaJiMultiExpTime == null){
			obj.stCSReqGetGuaJiMultiExpTime = new CSReqGetGuaJiMultiExpTime();
		}
		_error = obj.stCSReqGetGuaJiMultiExpTime.construct();
		if (_error != TdrError.ErrorType.TDR_NO_ERROR)	
		{
			return _error;
		}

		return _error;
	}
	private static TdrError.ErrorType construct_stCSResGetGuaJiMultiExpTime(CSMsgBody obj){

		TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
		if(obj.stCSResGetGuaJiMultiExpTime == null){
			obj.stCSResGetGuaJiMultiExpTime = new CSResGetGuaJiMultiExpTime();
		}
		_error = obj.stCSResGetGuaJiMultiExpTime.construct();
		if (_error != TdrError.ErrorType.TDR_NO_ERROR)	
		{
			return _error;
		}

		return _error;
	}
	/// <summary>
	/// Here the field stNotifyMultiExpRemainTime has no CS prefix while the type created is
	/// CSNotifyMultiExpRemainTime; the steps are the same regardless of that naming.
	/// </summary>
	private static TdrError.ErrorType construct_stNotifyMultiExpRemainTime(CSMsgBody obj){

		TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
		if(obj.stNotifyMultiExpRemainTime == null){
			obj.stNotifyMultiExpRemainTime = new CSNotifyMultiExpRemainTime();
		}
		_error = obj.stNotifyMultiExpRemainTime.construct();
		if (_error != TdrError.ErrorType.TDR_NO_ERROR)	
		{
			return _error;
		}

		return _error;
	}
	/// <summary>
	/// From here on several fields drop the CS prefix that their types keep, for example
	/// stReqEnterGuaJiMap holding a CSReqEnterGuaJiMap. Use each name exactly as written.
	/// </summary>
	private static TdrError.ErrorType construct_stReqEnterGuaJiMap(CSMsgBody obj){

		TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
		if(obj.stReqEnterGuaJiMap == null){
			obj.stReqEnterGuaJiMap = new CSReqEnterGuaJiMap();
		}
		_error = obj.stReqEnterGuaJiMap.construct();
		if (_error != TdrError.ErrorType.TDR_NO_ERROR)	
		{
			return _error;
		}

		return _error;
	}
	/// <summary>
	/// stReqLeaveGuaJiMap follows the same rule: allocate when null, then return its construct()
	/// result.
	/// </summary>
	private static TdrError.ErrorType construct_stReqLeaveGuaJiMap(CSMsgBody obj){

		TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
		if(obj.stReqLeaveGuaJiMap == null){
			obj.stReqLeaveGuaJiMap = new CSReqLeaveGuaJiMap();
		}
		_error = obj.stReqLeaveGuaJiMap.construct();
		if (_error != TdrError.ErrorType.TDR_NO_ERROR)	
		{
			return _error;
		}

		return _error;
	}
	/// <summary>
	/// The response field stResLeaveGuaJiMap has its own method; preparing the leave request above
	/// does not touch it.
	/// </summary>
	private static TdrError.ErrorType construct_stResLeaveGuaJiMap(CSMsgBody obj){

		TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
		if(obj.stResLeaveGuaJiMap == null){
			obj.stResLeaveGuaJiMap = new CSResLeaveGuaJiMap();
		}
		_error = obj.stResLeaveGuaJiMap.construct();
		if (_error != TdrError.ErrorType.TDR_NO_ERROR)	
		{
			return _error;
		}

		return _error;
	}
	/// <summary>
	/// For stReqGetDuoShuCountryInfo a second call skips the allocation, since the field is already
	/// set by the first.
	/// </summary>
	private static TdrError.ErrorType construct_stReqGetDuoShuCountryInfo(CSMsgBody obj){

		TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
		if(obj.stReqGetDuoShuCountryInfo == null){
			obj.stReqGetDuoShuCountryInfo = new CSReqGetDuoShuCountryInfo();
		}
		_error = obj.stReqGetDuoShuCountryInfo.construct();
		if (_error != TdrError.ErrorType.TDR_NO_ERROR)	
		{
			return _error;
		}

		return _error;
	}
	/// <summary>
	/// A failed construct() on stResGetDuoShuCountryInfo still leaves the instance stored in obj.
	/// </summary>
	private static TdrError.ErrorType construct_stResGetDuoShuCountryInfo(CSMsgBody obj){

		TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
		if(obj.stResGetDuoShuCountryInfo == null){
			obj.stResGetDuoShuCountryInfo = new CSResGetDuoShuCountryInfo();
		}
		_error = obj.stResGetDuoShuCountryInfo.construct();
		if (_error != TdrError.ErrorType.TDR_NO_ERROR)	
		{
			return _error;
		}

		return _error;
	}
	/// <summary>
	/// stReqGetSpaInfo and stReqLeaveSpa are separate fields, each filled only by its own method.
	/// </summary>
	private static TdrError.ErrorType construct_stReqGetSpaInfo(CSMsgBody obj){

		TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
		if(obj.stReqGetSpaInfo == null){
			obj.stReqGetSpaInfo = new CSReqGetSpaInfo();
		}
		_error = obj.stReqGetSpaInfo.construct();
		if (_error != TdrError.ErrorType.TDR_NO_ERROR)	
		{
			return _error;
		}

		return _error;
	}
	private static TdrError.ErrorType construct_stReqLeaveSpa(CSMsgBody obj){

		TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
		if(obj.stReqLeaveSpa == null){
			obj.stReqLeaveSpa = new CSReqLeaveSpa();
		}
		_error = obj.stReqLeaveSpa.construct();
		if (_error != TdrError.ErrorType.TDR_NO_ERROR)	
		{
			return _error;
		}

		return _error;
	}
	/// <summary>
	/// The field and type here are spelled with Actitivy, while the response in the next method
	/// uses Activity. These are two distinct names and must be used as they stand.
	/// </summary>
	private static TdrError.ErrorType construct_stCSReqGetActitivyPointInfo(CSMsgBody obj){

		TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
		if(obj.stCSReqGetActitivyPointInfo == null){
			obj.stCSReqGetActitivyPointInfo = new CSReqGetActitivyPointInfo();
		}
		_error = obj.stCSReqGetActitivyPointInfo.construct();
		if (_error != TdrError.ErrorType.TDR_NO_ERROR)	
		{
			return _error;
		}

		return _error;
	}
	/// <summary>
	/// The response field stCSResGetActivityPointInfo uses the Activity spelling, unlike the
	/// request field above.
	/// </summary>
	private static TdrError.ErrorType construct_stCSResGetActivityPointInfo(CSMsgBody obj){

		TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
		if(obj.stCSResGetActivityPointInfo == null){
			obj.stCSResGetActivityPointInfo = new CSResGetActivityPointInfo();
		}
		_error = obj.stCSResGetActivityPointInfo.construct();
		if (_error != TdrError.ErrorType.TDR_NO_ERROR)	
		{
			return _error;
		}

		return _error;
	}
	/// <summary>
	/// The ActivityPointGift request and response are prepared independently; each returns only its
	/// own member's construct() result.
	/// </summary>
	private static TdrError.ErrorType construct_stCSReqGetActivityPointGift(CSMsgBody obj){

		TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
		if(obj.stCSReqGetActivityPointGift == null){
			obj.stCSReqGetActivityPointGift = new CSReqGetActivityPointGift();
		}
		_error = obj.stCSReqGetActivityPointGift.construct();
		if (_error != TdrError.ErrorType.TDR_NO_ERROR)	
		{
			return _error;
		}

		return _error;
	}
	private static TdrError.ErrorType construct_stCSResGetActivityPointGift(CSMsgBody obj){

		TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
		if(obj.stCSResGetActivityPointGift == null){
			obj.stCSResGetActivityPointGift = new CSResGetActivityPointGift();
		}
		_error = obj.stCSResGetActivityPointGift.construct();
		if (_error != TdrError.ErrorType.TDR_NO_ERROR)	
		{
			return _error;
		}

		return _error;
	}
	/// <summary>
	/// stCSNotifyDuoShuData and stCSNotifyDuoShuOver are separate notify members, and neither
	/// method checks or creates the other.
	/// </summary>
	private static TdrError.ErrorType construct_stCSNotifyDuoShuData(CSMsgBody obj){

		TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
		if(obj.stCSNotifyDuoShuData == null){
			obj.stCSNotifyDuoShuData = new CSNotifyDuoShuData();
		}
		_error = obj.stCSNotifyDuoShuData.construct();
		if (_error != TdrError.ErrorType.TDR_NO_ERROR)	
		{
			return _error;
		}

		return _error;
	}
	private static TdrError.ErrorType construct_stCSNotifyDuoShuOver(CSMsgBody obj){

		TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
		if(obj.stCSNotifyDuoShuOver == null){
			obj.stCSNotifyDuoShuOver = new CSNotifyDuoShuOver();
		}
		_error = obj.stCSNotifyDuoShuOver.construct();
		if (_error != TdrError.ErrorType.TDR_NO_ERROR)	
		{
			return _error;
		}

		return _error;
	}
	/// <summary>
	/// stCSReqGetAllActkillInfo gets the same lazy allocation; the returned code comes only from
	/// its construct().
	/// </summary>
	private static TdrError.ErrorType construct_stCSReqGetAllActkillInfo(CSMsgBody obj){

		TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
		if(obj.stCSReqGetAllActkillInfo == null){
			obj.stCSReqGetAllActkillInfo = new CSReqGetAllActkillInfo();
		}
		_error = obj.stCSReqGetAllActkillInfo.construct();
		if (_error != TdrError.ErrorType.TDR_NO_ERROR)	
		{
			return _error;
		}

		return _error;
	}
	private static TdrError.ErrorType construct_stCSResGetAllActkillInfo(CSMsgBody obj){

		TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
		if(obj.stCSResGetAllActkillInfo == null){
			obj.stCSResGetAllActkillInfo = new CSResGetAllActkillInfo();
		}
		_error = obj.stCSResGetAllActkillInfo.construct();
		if (_error != TdrError.ErrorType.TDR_NO_ERROR)	
		{
			return _error;
		}

		return _error;
	}
	/// <summary>
	/// Calling this repeatedly on one obj never creates a second CSReqFinishOneActkill while the
	/// field stays non-null.
	/// </summary>
	private static TdrError.ErrorType construct_stCSReqFinishOneActkill(CSMsgBody obj){

		TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
		if(obj.stCSReqFinishOneActkill == null){
			obj.stCSReqFinishOneActkill = new CSReqFinishOneActkill();
		}
		_error = obj.stCSReqFinishOneActkill.construct();
		if (_error != TdrError.ErrorType.TDR_NO_ERROR)	
		{
			return _error;
		}

		return _error;
	}
	private static TdrError.ErrorType construct_stCSResFinishOneActkill(CSMsgBody obj){

		TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
		if(obj.stCSResFinishOneActkill == null){
			obj.stCSResFinishOneActkill = new CSResFinishOneActkill();
		}
		_error = obj.stCSResFinishOneActkill.construct();
		if (_error != TdrError.ErrorType.TDR_NO_ERROR)	
		{
			return _error;
		}

		return _error;
	}
	/// <summary>
	/// The Tjbd start and stop notifies each have their own field; preparing the start member
	/// leaves stCSNotifyTjbdStop unchanged.
	/// </summary>
	private static TdrError.ErrorType construct_stCSNotifyTjbdStart(CSMsgBody obj){

		TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
		if(obj.stCSNotifyTjbdStart == null){
			obj.stCSNotifyTjbdStart = new CSNotifyTjbdStart();
		}
		_error = obj.stCSNotifyTjbdStart.construct();
		if (_error != TdrError.ErrorType.TDR_NO_ERROR)	
		{
			return _error;
		}

		return _error;
	}
	private static TdrError.ErrorType construct_stCSNotifyTjbdStop(CSMsgBody obj){

		TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
		if(obj.stCSNotifyTjbdStop == null){
			obj.stCSNotifyTjbdStop = new CSNotifyTjbdStop();
		}
		_error = obj.stCSNotifyTjbdStop.construct();
		if (_error != TdrError.ErrorType.TDR_NO_ERROR)	
		{
			return _error;
		}

		return _error;
	}
	/// <summary>
	/// The OpenTjbdExchangeTag request and response are filled by two separate methods, each
	/// writing only its own field.
	/// </summary>
	private static TdrError.ErrorType construct_stCSReqOpenTjbdExchangeTag(CSMsgBody obj){

		TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
		if(obj.stCSReqOpenTjbdExchangeTag == null){
			obj.stCSReqOpenTjbdExchangeTag = new CSReqOpenTjbdExchangeTag();
		}
		_error = obj.stCSReqOpenTjbdExchangeTag.construct();
		if (_error != TdrError.ErrorType.TDR_NO_ERROR)	
		{
			return _error;
		}

		return _error;
	}
	private static TdrError.ErrorType construct_stCSResOpenTjbdExchangeTag(CSMsgBody obj){

		TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
		if(obj.stCSResOpenTjbdExchangeTag == null){
			obj.stCSResOpenTjbdExchangeTag = new CSResOpenTjbdExchangeTag();
		}
		_error = obj.stCSResOpenTjbdExchangeTag.construct();
		if (_error != TdrError.ErrorType.TDR_NO_ERROR)	
		{
			return _error;
		}

		return _error;
	}
	/// <summary>
	/// A body that already holds a CSReqTjbdExchangeItem keeps it; only construct() runs again.
	/// </summary>
	private static TdrError.ErrorType construct_stCSReqTjbdExchangeItem(CSMsgBody obj){

		TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
		if(obj.stCSReqTjbdExchangeItem == null){
			obj.stCSReqTjbdExchangeItem = new CSReqTjbdExchangeItem();
		}
		_error = obj.stCSReqTjbdExchangeItem.construct();
		if (_error != TdrError.ErrorType.TDR_NO_ERROR)	
		{
			return _error;
		}

		return _error;
	}
	private static TdrError.ErrorType construct_stCSResTjbdExchangeItem(CSMsgBody obj){

		TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
		if(obj.stCSResTjbdExchangeItem == null){
			obj.stCSResTjbdExchangeItem = new CSResTjbdExchangeItem();
		}
		_error = obj.stCSResTjbdExchangeItem.construct();
		if (_error != TdrError.ErrorType.TDR_NO_ERROR)	
		{
			return _error;
		}

		return _error;
	}
	/// <summary>
	/// stCSReqGetLimitFlowerActInfo and its response member are independent fields with their own
	/// methods.
	/// </summary>
	private static TdrError.ErrorType construct_stCSReqGetLimitFlowerActInfo(CSMsgBody obj){

		TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
		if(obj.stCSReqGetLimitFlowerActInfo == null){
			obj.stCSReqGetLimitFlowerActInfo = new CSReqGetLimitFlowerActInfo();
		}
		_error = obj.stCSReqGetLimitFlowerActInfo.construct();
		if (_error != TdrError.ErrorType.TDR_NO_ERROR)	
		{
			return _error;
		}

		return _error;
	}
	private static TdrError.ErrorType construct_stCSResGetLimitFlowerActInfo(CSMsgBody obj){

		TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
		if(obj.stCSResGetLimitFlowerActInfo == null){
			obj.stCSResGetLimitFlowerActInfo = new CSResGetLimitFlowerActInfo();
		}
		_error = obj.stCSResGetLimitFlowerActInfo.construct();
		if (_error != TdrError.ErrorType.TDR_NO_ERROR)	
		{
			return _error;
		}

		return _error;
	}
	/// <summary>
	/// Both the field stNotifyMultiAwardActInfo and the type NotifyMultiAwardActInfo lack the CS
	/// prefix that most members in this file carry.
	/// </summary>
	private static TdrError.ErrorType construct_stNotifyMultiAwardActInfo(CSMsgBody obj){

		TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
		if(obj.stNotifyMultiAwardActInfo == null){
			obj.stNotifyMultiAwardActInfo = new NotifyMultiAwardActInfo();
		}
		_error = obj.stNotifyMultiAwardActInfo.construct();
		if (_error != TdrError.ErrorType.TDR_NO_ERROR)	
		{
			return _error;
		}

		return _error;
	}
	/// <summary>
	/// The request field stReqGetMultiAwardActItem holds a ReqGetMultiAwardActItem, also without
	/// the CS prefix on either name.
	/// </summary>
	private static TdrError.ErrorType construct_stReqGetMultiAwardActItem(CSMsgBody obj){

		TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
		if(obj.stReqGetMultiAwardActItem == null){
			obj.stReqGetMultiAwardActItem = new ReqGetMultiAwardActItem();
		}
		_error = obj.stReqGetMultiAwardActItem.construct();
		if (_error != TdrError.ErrorType.TDR_NO_ERROR)	
		{
			return _error;
		}

		return _error;
	}
	/// <summary>
	/// ResGetMultiAwardActItem is the type for stResGetMultiAwardActItem; as with the request, the
	/// field is filled only when it is null.
	/// </summary>
	private static TdrError.ErrorType construct_stResGetMultiAwardActItem(CSMsgBody obj){

		TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
		if(obj.stResGetMultiAwardActItem == null){
			obj.stResGetMultiAwardActItem = new ResGetMultiAwardActItem();
		}
		_error = obj.stResGetMultiAwardActItem.construct();
		if (_error != TdrError.ErrorType.TDR_NO_ERROR)	
		{
			return _error;
		}

		return _error;
	}
	/// <summary>
	/// The LuckyLadyActInfo request and response members are prepared separately and report only
	/// their own construct() result.
	/// </summary>
	private static TdrError.ErrorType construct_stCSReqGetLuckyLadyActInfo(CSMsgBody obj){

		TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
		if(obj.stCSReqGetLuckyLadyActInfo == null){
			obj.stCSReqGetLuckyLadyActInfo = new CSReqGetLuckyLadyActInfo();
		}
		_error = obj.stCSReqGetLuckyLadyActInfo.construct();
		if (_error != TdrError.ErrorType.TDR_NO_ERROR)	
		{
			return _error;
		}

		return _error;
	}
	private static TdrError.ErrorType construct_stCSResGetLuckyLadyActInfo(CSMsgBody obj){

		TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
		if(obj.stCSResGetLuckyLadyActInfo == null){
			obj.stCSResGetLuckyLadyActInfo = new CSResGetLuckyLadyActInfo();
		}
		_error = obj.stCSResGetLuckyLadyActInfo.construct();
		if (_error != TdrError.ErrorType.TDR_NO_ERROR)	
		{
			return _error;
		}

		return _error;
	}
	/// <summary>
	/// The last method in this part works the same way: it returns TDR_NO_ERROR only when
	/// construct() on stCSReqLuckyLadyRollTheDice does.
	/// </summary>
	private static TdrError.ErrorType construct_stCSReqLuckyLadyRollTheDice(CSMsgBody obj){

		TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
		if(obj.stCSReqLuckyLadyRollTheDice == null){
			obj.stCSReqLuckyLadyRollTheDice = new CSReqLuckyLadyRollTheDice();
		}
		_error = obj.stCSReqLuckyLadyRollTheDice.construct();
		if (_error != TdrError.ErrorType.TDR_NO_ERROR)	
		{
			return _error;
		}

		// After this final return, obj.stCSReqLuckyLadyRollTheDice is non-null whatever code is
		// returned.
		return _error;
	}
	}
}
