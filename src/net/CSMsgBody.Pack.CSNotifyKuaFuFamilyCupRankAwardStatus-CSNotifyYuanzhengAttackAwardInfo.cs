
/*
 * Serializes individual members of the CSMsgBody message union into a TdrWriteBuf, with one
 * private static helper per member, from stCSNotifyKuaFuFamilyCupRankAwardStatus through
 * stCSNotifyYuanzhengAttackAwardInfo. Every helper has the same shape. It reads one named member
 * of the passed-in obj and returns TDR_ERR_UNION_SELECTE_FIELD_IS_NULL if that member is null.
 * Otherwise it hands the same destBuf (by ref) and cutVer to the member's own pack method and
 * returns whatever that reports. The helpers share no state and do not call one another. Because
 * they are private, they are reached only from inside CSMsgBody.
 */
namespace net
{
    public partial class CSMsgBody
    {
		/// <summary>
		/// Packs stCSNotifyKuaFuFamilyCupRankAwardStatus from obj into destBuf. The method is
		/// static, so obj is passed explicitly, and a null obj throws NullReferenceException at the
		/// member access instead of returning an error code.
		/// </summary>
		static private TdrError.ErrorType pack_stCSNotifyKuaFuFamilyCupRankAwardStatus(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			// This initial TDR_NO_ERROR never reaches the caller: the null path returns its own
			// code, and the other path overwrites ret with the pack result.
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if(obj.stCSNotifyKuaFuFamilyCupRankAwardStatus == null)
			{
				// Returned before anything is written, so destBuf is left as this method received
				// it; the code's name ties the failure to the union's selected field.
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
			// destBuf goes by ref, so whatever the member's pack writes, and any replacement of
			// the buffer value, lands in the caller's own variable; cutVer is forwarded unchanged.
			ret = obj.stCSNotifyKuaFuFamilyCupRankAwardStatus.pack( ref destBuf, cutVer);
			// The early return and the final return both yield ret, so the caller gets exactly the
			// member's pack result: an error code unchanged, or TDR_NO_ERROR on success.
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
		}
		
		/// <summary>
		/// Packs stCSReqKuaFuFamilyCupRankInfo. For example, when that member is null the caller
		/// receives TDR_ERR_UNION_SELECTE_FIELD_IS_NULL and destBuf gets nothing from this call.
		/// </summary>
		static private TdrError.ErrorType pack_stCSReqKuaFuFamilyCupRankInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if(obj.stCSReqKuaFuFamilyCupRankInfo == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
			ret = obj.stCSReqKuaFuFamilyCupRankInfo.pack( ref destBuf, cutVer);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
		}
		
		/// <summary>
		/// Packs stCSResKuaFuFamilyCupRankInfo by delegating to its own pack, so that member's wire
		/// layout is decided entirely by its type, not here.
		/// </summary>
		static private TdrError.ErrorType pack_stCSResKuaFuFamilyCupRankInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if(obj.stCSResKuaFuFamilyCupRankInfo == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
			ret = obj.stCSResKuaFuFamilyCupRankInfo.pack( ref destBuf, cutVer);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
		}
		
		/// <summary>
		/// Packs stCSReqGetFamilySlyTriggerBossRefreshInfo; only this member of obj is read, and no
		/// other member is checked or written.
		/// </summary>
		static private TdrError.ErrorType pack_stCSReqGetFamilySlyTriggerBossRefreshInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if(obj.stCSReqGetFamilySlyTriggerBossRefreshInfo == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
			ret = obj.stCSReqGetFamilySlyTriggerBossRefreshInfo.pack( ref destBuf, cutVer);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
		}
		
		/// <summary>
		/// Packs stCSResGetFamilySlyTriggerBossRefreshInfo, handing on the same cutVer the caller
		/// passed so the member packs under the caller's choice.
		/// </summary>
		static private TdrError.ErrorType pack_stCSResGetFamilySlyTriggerBossRefreshInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if(obj.stCSResGetFamilySlyTriggerBossRefreshInfo == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
			ret = obj.stCSResGetFamilySlyTriggerBossRefreshInfo.pack( ref destBuf, cutVer);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
		}
		
		/// <summary>
		/// Packs stCSReqGetFamilySlyPworldInfoList; if its pack fails with some error code, that
		/// code comes back to the caller as is, with no wrapping or translation.
		/// </summary>
		static private TdrError.ErrorType pack_stCSReqGetFamilySlyPworldInfoList(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if(obj.stCSReqGetFamilySlyPworldInfoList == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
			ret = obj.stCSReqGetFamilySlyPworldInfoList.pack( ref destBuf, cutVer);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
		}
		
		/// <summary>
		/// Packs stCSResGetFamilySlyPworldInfoList into the caller's destBuf; because the buffer is
		/// passed by ref, the member's writes end up in that shared buffer.
		/// </summary>
		static private TdrError.ErrorType pack_stCSResGetFamilySlyPworldInfoList(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if(obj.stCSResGetFamilySlyPworldInfoList == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
			ret = obj.stCSResGetFamilySlyPworldInfoList.pack( ref destBuf, cutVer);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
		}
		
		/// <summary>
		/// Packs stCSNotifyNewFamilySlyPworldOpen; a null member is reported through the return
		/// value rather than an exception.
		/// </summary>
		static private TdrError.ErrorType pack_stCSNotifyNewFamilySlyPworldOpen(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if(obj.stCSNotifyNewFamilySlyPworldOpen == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
			ret = obj.stCSNotifyNewFamilySlyPworldOpen.pack( ref destBuf, cutVer);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
		}
		
		/// <summary>
		/// Packs stCSNotifyFamilySlyPWorldProgressInfoUpdate; the null check runs first, so the
		/// member's pack is called only on a non-null instance.
		/// </summary>
		static private TdrError.ErrorType pack_stCSNotifyFamilySlyPWorldProgressInfoUpdate(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if(obj.stCSNotifyFamilySlyPWorldProgressInfoUpdate == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
			ret = obj.stCSNotifyFamilySlyPWorldProgressInfoUpdate.pack( ref destBuf, cutVer);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
		}
		
		/// <summary>
		/// Packs stCSNotifyFamilySlyPWorldSettle; obj itself is only read, and this method assigns
		/// nothing to it.
		/// </summary>
		static private TdrError.ErrorType pack_stCSNotifyFamilySlyPWorldSettle(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if(obj.stCSNotifyFamilySlyPWorldSettle == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
			ret = obj.stCSNotifyFamilySlyPWorldSettle.pack( ref destBuf, cutVer);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
		}
		
		/// <summary>
		/// Packs stCSNotifyFamilySlyPWorldEnd; success is signalled by TDR_NO_ERROR coming from the
		/// member's pack, not from the initial value of ret.
		/// </summary>
		static private TdrError.ErrorType pack_stCSNotifyFamilySlyPWorldEnd(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if(obj.stCSNotifyFamilySlyPWorldEnd == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
			ret = obj.stCSNotifyFamilySlyPWorldEnd.pack( ref destBuf, cutVer);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
		}
		
		/// <summary>
		/// Packs stCSReqEnterFamilySlyPWorld. If the member is present and its pack returns
		/// TDR_NO_ERROR, this returns TDR_NO_ERROR; if the member is null, it returns
		/// TDR_ERR_UNION_SELECTE_FIELD_IS_NULL.
		/// </summary>
		static private TdrError.ErrorType pack_stCSReqEnterFamilySlyPWorld(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if(obj.stCSReqEnterFamilySlyPWorld == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
			ret = obj.stCSReqEnterFamilySlyPWorld.pack( ref destBuf, cutVer);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
		}
		
		/// <summary>
		/// Packs stCSNotifyOpenerFamilySlyPworldOpen; how many bytes are written, if any, depends
		/// only on that member's pack and cutVer.
		/// </summary>
		static private TdrError.ErrorType pack_stCSNotifyOpenerFamilySlyPworldOpen(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if(obj.stCSNotifyOpenerFamilySlyPworldOpen == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
			ret = obj.stCSNotifyOpenerFamilySlyPworldOpen.pack( ref destBuf, cutVer);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
		}
		
		/// <summary>
		/// Packs stCSReqApplyTripod; this helper adds no header, length or tag of its own around
		/// the member's bytes.
		/// </summary>
		static private TdrError.ErrorType pack_stCSReqApplyTripod(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if(obj.stCSReqApplyTripod == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
			ret = obj.stCSReqApplyTripod.pack( ref destBuf, cutVer);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
		}
		
		/// <summary>
		/// Packs stCSReqGetTripodAward; being static and private, it holds no instance state and
		/// can be called only from inside CSMsgBody.
		/// </summary>
		static private TdrError.ErrorType pack_stCSReqGetTripodAward(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if(obj.stCSReqGetTripodAward == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
			ret = obj.stCSReqGetTripodAward.pack( ref destBuf, cutVer);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
		}
		
		/// <summary>
		/// Packs stCSReqTripodMacheInfo; the early return on null keeps the pack call from
		/// dereferencing a null member.
		/// </summary>
		static private TdrError.ErrorType pack_stCSReqTripodMacheInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if(obj.stCSReqTripodMacheInfo == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
			ret = obj.stCSReqTripodMacheInfo.pack( ref destBuf, cutVer);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
		}
		
		/// <summary>
		/// Packs stCSNotifyTripodMacheInfo; the returned code is the only failure signal for a null
		/// member, since nothing is thrown for it here.
		/// </summary>
		static private TdrError.ErrorType pack_stCSNotifyTripodMacheInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if(obj.stCSNotifyTripodMacheInfo == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
			ret = obj.stCSNotifyTripodMacheInfo.pack( ref destBuf, cutVer);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
		}
		
		/// <summary>
		/// Packs stCSReqGetTripodBaseInfo; after the call, the caller's destBuf variable holds the
		/// buffer the member's pack wrote into.
		/// </summary>
		static private TdrError.ErrorType pack_stCSReqGetTripodBaseInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if(obj.stCSReqGetTripodBaseInfo == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
			ret = obj.stCSReqGetTripodBaseInfo.pack( ref destBuf, cutVer);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
		}
		
		/// <summary>
		/// Packs stCSRspGetTripodBaseInfo; cutVer is not inspected here, only passed through to
		/// that member's pack.
		/// </summary>
		static private TdrError.ErrorType pack_stCSRspGetTripodBaseInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if(obj.stCSRspGetTripodBaseInfo == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
			ret = obj.stCSRspGetTripodBaseInfo.pack( ref destBuf, cutVer);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
		}
		
		/// <summary>
		/// Packs stCSReqDonateTripodBase; any error from the member's pack ends this method at once
		/// with that same code.
		/// </summary>
		static private TdrError.ErrorType pack_stCSReqDonateTripodBase(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if(obj.stCSReqDonateTripodBase == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
			ret = obj.stCSReqDonateTripodBase.pack( ref destBuf, cutVer);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
		}
		
		/// <summary>
		/// Packs stCSReqGetTripodUnitedAward; the null check compares the reference only, so an
		/// empty but non-null instance is packed normally.
		/// </summary>
		static private TdrError.ErrorType pack_stCSReqGetTripodUnitedAward(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if(obj.stCSReqGetTripodUnitedAward == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
			ret = obj.stCSReqGetTripodUnitedAward.pack( ref destBuf, cutVer);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
		}
		
		/// <summary>
		/// Packs stCSReqTripodUnitedInfo; the return value is either the union-null error or
		/// exactly what that member's pack returned.
		/// </summary>
		static private TdrError.ErrorType pack_stCSReqTripodUnitedInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if(obj.stCSReqTripodUnitedInfo == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
			ret = obj.stCSReqTripodUnitedInfo.pack( ref destBuf, cutVer);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
		}
		
		/// <summary>
		/// Packs stCSNotifyTripodUnitedInfo; this method writes nothing itself, only the member it
		/// delegates to does.
		/// </summary>
		static private TdrError.ErrorType pack_stCSNotifyTripodUnitedInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if(obj.stCSNotifyTripodUnitedInfo == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
			ret = obj.stCSNotifyTripodUnitedInfo.pack( ref destBuf, cutVer);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
		}
		
		/// <summary>
		/// Packs stCSReqTripodSealLevelOpen; with a null member it returns before any buffer work.
		/// </summary>
		static private TdrError.ErrorType pack_stCSReqTripodSealLevelOpen(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if(obj.stCSReqTripodSealLevelOpen == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
			ret = obj.stCSReqTripodSealLevelOpen.pack( ref destBuf, cutVer);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
		}
		
		/// <summary>
		/// Packs stCSRspTripodSealLevelOpen; its result goes back to the caller unchanged, so each
		/// error code keeps the member's meaning.
		/// </summary>
		static private TdrError.ErrorType pack_stCSRspTripodSealLevelOpen(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if(obj.stCSRspTripodSealLevelOpen == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
			ret = obj.stCSRspTripodSealLevelOpen.pack( ref destBuf, cutVer);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
		}
		
		/// <summary>
		/// Packs stCSReqGetBackflowActAward. For a populated member whose pack returns
		/// TDR_NO_ERROR, ret ends as TDR_NO_ERROR and the final statement returns it.
		/// </summary>
		static private TdrError.ErrorType pack_stCSReqGetBackflowActAward(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if(obj.stCSReqGetBackflowActAward == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
			ret = obj.stCSReqGetBackflowActAward.pack( ref destBuf, cutVer);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
		}
		
		/// <summary>
		/// Packs stCSResGetBackflowActAward; the ref on destBuf matters if TdrWriteBuf is a value
		/// type, since otherwise the caller's copy would not see the member's writes.
		/// </summary>
		static private TdrError.ErrorType pack_stCSResGetBackflowActAward(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if(obj.stCSResGetBackflowActAward == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
			ret = obj.stCSResGetBackflowActAward.pack( ref destBuf, cutVer);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
		}
		
		/// <summary>
		/// Packs stCSNotifyBackflowActInfoUpdate; the member field is read once for the null test
		/// and once for the pack call, with nothing in between.
		/// </summary>
		static private TdrError.ErrorType pack_stCSNotifyBackflowActInfoUpdate(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if(obj.stCSNotifyBackflowActInfoUpdate == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
			ret = obj.stCSNotifyBackflowActInfoUpdate.pack( ref destBuf, cutVer);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
		}
		
		/// <summary>
		/// Packs stCSReqStatistics; the null check and the pack call use the same field of obj.
		/// </summary>
		static private TdrError.ErrorType pack_stCSReqStatistics(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if(obj.stCSReqStatistics == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
			ret = obj.stCSReqStatistics.pack( ref destBuf, cutVer);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
		}
		
		/// <summary>
		/// Packs stCSNotifyShenBingBreedActState; this helper passes cutVer unchanged and leaves
		/// its use to the member's pack.
		/// </summary>
		static private TdrError.ErrorType pack_stCSNotifyShenBingBreedActState(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if(obj.stCSNotifyShenBingBreedActState == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
			ret = obj.stCSNotifyShenBingBreedActState.pack( ref destBuf, cutVer);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
		}
		
		/// <summary>
		/// Packs stCSReqGetShenBingBreedActData; an unset member yields
		/// TDR_ERR_UNION_SELECTE_FIELD_IS_NULL, the only code this helper produces itself.
		/// </summary>
		static private TdrError.ErrorType pack_stCSReqGetShenBingBreedActData(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if(obj.stCSReqGetShenBingBreedActData == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
			ret = obj.stCSReqGetShenBingBreedActData.pack( ref destBuf, cutVer);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
		}
		
		/// <summary>
		/// Packs stCSResGetShenBingBreedActData; every result other than the union-null error
		/// originates in that member's pack.
		/// </summary>
		static private TdrError.ErrorType pack_stCSResGetShenBingBreedActData(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if(obj.stCSResGetShenBingBreedActData == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
			ret = obj.stCSResGetShenBingBreedActData.pack( ref destBuf, cutVer);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
		}
		
		/// <summary>
		/// Packs stCSReqGetShenBingBreedActAward; the early return means this method produces no
		/// output when the member is absent.
		/// </summary>
		static private TdrError.ErrorType pack_stCSReqGetShenBingBreedActAward(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if(obj.stCSReqGetShenBingBreedActAward == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
			ret = obj.stCSReqGetShenBingBreedActAward.pack( ref destBuf, cutVer);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
		}
		
		/// <summary>
		/// Packs stCSResGetShenBingBreedActAward; this helper sets no flag on obj or destBuf to
		/// mark success, so only the return code reports it.
		/// </summary>
		static private TdrError.ErrorType pack_stCSResGetShenBingBreedActAward(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if(obj.stCSResGetShenBingBreedActAward == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
			ret = obj.stCSResGetShenBingBreedActAward.pack( ref destBuf, cutVer);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
		}
		
		/// <summary>
		/// Packs stCSReqGetFamilyYuanzhengInfo. A null member gives
		/// TDR_ERR_UNION_SELECTE_FIELD_IS_NULL; a member whose pack returns an error gives that
		/// error.
		/// </summary>
		static private TdrError.ErrorType pack_stCSReqGetFamilyYuanzhengInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if(obj.stCSReqGetFamilyYuanzhengInfo == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
			ret = obj.stCSReqGetFamilyYuanzhengInfo.pack( ref destBuf, cutVer);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
		}
		
		/// <summary>
		/// Packs stCSResGetFamilyYuanzhengInfo; the buffer goes to the member by ref, so the caller
		/// and the member work on one buffer variable.
		/// </summary>
		static private TdrError.ErrorType pack_stCSResGetFamilyYuanzhengInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if(obj.stCSResGetFamilyYuanzhengInfo == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
			ret = obj.stCSResGetFamilyYuanzhengInfo.pack( ref destBuf, cutVer);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
		}
		
		/// <summary>
		/// Packs stCSReqGetFamilyYuanzhengTime; cutVer reaches the member's pack exactly as the
		/// caller supplied it.
		/// </summary>
		static private TdrError.ErrorType pack_stCSReqGetFamilyYuanzhengTime(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if(obj.stCSReqGetFamilyYuanzhengTime == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
			ret = obj.stCSReqGetFamilyYuanzhengTime.pack( ref destBuf, cutVer);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
		}
		
		/// <summary>
		/// Packs stCSResGetFamilyYuanzhengTime; a non-null member is always handed to pack, with no
		/// further condition checked here.
		/// </summary>
		static private TdrError.ErrorType pack_stCSResGetFamilyYuanzhengTime(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if(obj.stCSResGetFamilyYuanzhengTime == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
			ret = obj.stCSResGetFamilyYuanzhengTime.pack( ref destBuf, cutVer);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
		}
		
		/// <summary>
		/// Packs stCSReqApplyFamilyYuanzheng; the method touches no field of obj other than this
		/// one.
		/// </summary>
		static private TdrError.ErrorType pack_stCSReqApplyFamilyYuanzheng(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if(obj.stCSReqApplyFamilyYuanzheng == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
			ret = obj.stCSReqApplyFamilyYuanzheng.pack( ref destBuf, cutVer);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
		}
		
		/// <summary>
		/// Packs stCSResApplyFamilyYuanzheng; the code returned for null is the same one every
		/// other helper here uses.
		/// </summary>
		static private TdrError.ErrorType pack_stCSResApplyFamilyYuanzheng(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if(obj.stCSResApplyFamilyYuanzheng == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
			ret = obj.stCSResApplyFamilyYuanzheng.pack( ref destBuf, cutVer);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
		}
		
		/// <summary>
		/// Packs stCSNotifyFamilyYuanZhengPersonalGoal; the helper has no loops or size logic, so
		/// its cost is that of the member's pack.
		/// </summary>
		static private TdrError.ErrorType pack_stCSNotifyFamilyYuanZhengPersonalGoal(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if(obj.stCSNotifyFamilyYuanZhengPersonalGoal == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
			ret = obj.stCSNotifyFamilyYuanZhengPersonalGoal.pack( ref destBuf, cutVer);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
		}
		
		/// <summary>
		/// Packs stCSNotifyFamilyYuanZhengFamilyGoal; after the null guard, the outcome depends
		/// only on that member's pack.
		/// </summary>
		static private TdrError.ErrorType pack_stCSNotifyFamilyYuanZhengFamilyGoal(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if(obj.stCSNotifyFamilyYuanZhengFamilyGoal == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
			ret = obj.stCSNotifyFamilyYuanZhengFamilyGoal.pack( ref destBuf, cutVer);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
		}
		
		/// <summary>
		/// Packs stCSNotifyFamilyYuanZhengEnd; a failing member pack is returned without this
		/// method changing destBuf any further.
		/// </summary>
		static private TdrError.ErrorType pack_stCSNotifyFamilyYuanZhengEnd(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if(obj.stCSNotifyFamilyYuanZhengEnd == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
			ret = obj.stCSNotifyFamilyYuanZhengEnd.pack( ref destBuf, cutVer);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
		}
		
		/// <summary>
		/// Packs stCSReqExitFamilyYuanZheng; only a null reference is rejected, and the member's
		/// contents are not validated here.
		/// </summary>
		static private TdrError.ErrorType pack_stCSReqExitFamilyYuanZheng(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if(obj.stCSReqExitFamilyYuanZheng == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
			ret = obj.stCSReqExitFamilyYuanZheng.pack( ref destBuf, cutVer);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
		}
		
		/// <summary>
		/// Packs stCSNotifyFamilyYuanZhengBattleState; the result is TDR_NO_ERROR only when the
		/// member exists and its pack succeeds.
		/// </summary>
		static private TdrError.ErrorType pack_stCSNotifyFamilyYuanZhengBattleState(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if(obj.stCSNotifyFamilyYuanZhengBattleState == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
			ret = obj.stCSNotifyFamilyYuanZhengBattleState.pack( ref destBuf, cutVer);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
		}
		
		/// <summary>
		/// Packs stCSReqEnterFamilyYuanZhengBattle; on the non-null path ret is assigned once, by
		/// the pack call, before it is compared and returned.
		/// </summary>
		static private TdrError.ErrorType pack_stCSReqEnterFamilyYuanZhengBattle(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if(obj.stCSReqEnterFamilyYuanZhengBattle == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
			ret = obj.stCSReqEnterFamilyYuanZhengBattle.pack( ref destBuf, cutVer);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
		}
		
		/// <summary>
		/// Packs stCSResEnterFamilyYuanZhengBattle; since destBuf is ref, the caller must pass an
		/// assignable variable, not a value expression.
		/// </summary>
		static private TdrError.ErrorType pack_stCSResEnterFamilyYuanZhengBattle(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if(obj.stCSResEnterFamilyYuanZhengBattle == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
			ret = obj.stCSResEnterFamilyYuanZhengBattle.pack( ref destBuf, cutVer);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
		}
		
		/// <summary>
		/// Packs stCSReqBuyFamilyYuanZhengBuff; the member's pack receives the buffer and cutVer in
		/// the same order this helper takes them.
		/// </summary>
		static private TdrError.ErrorType pack_stCSReqBuyFamilyYuanZhengBuff(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if(obj.stCSReqBuyFamilyYuanZhengBuff == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
			ret = obj.stCSReqBuyFamilyYuanZhengBuff.pack( ref destBuf, cutVer);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
		}
		
		/// <summary>
		/// Packs stCSResBuyFamilyYuanZhengBuff; returning before pack on null is what keeps this
		/// from throwing on an unset member.
		/// </summary>
		static private TdrError.ErrorType pack_stCSResBuyFamilyYuanZhengBuff(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if(obj.stCSResBuyFamilyYuanZhengBuff == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
			ret = obj.stCSResBuyFamilyYuanZhengBuff.pack( ref destBuf, cutVer);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
		}
		
		/// <summary>
		/// Packs stCSReqGetBeautyDailyAward; obj must be non-null, since the first step reads a
		/// field from it.
		/// </summary>
		static private TdrError.ErrorType pack_stCSReqGetBeautyDailyAward(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if(obj.stCSReqGetBeautyDailyAward == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
			ret = obj.stCSReqGetBeautyDailyAward.pack( ref destBuf, cutVer);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
		}
		
		/// <summary>
		/// Packs stCSReqCommitYuanZhengGoalAward. If the member is set and its pack returns an
		/// error, ret holds that error at both returns.
		/// </summary>
		static private TdrError.ErrorType pack_stCSReqCommitYuanZhengGoalAward(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if(obj.stCSReqCommitYuanZhengGoalAward == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
			ret = obj.stCSReqCommitYuanZhengGoalAward.pack( ref destBuf, cutVer);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
		}
		
		/// <summary>
		/// Packs stCSNotifyYuanzhengAttackAwardInfo: it checks this one member for null, then
		/// forwards destBuf and cutVer to that member's pack.
		/// </summary>
		static private TdrError.ErrorType pack_stCSNotifyYuanzhengAttackAwardInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if(obj.stCSNotifyYuanzhengAttackAwardInfo == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
			// The member writes into the caller's buffer through the shared ref, and its status
			// becomes this method's result.
			ret = obj.stCSNotifyYuanzhengAttackAwardInfo.pack( ref destBuf, cutVer);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
		}
    }
}
