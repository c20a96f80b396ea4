/*
 * Reads message bodies of many kinds out of a TdrReadBuf into one CSMsgBody, with one static
 * method per member. Each method first makes sure the matching member object exists, creating it
 * with its default constructor when the field is null. It then hands the same buffer and cutVer to
 * that member's own load and returns the TdrError code unchanged. The buffer is passed by ref
 * throughout, so whatever state the member's load leaves in it is what the caller sees afterwards.
 * No method checks obj itself, touches another member, or alters cutVer, and all share one
 * signature, so any of them can be called the same way.
 */
namespace net
{
public partial class CSMsgBody
{
	/// <summary>
	/// Fills obj.stCSResTreasureMusicianGetInfo from srcBuf. The result is exactly what the
	/// member's load returns: TDR_NO_ERROR on success, otherwise that load's error code.
	/// </summary>
	static TdrError.ErrorType load_stCSResTreasureMusicianGetInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	{
	    // Starts as success, but the load call below always overwrites it before any return, so
	    // this initial value is never itself returned.
	    TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

	    // Lazy creation: a member left from an earlier load is reused rather than replaced, so the
	    // same instance is handed to load again. Only a null field gets a fresh
	    // default-constructed object.
	    if (null == obj.stCSResTreasureMusicianGetInfo)
	    {
	         obj.stCSResTreasureMusicianGetInfo = new CSResTreasureMusicianGetInfo();
	    }
	    // srcBuf goes on by ref and cutVer goes on unchanged, so the member reads with the same
	    // cutVer the caller gave. How cutVer is interpreted is up to the member's load.
	    ret = obj.stCSResTreasureMusicianGetInfo.load(ref srcBuf, cutVer);
	    // This branch and the final return both yield the member's code unchanged. On failure the
	    // field keeps the object that was created or reused; it is not set back to null.
	    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
	    {
	        return ret;
	    }

	    // Reached only on TDR_NO_ERROR, so ret is success here.
	    return ret;
	}
	/// <summary>
	/// Same pattern for stCSNotifyFamilyCupBegin: a null field gets a new CSNotifyFamilyCupBegin,
	/// and then its load decides the returned code.
	/// </summary>
	static TdrError.ErrorType load_stCSNotifyFamilyCupBegin(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	{
	    TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

	    if (null == obj.stCSNotifyFamilyCupBegin)
	    {
	         obj.stCSNotifyFamilyCupBegin = new CSNotifyFamilyCupBegin();
	    }
	    ret = obj.stCSNotifyFamilyCupBegin.load(ref srcBuf, cutVer);
	    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
	    {
	        return ret;
	    }

	    return ret;
	}
	/// <summary>
	/// Loads stCSReqEnterFamilyCup. obj is dereferenced at once, so a null obj throws
	/// NullReferenceException instead of returning an error code.
	/// </summary>
	static TdrError.ErrorType load_stCSReqEnterFamilyCup(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	{
	    TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

	    if (null == obj.stCSReqEnterFamilyCup)
	    {
	         obj.stCSReqEnterFamilyCup = new CSReqEnterFamilyCup();
	    }
	    ret = obj.stCSReqEnterFamilyCup.load(ref srcBuf, cutVer);
	    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
	    {
	        return ret;
	    }

	    return ret;
	}
	/// <summary>
	/// Loads stCSResEnterFamilyCup. An instance already present is loaded in place, so outside
	/// references to it keep pointing at the object being loaded.
	/// </summary>
	static TdrError.ErrorType load_stCSResEnterFamilyCup(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	{
	    TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

	    if (null == obj.stCSResEnterFamilyCup)
	    {
	         obj.stCSResEnterFamilyCup = new CSResEnterFamilyCup();
	    }
	    ret = obj.stCSResEnterFamilyCup.load(ref srcBuf, cutVer);
	    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
	    {
	        return ret;
	    }

	    return ret;
	}
	/// <summary>
	/// Loads stCSNotifyFamilyCupScore. Any non-success code from its load is returned as is, with
	/// no retry or logging in this method.
	/// </summary>
	static TdrError.ErrorType load_stCSNotifyFamilyCupScore(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	{
	    TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

	    if (null == obj.stCSNotifyFamilyCupScore)
	    {
	         obj.stCSNotifyFamilyCupScore = new CSNotifyFamilyCupScore();
	    }
	    ret = obj.stCSNotifyFamilyCupScore.load(ref srcBuf, cutVer);
	    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
	    {
	        return ret;
	    }

	    return ret;
	}
	/// <summary>
	/// Loads stCSNotifyFamilyCupEnd. After a failed load the field still holds the object, so
	/// callers should trust the return code, not the field being non-null.
	/// </summary>
	static TdrError.ErrorType load_stCSNotifyFamilyCupEnd(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	{
	    TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

	    if (null == obj.stCSNotifyFamilyCupEnd)
	    {
	         obj.stCSNotifyFamilyCupEnd = new CSNotifyFamilyCupEnd();
	    }
	    ret = obj.stCSNotifyFamilyCupEnd.load(ref srcBuf, cutVer);
	    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
	    {
	        return ret;
	    }

	    return ret;
	}
	/// <summary>
	/// Loads stCSNotifyFamilyCupStatus, passing cutVer through untouched so this member uses the
	/// same cutVer as the rest of the body.
	/// </summary>
	static TdrError.ErrorType load_stCSNotifyFamilyCupStatus(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	{
	    TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

	    if (null == obj.stCSNotifyFamilyCupStatus)
	    {
	         obj.stCSNotifyFamilyCupStatus = new CSNotifyFamilyCupStatus();
	    }
	    ret = obj.stCSNotifyFamilyCupStatus.load(ref srcBuf, cutVer);
	    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
	    {
	        return ret;
	    }

	    return ret;
	}
	/// <summary>
	/// Loads stCSNotifyFamilyCupTime. srcBuf is passed by ref, so whatever the member's load does
	/// to the buffer stays visible to the caller afterwards.
	/// </summary>
	static TdrError.ErrorType load_stCSNotifyFamilyCupTime(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	{
	    TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

	    if (null == obj.stCSNotifyFamilyCupTime)
	    {
	         obj.stCSNotifyFamilyCupTime = new CSNotifyFamilyCupTime();
	    }
	    ret = obj.stCSNotifyFamilyCupTime.load(ref srcBuf, cutVer);
	    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
	    {
	        return ret;
	    }

	    return ret;
	}
	/// <summary>
	/// Loads stCSReqHistoryFamilyCupInfo, creating it on first use. No other field of obj is read
	/// or written.
	/// </summary>
	static TdrError.ErrorType load_stCSReqHistoryFamilyCupInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	{
	    TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

	    if (null == obj.stCSReqHistoryFamilyCupInfo)
	    {
	         obj.stCSReqHistoryFamilyCupInfo = new CSReqHistoryFamilyCupInfo();
	    }
	    ret = obj.stCSReqHistoryFamilyCupInfo.load(ref srcBuf, cutVer);
	    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
	    {
	        return ret;
	    }

	    return ret;
	}
	/// <summary>
	/// Loads stCSResHistoryFamilyCupInfo. Success is reported only when the member's load returns
	/// TDR_NO_ERROR.
	/// </summary>
	static TdrError.ErrorType load_stCSResHistoryFamilyCupInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	{
	    TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

	    if (null == obj.stCSResHistoryFamilyCupInfo)
	    {
	         obj.stCSResHistoryFamilyCupInfo = new CSResHistoryFamilyCupInfo();
	    }
	    ret = obj.stCSResHistoryFamilyCupInfo.load(ref srcBuf, cutVer);
	    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
	    {
	        return ret;
	    }

	    return ret;
	}
	/// <summary>
	/// Loads stCSReqSelfFamilyCupInfo. Calling this twice on one obj reuses the instance made by
	/// the first call rather than allocating again.
	/// </summary>
	static TdrError.ErrorType load_stCSReqSelfFamilyCupInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	{
	    TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

	    if (null == obj.stCSReqSelfFamilyCupInfo)
	    {
	         obj.stCSReqSelfFamilyCupInfo = new CSReqSelfFamilyCupInfo();
	    }
	    ret = obj.stCSReqSelfFamilyCupInfo.load(ref srcBuf, cutVer);
	    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
	    {
	        return ret;
	    }

	    return ret;
	}
	/// <summary>
	/// Loads stCSResSelfFamilyCupInfo. The returned code comes straight from
	/// CSResSelfFamilyCupInfo.load with no mapping.
	/// </summary>
	static TdrError.ErrorType load_stCSResSelfFamilyCupInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	{
	    TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

	    if (null == obj.stCSResSelfFamilyCupInfo)
	    {
	         obj.stCSResSelfFamilyCupInfo = new CSResSelfFamilyCupInfo();
	    }
	    ret = obj.stCSResSelfFamilyCupInfo.load(ref srcBuf, cutVer);
	    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
	    {
	        return ret;
	    }

	    return ret;
	}
	/// <summary>
	/// Loads stCSReqFamilyCupGroupRankInfo. Default construction happens only when the field is
	/// null, never when it is already set.
	/// </summary>
	static TdrError.ErrorType load_stCSReqFamilyCupGroupRankInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	{
	    TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

	    if (null == obj.stCSReqFamilyCupGroupRankInfo)
	    {
	         obj.stCSReqFamilyCupGroupRankInfo = new CSReqFamilyCupGroupRankInfo();
	    }
	    ret = obj.stCSReqFamilyCupGroupRankInfo.load(ref srcBuf, cutVer);
	    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
	    {
	        return ret;
	    }

	    return ret;
	}
	/// <summary>
	/// Loads stCSResFamilyCupGroupRankInfo. On an error the caller gets that code, and the field
	/// stays attached to obj.
	/// </summary>
	static TdrError.ErrorType load_stCSResFamilyCupGroupRankInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	{
	    TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

	    if (null == obj.stCSResFamilyCupGroupRankInfo)
	    {
	         obj.stCSResFamilyCupGroupRankInfo = new CSResFamilyCupGroupRankInfo();
	    }
	    ret = obj.stCSResFamilyCupGroupRankInfo.load(ref srcBuf, cutVer);
	    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
	    {
	        return ret;
	    }

	    return ret;
	}
	/// <summary>
	/// Loads stCSReqFamilyCupKnockOutInfo using the caller's srcBuf and cutVer exactly as given.
	/// </summary>
	static TdrError.ErrorType load_stCSReqFamilyCupKnockOutInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	{
	    TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

	    if (null == obj.stCSReqFamilyCupKnockOutInfo)
	    {
	         obj.stCSReqFamilyCupKnockOutInfo = new CSReqFamilyCupKnockOutInfo();
	    }
	    ret = obj.stCSReqFamilyCupKnockOutInfo.load(ref srcBuf, cutVer);
	    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
	    {
	        return ret;
	    }

	    return ret;
	}
	/// <summary>
	/// Loads stCSResFamilyCupKnockOutInfo. This static method keeps no state of its own; all state
	/// lives in obj and srcBuf.
	/// </summary>
	static TdrError.ErrorType load_stCSResFamilyCupKnockOutInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	{
	    TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

	    if (null == obj.stCSResFamilyCupKnockOutInfo)
	    {
	         obj.stCSResFamilyCupKnockOutInfo = new CSResFamilyCupKnockOutInfo();
	    }
	    ret = obj.stCSResFamilyCupKnockOutInfo.load(ref srcBuf, cutVer);
	    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
	    {
	        return ret;
	    }

	    return ret;
	}
	/// <summary>
	/// Loads stCSReqFamilyCupKnockOutRankInfo. A fresh CSReqFamilyCupKnockOutRankInfo is made only
	/// for a null field.
	/// </summary>
	static TdrError.ErrorType load_stCSReqFamilyCupKnockOutRankInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	{
	    TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

	    if (null == obj.stCSReqFamilyCupKnockOutRankInfo)
	    {
	         obj.stCSReqFamilyCupKnockOutRankInfo = new CSReqFamilyCupKnockOutRankInfo();
	    }
	    ret = obj.stCSReqFamilyCupKnockOutRankInfo.load(ref srcBuf, cutVer);
	    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
	    {
	        return ret;
	    }

	    return ret;
	}
	/// <summary>
	/// Loads stCSResFamilyCupKnockOutRankInfo and returns its load result. The early-return branch
	/// and the final return give the same value.
	/// </summary>
	static TdrError.ErrorType load_stCSResFamilyCupKnockOutRankInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	{
	    TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

	    if (null == obj.stCSResFamilyCupKnockOutRankInfo)
	    {
	         obj.stCSResFamilyCupKnockOutRankInfo = new CSResFamilyCupKnockOutRankInfo();
	    }
	    ret = obj.stCSResFamilyCupKnockOutRankInfo.load(ref srcBuf, cutVer);
	    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
	    {
	        return ret;
	    }

	    return ret;
	}
	/// <summary>
	/// Loads stCSReqFamilyCupApplyFamilyInfo. obj must be non-null, since its field is read before
	/// anything else.
	/// </summary>
	static TdrError.ErrorType load_stCSReqFamilyCupApplyFamilyInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	{
	    TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

	    if (null == obj.stCSReqFamilyCupApplyFamilyInfo)
	    {
	         obj.stCSReqFamilyCupApplyFamilyInfo = new CSReqFamilyCupApplyFamilyInfo();
	    }
	    ret = obj.stCSReqFamilyCupApplyFamilyInfo.load(ref srcBuf, cutVer);
	    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
	    {
	        return ret;
	    }

	    return ret;
	}
	/// <summary>
	/// Loads stCSResFamilyCupApplyFamilyInfo. An existing object is kept, so its identity survives
	/// repeated loads into the same body.
	/// </summary>
	static TdrError.ErrorType load_stCSResFamilyCupApplyFamilyInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	{
	    TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

	    if (null == obj.stCSResFamilyCupApplyFamilyInfo)
	    {
	         obj.stCSResFamilyCupApplyFamilyInfo = new CSResFamilyCupApplyFamilyInfo();
	    }
	    ret = obj.stCSResFamilyCupApplyFamilyInfo.load(ref srcBuf, cutVer);
	    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
	    {
	        return ret;
	    }

	    return ret;
	}
	/// <summary>
	/// Loads stCSReqFamilyCupCanBai. The member's own load does all the reading; this method only
	/// guarantees an object exists to read into.
	/// </summary>
	static TdrError.ErrorType load_stCSReqFamilyCupCanBai(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	{
	    TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

	    if (null == obj.stCSReqFamilyCupCanBai)
	    {
	         obj.stCSReqFamilyCupCanBai = new CSReqFamilyCupCanBai();
	    }
	    ret = obj.stCSReqFamilyCupCanBai.load(ref srcBuf, cutVer);
	    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
	    {
	        return ret;
	    }

	    return ret;
	}
	/// <summary>
	/// Loads stCSReqFamilyCupApply. A non-success code is passed up unchanged for the caller to act
	/// on.
	/// </summary>
	static TdrError.ErrorType load_stCSReqFamilyCupApply(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	{
	    TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

	    if (null == obj.stCSReqFamilyCupApply)
	    {
	         obj.stCSReqFamilyCupApply = new CSReqFamilyCupApply();
	    }
	    ret = obj.stCSReqFamilyCupApply.load(ref srcBuf, cutVer);
	    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
	    {
	        return ret;
	    }

	    return ret;
	}
	/// <summary>
	/// Loads stCSResFamilyCupApply. The field is assigned before load runs, so it stays set even if
	/// loading then fails.
	/// </summary>
	static TdrError.ErrorType load_stCSResFamilyCupApply(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	{
	    TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

	    if (null == obj.stCSResFamilyCupApply)
	    {
	         obj.stCSResFamilyCupApply = new CSResFamilyCupApply();
	    }
	    ret = obj.stCSResFamilyCupApply.load(ref srcBuf, cutVer);
	    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
	    {
	        return ret;
	    }

	    return ret;
	}
	/// <summary>
	/// Loads stCSNotifyFamilyCupKnockOutRankAwardStatus, creating the object first when the field
	/// is null, then returning its load code.
	/// </summary>
	static TdrError.ErrorType load_stCSNotifyFamilyCupKnockOutRankAwardStatus(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	{
	    TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

	    if (null == obj.stCSNotifyFamilyCupKnockOutRankAwardStatus)
	    {
	         obj.stCSNotifyFamilyCupKnockOutRankAwardStatus = new CSNotifyFamilyCupKnockOutRankAwardStatus();
	    }
	    ret = obj.stCSNotifyFamilyCupKnockOutRankAwardStatus.load(ref srcBuf, cutVer);
	    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
	    {
	        return ret;
	    }

	    return ret;
	}
	/// <summary>
	/// Loads stCSReqFamilyCupKnockOutRankAward with srcBuf by ref and cutVer by value, so only the
	/// buffer can be changed for the caller.
	/// </summary>
	static TdrError.ErrorType load_stCSReqFamilyCupKnockOutRankAward(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	{
	    TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

	    if (null == obj.stCSReqFamilyCupKnockOutRankAward)
	    {
	         obj.stCSReqFamilyCupKnockOutRankAward = new CSReqFamilyCupKnockOutRankAward();
	    }
	    ret = obj.stCSReqFamilyCupKnockOutRankAward.load(ref srcBuf, cutVer);
	    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
	    {
	        return ret;
	    }

	    return ret;
	}
	/// <summary>
	/// Loads stCSReqShareClickOss with the same create-if-null, then load, step as every other
	/// method here.
	/// </summary>
	static TdrError.ErrorType load_stCSReqShareClickOss(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	{
	    TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

	    if (null == obj.stCSReqShareClickOss)
	    {
	         obj.stCSReqShareClickOss = new CSReqShareClickOss();
	    }
	    ret = obj.stCSReqShareClickOss.load(ref srcBuf, cutVer);
	    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
	    {
	        return ret;
	    }

	    return ret;
	}
	/// <summary>
	/// Loads stCSReqFamilyCupSeasonBettingInfo. TDR_NO_ERROR is returned only when
	/// CSReqFamilyCupSeasonBettingInfo.load reports it.
	/// </summary>
	static TdrError.ErrorType load_stCSReqFamilyCupSeasonBettingInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	{
	    TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

	    if (null == obj.stCSReqFamilyCupSeasonBettingInfo)
	    {
	         obj.stCSReqFamilyCupSeasonBettingInfo = new CSReqFamilyCupSeasonBettingInfo();
	    }
	    ret = obj.stCSReqFamilyCupSeasonBettingInfo.load(ref srcBuf, cutVer);
	    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
	    {
	        return ret;
	    }

	    return ret;
	}
	/// <summary>
	/// Loads stCSResFamilyCupSeasonBettingInfo. A reused instance is not cleared in this method
	/// before its load is called.
	/// </summary>
	static TdrError.ErrorType load_stCSResFamilyCupSeasonBettingInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	{
	    TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

	    if (null == obj.stCSResFamilyCupSeasonBettingInfo)
	    {
	         obj.stCSResFamilyCupSeasonBettingInfo = new CSResFamilyCupSeasonBettingInfo();
	    }
	    ret = obj.stCSResFamilyCupSeasonBettingInfo.load(ref srcBuf, cutVer);
	    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
	    {
	        return ret;
	    }

	    return ret;
	}
	/// <summary>
	/// Loads stCSReqFamilyCupSeasonBetting. No checking of the loaded values happens in this
	/// method.
	/// </summary>
	static TdrError.ErrorType load_stCSReqFamilyCupSeasonBetting(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	{
	    TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

	    if (null == obj.stCSReqFamilyCupSeasonBetting)
	    {
	         obj.stCSReqFamilyCupSeasonBetting = new CSReqFamilyCupSeasonBetting();
	    }
	    ret = obj.stCSReqFamilyCupSeasonBetting.load(ref srcBuf, cutVer);
	    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
	    {
	        return ret;
	    }

	    return ret;
	}
	/// <summary>
	/// Loads stCSResFamilyCupSeasonBetting. Its error, if any, becomes the method's result with
	/// nothing added.
	/// </summary>
	static TdrError.ErrorType load_stCSResFamilyCupSeasonBetting(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	{
	    TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

	    if (null == obj.stCSResFamilyCupSeasonBetting)
	    {
	         obj.stCSResFamilyCupSeasonBetting = new CSResFamilyCupSeasonBetting();
	    }
	    ret = obj.stCSResFamilyCupSeasonBetting.load(ref srcBuf, cutVer);
	    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
	    {
	        return ret;
	    }

	    return ret;
	}
	/// <summary>
	/// Loads stCSResEnterKuafuFamilyCup. A null field gets a new default instance before reading.
	/// </summary>
	static TdrError.ErrorType load_stCSResEnterKuafuFamilyCup(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	{
	    TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

	    if (null == obj.stCSResEnterKuafuFamilyCup)
	    {
	         obj.stCSResEnterKuafuFamilyCup = new CSResEnterKuafuFamilyCup();
	    }
	    ret = obj.stCSResEnterKuafuFamilyCup.load(ref srcBuf, cutVer);
	    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
	    {
	        return ret;
	    }

	    return ret;
	}
	/// <summary>
	/// Loads stCSNotifyKuafuFamilyCupBegin. The caller's buffer variable is shared by ref with the
	/// member's load.
	/// </summary>
	static TdrError.ErrorType load_stCSNotifyKuafuFamilyCupBegin(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	{
	    TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

	    if (null == obj.stCSNotifyKuafuFamilyCupBegin)
	    {
	         obj.stCSNotifyKuafuFamilyCupBegin = new CSNotifyKuafuFamilyCupBegin();
	    }
	    ret = obj.stCSNotifyKuafuFamilyCupBegin.load(ref srcBuf, cutVer);
	    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
	    {
	        return ret;
	    }

	    return ret;
	}
	/// <summary>
	/// Loads stCSReqEnterKuafuFamilyCup. Calling it on an obj whose field is already set loads into
	/// that same object.
	/// </summary>
	static TdrError.ErrorType load_stCSReqEnterKuafuFamilyCup(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	{
	    TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

	    if (null == obj.stCSReqEnterKuafuFamilyCup)
	    {
	         obj.stCSReqEnterKuafuFamilyCup = new CSReqEnterKuafuFamilyCup();
	    }
	    ret = obj.stCSReqEnterKuafuFamilyCup.load(ref srcBuf, cutVer);
	    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
	    {
	        return ret;
	    }

	    return ret;
	}
	/// <summary>
	/// Loads stCSNotifyKuafuFamilyCupWorldID, forwarding cutVer so the member sees the value the
	/// caller passed.
	/// </summary>
	static TdrError.ErrorType load_stCSNotifyKuafuFamilyCupWorldID(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	{
	    TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

	    if (null == obj.stCSNotifyKuafuFamilyCupWorldID)
	    {
	         obj.stCSNotifyKuafuFamilyCupWorldID = new CSNotifyKuafuFamilyCupWorldID();
	    }
	    ret = obj.stCSNotifyKuafuFamilyCupWorldID.load(ref srcBuf, cutVer);
	    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
	    {
	        return ret;
	    }

	    return ret;
	}
	/// <summary>
	/// Loads stCSReqGetCutFlagMapInfo. The field is left set after a failure, so check the returned
	/// code.
	/// </summary>
	static TdrError.ErrorType load_stCSReqGetCutFlagMapInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	{
	    TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

	    if (null == obj.stCSReqGetCutFlagMapInfo)
	    {
	         obj.stCSReqGetCutFlagMapInfo = new CSReqGetCutFlagMapInfo();
	    }
	    ret = obj.stCSReqGetCutFlagMapInfo.load(ref srcBuf, cutVer);
	    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
	    {
	        return ret;
	    }

	    return ret;
	}
	/// <summary>
	/// Loads stCSRspGetCutFlagMapInfo. Creation happens at most once per obj while the field stays
	/// non-null.
	/// </summary>
	static TdrError.ErrorType load_stCSRspGetCutFlagMapInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	{
	    TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

	    if (null == obj.stCSRspGetCutFlagMapInfo)
	    {
	         obj.stCSRspGetCutFlagMapInfo = new CSRspGetCutFlagMapInfo();
	    }
	    ret = obj.stCSRspGetCutFlagMapInfo.load(ref srcBuf, cutVer);
	    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
	    {
	        return ret;
	    }

	    return ret;
	}
	/// <summary>
	/// Loads stCSReqApplyCutFlag. The result is the load code of CSReqApplyCutFlag, untouched.
	/// </summary>
	static TdrError.ErrorType load_stCSReqApplyCutFlag(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	{
	    TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

	    if (null == obj.stCSReqApplyCutFlag)
	    {
	         obj.stCSReqApplyCutFlag = new CSReqApplyCutFlag();
	    }
	    ret = obj.stCSReqApplyCutFlag.load(ref srcBuf, cutVer);
	    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
	    {
	        return ret;
	    }

	    return ret;
	}
	/// <summary>
	/// Loads stCSRspApplyCutFlag. obj is not checked for null, so a null obj throws rather than
	/// returning an error.
	/// </summary>
	static TdrError.ErrorType load_stCSRspApplyCutFlag(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	{
	    TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

	    if (null == obj.stCSRspApplyCutFlag)
	    {
	         obj.stCSRspApplyCutFlag = new CSRspApplyCutFlag();
	    }
	    ret = obj.stCSRspApplyCutFlag.load(ref srcBuf, cutVer);
	    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
	    {
	        return ret;
	    }

	    return ret;
	}
	/// <summary>
	/// Loads stCSNotifyCutFlagStart into a new or reused object and returns what its load reports.
	/// </summary>
	static TdrError.ErrorType load_stCSNotifyCutFlagStart(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	{
	    TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

	    if (null == obj.stCSNotifyCutFlagStart)
	    {
	         obj.stCSNotifyCutFlagStart = new CSNotifyCutFlagStart();
	    }
	    ret = obj.stCSNotifyCutFlagStart.load(ref srcBuf, cutVer);
	    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
	    {
	        return ret;
	    }

	    return ret;
	}
	/// <summary>
	/// Loads stCSNotifyCutFlagEnd. No other member of obj is affected by this call.
	/// </summary>
	static TdrError.ErrorType load_stCSNotifyCutFlagEnd(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	{
	    TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

	    if (null == obj.stCSNotifyCutFlagEnd)
	    {
	         obj.stCSNotifyCutFlagEnd = new CSNotifyCutFlagEnd();
	    }
	    ret = obj.stCSNotifyCutFlagEnd.load(ref srcBuf, cutVer);
	    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
	    {
	        return ret;
	    }

	    return ret;
	}
	/// <summary>
	/// Loads stCSNotifyCutFlagInfo. Both return paths give the member's load code.
	/// </summary>
	static TdrError.ErrorType load_stCSNotifyCutFlagInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	{
	    TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

	    if (null == obj.stCSNotifyCutFlagInfo)
	    {
	         obj.stCSNotifyCutFlagInfo = new CSNotifyCutFlagInfo();
	    }
	    ret = obj.stCSNotifyCutFlagInfo.load(ref srcBuf, cutVer);
	    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
	    {
	        return ret;
	    }

	    return ret;
	}
	/// <summary>
	/// Loads stCSNotifyFlagNpcHP, creating CSNotifyFlagNpcHP on first use.
	/// </summary>
	static TdrError.ErrorType load_stCSNotifyFlagNpcHP(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	{
	    TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

	    if (null == obj.stCSNotifyFlagNpcHP)
	    {
	         obj.stCSNotifyFlagNpcHP = new CSNotifyFlagNpcHP();
	    }
	    ret = obj.stCSNotifyFlagNpcHP.load(ref srcBuf, cutVer);
	    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
	    {
	        return ret;
	    }

	    return ret;
	}
	/// <summary>
	/// Loads stCSNotifyCutFlagResult. Any change the member's load makes to srcBuf stays with the
	/// caller's variable.
	/// </summary>
	static TdrError.ErrorType load_stCSNotifyCutFlagResult(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	{
	    TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

	    if (null == obj.stCSNotifyCutFlagResult)
	    {
	         obj.stCSNotifyCutFlagResult = new CSNotifyCutFlagResult();
	    }
	    ret = obj.stCSNotifyCutFlagResult.load(ref srcBuf, cutVer);
	    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
	    {
	        return ret;
	    }

	    return ret;
	}
	/// <summary>
	/// Loads stCSReqBeautySendGift. An object already in the field is reused, not replaced.
	/// </summary>
	static TdrError.ErrorType load_stCSReqBeautySendGift(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	{
	    TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

	    if (null == obj.stCSReqBeautySendGift)
	    {
	         obj.stCSReqBeautySendGift = new CSReqBeautySendGift();
	    }
	    ret = obj.stCSReqBeautySendGift.load(ref srcBuf, cutVer);
	    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
	    {
	        return ret;
	    }

	    return ret;
	}
	/// <summary>
	/// Loads stCSResBeautySendGift. A failed load leaves the object in place and returns its code.
	/// </summary>
	static TdrError.ErrorType load_stCSResBeautySendGift(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	{
	    TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

	    if (null == obj.stCSResBeautySendGift)
	    {
	         obj.stCSResBeautySendGift = new CSResBeautySendGift();
	    }
	    ret = obj.stCSResBeautySendGift.load(ref srcBuf, cutVer);
	    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
	    {
	        return ret;
	    }

	    return ret;
	}
	/// <summary>
	/// Loads stCSNotifyBeautyGift through its own load, with the caller's buffer and cutVer.
	/// </summary>
	static TdrError.ErrorType load_stCSNotifyBeautyGift(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	{
	    TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

	    if (null == obj.stCSNotifyBeautyGift)
	    {
	         obj.stCSNotifyBeautyGift = new CSNotifyBeautyGift();
	    }
	    ret = obj.stCSNotifyBeautyGift.load(ref srcBuf, cutVer);
	    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
	    {
	        return ret;
	    }

	    return ret;
	}
	/// <summary>
	/// Loads stCSNotifyGiftToBeauty, default-constructing it only when the field is null.
	/// </summary>
	static TdrError.ErrorType load_stCSNotifyGiftToBeauty(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	{
	    TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

	    if (null == obj.stCSNotifyGiftToBeauty)
	    {
	         obj.stCSNotifyGiftToBeauty = new CSNotifyGiftToBeauty();
	    }
	    ret = obj.stCSNotifyGiftToBeauty.load(ref srcBuf, cutVer);
	    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
	    {
	        return ret;
	    }

	    return ret;
	}
	/// <summary>
	/// Loads stCSReqBeautyGiftRankVisibleInfo. Success means its load returned TDR_NO_ERROR;
	/// nothing more is checked.
	/// </summary>
	static TdrError.ErrorType load_stCSReqBeautyGiftRankVisibleInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	{
	    TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

	    if (null == obj.stCSReqBeautyGiftRankVisibleInfo)
	    {
	         obj.stCSReqBeautyGiftRankVisibleInfo = new CSReqBeautyGiftRankVisibleInfo();
	    }
	    ret = obj.stCSReqBeautyGiftRankVisibleInfo.load(ref srcBuf, cutVer);
	    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
	    {
	        return ret;
	    }

	    return ret;
	}
	/// <summary>
	/// Loads stCSResBeautyGiftRankVisibleInfo. The field is assigned before reading, so it is
	/// non-null after any call that returns.
	/// </summary>
	static TdrError.ErrorType load_stCSResBeautyGiftRankVisibleInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	{
	    TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

	    if (null == obj.stCSResBeautyGiftRankVisibleInfo)
	    {
	         obj.stCSResBeautyGiftRankVisibleInfo = new CSResBeautyGiftRankVisibleInfo();
	    }
	    ret = obj.stCSResBeautyGiftRankVisibleInfo.load(ref srcBuf, cutVer);
	    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
	    {
	        return ret;
	    }

	    return ret;
	}
	/// <summary>
	/// Loads stCSReqGetWorldIDName into a new or existing object, passing cutVer on.
	/// </summary>
	static TdrError.ErrorType load_stCSReqGetWorldIDName(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	{
	    TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

	    if (null == obj.stCSReqGetWorldIDName)
	    {
	         obj.stCSReqGetWorldIDName = new CSReqGetWorldIDName();
	    }
	    ret = obj.stCSReqGetWorldIDName.load(ref srcBuf, cutVer);
	    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
	    {
	        return ret;
	    }

	    return ret;
	}
	/// <summary>
	/// Loads stCSResGetWorldIDName. The method's code is exactly the member's load code.
	/// </summary>
	static TdrError.ErrorType load_stCSResGetWorldIDName(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	{
	    TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

	    if (null == obj.stCSResGetWorldIDName)
	    {
	         obj.stCSResGetWorldIDName = new CSResGetWorldIDName();
	    }
	    ret = obj.stCSResGetWorldIDName.load(ref srcBuf, cutVer);
	    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
	    {
	        return ret;
	    }

	    return ret;
	}
	/// <summary>
	/// Loads stCSNotifyBeautyRoomRadioList. Repeat loads reuse one instance per obj.
	/// </summary>
	static TdrError.ErrorType load_stCSNotifyBeautyRoomRadioList(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	{
	    TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

	    if (null == obj.stCSNotifyBeautyRoomRadioList)
	    {
	         obj.stCSNotifyBeautyRoomRadioList = new CSNotifyBeautyRoomRadioList();
	    }
	    ret = obj.stCSNotifyBeautyRoomRadioList.load(ref srcBuf, cutVer);
	    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
	    {
	        return ret;
	    }

	    return ret;
	}
	/// <summary>
	/// Loads stCSCreateBattle3v3TeamReq. A null field gets a fresh CSCreateBattle3v3TeamReq first.
	/// </summary>
	static TdrError.ErrorType load_stCSCreateBattle3v3TeamReq(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	{
	    TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

	    if (null == obj.stCSCreateBattle3v3TeamReq)
	    {
	         obj.stCSCreateBattle3v3TeamReq = new CSCreateBattle3v3TeamReq();
	    }
	    ret = obj.stCSCreateBattle3v3TeamReq.load(ref srcBuf, cutVer);
	    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
	    {
	        return ret;
	    }

	    return ret;
	}
	/// <summary>
	/// Loads stCSCreateBattle3v3TeamRes with the same create-if-null, load and pass-through of the
	/// error code.
	/// </summary>
	static TdrError.ErrorType load_stCSCreateBattle3v3TeamRes(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	{
	    TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

	    if (null == obj.stCSCreateBattle3v3TeamRes)
	    {
	         obj.stCSCreateBattle3v3TeamRes = new CSCreateBattle3v3TeamRes();
	    }
	    ret = obj.stCSCreateBattle3v3TeamRes.load(ref srcBuf, cutVer);
	    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
	    {
	        return ret;
	    }

	    return ret;
	}
}
}
