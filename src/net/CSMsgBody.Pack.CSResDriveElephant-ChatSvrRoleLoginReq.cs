/*
 * Serializes one member of a CSMsgBody into a TDR write buffer, with one private static helper per
 * member. Each helper first checks its own member for null and, if it is null, returns
 * TDR_ERR_UNION_SELECTE_FIELD_IS_NULL without writing anything. Otherwise it hands the caller's
 * destBuf and cutVer to that member's own pack. The helpers share no state and read only their own
 * field of the obj argument. Whatever status the member's pack returns, success or error, is
 * passed back unchanged, so the caller must check the result.
 */
using System;

using tsf4g_tdr_csharp;

namespace net
{
	public partial class CSMsgBody
	{
        /// <summary>
        /// Writes obj.stCSResDriveElephant. For example, if that member is null, the method returns
        /// the null-field error at once and adds no bytes to destBuf.
        /// </summary>
        private static TdrError.ErrorType pack_stCSResDriveElephant(CSMsgBody obj, ref TdrWriteBuf destBuf, UInt32 cutVer)
        {
            // This starting TDR_NO_ERROR is replaced by the pack result on every path that returns
            // ret, so the starting value itself is never returned.
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            // The null check has to come before the pack call. Calling pack on a null member would
            // throw a NullReferenceException instead of returning a TDR status.
            if (null == obj.stCSResDriveElephant){
                return  TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            // destBuf is passed by ref and cutVer is passed unchanged, so the member's pack writes
            // into the caller's own buffer and sees the caller's cutVer.
            ret = obj.stCSResDriveElephant.pack(ref destBuf, cutVer);
            // Both this branch and the fall-through return ret, so any status from the member's
            // pack reaches the caller as it is.
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                     return  ret;
            }
            return ret;
        }
        
        /// <summary>
        /// Packs obj.stCSReqUnDriveElephant with the same null guard. If the member is non-null and
        /// its pack returns TDR_NO_ERROR, this method returns TDR_NO_ERROR too.
        /// </summary>
        private static TdrError.ErrorType pack_stCSReqUnDriveElephant(CSMsgBody obj, ref TdrWriteBuf destBuf, UInt32 cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSReqUnDriveElephant){
                return  TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            // The member is serialized by its own pack, so the bytes written here depend entirely
            // on that type's pack and on cutVer.
            ret = obj.stCSReqUnDriveElephant.pack(ref destBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                     return  ret;
            }
            return ret;
        }
        
        /// <summary>
        /// Serializes obj.stCSResUnDriveElephant. When it is null, the returned code is
        /// TDR_ERR_UNION_SELECTE_FIELD_IS_NULL and never TDR_NO_ERROR, so a null member cannot pass
        /// as an empty success.
        /// </summary>
        private static TdrError.ErrorType pack_stCSResUnDriveElephant(CSMsgBody obj, ref TdrWriteBuf destBuf, UInt32 cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSResUnDriveElephant){
                return  TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            ret = obj.stCSResUnDriveElephant.pack(ref destBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                     return  ret;
            }
            return ret;
        }
        
        /// <summary>
        /// Writes obj.stCSNotifyElephantDriveInfo by delegating to its pack. Only this field of obj
        /// is read, so other members of the body do not affect the output.
        /// </summary>
        private static TdrError.ErrorType pack_stCSNotifyElephantDriveInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, UInt32 cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            // A null member ends the call before destBuf is passed anywhere, so the buffer stays
            // exactly as the caller handed it in.
            if (null == obj.stCSNotifyElephantDriveInfo){
                return  TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            ret = obj.stCSNotifyElephantDriveInfo.pack(ref destBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                     return  ret;
            }
            return ret;
        }
        
        /// <summary>
        /// Packs obj.stCSReqApplyElephant. The result is either the null-field error or exactly
        /// what the member's pack returned; there is no third outcome.
        /// </summary>
        private static TdrError.ErrorType pack_stCSReqApplyElephant(CSMsgBody obj, ref TdrWriteBuf destBuf, UInt32 cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSReqApplyElephant){
                return  TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            ret = obj.stCSReqApplyElephant.pack(ref destBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                     return  ret;
            }
            return ret;
        }
        
