/*
 * Decodes single members of a network message body. Each static method reads one message kind from
 * a TDR read buffer into the matching field of a CSMsgBody. Every method takes the same path: if
 * the target field is null it gets a new empty instance, then the buffer and version cut go to
 * that member's own unpack, and its error code comes straight back. The only state touched is the
 * chosen field of obj and the read position carried by srcBuf, so the caller must place the buffer
 * at the start of that member's encoded bytes. No method calls another, and none needs to run in a
 * set order.
 */
namespace net
{
    public partial class CSMsgBody
    {
       /// <summary>
       /// Takes the target body as a parameter instead of using this. Every method here has this
       /// shape, (CSMsgBody, ref TdrReadBuf, uint) returning a TdrError code, and each writes only
       /// its own field of obj.
       /// </summary>
       private static TdrError.ErrorType unpack_stCSNotifyNewSvrWarBattleChaosInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			// Starts as TDR_NO_ERROR, but every path replaces it with the nested unpack result
			// before returning.
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			// A null field gets a fresh instance, while a non-null one is reused, so the nested
			// unpack fills the same object a caller may already hold a reference to.
			if (obj.stCSNotifyNewSvrWarBattleChaosInfo == null)
			{
				obj.stCSNotifyNewSvrWarBattleChaosInfo = new CSNotifyNewSvrWarBattleChaosInfo();
			}
			
			// srcBuf goes by ref so the read position the nested unpack leaves behind is where the
			// caller continues. cutVer is passed on unchanged so the nested type reads with the
			// same version cut as the whole body.
			ret = obj.stCSNotifyNewSvrWarBattleChaosInfo.unpack(ref srcBuf,cutVer);
			// On failure the method stops here. The field stays assigned to the new or reused
			// instance, holding whatever the nested unpack wrote before it failed.
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			
			// Reached only when the nested unpack reported TDR_NO_ERROR, so a success result here
			// always means exactly that code.
			return ret;
		}
		
