/*
 * Decodes single message payloads from a TdrReadBuf into the matching fields of a CSMsgBody, with
 * one private static helper per field. Each helper takes three steps. It makes sure the target
 * field holds an instance, creating one only when the field is null. It then passes the read
 * buffer and cutVer to that instance's own unpack, and returns the TdrError code it gets back. The
 * buffer is passed by ref through every helper, so the nested unpack works on the caller's own
 * variable. Each helper writes to exactly one field, and none of them reads cutVer itself; it only
 * passes it through.
 */
using System.Xml.Schema;
using System.Xml.Serialization;

namespace net
{
    public partial class CSMsgBody
    {
        /// <summary>
        /// Fills stCSReqCancelConsignmentItem. obj is dereferenced at once, so a null body throws
        /// before any byte is read from srcBuf.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqCancelConsignmentItem(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			// Starts as success, but the nested unpack result overwrites it on every path, so this
			// first value never reaches the caller.
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			// Creates the target only when it is null. On a first decode into a fresh body the
			// field is null and a new CSReqCancelConsignmentItem is made; on a second decode into
			// the same obj the existing instance is kept and decoded into again.
			if (obj.stCSReqCancelConsignmentItem == null) { obj.stCSReqCancelConsignmentItem = new CSReqCancelConsignmentItem(); }
			// srcBuf is passed on by ref, so the caller sees whatever state the nested unpack
			// leaves in the buffer. cutVer is forwarded untouched.
			ret = obj.stCSReqCancelConsignmentItem.unpack(ref srcBuf, cutVer);
			// A failure code goes back to the caller unchanged, and the field is not reset. The
			// instance created above stays in place even when its decode fails.
			if( ret != TdrError.ErrorType.TDR_NO_ERROR ) { return ret; }
			// On success the no-error value comes back, so a caller can test the result against
			// TDR_NO_ERROR alone.
			return ret;
		}

