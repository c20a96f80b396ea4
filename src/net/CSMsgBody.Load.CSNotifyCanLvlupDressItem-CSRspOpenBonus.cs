/*
 * Decodes one member of a CSMsgBody from a TDR read buffer, with one private static loader per
 * st-prefixed member. Each loader makes sure its member exists, creating it only when null, then
 * passes the buffer and cut version to that member's own load and returns the TdrError it gets.
 * The member's load does all the decoding; these wrappers add on-demand allocation and pass back
 * its status. No loader touches any member but its own, so the caller's choice of loader decides
 * which member of the body is filled. No state is shared beyond the obj and buffer passed in.
 */
using System.Xml.Serialization;

namespace net
{
	public partial class CSMsgBody
	{
		#region  REUQEST / RESPONSE METHOD
		#region load
	
	        /// <summary>
	        /// obj must be non-null: the first statement dereferences it, so a null obj throws
	        /// NullReferenceException before any bytes are read from srcBuf.
	        /// </summary>
	        private static TdrError.ErrorType load_stCSNotifyCanLvlupDressItem(CSMsgBody obj, ref TdrReadBuf srcBuf,uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            // Creating only when null means a body used again keeps its existing
            // stCSNotifyCanLvlupDressItem instance, and load is then called on that same object
            // rather than on a new one.
            if (obj.stCSNotifyCanLvlupDressItem == null)
			{
				obj.stCSNotifyCanLvlupDressItem = new CSNotifyCanLvlupDressItem();
			}
		
			// cutVer passes through untouched; this wrapper never looks at it, so any handling
			// that depends on the version lives inside the member's own load.
			ret = obj.stCSNotifyCanLvlupDressItem.load(ref srcBuf, cutVer);
			
			// Both exits yield the value load returned: an error code comes back at once, and
			// success reaches the final return still holding TDR_NO_ERROR.
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
			
            return ret;
        }

