/*
 * Fills in the CSMsgBody sub-message fields from stCSNotifyTengSheActStart through
 * stCSReqGetBetElephantInfo, with one static helper per field. Each helper takes the message body
 * as a parameter. It creates the field's object only when the field is null, then calls that
 * object's construct() and hands its TdrError.ErrorType straight back. The helpers share no state
 * beyond the CSMsgBody they are given and do not call one another, so they can run in any order;
 * the caller decides which field to build. They are static members with no access modifier, so
 * they are private to CSMsgBody and can only be reached from its other partial parts.
 */
namespace net
{  

    public partial class CSMsgBody {
    /// <summary>
    /// Builds the stCSNotifyTengSheActStart member of obj and returns the error code from its
    /// construct() call. Every helper below has the same shape: a null check that allocates, one
    /// construct() call, and a return of that call's result.
    /// </summary>
    static TdrError.ErrorType construct_stCSNotifyTengSheActStart(CSMsgBody obj)
    {
        // _error starts as TDR_NO_ERROR, but the construct() result always overwrites it, so this
        // initial value never reaches the caller.
        TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
        // A null obj fails here with a NullReferenceException, before any allocation, because the
        // field is read through obj.
        if (obj.stCSNotifyTengSheActStart == null)
        {
            // The new instance is stored on obj before construct() runs, so if construct() then
            // fails, the half-built object stays attached to obj.
            obj.stCSNotifyTengSheActStart = new CSNotifyTengSheActStart();
        }
        // When the field was already non-null, construct() runs on that existing instance in
        // place, and the reference held by obj does not change.
        _error = obj.stCSNotifyTengSheActStart.construct();
        // The early return and the final return hand back the same _error, so the method's result
        // is exactly whatever construct() reported, TDR_NO_ERROR or otherwise.
        if (_error != TdrError.ErrorType.TDR_NO_ERROR) 
        { 
            return _error;
        }
        return _error;
    }

    /// <summary>
    /// Same pattern for stCSNotifyTengSheActOver: a non-null field is kept and run through
    /// construct() again, and a null one first gets a new CSNotifyTengSheActOver.
    /// </summary>
    static TdrError.ErrorType construct_stCSNotifyTengSheActOver(CSMsgBody obj)
    {
        TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
        if (obj.stCSNotifyTengSheActOver == null)
        {
            obj.stCSNotifyTengSheActOver = new CSNotifyTengSheActOver();
        }
        // Worked case: on a second call for the same obj the null check is false, so only this
        // line does work, and construct() acts on the object created by the first call.
        _error = obj.stCSNotifyTengSheActOver.construct();
        if (_error != TdrError.ErrorType.TDR_NO_ERROR) 
        { 
            return _error;
        }
        return _error;
    }

    /// <summary>
    /// Prepares stCSReqOpenAutoStartFamilyAct. Calling it twice on the same obj allocates only on
    /// the first call; the second call just runs construct() again.
    /// </summary>
    static TdrError.ErrorType construct_stCSReqOpenAutoStartFamilyAct(CSMsgBody obj)
    {
        TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
        if (obj.stCSReqOpenAutoStartFamilyAct == null)
        {
            obj.stCSReqOpenAutoStartFamilyAct = new CSReqOpenAutoStartFamilyAct();
        }
        _error = obj.stCSReqOpenAutoStartFamilyAct.construct();
        if (_error != TdrError.ErrorType.TDR_NO_ERROR) 
        { 
            return _error;
        }
        return _error;
    }

    /// <summary>
    /// Prepares stCSResOpenAutoStartFamilyAct and reports construct()'s status unchanged. No other
    /// field of obj is read or written.
    /// </summary>
    static TdrError.ErrorType construct_stCSResOpenAutoStartFamilyAct(CSMsgBody obj)
    {
        TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
        if (obj.stCSResOpenAutoStartFamilyAct == null)
        {
            obj.stCSResOpenAutoStartFamilyAct = new CSResOpenAutoStartFamilyAct();
        }
        // If construct() here returns anything other than TDR_NO_ERROR, the next check takes the
        // early return with that same value.
        _error = obj.stCSResOpenAutoStartFamilyAct.construct();
        if (_error != TdrError.ErrorType.TDR_NO_ERROR) 
        { 
            return _error;
        }
        return _error;
    }

    /// <summary>
    /// Prepares stCSReqCloseAutoStartFamilyAct. The only side effects are the possible allocation
    /// and whatever that object's construct() does.
    /// </summary>
    static TdrError.ErrorType construct_stCSReqCloseAutoStartFamilyAct(CSMsgBody obj)
    {
        TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
        if (obj.stCSReqCloseAutoStartFamilyAct == null)
        {
            obj.stCSReqCloseAutoStartFamilyAct = new CSReqCloseAutoStartFamilyAct();
        }
        _error = obj.stCSReqCloseAutoStartFamilyAct.construct();
        if (_error != TdrError.ErrorType.TDR_NO_ERROR) 
        { 
            return _error;
        }
        return _error;
    }

    /// <summary>
    /// Prepares stCSResCloseAutoStartFamilyAct. A failing construct() is passed up as its own error
    /// code, and the allocated object is left in place.
    /// </summary>
    static TdrError.ErrorType construct_stCSResCloseAutoStartFamilyAct(CSMsgBody obj)
    {
        TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
        if (obj.stCSResCloseAutoStartFamilyAct == null)
        {
            obj.stCSResCloseAutoStartFamilyAct = new CSResCloseAutoStartFamilyAct();
        }
        _error = obj.stCSResCloseAutoStartFamilyAct.construct();
        if (_error != TdrError.ErrorType.TDR_NO_ERROR) 
        { 
            return _error;
        }
        return _error;
    }

