/*
 * Reads one message body from a TdrReadBuf into the matching member of a CSMsgBody. There is one
 * private static helper per body kind, from stCSReqSummonFamilyBeast through
 * stCSNotifyFollowArmyLeaderOperSilverCar. Each helper takes the same path: it makes sure the
 * target member exists, creating it on first use, then hands the buffer and cutVer to that
 * member's own load method and returns its TdrError code. The helpers share no state beyond the
 * CSMsgBody passed in and the buffer the caller supplies. Which helper runs for a given message is
 * up to the caller.
 */
namespace net
{
    public partial class CSMsgBody
	{
		/// <summary>
		/// Fills obj.stCSReqSummonFamilyBeast from srcBuf and returns the member's load code. obj
		/// must be non-null, since reading its field would otherwise throw a
		/// NullReferenceException.
		/// </summary>
		private static TdrError.ErrorType load_stCSReqSummonFamilyBeast(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

			// On the first message of this kind the member is null, so a new instance is made. On
			// later calls the instance already attached to obj is reused and loaded again in
			// place.
			if (obj.stCSReqSummonFamilyBeast == null) {
				obj.stCSReqSummonFamilyBeast = new CSReqSummonFamilyBeast();
			}
			// srcBuf goes on by ref, so whatever the member's load does to the caller's buffer
			// variable carries back to whoever called this helper. cutVer is forwarded unchanged.
			result = obj.stCSReqSummonFamilyBeast.load( ref srcBuf, cutVer);
			// Any code other than TDR_NO_ERROR is handed back as is. The member stays attached to
			// obj even then, holding whatever the failed load left in it.
			if (result != TdrError.ErrorType.TDR_NO_ERROR) {
				return result;
			}

			// Reached only when load reported TDR_NO_ERROR, so this returns that value.
			return result;
		}

		/// <summary>
		/// Same steps for stCSReqGetFamilyBeastAward: create the member if it is missing, load it
		/// from srcBuf with cutVer, and return the load code.
		/// </summary>
		private static TdrError.ErrorType load_stCSReqGetFamilyBeastAward(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSReqGetFamilyBeastAward == null) {
				obj.stCSReqGetFamilyBeastAward = new CSReqGetFamilyBeastAward();
			}
			result = obj.stCSReqGetFamilyBeastAward.load( ref srcBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR) {
				return result;
			}

			return result;
		}

