/*
 * Serializes one member of a CSMsgBody into a TdrWriteBuf, using one private static helper for
 * each member field across the shop, consignment, buy-back, mall, exchange and dress messages.
 * Each helper reads a single field of obj. If that field is null, it returns
 * TDR_ERR_UNION_SELECTE_FIELD_IS_NULL; otherwise it passes destBuf and cutVer unchanged to the
 * field's own pack method and returns that method's error code. The helpers share no state and
 * never call one another, and each touches only the obj and buffer it is given, so the order in
 * which they run does not matter to them.
 */
namespace net
{
    public partial class CSMsgBody
    {
		/// <summary>
		/// Writes obj.stCSResGetShopTabPage into destBuf by delegating to that member's pack. The
		/// result is TDR_NO_ERROR only when the member is non-null and its pack reports no error.
		/// </summary>
		private static TdrError.ErrorType pack_stCSResGetShopTabPage(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
		    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			// A null member is reported as an error code rather than an exception, and this path
			// writes nothing to destBuf.
			if (obj.stCSResGetShopTabPage == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
		    // destBuf is passed by ref, so any change the nested pack makes to the buffer variable
		    // reaches this method's caller. cutVer is forwarded untouched.
		    iRet = obj.stCSResGetShopTabPage.pack(ref destBuf, cutVer);
		    // Both branches return iRet, so the returned code is exactly what the nested pack
		    // produced. A nested failure code comes back unchanged, and success comes back as
		    // TDR_NO_ERROR.
		    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
		    
		    return iRet;
		}
		
		/// <summary>
		/// Serializes obj.stCSReqShopBuy under the same contract: a null member yields the
		/// null-field error, otherwise the result of the member's pack.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqShopBuy(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
		    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			// Example: a CSMsgBody whose stCSReqShopBuy was never assigned takes this branch and
			// returns TDR_ERR_UNION_SELECTE_FIELD_IS_NULL before the buffer is touched.
			if (obj.stCSReqShopBuy == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
		    iRet = obj.stCSReqShopBuy.pack(ref destBuf, cutVer);
		    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
		    
		    return iRet;
		}
		
		/// <summary>
		/// Serializes obj.stCSResShopBuy. This method adds no header or tag bytes of its own, so
		/// anything written to destBuf comes from the member's pack.
		/// </summary>
		private static TdrError.ErrorType pack_stCSResShopBuy(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
		    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResShopBuy == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
		    // Nothing is rolled back here. If the nested pack fails, this method does not undo
		    // anything that pack wrote before returning its code.
		    iRet = obj.stCSResShopBuy.pack(ref destBuf, cutVer);
		    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
		    
		    return iRet;
		}
		
		/// <summary>
		/// Packs obj.stCSReqGetConsignmentAddInfo. Being private static, it is reachable only from
		/// code inside CSMsgBody, which must pass the instance explicitly as obj.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqGetConsignmentAddInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
		    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqGetConsignmentAddInfo == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
		    // cutVer is not inspected in this method; any version-dependent choice of fields is
		    // left to the member's pack.
		    iRet = obj.stCSReqGetConsignmentAddInfo.pack(ref destBuf, cutVer);
		    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
		    
		    return iRet;
		}
		
		/// <summary>
		/// Packs obj.stCSResGetConsignmentAddInfo and returns the null-field code when that member
		/// is unset.
		/// </summary>
		private static TdrError.ErrorType pack_stCSResGetConsignmentAddInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
		    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			// Only this one member is tested. Other members of obj, set or not, are ignored and
			// are not written by this method.
			if (obj.stCSResGetConsignmentAddInfo == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
		    iRet = obj.stCSResGetConsignmentAddInfo.pack(ref destBuf, cutVer);
		    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
		    
		    return iRet;
		}
		
		/// <summary>
		/// Packs obj.stCSReqAddConsignmentItem and returns the member's own error code on any
		/// failure.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqAddConsignmentItem(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
		    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqAddConsignmentItem == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
		    // This call runs only after the null test above, so the member's pack is never invoked
		    // through a null reference from here.
		    iRet = obj.stCSReqAddConsignmentItem.pack(ref destBuf, cutVer);
		    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
		    
		    return iRet;
		}
		