    /// <summary>
    /// Prepares stCSReqModifyFamilyActQuality. Allocation depends only on the null check, so a
    /// caller that assigns the field beforehand decides which instance gets constructed.
    /// </summary>
    static TdrError.ErrorType construct_stCSReqModifyFamilyActQuality(CSMsgBody obj)
    {
        TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
        if (obj.stCSReqModifyFamilyActQuality == null)
        {
            obj.stCSReqModifyFamilyActQuality = new CSReqModifyFamilyActQuality();
        }
        _error = obj.stCSReqModifyFamilyActQuality.construct();
        if (_error != TdrError.ErrorType.TDR_NO_ERROR) 
        { 
            return _error;
        }
        return _error;
    }

    /// <summary>
    /// Prepares stCSResModifyFamilyActQuality and returns TDR_NO_ERROR only when its construct()
    /// does.
    /// </summary>
    static TdrError.ErrorType construct_stCSResModifyFamilyActQuality(CSMsgBody obj)
    {
        TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
        if (obj.stCSResModifyFamilyActQuality == null)
        {
            obj.stCSResModifyFamilyActQuality = new CSResModifyFamilyActQuality();
        }
        _error = obj.stCSResModifyFamilyActQuality.construct();
        if (_error != TdrError.ErrorType.TDR_NO_ERROR) 
        { 
            return _error;
        }
        return _error;
    }

    /// <summary>
    /// Prepares stCSReqStartFamilyActNow in three steps: allocate if null, call construct(), return
    /// its status.
    /// </summary>
    static TdrError.ErrorType construct_stCSReqStartFamilyActNow(CSMsgBody obj)
    {
        TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
        if (obj.stCSReqStartFamilyActNow == null)
        {
            obj.stCSReqStartFamilyActNow = new CSReqStartFamilyActNow();
        }
        _error = obj.stCSReqStartFamilyActNow.construct();
        if (_error != TdrError.ErrorType.TDR_NO_ERROR) 
        { 
            return _error;
        }
        return _error;
    }

    /// <summary>
    /// Prepares stCSNotifyFamilyActAwardState. The returned code is the construct() result
    /// whichever branch of the error check is taken.
    /// </summary>
    static TdrError.ErrorType construct_stCSNotifyFamilyActAwardState(CSMsgBody obj)
    {
        TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
        if (obj.stCSNotifyFamilyActAwardState == null)
        {
            obj.stCSNotifyFamilyActAwardState = new CSNotifyFamilyActAwardState();
        }
        _error = obj.stCSNotifyFamilyActAwardState.construct();
        if (_error != TdrError.ErrorType.TDR_NO_ERROR) 
        { 
            return _error;
        }
        return _error;
    }

    /// <summary>
    /// Prepares stCSReqFamilyActAward. Each helper touches only its own field, so building this one
    /// leaves any other sub-message on obj as it was.
    /// </summary>
    static TdrError.ErrorType construct_stCSReqFamilyActAward(CSMsgBody obj)
    {
        TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
        if (obj.stCSReqFamilyActAward == null)
        {
            obj.stCSReqFamilyActAward = new CSReqFamilyActAward();
        }
        _error = obj.stCSReqFamilyActAward.construct();
        if (_error != TdrError.ErrorType.TDR_NO_ERROR) 
        { 
            return _error;
        }
        return _error;
    }

    /// <summary>
    /// Prepares stCSNotifyFamilyActState. obj must be non-null, because its field is read before
    /// anything else happens.
    /// </summary>
    static TdrError.ErrorType construct_stCSNotifyFamilyActState(CSMsgBody obj)
    {
        TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
        if (obj.stCSNotifyFamilyActState == null)
        {
            obj.stCSNotifyFamilyActState = new CSNotifyFamilyActState();
        }
        _error = obj.stCSNotifyFamilyActState.construct();
        if (_error != TdrError.ErrorType.TDR_NO_ERROR) 
        { 
            return _error;
        }
        return _error;
    }

    /// <summary>
    /// Prepares stCSNotifyPlayerFamilyActFinishState, allocating a
    /// CSNotifyPlayerFamilyActFinishState only when the field is null.
    /// </summary>
    static TdrError.ErrorType construct_stCSNotifyPlayerFamilyActFinishState(CSMsgBody obj)
    {
        TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
        if (obj.stCSNotifyPlayerFamilyActFinishState == null)
        {
            obj.stCSNotifyPlayerFamilyActFinishState = new CSNotifyPlayerFamilyActFinishState();
        }
        _error = obj.stCSNotifyPlayerFamilyActFinishState.construct();
        if (_error != TdrError.ErrorType.TDR_NO_ERROR) 
        { 
            return _error;
        }
        return _error;
    }

    /// <summary>
    /// Prepares stCSReqAddFamilyStarEquip and forwards construct()'s TdrError.ErrorType to the
    /// caller without mapping or logging it.
    /// </summary>
    static TdrError.ErrorType construct_stCSReqAddFamilyStarEquip(CSMsgBody obj)
    {
        TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
        if (obj.stCSReqAddFamilyStarEquip == null)
        {
            obj.stCSReqAddFamilyStarEquip = new CSReqAddFamilyStarEquip();
        }
        _error = obj.stCSReqAddFamilyStarEquip.construct();
        if (_error != TdrError.ErrorType.TDR_NO_ERROR) 
        { 
            return _error;
        }
        return _error;
    }

