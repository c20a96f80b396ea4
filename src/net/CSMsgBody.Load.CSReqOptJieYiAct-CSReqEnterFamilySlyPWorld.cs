/*
 * Fills one member of a CSMsgBody from a TDR read buffer, with one static helper per member type.
 * Each helper takes the body to fill, the buffer by reference and a version value. It creates the
 * member with its parameterless constructor when the field is still null, and otherwise keeps the
 * existing instance. It then hands the buffer and version unchanged to that member's own load
 * method and returns the error code that call gives back. The helpers share no state beyond the
 * body passed in, and none of them calls another, so the order in which they run is left to their
 * caller.
 */
namespace net
{
    public partial class CSMsgBody
{
	/// <summary>
	/// Loads obj.stCSReqOptJieYiAct in place. obj must not be null, because the first field access
	/// would throw NullReferenceException before any reading happens.
	/// </summary>
	private static TdrError.ErrorType load_stCSReqOptJieYiAct(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		// Only a null field gets a new instance. A body loaded twice reuses the object from the
		// first load, and the nested load writes into that same object again.
		if(obj.stCSReqOptJieYiAct == null) {
			// The new instance is stored before reading, so if the nested load fails the field
			// still holds that partly filled object rather than null.
			obj.stCSReqOptJieYiAct = new CSReqOptJieYiAct();
		}
		// srcBuf is passed on by ref, so any change the nested load makes to the caller's buffer
		// variable is visible to whoever called this helper. cutVer is forwarded untouched.
		ret = obj.stCSReqOptJieYiAct.load(ref srcBuf, cutVer);
		// Both paths return ret, so the result is exactly what the nested load reported:
		// TDR_NO_ERROR on success, or its own error value passed back unchanged.
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
		    return ret;
		}
		return ret;
	}

