/*
 * Serializes one selected member of the CSMsgBody union into a TdrWriteBuf, with one private
 * static helper per member field, each named after that field. Every helper takes the same path:
 * if its field is null it returns TDR_ERR_UNION_SELECTE_FIELD_IS_NULL and writes nothing to the
 * buffer. Otherwise it calls that field's own pack, passing destBuf by reference and cutVer
 * unchanged, and returns the error code it gets back. The helpers keep no state of their own; only
 * the object being packed and the write buffer are shared. Because they are private, only other
 * code of CSMsgBody can call them.
 */
namespace net{
public partial class CSMsgBody 
{
	/// <summary>
	/// Packs stCSResGetKingTreasureAccAwardInfo: a null check, then delegation to the member's
	/// pack, whose error code is the result.
	/// </summary>
	private static TdrError.ErrorType pack_stCSResGetKingTreasureAccAwardInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
	{
		// Starts as TDR_NO_ERROR, but the nested pack result always overwrites it before any
		// return that uses it, so this start value is never returned on its own.
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		// A null field means the union holds no data for this member; returning here leaves
		// destBuf exactly as the caller passed it.
		if (null == obj.stCSResGetKingTreasureAccAwardInfo)
		{
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}
		// destBuf goes by ref, so whatever the member's pack does to the caller's buffer variable
		// is seen after the call; cutVer is forwarded untouched.
		iRet = obj.stCSResGetKingTreasureAccAwardInfo.pack(ref destBuf, cutVer);
		// Both branches return the same iRet, so the caller gets the nested code as is:
		// TDR_NO_ERROR on success, the member's own error code otherwise.
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		return iRet;
	}
	/// <summary>
	/// Packs stCSReqFetchKingTreasureAccAward. The only error this helper creates itself is the
	/// null-field code; any other code comes from the member's pack.
	/// </summary>
	private static TdrError.ErrorType pack_stCSReqFetchKingTreasureAccAward(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if (null == obj.stCSReqFetchKingTreasureAccAward)
		{
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}
		iRet = obj.stCSReqFetchKingTreasureAccAward.pack(ref destBuf, cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		return iRet;
	}
	/// <summary>
	/// Packs stCSResFetchKingTreasureAccAward. When the field is null, nothing is written, and the
	/// union-field error tells the caller that the selected member was never filled in.
	/// </summary>
	private static TdrError.ErrorType pack_stCSResFetchKingTreasureAccAward(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if (null == obj.stCSResFetchKingTreasureAccAward)
		{
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}
		iRet = obj.stCSResFetchKingTreasureAccAward.pack(ref destBuf, cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		return iRet;
	}
	/// <summary>
	/// Packs stCSReqGetNewSvrWarActPlayerScore by handing the same write buffer and cutVer to that
	/// member's pack.
	/// </summary>
	private static TdrError.ErrorType pack_stCSReqGetNewSvrWarActPlayerScore(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if (null == obj.stCSReqGetNewSvrWarActPlayerScore)
		{
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}
		iRet = obj.stCSReqGetNewSvrWarActPlayerScore.pack(ref destBuf, cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		return iRet;
	}
	/// <summary>
	/// Packs stCSResGetNewSvrWarActPlayerScore. For example, if the member's pack returns an error,
	/// that same value is what this helper returns.
	/// </summary>
	private static TdrError.ErrorType pack_stCSResGetNewSvrWarActPlayerScore(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if (null == obj.stCSResGetNewSvrWarActPlayerScore)
		{
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}
		iRet = obj.stCSResGetNewSvrWarActPlayerScore.pack(ref destBuf, cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		return iRet;
	}
	/// <summary>
	/// Packs stCSReqFetchNewSvrWarActRankAward. The field must be set before packing, or the call
	/// fails with the null-field code.
	/// </summary>
	private static TdrError.ErrorType pack_stCSReqFetchNewSvrWarActRankAward(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if (null == obj.stCSReqFetchNewSvrWarActRankAward)
		{
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}
		iRet = obj.stCSReqFetchNewSvrWarActRankAward.pack(ref destBuf, cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		return iRet;
	}
	/// <summary>
	/// Packs stCSResFetchNewSvrWarActRankAward. Bytes land in destBuf only through the member's own
	/// pack, not through this helper.
	/// </summary>
	private static TdrError.ErrorType pack_stCSResFetchNewSvrWarActRankAward(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if (null == obj.stCSResFetchNewSvrWarActRankAward)
		{
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}
		iRet = obj.stCSResFetchNewSvrWarActRankAward.pack(ref destBuf, cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		return iRet;
	}
	/// <summary>
	/// Packs stCSReqGetNewSvrWarActAwardInfo: checks the field for null, then delegates with
	/// destBuf by ref and cutVer as given.
	/// </summary>
	private static TdrError.ErrorType pack_stCSReqGetNewSvrWarActAwardInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if (null == obj.stCSReqGetNewSvrWarActAwardInfo)
		{
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}
		iRet = obj.stCSReqGetNewSvrWarActAwardInfo.pack(ref destBuf, cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		return iRet;
	}
	/// <summary>
	/// Packs stCSResGetNewSvrWarActAwardInfo. Success here means only that the member's pack
	/// returned TDR_NO_ERROR; this helper adds no checks of its own beyond null.
	/// </summary>
	private static TdrError.ErrorType pack_stCSResGetNewSvrWarActAwardInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if (null == obj.stCSResGetNewSvrWarActAwardInfo)
		{
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}
		iRet = obj.stCSResGetNewSvrWarActAwardInfo.pack(ref destBuf, cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		return iRet;
	}
	/// <summary>
	/// Packs stCSNotifyNewSvrWarBattleChaosInfo. A null field gives
	/// TDR_ERR_UNION_SELECTE_FIELD_IS_NULL with no call into the member.
	/// </summary>
	private static TdrError.ErrorType pack_stCSNotifyNewSvrWarBattleChaosInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if (null == obj.stCSNotifyNewSvrWarBattleChaosInfo)
		{
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}
		iRet = obj.stCSNotifyNewSvrWarBattleChaosInfo.pack(ref destBuf, cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		return iRet;
	}
	/// <summary>
	/// Packs stCSReqFetchNewSvrWarBattleChaosAward by delegation, returning the nested result
	/// unchanged whether it succeeded or failed.
	/// </summary>
	private static TdrError.ErrorType pack_stCSReqFetchNewSvrWarBattleChaosAward(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if (null == obj.stCSReqFetchNewSvrWarBattleChaosAward)
		{
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}
		iRet = obj.stCSReqFetchNewSvrWarBattleChaosAward.pack(ref destBuf, cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		return iRet;
	}
	/// <summary>
	/// Packs stCSResFetchNewSvrWarBattleChaosAward. Only this one field is read; the other member
	/// fields of obj play no part here.
	/// </summary>
	private static TdrError.ErrorType pack_stCSResFetchNewSvrWarBattleChaosAward(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if (null == obj.stCSResFetchNewSvrWarBattleChaosAward)
		{
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}
		iRet = obj.stCSResFetchNewSvrWarBattleChaosAward.pack(ref destBuf, cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		return iRet;
	}
	/// <summary>
	/// Packs stCSNotifyMidasOperation. The same cutVer the caller gave is passed on, so the member
	/// packs under the caller's version value.
	/// </summary>
	private static TdrError.ErrorType pack_stCSNotifyMidasOperation(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if (null == obj.stCSNotifyMidasOperation)
		{
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}
		iRet = obj.stCSNotifyMidasOperation.pack(ref destBuf, cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		return iRet;
	}
	/// <summary>
	/// Packs stCSNotifyMidasTssInfo; null yields the union-field error, otherwise the member's pack
	/// decides the result.
	/// </summary>
	private static TdrError.ErrorType pack_stCSNotifyMidasTssInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if (null == obj.stCSNotifyMidasTssInfo)
		{
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}
		iRet = obj.stCSNotifyMidasTssInfo.pack(ref destBuf, cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		return iRet;
	}
	/// <summary>
	/// Packs stCSReqSetMixedPay. Because destBuf is a ref parameter, the caller's buffer variable
	/// reflects what the member's pack did.
	/// </summary>
	private static TdrError.ErrorType pack_stCSReqSetMixedPay(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if (null == obj.stCSReqSetMixedPay)
		{
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}
		iRet = obj.stCSReqSetMixedPay.pack(ref destBuf, cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		return iRet;
	}
	/// <summary>
	/// Packs stCSNotifyMoneyChanged through the member's pack, with the null check first so the
	/// member method is never called on null.
	/// </summary>
	private static TdrError.ErrorType pack_stCSNotifyMoneyChanged(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if (null == obj.stCSNotifyMoneyChanged)
		{
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}
		iRet = obj.stCSNotifyMoneyChanged.pack(ref destBuf, cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		return iRet;
	}
	/// <summary>
	/// Packs stCSReqFirstSaveGiftInfo. This helper writes no header or length; all output comes
	/// from the member itself.
	/// </summary>
	private static TdrError.ErrorType pack_stCSReqFirstSaveGiftInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if (null == obj.stCSReqFirstSaveGiftInfo)
		{
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}
		iRet = obj.stCSReqFirstSaveGiftInfo.pack(ref destBuf, cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		return iRet;
	}
	/// <summary>
	/// Packs stCSRspFirstSaveGiftInfo, returning TDR_ERR_UNION_SELECTE_FIELD_IS_NULL when the field
	/// was left null.
	/// </summary>
	private static TdrError.ErrorType pack_stCSRspFirstSaveGiftInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if (null == obj.stCSRspFirstSaveGiftInfo)
		{
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}
		iRet = obj.stCSRspFirstSaveGiftInfo.pack(ref destBuf, cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		return iRet;
	}
	/// <summary>
	/// Packs stCSReqGetFirstSaveGift by forwarding destBuf and cutVer; the returned code is the
	/// member's own.
	/// </summary>
	private static TdrError.ErrorType pack_stCSReqGetFirstSaveGift(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if (null == obj.stCSReqGetFirstSaveGift)
		{
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}
		iRet = obj.stCSReqGetFirstSaveGift.pack(ref destBuf, cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		return iRet;
	}
	/// <summary>
	/// Packs stCSNotifyTokenExpire. Example: field set and its pack returns TDR_NO_ERROR, so this
	/// returns TDR_NO_ERROR.
	/// </summary>
	private static TdrError.ErrorType pack_stCSNotifyTokenExpire(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if (null == obj.stCSNotifyTokenExpire)
		{
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}
		iRet = obj.stCSNotifyTokenExpire.pack(ref destBuf, cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		return iRet;
	}
	/// <summary>
	/// Packs stCSNotifyRefreshToken. With the field null, the member's pack is skipped and the
	/// union-field error comes back at once.
	/// </summary>
	private static TdrError.ErrorType pack_stCSNotifyRefreshToken(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if (null == obj.stCSNotifyRefreshToken)
		{
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}
		iRet = obj.stCSNotifyRefreshToken.pack(ref destBuf, cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		return iRet;
	}
	/// <summary>
	/// Packs stCSNotifyMoneyNotEnough through its own pack, with the same null guard as every other
	/// helper here.
	/// </summary>
	private static TdrError.ErrorType pack_stCSNotifyMoneyNotEnough(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if (null == obj.stCSNotifyMoneyNotEnough)
		{
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}
		iRet = obj.stCSNotifyMoneyNotEnough.pack(ref destBuf, cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		return iRet;
	}
	/// <summary>
	/// Packs stCSReqTpayBuyGoodsInfo, passing the caller's buffer by reference so the member writes
	/// straight into it.
	/// </summary>
	private static TdrError.ErrorType pack_stCSReqTpayBuyGoodsInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if (null == obj.stCSReqTpayBuyGoodsInfo)
		{
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}
		iRet = obj.stCSReqTpayBuyGoodsInfo.pack(ref destBuf, cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		return iRet;
	}
	/// <summary>
	/// Packs stCSRspTpayBuyGoodsInfo; the result is either the null-field code or whatever the
	/// member's pack returns.
	/// </summary>
	private static TdrError.ErrorType pack_stCSRspTpayBuyGoodsInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if (null == obj.stCSRspTpayBuyGoodsInfo)
		{
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}
		iRet = obj.stCSRspTpayBuyGoodsInfo.pack(ref destBuf, cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		return iRet;
	}
	/// <summary>
	/// Packs stCSNotifyTpayBuyGoodsInfo. cutVer is not read or changed here, only handed on to the
	/// member.
	/// </summary>
	private static TdrError.ErrorType pack_stCSNotifyTpayBuyGoodsInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if (null == obj.stCSNotifyTpayBuyGoodsInfo)
		{
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}
		iRet = obj.stCSNotifyTpayBuyGoodsInfo.pack(ref destBuf, cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		return iRet;
	}
	/// <summary>
	/// Packs stCSReqBuyTpayGoods, failing early with the union-field error if that member was never
	/// assigned.
	/// </summary>
	private static TdrError.ErrorType pack_stCSReqBuyTpayGoods(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if (null == obj.stCSReqBuyTpayGoods)
		{
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}
		iRet = obj.stCSReqBuyTpayGoods.pack(ref destBuf, cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		return iRet;
	}
	/// <summary>
	/// Packs stCSRspBuyTpayGoods; the nested return code passes straight through to the caller.
	/// </summary>
	private static TdrError.ErrorType pack_stCSRspBuyTpayGoods(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if (null == obj.stCSRspBuyTpayGoods)
		{
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}
		iRet = obj.stCSRspBuyTpayGoods.pack(ref destBuf, cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		return iRet;
	}
	/// <summary>
	/// Packs stCSRspMidasOperation. This reads a separate field from stCSNotifyMidasOperation, so
	/// setting one does not satisfy the other's null check.
	/// </summary>
	private static TdrError.ErrorType pack_stCSRspMidasOperation(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if (null == obj.stCSRspMidasOperation)
		{
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}
		iRet = obj.stCSRspMidasOperation.pack(ref destBuf, cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		return iRet;
	}
	/// <summary>
	/// Packs stCSNotifyPayGold by calling its pack with the shared write buffer and cutVer.
	/// </summary>
	private static TdrError.ErrorType pack_stCSNotifyPayGold(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if (null == obj.stCSNotifyPayGold)
		{
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}
		iRet = obj.stCSNotifyPayGold.pack(ref destBuf, cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		return iRet;
	}
	/// <summary>
	/// Packs stCSRspNotifyPayGold. This is a separate field from stCSNotifyPayGold and gets its own
	/// null check.
	/// </summary>
	private static TdrError.ErrorType pack_stCSRspNotifyPayGold(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if (null == obj.stCSRspNotifyPayGold)
		{
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}
		iRet = obj.stCSRspNotifyPayGold.pack(ref destBuf, cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		return iRet;
	}
	/// <summary>
	/// Packs stCSNotifyClientSettingEx; a null field stops packing before anything is written.
	/// </summary>
	private static TdrError.ErrorType pack_stCSNotifyClientSettingEx(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if (null == obj.stCSNotifyClientSettingEx)
		{
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}
		iRet = obj.stCSNotifyClientSettingEx.pack(ref destBuf, cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		return iRet;
	}
	/// <summary>
	/// Packs stCSUpdateClientSettingEx, giving back the member pack's error code unchanged.
	/// </summary>
	private static TdrError.ErrorType pack_stCSUpdateClientSettingEx(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if (null == obj.stCSUpdateClientSettingEx)
		{
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}
		iRet = obj.stCSUpdateClientSettingEx.pack(ref destBuf, cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		return iRet;
	}
	/// <summary>
	/// Packs stCSReqFeedback. This helper has no branch on cutVer; any version handling sits in the
	/// member's pack.
	/// </summary>
	private static TdrError.ErrorType pack_stCSReqFeedback(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if (null == obj.stCSReqFeedback)
		{
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}
		iRet = obj.stCSReqFeedback.pack(ref destBuf, cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		return iRet;
	}
	/// <summary>
	/// Packs stCSResFeedback, guarding against a null member before delegating.
	/// </summary>
	private static TdrError.ErrorType pack_stCSResFeedback(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if (null == obj.stCSResFeedback)
		{
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}
		iRet = obj.stCSResFeedback.pack(ref destBuf, cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		return iRet;
	}
	/// <summary>
	/// Packs stCSReqAccountInfo through the member's pack with destBuf by ref.
	/// </summary>
	private static TdrError.ErrorType pack_stCSReqAccountInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if (null == obj.stCSReqAccountInfo)
		{
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}
		iRet = obj.stCSReqAccountInfo.pack(ref destBuf, cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		return iRet;
	}
	/// <summary>
	/// Packs stCSRspAccountInfo; when the field is null the caller gets
	/// TDR_ERR_UNION_SELECTE_FIELD_IS_NULL instead of a null-reference exception.
	/// </summary>
	private static TdrError.ErrorType pack_stCSRspAccountInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if (null == obj.stCSRspAccountInfo)
		{
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}
		iRet = obj.stCSRspAccountInfo.pack(ref destBuf, cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		return iRet;
	}
	/// <summary>
	/// Packs stCSTestMsg with the same null-check-then-delegate steps as the other helpers.
	/// </summary>
	private static TdrError.ErrorType pack_stCSTestMsg(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if (null == obj.stCSTestMsg)
		{
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}
		iRet = obj.stCSTestMsg.pack(ref destBuf, cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		return iRet;
	}
	/// <summary>
	/// Packs stCSFollowTeamArmyReq, forwarding the buffer and cutVer and returning the member's
	/// code.
	/// </summary>
	private static TdrError.ErrorType pack_stCSFollowTeamArmyReq(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if (null == obj.stCSFollowTeamArmyReq)
		{
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}
		iRet = obj.stCSFollowTeamArmyReq.pack(ref destBuf, cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		return iRet;
	}
	/// <summary>
	/// Packs stCSCancelFollowTeamArmy; nothing reaches destBuf unless the field is non-null.
	/// </summary>
	private static TdrError.ErrorType pack_stCSCancelFollowTeamArmy(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if (null == obj.stCSCancelFollowTeamArmy)
		{
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}
		iRet = obj.stCSCancelFollowTeamArmy.pack(ref destBuf, cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		return iRet;
	}
	/// <summary>
	/// Packs stCSNotifyTeamMemberFollowArmyStateChange by delegation; only its error code leaves
	/// this helper.
	/// </summary>
	private static TdrError.ErrorType pack_stCSNotifyTeamMemberFollowArmyStateChange(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if (null == obj.stCSNotifyTeamMemberFollowArmyStateChange)
		{
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}
		iRet = obj.stCSNotifyTeamMemberFollowArmyStateChange.pack(ref destBuf, cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		return iRet;
	}
	/// <summary>
	/// Packs stCSNotifyTeamMemberFollowArmyStar, returning the union-field error for a null member.
	/// </summary>
	private static TdrError.ErrorType pack_stCSNotifyTeamMemberFollowArmyStar(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if (null == obj.stCSNotifyTeamMemberFollowArmyStar)
		{
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}
		iRet = obj.stCSNotifyTeamMemberFollowArmyStar.pack(ref destBuf, cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		return iRet;
	}
	/// <summary>
	/// Packs stCSNotifyFollowArmyLeaderAccpetTask, with the field name spelled as declared; the
	/// result is the member pack's code.
	/// </summary>
	private static TdrError.ErrorType pack_stCSNotifyFollowArmyLeaderAccpetTask(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if (null == obj.stCSNotifyFollowArmyLeaderAccpetTask)
		{
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}
		iRet = obj.stCSNotifyFollowArmyLeaderAccpetTask.pack(ref destBuf, cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		return iRet;
	}
	/// <summary>
	/// Packs stCSNotifyFollowArmyLeaderCommitTask, sharing destBuf by reference with the member's
	/// pack.
	/// </summary>
	private static TdrError.ErrorType pack_stCSNotifyFollowArmyLeaderCommitTask(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if (null == obj.stCSNotifyFollowArmyLeaderCommitTask)
		{
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}
		iRet = obj.stCSNotifyFollowArmyLeaderCommitTask.pack(ref destBuf, cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		return iRet;
	}
	/// <summary>
	/// Packs stCSNotifyFollowArmyLeaderStartGatherJingshu; null gives the union-field error,
	/// otherwise the member's result.
	/// </summary>
	private static TdrError.ErrorType pack_stCSNotifyFollowArmyLeaderStartGatherJingshu(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if (null == obj.stCSNotifyFollowArmyLeaderStartGatherJingshu)
		{
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}
		iRet = obj.stCSNotifyFollowArmyLeaderStartGatherJingshu.pack(ref destBuf, cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		return iRet;
	}
	/// <summary>
	/// Packs stCSNotifyFollowArmyLeaderCommitJingshu through its own pack, with cutVer passed
	/// through unchanged.
	/// </summary>
	private static TdrError.ErrorType pack_stCSNotifyFollowArmyLeaderCommitJingshu(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if (null == obj.stCSNotifyFollowArmyLeaderCommitJingshu)
		{
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}
		iRet = obj.stCSNotifyFollowArmyLeaderCommitJingshu.pack(ref destBuf, cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		return iRet;
	}
	/// <summary>
	/// Packs stCSNotifyFollowArmyLeaderStartGatherPig, checking for null before the member is
	/// touched.
	/// </summary>
	private static TdrError.ErrorType pack_stCSNotifyFollowArmyLeaderStartGatherPig(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if (null == obj.stCSNotifyFollowArmyLeaderStartGatherPig)
		{
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}
		iRet = obj.stCSNotifyFollowArmyLeaderStartGatherPig.pack(ref destBuf, cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		return iRet;
	}
	/// <summary>
	/// Packs stCSNotifyFollowArmyLeaderOperSilverCar; the returned code comes from the member
	/// unless the field is null.
	/// </summary>
	private static TdrError.ErrorType pack_stCSNotifyFollowArmyLeaderOperSilverCar(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if (null == obj.stCSNotifyFollowArmyLeaderOperSilverCar)
		{
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}
		iRet = obj.stCSNotifyFollowArmyLeaderOperSilverCar.pack(ref destBuf, cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		return iRet;
	}
	/// <summary>
	/// Packs stCSSummonFollowArmyTeamMemberReq by delegating to that member with the caller's
	/// buffer.
	/// </summary>
	private static TdrError.ErrorType pack_stCSSummonFollowArmyTeamMemberReq(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if (null == obj.stCSSummonFollowArmyTeamMemberReq)
		{
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}
		iRet = obj.stCSSummonFollowArmyTeamMemberReq.pack(ref destBuf, cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		return iRet;
	}
	/// <summary>
	/// Packs stCSReqFollowArmyTeamMemberInfo, a field separate from
	/// stCSNotifyFollowArmyTeamMemberInfo with its own null check.
	/// </summary>
	private static TdrError.ErrorType pack_stCSReqFollowArmyTeamMemberInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if (null == obj.stCSReqFollowArmyTeamMemberInfo)
		{
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}
		iRet = obj.stCSReqFollowArmyTeamMemberInfo.pack(ref destBuf, cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		return iRet;
	}
	/// <summary>
	/// Packs stCSNotifyFollowArmyTeamMemberInfo; the helper's result is the member's pack result.
	/// </summary>
	private static TdrError.ErrorType pack_stCSNotifyFollowArmyTeamMemberInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if (null == obj.stCSNotifyFollowArmyTeamMemberInfo)
		{
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}
		iRet = obj.stCSNotifyFollowArmyTeamMemberInfo.pack(ref destBuf, cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		return iRet;
	}
	/// <summary>
	/// Packs stCSNotifyFollowArmyLeaderChangeJimao, failing with the union-field error if unset.
	/// </summary>
	private static TdrError.ErrorType pack_stCSNotifyFollowArmyLeaderChangeJimao(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if (null == obj.stCSNotifyFollowArmyLeaderChangeJimao)
		{
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}
		iRet = obj.stCSNotifyFollowArmyLeaderChangeJimao.pack(ref destBuf, cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		return iRet;
	}
	/// <summary>
	/// Packs stCSAddFriendReq via its pack, destBuf by ref and cutVer unchanged.
	/// </summary>
	private static TdrError.ErrorType pack_stCSAddFriendReq(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if (null == obj.stCSAddFriendReq)
		{
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}
		iRet = obj.stCSAddFriendReq.pack(ref destBuf, cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		return iRet;
	}
	/// <summary>
	/// Packs stCSNotifyAddFriend with the same steps as the others: null gives the union-field
	/// error, otherwise the member's pack code is returned.
	/// </summary>
	private static TdrError.ErrorType pack_stCSNotifyAddFriend(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if (null == obj.stCSNotifyAddFriend)
		{
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}
		iRet = obj.stCSNotifyAddFriend.pack(ref destBuf, cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		return iRet;
	}
}
}//namespace net