    /// <summary>
    /// Prepares stCSResAddFamilyStarEquip. The field is assigned before construct() runs, so after
    /// the method returns it is non-null even when an error code comes back.
    /// </summary>
    static TdrError.ErrorType construct_stCSResAddFamilyStarEquip(CSMsgBody obj)
    {
        TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
        if (obj.stCSResAddFamilyStarEquip == null)
        {
            obj.stCSResAddFamilyStarEquip = new CSResAddFamilyStarEquip();
        }
        // Trace with a null field: a CSResAddFamilyStarEquip is created and stored, construct()
        // runs on it, and its code is returned whether or not it is TDR_NO_ERROR.
        _error = obj.stCSResAddFamilyStarEquip.construct();
        if (_error != TdrError.ErrorType.TDR_NO_ERROR) 
        { 
            return _error;
        }
        return _error;
    }

    /// <summary>
    /// Prepares stCSReqFamilyEquipAddStar. construct() is called through the field, so it acts on
    /// the instance that obj holds.
    /// </summary>
    static TdrError.ErrorType construct_stCSReqFamilyEquipAddStar(CSMsgBody obj)
    {
        TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
        if (obj.stCSReqFamilyEquipAddStar == null)
        {
            obj.stCSReqFamilyEquipAddStar = new CSReqFamilyEquipAddStar();
        }
        _error = obj.stCSReqFamilyEquipAddStar.construct();
        if (_error != TdrError.ErrorType.TDR_NO_ERROR) 
        { 
            return _error;
        }
        return _error;
    }

    /// <summary>
    /// Prepares stCSResFamilyEquipAddStar with the same null check, construct() call and return as
    /// the helpers above.
    /// </summary>
    static TdrError.ErrorType construct_stCSResFamilyEquipAddStar(CSMsgBody obj)
    {
        TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
        if (obj.stCSResFamilyEquipAddStar == null)
        {
            obj.stCSResFamilyEquipAddStar = new CSResFamilyEquipAddStar();
        }
        _error = obj.stCSResFamilyEquipAddStar.construct();
        if (_error != TdrError.ErrorType.TDR_NO_ERROR) 
        { 
            return _error;
        }
        return _error;
    }

    /// <summary>
    /// Prepares stCSReqFamilyStarEquipList. Once the instance exists, repeated calls reuse that one
    /// CSReqFamilyStarEquipList.
    /// </summary>
    static TdrError.ErrorType construct_stCSReqFamilyStarEquipList(CSMsgBody obj)
    {
        TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
        if (obj.stCSReqFamilyStarEquipList == null)
        {
            obj.stCSReqFamilyStarEquipList = new CSReqFamilyStarEquipList();
        }
        _error = obj.stCSReqFamilyStarEquipList.construct();
        if (_error != TdrError.ErrorType.TDR_NO_ERROR) 
        { 
            return _error;
        }
        return _error;
    }

    /// <summary>
    /// Prepares stCSResFamilyStarEquipList and returns construct()'s status; only TDR_NO_ERROR
    /// means success.
    /// </summary>
    static TdrError.ErrorType construct_stCSResFamilyStarEquipList(CSMsgBody obj)
    {
        TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
        if (obj.stCSResFamilyStarEquipList == null)
        {
            obj.stCSResFamilyStarEquipList = new CSResFamilyStarEquipList();
        }
        _error = obj.stCSResFamilyStarEquipList.construct();
        if (_error != TdrError.ErrorType.TDR_NO_ERROR) 
        { 
            return _error;
        }
        return _error;
    }

    /// <summary>
    /// Prepares stCSNotifyFamilyStarEquipInfo. Nothing here checks the object's contents
    /// afterwards; its validity is whatever construct() reports.
    /// </summary>
    static TdrError.ErrorType construct_stCSNotifyFamilyStarEquipInfo(CSMsgBody obj)
    {
        TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
        if (obj.stCSNotifyFamilyStarEquipInfo == null)
        {
            obj.stCSNotifyFamilyStarEquipInfo = new CSNotifyFamilyStarEquipInfo();
        }
        _error = obj.stCSNotifyFamilyStarEquipInfo.construct();
        if (_error != TdrError.ErrorType.TDR_NO_ERROR) 
        { 
            return _error;
        }
        return _error;
    }

    /// <summary>
    /// Prepares stCSReqHelpFamilyMemberStar, creating it on demand when obj has no instance yet.
    /// </summary>
    static TdrError.ErrorType construct_stCSReqHelpFamilyMemberStar(CSMsgBody obj)
    {
        TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
        if (obj.stCSReqHelpFamilyMemberStar == null)
        {
            obj.stCSReqHelpFamilyMemberStar = new CSReqHelpFamilyMemberStar();
        }
        _error = obj.stCSReqHelpFamilyMemberStar.construct();
        if (_error != TdrError.ErrorType.TDR_NO_ERROR) 
        { 
            return _error;
        }
        return _error;
    }

    /// <summary>
    /// Prepares stCSResHelpFamilyMemberStar. On a fresh obj whose field is null, the trace is:
    /// allocate, construct, return its code.
    /// </summary>
    static TdrError.ErrorType construct_stCSResHelpFamilyMemberStar(CSMsgBody obj)
    {
        TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
        if (obj.stCSResHelpFamilyMemberStar == null)
        {
            obj.stCSResHelpFamilyMemberStar = new CSResHelpFamilyMemberStar();
        }
        _error = obj.stCSResHelpFamilyMemberStar.construct();
        if (_error != TdrError.ErrorType.TDR_NO_ERROR) 
        { 
            return _error;
        }
        return _error;
    }