        /// <summary>
        /// Serializes obj.stCSResApplyElephant into destBuf, passing cutVer through untouched so
        /// the member sees the same value the caller supplied.
        /// </summary>
        private static TdrError.ErrorType pack_stCSResApplyElephant(CSMsgBody obj, ref TdrWriteBuf destBuf, UInt32 cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSResApplyElephant){
                return  TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            ret = obj.stCSResApplyElephant.pack(ref destBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                     return  ret;
            }
            return ret;
        }
        
        /// <summary>
        /// Writes obj.stCSReqGetBetElephantInfo. If its pack returns an error, this method returns
        /// that error and does nothing to undo any bytes the member may already have written.
        /// </summary>
        private static TdrError.ErrorType pack_stCSReqGetBetElephantInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, UInt32 cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSReqGetBetElephantInfo){
                return  TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            ret = obj.stCSReqGetBetElephantInfo.pack(ref destBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                     return  ret;
            }
            return ret;
        }
        
        /// <summary>
        /// Packs obj.stCSResGetBetElephantInfo. A null member gives the union null-field error;
        /// otherwise the member's own pack status is returned.
        /// </summary>
        private static TdrError.ErrorType pack_stCSResGetBetElephantInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, UInt32 cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSResGetBetElephantInfo){
                return  TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            ret = obj.stCSResGetBetElephantInfo.pack(ref destBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                     return  ret;
            }
            return ret;
        }
        
        /// <summary>
        /// Serializes obj.stCSReqBetElephant. The method is static and reads only its obj argument,
        /// so it keeps nothing between calls on different CSMsgBody instances.
        /// </summary>
        private static TdrError.ErrorType pack_stCSReqBetElephant(CSMsgBody obj, ref TdrWriteBuf destBuf, UInt32 cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSReqBetElephant){
                return  TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            // Because destBuf is a ref parameter, the caller sees any change the member's pack
            // makes to the buffer variable itself after this call returns.
            ret = obj.stCSReqBetElephant.pack(ref destBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                     return  ret;
            }
            return ret;
        }
        
        /// <summary>
        /// Writes obj.stCSResBetElephant. For instance, if that member's pack reports an error, the
        /// same enum value comes back to the caller unchanged.
        /// </summary>
        private static TdrError.ErrorType pack_stCSResBetElephant(CSMsgBody obj, ref TdrWriteBuf destBuf, UInt32 cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSResBetElephant){
                return  TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            ret = obj.stCSResBetElephant.pack(ref destBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                     return  ret;
            }
            return ret;
        }
        
        /// <summary>
        /// Packs obj.stCSReqGetEggAwardInfo, checking for null first so that a missing member is
        /// reported as a TDR status instead of an exception.
        /// </summary>
        private static TdrError.ErrorType pack_stCSReqGetEggAwardInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, UInt32 cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSReqGetEggAwardInfo){
                return  TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            ret = obj.stCSReqGetEggAwardInfo.pack(ref destBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                     return  ret;
            }
            return ret;
        }
        
        /// <summary>
        /// Serializes obj.stCSRspGetEggAwardInfo. A null member returns at once with the null-field
        /// error, and pack is never called.
        /// </summary>
        private static TdrError.ErrorType pack_stCSRspGetEggAwardInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, UInt32 cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSRspGetEggAwardInfo){
                return  TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            ret = obj.stCSRspGetEggAwardInfo.pack(ref destBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                     return  ret;
            }
            return ret;
        }
        
        /// <summary>
        /// Writes obj.stCSReqOpenEgg by handing the caller's buffer and cutVer to that member's
        /// pack and returning its status.
        /// </summary>
        private static TdrError.ErrorType pack_stCSReqOpenEgg(CSMsgBody obj, ref TdrWriteBuf destBuf, UInt32 cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            // This null check is the only validation done here; checking the member's contents is
            // left to its own pack.
            if (null == obj.stCSReqOpenEgg){
                return  TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            ret = obj.stCSReqOpenEgg.pack(ref destBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                     return  ret;
            }
            return ret;
        }
        
        /// <summary>
        /// Packs obj.stCSRspOpenEgg. With a non-null member, the return value is decided only by
        /// that member's pack.
        /// </summary>
        private static TdrError.ErrorType pack_stCSRspOpenEgg(CSMsgBody obj, ref TdrWriteBuf destBuf, UInt32 cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSRspOpenEgg){
                return  TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            ret = obj.stCSRspOpenEgg.pack(ref destBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                     return  ret;
            }
            return ret;
        }
        
        /// <summary>
        /// Serializes obj.stCSReqOpenPWorld. For example, a body with this member set and every
        /// other member null is still handled, because only this field is tested.
        /// </summary>
        private static TdrError.ErrorType pack_stCSReqOpenPWorld(CSMsgBody obj, ref TdrWriteBuf destBuf, UInt32 cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSReqOpenPWorld){
                return  TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            ret = obj.stCSReqOpenPWorld.pack(ref destBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                     return  ret;
            }
            return ret;
        }
        
        /// <summary>
        /// Writes obj.stCSResOpenPWorld. It returns the null-field error for a null member and
        /// otherwise the status of the member's pack.
        /// </summary>
        private static TdrError.ErrorType pack_stCSResOpenPWorld(CSMsgBody obj, ref TdrWriteBuf destBuf, UInt32 cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSResOpenPWorld){
                return  TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            ret = obj.stCSResOpenPWorld.pack(ref destBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                     return  ret;
            }
            return ret;
        }
        
        /// <summary>
        /// Packs obj.stCSNotifyPWorldOpen. The method writes no bytes itself; any output comes from
        /// the member's pack.
        /// </summary>
        private static TdrError.ErrorType pack_stCSNotifyPWorldOpen(CSMsgBody obj, ref TdrWriteBuf destBuf, UInt32 cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSNotifyPWorldOpen){
                return  TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            ret = obj.stCSNotifyPWorldOpen.pack(ref destBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                     return  ret;
            }
            return ret;
        }
        
        /// <summary>
        /// Serializes obj.stCSReqEnterPWorld using the same steps as the other helpers in this
        /// class: guard against null, then delegate.
        /// </summary>
        private static TdrError.ErrorType pack_stCSReqEnterPWorld(CSMsgBody obj, ref TdrWriteBuf destBuf, UInt32 cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSReqEnterPWorld){
                return  TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            // cutVer is forwarded unmodified; this method never inspects or compares it.
            ret = obj.stCSReqEnterPWorld.pack(ref destBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                     return  ret;
            }
            return ret;
        }
        
        /// <summary>
        /// Writes obj.stCSReqLeavePWorld. A null member yields TDR_ERR_UNION_SELECTE_FIELD_IS_NULL,
        /// which is not TDR_NO_ERROR, so the caller must handle it as a failed pack.
        /// </summary>
        private static TdrError.ErrorType pack_stCSReqLeavePWorld(CSMsgBody obj, ref TdrWriteBuf destBuf, UInt32 cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSReqLeavePWorld){
                return  TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            ret = obj.stCSReqLeavePWorld.pack(ref destBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                     return  ret;
            }
            return ret;
        }
        
        /// <summary>
        /// Packs obj.stCSNotifyPWorldLeftSec by calling its pack once; there is no retry if that
        /// call returns an error.
        /// </summary>
        private static TdrError.ErrorType pack_stCSNotifyPWorldLeftSec(CSMsgBody obj, ref TdrWriteBuf destBuf, UInt32 cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSNotifyPWorldLeftSec){
                return  TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            ret = obj.stCSNotifyPWorldLeftSec.pack(ref destBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                     return  ret;
            }
            return ret;
        }
        
        /// <summary>
        /// Serializes obj.stCSReqSaodangPWorldLevel. The null check and the pack call must name the
        /// same field, or a non-null check could guard a call on a different member.
        /// </summary>
        private static TdrError.ErrorType pack_stCSReqSaodangPWorldLevel(CSMsgBody obj, ref TdrWriteBuf destBuf, UInt32 cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSReqSaodangPWorldLevel){
                return  TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            ret = obj.stCSReqSaodangPWorldLevel.pack(ref destBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                     return  ret;
            }
            return ret;
        }
        
        /// <summary>
        /// Writes obj.stCSResSaodangPWorldLevel. It returns early on null, so pack is reached only
        /// when the member exists.
        /// </summary>
        private static TdrError.ErrorType pack_stCSResSaodangPWorldLevel(CSMsgBody obj, ref TdrWriteBuf destBuf, UInt32 cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSResSaodangPWorldLevel){
                return  TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            ret = obj.stCSResSaodangPWorldLevel.pack(ref destBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                     return  ret;
            }
            return ret;
        }
        
        /// <summary>
        /// Packs obj.stCSNotifyPWorldConversationTrrigerID. The buffer handed to its pack is the
        /// caller's own destBuf, not a copy made here.
        /// </summary>
        private static TdrError.ErrorType pack_stCSNotifyPWorldConversationTrrigerID(CSMsgBody obj, ref TdrWriteBuf destBuf, UInt32 cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSNotifyPWorldConversationTrrigerID){
                return  TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            ret = obj.stCSNotifyPWorldConversationTrrigerID.pack(ref destBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                     return  ret;
            }
            return ret;
        }
        
        /// <summary>
        /// Serializes obj.stCSNotifyPWorldEventInfo. A TDR_NO_ERROR result here means only that the
        /// member was non-null and its pack returned TDR_NO_ERROR.
        /// </summary>
        private static TdrError.ErrorType pack_stCSNotifyPWorldEventInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, UInt32 cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSNotifyPWorldEventInfo){
                return  TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            ret = obj.stCSNotifyPWorldEventInfo.pack(ref destBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                     return  ret;
            }
            return ret;
        }
        
        /// <summary>
        /// Writes obj.stCSNotifyPWorldIndicatePos. If the member is absent, it stops with the
        /// null-field error before any pack call.
        /// </summary>
        private static TdrError.ErrorType pack_stCSNotifyPWorldIndicatePos(CSMsgBody obj, ref TdrWriteBuf destBuf, UInt32 cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSNotifyPWorldIndicatePos){
                return  TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            ret = obj.stCSNotifyPWorldIndicatePos.pack(ref destBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                     return  ret;
            }
            return ret;
        }
        
        /// <summary>
        /// Packs obj.stCSNotifyPWorldStatisticsInfo. The method keeps no state between calls, so it
        /// can be called again for other bodies.
        /// </summary>
        private static TdrError.ErrorType pack_stCSNotifyPWorldStatisticsInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, UInt32 cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSNotifyPWorldStatisticsInfo){
                return  TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            ret = obj.stCSNotifyPWorldStatisticsInfo.pack(ref destBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                     return  ret;
            }
            return ret;
        }
        
        /// <summary>
        /// Serializes obj.stCSReqChooseFamousPWorld, forwarding destBuf by ref and cutVer by value
        /// to the member's pack.
        /// </summary>
        private static TdrError.ErrorType pack_stCSReqChooseFamousPWorld(CSMsgBody obj, ref TdrWriteBuf destBuf, UInt32 cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSReqChooseFamousPWorld){
                return  TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            ret = obj.stCSReqChooseFamousPWorld.pack(ref destBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                     return  ret;
            }
            return ret;
        }
        
        /// <summary>
        /// Writes obj.stCSResChooseFamousPWorld. The returned enum is either the member's own
        /// status or the union null-field error, and nothing else.
        /// </summary>
        private static TdrError.ErrorType pack_stCSResChooseFamousPWorld(CSMsgBody obj, ref TdrWriteBuf destBuf, UInt32 cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSResChooseFamousPWorld){
                return  TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            ret = obj.stCSResChooseFamousPWorld.pack(ref destBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                     return  ret;
            }
            return ret;
        }
        
        /// <summary>
        /// Packs obj.stCSNotifyPWorldPowerInfo. For a null member, the method returns after one
        /// comparison and touches neither destBuf nor cutVer.
        /// </summary>
        private static TdrError.ErrorType pack_stCSNotifyPWorldPowerInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, UInt32 cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSNotifyPWorldPowerInfo){
                return  TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            ret = obj.stCSNotifyPWorldPowerInfo.pack(ref destBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                     return  ret;
            }
            return ret;
        }
        
        /// <summary>
        /// Serializes obj.stCSReqStoryPWorldInfo through its own pack, after confirming the member
        /// is not null.
        /// </summary>
        private static TdrError.ErrorType pack_stCSReqStoryPWorldInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, UInt32 cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSReqStoryPWorldInfo){
                return  TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            ret = obj.stCSReqStoryPWorldInfo.pack(ref destBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                     return  ret;
            }
            return ret;
        }
        
        /// <summary>
        /// Writes obj.stCSResStoryPWorldINfo. The null check and the pack call both read this same
        /// field, so renaming it means changing both lines.
        /// </summary>
        private static TdrError.ErrorType pack_stCSResStoryPWorldINfo(CSMsgBody obj, ref TdrWriteBuf destBuf, UInt32 cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSResStoryPWorldINfo){
                return  TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            ret = obj.stCSResStoryPWorldINfo.pack(ref destBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                     return  ret;
            }
            return ret;
        }
        
        /// <summary>
        /// Packs obj.stCSReqPWorldCntInfo. When the member is non-null, whatever its pack returns,
        /// TDR_NO_ERROR or an error, is this method's result.
        /// </summary>
        private static TdrError.ErrorType pack_stCSReqPWorldCntInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, UInt32 cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSReqPWorldCntInfo){
                return  TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            ret = obj.stCSReqPWorldCntInfo.pack(ref destBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                     return  ret;
            }
            return ret;
        }
        
        /// <summary>
        /// Serializes obj.stCSNotifyPWorldCntInfo. It returns the null-field error if the member is
        /// unset and otherwise the member's pack status.
        /// </summary>
        private static TdrError.ErrorType pack_stCSNotifyPWorldCntInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, UInt32 cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSNotifyPWorldCntInfo){
                return  TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            ret = obj.stCSNotifyPWorldCntInfo.pack(ref destBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                     return  ret;
            }
            return ret;
        }
        
        /// <summary>
        /// Writes obj.stCSReqResetClimbTowerPWorldProgress. Like the other helpers here, it adds no
        /// header or tag bytes of its own before the member.
        /// </summary>
        private static TdrError.ErrorType pack_stCSReqResetClimbTowerPWorldProgress(CSMsgBody obj, ref TdrWriteBuf destBuf, UInt32 cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSReqResetClimbTowerPWorldProgress){
                return  TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            ret = obj.stCSReqResetClimbTowerPWorldProgress.pack(ref destBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                     return  ret;
            }
            return ret;
        }
        
        /// <summary>
        /// Packs obj.stCSResResetClimbTowerPWorldProgress, leaving the layout of the bytes entirely
        /// to that member's pack.
        /// </summary>
        private static TdrError.ErrorType pack_stCSResResetClimbTowerPWorldProgress(CSMsgBody obj, ref TdrWriteBuf destBuf, UInt32 cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSResResetClimbTowerPWorldProgress){
                return  TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            ret = obj.stCSResResetClimbTowerPWorldProgress.pack(ref destBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                     return  ret;
            }
            return ret;
        }
        
        /// <summary>
        /// Serializes obj.stCSReqAutoChallengeClimbTowerPWorld. A null member fails before pack is
        /// called, so this call writes nothing to destBuf in that case.
        /// </summary>
        private static TdrError.ErrorType pack_stCSReqAutoChallengeClimbTowerPWorld(CSMsgBody obj, ref TdrWriteBuf destBuf, UInt32 cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSReqAutoChallengeClimbTowerPWorld){
                return  TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            ret = obj.stCSReqAutoChallengeClimbTowerPWorld.pack(ref destBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                     return  ret;
            }
            return ret;
        }
        
        /// <summary>
        /// Writes obj.stCSNotifyAutoChallengeClimbTowerInfo with one call to its pack, and returns
        /// that status without translating it.
        /// </summary>
        private static TdrError.ErrorType pack_stCSNotifyAutoChallengeClimbTowerInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, UInt32 cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSNotifyAutoChallengeClimbTowerInfo){
                return  TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            ret = obj.stCSNotifyAutoChallengeClimbTowerInfo.pack(ref destBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                     return  ret;
            }
            return ret;
        }
        
        /// <summary>
        /// Packs obj.stCSReqStopAutoChallengeClimbTower. The guard and the call both use this
        /// field, so copying this pattern for a new member means changing both names together.
        /// </summary>
        private static TdrError.ErrorType pack_stCSReqStopAutoChallengeClimbTower(CSMsgBody obj, ref TdrWriteBuf destBuf, UInt32 cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSReqStopAutoChallengeClimbTower){
                return  TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            ret = obj.stCSReqStopAutoChallengeClimbTower.pack(ref destBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                     return  ret;
            }
            return ret;
        }
        
        /// <summary>
        /// Serializes obj.stCSResStopAutoChallengeClimbTower. A null member is reported as the
        /// union null-field error.
        /// </summary>
        private static TdrError.ErrorType pack_stCSResStopAutoChallengeClimbTower(CSMsgBody obj, ref TdrWriteBuf destBuf, UInt32 cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSResStopAutoChallengeClimbTower){
                return  TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            ret = obj.stCSResStopAutoChallengeClimbTower.pack(ref destBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                     return  ret;
            }
            return ret;
        }
        
        /// <summary>
        /// Writes obj.stCSReqFastAutoChallengeClimbTower. destBuf is forwarded by ref, so the
        /// member writes into the caller's buffer.
        /// </summary>
        private static TdrError.ErrorType pack_stCSReqFastAutoChallengeClimbTower(CSMsgBody obj, ref TdrWriteBuf destBuf, UInt32 cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSReqFastAutoChallengeClimbTower){
                return  TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            ret = obj.stCSReqFastAutoChallengeClimbTower.pack(ref destBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                     return  ret;
            }
            return ret;
        }
        
        /// <summary>
        /// Packs obj.stCSReqGetSAutoChallengeClimbTowerAward. The method name matches the field
        /// name, so each helper is tied to exactly one member.
        /// </summary>
        private static TdrError.ErrorType pack_stCSReqGetSAutoChallengeClimbTowerAward(CSMsgBody obj, ref TdrWriteBuf destBuf, UInt32 cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSReqGetSAutoChallengeClimbTowerAward){
                return  TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            ret = obj.stCSReqGetSAutoChallengeClimbTowerAward.pack(ref destBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                     return  ret;
            }
            return ret;
        }
        
        /// <summary>
        /// Serializes obj.stCSResGetAutoChallengeClimbTowerAward, returning either the member's
        /// pack status or the null-field error.
        /// </summary>
        private static TdrError.ErrorType pack_stCSResGetAutoChallengeClimbTowerAward(CSMsgBody obj, ref TdrWriteBuf destBuf, UInt32 cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSResGetAutoChallengeClimbTowerAward){
                return  TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            ret = obj.stCSResGetAutoChallengeClimbTowerAward.pack(ref destBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                     return  ret;
            }
            return ret;
        }
        
        /// <summary>
        /// Writes obj.stCSReqClimbTowerPWorldInfo. If the member exists, its pack runs once with
        /// the caller's destBuf and cutVer.
        /// </summary>
        private static TdrError.ErrorType pack_stCSReqClimbTowerPWorldInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, UInt32 cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSReqClimbTowerPWorldInfo){
                return  TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            ret = obj.stCSReqClimbTowerPWorldInfo.pack(ref destBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                     return  ret;
            }
            return ret;
        }
        
        /// <summary>
        /// Packs obj.stCSNotifyClimbTowerPWorldInfo, checking for null before delegating to the
        /// member's pack.
        /// </summary>
        private static TdrError.ErrorType pack_stCSNotifyClimbTowerPWorldInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, UInt32 cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSNotifyClimbTowerPWorldInfo){
                return  TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            ret = obj.stCSNotifyClimbTowerPWorldInfo.pack(ref destBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                     return  ret;
            }
            return ret;
        }
        
        /// <summary>
        /// Serializes obj.stCSNotifyStarDreamLandRefreshMonster. A null member gives
        /// TDR_ERR_UNION_SELECTE_FIELD_IS_NULL and skips pack entirely.
        /// </summary>
        private static TdrError.ErrorType pack_stCSNotifyStarDreamLandRefreshMonster(CSMsgBody obj, ref TdrWriteBuf destBuf, UInt32 cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSNotifyStarDreamLandRefreshMonster){
                return  TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            ret = obj.stCSNotifyStarDreamLandRefreshMonster.pack(ref destBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                     return  ret;
            }
            return ret;
        }
        
        /// <summary>
        /// Writes obj.stCSNotifyPWorldKillMonsterProgress. When the member is present, the result
        /// comes straight from its pack.
        /// </summary>
        private static TdrError.ErrorType pack_stCSNotifyPWorldKillMonsterProgress(CSMsgBody obj, ref TdrWriteBuf destBuf, UInt32 cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSNotifyPWorldKillMonsterProgress){
                return  TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            ret = obj.stCSNotifyPWorldKillMonsterProgress.pack(ref destBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                     return  ret;
            }
            return ret;
        }
        
        /// <summary>
        /// Packs obj.stCSReqFamousPWorldInfo. A null member does not cause an exception here,
        /// because the check runs before the member is dereferenced.
        /// </summary>
        private static TdrError.ErrorType pack_stCSReqFamousPWorldInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, UInt32 cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSReqFamousPWorldInfo){
                return  TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            ret = obj.stCSReqFamousPWorldInfo.pack(ref destBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                     return  ret;
            }
            return ret;
        }
        
        /// <summary>
        /// Serializes obj.stCSNotifyFamousPWorldInfo, returning its pack status or the null-field
        /// error.
        /// </summary>
        private static TdrError.ErrorType pack_stCSNotifyFamousPWorldInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, UInt32 cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSNotifyFamousPWorldInfo){
                return  TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            ret = obj.stCSNotifyFamousPWorldInfo.pack(ref destBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                     return  ret;
            }
            return ret;
        }
        
        /// <summary>
        /// Writes obj.stCSReqBuyPWorldPower. For a set member, a TDR_NO_ERROR from its pack becomes
        /// this method's TDR_NO_ERROR.
        /// </summary>
        private static TdrError.ErrorType pack_stCSReqBuyPWorldPower(CSMsgBody obj, ref TdrWriteBuf destBuf, UInt32 cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSReqBuyPWorldPower){
                return  TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            ret = obj.stCSReqBuyPWorldPower.pack(ref destBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                     return  ret;
            }
            return ret;
        }
        
        /// <summary>
        /// Packs obj.stCSReqSettleClientPWorldReq through its own pack, after the null guard.
        /// </summary>
        private static TdrError.ErrorType pack_stCSReqSettleClientPWorldReq(CSMsgBody obj, ref TdrWriteBuf destBuf, UInt32 cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSReqSettleClientPWorldReq){
                return  TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            ret = obj.stCSReqSettleClientPWorldReq.pack(ref destBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                     return  ret;
            }
            return ret;
        }
        
        /// <summary>
        /// Serializes obj.stCSResSettleClientPWorldRes. When the member is null, destBuf is not
        /// passed on and the null-field error is returned.
        /// </summary>
        private static TdrError.ErrorType pack_stCSResSettleClientPWorldRes(CSMsgBody obj, ref TdrWriteBuf destBuf, UInt32 cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSResSettleClientPWorldRes){
                return  TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            ret = obj.stCSResSettleClientPWorldRes.pack(ref destBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                     return  ret;
            }
            return ret;
        }
        
        /// <summary>
        /// Writes obj.stCSReqSpeak. For example, a null stCSReqSpeak makes this method return
        /// TDR_ERR_UNION_SELECTE_FIELD_IS_NULL even if other members hold data.
        /// </summary>
        private static TdrError.ErrorType pack_stCSReqSpeak(CSMsgBody obj, ref TdrWriteBuf destBuf, UInt32 cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSReqSpeak){
                return  TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            ret = obj.stCSReqSpeak.pack(ref destBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                     return  ret;
            }
            return ret;
        }
        
        /// <summary>
        /// Packs obj.stCSNotifySpeak, forwarding the caller's buffer and cutVer and returning the
        /// resulting status.
        /// </summary>
        private static TdrError.ErrorType pack_stCSNotifySpeak(CSMsgBody obj, ref TdrWriteBuf destBuf, UInt32 cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSNotifySpeak){
                return  TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            ret = obj.stCSNotifySpeak.pack(ref destBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                     return  ret;
            }
            return ret;
        }
        
        /// <summary>
        /// Serializes obj.stChatSvrRoleLoginReq with the same steps as the other helpers: a null
        /// check first, then a single pack call whose status is returned.
        /// </summary>
        private static TdrError.ErrorType pack_stChatSvrRoleLoginReq(CSMsgBody obj, ref TdrWriteBuf destBuf, UInt32 cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stChatSvrRoleLoginReq){
                return  TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            // A failure from this pack call is returned as it is; the method leaves the caller to
            // decide what to do with destBuf.
            ret = obj.stChatSvrRoleLoginReq.pack(ref destBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                     return  ret;
            }
            return ret;
        }
	}
}