		/// <summary>
		/// Loads stCSReqGetKingTreasureInfo. The helper adds no checks of its own, so any
		/// validation of the bytes happens inside the member's load.
		/// </summary>
		private static TdrError.ErrorType load_stCSReqGetKingTreasureInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSReqGetKingTreasureInfo == null) {
				obj.stCSReqGetKingTreasureInfo = new CSReqGetKingTreasureInfo();
			}
			result = obj.stCSReqGetKingTreasureInfo.load( ref srcBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR) {
				return result;
			}

			return result;
		}

		/// <summary>
		/// Loads stCSResGetKingTreasureInfo into obj. Calling it again with the same obj reuses the
		/// instance created by the first call rather than allocating another.
		/// </summary>
		private static TdrError.ErrorType load_stCSResGetKingTreasureInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSResGetKingTreasureInfo == null) {
				obj.stCSResGetKingTreasureInfo = new CSResGetKingTreasureInfo();
			}
			result = obj.stCSResGetKingTreasureInfo.load( ref srcBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR) {
				return result;
			}

			return result;
		}

		/// <summary>
		/// Loads stCSReqKingTreasurePray. Only this one member of obj is touched; the other body
		/// members keep their current values.
		/// </summary>
		private static TdrError.ErrorType load_stCSReqKingTreasurePray(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSReqKingTreasurePray == null) {
				obj.stCSReqKingTreasurePray = new CSReqKingTreasurePray();
			}
			result = obj.stCSReqKingTreasurePray.load( ref srcBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR) {
				return result;
			}

			return result;
		}

		/// <summary>
		/// Loads stCSResKingTreasurePray. The returned TdrError code is exactly what the member's
		/// load returned, never altered or wrapped here.
		/// </summary>
		private static TdrError.ErrorType load_stCSResKingTreasurePray(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSResKingTreasurePray == null) {
				obj.stCSResKingTreasurePray = new CSResKingTreasurePray();
			}
			result = obj.stCSResKingTreasurePray.load( ref srcBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR) {
				return result;
			}

			return result;
		}

		/// <summary>
		/// Loads stCSReqGetKingTreasureAccAwardInfo. Because the method is static, all state it
		/// reads or writes comes through obj and srcBuf.
		/// </summary>
		private static TdrError.ErrorType load_stCSReqGetKingTreasureAccAwardInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSReqGetKingTreasureAccAwardInfo == null) {
				obj.stCSReqGetKingTreasureAccAwardInfo = new CSReqGetKingTreasureAccAwardInfo();
			}
			result = obj.stCSReqGetKingTreasureAccAwardInfo.load( ref srcBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR) {
				return result;
			}

			return result;
		}

		/// <summary>
		/// Loads stCSResGetKingTreasureAccAwardInfo. A null obj makes the field read throw before
		/// the member's load is ever called.
		/// </summary>
		private static TdrError.ErrorType load_stCSResGetKingTreasureAccAwardInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSResGetKingTreasureAccAwardInfo == null) {
				obj.stCSResGetKingTreasureAccAwardInfo = new CSResGetKingTreasureAccAwardInfo();
			}
			result = obj.stCSResGetKingTreasureAccAwardInfo.load( ref srcBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR) {
				return result;
			}

			return result;
		}

		/// <summary>
		/// Loads stCSReqFetchKingTreasureAccAward. cutVer is not inspected here, only forwarded, so
		/// any use of it is left to the member's load.
		/// </summary>
		private static TdrError.ErrorType load_stCSReqFetchKingTreasureAccAward(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSReqFetchKingTreasureAccAward == null) {
				obj.stCSReqFetchKingTreasureAccAward = new CSReqFetchKingTreasureAccAward();
			}
			result = obj.stCSReqFetchKingTreasureAccAward.load( ref srcBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR) {
				return result;
			}

			return result;
		}

		/// <summary>
		/// Loads stCSResFetchKingTreasureAccAward. A failed load still leaves the newly created
		/// instance assigned to obj, so a non-null field alone does not show a successful read; the
		/// returned code does.
		/// </summary>
		private static TdrError.ErrorType load_stCSResFetchKingTreasureAccAward(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSResFetchKingTreasureAccAward == null) {
				obj.stCSResFetchKingTreasureAccAward = new CSResFetchKingTreasureAccAward();
			}
			result = obj.stCSResFetchKingTreasureAccAward.load( ref srcBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR) {
				return result;
			}

			return result;
		}

		/// <summary>
		/// Loads stCSReqGetNewSvrWarActPlayerScore. The order of steps matters: the field must be
		/// created before load is called on it, or the call would throw on a null field.
		/// </summary>
		private static TdrError.ErrorType load_stCSReqGetNewSvrWarActPlayerScore(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSReqGetNewSvrWarActPlayerScore == null) {
				obj.stCSReqGetNewSvrWarActPlayerScore = new CSReqGetNewSvrWarActPlayerScore();
			}
			result = obj.stCSReqGetNewSvrWarActPlayerScore.load( ref srcBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR) {
				return result;
			}

			return result;
		}

		/// <summary>
		/// Loads stCSResGetNewSvrWarActPlayerScore. Nothing here checks how many bytes srcBuf
		/// holds, so handling of a short buffer is left to the member's load.
		/// </summary>
		private static TdrError.ErrorType load_stCSResGetNewSvrWarActPlayerScore(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSResGetNewSvrWarActPlayerScore == null) {
				obj.stCSResGetNewSvrWarActPlayerScore = new CSResGetNewSvrWarActPlayerScore();
			}
			result = obj.stCSResGetNewSvrWarActPlayerScore.load( ref srcBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR) {
				return result;
			}

			return result;
		}

		/// <summary>
		/// Loads stCSReqFetchNewSvrWarActRankAward. For example, with the field null, a new
		/// instance is assigned and loaded, and TDR_NO_ERROR comes back if its load succeeds.
		/// </summary>
		private static TdrError.ErrorType load_stCSReqFetchNewSvrWarActRankAward(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSReqFetchNewSvrWarActRankAward == null) {
				obj.stCSReqFetchNewSvrWarActRankAward = new CSReqFetchNewSvrWarActRankAward();
			}
			result = obj.stCSReqFetchNewSvrWarActRankAward.load( ref srcBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR) {
				return result;
			}

			return result;
		}

		/// <summary>
		/// Loads stCSResFetchNewSvrWarActRankAward. The if after the load passes any error up at
		/// once, and the final return covers the success path.
		/// </summary>
		private static TdrError.ErrorType load_stCSResFetchNewSvrWarActRankAward(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSResFetchNewSvrWarActRankAward == null) {
				obj.stCSResFetchNewSvrWarActRankAward = new CSResFetchNewSvrWarActRankAward();
			}
			result = obj.stCSResFetchNewSvrWarActRankAward.load( ref srcBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR) {
				return result;
			}

			return result;
		}

		/// <summary>
		/// Loads stCSReqGetNewSvrWarActAwardInfo. result starts as TDR_NO_ERROR but is overwritten
		/// by the load call before it is ever read.
		/// </summary>
		private static TdrError.ErrorType load_stCSReqGetNewSvrWarActAwardInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSReqGetNewSvrWarActAwardInfo == null) {
				obj.stCSReqGetNewSvrWarActAwardInfo = new CSReqGetNewSvrWarActAwardInfo();
			}
			result = obj.stCSReqGetNewSvrWarActAwardInfo.load( ref srcBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR) {
				return result;
			}

			return result;
		}

		/// <summary>
		/// Loads stCSResGetNewSvrWarActAwardInfo into the existing or newly created member and
		/// returns the member's load code.
		/// </summary>
		private static TdrError.ErrorType load_stCSResGetNewSvrWarActAwardInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSResGetNewSvrWarActAwardInfo == null) {
				obj.stCSResGetNewSvrWarActAwardInfo = new CSResGetNewSvrWarActAwardInfo();
			}
			result = obj.stCSResGetNewSvrWarActAwardInfo.load( ref srcBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR) {
				return result;
			}

			return result;
		}

		/// <summary>
		/// Loads stCSNotifyNewSvrWarBattleChaosInfo. The helper is private, so it can only be
		/// reached from inside CSMsgBody.
		/// </summary>
		private static TdrError.ErrorType load_stCSNotifyNewSvrWarBattleChaosInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSNotifyNewSvrWarBattleChaosInfo == null) {
				obj.stCSNotifyNewSvrWarBattleChaosInfo = new CSNotifyNewSvrWarBattleChaosInfo();
			}
			result = obj.stCSNotifyNewSvrWarBattleChaosInfo.load( ref srcBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR) {
				return result;
			}

			return result;
		}

		/// <summary>
		/// Loads stCSReqFetchNewSvrWarBattleChaosAward. When absent, the object is built with its
		/// parameterless constructor and then filled by its load.
		/// </summary>
		private static TdrError.ErrorType load_stCSReqFetchNewSvrWarBattleChaosAward(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSReqFetchNewSvrWarBattleChaosAward == null) {
				obj.stCSReqFetchNewSvrWarBattleChaosAward = new CSReqFetchNewSvrWarBattleChaosAward();
			}
			result = obj.stCSReqFetchNewSvrWarBattleChaosAward.load( ref srcBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR) {
				return result;
			}

			return result;
		}

		/// <summary>
		/// Loads stCSResFetchNewSvrWarBattleChaosAward. srcBuf is passed on by ref, so the member
		/// works on the caller's own buffer variable.
		/// </summary>
		private static TdrError.ErrorType load_stCSResFetchNewSvrWarBattleChaosAward(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSResFetchNewSvrWarBattleChaosAward == null) {
				obj.stCSResFetchNewSvrWarBattleChaosAward = new CSResFetchNewSvrWarBattleChaosAward();
			}
			result = obj.stCSResFetchNewSvrWarBattleChaosAward.load( ref srcBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR) {
				return result;
			}

			return result;
		}

		/// <summary>
		/// Loads stCSNotifyMidasOperation with the same create, load and return-code sequence as
		/// the helpers above it.
		/// </summary>
		private static TdrError.ErrorType load_stCSNotifyMidasOperation(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSNotifyMidasOperation == null) {
				obj.stCSNotifyMidasOperation = new CSNotifyMidasOperation();
			}
			result = obj.stCSNotifyMidasOperation.load( ref srcBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR) {
				return result;
			}

			return result;
		}

		/// <summary>
		/// Loads stCSNotifyMidasTssInfo. If two messages of this kind are read into the same obj,
		/// the second load writes into the instance made for the first.
		/// </summary>
		private static TdrError.ErrorType load_stCSNotifyMidasTssInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSNotifyMidasTssInfo == null) {
				obj.stCSNotifyMidasTssInfo = new CSNotifyMidasTssInfo();
			}
			result = obj.stCSNotifyMidasTssInfo.load( ref srcBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR) {
				return result;
			}

			return result;
		}

		/// <summary>
		/// Loads stCSReqSetMixedPay. Failure codes pass through unchanged, so the caller sees the
		/// same TdrError value the member produced.
		/// </summary>
		private static TdrError.ErrorType load_stCSReqSetMixedPay(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSReqSetMixedPay == null) {
				obj.stCSReqSetMixedPay = new CSReqSetMixedPay();
			}
			result = obj.stCSReqSetMixedPay.load( ref srcBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR) {
				return result;
			}

			return result;
		}

		/// <summary>
		/// Loads stCSNotifyMoneyChanged. The member is allocated only when it is absent, so each
		/// CSMsgBody allocates at most once for this kind of body.
		/// </summary>
		private static TdrError.ErrorType load_stCSNotifyMoneyChanged(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSNotifyMoneyChanged == null) {
				obj.stCSNotifyMoneyChanged = new CSNotifyMoneyChanged();
			}
			result = obj.stCSNotifyMoneyChanged.load( ref srcBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR) {
				return result;
			}

			return result;
		}

		/// <summary>
		/// Loads stCSReqFirstSaveGiftInfo. No exception handling is done here, so anything the
		/// member's load throws reaches the caller.
		/// </summary>
		private static TdrError.ErrorType load_stCSReqFirstSaveGiftInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSReqFirstSaveGiftInfo == null) {
				obj.stCSReqFirstSaveGiftInfo = new CSReqFirstSaveGiftInfo();
			}
			result = obj.stCSReqFirstSaveGiftInfo.load( ref srcBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR) {
				return result;
			}

			return result;
		}

		/// <summary>
		/// Loads stCSRspFirstSaveGiftInfo. This helper uses srcBuf only by passing it to the
		/// member's load; it never reads the buffer itself.
		/// </summary>
		private static TdrError.ErrorType load_stCSRspFirstSaveGiftInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSRspFirstSaveGiftInfo == null) {
				obj.stCSRspFirstSaveGiftInfo = new CSRspFirstSaveGiftInfo();
			}
			result = obj.stCSRspFirstSaveGiftInfo.load( ref srcBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR) {
				return result;
			}

			return result;
		}

		/// <summary>
		/// Loads stCSReqGetFirstSaveGift. obj serves as both input and output: the member field is
		/// set on it and then filled.
		/// </summary>
		private static TdrError.ErrorType load_stCSReqGetFirstSaveGift(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSReqGetFirstSaveGift == null) {
				obj.stCSReqGetFirstSaveGift = new CSReqGetFirstSaveGift();
			}
			result = obj.stCSReqGetFirstSaveGift.load( ref srcBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR) {
				return result;
			}

			return result;
		}

		/// <summary>
		/// Loads stCSNotifyTokenExpire by ensuring the member exists and then delegating the byte
		/// reading to it.
		/// </summary>
		private static TdrError.ErrorType load_stCSNotifyTokenExpire(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSNotifyTokenExpire == null) {
				obj.stCSNotifyTokenExpire = new CSNotifyTokenExpire();
			}
			result = obj.stCSNotifyTokenExpire.load( ref srcBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR) {
				return result;
			}

			return result;
		}

		/// <summary>
		/// Loads stCSNotifyRefreshToken. The return value is TDR_NO_ERROR exactly when the member's
		/// load returned TDR_NO_ERROR.
		/// </summary>
		private static TdrError.ErrorType load_stCSNotifyRefreshToken(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSNotifyRefreshToken == null) {
				obj.stCSNotifyRefreshToken = new CSNotifyRefreshToken();
			}
			result = obj.stCSNotifyRefreshToken.load( ref srcBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR) {
				return result;
			}

			return result;
		}

		/// <summary>
		/// Loads stCSNotifyMoneyNotEnough. Other members of obj are neither cleared nor created by
		/// this call.
		/// </summary>
		private static TdrError.ErrorType load_stCSNotifyMoneyNotEnough(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSNotifyMoneyNotEnough == null) {
				obj.stCSNotifyMoneyNotEnough = new CSNotifyMoneyNotEnough();
			}
			result = obj.stCSNotifyMoneyNotEnough.load( ref srcBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR) {
				return result;
			}

			return result;
		}

		/// <summary>
		/// Loads stCSReqTpayBuyGoodsInfo. cutVer reaches the member unchanged, the same value the
		/// caller passed in.
		/// </summary>
		private static TdrError.ErrorType load_stCSReqTpayBuyGoodsInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSReqTpayBuyGoodsInfo == null) {
				obj.stCSReqTpayBuyGoodsInfo = new CSReqTpayBuyGoodsInfo();
			}
			result = obj.stCSReqTpayBuyGoodsInfo.load( ref srcBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR) {
				return result;
			}

			return result;
		}

		/// <summary>
		/// Loads stCSRspTpayBuyGoodsInfo. On success the member holds what was read; on failure the
		/// code tells the caller not to rely on it.
		/// </summary>
		private static TdrError.ErrorType load_stCSRspTpayBuyGoodsInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSRspTpayBuyGoodsInfo == null) {
				obj.stCSRspTpayBuyGoodsInfo = new CSRspTpayBuyGoodsInfo();
			}
			result = obj.stCSRspTpayBuyGoodsInfo.load( ref srcBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR) {
				return result;
			}

			return result;
		}

		/// <summary>
		/// Loads stCSNotifyTpayBuyGoodsInfo. For example, a second call on the same obj finds the
		/// field non-null, skips construction and loads into that object.
		/// </summary>
		private static TdrError.ErrorType load_stCSNotifyTpayBuyGoodsInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSNotifyTpayBuyGoodsInfo == null) {
				obj.stCSNotifyTpayBuyGoodsInfo = new CSNotifyTpayBuyGoodsInfo();
			}
			result = obj.stCSNotifyTpayBuyGoodsInfo.load( ref srcBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR) {
				return result;
			}

			return result;
		}

		/// <summary>
		/// Loads stCSReqBuyTpayGoods. The null test guards only the member, not obj or srcBuf.
		/// </summary>
		private static TdrError.ErrorType load_stCSReqBuyTpayGoods(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSReqBuyTpayGoods == null) {
				obj.stCSReqBuyTpayGoods = new CSReqBuyTpayGoods();
			}
			result = obj.stCSReqBuyTpayGoods.load( ref srcBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR) {
				return result;
			}

			return result;
		}

		/// <summary>
		/// Loads stCSRspBuyTpayGoods and returns the member's load code unchanged to the caller.
		/// </summary>
		private static TdrError.ErrorType load_stCSRspBuyTpayGoods(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSRspBuyTpayGoods == null) {
				obj.stCSRspBuyTpayGoods = new CSRspBuyTpayGoods();
			}
			result = obj.stCSRspBuyTpayGoods.load( ref srcBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR) {
				return result;
			}

			return result;
		}

		/// <summary>
		/// Loads stCSRspMidasOperation. It follows the same steps as the stCSNotifyMidasOperation
		/// helper above, but on a different field.
		/// </summary>
		private static TdrError.ErrorType load_stCSRspMidasOperation(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSRspMidasOperation == null) {
				obj.stCSRspMidasOperation = new CSRspMidasOperation();
			}
			result = obj.stCSRspMidasOperation.load( ref srcBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR) {
				return result;
			}

			return result;
		}

		/// <summary>
		/// Loads stCSNotifyPayGold. Any error stops this helper at once, with nothing else done
		/// after the failing load.
		/// </summary>
		private static TdrError.ErrorType load_stCSNotifyPayGold(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSNotifyPayGold == null) {
				obj.stCSNotifyPayGold = new CSNotifyPayGold();
			}
			result = obj.stCSNotifyPayGold.load( ref srcBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR) {
				return result;
			}

			return result;
		}

		/// <summary>
		/// Loads stCSRspNotifyPayGold. This is a separate field from stCSNotifyPayGold, so loading
		/// one leaves the other as it was.
		/// </summary>
		private static TdrError.ErrorType load_stCSRspNotifyPayGold(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSRspNotifyPayGold == null) {
				obj.stCSRspNotifyPayGold = new CSRspNotifyPayGold();
			}
			result = obj.stCSRspNotifyPayGold.load( ref srcBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR) {
				return result;
			}

			return result;
		}

		/// <summary>
		/// Loads stCSNotifyClientSettingEx. Construction happens only on the null path, so an
		/// instance already set on obj is kept and refilled.
		/// </summary>
		private static TdrError.ErrorType load_stCSNotifyClientSettingEx(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSNotifyClientSettingEx == null) {
				obj.stCSNotifyClientSettingEx = new CSNotifyClientSettingEx();
			}
			result = obj.stCSNotifyClientSettingEx.load( ref srcBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR) {
				return result;
			}

			return result;
		}

		/// <summary>
		/// Loads stCSUpdateClientSettingEx into its own field, independent of
		/// stCSNotifyClientSettingEx.
		/// </summary>
		private static TdrError.ErrorType load_stCSUpdateClientSettingEx(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSUpdateClientSettingEx == null) {
				obj.stCSUpdateClientSettingEx = new CSUpdateClientSettingEx();
			}
			result = obj.stCSUpdateClientSettingEx.load( ref srcBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR) {
				return result;
			}

			return result;
		}

		/// <summary>
		/// Loads stCSReqFeedback. The buffer variable is shared by reference with the member's
		/// load.
		/// </summary>
		private static TdrError.ErrorType load_stCSReqFeedback(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSReqFeedback == null) {
				obj.stCSReqFeedback = new CSReqFeedback();
			}
			result = obj.stCSReqFeedback.load( ref srcBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR) {
				return result;
			}

			return result;
		}

		/// <summary>
		/// Loads stCSResFeedback with the same create-then-load steps and returns the member's
		/// code.
		/// </summary>
		private static TdrError.ErrorType load_stCSResFeedback(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSResFeedback == null) {
				obj.stCSResFeedback = new CSResFeedback();
			}
			result = obj.stCSResFeedback.load( ref srcBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR) {
				return result;
			}

			return result;
		}

		/// <summary>
		/// Loads stCSReqAccountInfo. A null obj throws NullReferenceException at the field read,
		/// before the load runs.
		/// </summary>
		private static TdrError.ErrorType load_stCSReqAccountInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSReqAccountInfo == null) {
				obj.stCSReqAccountInfo = new CSReqAccountInfo();
			}
			result = obj.stCSReqAccountInfo.load( ref srcBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR) {
				return result;
			}

			return result;
		}

		/// <summary>
		/// Loads stCSRspAccountInfo. The TdrError code is the helper's only output besides the
		/// filled member.
		/// </summary>
		private static TdrError.ErrorType load_stCSRspAccountInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSRspAccountInfo == null) {
				obj.stCSRspAccountInfo = new CSRspAccountInfo();
			}
			result = obj.stCSRspAccountInfo.load( ref srcBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR) {
				return result;
			}

			return result;
		}

		/// <summary>
		/// Loads stCSTestMsg the same way as every other body kind here; the name is used as it
		/// stands.
		/// </summary>
		private static TdrError.ErrorType load_stCSTestMsg(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSTestMsg == null) {
				obj.stCSTestMsg = new CSTestMsg();
			}
			result = obj.stCSTestMsg.load( ref srcBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR) {
				return result;
			}

			return result;
		}

		/// <summary>
		/// Loads stCSFollowTeamArmyReq. After the call the member instance belongs to obj, whether
		/// the load succeeded or not.
		/// </summary>
		private static TdrError.ErrorType load_stCSFollowTeamArmyReq(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSFollowTeamArmyReq == null) {
				obj.stCSFollowTeamArmyReq = new CSFollowTeamArmyReq();
			}
			result = obj.stCSFollowTeamArmyReq.load( ref srcBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR) {
				return result;
			}

			return result;
		}

		/// <summary>
		/// Loads stCSCancelFollowTeamArmy. With an already assigned member, no allocation happens
		/// and the call costs only the member's load.
		/// </summary>
		private static TdrError.ErrorType load_stCSCancelFollowTeamArmy(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSCancelFollowTeamArmy == null) {
				obj.stCSCancelFollowTeamArmy = new CSCancelFollowTeamArmy();
			}
			result = obj.stCSCancelFollowTeamArmy.load( ref srcBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR) {
				return result;
			}

			return result;
		}

		/// <summary>
		/// Loads stCSNotifyTeamMemberFollowArmyStateChange. The create step must come first because
		/// load is an instance method of the member.
		/// </summary>
		private static TdrError.ErrorType load_stCSNotifyTeamMemberFollowArmyStateChange(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSNotifyTeamMemberFollowArmyStateChange == null) {
				obj.stCSNotifyTeamMemberFollowArmyStateChange = new CSNotifyTeamMemberFollowArmyStateChange();
			}
			result = obj.stCSNotifyTeamMemberFollowArmyStateChange.load( ref srcBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR) {
				return result;
			}

			return result;
		}

		/// <summary>
		/// Loads stCSNotifyTeamMemberFollowArmyStar and returns either TDR_NO_ERROR or the member's
		/// error code.
		/// </summary>
		private static TdrError.ErrorType load_stCSNotifyTeamMemberFollowArmyStar(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSNotifyTeamMemberFollowArmyStar == null) {
				obj.stCSNotifyTeamMemberFollowArmyStar = new CSNotifyTeamMemberFollowArmyStar();
			}
			result = obj.stCSNotifyTeamMemberFollowArmyStar.load( ref srcBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR) {
				return result;
			}

			return result;
		}

		/// <summary>
		/// Loads stCSNotifyFollowArmyLeaderAccpetTask. The field and type names are used exactly as
		/// spelled in the code.
		/// </summary>
		private static TdrError.ErrorType load_stCSNotifyFollowArmyLeaderAccpetTask(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSNotifyFollowArmyLeaderAccpetTask == null) {
				obj.stCSNotifyFollowArmyLeaderAccpetTask = new CSNotifyFollowArmyLeaderAccpetTask();
			}
			result = obj.stCSNotifyFollowArmyLeaderAccpetTask.load( ref srcBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR) {
				return result;
			}

			return result;
		}

		/// <summary>
		/// Loads stCSNotifyFollowArmyLeaderCommitTask. No other member is read, so the state of the
		/// rest of obj does not affect this call.
		/// </summary>
		private static TdrError.ErrorType load_stCSNotifyFollowArmyLeaderCommitTask(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSNotifyFollowArmyLeaderCommitTask == null) {
				obj.stCSNotifyFollowArmyLeaderCommitTask = new CSNotifyFollowArmyLeaderCommitTask();
			}
			result = obj.stCSNotifyFollowArmyLeaderCommitTask.load( ref srcBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR) {
				return result;
			}

			return result;
		}

		/// <summary>
		/// Loads stCSNotifyFollowArmyLeaderStartGatherJingshu into its member, creating the member
		/// when it is absent.
		/// </summary>
		private static TdrError.ErrorType load_stCSNotifyFollowArmyLeaderStartGatherJingshu(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSNotifyFollowArmyLeaderStartGatherJingshu == null) {
				obj.stCSNotifyFollowArmyLeaderStartGatherJingshu = new CSNotifyFollowArmyLeaderStartGatherJingshu();
			}
			result = obj.stCSNotifyFollowArmyLeaderStartGatherJingshu.load( ref srcBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR) {
				return result;
			}

			return result;
		}

		/// <summary>
		/// Loads stCSNotifyFollowArmyLeaderCommitJingshu. Any error goes straight back to the
		/// caller without being recorded on obj.
		/// </summary>
		private static TdrError.ErrorType load_stCSNotifyFollowArmyLeaderCommitJingshu(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSNotifyFollowArmyLeaderCommitJingshu == null) {
				obj.stCSNotifyFollowArmyLeaderCommitJingshu = new CSNotifyFollowArmyLeaderCommitJingshu();
			}
			result = obj.stCSNotifyFollowArmyLeaderCommitJingshu.load( ref srcBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR) {
				return result;
			}

			return result;
		}

		/// <summary>
		/// Loads stCSNotifyFollowArmyLeaderStartGatherPig. Repeated calls on one obj keep refilling
		/// the same instance.
		/// </summary>
		private static TdrError.ErrorType load_stCSNotifyFollowArmyLeaderStartGatherPig(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSNotifyFollowArmyLeaderStartGatherPig == null) {
				obj.stCSNotifyFollowArmyLeaderStartGatherPig = new CSNotifyFollowArmyLeaderStartGatherPig();
			}
			result = obj.stCSNotifyFollowArmyLeaderStartGatherPig.load( ref srcBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR) {
				return result;
			}

			return result;
		}

		/// <summary>
		/// Loads stCSNotifyFollowArmyLeaderOperSilverCar with the same create-if-null, load and
		/// return-code steps as every helper above.
		/// </summary>
		private static TdrError.ErrorType load_stCSNotifyFollowArmyLeaderOperSilverCar(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSNotifyFollowArmyLeaderOperSilverCar == null) {
				obj.stCSNotifyFollowArmyLeaderOperSilverCar = new CSNotifyFollowArmyLeaderOperSilverCar();
			}
			result = obj.stCSNotifyFollowArmyLeaderOperSilverCar.load( ref srcBuf, cutVer);
			// A failure here leaves the member assigned but possibly only partly filled, so the
			// caller must check this code.
			if (result != TdrError.ErrorType.TDR_NO_ERROR) {
				return result;
			}

			return result;
		}
	}
}
