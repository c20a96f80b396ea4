/*
 * Serializes one selected member of the CSMsgBody union into a TdrWriteBuf, with one private
 * static helper per member from stReqGetSpaInfo through stCSReqGetKingTreasureAccAwardInfo. Every
 * helper follows the same path: it rejects a null member with TDR_ERR_UNION_SELECTE_FIELD_IS_NULL,
 * otherwise hands the buffer and cutVer to that member's own pack method and returns that result
 * unchanged. No helper writes bytes itself, so everything added to destBuf comes from the nested
 * pack call. The helpers keep no state of their own beyond the obj and destBuf they are given.
 * Each checks only the member it is named for, so the caller must call the helper matching the
 * member it filled.
 */
namespace net
{
    public partial class CSMsgBody
	{
		/// <summary>
		/// Packs obj.stReqGetSpaInfo at the buffer's current position. destBuf is taken by ref and
		/// forwarded by ref, so whatever the nested pack changes in the buffer value is what the
		/// caller holds afterwards.
		/// </summary>
		private static TdrError.ErrorType pack_stReqGetSpaInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			// Starts as TDR_NO_ERROR; on every path that reaches the pack call it is overwritten
			// by that call's result before being returned.
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			// Checked before the pack call, because calling pack on a null member would throw a
			// NullReferenceException instead of returning a TDR code. Example: a body whose
			// stReqGetSpaInfo was never set gets TDR_ERR_UNION_SELECTE_FIELD_IS_NULL back and this
			// helper writes nothing.
			if (obj.stReqGetSpaInfo == null) 
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

			// cutVer is forwarded unchanged, so the member is packed against the same version
			// value the body was given.
			ret = obj.stReqGetSpaInfo.pack(ref destBuf, cutVer);
			// A failure code from the nested pack is passed up as it is, not translated into a
			// different TDR error.
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
				return ret;

			
			// Reached only when the nested pack reported TDR_NO_ERROR, so this returns that
			// success code.
			return ret;
		}

		/// <summary>
		/// Packs obj.stReqLeaveSpa the same way; a null stReqLeaveSpa yields the union-null error
		/// and no bytes from this helper.
		/// </summary>
		private static TdrError.ErrorType pack_stReqLeaveSpa(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stReqLeaveSpa == null) 
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

			ret = obj.stReqLeaveSpa.pack(ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
				return ret;

			
			return ret;
		}

		/// <summary>
		/// Looks only at stCSReqGetActitivyPointInfo; other members of obj, even if set, are
		/// neither checked nor packed here.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqGetActitivyPointInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSReqGetActitivyPointInfo == null) 
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

			ret = obj.stCSReqGetActitivyPointInfo.pack(ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
				return ret;

			
			return ret;
		}

