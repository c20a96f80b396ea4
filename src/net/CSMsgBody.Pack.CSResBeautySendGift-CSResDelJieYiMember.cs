/*
 * Serializes one member of a CSMsgBody into a TdrWriteBuf, with one private static helper per
 * member: beauty gift and rank messages, world ID name lookup, a beauty room radio list, 3v3 team
 * and battle messages, and JieYi messages. Every helper follows the same path. It refuses a null
 * member with TDR_ERR_UNION_SELECTE_FIELD_IS_NULL before touching the buffer. Otherwise it calls
 * that member's own pack with the same buffer and cutVer and hands back the error code unchanged.
 * The helpers share no state beyond the message object and buffer passed in, and each reads
 * exactly one field, so the caller decides which one applies.
 */
namespace net {
	/**
	* @brief CS协议消息体。
	**/
	public partial class CSMsgBody {
		
		/**
		* @brief 打包协议 stCSResBeautySendGift
		**/
		private static TdrError.ErrorType pack_stCSResBeautySendGift (CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			// A null stCSResBeautySendGift is reported as TDR_ERR_UNION_SELECTE_FIELD_IS_NULL and
			// the method leaves before the pack call, so destBuf receives nothing from this
			// helper.
			if (obj.stCSResBeautySendGift ==null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = obj.stCSResBeautySendGift.pack(ref destBuf, cutVer);
			// When the nested pack fails, its error code goes back to the caller unchanged; when
			// it succeeds, ret is still TDR_NO_ERROR and the final return gives the same value.
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			return ret;
		}

		/**
		* @brief 打包协议 stCSNotifyBeautyGift
		**/
		private static TdrError.ErrorType pack_stCSNotifyBeautyGift (CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			// Testing for null first matters: calling pack on a null stCSNotifyBeautyGift would
			// throw NullReferenceException, while this check turns the case into an error code the
			// caller can inspect.
			if (obj.stCSNotifyBeautyGift ==null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			// destBuf goes in by ref so whatever changes stCSNotifyBeautyGift.pack makes to the
			// buffer are seen by this method's caller.
			ret = obj.stCSNotifyBeautyGift.pack(ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			return ret;
		}

		/**
		* @brief 打包协议 stCSNotifyGiftToBeauty
		**/
		private static TdrError.ErrorType pack_stCSNotifyGiftToBeauty (CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyGiftToBeauty ==null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			// cutVer is forwarded untouched; any effect it has on what gets written is decided
			// inside the stCSNotifyGiftToBeauty type, not here.
			ret = obj.stCSNotifyGiftToBeauty.pack(ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			return ret;
		}

		/**
		* @brief 打包协议 stCSReqBeautyGiftRankVisibleInfo
		**/
		private static TdrError.ErrorType pack_stCSReqBeautyGiftRankVisibleInfo (CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			// ret starts as TDR_NO_ERROR, yet on every path that reaches the end it has already
			// been overwritten by the result of stCSReqBeautyGiftRankVisibleInfo.pack.
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqBeautyGiftRankVisibleInfo ==null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			// Worked case: if the nested pack returns TDR_NO_ERROR, the check below is false and
			// the method returns TDR_NO_ERROR; any other code, say E, is returned as E by the
			// early branch.
			ret = obj.stCSReqBeautyGiftRankVisibleInfo.pack(ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			return ret;
		}

		/**
		* @brief 打包协议 stCSResBeautyGiftRankVisibleInfo
		**/
		private static TdrError.ErrorType pack_stCSResBeautyGiftRankVisibleInfo (CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			// Only obj.stCSResBeautyGiftRankVisibleInfo is read; the state of every other member
			// of obj, null or not, has no effect on this result.
			if (obj.stCSResBeautyGiftRankVisibleInfo ==null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = obj.stCSResBeautyGiftRankVisibleInfo.pack(ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			return ret;
		}

		/**
		* @brief 打包协议 stCSReqGetWorldIDName
		**/
		private static TdrError.ErrorType pack_stCSReqGetWorldIDName (CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			// Reporting null as an error code rather than throwing lets the caller handle a
			// missing stCSReqGetWorldIDName the same way it handles any nested pack failure.
			if (obj.stCSReqGetWorldIDName ==null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = obj.stCSReqGetWorldIDName.pack(ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			return ret;
		}

		/**
		* @brief 打包协议 stCSResGetWorldIDName
		**/
		private static TdrError.ErrorType pack_stCSResGetWorldIDName (CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResGetWorldIDName ==null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			// This helper writes no tag, length or header of its own, so the bytes added to
			// destBuf are exactly those emitted by stCSResGetWorldIDName.pack.
			ret = obj.stCSResGetWorldIDName.pack(ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			return ret;
		}

		/**
		* @brief 打包协议 stCSNotifyBeautyRoomRadioList
		**/
		private static TdrError.ErrorType pack_stCSNotifyBeautyRoomRadioList (CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			// Only a null reference is rejected; a stCSNotifyBeautyRoomRadioList whose own fields
			// are all defaults passes this check and is handed to its pack.
			if (obj.stCSNotifyBeautyRoomRadioList ==null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			// No validation of the member's contents happens here; any limit on its fields is left
			// to the nested pack, whose result decides the outcome.
			ret = obj.stCSNotifyBeautyRoomRadioList.pack(ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			return ret;
		}

		/**
		* @brief 打包协议 stCSCreateBattle3v3TeamReq
		**/
		private static TdrError.ErrorType pack_stCSCreateBattle3v3TeamReq (CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			// Guarding stCSCreateBattle3v3TeamReq before dereferencing it keeps the method from
			// throwing, and because the check comes before the buffer is touched, a rejected
			// request writes nothing.
			if (obj.stCSCreateBattle3v3TeamReq ==null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = obj.stCSCreateBattle3v3TeamReq.pack(ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			return ret;
		}

		/**
		* @brief 打包协议 stCSCreateBattle3v3TeamRes
		**/
		private static TdrError.ErrorType pack_stCSCreateBattle3v3TeamRes (CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSCreateBattle3v3TeamRes ==null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			// Whatever code stCSCreateBattle3v3TeamRes.pack returns is passed through without
			// being mapped or wrapped, so callers see the nested type's own error values.
			ret = obj.stCSCreateBattle3v3TeamRes.pack(ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			return ret;
		}

		/**
		* @brief 打包协议 stCSGetBattle3v3TeamInfoReq
		**/
		private static TdrError.ErrorType pack_stCSGetBattle3v3TeamInfoReq (CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			// stCSGetBattle3v3TeamInfoReq must be non-null before this helper is called; otherwise
			// the result is TDR_ERR_UNION_SELECTE_FIELD_IS_NULL and nothing is packed.
			if (obj.stCSGetBattle3v3TeamInfoReq ==null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = obj.stCSGetBattle3v3TeamInfoReq.pack(ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			return ret;
		}

		/**
		* @brief 打包协议 stCSNotifyBattle3v3TeamInfo
		**/
		private static TdrError.ErrorType pack_stCSNotifyBattle3v3TeamInfo (CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyBattle3v3TeamInfo ==null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			// Control passes straight into the nested pack with the same buffer and cutVer; this
			// helper does no work before or after it besides checking the result.
			ret = obj.stCSNotifyBattle3v3TeamInfo.pack(ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			return ret;
		}

		/**
		* @brief 打包协议 stCSJoinBattle3v3TeamReq
		**/
		private static TdrError.ErrorType pack_stCSJoinBattle3v3TeamReq (CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			// A null stCSJoinBattle3v3TeamReq short-circuits here, so the pack call below is
			// reached only with a live object.
			if (obj.stCSJoinBattle3v3TeamReq ==null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			// Because this helper emits nothing itself, the bytes added to destBuf are exactly
			// what stCSJoinBattle3v3TeamReq.pack writes for this buffer and cutVer.
			ret = obj.stCSJoinBattle3v3TeamReq.pack(ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			return ret;
		}

		/**
		* @brief 打包协议 stCSNotifyJoinBattle3v3Team
		**/
		private static TdrError.ErrorType pack_stCSNotifyJoinBattle3v3Team (CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyJoinBattle3v3Team ==null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			// The nested call owns the whole encoding of stCSNotifyJoinBattle3v3Team, including
			// whatever cutVer changes in it; this wrapper only routes the call and its error code.
			ret = obj.stCSNotifyJoinBattle3v3Team.pack(ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			return ret;
		}

		/**
		* @brief 打包协议 stCSNotifyUpdateBattle3v3TeamMemberInfo
		**/
		private static TdrError.ErrorType pack_stCSNotifyUpdateBattle3v3TeamMemberInfo (CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			// Each helper checks one member only; a call here when obj holds data in another
			// member but not in stCSNotifyUpdateBattle3v3TeamMemberInfo still fails with the
			// null-field code.
			if (obj.stCSNotifyUpdateBattle3v3TeamMemberInfo ==null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = obj.stCSNotifyUpdateBattle3v3TeamMemberInfo.pack(ref destBuf, cutVer);
			// A failure inside the nested pack ends this method at once with that same code, so
			// nothing after the call runs on the error path.
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			return ret;
		}

		/**
		* @brief 打包协议 stCSLeaveBattle3v3TeamReq
		**/
		private static TdrError.ErrorType pack_stCSLeaveBattle3v3TeamReq (CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			// The null test returns a TDR error value so a missing stCSLeaveBattle3v3TeamReq does
			// not raise NullReferenceException at the call below.
			if (obj.stCSLeaveBattle3v3TeamReq ==null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			// destBuf is shared by reference with stCSLeaveBattle3v3TeamReq.pack, so the caller
			// continues with the buffer as that call left it.
			ret = obj.stCSLeaveBattle3v3TeamReq.pack(ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			return ret;
		}

		/**
		* @brief 打包协议 stCSKickBattle3v3TeamMemberReq
		**/
		private static TdrError.ErrorType pack_stCSKickBattle3v3TeamMemberReq (CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSKickBattle3v3TeamMemberReq ==null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			// cutVer travels unchanged into stCSKickBattle3v3TeamMemberReq.pack; this helper
			// applies no version check of its own, not even in the null case.
			ret = obj.stCSKickBattle3v3TeamMemberReq.pack(ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			return ret;
		}

		/**
		* @brief 打包协议 stCSDismissBattle3v3TeamReq
		**/
		private static TdrError.ErrorType pack_stCSDismissBattle3v3TeamReq (CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			// Example: with stCSDismissBattle3v3TeamReq left null, the method returns
			// TDR_ERR_UNION_SELECTE_FIELD_IS_NULL at once and the nested pack is never invoked.
			if (obj.stCSDismissBattle3v3TeamReq ==null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = obj.stCSDismissBattle3v3TeamReq.pack(ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			return ret;
		}

		/**
		* @brief 打包协议 stCSNotifyLeaveBattle3v3Team
		**/
		private static TdrError.ErrorType pack_stCSNotifyLeaveBattle3v3Team (CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyLeaveBattle3v3Team ==null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = obj.stCSNotifyLeaveBattle3v3Team.pack(ref destBuf, cutVer);
			// On success the nested pack leaves ret as TDR_NO_ERROR, so the final return reports
			// success; any other value is reported by the early return.
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			return ret;
		}

		/**
		* @brief 打包协议 stCSRecuritPlayerJoinBattle3v3TeamReq
		**/
		private static TdrError.ErrorType pack_stCSRecuritPlayerJoinBattle3v3TeamReq (CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			// Only a null stCSRecuritPlayerJoinBattle3v3TeamReq is rejected here; writing the
			// object's own contents is left entirely to its pack method.
			if (obj.stCSRecuritPlayerJoinBattle3v3TeamReq ==null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = obj.stCSRecuritPlayerJoinBattle3v3TeamReq.pack(ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			return ret;
		}

		/**
		* @brief 打包协议 stCSUpdateBattle3v3TeamBriefBattleInfo
		**/
		private static TdrError.ErrorType pack_stCSUpdateBattle3v3TeamBriefBattleInfo (CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSUpdateBattle3v3TeamBriefBattleInfo ==null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			// The nested result is stored in ret before being tested, so the same variable carries
			// it to whichever return statement ends the method.
			ret = obj.stCSUpdateBattle3v3TeamBriefBattleInfo.pack(ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			return ret;
		}

		/**
		* @brief 打包协议 stCSLookOtherBattle3v3TeamReq
		**/
		private static TdrError.ErrorType pack_stCSLookOtherBattle3v3TeamReq (CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			// Rejecting null here comes before any buffer access, so a failed check leaves destBuf
			// exactly as the caller passed it in.
			if (obj.stCSLookOtherBattle3v3TeamReq ==null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = obj.stCSLookOtherBattle3v3TeamReq.pack(ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			return ret;
		}

		/**
		* @brief 打包协议 stCSLookOtherBattle3v3TeamRes
		**/
		private static TdrError.ErrorType pack_stCSLookOtherBattle3v3TeamRes (CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSLookOtherBattle3v3TeamRes ==null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			// The response type writes itself entirely; this helper neither adds framing around
			// stCSLookOtherBattle3v3TeamRes nor alters its returned error code.
			ret = obj.stCSLookOtherBattle3v3TeamRes.pack(ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			return ret;
		}

		/**
		* @brief 打包协议 stCSReqApply3v3Battle
		**/
		private static TdrError.ErrorType pack_stCSReqApply3v3Battle (CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			// stCSReqApply3v3Battle must be set on obj before packing; a null member yields
			// TDR_ERR_UNION_SELECTE_FIELD_IS_NULL, which reaches the caller like any other pack
			// failure.
			if (obj.stCSReqApply3v3Battle ==null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = obj.stCSReqApply3v3Battle.pack(ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			return ret;
		}

		/**
		* @brief 打包协议 stCSReqEnter3v3Battle
		**/
		private static TdrError.ErrorType pack_stCSReqEnter3v3Battle (CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqEnter3v3Battle ==null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			// The same buffer and cutVer the caller supplied go into stCSReqEnter3v3Battle.pack,
			// so its output lands directly in the caller's destination buffer.
			ret = obj.stCSReqEnter3v3Battle.pack(ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			return ret;
		}

		/**
		* @brief 打包协议 stCSResEnter3v3Battle
		**/
		private static TdrError.ErrorType pack_stCSResEnter3v3Battle (CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResEnter3v3Battle ==null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			// If stCSResEnter3v3Battle.pack reports an error, that value becomes the method's
			// result; this helper does no rollback of destBuf.
			ret = obj.stCSResEnter3v3Battle.pack(ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			return ret;
		}

		/**
		* @brief 打包协议 stCSReq3v3BattleStatus
		**/
		private static TdrError.ErrorType pack_stCSReq3v3BattleStatus (CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			// Null is the only condition checked before delegation; a non-null
			// stCSReq3v3BattleStatus always reaches its own pack.
			if (obj.stCSReq3v3BattleStatus ==null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = obj.stCSReq3v3BattleStatus.pack(ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			return ret;
		}

		/**
		* @brief 打包协议 stCSNotify3v3BattleStatus
		**/
		private static TdrError.ErrorType pack_stCSNotify3v3BattleStatus (CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotify3v3BattleStatus ==null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = obj.stCSNotify3v3BattleStatus.pack(ref destBuf, cutVer);
			// Both exits after the call return ret, so the result equals the nested return value
			// on every non-null path.
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			return ret;
		}

		/**
		* @brief 打包协议 stCSReq3v3HistoryData
		**/
		private static TdrError.ErrorType pack_stCSReq3v3HistoryData (CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			// The guard turns a missing stCSReq3v3HistoryData into an error value; without it the
			// method would throw on reaching the pack call.
			if (obj.stCSReq3v3HistoryData ==null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = obj.stCSReq3v3HistoryData.pack(ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			return ret;
		}

		/**
		* @brief 打包协议 stCSRes3v3HistoryData
		**/
		private static TdrError.ErrorType pack_stCSRes3v3HistoryData (CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSRes3v3HistoryData ==null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			// Any limit on the size of the history data is up to stCSRes3v3HistoryData.pack; this
			// helper checks nothing about the object's contents.
			ret = obj.stCSRes3v3HistoryData.pack(ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			return ret;
		}

		/**
		* @brief 打包协议 stCSNotifyBattle3v3Start
		**/
		private static TdrError.ErrorType pack_stCSNotifyBattle3v3Start (CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			// Checking the member before the call keeps the null case from reaching pack; a
			// non-null stCSNotifyBattle3v3Start is packed with no other precondition here.
			if (obj.stCSNotifyBattle3v3Start ==null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = obj.stCSNotifyBattle3v3Start.pack(ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			return ret;
		}

		/**
		* @brief 打包协议 stCSNotifyBattle3v3TeamScore
		**/
		private static TdrError.ErrorType pack_stCSNotifyBattle3v3TeamScore (CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyBattle3v3TeamScore ==null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			// The result of stCSNotifyBattle3v3TeamScore.pack becomes this method's result:
			// TDR_NO_ERROR gives TDR_NO_ERROR, and any other code is returned as is.
			ret = obj.stCSNotifyBattle3v3TeamScore.pack(ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			return ret;
		}

		/**
		* @brief 打包协议 stCSNotifyBattle3v3SelfScore
		**/
		private static TdrError.ErrorType pack_stCSNotifyBattle3v3SelfScore (CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			// Only this one member is examined, so whether other members such as
			// stCSNotifyBattle3v3TeamScore are set does not change the outcome.
			if (obj.stCSNotifyBattle3v3SelfScore ==null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = obj.stCSNotifyBattle3v3SelfScore.pack(ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			return ret;
		}

		/**
		* @brief 打包协议 stCSNotifyBattle3v3End
		**/
		private static TdrError.ErrorType pack_stCSNotifyBattle3v3End (CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyBattle3v3End ==null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			// The nested pack receives destBuf by ref, so after it returns the caller's buffer
			// reflects everything stCSNotifyBattle3v3End.pack did to it.
			ret = obj.stCSNotifyBattle3v3End.pack(ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			return ret;
		}

		/**
		* @brief 打包协议 stCSNotifyBattle3v3AgainstInfo
		**/
		private static TdrError.ErrorType pack_stCSNotifyBattle3v3AgainstInfo (CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			// A null stCSNotifyBattle3v3AgainstInfo ends the method with the null-field code
			// before destBuf or cutVer are used at all.
			if (obj.stCSNotifyBattle3v3AgainstInfo ==null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = obj.stCSNotifyBattle3v3AgainstInfo.pack(ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			return ret;
		}

		/**
		* @brief 打包协议 stCSNotifyBattle3v3CountDown
		**/
		private static TdrError.ErrorType pack_stCSNotifyBattle3v3CountDown (CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyBattle3v3CountDown ==null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			// cutVer is not interpreted by this helper; it is passed through so
			// stCSNotifyBattle3v3CountDown.pack can apply it.
			ret = obj.stCSNotifyBattle3v3CountDown.pack(ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			return ret;
		}

		/**
		* @brief 打包协议 stCSNotify3v3TeamMemberBriefInfo
		**/
		private static TdrError.ErrorType pack_stCSNotify3v3TeamMemberBriefInfo (CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			// The null check precedes the member access, so a message whose
			// stCSNotify3v3TeamMemberBriefInfo was never assigned fails with a code rather than an
			// exception.
			if (obj.stCSNotify3v3TeamMemberBriefInfo ==null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = obj.stCSNotify3v3TeamMemberBriefInfo.pack(ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			return ret;
		}

		/**
		* @brief 打包协议 stCSReqEnterKuaFu3v3Battle
		**/
		private static TdrError.ErrorType pack_stCSReqEnterKuaFu3v3Battle (CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqEnterKuaFu3v3Battle ==null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			// stCSReqEnterKuaFu3v3Battle.pack does all the writing; this wrapper contributes only
			// the null guard and the passing on of its error code.
			ret = obj.stCSReqEnterKuaFu3v3Battle.pack(ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			return ret;
		}

		/**
		* @brief 打包协议 stCSReqJieYiInfo
		**/
		private static TdrError.ErrorType pack_stCSReqJieYiInfo (CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			// Example: for a stCSReqJieYiInfo that packs cleanly, the flow is null check, nested
			// pack returning TDR_NO_ERROR, skipped early return, then TDR_NO_ERROR from the final
			// return.
			if (obj.stCSReqJieYiInfo ==null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = obj.stCSReqJieYiInfo.pack(ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			return ret;
		}

		/**
		* @brief 打包协议 stCSResJieYiInfo
		**/
		private static TdrError.ErrorType pack_stCSResJieYiInfo (CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResJieYiInfo ==null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			// The response object writes through the shared destBuf; this helper makes no copy of
			// stCSResJieYiInfo before packing it.
			ret = obj.stCSResJieYiInfo.pack(ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			return ret;
		}

		/**
		* @brief 打包协议 stCSReqAcceptJieYiTask
		**/
		private static TdrError.ErrorType pack_stCSReqAcceptJieYiTask (CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			// Guarding stCSReqAcceptJieYiTask before use means the call below never runs on a null
			// reference; the caller gets a TDR error instead.
			if (obj.stCSReqAcceptJieYiTask ==null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = obj.stCSReqAcceptJieYiTask.pack(ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			return ret;
		}

		/**
		* @brief 打包协议 stCSReqCommitJieYiTask
		**/
		private static TdrError.ErrorType pack_stCSReqCommitJieYiTask (CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqCommitJieYiTask ==null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			// Whatever stCSReqCommitJieYiTask.pack returns, including TDR_NO_ERROR, ends up as the
			// method's return value without translation.
			ret = obj.stCSReqCommitJieYiTask.pack(ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			return ret;
		}

		/**
		* @brief 打包协议 stCSReqAddJieYiMember
		**/
		private static TdrError.ErrorType pack_stCSReqAddJieYiMember (CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			// stCSReqAddJieYiMember is the only field read; a null there gives
			// TDR_ERR_UNION_SELECTE_FIELD_IS_NULL no matter what other members of obj hold.
			if (obj.stCSReqAddJieYiMember ==null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = obj.stCSReqAddJieYiMember.pack(ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			return ret;
		}

		/**
		* @brief 打包协议 stCSReqCheckCommitJieYi
		**/
		private static TdrError.ErrorType pack_stCSReqCheckCommitJieYi (CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqCheckCommitJieYi ==null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			// Delegation hands the same destBuf and cutVer onward; this helper neither reads nor
			// changes either value itself.
			ret = obj.stCSReqCheckCommitJieYi.pack(ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			return ret;
		}

		/**
		* @brief 打包协议 stCSResCheckCommitJieYi
		**/
		private static TdrError.ErrorType pack_stCSResCheckCommitJieYi (CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			// A null stCSResCheckCommitJieYi is refused before any write, so a failed call leaves
			// no bytes from this member in destBuf.
			if (obj.stCSResCheckCommitJieYi ==null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = obj.stCSResCheckCommitJieYi.pack(ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			return ret;
		}

		/**
		* @brief 打包协议 stCSResCommitJieYiTaskSucc
		**/
		private static TdrError.ErrorType pack_stCSResCommitJieYiTaskSucc (CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResCommitJieYiTaskSucc ==null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			// The nested error code is returned as soon as it differs from TDR_NO_ERROR, so
			// nothing after the call runs on failure.
			ret = obj.stCSResCommitJieYiTaskSucc.pack(ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			return ret;
		}

		/**
		* @brief 打包协议 stCSResAddJieYiMember
		**/
		private static TdrError.ErrorType pack_stCSResAddJieYiMember (CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			// Null becomes an error value here instead of an exception, matching how the nested
			// pack reports its own failures.
			if (obj.stCSResAddJieYiMember ==null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = obj.stCSResAddJieYiMember.pack(ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			return ret;
		}

		/**
		* @brief 打包协议 stCSReqChgJieYiNickName
		**/
		private static TdrError.ErrorType pack_stCSReqChgJieYiNickName (CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqChgJieYiNickName ==null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			// stCSReqChgJieYiNickName.pack writes the whole request, with cutVer passed on
			// unchanged for that type to use.
			ret = obj.stCSReqChgJieYiNickName.pack(ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			return ret;
		}

		/**
		* @brief 打包协议 stCSResChgJieYiNickName
		**/
		private static TdrError.ErrorType pack_stCSResChgJieYiNickName (CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			// The null check comes first because the pack call below dereferences
			// stCSResChgJieYiNickName; the check turns the missing-member case into a returned
			// code.
			if (obj.stCSResChgJieYiNickName ==null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = obj.stCSResChgJieYiNickName.pack(ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			return ret;
		}

		/**
		* @brief 打包协议 stCSReqSetJieYiAnnouncement
		**/
		private static TdrError.ErrorType pack_stCSReqSetJieYiAnnouncement (CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqSetJieYiAnnouncement ==null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			// The result of stCSReqSetJieYiAnnouncement.pack is stored in ret and returned
			// unchanged, on success and on failure.
			ret = obj.stCSReqSetJieYiAnnouncement.pack(ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			return ret;
		}

		/**
		* @brief 打包协议 stCSResSetJieYiAnnouncement
		**/
		private static TdrError.ErrorType pack_stCSResSetJieYiAnnouncement (CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			// Only a null reference is rejected; a stCSResSetJieYiAnnouncement with default
			// contents is still packed by its own method.
			if (obj.stCSResSetJieYiAnnouncement ==null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = obj.stCSResSetJieYiAnnouncement.pack(ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			return ret;
		}

		/**
		* @brief 打包协议 stCSReqDelJieYiMember
		**/
		private static TdrError.ErrorType pack_stCSReqDelJieYiMember (CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqDelJieYiMember ==null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			// destBuf is handed on by ref, so the caller sees the buffer as
			// stCSReqDelJieYiMember.pack leaves it, on success or failure.
			ret = obj.stCSReqDelJieYiMember.pack(ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			return ret;
		}

		/**
		* @brief 打包协议 stCSResDelJieYiMember
		**/
		private static TdrError.ErrorType pack_stCSResDelJieYiMember (CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			// A null stCSResDelJieYiMember is the one case this helper handles itself; every other
			// outcome comes from the nested pack's return value.
			if (obj.stCSResDelJieYiMember ==null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = obj.stCSResDelJieYiMember.pack(ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			return ret;
		}
	}
}