		/// <summary>
		/// Response side of the cancel request. It writes only to stCSResCancelConsignmentItem, so
		/// decoding it leaves the request field as it was.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSResCancelConsignmentItem(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResCancelConsignmentItem == null) { obj.stCSResCancelConsignmentItem = new CSResCancelConsignmentItem(); }
			ret = obj.stCSResCancelConsignmentItem.unpack(ref srcBuf, cutVer);
			if( ret != TdrError.ErrorType.TDR_NO_ERROR ) { return ret; }
			return ret;
		}

		/// <summary>
		/// Fills stCSReqBuyBackItemInfo with the same steps: create if null, delegate to its
		/// unpack, return its code.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqBuyBackItemInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqBuyBackItemInfo == null) { obj.stCSReqBuyBackItemInfo = new CSReqBuyBackItemInfo(); }
			ret = obj.stCSReqBuyBackItemInfo.unpack(ref srcBuf, cutVer);
			if( ret != TdrError.ErrorType.TDR_NO_ERROR ) { return ret; }
			return ret;
		}

		/// <summary>
		/// Fills stCSNotifyBuyBackItemInfo. This notification field is decoded the same way as the
		/// request and response fields.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSNotifyBuyBackItemInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyBuyBackItemInfo == null) { obj.stCSNotifyBuyBackItemInfo = new CSNotifyBuyBackItemInfo(); }
			ret = obj.stCSNotifyBuyBackItemInfo.unpack(ref srcBuf, cutVer);
			if( ret != TdrError.ErrorType.TDR_NO_ERROR ) { return ret; }
			return ret;
		}

		/// <summary>
		/// Fills stCSReqSellItemToBindSilver. Any error from its unpack, including one raised
		/// partway through the payload, is returned as it stands.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqSellItemToBindSilver(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqSellItemToBindSilver == null) { obj.stCSReqSellItemToBindSilver = new CSReqSellItemToBindSilver(); }
			ret = obj.stCSReqSellItemToBindSilver.unpack(ref srcBuf, cutVer);
			if( ret != TdrError.ErrorType.TDR_NO_ERROR ) { return ret; }
			return ret;
		}

		/// <summary>
		/// Fills stCSReqBuyBackItem, reusing an instance left from an earlier decode into the same
		/// body.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqBuyBackItem(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqBuyBackItem == null) { obj.stCSReqBuyBackItem = new CSReqBuyBackItem(); }
			ret = obj.stCSReqBuyBackItem.unpack(ref srcBuf, cutVer);
			if( ret != TdrError.ErrorType.TDR_NO_ERROR ) { return ret; }
			return ret;
		}

		/// <summary>
		/// Response counterpart of the sell request above. It writes to its own field,
		/// stCSResSellItemToBindSilver.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSResSellItemToBindSilver(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResSellItemToBindSilver == null) { obj.stCSResSellItemToBindSilver = new CSResSellItemToBindSilver(); }
			ret = obj.stCSResSellItemToBindSilver.unpack(ref srcBuf, cutVer);
			if( ret != TdrError.ErrorType.TDR_NO_ERROR ) { return ret; }
			return ret;
		}

		/// <summary>
		/// Fills stCSResBuyBackItem. Its request counterpart, stCSReqBuyBackItem, has its own
		/// helper above, so the two never share an instance.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSResBuyBackItem(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResBuyBackItem == null) { obj.stCSResBuyBackItem = new CSResBuyBackItem(); }
			ret = obj.stCSResBuyBackItem.unpack(ref srcBuf, cutVer);
			if( ret != TdrError.ErrorType.TDR_NO_ERROR ) { return ret; }
			return ret;
		}

		/// <summary>
		/// Fills stCSReqInstantBuyItem. The matching response helper, for stCSRspInstantBuyItem,
		/// comes further down.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqInstantBuyItem(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqInstantBuyItem == null) { obj.stCSReqInstantBuyItem = new CSReqInstantBuyItem(); }
			ret = obj.stCSReqInstantBuyItem.unpack(ref srcBuf, cutVer);
			if( ret != TdrError.ErrorType.TDR_NO_ERROR ) { return ret; }
			return ret;
		}

		/// <summary>
		/// Fills stCSReqGetMallItemPrice. The body must be non-null, and the field is created on
		/// demand.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqGetMallItemPrice(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqGetMallItemPrice == null) { obj.stCSReqGetMallItemPrice = new CSReqGetMallItemPrice(); }
			ret = obj.stCSReqGetMallItemPrice.unpack(ref srcBuf, cutVer);
			if( ret != TdrError.ErrorType.TDR_NO_ERROR ) { return ret; }
			return ret;
		}

		/// <summary>
		/// Fills stCSRspGetMallItemPrice. This field uses the Rsp spelling rather than Res, and the
		/// helper name has to match the field name exactly.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSRspGetMallItemPrice(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSRspGetMallItemPrice == null) { obj.stCSRspGetMallItemPrice = new CSRspGetMallItemPrice(); }
			ret = obj.stCSRspGetMallItemPrice.unpack(ref srcBuf, cutVer);
			if( ret != TdrError.ErrorType.TDR_NO_ERROR ) { return ret; }
			return ret;
		}

		/// <summary>
		/// Fills stCSReqOpenExchangeTag. The buffer position after this call is whatever
		/// CSReqOpenExchangeTag.unpack leaves it at.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqOpenExchangeTag(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqOpenExchangeTag == null) { obj.stCSReqOpenExchangeTag = new CSReqOpenExchangeTag(); }
			ret = obj.stCSReqOpenExchangeTag.unpack(ref srcBuf, cutVer);
			if( ret != TdrError.ErrorType.TDR_NO_ERROR ) { return ret; }
			return ret;
		}

		/// <summary>
		/// Fills stCSResOpenExchangeTag. The field is written before unpack runs, so after a failed
		/// decode the field is non-null but may be partly filled.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSResOpenExchangeTag(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResOpenExchangeTag == null) { obj.stCSResOpenExchangeTag = new CSResOpenExchangeTag(); }
			ret = obj.stCSResOpenExchangeTag.unpack(ref srcBuf, cutVer);
			if( ret != TdrError.ErrorType.TDR_NO_ERROR ) { return ret; }
			return ret;
		}

		/// <summary>
		/// Fills stCSReqExchangeItem with the create-if-null, delegate and return steps.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqExchangeItem(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqExchangeItem == null) { obj.stCSReqExchangeItem = new CSReqExchangeItem(); }
			ret = obj.stCSReqExchangeItem.unpack(ref srcBuf, cutVer);
			if( ret != TdrError.ErrorType.TDR_NO_ERROR ) { return ret; }
			return ret;
		}

		/// <summary>
		/// Fills stCSResExchangeItem. A repeated decode into the same body writes into the instance
		/// already there instead of swapping in a new one.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSResExchangeItem(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResExchangeItem == null) { obj.stCSResExchangeItem = new CSResExchangeItem(); }
			ret = obj.stCSResExchangeItem.unpack(ref srcBuf, cutVer);
			if( ret != TdrError.ErrorType.TDR_NO_ERROR ) { return ret; }
			return ret;
		}

		/// <summary>
		/// Fills stCSReqCheckIfCanExchange. cutVer passes through unchanged to the nested unpack.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqCheckIfCanExchange(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqCheckIfCanExchange == null) { obj.stCSReqCheckIfCanExchange = new CSReqCheckIfCanExchange(); }
			ret = obj.stCSReqCheckIfCanExchange.unpack(ref srcBuf, cutVer);
			if( ret != TdrError.ErrorType.TDR_NO_ERROR ) { return ret; }
			return ret;
		}

		/// <summary>
		/// Fills stCSResCheckIfCanExchange, the response to the check request above, in its own
		/// field.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSResCheckIfCanExchange(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResCheckIfCanExchange == null) { obj.stCSResCheckIfCanExchange = new CSResCheckIfCanExchange(); }
			ret = obj.stCSResCheckIfCanExchange.unpack(ref srcBuf, cutVer);
			if( ret != TdrError.ErrorType.TDR_NO_ERROR ) { return ret; }
			return ret;
		}

		/// <summary>
		/// Fills stCSReqSearchConsignmentName. Its error code comes only from the nested unpack,
		/// because this helper adds no checks of its own.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqSearchConsignmentName(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqSearchConsignmentName == null) { obj.stCSReqSearchConsignmentName = new CSReqSearchConsignmentName(); }
			ret = obj.stCSReqSearchConsignmentName.unpack(ref srcBuf, cutVer);
			if( ret != TdrError.ErrorType.TDR_NO_ERROR ) { return ret; }
			return ret;
		}

		/// <summary>
		/// Fills stCSResSearchConsignmentName. If obj is null, a NullReferenceException is thrown
		/// instead of a TdrError code.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSResSearchConsignmentName(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResSearchConsignmentName == null) { obj.stCSResSearchConsignmentName = new CSResSearchConsignmentName(); }
			ret = obj.stCSResSearchConsignmentName.unpack(ref srcBuf, cutVer);
			if( ret != TdrError.ErrorType.TDR_NO_ERROR ) { return ret; }
			return ret;
		}

		/// <summary>
		/// Fills stCSReqGetAllConsignment, creating the instance on the first decode into this
		/// body.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqGetAllConsignment(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqGetAllConsignment == null) { obj.stCSReqGetAllConsignment = new CSReqGetAllConsignment(); }
			ret = obj.stCSReqGetAllConsignment.unpack(ref srcBuf, cutVer);
			if( ret != TdrError.ErrorType.TDR_NO_ERROR ) { return ret; }
			return ret;
		}

		/// <summary>
		/// Fills stCSResGetAllConsignment. Only this field changes; every other field of obj is
		/// left as it was.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSResGetAllConsignment(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResGetAllConsignment == null) { obj.stCSResGetAllConsignment = new CSResGetAllConsignment(); }
			ret = obj.stCSResGetAllConsignment.unpack(ref srcBuf, cutVer);
			if( ret != TdrError.ErrorType.TDR_NO_ERROR ) { return ret; }
			return ret;
		}

		/// <summary>
		/// Fills stCSReqGetMoneyConsignmentAddInfo. This name and its response below differ only in
		/// the Req and Rsp prefix.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqGetMoneyConsignmentAddInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqGetMoneyConsignmentAddInfo == null) { obj.stCSReqGetMoneyConsignmentAddInfo = new CSReqGetMoneyConsignmentAddInfo(); }
			ret = obj.stCSReqGetMoneyConsignmentAddInfo.unpack(ref srcBuf, cutVer);
			if( ret != TdrError.ErrorType.TDR_NO_ERROR ) { return ret; }
			return ret;
		}

		/// <summary>
		/// Fills stCSRspGetMoneyConsignmentAddInfo. It uses the Rsp spelling, like the other money
		/// consignment responses in this group.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSRspGetMoneyConsignmentAddInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSRspGetMoneyConsignmentAddInfo == null) { obj.stCSRspGetMoneyConsignmentAddInfo = new CSRspGetMoneyConsignmentAddInfo(); }
			ret = obj.stCSRspGetMoneyConsignmentAddInfo.unpack(ref srcBuf, cutVer);
			if( ret != TdrError.ErrorType.TDR_NO_ERROR ) { return ret; }
			return ret;
		}

		/// <summary>
		/// Fills stCSReqAddConsignmentMoney. The nested unpack reads from the same buffer variable
		/// the caller passed in.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqAddConsignmentMoney(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqAddConsignmentMoney == null) { obj.stCSReqAddConsignmentMoney = new CSReqAddConsignmentMoney(); }
			ret = obj.stCSReqAddConsignmentMoney.unpack(ref srcBuf, cutVer);
			if( ret != TdrError.ErrorType.TDR_NO_ERROR ) { return ret; }
			return ret;
		}

		/// <summary>
		/// Fills stCSRspAddConsignmentMoney and returns its unpack result without changing it.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSRspAddConsignmentMoney(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSRspAddConsignmentMoney == null) { obj.stCSRspAddConsignmentMoney = new CSRspAddConsignmentMoney(); }
			ret = obj.stCSRspAddConsignmentMoney.unpack(ref srcBuf, cutVer);
			if( ret != TdrError.ErrorType.TDR_NO_ERROR ) { return ret; }
			return ret;
		}

		/// <summary>
		/// Fills stCSReqFilterMoneyConsignment, keeping an existing instance and creating one only
		/// when the field is null.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqFilterMoneyConsignment(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqFilterMoneyConsignment == null) { obj.stCSReqFilterMoneyConsignment = new CSReqFilterMoneyConsignment(); }
			ret = obj.stCSReqFilterMoneyConsignment.unpack(ref srcBuf, cutVer);
			if( ret != TdrError.ErrorType.TDR_NO_ERROR ) { return ret; }
			return ret;
		}

		/// <summary>
		/// Fills stCSRspFilterMoneyConsignment, the filter response, in a field separate from the
		/// request.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSRspFilterMoneyConsignment(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSRspFilterMoneyConsignment == null) { obj.stCSRspFilterMoneyConsignment = new CSRspFilterMoneyConsignment(); }
			ret = obj.stCSRspFilterMoneyConsignment.unpack(ref srcBuf, cutVer);
			if( ret != TdrError.ErrorType.TDR_NO_ERROR ) { return ret; }
			return ret;
		}

		/// <summary>
		/// Fills stCSReqBuyMoneyConsignment. A failure leaves the newly created instance attached
		/// to obj.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqBuyMoneyConsignment(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqBuyMoneyConsignment == null) { obj.stCSReqBuyMoneyConsignment = new CSReqBuyMoneyConsignment(); }
			ret = obj.stCSReqBuyMoneyConsignment.unpack(ref srcBuf, cutVer);
			if( ret != TdrError.ErrorType.TDR_NO_ERROR ) { return ret; }
			return ret;
		}

		/// <summary>
		/// Fills stCSRspBuyMoneyConsignment with the shared three steps.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSRspBuyMoneyConsignment(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSRspBuyMoneyConsignment == null) { obj.stCSRspBuyMoneyConsignment = new CSRspBuyMoneyConsignment(); }
			ret = obj.stCSRspBuyMoneyConsignment.unpack(ref srcBuf, cutVer);
			if( ret != TdrError.ErrorType.TDR_NO_ERROR ) { return ret; }
			return ret;
		}

		/// <summary>
		/// Fills stCSReqRoleConsignmentMoney. cutVer is forwarded as it came in.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqRoleConsignmentMoney(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqRoleConsignmentMoney == null) { obj.stCSReqRoleConsignmentMoney = new CSReqRoleConsignmentMoney(); }
			ret = obj.stCSReqRoleConsignmentMoney.unpack(ref srcBuf, cutVer);
			if( ret != TdrError.ErrorType.TDR_NO_ERROR ) { return ret; }
			return ret;
		}

		/// <summary>
		/// Fills stCSRspRoleConsignmentMoney. Decoding it has no effect on the request field filled
		/// just above.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSRspRoleConsignmentMoney(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSRspRoleConsignmentMoney == null) { obj.stCSRspRoleConsignmentMoney = new CSRspRoleConsignmentMoney(); }
			ret = obj.stCSRspRoleConsignmentMoney.unpack(ref srcBuf, cutVer);
			if( ret != TdrError.ErrorType.TDR_NO_ERROR ) { return ret; }
			return ret;
		}

		/// <summary>
		/// Fills stCSReqCancelConsignmentMoney. This field is separate from
		/// stCSReqCancelConsignmentItem at the top of the file, which has its own helper.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqCancelConsignmentMoney(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqCancelConsignmentMoney == null) { obj.stCSReqCancelConsignmentMoney = new CSReqCancelConsignmentMoney(); }
			ret = obj.stCSReqCancelConsignmentMoney.unpack(ref srcBuf, cutVer);
			if( ret != TdrError.ErrorType.TDR_NO_ERROR ) { return ret; }
			return ret;
		}

		/// <summary>
		/// Fills stCSRspCancelConsignmentMoney and reports the nested unpack result as it stands.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSRspCancelConsignmentMoney(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSRspCancelConsignmentMoney == null) { obj.stCSRspCancelConsignmentMoney = new CSRspCancelConsignmentMoney(); }
			ret = obj.stCSRspCancelConsignmentMoney.unpack(ref srcBuf, cutVer);
			if( ret != TdrError.ErrorType.TDR_NO_ERROR ) { return ret; }
			return ret;
		}

		/// <summary>
		/// Response helper for the instant buy request near the top. It fills
		/// stCSRspInstantBuyItem, and the shared steps do not depend on where in the file it sits.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSRspInstantBuyItem(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSRspInstantBuyItem == null) { obj.stCSRspInstantBuyItem = new CSRspInstantBuyItem(); }
			ret = obj.stCSRspInstantBuyItem.unpack(ref srcBuf, cutVer);
			if( ret != TdrError.ErrorType.TDR_NO_ERROR ) { return ret; }
			return ret;
		}

		/// <summary>
		/// Fills stCSReqMallItemTabInfo, creating it only when it is null.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqMallItemTabInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqMallItemTabInfo == null) { obj.stCSReqMallItemTabInfo = new CSReqMallItemTabInfo(); }
			ret = obj.stCSReqMallItemTabInfo.unpack(ref srcBuf, cutVer);
			if( ret != TdrError.ErrorType.TDR_NO_ERROR ) { return ret; }
			return ret;
		}

		/// <summary>
		/// Fills stCSRspMallItemTabInfo. The buffer advances only as far as its unpack reads.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSRspMallItemTabInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSRspMallItemTabInfo == null) { obj.stCSRspMallItemTabInfo = new CSRspMallItemTabInfo(); }
			ret = obj.stCSRspMallItemTabInfo.unpack(ref srcBuf, cutVer);
			if( ret != TdrError.ErrorType.TDR_NO_ERROR ) { return ret; }
			return ret;
		}

		/// <summary>
		/// Fills stCSReqGetVirDressList. The name is used exactly as spelled in the field and type.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqGetVirDressList(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqGetVirDressList == null) { obj.stCSReqGetVirDressList = new CSReqGetVirDressList(); }
			ret = obj.stCSReqGetVirDressList.unpack(ref srcBuf, cutVer);
			if( ret != TdrError.ErrorType.TDR_NO_ERROR ) { return ret; }
			return ret;
		}

		/// <summary>
		/// Fills stCSResGetVirDressList. It returns TDR_NO_ERROR only when the nested unpack
		/// reports success.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSResGetVirDressList(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResGetVirDressList == null) { obj.stCSResGetVirDressList = new CSResGetVirDressList(); }
			ret = obj.stCSResGetVirDressList.unpack(ref srcBuf, cutVer);
			if( ret != TdrError.ErrorType.TDR_NO_ERROR ) { return ret; }
			return ret;
		}

		/// <summary>
		/// Fills stCSReqGetDressItemList. An instance from an earlier decode is kept and decoded
		/// into again.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqGetDressItemList(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqGetDressItemList == null) { obj.stCSReqGetDressItemList = new CSReqGetDressItemList(); }
			ret = obj.stCSReqGetDressItemList.unpack(ref srcBuf, cutVer);
			if( ret != TdrError.ErrorType.TDR_NO_ERROR ) { return ret; }
			return ret;
		}

		/// <summary>
		/// Fills stCSResGetDressItemList with the create-if-null, delegate and return steps.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSResGetDressItemList(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResGetDressItemList == null) { obj.stCSResGetDressItemList = new CSResGetDressItemList(); }
			ret = obj.stCSResGetDressItemList.unpack(ref srcBuf, cutVer);
			if( ret != TdrError.ErrorType.TDR_NO_ERROR ) { return ret; }
			return ret;
		}

		/// <summary>
		/// Fills stCSReqBuyDressItem. A null obj throws at the first field access.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqBuyDressItem(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqBuyDressItem == null) { obj.stCSReqBuyDressItem = new CSReqBuyDressItem(); }
			ret = obj.stCSReqBuyDressItem.unpack(ref srcBuf, cutVer);
			if( ret != TdrError.ErrorType.TDR_NO_ERROR ) { return ret; }
			return ret;
		}

		/// <summary>
		/// Fills stCSResBuyDressItem, the response to the buy request above, in its own field.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSResBuyDressItem(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResBuyDressItem == null) { obj.stCSResBuyDressItem = new CSResBuyDressItem(); }
			ret = obj.stCSResBuyDressItem.unpack(ref srcBuf, cutVer);
			if( ret != TdrError.ErrorType.TDR_NO_ERROR ) { return ret; }
			return ret;
		}

		/// <summary>
		/// Fills stCSNotifyCanLvlupDressItem. As a notification field, it follows the same decode
		/// steps as the others.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSNotifyCanLvlupDressItem(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyCanLvlupDressItem == null) { obj.stCSNotifyCanLvlupDressItem = new CSNotifyCanLvlupDressItem(); }
			ret = obj.stCSNotifyCanLvlupDressItem.unpack(ref srcBuf, cutVer);
			if( ret != TdrError.ErrorType.TDR_NO_ERROR ) { return ret; }
			return ret;
		}

		/// <summary>
		/// Reads the dress item level-up request. The field name spells the word IxdefenUp, while the
		/// notification above spells it Lvlup; each must match its own field exactly.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqIxdefenUpDressItem(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			// The starting value is replaced by the result of the unpack call two lines down
			// before anything is returned.
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			// Creates a CSReqIxdefenUpDressItem only if the field is empty, as in every other
			// helper.
			if (obj.stCSReqIxdefenUpDressItem == null) { obj.stCSReqIxdefenUpDressItem = new CSReqIxdefenUpDressItem(); }
			ret = obj.stCSReqIxdefenUpDressItem.unpack(ref srcBuf, cutVer);
			// A failure returns here with the field already set to the possibly part-filled
			// instance.
			if( ret != TdrError.ErrorType.TDR_NO_ERROR ) { return ret; }
			return ret;
		}

		/// <summary>
		/// Fills stCSResIxdefenUpDressItem, with the same spelling as its request field above.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSResIxdefenUpDressItem(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResIxdefenUpDressItem == null) { obj.stCSResIxdefenUpDressItem = new CSResIxdefenUpDressItem(); }
			ret = obj.stCSResIxdefenUpDressItem.unpack(ref srcBuf, cutVer);
			if( ret != TdrError.ErrorType.TDR_NO_ERROR ) { return ret; }
			return ret;
		}

		/// <summary>
		/// Fills stCSReqDressWardrobeAttr and passes cutVer through unchanged.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqDressWardrobeAttr(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqDressWardrobeAttr == null) { obj.stCSReqDressWardrobeAttr = new CSReqDressWardrobeAttr(); }
			ret = obj.stCSReqDressWardrobeAttr.unpack(ref srcBuf, cutVer);
			if( ret != TdrError.ErrorType.TDR_NO_ERROR ) { return ret; }
			return ret;
		}

		/// <summary>
		/// Fills stCSResDressWardrobeAttr. Only this field of obj is written.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSResDressWardrobeAttr(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResDressWardrobeAttr == null) { obj.stCSResDressWardrobeAttr = new CSResDressWardrobeAttr(); }
			ret = obj.stCSResDressWardrobeAttr.unpack(ref srcBuf, cutVer);
			if( ret != TdrError.ErrorType.TDR_NO_ERROR ) { return ret; }
			return ret;
		}

		/// <summary>
		/// Fills stCSReqUsedDressItemList, reusing any instance already in the field.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqUsedDressItemList(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqUsedDressItemList == null) { obj.stCSReqUsedDressItemList = new CSReqUsedDressItemList(); }
			ret = obj.stCSReqUsedDressItemList.unpack(ref srcBuf, cutVer);
			if( ret != TdrError.ErrorType.TDR_NO_ERROR ) { return ret; }
			return ret;
		}

		/// <summary>
		/// Fills stCSResUsedDressItemList. The nested unpack's return code is the helper's only
		/// output apart from the field itself.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSResUsedDressItemList(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResUsedDressItemList == null) { obj.stCSResUsedDressItemList = new CSResUsedDressItemList(); }
			ret = obj.stCSResUsedDressItemList.unpack(ref srcBuf, cutVer);
			if( ret != TdrError.ErrorType.TDR_NO_ERROR ) { return ret; }
			return ret;
		}

		/// <summary>
		/// Fills stCSReqMilitaryLevelUp with the shared create, delegate and return steps.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqMilitaryLevelUp(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqMilitaryLevelUp == null) { obj.stCSReqMilitaryLevelUp = new CSReqMilitaryLevelUp(); }
			ret = obj.stCSReqMilitaryLevelUp.unpack(ref srcBuf, cutVer);
			if( ret != TdrError.ErrorType.TDR_NO_ERROR ) { return ret; }
			return ret;
		}

		/// <summary>
		/// Fills stCSResMilitaryLevelUp. The field holds a new instance after the first decode into
		/// a fresh body.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSResMilitaryLevelUp(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResMilitaryLevelUp == null) { obj.stCSResMilitaryLevelUp = new CSResMilitaryLevelUp(); }
			ret = obj.stCSResMilitaryLevelUp.unpack(ref srcBuf, cutVer);
			if( ret != TdrError.ErrorType.TDR_NO_ERROR ) { return ret; }
			return ret;
		}

		/// <summary>
		/// Fills stCSReqGetMilitaryAward. The state left in srcBuf is what the caller continues
		/// from.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqGetMilitaryAward(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqGetMilitaryAward == null) { obj.stCSReqGetMilitaryAward = new CSReqGetMilitaryAward(); }
			ret = obj.stCSReqGetMilitaryAward.unpack(ref srcBuf, cutVer);
			if( ret != TdrError.ErrorType.TDR_NO_ERROR ) { return ret; }
			return ret;
		}

		/// <summary>
		/// Fills stCSResGetMilitaryAward, separate from the award status fields that follow.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSResGetMilitaryAward(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResGetMilitaryAward == null) { obj.stCSResGetMilitaryAward = new CSResGetMilitaryAward(); }
			ret = obj.stCSResGetMilitaryAward.unpack(ref srcBuf, cutVer);
			if( ret != TdrError.ErrorType.TDR_NO_ERROR ) { return ret; }
			return ret;
		}

		/// <summary>
		/// Fills stCSReqGetMilitaryAwardStatus, creating the instance only when it is null.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqGetMilitaryAwardStatus(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqGetMilitaryAwardStatus == null) { obj.stCSReqGetMilitaryAwardStatus = new CSReqGetMilitaryAwardStatus(); }
			ret = obj.stCSReqGetMilitaryAwardStatus.unpack(ref srcBuf, cutVer);
			if( ret != TdrError.ErrorType.TDR_NO_ERROR ) { return ret; }
			return ret;
		}

		/// <summary>
		/// Fills stCSResGetMilitaryAwardStatus and returns the nested code as it stands.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSResGetMilitaryAwardStatus(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResGetMilitaryAwardStatus == null) { obj.stCSResGetMilitaryAwardStatus = new CSResGetMilitaryAwardStatus(); }
			ret = obj.stCSResGetMilitaryAwardStatus.unpack(ref srcBuf, cutVer);
			if( ret != TdrError.ErrorType.TDR_NO_ERROR ) { return ret; }
			return ret;
		}

		/// <summary>
		/// Fills stCSReqBurnMilitaryArmMerit with the same steps as every helper above.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqBurnMilitaryArmMerit(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			// As elsewhere, a value already in the field is decoded into again rather than
			// replaced.
			if (obj.stCSReqBurnMilitaryArmMerit == null) { obj.stCSReqBurnMilitaryArmMerit = new CSReqBurnMilitaryArmMerit(); }
			ret = obj.stCSReqBurnMilitaryArmMerit.unpack(ref srcBuf, cutVer);
			// Any error code goes back unchanged, and the field keeps its instance.
			if( ret != TdrError.ErrorType.TDR_NO_ERROR ) { return ret; }
			return ret;
		}
    };
}
