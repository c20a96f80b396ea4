/*
 * Serializes one member of a union-style message body into a write buffer, with one small static
 * packer per member. Every packer here follows the same steps: it rejects a null member with
 * TDR_ERR_UNION_SELECTE_FIELD_IS_NULL, calls that member's own pack method with the same buffer
 * and cut version, and returns the member's result unchanged. The methods share no state beyond
 * the CSMsgBody instance and the caller's destBuf, which is passed by reference so that the nested
 * writes advance the caller's buffer. Choosing which packer to call for a given message is left to
 * the caller.
 */
namespace net
{
	public partial class CSMsgBody
	{
	/// <summary>
	/// Packs stCSResComposeOneGoods. If the member is null it returns before touching destBuf, so
	/// nothing is written for this body. Otherwise the nested pack does all the writing.
	/// </summary>
	private static TdrError.ErrorType pack_stCSResComposeOneGoods(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
	{
		// Starts as TDR_NO_ERROR, but every path below either returns early or overwrites it with
		// the nested result.
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
	
		// The null check must come first because the call below dereferences the member and would
		// throw instead of returning a TDR error code.
		if(null == obj.stCSResComposeOneGoods)
		{
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}
		
		// The nested pack receives destBuf by ref, so any position it advances is seen by the
		// caller, and cutVer is forwarded untouched so the nested type alone decides which
		// version-dependent fields to write.
		ret = obj.stCSResComposeOneGoods.pack(ref destBuf, cutVer);
		
		// Both the failure branch and the fall-through return ret, so the caller always gets the
		// nested code as is. For example, a buffer error raised inside the nested pack comes back
		// unaltered, and any bytes it already wrote are not rolled back here.
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
	
		return ret;
	
	}
	/// <summary>
	/// Same steps for stCSReqComposeAllGoods. A null member gives
	/// TDR_ERR_UNION_SELECTE_FIELD_IS_NULL with destBuf unchanged, and a non-null member's pack
	/// result is returned as is.
	/// </summary>
	private static TdrError.ErrorType pack_stCSReqComposeAllGoods(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
	
		if(null == obj.stCSReqComposeAllGoods)
		{
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}
		
		ret = obj.stCSReqComposeAllGoods.pack(ref destBuf, cutVer);
		
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
	
		return ret;
	
	}
	/// <summary>
	/// Packs stCSResComposeAllGoods by delegating to its own pack with the shared buffer and cut
	/// version. The only check made here is the null test.
	/// </summary>
	private static TdrError.ErrorType pack_stCSResComposeAllGoods(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
	
		if(null == obj.stCSResComposeAllGoods)
		{
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}
		
		ret = obj.stCSResComposeAllGoods.pack(ref destBuf, cutVer);
		
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
	
		return ret;
	
	}
	/// <summary>
	/// Packs stCSReqMoveStar. Worked case: if the member is null the result is
	/// TDR_ERR_UNION_SELECTE_FIELD_IS_NULL and nothing reaches destBuf. If its pack returns
	/// TDR_NO_ERROR, so does this method.
	/// </summary>
	private static TdrError.ErrorType pack_stCSReqMoveStar(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
	
		if(null == obj.stCSReqMoveStar)
		{
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}
		
		ret = obj.stCSReqMoveStar.pack(ref destBuf, cutVer);
		
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
	
		return ret;
	
	}
	/// <summary>
	/// Packs stCSResMoveStar. This method writes no tag or length of its own, so the bytes in
	/// destBuf come only from the member's pack.
	/// </summary>
	private static TdrError.ErrorType pack_stCSResMoveStar(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
	
		if(null == obj.stCSResMoveStar)
		{
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}
		
		ret = obj.stCSResMoveStar.pack(ref destBuf, cutVer);
		
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
	
		return ret;
	
	}
	/// <summary>
	/// Packs stCSNotifyGiftItem. The null member is reported as an error code rather than an
	/// exception.
	/// </summary>
	private static TdrError.ErrorType pack_stCSNotifyGiftItem(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
	
		if(null == obj.stCSNotifyGiftItem)
		{
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}
		
		ret = obj.stCSNotifyGiftItem.pack(ref destBuf, cutVer);
		
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
	
		return ret;
	
	}
	/// <summary>
	/// Packs stCSNotifyRefreshItemTime with the same null guard and pass-through of the nested
	/// result.
	/// </summary>
	private static TdrError.ErrorType pack_stCSNotifyRefreshItemTime(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
	
		if(null == obj.stCSNotifyRefreshItemTime)
		{
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}
		
		ret = obj.stCSNotifyRefreshItemTime.pack(ref destBuf, cutVer);
		
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
	
		return ret;
	
	}
	/// <summary>
	/// Packs stCSResLookOtherPlayerPartInfo. Any limits on its contents are enforced inside its own
	/// pack, not here.
	/// </summary>
	private static TdrError.ErrorType pack_stCSResLookOtherPlayerPartInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
	
		if(null == obj.stCSResLookOtherPlayerPartInfo)
		{
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}
		
		ret = obj.stCSResLookOtherPlayerPartInfo.pack(ref destBuf, cutVer);
		
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
	
		return ret;
	
	}
	/// <summary>
	/// Packs stCSReqSelectGift. The method is private and static and takes the body explicitly, so
	/// it reads only obj and never the instance it sits in.
	/// </summary>
	private static TdrError.ErrorType pack_stCSReqSelectGift(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
	
		if(null == obj.stCSReqSelectGift)
		{
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}
		
		ret = obj.stCSReqSelectGift.pack(ref destBuf, cutVer);
		
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
	
		return ret;
	
	}
	/// <summary>
	/// Packs stCSReqEquipUpgrade. A null member stops here with the union null-field error, and a
	/// present one is written by its own pack.
	/// </summary>
	private static TdrError.ErrorType pack_stCSReqEquipUpgrade(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
	
		if(null == obj.stCSReqEquipUpgrade)
		{
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}
		
		ret = obj.stCSReqEquipUpgrade.pack(ref destBuf, cutVer);
		
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
	
		return ret;
	
	}
	/// <summary>
	/// Packs stCSResEquipUpgrade. cutVer is passed straight through, so a caller asking for an
	/// older cut gets whatever subset the nested type chooses.
	/// </summary>
	private static TdrError.ErrorType pack_stCSResEquipUpgrade(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
	
		if(null == obj.stCSResEquipUpgrade)
		{
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}
		
		ret = obj.stCSResEquipUpgrade.pack(ref destBuf, cutVer);
		
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
	
		return ret;
	
	}
	/// <summary>
	/// Packs stCSReqBatchUseItem. Any count or array bound is checked by the member's pack, and
	/// this method only relays the code it reports.
	/// </summary>
	private static TdrError.ErrorType pack_stCSReqBatchUseItem(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
	
		if(null == obj.stCSReqBatchUseItem)
		{
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}
		
		ret = obj.stCSReqBatchUseItem.pack(ref destBuf, cutVer);
		
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
	
		return ret;
	
	}
	/// <summary>
	/// Packs stCSResBatchUseItem with the same guard-then-delegate steps as its request counterpart
	/// above.
	/// </summary>
	private static TdrError.ErrorType pack_stCSResBatchUseItem(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
	
		if(null == obj.stCSResBatchUseItem)
		{
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}
		
		ret = obj.stCSResBatchUseItem.pack(ref destBuf, cutVer);
		
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
	
		return ret;
	
	}
	/// <summary>
	/// Packs stCSNotifyItemAddHP. destBuf is left as the nested pack leaves it, whether that pack
	/// succeeds or fails.
	/// </summary>
	private static TdrError.ErrorType pack_stCSNotifyItemAddHP(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
	
		if(null == obj.stCSNotifyItemAddHP)
		{
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}
		
		ret = obj.stCSNotifyItemAddHP.pack(ref destBuf, cutVer);
		
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
	
		return ret;
	
	}
	/// <summary>
	/// Packs stCSReqFuseStone. On a null member the early return means the later ret checks are
	/// never reached.
	/// </summary>
	private static TdrError.ErrorType pack_stCSReqFuseStone(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
	
		if(null == obj.stCSReqFuseStone)
		{
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}
		
		ret = obj.stCSReqFuseStone.pack(ref destBuf, cutVer);
		
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
	
		return ret;
	
	}
	/// <summary>
	/// Packs stCSResFuseStone. A success from the member's pack is returned as TDR_NO_ERROR by the
	/// final return.
	/// </summary>
	private static TdrError.ErrorType pack_stCSResFuseStone(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
	
		if(null == obj.stCSResFuseStone)
		{
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}
		
		ret = obj.stCSResFuseStone.pack(ref destBuf, cutVer);
		
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
	
		return ret;
	
	}
	/// <summary>
	/// Packs stCSReqSelectGiftInfo by guarding against null and then handing the buffer to the
	/// member.
	/// </summary>
	private static TdrError.ErrorType pack_stCSReqSelectGiftInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
	