    /// <summary>
    /// Prepares stCSReqGetBackFamilyStarEquip. No exceptions are caught, so anything thrown by the
    /// type's constructor or by construct() reaches the caller.
    /// </summary>
    static TdrError.ErrorType construct_stCSReqGetBackFamilyStarEquip(CSMsgBody obj)
    {
        TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
        if (obj.stCSReqGetBackFamilyStarEquip == null)
        {
            obj.stCSReqGetBackFamilyStarEquip = new CSReqGetBackFamilyStarEquip();
        }
        // No arguments are passed, so setting up the object's contents is left entirely to its own
        // construct().
        _error = obj.stCSReqGetBackFamilyStarEquip.construct();
        if (_error != TdrError.ErrorType.TDR_NO_ERROR) 
        { 
            return _error;
        }
        return _error;
    }

    /// <summary>
    /// Prepares stCSResGetBackFamilyStarEquip and returns the status of its construct() call.
    /// </summary>
    static TdrError.ErrorType construct_stCSResGetBackFamilyStarEquip(CSMsgBody obj)
    {
        TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
        if (obj.stCSResGetBackFamilyStarEquip == null)
        {
            obj.stCSResGetBackFamilyStarEquip = new CSResGetBackFamilyStarEquip();
        }
        _error = obj.stCSResGetBackFamilyStarEquip.construct();
        if (_error != TdrError.ErrorType.TDR_NO_ERROR) 
        { 
            return _error;
        }
        return _error;
    }

    /// <summary>
    /// Prepares stCSNotifyCityWarStart. Like every helper in this set, it is static and works only
    /// through the obj argument.
    /// </summary>
    static TdrError.ErrorType construct_stCSNotifyCityWarStart(CSMsgBody obj)
    {
        TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
        if (obj.stCSNotifyCityWarStart == null)
        {
            obj.stCSNotifyCityWarStart = new CSNotifyCityWarStart();
        }
        _error = obj.stCSNotifyCityWarStart.construct();
        if (_error != TdrError.ErrorType.TDR_NO_ERROR) 
        { 
            return _error;
        }
        return _error;
    }

    /// <summary>
    /// Prepares stCSReqEnterCityWar, reusing an existing instance or allocating a new
    /// CSReqEnterCityWar when the field is null.
    /// </summary>
    static TdrError.ErrorType construct_stCSReqEnterCityWar(CSMsgBody obj)
    {
        TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
        if (obj.stCSReqEnterCityWar == null)
        {
            obj.stCSReqEnterCityWar = new CSReqEnterCityWar();
        }
        _error = obj.stCSReqEnterCityWar.construct();
        if (_error != TdrError.ErrorType.TDR_NO_ERROR) 
        { 
            return _error;
        }
        return _error;
    }

    /// <summary>
    /// Prepares stCSReqGetCityWarState. The result is TDR_NO_ERROR exactly when that object's
    /// construct() returns it.
    /// </summary>
    static TdrError.ErrorType construct_stCSReqGetCityWarState(CSMsgBody obj)
    {
        TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
        if (obj.stCSReqGetCityWarState == null)
        {
            obj.stCSReqGetCityWarState = new CSReqGetCityWarState();
        }
        _error = obj.stCSReqGetCityWarState.construct();
        if (_error != TdrError.ErrorType.TDR_NO_ERROR) 
        { 
            return _error;
        }
        return _error;
    }

    /// <summary>
    /// Prepares stCSResGetCityWarState. If construct() fails, obj still holds the instance it was
    /// called on.
    /// </summary>
    static TdrError.ErrorType construct_stCSResGetCityWarState(CSMsgBody obj)
    {
        TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
        if (obj.stCSResGetCityWarState == null)
        {
            obj.stCSResGetCityWarState = new CSResGetCityWarState();
        }
        _error = obj.stCSResGetCityWarState.construct();
        if (_error != TdrError.ErrorType.TDR_NO_ERROR) 
        { 
            return _error;
        }
        return _error;
    }

    /// <summary>
    /// Prepares stCSReqBidCityWar: an allocate-if-null step, then one construct() call.
    /// </summary>
    static TdrError.ErrorType construct_stCSReqBidCityWar(CSMsgBody obj)
    {
        TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
        if (obj.stCSReqBidCityWar == null)
        {
            obj.stCSReqBidCityWar = new CSReqBidCityWar();
        }
        _error = obj.stCSReqBidCityWar.construct();
        if (_error != TdrError.ErrorType.TDR_NO_ERROR) 
        { 
            return _error;
        }
        return _error;
    }

    /// <summary>
    /// Prepares stCSReqCityWarInfo. A second call on the same obj does not allocate again but does
    /// call construct() again.
    /// </summary>
    static TdrError.ErrorType construct_stCSReqCityWarInfo(CSMsgBody obj)
    {
        TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
        if (obj.stCSReqCityWarInfo == null)
        {
            obj.stCSReqCityWarInfo = new CSReqCityWarInfo();
        }
        _error = obj.stCSReqCityWarInfo.construct();
        if (_error != TdrError.ErrorType.TDR_NO_ERROR) 
        { 
            return _error;
        }
        return _error;
    }

    /// <summary>
    /// Prepares stCSResCityWarInfo and passes its construct() status through unchanged.
    /// </summary>
    static TdrError.ErrorType construct_stCSResCityWarInfo(CSMsgBody obj)
    {
        TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
        if (obj.stCSResCityWarInfo == null)
        {
            obj.stCSResCityWarInfo = new CSResCityWarInfo();
        }
        _error = obj.stCSResCityWarInfo.construct();
        if (_error != TdrError.ErrorType.TDR_NO_ERROR) 
        { 
            return _error;
        }
        return _error;
    }