	        /// <summary>
	        /// Loader for stCSReqIxdefenUpDressItem; like every loader here it is static and gets
	        /// the body as obj, so it reads and writes only through that argument.
	        /// </summary>
	        private static TdrError.ErrorType load_stCSReqIxdefenUpDressItem(CSMsgBody obj, ref TdrReadBuf srcBuf,uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            // The member is assigned before load runs, so if load fails the member stays set to
            // the instance load was working on and does not go back to null.
            if (obj.stCSReqIxdefenUpDressItem == null)
			{
				obj.stCSReqIxdefenUpDressItem = new CSReqIxdefenUpDressItem();
			}
		
			// srcBuf goes by ref, so the callee works on the caller's own variable rather than a
			// copy, and the caller sees whatever state load leaves it in.
			ret = obj.stCSReqIxdefenUpDressItem.load(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
			
            return ret;
        }

	        /// <summary>
	        /// Loader for stCSResIxdefenUpDressItem. Example: on a new body the member is null, one
	        /// instance is made and loaded; a second call on the same body skips allocation and
	        /// loads into that instance.
	        /// </summary>
	        private static TdrError.ErrorType load_stCSResIxdefenUpDressItem(CSMsgBody obj, ref TdrReadBuf srcBuf,uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSResIxdefenUpDressItem == null)
			{
				obj.stCSResIxdefenUpDressItem = new CSResIxdefenUpDressItem();
			}
		
			// Whatever load returns, success or error, is what this method returns; nothing is
			// logged, retried or wrapped.
			ret = obj.stCSResIxdefenUpDressItem.load(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
			
            return ret;
        }

	        /// <summary>
	        /// Loader for stCSReqDressWardrobeAttr; it reads nothing itself, so how many bytes it
	        /// consumes is decided entirely by that member's load.
	        /// </summary>
	        private static TdrError.ErrorType load_stCSReqDressWardrobeAttr(CSMsgBody obj, ref TdrReadBuf srcBuf,uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            // The null test is the only guard; an existing instance is handed to load as it is.
            if (obj.stCSReqDressWardrobeAttr == null)
			{
				obj.stCSReqDressWardrobeAttr = new CSReqDressWardrobeAttr();
			}
		
			ret = obj.stCSReqDressWardrobeAttr.load(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
			
            return ret;
        }

	        /// <summary>
	        /// Loader for stCSResDressWardrobeAttr; a failure leaves the member allocated, so code
	        /// that checks the member for null cannot tell a failed load from a good one.
	        /// </summary>
	        private static TdrError.ErrorType load_stCSResDressWardrobeAttr(CSMsgBody obj, ref TdrReadBuf srcBuf,uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSResDressWardrobeAttr == null)
			{
				obj.stCSResDressWardrobeAttr = new CSResDressWardrobeAttr();
			}
		
			// If load reports an error E, E is returned at once; the caller has to check the
			// result to know the member's data is usable.
			ret = obj.stCSResDressWardrobeAttr.load(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
			
            return ret;
        }

	        /// <summary>
	        /// Loader for stCSReqUsedDressItemList; the body instance, not this method, holds the
	        /// decoded result once it returns.
	        /// </summary>
	        private static TdrError.ErrorType load_stCSReqUsedDressItemList(CSMsgBody obj, ref TdrReadBuf srcBuf,uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            // Lazy creation keeps members that are never loaded at null, so only the member for
            // the loader actually called is allocated.
            if (obj.stCSReqUsedDressItemList == null)
			{
				obj.stCSReqUsedDressItemList = new CSReqUsedDressItemList();
			}
		
			ret = obj.stCSReqUsedDressItemList.load(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
			
            return ret;
        }

	        /// <summary>
	        /// Loader for stCSResUsedDressItemList; the status it returns comes from the member's
	        /// load with no change.
	        /// </summary>
	        private static TdrError.ErrorType load_stCSResUsedDressItemList(CSMsgBody obj, ref TdrReadBuf srcBuf,uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSResUsedDressItemList == null)
			{
				obj.stCSResUsedDressItemList = new CSResUsedDressItemList();
			}
		
			// Decoding is delegated, so the layout read from the buffer is defined by the member's
			// type and the cut version passed along.
			ret = obj.stCSResUsedDressItemList.load(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
			
            return ret;
        }

	        /// <summary>
	        /// Loader for stCSReqMilitaryLevelUp; no bounds or version checks happen here, only in
	        /// the member's load.
	        /// </summary>
	        private static TdrError.ErrorType load_stCSReqMilitaryLevelUp(CSMsgBody obj, ref TdrReadBuf srcBuf,uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            // On a body that already carries this member from earlier use, no new object is made
            // and references held elsewhere still point to the instance being loaded.
            if (obj.stCSReqMilitaryLevelUp == null)
			{
				obj.stCSReqMilitaryLevelUp = new CSReqMilitaryLevelUp();
			}
		
			ret = obj.stCSReqMilitaryLevelUp.load(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
			
            return ret;
        }

	        /// <summary>
	        /// Loader for stCSResMilitaryLevelUp; calling it twice on one body loads twice into the
	        /// same member instance.
	        /// </summary>
	        private static TdrError.ErrorType load_stCSResMilitaryLevelUp(CSMsgBody obj, ref TdrReadBuf srcBuf,uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSResMilitaryLevelUp == null)
			{
				obj.stCSResMilitaryLevelUp = new CSResMilitaryLevelUp();
			}
		
			// The ref buffer is the shared channel between successive loader calls made on the
			// same srcBuf variable by the caller.
			ret = obj.stCSResMilitaryLevelUp.load(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
			
            return ret;
        }

	        /// <summary>
	        /// Loader for stCSReqGetMilitaryAward; obj is updated in place and is not returned, so
	        /// the only output besides the member is the error code.
	        /// </summary>
	        private static TdrError.ErrorType load_stCSReqGetMilitaryAward(CSMsgBody obj, ref TdrReadBuf srcBuf,uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqGetMilitaryAward == null)
			{
				obj.stCSReqGetMilitaryAward = new CSReqGetMilitaryAward();
			}
		
			// Status from load goes straight into ret, replacing the initial TDR_NO_ERROR on every
			// path.
			ret = obj.stCSReqGetMilitaryAward.load(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
			
            return ret;
        }

	        /// <summary>
	        /// Loader for stCSResGetMilitaryAward; the steps follow a fixed order of null check,
	        /// allocate if needed, load, return status.
	        /// </summary>
	        private static TdrError.ErrorType load_stCSResGetMilitaryAward(CSMsgBody obj, ref TdrReadBuf srcBuf,uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            // Allocation has to come before load, since load is an instance method and would throw
            // on a null member.
            if (obj.stCSResGetMilitaryAward == null)
			{
				obj.stCSResGetMilitaryAward = new CSResGetMilitaryAward();
			}
		
			ret = obj.stCSResGetMilitaryAward.load(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
			
            return ret;
        }

	        /// <summary>
	        /// Loader for stCSReqGetMilitaryAwardStatus; it neither reads from nor writes to any
	        /// other member of obj.
	        /// </summary>
	        private static TdrError.ErrorType load_stCSReqGetMilitaryAwardStatus(CSMsgBody obj, ref TdrReadBuf srcBuf,uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqGetMilitaryAwardStatus == null)
			{
				obj.stCSReqGetMilitaryAwardStatus = new CSReqGetMilitaryAwardStatus();
			}
		
			// cutVer reaches the member unchanged; the value the caller passes is the one the
			// member's load sees.
			ret = obj.stCSReqGetMilitaryAwardStatus.load(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
			
            return ret;
        }

	        /// <summary>
	        /// Loader for stCSResGetMilitaryAwardStatus; a result other than TDR_NO_ERROR means the
	        /// member's contents should not be relied on.
	        /// </summary>
	        private static TdrError.ErrorType load_stCSResGetMilitaryAwardStatus(CSMsgBody obj, ref TdrReadBuf srcBuf,uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSResGetMilitaryAwardStatus == null)
			{
				obj.stCSResGetMilitaryAwardStatus = new CSResGetMilitaryAwardStatus();
			}
		
			ret = obj.stCSResGetMilitaryAwardStatus.load(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
			
            return ret;
        }

	        /// <summary>
	        /// Loader for stCSReqBurnMilitaryArmMerit; each call allocates at most one new object,
	        /// and only when the member is null.
	        /// </summary>
	        private static TdrError.ErrorType load_stCSReqBurnMilitaryArmMerit(CSMsgBody obj, ref TdrReadBuf srcBuf,uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqBurnMilitaryArmMerit == null)
			{
				obj.stCSReqBurnMilitaryArmMerit = new CSReqBurnMilitaryArmMerit();
			}
		
			// Reading happens only inside the member's load; this method neither moves nor
			// inspects the buffer itself.
			ret = obj.stCSReqBurnMilitaryArmMerit.load(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
			
            return ret;
        }

	        /// <summary>
	        /// Loader for stCSResBurnMilitaryArmMerit, returning the member's TdrError status to
	        /// the caller.
	        /// </summary>
	        private static TdrError.ErrorType load_stCSResBurnMilitaryArmMerit(CSMsgBody obj, ref TdrReadBuf srcBuf,uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            // Replacing this member with a fresh instance beforehand is the caller's job; this
            // check keeps any non-null one.
            if (obj.stCSResBurnMilitaryArmMerit == null)
			{
				obj.stCSResBurnMilitaryArmMerit = new CSResBurnMilitaryArmMerit();
			}
		
			ret = obj.stCSResBurnMilitaryArmMerit.load(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
			
            return ret;
        }

	        /// <summary>
	        /// Loader for stCSReqGetArmMeritThreshold; obj and srcBuf come straight from the
	        /// caller, and no other state is involved.
	        /// </summary>
	        private static TdrError.ErrorType load_stCSReqGetArmMeritThreshold(CSMsgBody obj, ref TdrReadBuf srcBuf,uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqGetArmMeritThreshold == null)
			{
				obj.stCSReqGetArmMeritThreshold = new CSReqGetArmMeritThreshold();
			}
		
			// Example: if load returns TDR_NO_ERROR, the error branch is skipped and TDR_NO_ERROR
			// is returned at the end.
			ret = obj.stCSReqGetArmMeritThreshold.load(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
			
            return ret;
        }

	        /// <summary>
	        /// Loader for stCSResGetArmMeritThreshold; a null obj throws at the null test before
	        /// any allocation.
	        /// </summary>
	        private static TdrError.ErrorType load_stCSResGetArmMeritThreshold(CSMsgBody obj, ref TdrReadBuf srcBuf,uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSResGetArmMeritThreshold == null)
			{
				obj.stCSResGetArmMeritThreshold = new CSResGetArmMeritThreshold();
			}
		
			ret = obj.stCSResGetArmMeritThreshold.load(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
			
            return ret;
        }

	        /// <summary>
	        /// Loader for stCSReqGetMilitaryData; only this member is created on demand here.
	        /// </summary>
	        private static TdrError.ErrorType load_stCSReqGetMilitaryData(CSMsgBody obj, ref TdrReadBuf srcBuf,uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqGetMilitaryData == null)
			{
				obj.stCSReqGetMilitaryData = new CSReqGetMilitaryData();
			}
		
			// The member's load receives the same buffer variable, so several loaders called one
			// after another on one srcBuf share its state.
			ret = obj.stCSReqGetMilitaryData.load(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
			
            return ret;
        }

	        /// <summary>
	        /// Loader for stCSResGetMilitaryData; its result depends only on the member's load and
	        /// the buffer contents passed in.
	        /// </summary>
	        private static TdrError.ErrorType load_stCSResGetMilitaryData(CSMsgBody obj, ref TdrReadBuf srcBuf,uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSResGetMilitaryData == null)
			{
				obj.stCSResGetMilitaryData = new CSResGetMilitaryData();
			}
		
			// An error from load leaves the member set to the instance load was working on.
			ret = obj.stCSResGetMilitaryData.load(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
			
            return ret;
        }

	        /// <summary>
	        /// Loader for stCSReqPlayStory; being static, it can run for any CSMsgBody passed as
	        /// obj.
	        /// </summary>
	        private static TdrError.ErrorType load_stCSReqPlayStory(CSMsgBody obj, ref TdrReadBuf srcBuf,uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            // A member already set from earlier use is kept; it is not reset here before load is
            // called on it.
            if (obj.stCSReqPlayStory == null)
			{
				obj.stCSReqPlayStory = new CSReqPlayStory();
			}
		
			ret = obj.stCSReqPlayStory.load(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
			
            return ret;
        }

	        /// <summary>
	        /// Loader for stCSNotifyPlayStory, allocating the member when missing and returning
	        /// load's status.
	        /// </summary>
	        private static TdrError.ErrorType load_stCSNotifyPlayStory(CSMsgBody obj, ref TdrReadBuf srcBuf,uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSNotifyPlayStory == null)
			{
				obj.stCSNotifyPlayStory = new CSNotifyPlayStory();
			}
		
			// The call order matters: the member is guaranteed non-null here because the preceding
			// block created it if needed.
			ret = obj.stCSNotifyPlayStory.load(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
			
            return ret;
        }

	        /// <summary>
	        /// Loader for stCSReqFinishQteAward; the TdrError it returns comes from the member's
	        /// load with no change.
	        /// </summary>
	        private static TdrError.ErrorType load_stCSReqFinishQteAward(CSMsgBody obj, ref TdrReadBuf srcBuf,uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqFinishQteAward == null)
			{
				obj.stCSReqFinishQteAward = new CSReqFinishQteAward();
			}
		
			// cutVer passes through as given; this method has no default and does no clamping.
			ret = obj.stCSReqFinishQteAward.load(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
			
            return ret;
        }

	        /// <summary>
	        /// Loader for stCSResFinishQteAward; on failure the caller gets the same error enum
	        /// value load produced.
	        /// </summary>
	        private static TdrError.ErrorType load_stCSResFinishQteAward(CSMsgBody obj, ref TdrReadBuf srcBuf,uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSResFinishQteAward == null)
			{
				obj.stCSResFinishQteAward = new CSResFinishQteAward();
			}
		
			ret = obj.stCSResFinishQteAward.load(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
			
            return ret;
        }

	        /// <summary>
	        /// Loader for stCSReqEnterRestMode; a null member is the only condition that triggers
	        /// allocation.
	        /// </summary>
	        private static TdrError.ErrorType load_stCSReqEnterRestMode(CSMsgBody obj, ref TdrReadBuf srcBuf,uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqEnterRestMode == null)
			{
				obj.stCSReqEnterRestMode = new CSReqEnterRestMode();
			}
		
			// Decoding the member's fields is entirely the member's work; this method adds no
			// reads of its own.
			ret = obj.stCSReqEnterRestMode.load(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
			
            return ret;
        }

	        /// <summary>
	        /// Loader for stCSReqExitRestMode; the body is changed in place through obj.
	        /// </summary>
	        private static TdrError.ErrorType load_stCSReqExitRestMode(CSMsgBody obj, ref TdrReadBuf srcBuf,uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            // With a non-null member, no allocation happens and load runs on that existing
            // instance.
            if (obj.stCSReqExitRestMode == null)
			{
				obj.stCSReqExitRestMode = new CSReqExitRestMode();
			}
		
			ret = obj.stCSReqExitRestMode.load(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
			
            return ret;
        }

	        /// <summary>
	        /// Loader for stCSNotifyRestModeExp; exactly one member load runs per call.
	        /// </summary>
	        private static TdrError.ErrorType load_stCSNotifyRestModeExp(CSMsgBody obj, ref TdrReadBuf srcBuf,uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSNotifyRestModeExp == null)
			{
				obj.stCSNotifyRestModeExp = new CSNotifyRestModeExp();
			}
		
			// Example: a load that fails with code E makes this method return E, and the member
			// stays allocated.
			ret = obj.stCSNotifyRestModeExp.load(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
			
            return ret;
        }

	        /// <summary>
	        /// Loader for stCSReqBuyExpGetData; the other members of obj are left untouched
	        /// whatever the outcome.
	        /// </summary>
	        private static TdrError.ErrorType load_stCSReqBuyExpGetData(CSMsgBody obj, ref TdrReadBuf srcBuf,uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqBuyExpGetData == null)
			{
				obj.stCSReqBuyExpGetData = new CSReqBuyExpGetData();
			}
		
			ret = obj.stCSReqBuyExpGetData.load(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
			
            return ret;
        }

	        /// <summary>
	        /// Loader for stCSNotifyBuyExpData, creating the member only when it is null.
	        /// </summary>
	        private static TdrError.ErrorType load_stCSNotifyBuyExpData(CSMsgBody obj, ref TdrReadBuf srcBuf,uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSNotifyBuyExpData == null)
			{
				obj.stCSNotifyBuyExpData = new CSNotifyBuyExpData();
			}
		
			// The buffer is passed by ref so the member's load works on the caller's own srcBuf
			// variable.
			ret = obj.stCSNotifyBuyExpData.load(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
			
            return ret;
        }

	        /// <summary>
	        /// Loader for stCSReqBuyExpRelease; its return value is load's status and nothing else.
	        /// </summary>
	        private static TdrError.ErrorType load_stCSReqBuyExpRelease(CSMsgBody obj, ref TdrReadBuf srcBuf,uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqBuyExpRelease == null)
			{
				obj.stCSReqBuyExpRelease = new CSReqBuyExpRelease();
			}
		
			ret = obj.stCSReqBuyExpRelease.load(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
			
            return ret;
        }

	        /// <summary>
	        /// Loader for stCSReqBuyExpComplete; the caller must pass the obj whose member it wants
	        /// filled, as this method uses no other body.
	        /// </summary>
	        private static TdrError.ErrorType load_stCSReqBuyExpComplete(CSMsgBody obj, ref TdrReadBuf srcBuf,uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqBuyExpComplete == null)
			{
				obj.stCSReqBuyExpComplete = new CSReqBuyExpComplete();
			}
		
			ret = obj.stCSReqBuyExpComplete.load(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
			
            return ret;
        }

	        /// <summary>
	        /// Loader for stCSReqBuyExpIcon, reusing an existing member and creating one otherwise.
	        /// </summary>
	        private static TdrError.ErrorType load_stCSReqBuyExpIcon(CSMsgBody obj, ref TdrReadBuf srcBuf,uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqBuyExpIcon == null)
			{
				obj.stCSReqBuyExpIcon = new CSReqBuyExpIcon();
			}
		
			ret = obj.stCSReqBuyExpIcon.load(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
			
            return ret;
        }

	        /// <summary>
	        /// Loader for stCSResBuyExpIcon; what it returns mirrors what the member's load
	        /// reported.
	        /// </summary>
	        private static TdrError.ErrorType load_stCSResBuyExpIcon(CSMsgBody obj, ref TdrReadBuf srcBuf,uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSResBuyExpIcon == null)
			{
				obj.stCSResBuyExpIcon = new CSResBuyExpIcon();
			}
		
			ret = obj.stCSResBuyExpIcon.load(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
			
            return ret;
        }

	        /// <summary>
	        /// Loader for stCSReqLevelLagAwardData; at most one object is allocated per call.
	        /// </summary>
	        private static TdrError.ErrorType load_stCSReqLevelLagAwardData(CSMsgBody obj, ref TdrReadBuf srcBuf,uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqLevelLagAwardData == null)
			{
				obj.stCSReqLevelLagAwardData = new CSReqLevelLagAwardData();
			}
		
			ret = obj.stCSReqLevelLagAwardData.load(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
			
            return ret;
        }

	        /// <summary>
	        /// Loader for stCSReqGetLevelLagAward; a non-success status leaves the member
	        /// allocated.
	        /// </summary>
	        private static TdrError.ErrorType load_stCSReqGetLevelLagAward(CSMsgBody obj, ref TdrReadBuf srcBuf,uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqGetLevelLagAward == null)
			{
				obj.stCSReqGetLevelLagAward = new CSReqGetLevelLagAward();
			}
		
			ret = obj.stCSReqGetLevelLagAward.load(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
			
            return ret;
        }

	        /// <summary>
	        /// Loader for stCSNotifyLevelLagAwardData, handing srcBuf and cutVer to that member's
	        /// load as given.
	        /// </summary>
	        private static TdrError.ErrorType load_stCSNotifyLevelLagAwardData(CSMsgBody obj, ref TdrReadBuf srcBuf,uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSNotifyLevelLagAwardData == null)
			{
				obj.stCSNotifyLevelLagAwardData = new CSNotifyLevelLagAwardData();
			}
		
			ret = obj.stCSNotifyLevelLagAwardData.load(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
			
            return ret;
        }

	        /// <summary>
	        /// Loader for stCSReqStoreDoubleExp; a null obj throws on the first member access.
	        /// </summary>
	        private static TdrError.ErrorType load_stCSReqStoreDoubleExp(CSMsgBody obj, ref TdrReadBuf srcBuf,uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqStoreDoubleExp == null)
			{
				obj.stCSReqStoreDoubleExp = new CSReqStoreDoubleExp();
			}
		
			ret = obj.stCSReqStoreDoubleExp.load(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
			
            return ret;
        }

	        /// <summary>
	        /// Loader for stCSResStoreDoubleExp; the decoded data stays in the member after return.
	        /// </summary>
	        private static TdrError.ErrorType load_stCSResStoreDoubleExp(CSMsgBody obj, ref TdrReadBuf srcBuf,uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSResStoreDoubleExp == null)
			{
				obj.stCSResStoreDoubleExp = new CSResStoreDoubleExp();
			}
		
			ret = obj.stCSResStoreDoubleExp.load(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
			
            return ret;
        }

	        /// <summary>
	        /// Loader for stCSReqSendFlower, following the same allocate-then-load order as the
	        /// other loaders in this class.
	        /// </summary>
	        private static TdrError.ErrorType load_stCSReqSendFlower(CSMsgBody obj, ref TdrReadBuf srcBuf,uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqSendFlower == null)
			{
				obj.stCSReqSendFlower = new CSReqSendFlower();
			}
		
			ret = obj.stCSReqSendFlower.load(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
			
            return ret;
        }

	        /// <summary>
	        /// Loader for stCSReqRecvFlower; only this member of obj may be created by the call.
	        /// </summary>
	        private static TdrError.ErrorType load_stCSReqRecvFlower(CSMsgBody obj, ref TdrReadBuf srcBuf,uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqRecvFlower == null)
			{
				obj.stCSReqRecvFlower = new CSReqRecvFlower();
			}
		
			ret = obj.stCSReqRecvFlower.load(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
			
            return ret;
        }

	        /// <summary>
	        /// Loader for stCSResRecvFlower; load's TdrError goes to the caller as it is.
	        /// </summary>
	        private static TdrError.ErrorType load_stCSResRecvFlower(CSMsgBody obj, ref TdrReadBuf srcBuf,uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSResRecvFlower == null)
			{
				obj.stCSResRecvFlower = new CSResRecvFlower();
			}
		
			ret = obj.stCSResRecvFlower.load(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
			
            return ret;
        }

	        /// <summary>
	        /// Loader for stCSNotifyRecvFlowerRecordNum, creating the member when it is null and
	        /// loading it from srcBuf.
	        /// </summary>
	        private static TdrError.ErrorType load_stCSNotifyRecvFlowerRecordNum(CSMsgBody obj, ref TdrReadBuf srcBuf,uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSNotifyRecvFlowerRecordNum == null)
			{
				obj.stCSNotifyRecvFlowerRecordNum = new CSNotifyRecvFlowerRecordNum();
			}
		
			ret = obj.stCSNotifyRecvFlowerRecordNum.load(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
			
            return ret;
        }

	        /// <summary>
	        /// Loader for stCSNotifyRecvFlowerExtraScore; its outcome is the status the member's
	        /// load returns.
	        /// </summary>
	        private static TdrError.ErrorType load_stCSNotifyRecvFlowerExtraScore(CSMsgBody obj, ref TdrReadBuf srcBuf,uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSNotifyRecvFlowerExtraScore == null)
			{
				obj.stCSNotifyRecvFlowerExtraScore = new CSNotifyRecvFlowerExtraScore();
			}
		
			ret = obj.stCSNotifyRecvFlowerExtraScore.load(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
			
            return ret;
        }

	        /// <summary>
	        /// Loader for stCSResSendFlower; an existing instance is loaded in place instead of
	        /// being replaced.
	        /// </summary>
	        private static TdrError.ErrorType load_stCSResSendFlower(CSMsgBody obj, ref TdrReadBuf srcBuf,uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSResSendFlower == null)
			{
				obj.stCSResSendFlower = new CSResSendFlower();
			}
		
			ret = obj.stCSResSendFlower.load(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
			
            return ret;
        }

	        /// <summary>
	        /// Loader for stCSReqThankSendFlower; cutVer is forwarded without being checked.
	        /// </summary>
	        private static TdrError.ErrorType load_stCSReqThankSendFlower(CSMsgBody obj, ref TdrReadBuf srcBuf,uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqThankSendFlower == null)
			{
				obj.stCSReqThankSendFlower = new CSReqThankSendFlower();
			}
		
			ret = obj.stCSReqThankSendFlower.load(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
			
            return ret;
        }

	        /// <summary>
	        /// Loader for stCSNotifyXGameBenefitStat, allocating the member on demand before it is
	        /// loaded.
	        /// </summary>
	        private static TdrError.ErrorType load_stCSNotifyXGameBenefitStat(CSMsgBody obj, ref TdrReadBuf srcBuf,uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSNotifyXGameBenefitStat == null)
			{
				obj.stCSNotifyXGameBenefitStat = new CSNotifyXGameBenefitStat();
			}
		
			ret = obj.stCSNotifyXGameBenefitStat.load(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
			
            return ret;
        }

	        /// <summary>
	        /// Loader for stCSReqGetXGameBenefitStat; after a failure the member is still non-null.
	        /// </summary>
	        private static TdrError.ErrorType load_stCSReqGetXGameBenefitStat(CSMsgBody obj, ref TdrReadBuf srcBuf,uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqGetXGameBenefitStat == null)
			{
				obj.stCSReqGetXGameBenefitStat = new CSReqGetXGameBenefitStat();
			}
		
			ret = obj.stCSReqGetXGameBenefitStat.load(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
			
            return ret;
        }

	        /// <summary>
	        /// Loader for stCSResGetXGameBenefitStat, returning the member's load status.
	        /// </summary>
	        private static TdrError.ErrorType load_stCSResGetXGameBenefitStat(CSMsgBody obj, ref TdrReadBuf srcBuf,uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSResGetXGameBenefitStat == null)
			{
				obj.stCSResGetXGameBenefitStat = new CSResGetXGameBenefitStat();
			}
		
			ret = obj.stCSResGetXGameBenefitStat.load(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
			
            return ret;
        }

	        /// <summary>
	        /// Loader for stCSReqGetXGameBenefitAward; the read itself happens only through the
	        /// member's load.
	        /// </summary>
	        private static TdrError.ErrorType load_stCSReqGetXGameBenefitAward(CSMsgBody obj, ref TdrReadBuf srcBuf,uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqGetXGameBenefitAward == null)
			{
				obj.stCSReqGetXGameBenefitAward = new CSReqGetXGameBenefitAward();
			}
		
			ret = obj.stCSReqGetXGameBenefitAward.load(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
			
            return ret;
        }

	        /// <summary>
	        /// Loader for stCSResGetXGameBenefitAward; a successful call returns TDR_NO_ERROR and
	        /// leaves the member filled by load.
	        /// </summary>
	        private static TdrError.ErrorType load_stCSResGetXGameBenefitAward(CSMsgBody obj, ref TdrReadBuf srcBuf,uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSResGetXGameBenefitAward == null)
			{
				obj.stCSResGetXGameBenefitAward = new CSResGetXGameBenefitAward();
			}
		
			ret = obj.stCSResGetXGameBenefitAward.load(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
			
            return ret;
        }

	        /// <summary>
	        /// Loader for stCSReqGetXGameBindStat; no member except this one is read or written.
	        /// </summary>
	        private static TdrError.ErrorType load_stCSReqGetXGameBindStat(CSMsgBody obj, ref TdrReadBuf srcBuf,uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqGetXGameBindStat == null)
			{
				obj.stCSReqGetXGameBindStat = new CSReqGetXGameBindStat();
			}
		
			ret = obj.stCSReqGetXGameBindStat.load(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
			
            return ret;
        }

	        /// <summary>
	        /// Loader for stCSResGetXGameBindStat, allocating on null and passing back load's
	        /// result.
	        /// </summary>
	        private static TdrError.ErrorType load_stCSResGetXGameBindStat(CSMsgBody obj, ref TdrReadBuf srcBuf,uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSResGetXGameBindStat == null)
			{
				obj.stCSResGetXGameBindStat = new CSResGetXGameBindStat();
			}
		
			ret = obj.stCSResGetXGameBindStat.load(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
			
            return ret;
        }

	        /// <summary>
	        /// Loader for stCSReqSendBonus; the body passed as obj keeps the member once it has
	        /// been created.
	        /// </summary>
	        private static TdrError.ErrorType load_stCSReqSendBonus(CSMsgBody obj, ref TdrReadBuf srcBuf,uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqSendBonus == null)
			{
				obj.stCSReqSendBonus = new CSReqSendBonus();
			}
		
			ret = obj.stCSReqSendBonus.load(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
			
            return ret;
        }

	        /// <summary>
	        /// Loader for stCSRspSendBonus; its error handling is the same early return of load's
	        /// code.
	        /// </summary>
	        private static TdrError.ErrorType load_stCSRspSendBonus(CSMsgBody obj, ref TdrReadBuf srcBuf,uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSRspSendBonus == null)
			{
				obj.stCSRspSendBonus = new CSRspSendBonus();
			}
		
			ret = obj.stCSRspSendBonus.load(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
			
            return ret;
        }

	        /// <summary>
	        /// Loader for stCSNotifyNewBonus; the member is created only if absent.
	        /// </summary>
	        private static TdrError.ErrorType load_stCSNotifyNewBonus(CSMsgBody obj, ref TdrReadBuf srcBuf,uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSNotifyNewBonus == null)
			{
				obj.stCSNotifyNewBonus = new CSNotifyNewBonus();
			}
		
			ret = obj.stCSNotifyNewBonus.load(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
			
            return ret;
        }

	        /// <summary>
	        /// Loader for stCSReqGetBonusList; srcBuf is passed by ref down to the member's load.
	        /// </summary>
	        private static TdrError.ErrorType load_stCSReqGetBonusList(CSMsgBody obj, ref TdrReadBuf srcBuf,uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqGetBonusList == null)
			{
				obj.stCSReqGetBonusList = new CSReqGetBonusList();
			}
		
			ret = obj.stCSReqGetBonusList.load(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
			
            return ret;
        }

	        /// <summary>
	        /// Loader for stCSRspGetBonusList, returning whatever status the member's load gives.
	        /// </summary>
	        private static TdrError.ErrorType load_stCSRspGetBonusList(CSMsgBody obj, ref TdrReadBuf srcBuf,uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSRspGetBonusList == null)
			{
				obj.stCSRspGetBonusList = new CSRspGetBonusList();
			}
		
			ret = obj.stCSRspGetBonusList.load(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
			
            return ret;
        }

	        /// <summary>
	        /// Loader for stCSReqOpenBonus; a null member is allocated before load is called on it.
	        /// </summary>
	        private static TdrError.ErrorType load_stCSReqOpenBonus(CSMsgBody obj, ref TdrReadBuf srcBuf,uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqOpenBonus == null)
			{
				obj.stCSReqOpenBonus = new CSReqOpenBonus();
			}
		
			ret = obj.stCSReqOpenBonus.load(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
			
            return ret;
        }

	        /// <summary>
	        /// Loader for stCSRspOpenBonus, the last in this group; like the others it fills only
	        /// its own member and returns the member's load status.
	        /// </summary>
	        private static TdrError.ErrorType load_stCSRspOpenBonus(CSMsgBody obj, ref TdrReadBuf srcBuf,uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSRspOpenBonus == null)
			{
				obj.stCSRspOpenBonus = new CSRspOpenBonus();
			}
		
			// Once this call returns, the result tells the caller whether stCSRspOpenBonus holds
			// fully loaded data.
			ret = obj.stCSRspOpenBonus.load(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
			
            return ret;
        }

		#endregion
	
		#endregion
	}
	
}