		/// <summary>
		/// Packs stCSResGetActivityPointInfo. If its pack fails partway, this helper does not undo
		/// bytes already placed in destBuf; it only returns the code.
		/// </summary>
		private static TdrError.ErrorType pack_stCSResGetActivityPointInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSResGetActivityPointInfo == null) 
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

			ret = obj.stCSResGetActivityPointInfo.pack(ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
				return ret;

			
			return ret;
		}

		/// <summary>
		/// obj itself must be non-null: the helper reads obj.stCSReqGetActivityPointGift without
		/// checking obj, so a null obj throws rather than returning a code.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqGetActivityPointGift(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSReqGetActivityPointGift == null) 
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

			ret = obj.stCSReqGetActivityPointGift.pack(ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
				return ret;

			
			return ret;
		}

		/// <summary>
		/// Packs stCSResGetActivityPointGift; the returned ErrorType is the only report of the
		/// outcome, since the helper logs and throws nothing itself.
		/// </summary>
		private static TdrError.ErrorType pack_stCSResGetActivityPointGift(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSResGetActivityPointGift == null) 
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

			ret = obj.stCSResGetActivityPointGift.pack(ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
				return ret;

			
			return ret;
		}

		/// <summary>
		/// Being static, it reads stCSNotifyDuoShuData from the obj argument rather than from an
		/// instance, so any CSMsgBody can be passed in.
		/// </summary>
		private static TdrError.ErrorType pack_stCSNotifyDuoShuData(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSNotifyDuoShuData == null) 
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

			ret = obj.stCSNotifyDuoShuData.pack(ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
				return ret;

			
			return ret;
		}

		/// <summary>
		/// Packs stCSNotifyDuoShuOver. Two sources of error exist: the null check here and whatever
		/// the member's pack reports.
		/// </summary>
		private static TdrError.ErrorType pack_stCSNotifyDuoShuOver(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSNotifyDuoShuOver == null) 
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

			ret = obj.stCSNotifyDuoShuOver.pack(ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
				return ret;

			
			return ret;
		}

		/// <summary>
		/// Packs stCSReqGetAllActkillInfo; success is returned only when the member is set and its
		/// pack returned TDR_NO_ERROR.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqGetAllActkillInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSReqGetAllActkillInfo == null) 
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

			ret = obj.stCSReqGetAllActkillInfo.pack(ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
				return ret;

			
			return ret;
		}

		/// <summary>
		/// Packs stCSResGetAllActkillInfo. The null error code is shared by every helper, so only
		/// the choice of helper tells the caller which member was missing.
		/// </summary>
		private static TdrError.ErrorType pack_stCSResGetAllActkillInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSResGetAllActkillInfo == null) 
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

			ret = obj.stCSResGetAllActkillInfo.pack(ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
				return ret;

			
			return ret;
		}

		/// <summary>
		/// Packs stCSReqFinishOneActkill; cutVer is not inspected here, only handed down to the
		/// member.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqFinishOneActkill(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSReqFinishOneActkill == null) 
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

			ret = obj.stCSReqFinishOneActkill.pack(ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
				return ret;

			
			return ret;
		}

		/// <summary>
		/// Packs stCSResFinishOneActkill. Where in destBuf the bytes land is decided by the
		/// buffer's state on entry, not by this helper.
		/// </summary>
		private static TdrError.ErrorType pack_stCSResFinishOneActkill(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSResFinishOneActkill == null) 
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

			ret = obj.stCSResFinishOneActkill.pack(ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
				return ret;

			
			return ret;
		}

		/// <summary>
		/// Packs stCSNotifyTjbdStart; a null member is reported before destBuf is touched, so the
		/// buffer is as the caller passed it.
		/// </summary>
		private static TdrError.ErrorType pack_stCSNotifyTjbdStart(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSNotifyTjbdStart == null) 
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

			ret = obj.stCSNotifyTjbdStart.pack(ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
				return ret;

			
			return ret;
		}

		/// <summary>
		/// Packs stCSNotifyTjbdStop with the same null check then delegate sequence; swapping those
		/// two steps would turn a null member into an exception.
		/// </summary>
		private static TdrError.ErrorType pack_stCSNotifyTjbdStop(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSNotifyTjbdStop == null) 
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

			ret = obj.stCSNotifyTjbdStop.pack(ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
				return ret;

			
			return ret;
		}

		/// <summary>
		/// Packs stCSReqOpenTjbdExchangeTag. Example: if its pack returns some error E, E is
		/// returned here with no extra wrapping.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqOpenTjbdExchangeTag(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSReqOpenTjbdExchangeTag == null) 
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

			ret = obj.stCSReqOpenTjbdExchangeTag.pack(ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
				return ret;

			
			return ret;
		}

		/// <summary>
		/// Packs stCSResOpenTjbdExchangeTag; only this one member is checked for null, not any
		/// fields inside it.
		/// </summary>
		private static TdrError.ErrorType pack_stCSResOpenTjbdExchangeTag(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSResOpenTjbdExchangeTag == null) 
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

			ret = obj.stCSResOpenTjbdExchangeTag.pack(ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
				return ret;

			
			return ret;
		}

		/// <summary>
		/// Packs stCSReqTjbdExchangeItem; the nested type alone decides the byte layout written for
		/// this member.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqTjbdExchangeItem(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSReqTjbdExchangeItem == null) 
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

			ret = obj.stCSReqTjbdExchangeItem.pack(ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
				return ret;

			
			return ret;
		}

		/// <summary>
		/// Packs stCSResTjbdExchangeItem, passing the same destBuf reference through so the result
		/// lands in the caller's buffer.
		/// </summary>
		private static TdrError.ErrorType pack_stCSResTjbdExchangeItem(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSResTjbdExchangeItem == null) 
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

			ret = obj.stCSResTjbdExchangeItem.pack(ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
				return ret;

			
			return ret;
		}

		/// <summary>
		/// Packs stCSReqGetLimitFlowerActInfo; a set member with a failing pack and a null member
		/// both return non-success, but with different codes.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqGetLimitFlowerActInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSReqGetLimitFlowerActInfo == null) 
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

			ret = obj.stCSReqGetLimitFlowerActInfo.pack(ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
				return ret;

			
			return ret;
		}

		/// <summary>
		/// Packs stCSResGetLimitFlowerActInfo; the helper adds no header or length of its own
		/// around the member.
		/// </summary>
		private static TdrError.ErrorType pack_stCSResGetLimitFlowerActInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSResGetLimitFlowerActInfo == null) 
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

			ret = obj.stCSResGetLimitFlowerActInfo.pack(ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
				return ret;

			
			return ret;
		}

		/// <summary>
		/// Packs stNotifyMultiAwardActInfo. This member's name has no CS prefix, but the helper
		/// handles it exactly like the others.
		/// </summary>
		private static TdrError.ErrorType pack_stNotifyMultiAwardActInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stNotifyMultiAwardActInfo == null) 
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

			ret = obj.stNotifyMultiAwardActInfo.pack(ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
				return ret;

			
			return ret;
		}

		/// <summary>
		/// Packs stReqGetMultiAwardActItem; when the member is null, the returned code is the only
		/// effect of the call.
		/// </summary>
		private static TdrError.ErrorType pack_stReqGetMultiAwardActItem(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stReqGetMultiAwardActItem == null) 
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

			ret = obj.stReqGetMultiAwardActItem.pack(ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
				return ret;

			
			return ret;
		}

		/// <summary>
		/// Packs stResGetMultiAwardActItem, returning the nested pack's code whether it signals
		/// success or failure.
		/// </summary>
		private static TdrError.ErrorType pack_stResGetMultiAwardActItem(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stResGetMultiAwardActItem == null) 
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

			ret = obj.stResGetMultiAwardActItem.pack(ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
				return ret;

			
			return ret;
		}

		/// <summary>
		/// Packs stCSReqGetLuckyLadyActInfo; the buffer and version go straight to the member
		/// without any check of their own.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqGetLuckyLadyActInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSReqGetLuckyLadyActInfo == null) 
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

			ret = obj.stCSReqGetLuckyLadyActInfo.pack(ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
				return ret;

			
			return ret;
		}

		/// <summary>
		/// Packs stCSResGetLuckyLadyActInfo. The helper is private, so only code inside CSMsgBody
		/// can call it.
		/// </summary>
		private static TdrError.ErrorType pack_stCSResGetLuckyLadyActInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSResGetLuckyLadyActInfo == null) 
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

			ret = obj.stCSResGetLuckyLadyActInfo.pack(ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
				return ret;

			
			return ret;
		}

		/// <summary>
		/// Packs stCSReqLuckyLadyRollTheDice; a null member short-circuits before the nested pack
		/// is reached.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqLuckyLadyRollTheDice(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSReqLuckyLadyRollTheDice == null) 
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

			ret = obj.stCSReqLuckyLadyRollTheDice.pack(ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
				return ret;

			
			return ret;
		}

		/// <summary>
		/// Packs stCSResLuckyLadyRollTheDice with the member-then-buffer order used throughout this
		/// file.
		/// </summary>
		private static TdrError.ErrorType pack_stCSResLuckyLadyRollTheDice(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSResLuckyLadyRollTheDice == null) 
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

			ret = obj.stCSResLuckyLadyRollTheDice.pack(ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
				return ret;

			
			return ret;
		}

		/// <summary>
		/// Packs stCSReqLuckyLadyResumeMaxNum; the member itself is not modified by this helper,
		/// only read and passed its pack call.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqLuckyLadyResumeMaxNum(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSReqLuckyLadyResumeMaxNum == null) 
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

			ret = obj.stCSReqLuckyLadyResumeMaxNum.pack(ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
				return ret;

			
			return ret;
		}

		/// <summary>
		/// Packs stCSResLuckyLadyResumeMaxNum; errors travel upward unchanged so the caller can
		/// stop packing the body.
		/// </summary>
		private static TdrError.ErrorType pack_stCSResLuckyLadyResumeMaxNum(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSResLuckyLadyResumeMaxNum == null) 
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

			ret = obj.stCSResLuckyLadyResumeMaxNum.pack(ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
				return ret;

			
			return ret;
		}

		/// <summary>
		/// Packs stCSReqGetSpringGiftActInfo, rejecting a null member with the union-null code
		/// instead of writing an empty entry.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqGetSpringGiftActInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSReqGetSpringGiftActInfo == null) 
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

			ret = obj.stCSReqGetSpringGiftActInfo.pack(ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
				return ret;

			
			return ret;
		}

		/// <summary>
		/// Packs stCSResGetSpringGiftActInfo; whatever cutVer the caller gives is used for this
		/// member too.
		/// </summary>
		private static TdrError.ErrorType pack_stCSResGetSpringGiftActInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSResGetSpringGiftActInfo == null) 
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

			ret = obj.stCSResGetSpringGiftActInfo.pack(ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
				return ret;

			
			return ret;
		}

		/// <summary>
		/// Packs stCSReqSpringGiftBet; a successful return leaves destBuf holding the bytes the
		/// member's pack added.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqSpringGiftBet(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSReqSpringGiftBet == null) 
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

			ret = obj.stCSReqSpringGiftBet.pack(ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
				return ret;

			
			return ret;
		}

		/// <summary>
		/// Packs stCSResSpringGiftBet. No check here ties the member to any selector value; only
		/// its null state is tested.
		/// </summary>
		private static TdrError.ErrorType pack_stCSResSpringGiftBet(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSResSpringGiftBet == null) 
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

			ret = obj.stCSResSpringGiftBet.pack(ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
				return ret;

			
			return ret;
		}

		/// <summary>
		/// Packs stCSOpenTogetherSpaPanelReq; the name ends in Req rather than starting with it,
		/// but the handling is identical.
		/// </summary>
		private static TdrError.ErrorType pack_stCSOpenTogetherSpaPanelReq(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSOpenTogetherSpaPanelReq == null) 
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

			ret = obj.stCSOpenTogetherSpaPanelReq.pack(ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
				return ret;

			
			return ret;
		}

		/// <summary>
		/// Packs stCSOpenTogetherSpaPanelRes, forwarding destBuf by ref and returning the nested
		/// code.
		/// </summary>
		private static TdrError.ErrorType pack_stCSOpenTogetherSpaPanelRes(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSOpenTogetherSpaPanelRes == null) 
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

			ret = obj.stCSOpenTogetherSpaPanelRes.pack(ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
				return ret;

			
			return ret;
		}

		/// <summary>
		/// Packs stCSInviteTogetherSpaReq; a null member stops the helper before any serialization
		/// begins.
		/// </summary>
		private static TdrError.ErrorType pack_stCSInviteTogetherSpaReq(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSInviteTogetherSpaReq == null) 
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

			ret = obj.stCSInviteTogetherSpaReq.pack(ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
				return ret;

			
			return ret;
		}

		/// <summary>
		/// Packs stCSChooseTogetherSpaBodyTypeReq; the member's own pack receives the buffer
		/// exactly as this helper received it.
		/// </summary>
		private static TdrError.ErrorType pack_stCSChooseTogetherSpaBodyTypeReq(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSChooseTogetherSpaBodyTypeReq == null) 
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

			ret = obj.stCSChooseTogetherSpaBodyTypeReq.pack(ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
				return ret;

			
			return ret;
		}

		/// <summary>
		/// Packs stCSNotifyTogetherSpaBodyType. Success requires both a set member and a clean
		/// nested pack.
		/// </summary>
		private static TdrError.ErrorType pack_stCSNotifyTogetherSpaBodyType(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSNotifyTogetherSpaBodyType == null) 
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

			ret = obj.stCSNotifyTogetherSpaBodyType.pack(ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
				return ret;

			
			return ret;
		}

		/// <summary>
		/// Packs stCSNotifyTogetherSpaResult; the helper keeps no count or offset, leaving that to
		/// the buffer.
		/// </summary>
		private static TdrError.ErrorType pack_stCSNotifyTogetherSpaResult(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSNotifyTogetherSpaResult == null) 
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

			ret = obj.stCSNotifyTogetherSpaResult.pack(ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
				return ret;

			
			return ret;
		}

		/// <summary>
		/// Packs stCSJudgeTogetherSpaStar, delegating all field handling to that member's pack.
		/// </summary>
		private static TdrError.ErrorType pack_stCSJudgeTogetherSpaStar(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSJudgeTogetherSpaStar == null) 
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

			ret = obj.stCSJudgeTogetherSpaStar.pack(ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
				return ret;

			
			return ret;
		}

		/// <summary>
		/// Packs stCSNotifyTogetherSpaStart; the returned code is the nested one unless the member
		/// was null.
		/// </summary>
		private static TdrError.ErrorType pack_stCSNotifyTogetherSpaStart(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSNotifyTogetherSpaStart == null) 
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

			ret = obj.stCSNotifyTogetherSpaStart.pack(ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
				return ret;

			
			return ret;
		}

		/// <summary>
		/// Packs stCSTogetherSpaPeepReq; a missing member is a reported error here, not a silent
		/// skip.
		/// </summary>
		private static TdrError.ErrorType pack_stCSTogetherSpaPeepReq(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSTogetherSpaPeepReq == null) 
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

			ret = obj.stCSTogetherSpaPeepReq.pack(ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
				return ret;

			
			return ret;
		}

		/// <summary>
		/// Packs stCSNotifyPeepTargetDetailInfo, passing cutVer down unchanged like every other
		/// helper in this file.
		/// </summary>
		private static TdrError.ErrorType pack_stCSNotifyPeepTargetDetailInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSNotifyPeepTargetDetailInfo == null) 
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

			ret = obj.stCSNotifyPeepTargetDetailInfo.pack(ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
				return ret;

			
			return ret;
		}

		/// <summary>
		/// Packs stCSReqGetFamilyBeastActInfo; nothing else on obj is read besides this member.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqGetFamilyBeastActInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSReqGetFamilyBeastActInfo == null) 
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

			ret = obj.stCSReqGetFamilyBeastActInfo.pack(ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
				return ret;

			
			return ret;
		}

		/// <summary>
		/// Packs stCSResGetFamilyBeastActInfo; if the nested pack fails, the caller receives that
		/// exact code.
		/// </summary>
		private static TdrError.ErrorType pack_stCSResGetFamilyBeastActInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSResGetFamilyBeastActInfo == null) 
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

			ret = obj.stCSResGetFamilyBeastActInfo.pack(ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
				return ret;

			
			return ret;
		}

		/// <summary>
		/// Packs stCSReqFeedFamilyBeast; null check first, then delegate, then return the result.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqFeedFamilyBeast(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSReqFeedFamilyBeast == null) 
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

			ret = obj.stCSReqFeedFamilyBeast.pack(ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
				return ret;

			
			return ret;
		}

		/// <summary>
		/// Packs stCSResFeedFamilyBeast. The buffer is the only output besides the returned code.
		/// </summary>
		private static TdrError.ErrorType pack_stCSResFeedFamilyBeast(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSResFeedFamilyBeast == null) 
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

			ret = obj.stCSResFeedFamilyBeast.pack(ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
				return ret;

			
			return ret;
		}

		/// <summary>
		/// Packs stCSReqSummonFamilyBeast; a null member returns the union-null error with destBuf
		/// untouched.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqSummonFamilyBeast(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSReqSummonFamilyBeast == null) 
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

			ret = obj.stCSReqSummonFamilyBeast.pack(ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
				return ret;

			
			return ret;
		}

		/// <summary>
		/// Packs stCSReqGetFamilyBeastAward, returning success only after its pack reports
		/// TDR_NO_ERROR.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqGetFamilyBeastAward(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSReqGetFamilyBeastAward == null) 
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

			ret = obj.stCSReqGetFamilyBeastAward.pack(ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
				return ret;

			
			return ret;
		}

		/// <summary>
		/// Packs stCSReqGetKingTreasureInfo; the version value and buffer pass through this helper
		/// unchanged.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqGetKingTreasureInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSReqGetKingTreasureInfo == null) 
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

			ret = obj.stCSReqGetKingTreasureInfo.pack(ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
				return ret;

			
			return ret;
		}

		/// <summary>
		/// Packs stCSResGetKingTreasureInfo; its error, if any, is returned without being mapped to
		/// another code.
		/// </summary>
		private static TdrError.ErrorType pack_stCSResGetKingTreasureInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSResGetKingTreasureInfo == null) 
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

			ret = obj.stCSResGetKingTreasureInfo.pack(ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
				return ret;

			
			return ret;
		}

		/// <summary>
		/// Packs stCSReqKingTreasurePray, following the same null check and delegation as its
		/// response counterpart below.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqKingTreasurePray(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSReqKingTreasurePray == null) 
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

			ret = obj.stCSReqKingTreasurePray.pack(ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
				return ret;

			
			return ret;
		}

		/// <summary>
		/// Packs stCSResKingTreasurePray; the member's pack alone decides how many bytes are added.
		/// </summary>
		private static TdrError.ErrorType pack_stCSResKingTreasurePray(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSResKingTreasurePray == null) 
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

			ret = obj.stCSResKingTreasurePray.pack(ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
				return ret;

			
			return ret;
		}

		/// <summary>
		/// Packs stCSReqGetKingTreasureAccAwardInfo, the last helper here; like the others it
		/// returns the union-null code for a null member and otherwise the nested pack's result.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqGetKingTreasureAccAwardInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSReqGetKingTreasureAccAwardInfo == null) 
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

			ret = obj.stCSReqGetKingTreasureAccAwardInfo.pack(ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
				return ret;

			
			return ret;
		}

	}
}