    /// <summary>
    /// Prepares stCSNotifyCWPointInfo. It neither reads nor sets any member of obj other than this
    /// field.
    /// </summary>
    static TdrError.ErrorType construct_stCSNotifyCWPointInfo(CSMsgBody obj)
    {
        TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
        if (obj.stCSNotifyCWPointInfo == null)
        {
            obj.stCSNotifyCWPointInfo = new CSNotifyCWPointInfo();
        }
        _error = obj.stCSNotifyCWPointInfo.construct();
        if (_error != TdrError.ErrorType.TDR_NO_ERROR) 
        { 
            return _error;
        }
        return _error;
    }

    /// <summary>
    /// Prepares stCSNotifyBossChange, creating the object only when obj.stCSNotifyBossChange is
    /// null.
    /// </summary>
    static TdrError.ErrorType construct_stCSNotifyBossChange(CSMsgBody obj)
    {
        TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
        if (obj.stCSNotifyBossChange == null)
        {
            obj.stCSNotifyBossChange = new CSNotifyBossChange();
        }
        _error = obj.stCSNotifyBossChange.construct();
        if (_error != TdrError.ErrorType.TDR_NO_ERROR) 
        { 
            return _error;
        }
        return _error;
    }

    /// <summary>
    /// Prepares stCSNotifyCityWarEnd. A null obj throws on the first field read instead of
    /// returning an error code.
    /// </summary>
    static TdrError.ErrorType construct_stCSNotifyCityWarEnd(CSMsgBody obj)
    {
        TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
        if (obj.stCSNotifyCityWarEnd == null)
        {
            obj.stCSNotifyCityWarEnd = new CSNotifyCityWarEnd();
        }
        _error = obj.stCSNotifyCityWarEnd.construct();
        if (_error != TdrError.ErrorType.TDR_NO_ERROR) 
        { 
            return _error;
        }
        return _error;
    }

    /// <summary>
    /// Prepares stCSReqAllCityWarCmd and returns construct()'s TdrError.ErrorType as is.
    /// </summary>
    static TdrError.ErrorType construct_stCSReqAllCityWarCmd(CSMsgBody obj)
    {
        TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
        if (obj.stCSReqAllCityWarCmd == null)
        {
            obj.stCSReqAllCityWarCmd = new CSReqAllCityWarCmd();
        }
        _error = obj.stCSReqAllCityWarCmd.construct();
        if (_error != TdrError.ErrorType.TDR_NO_ERROR) 
        { 
            return _error;
        }
        return _error;
    }

    /// <summary>
    /// Prepares stCSReqPlayerCityWarCmd, keeping any instance already assigned and constructing it
    /// in place.
    /// </summary>
    static TdrError.ErrorType construct_stCSReqPlayerCityWarCmd(CSMsgBody obj)
    {
        TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
        if (obj.stCSReqPlayerCityWarCmd == null)
        {
            obj.stCSReqPlayerCityWarCmd = new CSReqPlayerCityWarCmd();
        }
        _error = obj.stCSReqPlayerCityWarCmd.construct();
        if (_error != TdrError.ErrorType.TDR_NO_ERROR) 
        { 
            return _error;
        }
        return _error;
    }

    /// <summary>
    /// Prepares stCSNotifyCityWarCmd. The only decision made here is whether to allocate;
    /// everything else is left to construct().
    /// </summary>
    static TdrError.ErrorType construct_stCSNotifyCityWarCmd(CSMsgBody obj)
    {
        TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
        if (obj.stCSNotifyCityWarCmd == null)
        {
            obj.stCSNotifyCityWarCmd = new CSNotifyCityWarCmd();
        }
        _error = obj.stCSNotifyCityWarCmd.construct();
        if (_error != TdrError.ErrorType.TDR_NO_ERROR) 
        { 
            return _error;
        }
        return _error;
    }

    /// <summary>
    /// Prepares stCSReqCWMemberList by allocating if null, calling construct(), and returning its
    /// status.
    /// </summary>
    static TdrError.ErrorType construct_stCSReqCWMemberList(CSMsgBody obj)
    {
        TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
        if (obj.stCSReqCWMemberList == null)
        {
            obj.stCSReqCWMemberList = new CSReqCWMemberList();
        }
        _error = obj.stCSReqCWMemberList.construct();
        if (_error != TdrError.ErrorType.TDR_NO_ERROR) 
        { 
            return _error;
        }
        return _error;
    }

    /// <summary>
    /// Prepares obj.CSResCWMemberList, a field that has the same name as its type
    /// CSResCWMemberList. The steps match the other helpers.
    /// </summary>
    static TdrError.ErrorType construct_CSResCWMemberList(CSMsgBody obj)
    {
        TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
        if (obj.CSResCWMemberList == null)
        {
            obj.CSResCWMemberList = new CSResCWMemberList();
        }
        // construct() is reached through obj.CSResCWMemberList, so it acts on either the object
        // just stored or the one already present.
        _error = obj.CSResCWMemberList.construct();
        if (_error != TdrError.ErrorType.TDR_NO_ERROR) 
        { 
            return _error;
        }
        return _error;
    }

    /// <summary>
    /// Prepares stCSNotifyDoorLeftTime. Once the method returns, the field is non-null regardless
    /// of the status code.
    /// </summary>
    static TdrError.ErrorType construct_stCSNotifyDoorLeftTime(CSMsgBody obj)
    {
        TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
        if (obj.stCSNotifyDoorLeftTime == null)
        {
            obj.stCSNotifyDoorLeftTime = new CSNotifyDoorLeftTime();
        }
        _error = obj.stCSNotifyDoorLeftTime.construct();
        if (_error != TdrError.ErrorType.TDR_NO_ERROR) 
        { 
            return _error;
        }
        return _error;
    }