				/// <summary>
				/// Request member for the award fetch. It fills
				/// stCSReqFetchNewSvrWarBattleChaosAward alone and leaves the response field of obj
				/// untouched.
				/// </summary>
				private static TdrError.ErrorType unpack_stCSReqFetchNewSvrWarBattleChaosAward(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (obj.stCSReqFetchNewSvrWarBattleChaosAward == null)
			{
				obj.stCSReqFetchNewSvrWarBattleChaosAward = new CSReqFetchNewSvrWarBattleChaosAward();
			}
			
			// Example: if this nested call returns any code other than TDR_NO_ERROR, the method
			// returns that same code, neither wrapped nor translated.
			ret = obj.stCSReqFetchNewSvrWarBattleChaosAward.unpack(ref srcBuf,cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			
			return ret;
		}
		
				/// <summary>
				/// Response member for the award fetch, kept in its own field, so decoding it does
				/// not clear a request already decoded into obj.
				/// </summary>
				private static TdrError.ErrorType unpack_stCSResFetchNewSvrWarBattleChaosAward(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (obj.stCSResFetchNewSvrWarBattleChaosAward == null)
			{
				// Created only on first use. A second response decoded into the same obj reuses
				// this instance instead of allocating again.
				obj.stCSResFetchNewSvrWarBattleChaosAward = new CSResFetchNewSvrWarBattleChaosAward();
			}
			
			ret = obj.stCSResFetchNewSvrWarBattleChaosAward.unpack(ref srcBuf,cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			
			return ret;
		}
		
				/// <summary>
				/// Fills stCSNotifyMidasOperation. The response to the same operation is decoded by
				/// unpack_stCSRspMidasOperation into a separate field.
				/// </summary>
				private static TdrError.ErrorType unpack_stCSNotifyMidasOperation(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (obj.stCSNotifyMidasOperation == null)
			{
				obj.stCSNotifyMidasOperation = new CSNotifyMidasOperation();
			}
			
			// Nothing is checked for length or bounds at this level. The nested unpack alone
			// decides how many bytes are consumed.
			ret = obj.stCSNotifyMidasOperation.unpack(ref srcBuf,cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			
			return ret;
		}
		
				/// <summary>
				/// Same create-then-delegate path, aimed at stCSNotifyMidasTssInfo.
				/// </summary>
				private static TdrError.ErrorType unpack_stCSNotifyMidasTssInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (obj.stCSNotifyMidasTssInfo == null)
			{
				obj.stCSNotifyMidasTssInfo = new CSNotifyMidasTssInfo();
			}
			
			// The caller's version cut is not changed here, so older or newer layouts are told
			// apart only inside the nested type.
			ret = obj.stCSNotifyMidasTssInfo.unpack(ref srcBuf,cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			
			return ret;
		}
		
				/// <summary>
				/// Fills stCSReqSetMixedPay only. No other payment-related field of obj is read or
				/// changed.
				/// </summary>
				private static TdrError.ErrorType unpack_stCSReqSetMixedPay(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (obj.stCSReqSetMixedPay == null)
			{
				obj.stCSReqSetMixedPay = new CSReqSetMixedPay();
			}
			
			// After an error, the buffer position is wherever the nested unpack stopped, not
			// necessarily the end of this member's bytes.
			ret = obj.stCSReqSetMixedPay.unpack(ref srcBuf,cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			
			return ret;
		}
		
				/// <summary>
				/// Decodes into stCSNotifyMoneyChanged.
				/// </summary>
				private static TdrError.ErrorType unpack_stCSNotifyMoneyChanged(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			// Example: decoding two money-change messages into one obj creates the instance once.
			// The second call writes over it, as far as the nested unpack sets its fields.
			if (obj.stCSNotifyMoneyChanged == null)
			{
				obj.stCSNotifyMoneyChanged = new CSNotifyMoneyChanged();
			}
			
			ret = obj.stCSNotifyMoneyChanged.unpack(ref srcBuf,cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			
			return ret;
		}
		
				/// <summary>
				/// Request side of the first-save gift info exchange. The response is decoded by
				/// the next method into its own field.
				/// </summary>
				private static TdrError.ErrorType unpack_stCSReqFirstSaveGiftInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (obj.stCSReqFirstSaveGiftInfo == null)
			{
				obj.stCSReqFirstSaveGiftInfo = new CSReqFirstSaveGiftInfo();
			}
			
			// Returns TDR_NO_ERROR on success, or the nested error unchanged.
			ret = obj.stCSReqFirstSaveGiftInfo.unpack(ref srcBuf,cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			
			return ret;
		}
		
				/// <summary>
				/// Response side of the first-save gift info exchange, stored apart from the
				/// request, so both can sit on the same obj.
				/// </summary>
				private static TdrError.ErrorType unpack_stCSRspFirstSaveGiftInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (obj.stCSRspFirstSaveGiftInfo == null)
			{
				obj.stCSRspFirstSaveGiftInfo = new CSRspFirstSaveGiftInfo();
			}
			
			// Any error from the nested unpack ends the method at once with that code.
			ret = obj.stCSRspFirstSaveGiftInfo.unpack(ref srcBuf,cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			
			return ret;
		}
		
				/// <summary>
				/// Fills stCSReqGetFirstSaveGift, which is a distinct member from the two gift info
				/// fields above.
				/// </summary>
				private static TdrError.ErrorType unpack_stCSReqGetFirstSaveGift(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (obj.stCSReqGetFirstSaveGift == null)
			{
				obj.stCSReqGetFirstSaveGift = new CSReqGetFirstSaveGift();
			}
			
			// The version cut is forwarded as received.
			ret = obj.stCSReqGetFirstSaveGift.unpack(ref srcBuf,cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			
			return ret;
		}
		
				/// <summary>
				/// Token expiry notification. The code does not link it to the refresh notification
				/// that follows.
				/// </summary>
				private static TdrError.ErrorType unpack_stCSNotifyTokenExpire(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (obj.stCSNotifyTokenExpire == null)
			{
				obj.stCSNotifyTokenExpire = new CSNotifyTokenExpire();
			}
			
			// Delegates all field-level reading to the member's own unpack.
			ret = obj.stCSNotifyTokenExpire.unpack(ref srcBuf,cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			
			return ret;
		}
		
				/// <summary>
				/// Decodes into stCSNotifyRefreshToken. It is independent of stCSNotifyTokenExpire,
				/// so both may be populated on one obj.
				/// </summary>
				private static TdrError.ErrorType unpack_stCSNotifyRefreshToken(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (obj.stCSNotifyRefreshToken == null)
			{
				obj.stCSNotifyRefreshToken = new CSNotifyRefreshToken();
			}
			
			ret = obj.stCSNotifyRefreshToken.unpack(ref srcBuf,cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			
			return ret;
		}
		
				/// <summary>
				/// Fills stCSNotifyMoneyNotEnough and shares no state with stCSNotifyMoneyChanged.
				/// </summary>
				private static TdrError.ErrorType unpack_stCSNotifyMoneyNotEnough(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (obj.stCSNotifyMoneyNotEnough == null)
			{
				obj.stCSNotifyMoneyNotEnough = new CSNotifyMoneyNotEnough();
			}
			
			// The buffer is read from its current position, so the caller must already have
			// consumed whatever precedes this member.
			ret = obj.stCSNotifyMoneyNotEnough.unpack(ref srcBuf,cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			
			return ret;
		}
		
				/// <summary>
				/// First of the Tpay goods methods. The request, response and notify members for
				/// buying and for goods info each have their own field and method.
				/// </summary>
				private static TdrError.ErrorType unpack_stCSReqTpayBuyGoodsInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (obj.stCSReqTpayBuyGoodsInfo == null)
			{
				obj.stCSReqTpayBuyGoodsInfo = new CSReqTpayBuyGoodsInfo();
			}
			
			// Same contract: the nested result is returned as is.
			ret = obj.stCSReqTpayBuyGoodsInfo.unpack(ref srcBuf,cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			
			return ret;
		}
		
				/// <summary>
				/// Response to the Tpay goods info request, kept apart from
				/// stCSReqTpayBuyGoodsInfo.
				/// </summary>
				private static TdrError.ErrorType unpack_stCSRspTpayBuyGoodsInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (obj.stCSRspTpayBuyGoodsInfo == null)
			{
				obj.stCSRspTpayBuyGoodsInfo = new CSRspTpayBuyGoodsInfo();
			}
			
			// An existing instance is reused, so this writes into the object left by any earlier
			// decode on this obj.
			ret = obj.stCSRspTpayBuyGoodsInfo.unpack(ref srcBuf,cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			
			return ret;
		}
		
				/// <summary>
				/// Notify variant of the Tpay goods info, in its own field so it never overwrites
				/// the request or response.
				/// </summary>
				private static TdrError.ErrorType unpack_stCSNotifyTpayBuyGoodsInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (obj.stCSNotifyTpayBuyGoodsInfo == null)
			{
				obj.stCSNotifyTpayBuyGoodsInfo = new CSNotifyTpayBuyGoodsInfo();
			}
			
			// Forwards the same buffer and cutVer.
			ret = obj.stCSNotifyTpayBuyGoodsInfo.unpack(ref srcBuf,cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			
			return ret;
		}
		
				/// <summary>
				/// Purchase request member, separate from the goods info members.
				/// </summary>
				private static TdrError.ErrorType unpack_stCSReqBuyTpayGoods(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (obj.stCSReqBuyTpayGoods == null)
			{
				obj.stCSReqBuyTpayGoods = new CSReqBuyTpayGoods();
			}
			
			// The early return and the final return both give the nested unpack's code, so a
			// caller sees one value either way.
			ret = obj.stCSReqBuyTpayGoods.unpack(ref srcBuf,cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			
			return ret;
		}
		
				/// <summary>
				/// Purchase response member, separate from stCSReqBuyTpayGoods.
				/// </summary>
				private static TdrError.ErrorType unpack_stCSRspBuyTpayGoods(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (obj.stCSRspBuyTpayGoods == null)
			{
				obj.stCSRspBuyTpayGoods = new CSRspBuyTpayGoods();
			}
			
			// The nested unpack advances the shared buffer.
			ret = obj.stCSRspBuyTpayGoods.unpack(ref srcBuf,cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			
			return ret;
		}
		
				/// <summary>
				/// Response counterpart of unpack_stCSNotifyMidasOperation, with its own field.
				/// </summary>
				private static TdrError.ErrorType unpack_stCSRspMidasOperation(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (obj.stCSRspMidasOperation == null)
			{
				obj.stCSRspMidasOperation = new CSRspMidasOperation();
			}
			
			// An error code returned here comes from CSRspMidasOperation's own unpack.
			ret = obj.stCSRspMidasOperation.unpack(ref srcBuf,cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			
			return ret;
		}
		
				/// <summary>
				/// Fills stCSNotifyPayGold. Its response member follows with its own method.
				/// </summary>
				private static TdrError.ErrorType unpack_stCSNotifyPayGold(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (obj.stCSNotifyPayGold == null)
			{
				obj.stCSNotifyPayGold = new CSNotifyPayGold();
			}
			
			// The version cut passes through untouched.
			ret = obj.stCSNotifyPayGold.unpack(ref srcBuf,cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			
			return ret;
		}
		
				/// <summary>
				/// Response member paired by name with stCSNotifyPayGold, stored separately.
				/// </summary>
				private static TdrError.ErrorType unpack_stCSRspNotifyPayGold(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (obj.stCSRspNotifyPayGold == null)
			{
				obj.stCSRspNotifyPayGold = new CSRspNotifyPayGold();
			}
			
			// The result code is passed back without change.
			ret = obj.stCSRspNotifyPayGold.unpack(ref srcBuf,cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			
			return ret;
		}
		
				/// <summary>
				/// Client setting notification. The update member below is a different type and
				/// field.
				/// </summary>
				private static TdrError.ErrorType unpack_stCSNotifyClientSettingEx(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (obj.stCSNotifyClientSettingEx == null)
			{
				obj.stCSNotifyClientSettingEx = new CSNotifyClientSettingEx();
			}
			
			// Delegates to CSNotifyClientSettingEx.unpack.
			ret = obj.stCSNotifyClientSettingEx.unpack(ref srcBuf,cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			
			return ret;
		}
		
				/// <summary>
				/// Fills stCSUpdateClientSettingEx, leaving stCSNotifyClientSettingEx as it was.
				/// </summary>
				private static TdrError.ErrorType unpack_stCSUpdateClientSettingEx(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (obj.stCSUpdateClientSettingEx == null)
			{
				obj.stCSUpdateClientSettingEx = new CSUpdateClientSettingEx();
			}
			
			// The shared buffer is advanced by the nested read.
			ret = obj.stCSUpdateClientSettingEx.unpack(ref srcBuf,cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			
			return ret;
		}
		
				/// <summary>
				/// Feedback request member. Its response has its own field and method next.
				/// </summary>
				private static TdrError.ErrorType unpack_stCSReqFeedback(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (obj.stCSReqFeedback == null)
			{
				obj.stCSReqFeedback = new CSReqFeedback();
			}
			
			// Returns at once with the nested code when it is not TDR_NO_ERROR.
			ret = obj.stCSReqFeedback.unpack(ref srcBuf,cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			
			return ret;
		}
		
				/// <summary>
				/// Feedback response member, separate from the request.
				/// </summary>
				private static TdrError.ErrorType unpack_stCSResFeedback(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (obj.stCSResFeedback == null)
			{
				obj.stCSResFeedback = new CSResFeedback();
			}
			
			// The same error contract as the request above.
			ret = obj.stCSResFeedback.unpack(ref srcBuf,cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			
			return ret;
		}
		
				/// <summary>
				/// Account info request member.
				/// </summary>
				private static TdrError.ErrorType unpack_stCSReqAccountInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (obj.stCSReqAccountInfo == null)
			{
				obj.stCSReqAccountInfo = new CSReqAccountInfo();
			}
			
			// A reused instance keeps any field the nested unpack does not write.
			ret = obj.stCSReqAccountInfo.unpack(ref srcBuf,cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			
			return ret;
		}
		
				/// <summary>
				/// Account info response member, stored apart from the request.
				/// </summary>
				private static TdrError.ErrorType unpack_stCSRspAccountInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (obj.stCSRspAccountInfo == null)
			{
				obj.stCSRspAccountInfo = new CSRspAccountInfo();
			}
			
			// The nested unpack's code is returned unchanged.
			ret = obj.stCSRspAccountInfo.unpack(ref srcBuf,cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			
			return ret;
		}
		
				/// <summary>
				/// Fills stCSTestMsg with the same create-then-delegate path as every other member.
				/// </summary>
				private static TdrError.ErrorType unpack_stCSTestMsg(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (obj.stCSTestMsg == null)
			{
				obj.stCSTestMsg = new CSTestMsg();
			}
			
			// Forwards the buffer and version cut.
			ret = obj.stCSTestMsg.unpack(ref srcBuf,cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			
			return ret;
		}
		
				/// <summary>
				/// First of the follow-army members. Each method from here to
				/// unpack_stCSNotifyFollowArmyLeaderChangeJimao fills only its own field.
				/// </summary>
				private static TdrError.ErrorType unpack_stCSFollowTeamArmyReq(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (obj.stCSFollowTeamArmyReq == null)
			{
				obj.stCSFollowTeamArmyReq = new CSFollowTeamArmyReq();
			}
			
			// The nested unpack does all of the reading.
			ret = obj.stCSFollowTeamArmyReq.unpack(ref srcBuf,cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			
			return ret;
		}
		
				/// <summary>
				/// Cancel member, separate from stCSFollowTeamArmyReq, so decoding one leaves the
				/// other as it was.
				/// </summary>
				private static TdrError.ErrorType unpack_stCSCancelFollowTeamArmy(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (obj.stCSCancelFollowTeamArmy == null)
			{
				obj.stCSCancelFollowTeamArmy = new CSCancelFollowTeamArmy();
			}
			
			// The error code passes straight through.
			ret = obj.stCSCancelFollowTeamArmy.unpack(ref srcBuf,cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			
			return ret;
		}
		
				/// <summary>
				/// State-change notification for a team member.
				/// </summary>
				private static TdrError.ErrorType unpack_stCSNotifyTeamMemberFollowArmyStateChange(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (obj.stCSNotifyTeamMemberFollowArmyStateChange == null)
			{
				obj.stCSNotifyTeamMemberFollowArmyStateChange = new CSNotifyTeamMemberFollowArmyStateChange();
			}
			
			// The version cut reaches the nested type unchanged.
			ret = obj.stCSNotifyTeamMemberFollowArmyStateChange.unpack(ref srcBuf,cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			
			return ret;
		}
		
				/// <summary>
				/// Fills stCSNotifyTeamMemberFollowArmyStar.
				/// </summary>
				private static TdrError.ErrorType unpack_stCSNotifyTeamMemberFollowArmyStar(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (obj.stCSNotifyTeamMemberFollowArmyStar == null)
			{
				obj.stCSNotifyTeamMemberFollowArmyStar = new CSNotifyTeamMemberFollowArmyStar();
			}
			
			// An error ends the method with that code.
			ret = obj.stCSNotifyTeamMemberFollowArmyStar.unpack(ref srcBuf,cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			
			return ret;
		}
		
				/// <summary>
				/// Fills stCSNotifyFollowArmyLeaderAccpetTask; the spelling matches the field and
				/// type names used throughout.
				/// </summary>
				private static TdrError.ErrorType unpack_stCSNotifyFollowArmyLeaderAccpetTask(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (obj.stCSNotifyFollowArmyLeaderAccpetTask == null)
			{
				obj.stCSNotifyFollowArmyLeaderAccpetTask = new CSNotifyFollowArmyLeaderAccpetTask();
			}
			
			// Delegates to the member's own unpack.
			ret = obj.stCSNotifyFollowArmyLeaderAccpetTask.unpack(ref srcBuf,cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			
			return ret;
		}
		
				/// <summary>
				/// Commit-task notification, a separate field from the accept-task member above.
				/// </summary>
				private static TdrError.ErrorType unpack_stCSNotifyFollowArmyLeaderCommitTask(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (obj.stCSNotifyFollowArmyLeaderCommitTask == null)
			{
				obj.stCSNotifyFollowArmyLeaderCommitTask = new CSNotifyFollowArmyLeaderCommitTask();
			}
			
			// Returns the nested result as is.
			ret = obj.stCSNotifyFollowArmyLeaderCommitTask.unpack(ref srcBuf,cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			
			return ret;
		}
		
				/// <summary>
				/// Fills stCSNotifyFollowArmyLeaderStartGatherJingshu.
				/// </summary>
				private static TdrError.ErrorType unpack_stCSNotifyFollowArmyLeaderStartGatherJingshu(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (obj.stCSNotifyFollowArmyLeaderStartGatherJingshu == null)
			{
				obj.stCSNotifyFollowArmyLeaderStartGatherJingshu = new CSNotifyFollowArmyLeaderStartGatherJingshu();
			}
			
			// Reads from the caller's current buffer position.
			ret = obj.stCSNotifyFollowArmyLeaderStartGatherJingshu.unpack(ref srcBuf,cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			
			return ret;
		}
		
				/// <summary>
				/// Commit counterpart of the gather member above, in its own field.
				/// </summary>
				private static TdrError.ErrorType unpack_stCSNotifyFollowArmyLeaderCommitJingshu(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (obj.stCSNotifyFollowArmyLeaderCommitJingshu == null)
			{
				obj.stCSNotifyFollowArmyLeaderCommitJingshu = new CSNotifyFollowArmyLeaderCommitJingshu();
			}
			
			// Any non-success code is returned at once.
			ret = obj.stCSNotifyFollowArmyLeaderCommitJingshu.unpack(ref srcBuf,cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			
			return ret;
		}
		
				/// <summary>
				/// Fills stCSNotifyFollowArmyLeaderStartGatherPig.
				/// </summary>
				private static TdrError.ErrorType unpack_stCSNotifyFollowArmyLeaderStartGatherPig(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (obj.stCSNotifyFollowArmyLeaderStartGatherPig == null)
			{
				obj.stCSNotifyFollowArmyLeaderStartGatherPig = new CSNotifyFollowArmyLeaderStartGatherPig();
			}
			
			// The same buffer and version cut are passed on.
			ret = obj.stCSNotifyFollowArmyLeaderStartGatherPig.unpack(ref srcBuf,cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			
			return ret;
		}
		
				/// <summary>
				/// Fills stCSNotifyFollowArmyLeaderOperSilverCar.
				/// </summary>
				private static TdrError.ErrorType unpack_stCSNotifyFollowArmyLeaderOperSilverCar(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (obj.stCSNotifyFollowArmyLeaderOperSilverCar == null)
			{
				obj.stCSNotifyFollowArmyLeaderOperSilverCar = new CSNotifyFollowArmyLeaderOperSilverCar();
			}
			
			// The result comes only from the nested unpack.
			ret = obj.stCSNotifyFollowArmyLeaderOperSilverCar.unpack(ref srcBuf,cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			
			return ret;
		}
		
				/// <summary>
				/// Summon request member for follow-army team members.
				/// </summary>
				private static TdrError.ErrorType unpack_stCSSummonFollowArmyTeamMemberReq(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (obj.stCSSummonFollowArmyTeamMemberReq == null)
			{
				obj.stCSSummonFollowArmyTeamMemberReq = new CSSummonFollowArmyTeamMemberReq();
			}
			
			// The error code is passed back unchanged.
			ret = obj.stCSSummonFollowArmyTeamMemberReq.unpack(ref srcBuf,cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			
			return ret;
		}
		
				/// <summary>
				/// Request for team member info. The matching notify member follows.
				/// </summary>
				private static TdrError.ErrorType unpack_stCSReqFollowArmyTeamMemberInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (obj.stCSReqFollowArmyTeamMemberInfo == null)
			{
				obj.stCSReqFollowArmyTeamMemberInfo = new CSReqFollowArmyTeamMemberInfo();
			}
			
			// Reuses any instance already present on obj.
			ret = obj.stCSReqFollowArmyTeamMemberInfo.unpack(ref srcBuf,cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			
			return ret;
		}
		
				/// <summary>
				/// Notify member with team member info, stored apart from the request.
				/// </summary>
				private static TdrError.ErrorType unpack_stCSNotifyFollowArmyTeamMemberInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (obj.stCSNotifyFollowArmyTeamMemberInfo == null)
			{
				obj.stCSNotifyFollowArmyTeamMemberInfo = new CSNotifyFollowArmyTeamMemberInfo();
			}
			
			// The nested unpack advances the shared buffer.
			ret = obj.stCSNotifyFollowArmyTeamMemberInfo.unpack(ref srcBuf,cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			
			return ret;
		}
		
				/// <summary>
				/// Last of the follow-army members. It fills stCSNotifyFollowArmyLeaderChangeJimao.
				/// </summary>
				private static TdrError.ErrorType unpack_stCSNotifyFollowArmyLeaderChangeJimao(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (obj.stCSNotifyFollowArmyLeaderChangeJimao == null)
			{
				obj.stCSNotifyFollowArmyLeaderChangeJimao = new CSNotifyFollowArmyLeaderChangeJimao();
			}
			
			// The version cut is passed through as received.
			ret = obj.stCSNotifyFollowArmyLeaderChangeJimao.unpack(ref srcBuf,cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			
			return ret;
		}
		
				/// <summary>
				/// First of the friend and blacklist members. Requests and notifications each get
				/// their own field.
				/// </summary>
				private static TdrError.ErrorType unpack_stCSAddFriendReq(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (obj.stCSAddFriendReq == null)
			{
				obj.stCSAddFriendReq = new CSAddFriendReq();
			}
			
			// Returns whatever CSAddFriendReq.unpack reports.
			ret = obj.stCSAddFriendReq.unpack(ref srcBuf,cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			
			return ret;
		}
		
				/// <summary>
				/// Add-friend notification, separate from the add request.
				/// </summary>
				private static TdrError.ErrorType unpack_stCSNotifyAddFriend(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (obj.stCSNotifyAddFriend == null)
			{
				obj.stCSNotifyAddFriend = new CSNotifyAddFriend();
			}
			
			// An error ends the method with that code.
			ret = obj.stCSNotifyAddFriend.unpack(ref srcBuf,cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			
			return ret;
		}
		
				/// <summary>
				/// Delete-friend request member.
				/// </summary>
				private static TdrError.ErrorType unpack_stCSDelFriendReq(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (obj.stCSDelFriendReq == null)
			{
				obj.stCSDelFriendReq = new CSDelFriendReq();
			}
			
			// Delegates reading to the member type.
			ret = obj.stCSDelFriendReq.unpack(ref srcBuf,cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			
			return ret;
		}
		
				/// <summary>
				/// Delete-friend notification, kept apart from the delete request.
				/// </summary>
				private static TdrError.ErrorType unpack_stCSNotifyDelFriend(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (obj.stCSNotifyDelFriend == null)
			{
				obj.stCSNotifyDelFriend = new CSNotifyDelFriend();
			}
			
			// The buffer and cutVer go through unchanged.
			ret = obj.stCSNotifyDelFriend.unpack(ref srcBuf,cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			
			return ret;
		}
		
				/// <summary>
				/// Fills stCSAnswerAddFriend.
				/// </summary>
				private static TdrError.ErrorType unpack_stCSAnswerAddFriend(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (obj.stCSAnswerAddFriend == null)
			{
				obj.stCSAnswerAddFriend = new CSAnswerAddFriend();
			}
			
			// The nested result is returned directly.
			ret = obj.stCSAnswerAddFriend.unpack(ref srcBuf,cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			
			return ret;
		}
		
				/// <summary>
				/// Blacklist add request member.
				/// </summary>
				private static TdrError.ErrorType unpack_stCSAddBlackListPlayerReq(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (obj.stCSAddBlackListPlayerReq == null)
			{
				obj.stCSAddBlackListPlayerReq = new CSAddBlackListPlayerReq();
			}
			
			// Any failure code is passed back.
			ret = obj.stCSAddBlackListPlayerReq.unpack(ref srcBuf,cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			
			return ret;
		}
		
				/// <summary>
				/// Blacklist add notification, separate from the request.
				/// </summary>
				private static TdrError.ErrorType unpack_stCSNotifyAddBlackListPlayer(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (obj.stCSNotifyAddBlackListPlayer == null)
			{
				obj.stCSNotifyAddBlackListPlayer = new CSNotifyAddBlackListPlayer();
			}
			
			// Reuses an existing instance when present.
			ret = obj.stCSNotifyAddBlackListPlayer.unpack(ref srcBuf,cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			
			return ret;
		}
		
				/// <summary>
				/// Blacklist delete request member.
				/// </summary>
				private static TdrError.ErrorType unpack_stCSDelBlackListPlayerReq(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (obj.stCSDelBlackListPlayerReq == null)
			{
				obj.stCSDelBlackListPlayerReq = new CSDelBlackListPlayerReq();
			}
			
			// The nested unpack consumes this member's bytes.
			ret = obj.stCSDelBlackListPlayerReq.unpack(ref srcBuf,cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			
			return ret;
		}
		
				/// <summary>
				/// Blacklist delete notification, in its own field.
				/// </summary>
				private static TdrError.ErrorType unpack_stCSNotifyDelBlackListPlayer(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (obj.stCSNotifyDelBlackListPlayer == null)
			{
				obj.stCSNotifyDelBlackListPlayer = new CSNotifyDelBlackListPlayer();
			}
			
			// Returns the nested code unchanged.
			ret = obj.stCSNotifyDelBlackListPlayer.unpack(ref srcBuf,cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			
			return ret;
		}
		
				/// <summary>
				/// Fills stCSNotifyInviteFriendInfo.
				/// </summary>
				private static TdrError.ErrorType unpack_stCSNotifyInviteFriendInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (obj.stCSNotifyInviteFriendInfo == null)
			{
				obj.stCSNotifyInviteFriendInfo = new CSNotifyInviteFriendInfo();
			}
			
			// The version cut is forwarded.
			ret = obj.stCSNotifyInviteFriendInfo.unpack(ref srcBuf,cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			
			return ret;
		}
		
				/// <summary>
				/// Refresh request for friend info. The friend list notification below is a
				/// separate member.
				/// </summary>
				private static TdrError.ErrorType unpack_stCSRefreshFriendInfoReq(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (obj.stCSRefreshFriendInfoReq == null)
			{
				obj.stCSRefreshFriendInfoReq = new CSRefreshFriendInfoReq();
			}
			
			// An error from this call is returned at once.
			ret = obj.stCSRefreshFriendInfoReq.unpack(ref srcBuf,cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			
			return ret;
		}
		
				/// <summary>
				/// Fills stCSNotifyFriendListInfo using the same path as the methods above.
				/// </summary>
				private static TdrError.ErrorType unpack_stCSNotifyFriendListInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (obj.stCSNotifyFriendListInfo == null)
			{
				obj.stCSNotifyFriendListInfo = new CSNotifyFriendListInfo();
			}
			
			// Delegates to CSNotifyFriendListInfo.unpack with the caller's buffer and cutVer.
			ret = obj.stCSNotifyFriendListInfo.unpack(ref srcBuf,cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			
			// Success here means the nested unpack returned TDR_NO_ERROR and the buffer now sits
			// after this member's data.
			return ret;
		}
    }
}