		if(null == obj.stCSReqSelectGiftInfo)
		{
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}
		
		ret = obj.stCSReqSelectGiftInfo.pack(ref destBuf, cutVer);
		
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
	
		return ret;
	
	}
	/// <summary>
	/// Packs stCSResSelectGiftInfo. Only one member is touched, so other body members that are set
	/// are ignored by this method.
	/// </summary>
	private static TdrError.ErrorType pack_stCSResSelectGiftInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
	
		if(null == obj.stCSResSelectGiftInfo)
		{
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}
		
		ret = obj.stCSResSelectGiftInfo.pack(ref destBuf, cutVer);
		
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
	
		return ret;
	
	}
	/// <summary>
	/// Packs stCSReqEquipRefineRefresh with the shared null check and unchanged pass-through of the
	/// nested code.
	/// </summary>
	private static TdrError.ErrorType pack_stCSReqEquipRefineRefresh(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
	
		if(null == obj.stCSReqEquipRefineRefresh)
		{
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}
		
		ret = obj.stCSReqEquipRefineRefresh.pack(ref destBuf, cutVer);
		
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
	
		return ret;
	
	}
	/// <summary>
	/// Packs stCSResEquipRefineRefresh. Because destBuf is a ref parameter, the caller's buffer
	/// reflects the write position left by the nested pack.
	/// </summary>
	private static TdrError.ErrorType pack_stCSResEquipRefineRefresh(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
	
		if(null == obj.stCSResEquipRefineRefresh)
		{
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}
		
		ret = obj.stCSResEquipRefineRefresh.pack(ref destBuf, cutVer);
		
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
	
		return ret;
	
	}
	/// <summary>
	/// Packs stCSReqRefreshMingJiang. A null member yields the union null-field error before any
	/// serialization begins.
	/// </summary>
	private static TdrError.ErrorType pack_stCSReqRefreshMingJiang(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
	
		if(null == obj.stCSReqRefreshMingJiang)
		{
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}
		
		ret = obj.stCSReqRefreshMingJiang.pack(ref destBuf, cutVer);
		
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
	
		return ret;
	
	}
	/// <summary>
	/// Packs stCSResRefreshMingJiang and returns the member's pack result without translating it.
	/// </summary>
	private static TdrError.ErrorType pack_stCSResRefreshMingJiang(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
	
		if(null == obj.stCSResRefreshMingJiang)
		{
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}
		
		ret = obj.stCSResRefreshMingJiang.pack(ref destBuf, cutVer);
		
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
	
		return ret;
	
	}
	/// <summary>
	/// Packs stCSReqSaveMingJiang. The guard is the only validation done at this level.
	/// </summary>
	private static TdrError.ErrorType pack_stCSReqSaveMingJiang(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
	
		if(null == obj.stCSReqSaveMingJiang)
		{
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}
		
		ret = obj.stCSReqSaveMingJiang.pack(ref destBuf, cutVer);
		
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
	
		return ret;
	
	}
	/// <summary>
	/// Packs stCSResSaveMingJiang using the same two outcomes: the null-field error, or the
	/// member's own result.
	/// </summary>
	private static TdrError.ErrorType pack_stCSResSaveMingJiang(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
	
		if(null == obj.stCSResSaveMingJiang)
		{
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}
		
		ret = obj.stCSResSaveMingJiang.pack(ref destBuf, cutVer);
		
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
	
		return ret;
	
	}
	/// <summary>
	/// Packs stCSReqGetMingJiang. cutVer is forwarded unchanged to the member.
	/// </summary>
	private static TdrError.ErrorType pack_stCSReqGetMingJiang(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
	
		if(null == obj.stCSReqGetMingJiang)
		{
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}
		
		ret = obj.stCSReqGetMingJiang.pack(ref destBuf, cutVer);
		
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
	
		return ret;
	
	}
	/// <summary>
	/// Packs stCSNotifyMingJiangSuite. An empty buffer write is possible only if the member's pack
	/// itself writes nothing, since no bytes are added here.
	/// </summary>
	private static TdrError.ErrorType pack_stCSNotifyMingJiangSuite(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
	
		if(null == obj.stCSNotifyMingJiangSuite)
		{
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}
		
		ret = obj.stCSNotifyMingJiangSuite.pack(ref destBuf, cutVer);
		
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
	
		return ret;
	
	}
	/// <summary>
	/// Packs stCSReqExchangeXueWen by delegating to the member after the null test.
	/// </summary>
	private static TdrError.ErrorType pack_stCSReqExchangeXueWen(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
	
		if(null == obj.stCSReqExchangeXueWen)
		{
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}
		
		ret = obj.stCSReqExchangeXueWen.pack(ref destBuf, cutVer);
		
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
	
		return ret;
	
	}
	/// <summary>
	/// Packs stCSResExchangeXueWen. Any error from the member propagates to the caller unchanged.
	/// </summary>
	private static TdrError.ErrorType pack_stCSResExchangeXueWen(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
	
		if(null == obj.stCSResExchangeXueWen)
		{
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}
		
		ret = obj.stCSResExchangeXueWen.pack(ref destBuf, cutVer);
		
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
	
		return ret;
	
	}
	/// <summary>
	/// Packs stCSReqBreedXueWen. A null member returns TDR_ERR_UNION_SELECTE_FIELD_IS_NULL and
	/// leaves destBuf exactly as it was passed in.
	/// </summary>
	private static TdrError.ErrorType pack_stCSReqBreedXueWen(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
	
		if(null == obj.stCSReqBreedXueWen)
		{
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}
		
		ret = obj.stCSReqBreedXueWen.pack(ref destBuf, cutVer);
		
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
	
		return ret;
	
	}
	/// <summary>
	/// Packs stCSResBreedXueWen with the same guard and pass-through.
	/// </summary>
	private static TdrError.ErrorType pack_stCSResBreedXueWen(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
	
		if(null == obj.stCSResBreedXueWen)
		{
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}
		
		ret = obj.stCSResBreedXueWen.pack(ref destBuf, cutVer);
		
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
	
		return ret;
	
	}
	/// <summary>
	/// Packs stCSNotifyBreedXueWenAttr. All field encoding happens in the member type's pack.
	/// </summary>
	private static TdrError.ErrorType pack_stCSNotifyBreedXueWenAttr(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
	
		if(null == obj.stCSNotifyBreedXueWenAttr)
		{
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}
		
		ret = obj.stCSNotifyBreedXueWenAttr.pack(ref destBuf, cutVer);
		
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
	
		return ret;
	
	}
	/// <summary>
	/// Packs stCSResLookOtherPlayerNewPartInfo. This is separate from the
	/// stCSResLookOtherPlayerPartInfo packer above because it reads a different member of obj.
	/// </summary>
	private static TdrError.ErrorType pack_stCSResLookOtherPlayerNewPartInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
	
		if(null == obj.stCSResLookOtherPlayerNewPartInfo)
		{
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}
		
		ret = obj.stCSResLookOtherPlayerNewPartInfo.pack(ref destBuf, cutVer);
		
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
	
		return ret;
	
	}
	/// <summary>
	/// Packs stCSReqActiveStrengthenSuite. The null guard reports a missing member as a TDR code.
	/// </summary>
	private static TdrError.ErrorType pack_stCSReqActiveStrengthenSuite(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
	
		if(null == obj.stCSReqActiveStrengthenSuite)
		{
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}
		
		ret = obj.stCSReqActiveStrengthenSuite.pack(ref destBuf, cutVer);
		
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
	
		return ret;
	
	}
	/// <summary>
	/// Packs stCSResActiveStrengthenSuite and relays the member's pack result.
	/// </summary>
	private static TdrError.ErrorType pack_stCSResActiveStrengthenSuite(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
	
		if(null == obj.stCSResActiveStrengthenSuite)
		{
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}
		
		ret = obj.stCSResActiveStrengthenSuite.pack(ref destBuf, cutVer);
		
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
	
		return ret;
	
	}
	/// <summary>
	/// Packs stCSNotifyActiveStrengthenSuite with the shared guard-then-delegate steps.
	/// </summary>
	private static TdrError.ErrorType pack_stCSNotifyActiveStrengthenSuite(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
	
		if(null == obj.stCSNotifyActiveStrengthenSuite)
		{
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}
		
		ret = obj.stCSNotifyActiveStrengthenSuite.pack(ref destBuf, cutVer);
		
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
	
		return ret;
	
	}
	/// <summary>
	/// Packs stCSReqOpenBankSlot. The member is written with the caller's cut version and buffer.
	/// </summary>
	private static TdrError.ErrorType pack_stCSReqOpenBankSlot(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
	
		if(null == obj.stCSReqOpenBankSlot)
		{
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}
		
		ret = obj.stCSReqOpenBankSlot.pack(ref destBuf, cutVer);
		
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
	
		return ret;
	
	}
	/// <summary>
	/// Packs stCSResOpenBankSlot. A failing nested pack is neither retried nor logged here.
	/// </summary>
	private static TdrError.ErrorType pack_stCSResOpenBankSlot(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
	
		if(null == obj.stCSResOpenBankSlot)
		{
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}
		
		ret = obj.stCSResOpenBankSlot.pack(ref destBuf, cutVer);
		
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
	
		return ret;
	
	}
	/// <summary>
	/// Packs stCSNotifyOpenBankSlot. A null member stops packing with the union null-field error.
	/// </summary>
	private static TdrError.ErrorType pack_stCSNotifyOpenBankSlot(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
	
		if(null == obj.stCSNotifyOpenBankSlot)
		{
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}
		
		ret = obj.stCSNotifyOpenBankSlot.pack(ref destBuf, cutVer);
		
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
	
		return ret;
	
	}
	/// <summary>
	/// Packs stCSReqMoveItemOfBank by calling the member's pack on the shared buffer.
	/// </summary>
	private static TdrError.ErrorType pack_stCSReqMoveItemOfBank(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
	
		if(null == obj.stCSReqMoveItemOfBank)
		{
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}
		
		ret = obj.stCSReqMoveItemOfBank.pack(ref destBuf, cutVer);
		
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
	
		return ret;
	
	}
	/// <summary>
	/// Packs stCSResMoveItemOfBank. The return value is exactly the member's, or the null-field
	/// error.
	/// </summary>
	private static TdrError.ErrorType pack_stCSResMoveItemOfBank(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
	
		if(null == obj.stCSResMoveItemOfBank)
		{
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}
		
		ret = obj.stCSResMoveItemOfBank.pack(ref destBuf, cutVer);
		
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
	
		return ret;
	
	}
	/// <summary>
	/// Packs stCSReqActiveStrengthenPrice with the same null check and delegation.
	/// </summary>
	private static TdrError.ErrorType pack_stCSReqActiveStrengthenPrice(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
	
		if(null == obj.stCSReqActiveStrengthenPrice)
		{
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}
		
		ret = obj.stCSReqActiveStrengthenPrice.pack(ref destBuf, cutVer);
		
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
	
		return ret;
	
	}
	/// <summary>
	/// Packs stCSResActiveStrengthenPrice and forwards cutVer unchanged.
	/// </summary>
	private static TdrError.ErrorType pack_stCSResActiveStrengthenPrice(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
	
		if(null == obj.stCSResActiveStrengthenPrice)
		{
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}
		
		ret = obj.stCSResActiveStrengthenPrice.pack(ref destBuf, cutVer);
		
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
	
		return ret;
	
	}
	/// <summary>
	/// Packs stCSResLookOtherPlayerNew. It reads its own member, which is distinct from the
	/// part-info members packed above.
	/// </summary>
	private static TdrError.ErrorType pack_stCSResLookOtherPlayerNew(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
	
		if(null == obj.stCSResLookOtherPlayerNew)
		{
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}
		
		ret = obj.stCSResLookOtherPlayerNew.pack(ref destBuf, cutVer);
		
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
	
		return ret;
	
	}
	/// <summary>
	/// Packs stCSReqChangeGender. Validation of the member's values is done by its own pack, if
	/// anywhere.
	/// </summary>
	private static TdrError.ErrorType pack_stCSReqChangeGender(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
	
		if(null == obj.stCSReqChangeGender)
		{
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}
		
		ret = obj.stCSReqChangeGender.pack(ref destBuf, cutVer);
		
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
	
		return ret;
	
	}
	/// <summary>
	/// Packs stCSResChangeGender with the guard and the unchanged nested result.
	/// </summary>
	private static TdrError.ErrorType pack_stCSResChangeGender(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
	
		if(null == obj.stCSResChangeGender)
		{
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}
		
		ret = obj.stCSResChangeGender.pack(ref destBuf, cutVer);
		
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
	
		return ret;
	
	}
	/// <summary>
	/// Packs stCSReqDismantleGoods. A null member gives the union null-field error and no output.
	/// </summary>
	private static TdrError.ErrorType pack_stCSReqDismantleGoods(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
	
		if(null == obj.stCSReqDismantleGoods)
		{
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}
		
		ret = obj.stCSReqDismantleGoods.pack(ref destBuf, cutVer);
		
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
	
		return ret;
	
	}
	/// <summary>
	/// Packs stCSResDismantleGoods by handing the ref buffer to the member.
	/// </summary>
	private static TdrError.ErrorType pack_stCSResDismantleGoods(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
	
		if(null == obj.stCSResDismantleGoods)
		{
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}
		
		ret = obj.stCSResDismantleGoods.pack(ref destBuf, cutVer);
		
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
	
		return ret;
	
	}
	/// <summary>
	/// Packs stCSEquipOpTimesChg. Its member name has no Req, Res or Notify prefix, but the packing
	/// steps are the same.
	/// </summary>
	private static TdrError.ErrorType pack_stCSEquipOpTimesChg(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
	
		if(null == obj.stCSEquipOpTimesChg)
		{
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}
		
		ret = obj.stCSEquipOpTimesChg.pack(ref destBuf, cutVer);
		
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
	
		return ret;
	
	}
	/// <summary>
	/// Packs stCSEquipMaxOpTimes with the same null guard and pass-through.
	/// </summary>
	private static TdrError.ErrorType pack_stCSEquipMaxOpTimes(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
	
		if(null == obj.stCSEquipMaxOpTimes)
		{
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}
		
		ret = obj.stCSEquipMaxOpTimes.pack(ref destBuf, cutVer);
		
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
	
		return ret;
	
	}
	/// <summary>
	/// Packs stCSNotifyClientText. Any string length checks belong to the member's pack, and its
	/// code is returned as is.
	/// </summary>
	private static TdrError.ErrorType pack_stCSNotifyClientText(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
	
		if(null == obj.stCSNotifyClientText)
		{
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}
		
		ret = obj.stCSNotifyClientText.pack(ref destBuf, cutVer);
		
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
	
		return ret;
	
	}
	/// <summary>
	/// Packs stCSNotifyClientDialog by delegating after the null check.
	/// </summary>
	private static TdrError.ErrorType pack_stCSNotifyClientDialog(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
	
		if(null == obj.stCSNotifyClientDialog)
		{
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}
		
		ret = obj.stCSNotifyClientDialog.pack(ref destBuf, cutVer);
		
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
	
		return ret;
	
	}
	/// <summary>
	/// Packs stCSReqClientDialogAnswer. It returns TDR_NO_ERROR only when the member is present and
	/// its pack reports success.
	/// </summary>
	private static TdrError.ErrorType pack_stCSReqClientDialogAnswer(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
	
		if(null == obj.stCSReqClientDialogAnswer)
		{
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}
		
		ret = obj.stCSReqClientDialogAnswer.pack(ref destBuf, cutVer);
		
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
	
		return ret;
	
	}
	/// <summary>
	/// Packs stCSNotifyRawTextNotice. The text is written by the member's pack using the forwarded
	/// cut version.
	/// </summary>
	private static TdrError.ErrorType pack_stCSNotifyRawTextNotice(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
	
		if(null == obj.stCSNotifyRawTextNotice)
		{
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}
		
		ret = obj.stCSNotifyRawTextNotice.pack(ref destBuf, cutVer);
		
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
	
		return ret;
	
	}
	/// <summary>
	/// Packs stCSNotifyCountDownTime. A null member returns before destBuf is touched.
	/// </summary>
	private static TdrError.ErrorType pack_stCSNotifyCountDownTime(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
	
		if(null == obj.stCSNotifyCountDownTime)
		{
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}
		
		ret = obj.stCSNotifyCountDownTime.pack(ref destBuf, cutVer);
		
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
	
		return ret;
	
	}
	/// <summary>
	/// Packs stCSReqCountDownTime, the last packer here, with the same steps: guard against null,
	/// then return the member's own pack result with destBuf advanced by that call.
	/// </summary>
	private static TdrError.ErrorType pack_stCSReqCountDownTime(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
	
		if(null == obj.stCSReqCountDownTime)
		{
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}
		
		ret = obj.stCSReqCountDownTime.pack(ref destBuf, cutVer);
		
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
	
		return ret;
	
	}

	}
}