    /// <summary>
    /// Prepares stCSForecastCityWar, allocating a CSForecastCityWar on demand and returning its
    /// construct() status.
    /// </summary>
    static TdrError.ErrorType construct_stCSForecastCityWar(CSMsgBody obj)
    {
        TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
        if (obj.stCSForecastCityWar == null)
        {
            obj.stCSForecastCityWar = new CSForecastCityWar();
        }
        _error = obj.stCSForecastCityWar.construct();
        if (_error != TdrError.ErrorType.TDR_NO_ERROR) 
        { 
            return _error;
        }
        return _error;
    }

    /// <summary>
    /// Prepares stCSEndForecastCityWar. Nothing is undone on failure, so the field keeps the
    /// instance that construct() ran on.
    /// </summary>
    static TdrError.ErrorType construct_stCSEndForecastCityWar(CSMsgBody obj)
    {
        TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
        if (obj.stCSEndForecastCityWar == null)
        {
            obj.stCSEndForecastCityWar = new CSEndForecastCityWar();
        }
        _error = obj.stCSEndForecastCityWar.construct();
        if (_error != TdrError.ErrorType.TDR_NO_ERROR) 
        { 
            return _error;
        }
        return _error;
    }

    /// <summary>
    /// Prepares stCSReqCityWarTouKao, reusing an existing instance when the field is already set.
    /// </summary>
    static TdrError.ErrorType construct_stCSReqCityWarTouKao(CSMsgBody obj)
    {
        TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
        if (obj.stCSReqCityWarTouKao == null)
        {
            obj.stCSReqCityWarTouKao = new CSReqCityWarTouKao();
        }
        _error = obj.stCSReqCityWarTouKao.construct();
        if (_error != TdrError.ErrorType.TDR_NO_ERROR) 
        { 
            return _error;
        }
        return _error;
    }

    /// <summary>
    /// Prepares stCSReqCityWarTouKaoList and returns whatever code its construct() produced.
    /// </summary>
    static TdrError.ErrorType construct_stCSReqCityWarTouKaoList(CSMsgBody obj)
    {
        TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
        if (obj.stCSReqCityWarTouKaoList == null)
        {
            obj.stCSReqCityWarTouKaoList = new CSReqCityWarTouKaoList();
        }
        _error = obj.stCSReqCityWarTouKaoList.construct();
        if (_error != TdrError.ErrorType.TDR_NO_ERROR) 
        { 
            return _error;
        }
        return _error;
    }

    /// <summary>
    /// Prepares stCSResCityWarTouKaoList. The error check before the final return does not change
    /// the value returned.
    /// </summary>
    static TdrError.ErrorType construct_stCSResCityWarTouKaoList(CSMsgBody obj)
    {
        TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
        if (obj.stCSResCityWarTouKaoList == null)
        {
            obj.stCSResCityWarTouKaoList = new CSResCityWarTouKaoList();
        }
        _error = obj.stCSResCityWarTouKaoList.construct();
        if (_error != TdrError.ErrorType.TDR_NO_ERROR) 
        { 
            return _error;
        }
        return _error;
    }

    /// <summary>
    /// Prepares stCSReqCityWarPermitTouKao: allocate if null, then call construct() and return its
    /// status.
    /// </summary>
    static TdrError.ErrorType construct_stCSReqCityWarPermitTouKao(CSMsgBody obj)
    {
        TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
        if (obj.stCSReqCityWarPermitTouKao == null)
        {
            obj.stCSReqCityWarPermitTouKao = new CSReqCityWarPermitTouKao();
        }
        _error = obj.stCSReqCityWarPermitTouKao.construct();
        if (_error != TdrError.ErrorType.TDR_NO_ERROR) 
        { 
            return _error;
        }
        return _error;
    }

    /// <summary>
    /// Prepares stCSReqGiveUpCity. Only this one field of obj is affected.
    /// </summary>
    static TdrError.ErrorType construct_stCSReqGiveUpCity(CSMsgBody obj)
    {
        TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
        if (obj.stCSReqGiveUpCity == null)
        {
            obj.stCSReqGiveUpCity = new CSReqGiveUpCity();
        }
        _error = obj.stCSReqGiveUpCity.construct();
        if (_error != TdrError.ErrorType.TDR_NO_ERROR) 
        { 
            return _error;
        }
        return _error;
    }

    /// <summary>
    /// Prepares stCSResCityWarTouKao. It does not need stCSReqCityWarTouKao to be built first,
    /// because neither helper reads the other's field.
    /// </summary>
    static TdrError.ErrorType construct_stCSResCityWarTouKao(CSMsgBody obj)
    {
        TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
        if (obj.stCSResCityWarTouKao == null)
        {
            obj.stCSResCityWarTouKao = new CSResCityWarTouKao();
        }
        _error = obj.stCSResCityWarTouKao.construct();
        if (_error != TdrError.ErrorType.TDR_NO_ERROR) 
        { 
            return _error;
        }
        return _error;
    }

    /// <summary>
    /// Prepares stCSResAllCityWarCmd, allocating it if null and returning its construct() result.
    /// </summary>
    static TdrError.ErrorType construct_stCSResAllCityWarCmd(CSMsgBody obj)
    {
        TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
        if (obj.stCSResAllCityWarCmd == null)
        {
            obj.stCSResAllCityWarCmd = new CSResAllCityWarCmd();
        }
        _error = obj.stCSResAllCityWarCmd.construct();
        if (_error != TdrError.ErrorType.TDR_NO_ERROR) 
        { 
            return _error;
        }
        return _error;
    }

