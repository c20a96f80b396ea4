/*
 * Packs one member of a CSMsgBody into a TdrWriteBuf per helper, covering the stCSRspGetBonusList
 * through stCSResQunyingSelfScoreInfo members. Every helper takes the same two steps. It refuses a
 * null member with TDR_ERR_UNION_SELECTE_FIELD_IS_NULL. Otherwise it hands the shared buffer and
 * the cutVer value to that member's own pack method and returns that method's result unchanged.
 * The helpers keep no state of their own: the only things shared are the CSMsgBody passed in and
 * the buffer passed by reference. Being private and static, they can only be called from code
 * inside the CSMsgBody partial class.
 */
namespace net
{
		public partial class CSMsgBody
		{
			/// <summary>
			/// Returns TDR_ERR_UNION_SELECTE_FIELD_IS_NULL when stCSRspGetBonusList is unset, and
			/// otherwise whatever stCSRspGetBonusList.pack reports. obj itself must not be null,
			/// since reading its member would then throw NullReferenceException.
			/// </summary>
			private static TdrError.ErrorType pack_stCSRspGetBonusList(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer){
							TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
							// The null test comes before the pack call so that a missing member
							// yields an error code instead of a NullReferenceException; in that
							// case this helper writes nothing to destBuf.
							if(obj.stCSRspGetBonusList == null){
                                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
							}

							// destBuf is passed on by ref, so any change pack makes to the
							// caller's buffer variable stays visible after return. cutVer is
							// forwarded unchanged, so this helper applies no version cut of its
							// own.
							ret = obj.stCSRspGetBonusList.pack(ref destBuf, cutVer);
							// The literal 0 converts implicitly to any C# enum, so this tests ret
							// against the enum's zero-valued member; any other code from pack
							// returns at once.
							if (ret != 0){
							    return ret;
							}

							// Both returns yield the same ret, so for a non-null member the result
							// is exactly pack's result: if pack returns some error E, E is
							// returned here unchanged.
							return ret;
				}
			/// <summary>
			/// Same contract for stCSReqOpenBonus: a null member gives
			/// TDR_ERR_UNION_SELECTE_FIELD_IS_NULL with no call to pack; otherwise pack's result is
			/// returned as is.
			/// </summary>
			private static TdrError.ErrorType pack_stCSReqOpenBonus(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer){
							TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
							if(obj.stCSReqOpenBonus == null){
                                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
							}

							ret = obj.stCSReqOpenBonus.pack(ref destBuf, cutVer);
							if (ret != 0){
							    return ret;
							}

							return ret;
				}
			/// <summary>
			/// For stCSRspOpenBonus, a failure from its pack leaves through the early return at the
			/// ret check and a success leaves through the final return; both carry pack's value.
			/// </summary>
			private static TdrError.ErrorType pack_stCSRspOpenBonus(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer){
							TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
							if(obj.stCSRspOpenBonus == null){
                                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
							}

							ret = obj.stCSRspOpenBonus.pack(ref destBuf, cutVer);
							if (ret != 0){
							    return ret;
							}

							return ret;
				}
			/// <summary>
			/// Packs stCSReqGetBonusInfo. cutVer reaches its pack untouched, so any
			/// version-dependent choice of fields is made inside that pack, not here.
			/// </summary>
			private static TdrError.ErrorType pack_stCSReqGetBonusInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer){
							TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
							if(obj.stCSReqGetBonusInfo == null){
                                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
							}

							ret = obj.stCSReqGetBonusInfo.pack(ref destBuf, cutVer);
							if (ret != 0){
							    return ret;
							}

							return ret;
				}
			/// <summary>
			/// stCSRspGetBonusInfo is the only member this helper reads; other members of obj are
			/// neither checked nor written, whatever their values.
			/// </summary>
			private static TdrError.ErrorType pack_stCSRspGetBonusInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer){
							TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
							if(obj.stCSRspGetBonusInfo == null){
                                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
							}

							ret = obj.stCSRspGetBonusInfo.pack(ref destBuf, cutVer);
							if (ret != 0){
							    return ret;
							}

							return ret;
				}
			/// <summary>
			/// For stCSReqGetMyBonusInfo, an unset member returns before destBuf is touched, so
			/// this failure adds no bytes from this helper.
			/// </summary>
			private static TdrError.ErrorType pack_stCSReqGetMyBonusInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer){
							TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
							if(obj.stCSReqGetMyBonusInfo == null){
                                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
							}

							ret = obj.stCSReqGetMyBonusInfo.pack(ref destBuf, cutVer);
							if (ret != 0){
							    return ret;
							}

							return ret;
				}
			/// <summary>
			/// Packs stCSRspGetMyBonusInfo into the caller's buffer by ref. The helper writes no
			/// header or length of its own, so the only bytes added are those its pack writes.
			/// </summary>
			private static TdrError.ErrorType pack_stCSRspGetMyBonusInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer){
							TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
							if(obj.stCSRspGetMyBonusInfo == null){
                                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
							}

							ret = obj.stCSRspGetMyBonusInfo.pack(ref destBuf, cutVer);
							if (ret != 0){
							    return ret;
							}

							return ret;
				}
			/// <summary>
			/// stCSReqSendBonusAgain follows the null-then-pack order. Swapping the two steps would
			/// dereference a null member and throw instead of returning the error code.
			/// </summary>
			private static TdrError.ErrorType pack_stCSReqSendBonusAgain(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer){
							TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
							if(obj.stCSReqSendBonusAgain == null){
                                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
							}

							ret = obj.stCSReqSendBonusAgain.pack(ref destBuf, cutVer);
							if (ret != 0){
							    return ret;
							}

							return ret;
				}
			/// <summary>
			/// For stCSNotifyBonusConf, failures come back as TdrError.ErrorType codes, but this
			/// helper catches nothing, so any exception from pack passes straight to the caller.
			/// </summary>
			private static TdrError.ErrorType pack_stCSNotifyBonusConf(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer){
							TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
							if(obj.stCSNotifyBonusConf == null){
                                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
							}

							ret = obj.stCSNotifyBonusConf.pack(ref destBuf, cutVer);
							if (ret != 0){
							    return ret;
							}

							return ret;
				}
			/// <summary>
			/// Packs stCSNotifyMyBonusNum. The method is static and takes obj explicitly, so the
			/// caller decides which CSMsgBody instance is packed.
			/// </summary>
			private static TdrError.ErrorType pack_stCSNotifyMyBonusNum(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer){
							TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
							if(obj.stCSNotifyMyBonusNum == null){
                                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
							}

							ret = obj.stCSNotifyMyBonusNum.pack(ref destBuf, cutVer);
							if (ret != 0){
							    return ret;
							}

							return ret;
				}
			/// <summary>
			/// For stCSReqBonusIconShowInfo, a null member yields
			/// TDR_ERR_UNION_SELECTE_FIELD_IS_NULL, a constant that does not depend on cutVer or on
			/// the buffer's contents.
			/// </summary>
			private static TdrError.ErrorType pack_stCSReqBonusIconShowInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer){
							TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
							if(obj.stCSReqBonusIconShowInfo == null){
                                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
							}

							ret = obj.stCSReqBonusIconShowInfo.pack(ref destBuf, cutVer);
							if (ret != 0){
							    return ret;
							}

							return ret;
				}
			/// <summary>
			/// For stCSRspBonusIconShowInfo, calling this helper twice on the same buffer calls its
			/// pack twice; the helper keeps no record of what was already written.
			/// </summary>
			private static TdrError.ErrorType pack_stCSRspBonusIconShowInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer){
							TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
							if(obj.stCSRspBonusIconShowInfo == null){
                                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
							}

							ret = obj.stCSRspBonusIconShowInfo.pack(ref destBuf, cutVer);
							if (ret != 0){
							    return ret;
							}

							return ret;
				}
			/// <summary>
			/// Packs stCSReqUpgradeAssistantLevel. ret holds TDR_NO_ERROR only until the pack call
			/// replaces it with that member's own result.
			/// </summary>
			private static TdrError.ErrorType pack_stCSReqUpgradeAssistantLevel(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer){
							TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
							if(obj.stCSReqUpgradeAssistantLevel == null){
                                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
							}

							ret = obj.stCSReqUpgradeAssistantLevel.pack(ref destBuf, cutVer);
							if (ret != 0){
							    return ret;
							}

							return ret;
				}
			/// <summary>
			/// For stCSResUpgradeAssistantLevel, when the member is set, the return value is
			/// whatever its pack returns, zero-valued or not, with no mapping between error codes.
			/// </summary>
			private static TdrError.ErrorType pack_stCSResUpgradeAssistantLevel(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer){
							TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
							if(obj.stCSResUpgradeAssistantLevel == null){
                                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
							}

							ret = obj.stCSResUpgradeAssistantLevel.pack(ref destBuf, cutVer);
							if (ret != 0){
							    return ret;
							}

							return ret;
				}
			/// <summary>
			/// For stCSReqSetFightAssistant, the only error this helper creates itself is
			/// TDR_ERR_UNION_SELECTE_FIELD_IS_NULL; every other code comes from the nested pack.
			/// </summary>
			private static TdrError.ErrorType pack_stCSReqSetFightAssistant(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer){
							TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
							if(obj.stCSReqSetFightAssistant == null){
                                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
							}

							ret = obj.stCSReqSetFightAssistant.pack(ref destBuf, cutVer);
							if (ret != 0){
							    return ret;
							}

							return ret;
				}
			/// <summary>
			/// Packs stCSResSetFightAssistant. The buffer goes in by ref, so the nested pack works
			/// on the caller's own variable rather than on a local copy of it.
			/// </summary>
			private static TdrError.ErrorType pack_stCSResSetFightAssistant(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer){
							TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
							if(obj.stCSResSetFightAssistant == null){
                                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
							}

							ret = obj.stCSResSetFightAssistant.pack(ref destBuf, cutVer);
							if (ret != 0){
							    return ret;
							}

							return ret;
				}
			/// <summary>
			/// Packs stCSReqGetOwnAssistantInfo. An unset member gives the null-field code and a
			/// set one gives its pack result; for example, a zero-valued result from pack is
			/// returned as that same zero value.
			/// </summary>
			private static TdrError.ErrorType pack_stCSReqGetOwnAssistantInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer){
							TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
							if(obj.stCSReqGetOwnAssistantInfo == null){
                                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
							}

							ret = obj.stCSReqGetOwnAssistantInfo.pack(ref destBuf, cutVer);
							if (ret != 0){
							    return ret;
							}

							return ret;
				}
			/// <summary>
			/// For stCSNotifyOwnAssistantInfo, the caller needs both a non-null obj and a set
			/// member. The first is not checked here, and the second is turned into an error code.
			/// </summary>
			private static TdrError.ErrorType pack_stCSNotifyOwnAssistantInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer){
							TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
							if(obj.stCSNotifyOwnAssistantInfo == null){
                                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
							}

							ret = obj.stCSNotifyOwnAssistantInfo.pack(ref destBuf, cutVer);
							if (ret != 0){
							    return ret;
							}

							return ret;
				}
			/// <summary>
			/// Packs stCSNotifyUpdateAssistantInfo. When the member is null nothing is passed to
			/// pack, so cutVer plays no part on that path.
			/// </summary>
			private static TdrError.ErrorType pack_stCSNotifyUpdateAssistantInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer){
							TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
							if(obj.stCSNotifyUpdateAssistantInfo == null){
                                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
							}

							ret = obj.stCSNotifyUpdateAssistantInfo.pack(ref destBuf, cutVer);
							if (ret != 0){
							    return ret;
							}

							return ret;
				}
			/// <summary>
			/// For stCSReqCallUpAssistant, the error from its pack is passed on without wrapping,
			/// so the code alone does not tell the caller which helper produced it.
			/// </summary>
			private static TdrError.ErrorType pack_stCSReqCallUpAssistant(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer){
							TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
							if(obj.stCSReqCallUpAssistant == null){
                                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
							}

							ret = obj.stCSReqCallUpAssistant.pack(ref destBuf, cutVer);
							if (ret != 0){
							    return ret;
							}

							return ret;
				}
			/// <summary>
			/// For stCSReqReclaimAssistant, this helper writes only its one member; where that
			/// member lands in the buffer depends on the order in which the caller invokes helpers.
			/// </summary>
			private static TdrError.ErrorType pack_stCSReqReclaimAssistant(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer){
							TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
							if(obj.stCSReqReclaimAssistant == null){
                                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
							}

							ret = obj.stCSReqReclaimAssistant.pack(ref destBuf, cutVer);
							if (ret != 0){
							    return ret;
							}

							return ret;
				}
			/// <summary>
			/// Packs stCSOpenAssistantActPanelReq by delegating entirely to its pack; the helper
			/// holds no locals beyond ret.
			/// </summary>
			private static TdrError.ErrorType pack_stCSOpenAssistantActPanelReq(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer){
							TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
							if(obj.stCSOpenAssistantActPanelReq == null){
                                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
							}

							ret = obj.stCSOpenAssistantActPanelReq.pack(ref destBuf, cutVer);
							if (ret != 0){
							    return ret;
							}

							return ret;
				}
			/// <summary>
			/// For stCSOpenAssistantActPanelRes, a null member ends the method at the first return,
			/// before ret is ever assigned from pack.
			/// </summary>
			private static TdrError.ErrorType pack_stCSOpenAssistantActPanelRes(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer){
							TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
							if(obj.stCSOpenAssistantActPanelRes == null){
                                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
							}

							ret = obj.stCSOpenAssistantActPanelRes.pack(ref destBuf, cutVer);
							if (ret != 0){
							    return ret;
							}

							return ret;
				}
			/// <summary>
			/// For stCSUpdatePlayerAssistantActData, its pack receives the same destBuf and cutVer
			/// given to this helper, with no adjustment in between.
			/// </summary>
			private static TdrError.ErrorType pack_stCSUpdatePlayerAssistantActData(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer){
							TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
							if(obj.stCSUpdatePlayerAssistantActData == null){
                                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
							}

							ret = obj.stCSUpdatePlayerAssistantActData.pack(ref destBuf, cutVer);
							if (ret != 0){
							    return ret;
							}

							return ret;
				}
			/// <summary>
			/// Packs stCSUpdateAssistantActPanelRedHot. A null member maps to
			/// TDR_ERR_UNION_SELECTE_FIELD_IS_NULL, and a set member maps to its pack result.
			/// </summary>
			private static TdrError.ErrorType pack_stCSUpdateAssistantActPanelRedHot(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer){
							TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
							if(obj.stCSUpdateAssistantActPanelRedHot == null){
                                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
							}

							ret = obj.stCSUpdateAssistantActPanelRedHot.pack(ref destBuf, cutVer);
							if (ret != 0){
							    return ret;
							}

							return ret;
				}
			/// <summary>
			/// For stCSGetAssistantActAwardReq, if its pack throws rather than returning a code,
			/// the exception leaves this helper uncaught.
			/// </summary>
			private static TdrError.ErrorType pack_stCSGetAssistantActAwardReq(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer){
							TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
							if(obj.stCSGetAssistantActAwardReq == null){
                                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
							}

							ret = obj.stCSGetAssistantActAwardReq.pack(ref destBuf, cutVer);
							if (ret != 0){
							    return ret;
							}

							return ret;
				}
			/// <summary>
			/// For stCSGetAssistantActAwardRes, a caller that tests the result against the
			/// zero-valued code sees exactly what the nested pack decided.
			/// </summary>
			private static TdrError.ErrorType pack_stCSGetAssistantActAwardRes(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer){
							TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
							if(obj.stCSGetAssistantActAwardRes == null){
                                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
							}

							ret = obj.stCSGetAssistantActAwardRes.pack(ref destBuf, cutVer);
							if (ret != 0){
							    return ret;
							}

							return ret;
				}
			/// <summary>
			/// Packs stCSReqModifyAssistantHaveSeeFlag. The helper assigns no field of obj, so any
			/// change to the message object can only come from the member's pack.
			/// </summary>
			private static TdrError.ErrorType pack_stCSReqModifyAssistantHaveSeeFlag(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer){
							TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
							if(obj.stCSReqModifyAssistantHaveSeeFlag == null){
                                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
							}

							ret = obj.stCSReqModifyAssistantHaveSeeFlag.pack(ref destBuf, cutVer);
							if (ret != 0){
							    return ret;
							}

							return ret;
				}
			/// <summary>
			/// For stCSReqModifyAssistantHaveShowActiveFlag, there is one null test, one pack call
			/// and one value returned, with no loop or retry on failure.
			/// </summary>
			private static TdrError.ErrorType pack_stCSReqModifyAssistantHaveShowActiveFlag(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer){
							TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
							if(obj.stCSReqModifyAssistantHaveShowActiveFlag == null){
                                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
							}

							ret = obj.stCSReqModifyAssistantHaveShowActiveFlag.pack(ref destBuf, cutVer);
							if (ret != 0){
							    return ret;
							}

							return ret;
				}
			/// <summary>
			/// For stCSChooseAssistantCardReq, failure returns immediately, so once pack has
			/// reported an error no code after the ret check runs.
			/// </summary>
			private static TdrError.ErrorType pack_stCSChooseAssistantCardReq(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer){
							TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
							if(obj.stCSChooseAssistantCardReq == null){
                                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
							}

							ret = obj.stCSChooseAssistantCardReq.pack(ref destBuf, cutVer);
							if (ret != 0){
							    return ret;
							}

							return ret;
				}
			/// <summary>
			/// For stCSChooseAssistantCardRes, once the member is set, the helper's result is fixed
			/// by the nested pack alone; obj's other fields do not affect it.
			/// </summary>
			private static TdrError.ErrorType pack_stCSChooseAssistantCardRes(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer){
							TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
							if(obj.stCSChooseAssistantCardRes == null){
                                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
							}

							ret = obj.stCSChooseAssistantCardRes.pack(ref destBuf, cutVer);
							if (ret != 0){
							    return ret;
							}

							return ret;
				}
			/// <summary>
			/// For stCSReqChooseAssistantCardInfo, cutVer is a uint, so any value from zero upward
			/// is passed on; no range check is made here.
			/// </summary>
			private static TdrError.ErrorType pack_stCSReqChooseAssistantCardInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer){
							TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
							if(obj.stCSReqChooseAssistantCardInfo == null){
                                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
							}

							ret = obj.stCSReqChooseAssistantCardInfo.pack(ref destBuf, cutVer);
							if (ret != 0){
							    return ret;
							}

							return ret;
				}
			/// <summary>
			/// Packs stCSNotifyChooseAssistantCardInfo. A null member is reported rather than
			/// skipped, so the caller never gets a silent empty write from this helper.
			/// </summary>
			private static TdrError.ErrorType pack_stCSNotifyChooseAssistantCardInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer){
							TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
							if(obj.stCSNotifyChooseAssistantCardInfo == null){
                                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
							}

							ret = obj.stCSNotifyChooseAssistantCardInfo.pack(ref destBuf, cutVer);
							if (ret != 0){
							    return ret;
							}

							return ret;
				}
			/// <summary>
			/// Example trace for stCSReqQunYingTeamStatus: a null member gives
			/// TDR_ERR_UNION_SELECTE_FIELD_IS_NULL at once, and a set member whose pack returns
			/// code E gives E.
			/// </summary>
			private static TdrError.ErrorType pack_stCSReqQunYingTeamStatus(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer){
							TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
							if(obj.stCSReqQunYingTeamStatus == null){
                                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
							}

							ret = obj.stCSReqQunYingTeamStatus.pack(ref destBuf, cutVer);
							if (ret != 0){
							    return ret;
							}

							return ret;
				}
			/// <summary>
			/// For stCSNotifyQunYingTeamStatus, the argument passed as destBuf must be a definitely
			/// assigned TdrWriteBuf variable, as C# requires for ref arguments.
			/// </summary>
			private static TdrError.ErrorType pack_stCSNotifyQunYingTeamStatus(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer){
							TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
							if(obj.stCSNotifyQunYingTeamStatus == null){
                                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
							}

							ret = obj.stCSNotifyQunYingTeamStatus.pack(ref destBuf, cutVer);
							if (ret != 0){
							    return ret;
							}

							return ret;
				}
			/// <summary>
			/// Packs stCSReqQunYingConfirm. The helper is static, so it touches no instance state
			/// besides obj's member and the buffer.
			/// </summary>
			private static TdrError.ErrorType pack_stCSReqQunYingConfirm(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer){
							TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
							if(obj.stCSReqQunYingConfirm == null){
                                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
							}

							ret = obj.stCSReqQunYingConfirm.pack(ref destBuf, cutVer);
							if (ret != 0){
							    return ret;
							}

							return ret;
				}
			/// <summary>
			/// For stCSReqQunYingSignUp, the error is returned as a code rather than thrown, so the
			/// caller decides whether to abandon the packing or continue it.
			/// </summary>
			private static TdrError.ErrorType pack_stCSReqQunYingSignUp(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer){
							TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
							if(obj.stCSReqQunYingSignUp == null){
                                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
							}

							ret = obj.stCSReqQunYingSignUp.pack(ref destBuf, cutVer);
							if (ret != 0){
							    return ret;
							}

							return ret;
				}
			/// <summary>
			/// For stCSReqQunYingActStatus, the null check guards only this member; any null field
			/// nested inside it is left for its own pack to handle.
			/// </summary>
			private static TdrError.ErrorType pack_stCSReqQunYingActStatus(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer){
							TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
							if(obj.stCSReqQunYingActStatus == null){
                                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
							}

							ret = obj.stCSReqQunYingActStatus.pack(ref destBuf, cutVer);
							if (ret != 0){
							    return ret;
							}

							return ret;
				}
			/// <summary>
			/// Packs stCSNotifyQunYingActStatus, returning at the ret check on a nonzero code and
			/// at the end otherwise, with the same value in both cases.
			/// </summary>
			private static TdrError.ErrorType pack_stCSNotifyQunYingActStatus(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer){
							TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
							if(obj.stCSNotifyQunYingActStatus == null){
                                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
							}

							ret = obj.stCSNotifyQunYingActStatus.pack(ref destBuf, cutVer);
							if (ret != 0){
							    return ret;
							}

							return ret;
				}
			/// <summary>
			/// stCSReqQunyingHistoryBattleRecord is spelled with a lowercase y in Qunying, unlike
			/// the QunYing helpers above, and the member name must match exactly.
			/// </summary>
			private static TdrError.ErrorType pack_stCSReqQunyingHistoryBattleRecord(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer){
							TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
							if(obj.stCSReqQunyingHistoryBattleRecord == null){
                                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
							}

							ret = obj.stCSReqQunyingHistoryBattleRecord.pack(ref destBuf, cutVer);
							if (ret != 0){
							    return ret;
							}

							return ret;
				}
			/// <summary>
			/// For stCSResQunyingHistoryBattleRecord, the whole record is handed to its pack in one
			/// call; this helper does not split it or count its items.
			/// </summary>
			private static TdrError.ErrorType pack_stCSResQunyingHistoryBattleRecord(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer){
							TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
							if(obj.stCSResQunyingHistoryBattleRecord == null){
                                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
							}

							ret = obj.stCSResQunyingHistoryBattleRecord.pack(ref destBuf, cutVer);
							if (ret != 0){
							    return ret;
							}

							return ret;
				}
			/// <summary>
			/// Packs stCSReqGetQunyingWeekRankAward. A null member returns before pack is called,
			/// so this helper adds nothing for the member to destBuf.
			/// </summary>
			private static TdrError.ErrorType pack_stCSReqGetQunyingWeekRankAward(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer){
							TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
							if(obj.stCSReqGetQunyingWeekRankAward == null){
                                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
							}

							ret = obj.stCSReqGetQunyingWeekRankAward.pack(ref destBuf, cutVer);
							if (ret != 0){
							    return ret;
							}

							return ret;
				}
			/// <summary>
			/// For stCSResGetQunyingWeekRankAward, the result is pack's code unchanged, so its
			/// zero-valued success passes through as success.
			/// </summary>
			private static TdrError.ErrorType pack_stCSResGetQunyingWeekRankAward(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer){
							TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
							if(obj.stCSResGetQunyingWeekRankAward == null){
                                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
							}

							ret = obj.stCSResGetQunyingWeekRankAward.pack(ref destBuf, cutVer);
							if (ret != 0){
							    return ret;
							}

							return ret;
				}
			/// <summary>
			/// For stCSReqGetQunyingYesterdayAward, obj is read but never reassigned; only the
			/// buffer travels by ref.
			/// </summary>
			private static TdrError.ErrorType pack_stCSReqGetQunyingYesterdayAward(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer){
							TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
							if(obj.stCSReqGetQunyingYesterdayAward == null){
                                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
							}

							ret = obj.stCSReqGetQunyingYesterdayAward.pack(ref destBuf, cutVer);
							if (ret != 0){
							    return ret;
							}

							return ret;
				}
			/// <summary>
			/// Packs stCSResGetQunyingYesterdayAward with the same cutVer the caller gave, so this
			/// member is packed under whatever version cut the caller chose.
			/// </summary>
			private static TdrError.ErrorType pack_stCSResGetQunyingYesterdayAward(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer){
							TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
							if(obj.stCSResGetQunyingYesterdayAward == null){
                                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
							}

							ret = obj.stCSResGetQunyingYesterdayAward.pack(ref destBuf, cutVer);
							if (ret != 0){
							    return ret;
							}

							return ret;
				}
			/// <summary>
			/// For stCSReqQunyingAwardStatus, a null member gives the null-field code; otherwise
			/// control passes to its pack and that pack's code is returned.
			/// </summary>
			private static TdrError.ErrorType pack_stCSReqQunyingAwardStatus(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer){
							TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
							if(obj.stCSReqQunyingAwardStatus == null){
                                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
							}

							ret = obj.stCSReqQunyingAwardStatus.pack(ref destBuf, cutVer);
							if (ret != 0){
							    return ret;
							}

							return ret;
				}
			/// <summary>
			/// For stCSNotifyQunyingAwardStatus, an error return reports only this member; nothing
			/// the caller packed earlier is undone here.
			/// </summary>
			private static TdrError.ErrorType pack_stCSNotifyQunyingAwardStatus(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer){
							TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
							if(obj.stCSNotifyQunyingAwardStatus == null){
                                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
							}

							ret = obj.stCSNotifyQunyingAwardStatus.pack(ref destBuf, cutVer);
							if (ret != 0){
							    return ret;
							}

							return ret;
				}
			/// <summary>
			/// Packs stCSReqQunyingBattleLocation. The helper has one input member and one output
			/// buffer, and no side effect of its own beyond calling pack.
			/// </summary>
			private static TdrError.ErrorType pack_stCSReqQunyingBattleLocation(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer){
							TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
							if(obj.stCSReqQunyingBattleLocation == null){
                                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
							}

							ret = obj.stCSReqQunyingBattleLocation.pack(ref destBuf, cutVer);
							if (ret != 0){
							    return ret;
							}

							return ret;
				}
			/// <summary>
			/// For stCSResQunyingBattleLocation, the same pattern holds: a null member leads to the
			/// constant error, and a set member leads to its pack's code.
			/// </summary>
			private static TdrError.ErrorType pack_stCSResQunyingBattleLocation(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer){
							TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
							if(obj.stCSResQunyingBattleLocation == null){
                                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
							}

							ret = obj.stCSResQunyingBattleLocation.pack(ref destBuf, cutVer);
							if (ret != 0){
							    return ret;
							}

							return ret;
				}
			/// <summary>
			/// The stCSCanBaiQunyingReq member ends in Req rather than starting with it, but it is
			/// packed in exactly the same way as the others.
			/// </summary>
			private static TdrError.ErrorType pack_stCSCanBaiQunyingReq(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer){
							TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
							if(obj.stCSCanBaiQunyingReq == null){
                                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
							}

							ret = obj.stCSCanBaiQunyingReq.pack(ref destBuf, cutVer);
							if (ret != 0){
							    return ret;
							}

							return ret;
				}
			/// <summary>
			/// Packs stCSReqQunyingCanBaiInfo. CSMsgBody is a class, so obj refers to the caller's
			/// instance, and the helper sees the member as it is at call time.
			/// </summary>
			private static TdrError.ErrorType pack_stCSReqQunyingCanBaiInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer){
							TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
							if(obj.stCSReqQunyingCanBaiInfo == null){
                                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
							}

							ret = obj.stCSReqQunyingCanBaiInfo.pack(ref destBuf, cutVer);
							if (ret != 0){
							    return ret;
							}

							return ret;
				}
			/// <summary>
			/// For stCSNotifyQunyingCanBaiInfo, a nonzero code from its pack is returned at once,
			/// and a zero-valued code falls through to the final return.
			/// </summary>
			private static TdrError.ErrorType pack_stCSNotifyQunyingCanBaiInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer){
							TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
							if(obj.stCSNotifyQunyingCanBaiInfo == null){
                                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
							}

							ret = obj.stCSNotifyQunyingCanBaiInfo.pack(ref destBuf, cutVer);
							if (ret != 0){
							    return ret;
							}

							return ret;
				}
			/// <summary>
			/// For stCSReqQunyingSelfScoreInfo, the helper keeps no offset or count of its own;
			/// whatever is written goes through the member's pack on destBuf.
			/// </summary>
			private static TdrError.ErrorType pack_stCSReqQunyingSelfScoreInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer){
							TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
							if(obj.stCSReqQunyingSelfScoreInfo == null){
                                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
							}

							ret = obj.stCSReqQunyingSelfScoreInfo.pack(ref destBuf, cutVer);
							if (ret != 0){
							    return ret;
							}

							return ret;
				}
			/// <summary>
			/// Packs stCSResQunyingSelfScoreInfo, the last helper here, with the same
			/// null-check-then-delegate steps: it returns the null-field code or its pack's result.
			/// </summary>
			private static TdrError.ErrorType pack_stCSResQunyingSelfScoreInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer){
							TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
							if(obj.stCSResQunyingSelfScoreInfo == null){
                                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
							}

							ret = obj.stCSResQunyingSelfScoreInfo.pack(ref destBuf, cutVer);
							if (ret != 0){
							    return ret;
							}

							return ret;
				}
	}
}