		/// <summary>
		/// Packs obj.stCSResAddConsignmentItem; the outcome depends on that member being assigned
		/// before the call.
		/// </summary>
		private static TdrError.ErrorType pack_stCSResAddConsignmentItem(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
		    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResAddConsignmentItem == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
		    // Example: if this pack returns a failure code X, the check below returns X at once.
		    // If it returns TDR_NO_ERROR, the final return also yields TDR_NO_ERROR.
		    iRet = obj.stCSResAddConsignmentItem.pack(ref destBuf, cutVer);
		    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
		    
		    return iRet;
		}
		
		/// <summary>
		/// Packs obj.stCSReqFilterConsignmentList, using the same null test and delegation as the
		/// helpers above.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqFilterConsignmentList(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
		    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqFilterConsignmentList == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
		    // This method performs no buffer capacity check of its own; it relies entirely on the
		    // code returned by the member's pack.
		    iRet = obj.stCSReqFilterConsignmentList.pack(ref destBuf, cutVer);
		    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
		    
		    return iRet;
		}
		
		/// <summary>
		/// Packs obj.stCSResFilterConsignmentList. The null check guards only the member, not the
		/// obj parameter itself.
		/// </summary>
		private static TdrError.ErrorType pack_stCSResFilterConsignmentList(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
		    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			// Precondition: obj must be non-null. Reading obj.stCSResFilterConsignmentList on a
			// null obj throws NullReferenceException instead of returning an error code.
			if (obj.stCSResFilterConsignmentList == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
		    iRet = obj.stCSResFilterConsignmentList.pack(ref destBuf, cutVer);
		    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
		    
		    return iRet;
		}
		
		/// <summary>
		/// Packs obj.stCSReqBuyConsignmentItem, returning the null-field code if it is unset and
		/// otherwise the code from its pack.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqBuyConsignmentItem(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
		    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqBuyConsignmentItem == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
		    // Because destBuf is passed by ref, the member's pack works on the caller's own
		    // variable, not a copy of it.
		    iRet = obj.stCSReqBuyConsignmentItem.pack(ref destBuf, cutVer);
		    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
		    
		    return iRet;
		}
		
		/// <summary>
		/// Packs obj.stCSResBuyConsignmentItem. There is no try/catch here, so an exception thrown
		/// by the member's pack propagates to the caller instead of becoming an error code.
		/// </summary>
		private static TdrError.ErrorType pack_stCSResBuyConsignmentItem(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
		    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResBuyConsignmentItem == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
		    iRet = obj.stCSResBuyConsignmentItem.pack(ref destBuf, cutVer);
		    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
		    
		    return iRet;
		}
		
		/// <summary>
		/// Packs obj.stCSReqRoleConsignmentItem. It returns TDR_ERR_UNION_SELECTE_FIELD_IS_NULL
		/// when the member is null, and the member's pack result otherwise.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqRoleConsignmentItem(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
		    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqRoleConsignmentItem == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
		    // The same cutVer the caller supplied reaches the member, so the version cut applies
		    // to its fields.
		    iRet = obj.stCSReqRoleConsignmentItem.pack(ref destBuf, cutVer);
		    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
		    
		    return iRet;
		}
		
		/// <summary>
		/// Packs obj.stCSResRoleConsignmentItem and reports the member's pack result unchanged.
		/// </summary>
		private static TdrError.ErrorType pack_stCSResRoleConsignmentItem(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
		    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			// Example: a body whose stCSResRoleConsignmentItem is null returns the null-field code
			// here, and its pack is never called.
			if (obj.stCSResRoleConsignmentItem == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
		    iRet = obj.stCSResRoleConsignmentItem.pack(ref destBuf, cutVer);
		    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
		    
		    return iRet;
		}
		
		/// <summary>
		/// Packs obj.stCSReqCancelConsignmentItem by delegating to that member's pack after the
		/// null test.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqCancelConsignmentItem(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
		    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqCancelConsignmentItem == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
		    iRet = obj.stCSReqCancelConsignmentItem.pack(ref destBuf, cutVer);
		    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
		    
		    return iRet;
		}
		
		/// <summary>
		/// Packs obj.stCSResCancelConsignmentItem. A caller can tell an unset member from a
		/// serialization failure, because the unset case always returns
		/// TDR_ERR_UNION_SELECTE_FIELD_IS_NULL from this method.
		/// </summary>
		private static TdrError.ErrorType pack_stCSResCancelConsignmentItem(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
		    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResCancelConsignmentItem == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
		    iRet = obj.stCSResCancelConsignmentItem.pack(ref destBuf, cutVer);
		    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
		    
		    return iRet;
		}
		
		/// <summary>
		/// Packs obj.stCSReqBuyBackItemInfo, with the null check first and delegation second.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqBuyBackItemInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
		    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqBuyBackItemInfo == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
		    // This delegation is the only place where bytes can be produced for this member in
		    // this method.
		    iRet = obj.stCSReqBuyBackItemInfo.pack(ref destBuf, cutVer);
		    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
		    
		    return iRet;
		}
		
		/// <summary>
		/// Packs obj.stCSNotifyBuyBackItemInfo; apart from the field it reads, it follows the same
		/// pattern as the request and response helpers.
		/// </summary>
		private static TdrError.ErrorType pack_stCSNotifyBuyBackItemInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
		    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyBuyBackItemInfo == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
		    iRet = obj.stCSNotifyBuyBackItemInfo.pack(ref destBuf, cutVer);
		    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
		    
		    return iRet;
		}
		
		/// <summary>
		/// Packs obj.stCSReqSellItemToBindSilver and returns the member's pack result, or the
		/// null-field code when the member is unset.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqSellItemToBindSilver(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
		    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqSellItemToBindSilver == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
		    // The ref buffer and cutVer pass straight through, so this method imposes no limits
		    // beyond those of the member's pack.
		    iRet = obj.stCSReqSellItemToBindSilver.pack(ref destBuf, cutVer);
		    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
		    
		    return iRet;
		}
		
		/// <summary>
		/// Packs obj.stCSReqBuyBackItem. It reads only that member and leaves obj unmodified.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqBuyBackItem(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
		    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqBuyBackItem == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
		    iRet = obj.stCSReqBuyBackItem.pack(ref destBuf, cutVer);
		    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
		    
		    return iRet;
		}
		
		/// <summary>
		/// Packs obj.stCSResSellItemToBindSilver by passing destBuf and cutVer to that member's
		/// pack.
		/// </summary>
		private static TdrError.ErrorType pack_stCSResSellItemToBindSilver(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
		    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			// The null test must come before the call below; without it, a missing member would
			// throw NullReferenceException instead of returning a code.
			if (obj.stCSResSellItemToBindSilver == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
		    iRet = obj.stCSResSellItemToBindSilver.pack(ref destBuf, cutVer);
		    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
		    
		    return iRet;
		}
		
		/// <summary>
		/// Packs obj.stCSResBuyBackItem and returns either the null-field code or the member's own
		/// result.
		/// </summary>
		private static TdrError.ErrorType pack_stCSResBuyBackItem(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
		    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResBuyBackItem == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
		    iRet = obj.stCSResBuyBackItem.pack(ref destBuf, cutVer);
		    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
		    
		    return iRet;
		}
		
		/// <summary>
		/// Packs obj.stCSReqInstantBuyItem. Its response counterpart, stCSRspInstantBuyItem, is
		/// handled by a separate helper further down.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqInstantBuyItem(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
		    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqInstantBuyItem == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
		    iRet = obj.stCSReqInstantBuyItem.pack(ref destBuf, cutVer);
		    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
		    
		    return iRet;
		}
		
		/// <summary>
		/// Packs obj.stCSReqGetMallItemPrice, checking for null before delegating to the member's
		/// pack.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqGetMallItemPrice(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
		    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqGetMallItemPrice == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
		    iRet = obj.stCSReqGetMallItemPrice.pack(ref destBuf, cutVer);
		    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
		    
		    return iRet;
		}
		
		/// <summary>
		/// Packs obj.stCSRspGetMallItemPrice. The result is the null-field code or whatever its
		/// pack returns, unaltered.
		/// </summary>
		private static TdrError.ErrorType pack_stCSRspGetMallItemPrice(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
		    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSRspGetMallItemPrice == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
		    // An error from this call is not logged, retried or translated; it goes straight back
		    // to the caller.
		    iRet = obj.stCSRspGetMallItemPrice.pack(ref destBuf, cutVer);
		    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
		    
		    return iRet;
		}
		
		/// <summary>
		/// Packs obj.stCSReqOpenExchangeTag, returning the null-field code when the member is
		/// missing.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqOpenExchangeTag(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
		    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqOpenExchangeTag == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
		    iRet = obj.stCSReqOpenExchangeTag.pack(ref destBuf, cutVer);
		    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
		    
		    return iRet;
		}
		
		/// <summary>
		/// Packs obj.stCSResOpenExchangeTag using the same null-check-then-delegate steps.
		/// </summary>
		private static TdrError.ErrorType pack_stCSResOpenExchangeTag(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
		    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResOpenExchangeTag == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
		    iRet = obj.stCSResOpenExchangeTag.pack(ref destBuf, cutVer);
		    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
		    
		    return iRet;
		}
		
		/// <summary>
		/// Packs obj.stCSReqExchangeItem. The buffer is left as it was passed if this member is
		/// null.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqExchangeItem(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
		    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqExchangeItem == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
		    iRet = obj.stCSReqExchangeItem.pack(ref destBuf, cutVer);
		    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
		    
		    return iRet;
		}
		
		/// <summary>
		/// Packs obj.stCSResExchangeItem and returns the code from the member's pack when the
		/// member is set.
		/// </summary>
		private static TdrError.ErrorType pack_stCSResExchangeItem(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
		    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResExchangeItem == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
		    iRet = obj.stCSResExchangeItem.pack(ref destBuf, cutVer);
		    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
		    
		    return iRet;
		}
		
		/// <summary>
		/// Packs obj.stCSReqCheckIfCanExchange. The only failure this method detects itself is a
		/// null member; all other failures come from the member's pack.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqCheckIfCanExchange(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
		    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqCheckIfCanExchange == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
		    iRet = obj.stCSReqCheckIfCanExchange.pack(ref destBuf, cutVer);
		    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
		    
		    return iRet;
		}
		
		/// <summary>
		/// Packs obj.stCSResCheckIfCanExchange into destBuf through the member's own pack.
		/// </summary>
		private static TdrError.ErrorType pack_stCSResCheckIfCanExchange(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
		    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResCheckIfCanExchange == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
		    iRet = obj.stCSResCheckIfCanExchange.pack(ref destBuf, cutVer);
		    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
		    
		    return iRet;
		}
		
		/// <summary>
		/// Packs obj.stCSReqSearchConsignmentName, returning TDR_ERR_UNION_SELECTE_FIELD_IS_NULL if
		/// that member has not been assigned.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqSearchConsignmentName(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
		    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqSearchConsignmentName == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
		    iRet = obj.stCSReqSearchConsignmentName.pack(ref destBuf, cutVer);
		    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
		    
		    return iRet;
		}
		
		/// <summary>
		/// Packs obj.stCSResSearchConsignmentName, delegating all of the byte writing to the
		/// member.
		/// </summary>
		private static TdrError.ErrorType pack_stCSResSearchConsignmentName(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
		    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResSearchConsignmentName == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
		    iRet = obj.stCSResSearchConsignmentName.pack(ref destBuf, cutVer);
		    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
		    
		    return iRet;
		}
		
		/// <summary>
		/// Packs obj.stCSReqGetAllConsignment. The same obj may be passed to other helpers, since
		/// none of them modify it.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqGetAllConsignment(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
		    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqGetAllConsignment == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
		    iRet = obj.stCSReqGetAllConsignment.pack(ref destBuf, cutVer);
		    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
		    
		    return iRet;
		}
		
		/// <summary>
		/// Packs obj.stCSResGetAllConsignment and returns its pack result unchanged.
		/// </summary>
		private static TdrError.ErrorType pack_stCSResGetAllConsignment(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
		    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResGetAllConsignment == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
		    iRet = obj.stCSResGetAllConsignment.pack(ref destBuf, cutVer);
		    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
		    
		    return iRet;
		}
		
		/// <summary>
		/// Packs obj.stCSReqGetMoneyConsignmentAddInfo, with the null check guarding the delegated
		/// call.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqGetMoneyConsignmentAddInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
		    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqGetMoneyConsignmentAddInfo == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
		    iRet = obj.stCSReqGetMoneyConsignmentAddInfo.pack(ref destBuf, cutVer);
		    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
		    
		    return iRet;
		}
		
		/// <summary>
		/// Packs obj.stCSRspGetMoneyConsignmentAddInfo. Example: an unset member returns the
		/// null-field code, while a set member returns TDR_NO_ERROR when its pack succeeds.
		/// </summary>
		private static TdrError.ErrorType pack_stCSRspGetMoneyConsignmentAddInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
		    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSRspGetMoneyConsignmentAddInfo == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
		    iRet = obj.stCSRspGetMoneyConsignmentAddInfo.pack(ref destBuf, cutVer);
		    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
		    
		    return iRet;
		}
		
		/// <summary>
		/// Packs obj.stCSReqAddConsignmentMoney by forwarding destBuf by ref and cutVer by value to
		/// the member's pack.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqAddConsignmentMoney(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
		    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqAddConsignmentMoney == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
		    iRet = obj.stCSReqAddConsignmentMoney.pack(ref destBuf, cutVer);
		    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
		    
		    return iRet;
		}
		
		/// <summary>
		/// Packs obj.stCSRspAddConsignmentMoney and reports the member's pack result.
		/// </summary>
		private static TdrError.ErrorType pack_stCSRspAddConsignmentMoney(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
		    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSRspAddConsignmentMoney == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
		    iRet = obj.stCSRspAddConsignmentMoney.pack(ref destBuf, cutVer);
		    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
		    
		    return iRet;
		}
		
		/// <summary>
		/// Packs obj.stCSReqFilterMoneyConsignment, returning the null-field code when the member
		/// is unset.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqFilterMoneyConsignment(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
		    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqFilterMoneyConsignment == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
		    iRet = obj.stCSReqFilterMoneyConsignment.pack(ref destBuf, cutVer);
		    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
		    
		    return iRet;
		}
		
		/// <summary>
		/// Packs obj.stCSRspFilterMoneyConsignment; no bytes are written before the member's pack
		/// is reached.
		/// </summary>
		private static TdrError.ErrorType pack_stCSRspFilterMoneyConsignment(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
		    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSRspFilterMoneyConsignment == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
		    iRet = obj.stCSRspFilterMoneyConsignment.pack(ref destBuf, cutVer);
		    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
		    
		    return iRet;
		}
		
		/// <summary>
		/// Packs obj.stCSReqBuyMoneyConsignment through the member's pack, after the null test.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqBuyMoneyConsignment(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
		    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqBuyMoneyConsignment == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
		    iRet = obj.stCSReqBuyMoneyConsignment.pack(ref destBuf, cutVer);
		    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
		    
		    return iRet;
		}
		
		/// <summary>
		/// Packs obj.stCSRspBuyMoneyConsignment. Any exception from the member's pack is not caught
		/// here.
		/// </summary>
		private static TdrError.ErrorType pack_stCSRspBuyMoneyConsignment(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
		    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSRspBuyMoneyConsignment == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
		    iRet = obj.stCSRspBuyMoneyConsignment.pack(ref destBuf, cutVer);
		    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
		    
		    return iRet;
		}
		
		/// <summary>
		/// Packs obj.stCSReqRoleConsignmentMoney and returns the member's result or the null-field
		/// code.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqRoleConsignmentMoney(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
		    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqRoleConsignmentMoney == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
		    iRet = obj.stCSReqRoleConsignmentMoney.pack(ref destBuf, cutVer);
		    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
		    
		    return iRet;
		}
		
		/// <summary>
		/// Packs obj.stCSRspRoleConsignmentMoney, forwarding the caller's cutVer unchanged.
		/// </summary>
		private static TdrError.ErrorType pack_stCSRspRoleConsignmentMoney(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
		    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSRspRoleConsignmentMoney == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
		    iRet = obj.stCSRspRoleConsignmentMoney.pack(ref destBuf, cutVer);
		    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
		    
		    return iRet;
		}
		
		/// <summary>
		/// Packs obj.stCSReqCancelConsignmentMoney, with the same single-member null test as the
		/// other helpers.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqCancelConsignmentMoney(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
		    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqCancelConsignmentMoney == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
		    iRet = obj.stCSReqCancelConsignmentMoney.pack(ref destBuf, cutVer);
		    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
		    
		    return iRet;
		}
		
		/// <summary>
		/// Packs obj.stCSRspCancelConsignmentMoney and passes back whatever code its pack returns.
		/// </summary>
		private static TdrError.ErrorType pack_stCSRspCancelConsignmentMoney(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
		    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSRspCancelConsignmentMoney == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
		    iRet = obj.stCSRspCancelConsignmentMoney.pack(ref destBuf, cutVer);
		    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
		    
		    return iRet;
		}
		
		/// <summary>
		/// Packs obj.stCSRspInstantBuyItem, the response-side member paired by name with
		/// stCSReqInstantBuyItem above.
		/// </summary>
		private static TdrError.ErrorType pack_stCSRspInstantBuyItem(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
		    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			// Example: a body carrying only stCSReqInstantBuyItem leaves this member null, so this
			// method returns the null-field code.
			if (obj.stCSRspInstantBuyItem == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
		    iRet = obj.stCSRspInstantBuyItem.pack(ref destBuf, cutVer);
		    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
		    
		    return iRet;
		}
		
		/// <summary>
		/// Packs obj.stCSReqMallItemTabInfo by delegating to the member's pack once it is known to
		/// be non-null.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqMallItemTabInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
		    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqMallItemTabInfo == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
		    iRet = obj.stCSReqMallItemTabInfo.pack(ref destBuf, cutVer);
		    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
		    
		    return iRet;
		}
		
		/// <summary>
		/// Packs obj.stCSRspMallItemTabInfo and returns its pack result unchanged.
		/// </summary>
		private static TdrError.ErrorType pack_stCSRspMallItemTabInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
		    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSRspMallItemTabInfo == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
		    iRet = obj.stCSRspMallItemTabInfo.pack(ref destBuf, cutVer);
		    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
		    
		    return iRet;
		}
		
		/// <summary>
		/// Packs obj.stCSReqGetVirDressList, returning TDR_ERR_UNION_SELECTE_FIELD_IS_NULL if the
		/// member is null.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqGetVirDressList(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
		    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqGetVirDressList == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
		    iRet = obj.stCSReqGetVirDressList.pack(ref destBuf, cutVer);
		    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
		    
		    return iRet;
		}
		
		/// <summary>
		/// Packs obj.stCSResGetVirDressList into destBuf via the member's pack.
		/// </summary>
		private static TdrError.ErrorType pack_stCSResGetVirDressList(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
		    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResGetVirDressList == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
		    iRet = obj.stCSResGetVirDressList.pack(ref destBuf, cutVer);
		    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
		    
		    return iRet;
		}
		
		/// <summary>
		/// Packs obj.stCSReqGetDressItemList; this method writes nothing to the buffer itself.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqGetDressItemList(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
		    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqGetDressItemList == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
		    iRet = obj.stCSReqGetDressItemList.pack(ref destBuf, cutVer);
		    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
		    
		    return iRet;
		}
		
		/// <summary>
		/// Packs obj.stCSResGetDressItemList, returning the null-field code or the member's result.
		/// </summary>
		private static TdrError.ErrorType pack_stCSResGetDressItemList(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
		    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResGetDressItemList == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
		    iRet = obj.stCSResGetDressItemList.pack(ref destBuf, cutVer);
		    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
		    
		    return iRet;
		}
		
		/// <summary>
		/// Packs obj.stCSReqBuyDressItem after the null test, forwarding destBuf by ref and cutVer
		/// as given.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqBuyDressItem(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
		    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqBuyDressItem == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
		    iRet = obj.stCSReqBuyDressItem.pack(ref destBuf, cutVer);
		    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
		    
		    return iRet;
		}
		
		/// <summary>
		/// Packs obj.stCSResBuyDressItem. As with every helper here, the returned code is either
		/// TDR_ERR_UNION_SELECTE_FIELD_IS_NULL or the member pack's own code.
		/// </summary>
		private static TdrError.ErrorType pack_stCSResBuyDressItem(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
		    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResBuyDressItem == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
		    // Success depends solely on this call: TDR_NO_ERROR from the member's pack becomes
		    // this method's TDR_NO_ERROR.
		    iRet = obj.stCSResBuyDressItem.pack(ref destBuf, cutVer);
		    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
		    
		    return iRet;
		}
    }
}