    /// <summary>
    /// Prepares stCSResPlayerCityWarCmd. An exception from construct() escapes uncaught, while a
    /// returned error code is forwarded.
    /// </summary>
    static TdrError.ErrorType construct_stCSResPlayerCityWarCmd(CSMsgBody obj)
    {
        TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
        if (obj.stCSResPlayerCityWarCmd == null)
        {
            obj.stCSResPlayerCityWarCmd = new CSResPlayerCityWarCmd();
        }
        // This call runs on the object obj holds after the null check, whether that object is new
        // or older.
        _error = obj.stCSResPlayerCityWarCmd.construct();
        if (_error != TdrError.ErrorType.TDR_NO_ERROR) 
        { 
            return _error;
        }
        return _error;
    }

    /// <summary>
    /// Prepares stCSApplyForecastCityWar, constructing the existing or newly created instance held
    /// by obj.
    /// </summary>
    static TdrError.ErrorType construct_stCSApplyForecastCityWar(CSMsgBody obj)
    {
        TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
        if (obj.stCSApplyForecastCityWar == null)
        {
            obj.stCSApplyForecastCityWar = new CSApplyForecastCityWar();
        }
        _error = obj.stCSApplyForecastCityWar.construct();
        if (_error != TdrError.ErrorType.TDR_NO_ERROR) 
        { 
            return _error;
        }
        return _error;
    }

    /// <summary>
    /// Prepares stCSReqCheckBidCityWar. The return value is TDR_NO_ERROR only if construct()
    /// returned it.
    /// </summary>
    static TdrError.ErrorType construct_stCSReqCheckBidCityWar(CSMsgBody obj)
    {
        TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
        if (obj.stCSReqCheckBidCityWar == null)
        {
            obj.stCSReqCheckBidCityWar = new CSReqCheckBidCityWar();
        }
        _error = obj.stCSReqCheckBidCityWar.construct();
        if (_error != TdrError.ErrorType.TDR_NO_ERROR) 
        { 
            return _error;
        }
        return _error;
    }

    /// <summary>
    /// Prepares stCSResCheckBidCityWar: allocate if null, then call construct().
    /// </summary>
    static TdrError.ErrorType construct_stCSResCheckBidCityWar(CSMsgBody obj)
    {
        TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
        if (obj.stCSResCheckBidCityWar == null)
        {
            obj.stCSResCheckBidCityWar = new CSResCheckBidCityWar();
        }
        _error = obj.stCSResCheckBidCityWar.construct();
        if (_error != TdrError.ErrorType.TDR_NO_ERROR) 
        { 
            return _error;
        }
        return _error;
    }

    /// <summary>
    /// Prepares stCSNotifyCityWarIntro. Calling it on an obj that already holds one keeps that same
    /// object.
    /// </summary>
    static TdrError.ErrorType construct_stCSNotifyCityWarIntro(CSMsgBody obj)
    {
        TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
        if (obj.stCSNotifyCityWarIntro == null)
        {
            obj.stCSNotifyCityWarIntro = new CSNotifyCityWarIntro();
        }
        _error = obj.stCSNotifyCityWarIntro.construct();
        if (_error != TdrError.ErrorType.TDR_NO_ERROR) 
        { 
            return _error;
        }
        return _error;
    }

    /// <summary>
    /// Prepares stCSReqTransferCityWarBid and forwards its construct() status without translation.
    /// </summary>
    static TdrError.ErrorType construct_stCSReqTransferCityWarBid(CSMsgBody obj)
    {
        TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
        if (obj.stCSReqTransferCityWarBid == null)
        {
            obj.stCSReqTransferCityWarBid = new CSReqTransferCityWarBid();
        }
        _error = obj.stCSReqTransferCityWarBid.construct();
        if (_error != TdrError.ErrorType.TDR_NO_ERROR) 
        { 
            return _error;
        }
        return _error;
    }

    /// <summary>
    /// Prepares stCSReqQiangWangInfo, allocating a CSReqQiangWangInfo when the field is null.
    /// </summary>
    static TdrError.ErrorType construct_stCSReqQiangWangInfo(CSMsgBody obj)
    {
        TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
        if (obj.stCSReqQiangWangInfo == null)
        {
            obj.stCSReqQiangWangInfo = new CSReqQiangWangInfo();
        }
        _error = obj.stCSReqQiangWangInfo.construct();
        if (_error != TdrError.ErrorType.TDR_NO_ERROR) 
        { 
            return _error;
        }
        return _error;
    }

    /// <summary>
    /// Prepares stCSResQiangWangInfo. The field stays assigned even when an error code comes back.
    /// </summary>
    static TdrError.ErrorType construct_stCSResQiangWangInfo(CSMsgBody obj)
    {
        TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
        if (obj.stCSResQiangWangInfo == null)
        {
            obj.stCSResQiangWangInfo = new CSResQiangWangInfo();
        }
        // construct() is called even on a just-allocated object, so allocation alone is never
        // treated as a finished build.
        _error = obj.stCSResQiangWangInfo.construct();
        if (_error != TdrError.ErrorType.TDR_NO_ERROR) 
        { 
            return _error;
        }
        return _error;
    }

    /// <summary>
    /// Prepares stCSReqElephantInfo, running construct() on whichever instance the field ends up
    /// holding.
    /// </summary>
    static TdrError.ErrorType construct_stCSReqElephantInfo(CSMsgBody obj)
    {
        TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
        if (obj.stCSReqElephantInfo == null)
        {
            obj.stCSReqElephantInfo = new CSReqElephantInfo();
        }
        _error = obj.stCSReqElephantInfo.construct();
        if (_error != TdrError.ErrorType.TDR_NO_ERROR) 
        { 
            return _error;
        }
        return _error;
    }