	/// <summary>
	/// Same lazy-create-then-load steps for stCSResOptJieYiAct. An instance already on the body is
	/// reused and refilled rather than replaced.
	/// </summary>
	private static TdrError.ErrorType load_stCSResOptJieYiAct(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if(obj.stCSResOptJieYiAct == null) {
			obj.stCSResOptJieYiAct = new CSResOptJieYiAct();
		}
		ret = obj.stCSResOptJieYiAct.load(ref srcBuf, cutVer);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
		    return ret;
		}
		return ret;
	}

	/// <summary>
	/// Fills stCSReqJieYiHelpClick. A freshly created instance stays on the body even when its load
	/// returns an error.
	/// </summary>
	private static TdrError.ErrorType load_stCSReqJieYiHelpClick(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if(obj.stCSReqJieYiHelpClick == null) {
			obj.stCSReqJieYiHelpClick = new CSReqJieYiHelpClick();
		}
		ret = obj.stCSReqJieYiHelpClick.load(ref srcBuf, cutVer);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
		    return ret;
		}
		return ret;
	}

	/// <summary>
	/// Loads stCSReqSetWXSubscribe from srcBuf, returning TDR_NO_ERROR only when that member's own
	/// load reports success.
	/// </summary>
	private static TdrError.ErrorType load_stCSReqSetWXSubscribe(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if(obj.stCSReqSetWXSubscribe == null) {
			obj.stCSReqSetWXSubscribe = new CSReqSetWXSubscribe();
		}
		ret = obj.stCSReqSetWXSubscribe.load(ref srcBuf, cutVer);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
		    return ret;
		}
		return ret;
	}

	/// <summary>
	/// For stCSResSetWXSubscribe the buffer is shared by reference, so whatever the nested load
	/// does to it carries back to the caller.
	/// </summary>
	private static TdrError.ErrorType load_stCSResSetWXSubscribe(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if(obj.stCSResSetWXSubscribe == null) {
			obj.stCSResSetWXSubscribe = new CSResSetWXSubscribe();
		}
		ret = obj.stCSResSetWXSubscribe.load(ref srcBuf, cutVer);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
		    return ret;
		}
		return ret;
	}

	/// <summary>
	/// Creates stCSReqClearWXSubscribe only when missing, then forwards cutVer unchanged to its
	/// load and passes back the result.
	/// </summary>
	private static TdrError.ErrorType load_stCSReqClearWXSubscribe(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if(obj.stCSReqClearWXSubscribe == null) {
			obj.stCSReqClearWXSubscribe = new CSReqClearWXSubscribe();
		}
		ret = obj.stCSReqClearWXSubscribe.load(ref srcBuf, cutVer);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
		    return ret;
		}
		return ret;
	}

	/// <summary>
	/// Helper for stCSResClearWXSubscribe. Calling it with a null obj throws before anything is
	/// read.
	/// </summary>
	private static TdrError.ErrorType load_stCSResClearWXSubscribe(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if(obj.stCSResClearWXSubscribe == null) {
			obj.stCSResClearWXSubscribe = new CSResClearWXSubscribe();
		}
		ret = obj.stCSResClearWXSubscribe.load(ref srcBuf, cutVer);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
		    return ret;
		}
		return ret;
	}

	/// <summary>
	/// Refills stCSReqQueryWXSubscribe. Calling it twice on one body reads into the same instance
	/// both times.
	/// </summary>
	private static TdrError.ErrorType load_stCSReqQueryWXSubscribe(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if(obj.stCSReqQueryWXSubscribe == null) {
			obj.stCSReqQueryWXSubscribe = new CSReqQueryWXSubscribe();
		}
		ret = obj.stCSReqQueryWXSubscribe.load(ref srcBuf, cutVer);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
		    return ret;
		}
		return ret;
	}

	/// <summary>
	/// Reads stCSResQueryWXSubscribe. No error is raised by this helper itself, so any failure code
	/// comes only from the nested load.
	/// </summary>
	private static TdrError.ErrorType load_stCSResQueryWXSubscribe(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if(obj.stCSResQueryWXSubscribe == null) {
			obj.stCSResQueryWXSubscribe = new CSResQueryWXSubscribe();
		}
		ret = obj.stCSResQueryWXSubscribe.load(ref srcBuf, cutVer);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
		    return ret;
		}
		return ret;
	}

	/// <summary>
	/// Sets up stCSNotifySetWXSubscribe if it is null and returns its load result unchanged,
	/// success or error alike.
	/// </summary>
	private static TdrError.ErrorType load_stCSNotifySetWXSubscribe(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if(obj.stCSNotifySetWXSubscribe == null) {
			obj.stCSNotifySetWXSubscribe = new CSNotifySetWXSubscribe();
		}
		ret = obj.stCSNotifySetWXSubscribe.load(ref srcBuf, cutVer);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
		    return ret;
		}
		return ret;
	}

	/// <summary>
	/// stCSReqUseLiPaoItem is constructed with its parameterless constructor before reading when
	/// the body has none yet.
	/// </summary>
	private static TdrError.ErrorType load_stCSReqUseLiPaoItem(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if(obj.stCSReqUseLiPaoItem == null) {
			obj.stCSReqUseLiPaoItem = new CSReqUseLiPaoItem();
		}
		ret = obj.stCSReqUseLiPaoItem.load(ref srcBuf, cutVer);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
		    return ret;
		}
		return ret;
	}

	/// <summary>
	/// Loads stCSNotifyShenBingData. Like its neighbours, it touches no other field of obj.
	/// </summary>
	private static TdrError.ErrorType load_stCSNotifyShenBingData(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if(obj.stCSNotifyShenBingData == null) {
			obj.stCSNotifyShenBingData = new CSNotifyShenBingData();
		}
		ret = obj.stCSNotifyShenBingData.load(ref srcBuf, cutVer);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
		    return ret;
		}
		return ret;
	}

	/// <summary>
	/// For stCSReqShenBingBreed, an existing instance is kept and a new one is created on null. Its
	/// load then decides the returned code.
	/// </summary>
	private static TdrError.ErrorType load_stCSReqShenBingBreed(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if(obj.stCSReqShenBingBreed == null) {
			obj.stCSReqShenBingBreed = new CSReqShenBingBreed();
		}
		ret = obj.stCSReqShenBingBreed.load(ref srcBuf, cutVer);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
		    return ret;
		}
		return ret;
	}

	/// <summary>
	/// Fills stCSResShenBingBreed. On a failed read the caller gets the error, and the field keeps
	/// the partly loaded object.
	/// </summary>
	private static TdrError.ErrorType load_stCSResShenBingBreed(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if(obj.stCSResShenBingBreed == null) {
			obj.stCSResShenBingBreed = new CSResShenBingBreed();
		}
		ret = obj.stCSResShenBingBreed.load(ref srcBuf, cutVer);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
		    return ret;
		}
		return ret;
	}

	/// <summary>
	/// Loads stCSReqShenBingWake from the shared buffer, handing cutVer through so the member reads
	/// with the same version value the caller gave.
	/// </summary>
	private static TdrError.ErrorType load_stCSReqShenBingWake(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if(obj.stCSReqShenBingWake == null) {
			obj.stCSReqShenBingWake = new CSReqShenBingWake();
		}
		ret = obj.stCSReqShenBingWake.load(ref srcBuf, cutVer);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
		    return ret;
		}
		return ret;
	}

	/// <summary>
	/// Helper for stCSResShenBingWake. It returns TDR_NO_ERROR exactly when the member's load does.
	/// </summary>
	private static TdrError.ErrorType load_stCSResShenBingWake(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if(obj.stCSResShenBingWake == null) {
			obj.stCSResShenBingWake = new CSResShenBingWake();
		}
		ret = obj.stCSResShenBingWake.load(ref srcBuf, cutVer);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
		    return ret;
		}
		return ret;
	}

	/// <summary>
	/// Creates stCSReqShenBingWash on demand and delegates all parsing to it.
	/// </summary>
	private static TdrError.ErrorType load_stCSReqShenBingWash(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if(obj.stCSReqShenBingWash == null) {
			obj.stCSReqShenBingWash = new CSReqShenBingWash();
		}
		ret = obj.stCSReqShenBingWash.load(ref srcBuf, cutVer);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
		    return ret;
		}
		return ret;
	}

	/// <summary>
	/// stCSResShenBingWash is reused across loads when present, so the body does not get a new one
	/// each time.
	/// </summary>
	private static TdrError.ErrorType load_stCSResShenBingWash(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if(obj.stCSResShenBingWash == null) {
			obj.stCSResShenBingWash = new CSResShenBingWash();
		}
		ret = obj.stCSResShenBingWash.load(ref srcBuf, cutVer);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
		    return ret;
		}
		return ret;
	}

	/// <summary>
	/// Reads stCSReqShenBingWashSave. The helper itself inspects no bytes and checks nothing beyond
	/// the null field.
	/// </summary>
	private static TdrError.ErrorType load_stCSReqShenBingWashSave(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if(obj.stCSReqShenBingWashSave == null) {
			obj.stCSReqShenBingWashSave = new CSReqShenBingWashSave();
		}
		ret = obj.stCSReqShenBingWashSave.load(ref srcBuf, cutVer);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
		    return ret;
		}
		return ret;
	}

	/// <summary>
	/// stCSResShenBingWashSave follows the same steps. A null obj fails with NullReferenceException
	/// at the first field check.
	/// </summary>
	private static TdrError.ErrorType load_stCSResShenBingWashSave(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if(obj.stCSResShenBingWashSave == null) {
			obj.stCSResShenBingWashSave = new CSResShenBingWashSave();
		}
		ret = obj.stCSResShenBingWashSave.load(ref srcBuf, cutVer);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
		    return ret;
		}
		return ret;
	}

	/// <summary>
	/// Fills stCSReqShenBingBattle, passing srcBuf by ref so buffer changes made while reading
	/// reach the caller.
	/// </summary>
	private static TdrError.ErrorType load_stCSReqShenBingBattle(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if(obj.stCSReqShenBingBattle == null) {
			obj.stCSReqShenBingBattle = new CSReqShenBingBattle();
		}
		ret = obj.stCSReqShenBingBattle.load(ref srcBuf, cutVer);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
		    return ret;
		}
		return ret;
	}

	/// <summary>
	/// Loads stCSResShenBingBattle and passes back the nested error code without translating it.
	/// </summary>
	private static TdrError.ErrorType load_stCSResShenBingBattle(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if(obj.stCSResShenBingBattle == null) {
			obj.stCSResShenBingBattle = new CSResShenBingBattle();
		}
		ret = obj.stCSResShenBingBattle.load(ref srcBuf, cutVer);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
		    return ret;
		}
		return ret;
	}

	/// <summary>
	/// stCSReqShenBingShow gets a new instance only if the field is null. Otherwise its current
	/// object is read into.
	/// </summary>
	private static TdrError.ErrorType load_stCSReqShenBingShow(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if(obj.stCSReqShenBingShow == null) {
			obj.stCSReqShenBingShow = new CSReqShenBingShow();
		}
		ret = obj.stCSReqShenBingShow.load(ref srcBuf, cutVer);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
		    return ret;
		}
		return ret;
	}

	/// <summary>
	/// Reads stCSResShenBingShow. An error from the member's load is returned as is, and the field
	/// stays assigned.
	/// </summary>
	private static TdrError.ErrorType load_stCSResShenBingShow(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if(obj.stCSResShenBingShow == null) {
			obj.stCSResShenBingShow = new CSResShenBingShow();
		}
		ret = obj.stCSResShenBingShow.load(ref srcBuf, cutVer);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
		    return ret;
		}
		return ret;
	}

	/// <summary>
	/// Creates stCSReqShenBingCompose when absent and returns whatever its load reports.
	/// </summary>
	private static TdrError.ErrorType load_stCSReqShenBingCompose(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if(obj.stCSReqShenBingCompose == null) {
			obj.stCSReqShenBingCompose = new CSReqShenBingCompose();
		}
		ret = obj.stCSReqShenBingCompose.load(ref srcBuf, cutVer);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
		    return ret;
		}
		return ret;
	}

	/// <summary>
	/// For stCSResShenBingCompose, delegates to its load with the same buffer and version the
	/// caller supplied.
	/// </summary>
	private static TdrError.ErrorType load_stCSResShenBingCompose(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if(obj.stCSResShenBingCompose == null) {
			obj.stCSResShenBingCompose = new CSResShenBingCompose();
		}
		ret = obj.stCSResShenBingCompose.load(ref srcBuf, cutVer);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
		    return ret;
		}
		return ret;
	}

	/// <summary>
	/// Fills stCSReqShenBingRestore. Success means the nested load returned TDR_NO_ERROR; nothing
	/// more is checked here.
	/// </summary>
	private static TdrError.ErrorType load_stCSReqShenBingRestore(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if(obj.stCSReqShenBingRestore == null) {
			obj.stCSReqShenBingRestore = new CSReqShenBingRestore();
		}
		ret = obj.stCSReqShenBingRestore.load(ref srcBuf, cutVer);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
		    return ret;
		}
		return ret;
	}

	/// <summary>
	/// Loads stCSResShenBingRestore, reusing a prior instance when the body already holds one.
	/// </summary>
	private static TdrError.ErrorType load_stCSResShenBingRestore(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if(obj.stCSResShenBingRestore == null) {
			obj.stCSResShenBingRestore = new CSResShenBingRestore();
		}
		ret = obj.stCSResShenBingRestore.load(ref srcBuf, cutVer);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
		    return ret;
		}
		return ret;
	}

	/// <summary>
	/// Helper for stCSReqShenBingPieceConvert. The new object is attached to obj before it reads
	/// anything.
	/// </summary>
	private static TdrError.ErrorType load_stCSReqShenBingPieceConvert(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if(obj.stCSReqShenBingPieceConvert == null) {
			obj.stCSReqShenBingPieceConvert = new CSReqShenBingPieceConvert();
		}
		ret = obj.stCSReqShenBingPieceConvert.load(ref srcBuf, cutVer);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
		    return ret;
		}
		return ret;
	}

	/// <summary>
	/// Reads stCSResShenBingPieceConvert from srcBuf and hands back the member's result unchanged.
	/// </summary>
	private static TdrError.ErrorType load_stCSResShenBingPieceConvert(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if(obj.stCSResShenBingPieceConvert == null) {
			obj.stCSResShenBingPieceConvert = new CSResShenBingPieceConvert();
		}
		ret = obj.stCSResShenBingPieceConvert.load(ref srcBuf, cutVer);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
		    return ret;
		}
		return ret;
	}

	/// <summary>
	/// Fills stCSNotifyThanksBackActState, creating it lazily, with cutVer passed straight through.
	/// </summary>
	private static TdrError.ErrorType load_stCSNotifyThanksBackActState(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if(obj.stCSNotifyThanksBackActState == null) {
			obj.stCSNotifyThanksBackActState = new CSNotifyThanksBackActState();
		}
		ret = obj.stCSNotifyThanksBackActState.load(ref srcBuf, cutVer);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
		    return ret;
		}
		return ret;
	}

	/// <summary>
	/// Same lazy creation for stCSReqGetThanksBackActData. The returned code is the nested load's,
	/// even on failure.
	/// </summary>
	private static TdrError.ErrorType load_stCSReqGetThanksBackActData(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if(obj.stCSReqGetThanksBackActData == null) {
			obj.stCSReqGetThanksBackActData = new CSReqGetThanksBackActData();
		}
		ret = obj.stCSReqGetThanksBackActData.load(ref srcBuf, cutVer);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
		    return ret;
		}
		return ret;
	}

	/// <summary>
	/// Loads stCSResGetThanksBackActData. A second call on the same body refills the existing
	/// object.
	/// </summary>
	private static TdrError.ErrorType load_stCSResGetThanksBackActData(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if(obj.stCSResGetThanksBackActData == null) {
			obj.stCSResGetThanksBackActData = new CSResGetThanksBackActData();
		}
		ret = obj.stCSResGetThanksBackActData.load(ref srcBuf, cutVer);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
		    return ret;
		}
		return ret;
	}

	/// <summary>
	/// Reads stCSReqGetThanksBackActAward. This helper writes only that one field of obj.
	/// </summary>
	private static TdrError.ErrorType load_stCSReqGetThanksBackActAward(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if(obj.stCSReqGetThanksBackActAward == null) {
			obj.stCSReqGetThanksBackActAward = new CSReqGetThanksBackActAward();
		}
		ret = obj.stCSReqGetThanksBackActAward.load(ref srcBuf, cutVer);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
		    return ret;
		}
		return ret;
	}

	/// <summary>
	/// stCSResGetThanksBackActAward is created with a parameterless constructor if null, then
	/// loaded from the shared buffer.
	/// </summary>
	private static TdrError.ErrorType load_stCSResGetThanksBackActAward(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if(obj.stCSResGetThanksBackActAward == null) {
			obj.stCSResGetThanksBackActAward = new CSResGetThanksBackActAward();
		}
		ret = obj.stCSResGetThanksBackActAward.load(ref srcBuf, cutVer);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
		    return ret;
		}
		return ret;
	}

	/// <summary>
	/// Fills stCSReqGetThanksBackActQualify and returns TDR_NO_ERROR or the member's own error.
	/// </summary>
	private static TdrError.ErrorType load_stCSReqGetThanksBackActQualify(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if(obj.stCSReqGetThanksBackActQualify == null) {
			obj.stCSReqGetThanksBackActQualify = new CSReqGetThanksBackActQualify();
		}
		ret = obj.stCSReqGetThanksBackActQualify.load(ref srcBuf, cutVer);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
		    return ret;
		}
		return ret;
	}

	/// <summary>
	/// Helper for stCSResGetThanksBackActQualify. On error, the partly read instance remains on the
	/// body.
	/// </summary>
	private static TdrError.ErrorType load_stCSResGetThanksBackActQualify(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if(obj.stCSResGetThanksBackActQualify == null) {
			obj.stCSResGetThanksBackActQualify = new CSResGetThanksBackActQualify();
		}
		ret = obj.stCSResGetThanksBackActQualify.load(ref srcBuf, cutVer);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
		    return ret;
		}
		return ret;
	}

	/// <summary>
	/// Loads stCSNotifyKuaFuFamilyCupStatus, delegating every read to its load with the caller's
	/// version value.
	/// </summary>
	private static TdrError.ErrorType load_stCSNotifyKuaFuFamilyCupStatus(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if(obj.stCSNotifyKuaFuFamilyCupStatus == null) {
			obj.stCSNotifyKuaFuFamilyCupStatus = new CSNotifyKuaFuFamilyCupStatus();
		}
		ret = obj.stCSNotifyKuaFuFamilyCupStatus.load(ref srcBuf, cutVer);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
		    return ret;
		}
		return ret;
	}

	/// <summary>
	/// stCSReqKuaFuFamilyCupRoundInfo is made on demand, and an existing one is read into again.
	/// </summary>
	private static TdrError.ErrorType load_stCSReqKuaFuFamilyCupRoundInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if(obj.stCSReqKuaFuFamilyCupRoundInfo == null) {
			obj.stCSReqKuaFuFamilyCupRoundInfo = new CSReqKuaFuFamilyCupRoundInfo();
		}
		ret = obj.stCSReqKuaFuFamilyCupRoundInfo.load(ref srcBuf, cutVer);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
		    return ret;
		}
		return ret;
	}

	/// <summary>
	/// Reads stCSResKuaFuFamilyCupRoundInfo. Because the buffer is passed by ref, the nested load
	/// works on the caller's own variable.
	/// </summary>
	private static TdrError.ErrorType load_stCSResKuaFuFamilyCupRoundInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if(obj.stCSResKuaFuFamilyCupRoundInfo == null) {
			obj.stCSResKuaFuFamilyCupRoundInfo = new CSResKuaFuFamilyCupRoundInfo();
		}
		ret = obj.stCSResKuaFuFamilyCupRoundInfo.load(ref srcBuf, cutVer);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
		    return ret;
		}
		return ret;
	}

	/// <summary>
	/// Fills stCSReqKuaFuFamilyCupHistoryInfo and returns the nested load's code without change.
	/// </summary>
	private static TdrError.ErrorType load_stCSReqKuaFuFamilyCupHistoryInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if(obj.stCSReqKuaFuFamilyCupHistoryInfo == null) {
			obj.stCSReqKuaFuFamilyCupHistoryInfo = new CSReqKuaFuFamilyCupHistoryInfo();
		}
		ret = obj.stCSReqKuaFuFamilyCupHistoryInfo.load(ref srcBuf, cutVer);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
		    return ret;
		}
		return ret;
	}

	/// <summary>
	/// For stCSResKuaFuFamilyCupHistoryInfo, lazy creation is followed by a single load call that
	/// decides the outcome.
	/// </summary>
	private static TdrError.ErrorType load_stCSResKuaFuFamilyCupHistoryInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if(obj.stCSResKuaFuFamilyCupHistoryInfo == null) {
			obj.stCSResKuaFuFamilyCupHistoryInfo = new CSResKuaFuFamilyCupHistoryInfo();
		}
		ret = obj.stCSResKuaFuFamilyCupHistoryInfo.load(ref srcBuf, cutVer);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
		    return ret;
		}
		return ret;
	}

	/// <summary>
	/// Loads stCSReqKuaFuFamilyCupRankAward. No extra validation happens between creating and
	/// reading.
	/// </summary>
	private static TdrError.ErrorType load_stCSReqKuaFuFamilyCupRankAward(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if(obj.stCSReqKuaFuFamilyCupRankAward == null) {
			obj.stCSReqKuaFuFamilyCupRankAward = new CSReqKuaFuFamilyCupRankAward();
		}
		ret = obj.stCSReqKuaFuFamilyCupRankAward.load(ref srcBuf, cutVer);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
		    return ret;
		}
		return ret;
	}

	/// <summary>
	/// Helper for stCSNotifyKuaFuFamilyCupRankAwardStatus. A null obj throws, while a null field is
	/// replaced with a new instance.
	/// </summary>
	private static TdrError.ErrorType load_stCSNotifyKuaFuFamilyCupRankAwardStatus(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if(obj.stCSNotifyKuaFuFamilyCupRankAwardStatus == null) {
			obj.stCSNotifyKuaFuFamilyCupRankAwardStatus = new CSNotifyKuaFuFamilyCupRankAwardStatus();
		}
		ret = obj.stCSNotifyKuaFuFamilyCupRankAwardStatus.load(ref srcBuf, cutVer);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
		    return ret;
		}
		return ret;
	}

	/// <summary>
	/// Reads stCSReqKuaFuFamilyCupRankInfo into a reused or new object and forwards its result.
	/// </summary>
	private static TdrError.ErrorType load_stCSReqKuaFuFamilyCupRankInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if(obj.stCSReqKuaFuFamilyCupRankInfo == null) {
			obj.stCSReqKuaFuFamilyCupRankInfo = new CSReqKuaFuFamilyCupRankInfo();
		}
		ret = obj.stCSReqKuaFuFamilyCupRankInfo.load(ref srcBuf, cutVer);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
		    return ret;
		}
		return ret;
	}

	/// <summary>
	/// Fills stCSResKuaFuFamilyCupRankInfo. Failures come back as the member's error value and
	/// leave the field set.
	/// </summary>
	private static TdrError.ErrorType load_stCSResKuaFuFamilyCupRankInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if(obj.stCSResKuaFuFamilyCupRankInfo == null) {
			obj.stCSResKuaFuFamilyCupRankInfo = new CSResKuaFuFamilyCupRankInfo();
		}
		ret = obj.stCSResKuaFuFamilyCupRankInfo.load(ref srcBuf, cutVer);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
		    return ret;
		}
		return ret;
	}

	/// <summary>
	/// Loads stCSReqGetFamilySlyTriggerBossRefreshInfo by the same lazy-create-and-delegate steps.
	/// </summary>
	private static TdrError.ErrorType load_stCSReqGetFamilySlyTriggerBossRefreshInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if(obj.stCSReqGetFamilySlyTriggerBossRefreshInfo == null) {
			obj.stCSReqGetFamilySlyTriggerBossRefreshInfo = new CSReqGetFamilySlyTriggerBossRefreshInfo();
		}
		ret = obj.stCSReqGetFamilySlyTriggerBossRefreshInfo.load(ref srcBuf, cutVer);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
		    return ret;
		}
		return ret;
	}

	/// <summary>
	/// stCSResGetFamilySlyTriggerBossRefreshInfo is created only when null, then reads with the
	/// caller's cutVer.
	/// </summary>
	private static TdrError.ErrorType load_stCSResGetFamilySlyTriggerBossRefreshInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if(obj.stCSResGetFamilySlyTriggerBossRefreshInfo == null) {
			obj.stCSResGetFamilySlyTriggerBossRefreshInfo = new CSResGetFamilySlyTriggerBossRefreshInfo();
		}
		ret = obj.stCSResGetFamilySlyTriggerBossRefreshInfo.load(ref srcBuf, cutVer);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
		    return ret;
		}
		return ret;
	}

	/// <summary>
	/// Reads stCSReqGetFamilySlyPworldInfoList. The helper returns whatever its load returns.
	/// </summary>
	private static TdrError.ErrorType load_stCSReqGetFamilySlyPworldInfoList(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if(obj.stCSReqGetFamilySlyPworldInfoList == null) {
			obj.stCSReqGetFamilySlyPworldInfoList = new CSReqGetFamilySlyPworldInfoList();
		}
		ret = obj.stCSReqGetFamilySlyPworldInfoList.load(ref srcBuf, cutVer);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
		    return ret;
		}
		return ret;
	}

	/// <summary>
	/// Fills stCSResGetFamilySlyPworldInfoList, reusing the body's current instance if it already
	/// has one.
	/// </summary>
	private static TdrError.ErrorType load_stCSResGetFamilySlyPworldInfoList(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if(obj.stCSResGetFamilySlyPworldInfoList == null) {
			obj.stCSResGetFamilySlyPworldInfoList = new CSResGetFamilySlyPworldInfoList();
		}
		ret = obj.stCSResGetFamilySlyPworldInfoList.load(ref srcBuf, cutVer);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
		    return ret;
		}
		return ret;
	}

	/// <summary>
	/// Helper for stCSNotifyNewFamilySlyPworldOpen. The object is assigned before reading, so it
	/// stays on the body after a failed load.
	/// </summary>
	private static TdrError.ErrorType load_stCSNotifyNewFamilySlyPworldOpen(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if(obj.stCSNotifyNewFamilySlyPworldOpen == null) {
			obj.stCSNotifyNewFamilySlyPworldOpen = new CSNotifyNewFamilySlyPworldOpen();
		}
		ret = obj.stCSNotifyNewFamilySlyPworldOpen.load(ref srcBuf, cutVer);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
		    return ret;
		}
		return ret;
	}

	/// <summary>
	/// Loads stCSNotifyFamilySlyPWorldProgressInfoUpdate from srcBuf passed by ref, forwarding
	/// cutVer unchanged.
	/// </summary>
	private static TdrError.ErrorType load_stCSNotifyFamilySlyPWorldProgressInfoUpdate(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if(obj.stCSNotifyFamilySlyPWorldProgressInfoUpdate == null) {
			obj.stCSNotifyFamilySlyPWorldProgressInfoUpdate = new CSNotifyFamilySlyPWorldProgressInfoUpdate();
		}
		ret = obj.stCSNotifyFamilySlyPWorldProgressInfoUpdate.load(ref srcBuf, cutVer);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
		    return ret;
		}
		return ret;
	}

	/// <summary>
	/// Reads stCSNotifyFamilySlyPWorldSettle. TDR_NO_ERROR comes back only when its load succeeded.
	/// </summary>
	private static TdrError.ErrorType load_stCSNotifyFamilySlyPWorldSettle(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if(obj.stCSNotifyFamilySlyPWorldSettle == null) {
			obj.stCSNotifyFamilySlyPWorldSettle = new CSNotifyFamilySlyPWorldSettle();
		}
		ret = obj.stCSNotifyFamilySlyPWorldSettle.load(ref srcBuf, cutVer);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
		    return ret;
		}
		return ret;
	}

	/// <summary>
	/// For stCSNotifyFamilySlyPWorldEnd, a new instance is made on null and the existing one is
	/// used otherwise; its load result is then returned.
	/// </summary>
	private static TdrError.ErrorType load_stCSNotifyFamilySlyPWorldEnd(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if(obj.stCSNotifyFamilySlyPWorldEnd == null) {
			obj.stCSNotifyFamilySlyPWorldEnd = new CSNotifyFamilySlyPWorldEnd();
		}
		ret = obj.stCSNotifyFamilySlyPWorldEnd.load(ref srcBuf, cutVer);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
		    return ret;
		}
		return ret;
	}

	/// <summary>
	/// Fills stCSReqEnterFamilySlyPWorld the same way as every helper above, touching no other
	/// member of obj.
	/// </summary>
	private static TdrError.ErrorType load_stCSReqEnterFamilySlyPWorld(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if(obj.stCSReqEnterFamilySlyPWorld == null) {
			obj.stCSReqEnterFamilySlyPWorld = new CSReqEnterFamilySlyPWorld();
		}
		ret = obj.stCSReqEnterFamilySlyPWorld.load(ref srcBuf, cutVer);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
		    return ret;
		}
		return ret;
	}
}

}