    /// <summary>
    /// Prepares stCSNotifyElephantInfo and returns its construct() status directly.
    /// </summary>
    static TdrError.ErrorType construct_stCSNotifyElephantInfo(CSMsgBody obj)
    {
        TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
        if (obj.stCSNotifyElephantInfo == null)
        {
            obj.stCSNotifyElephantInfo = new CSNotifyElephantInfo();
        }
        _error = obj.stCSNotifyElephantInfo.construct();
        if (_error != TdrError.ErrorType.TDR_NO_ERROR) 
        { 
            return _error;
        }
        return _error;
    }

    /// <summary>
    /// Prepares stCSReqDriveElephant. As in the other helpers, obj must not be null.
    /// </summary>
    static TdrError.ErrorType construct_stCSReqDriveElephant(CSMsgBody obj)
    {
        TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
        if (obj.stCSReqDriveElephant == null)
        {
            obj.stCSReqDriveElephant = new CSReqDriveElephant();
        }
        _error = obj.stCSReqDriveElephant.construct();
        if (_error != TdrError.ErrorType.TDR_NO_ERROR) 
        { 
            return _error;
        }
        return _error;
    }

    /// <summary>
    /// Prepares stCSResDriveElephant, creating the CSResDriveElephant object only when it is
    /// missing.
    /// </summary>
    static TdrError.ErrorType construct_stCSResDriveElephant(CSMsgBody obj)
    {
        TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
        if (obj.stCSResDriveElephant == null)
        {
            obj.stCSResDriveElephant = new CSResDriveElephant();
        }
        _error = obj.stCSResDriveElephant.construct();
        if (_error != TdrError.ErrorType.TDR_NO_ERROR) 
        { 
            return _error;
        }
        return _error;
    }

    /// <summary>
    /// Prepares stCSReqUnDriveElephant. Each call reads the field twice and writes it at most once.
    /// </summary>
    static TdrError.ErrorType construct_stCSReqUnDriveElephant(CSMsgBody obj)
    {
        TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
        if (obj.stCSReqUnDriveElephant == null)
        {
            obj.stCSReqUnDriveElephant = new CSReqUnDriveElephant();
        }
        _error = obj.stCSReqUnDriveElephant.construct();
        if (_error != TdrError.ErrorType.TDR_NO_ERROR) 
        { 
            return _error;
        }
        return _error;
    }

    /// <summary>
    /// Prepares stCSResUnDriveElephant and returns its construct() result.
    /// </summary>
    static TdrError.ErrorType construct_stCSResUnDriveElephant(CSMsgBody obj)
    {
        TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
        if (obj.stCSResUnDriveElephant == null)
        {
            obj.stCSResUnDriveElephant = new CSResUnDriveElephant();
        }
        _error = obj.stCSResUnDriveElephant.construct();
        if (_error != TdrError.ErrorType.TDR_NO_ERROR) 
        { 
            return _error;
        }
        return _error;
    }

    /// <summary>
    /// Prepares stCSNotifyElephantDriveInfo, creating it only when absent.
    /// </summary>
    static TdrError.ErrorType construct_stCSNotifyElephantDriveInfo(CSMsgBody obj)
    {
        TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
        if (obj.stCSNotifyElephantDriveInfo == null)
        {
            obj.stCSNotifyElephantDriveInfo = new CSNotifyElephantDriveInfo();
        }
        _error = obj.stCSNotifyElephantDriveInfo.construct();
        if (_error != TdrError.ErrorType.TDR_NO_ERROR) 
        { 
            return _error;
        }
        return _error;
    }

    /// <summary>
    /// Prepares stCSReqApplyElephant. Repeated calls keep one instance and call construct() each
    /// time.
    /// </summary>
    static TdrError.ErrorType construct_stCSReqApplyElephant(CSMsgBody obj)
    {
        TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
        if (obj.stCSReqApplyElephant == null)
        {
            obj.stCSReqApplyElephant = new CSReqApplyElephant();
        }
        _error = obj.stCSReqApplyElephant.construct();
        if (_error != TdrError.ErrorType.TDR_NO_ERROR) 
        { 
            return _error;
        }
        return _error;
    }

    /// <summary>
    /// Prepares stCSResApplyElephant and forwards its construct() status.
    /// </summary>
    static TdrError.ErrorType construct_stCSResApplyElephant(CSMsgBody obj)
    {
        TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
        if (obj.stCSResApplyElephant == null)
        {
            obj.stCSResApplyElephant = new CSResApplyElephant();
        }
        _error = obj.stCSResApplyElephant.construct();
        if (_error != TdrError.ErrorType.TDR_NO_ERROR) 
        { 
            return _error;
        }
        return _error;
    }

    /// <summary>
    /// Prepares stCSReqGetBetElephantInfo, the last field in this set, with the same
    /// allocate-if-null, construct() and return steps as the first.
    /// </summary>
    static TdrError.ErrorType construct_stCSReqGetBetElephantInfo(CSMsgBody obj)
    {
        TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
        if (obj.stCSReqGetBetElephantInfo == null)
        {
            obj.stCSReqGetBetElephantInfo = new CSReqGetBetElephantInfo();
        }
        _error = obj.stCSReqGetBetElephantInfo.construct();
        // A failure here needs no cleanup before returning, because the method has changed nothing
        // except the field assignment.
        if (_error != TdrError.ErrorType.TDR_NO_ERROR) 
        { 
            return _error;
        }
        return _error;
    }
}

}
