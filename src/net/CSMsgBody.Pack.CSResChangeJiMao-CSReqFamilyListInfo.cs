/*
 * Serializes the members of CSMsgBody, one private static helper per field. Each helper first
 * checks that its own field on the passed object is non-null, then hands the shared write buffer
 * and the cutVer value to that field's own pack method. A null field stops the helper before
 * anything is written and yields TDR_ERR_UNION_SELECTE_FIELD_IS_NULL; otherwise the nested pack's
 * result is returned as is. All helpers share one signature and differ only in which field they
 * read, and none of them touches any other field of obj.
 */
namespace net
{
	/*
	* tdr的预定义类
	*/
	public partial class CSMsgBody
	{
		/// <summary>
		/// Packs obj.stCSResChangeJiMao into destBuf. The helper keeps no state of its own and
		/// reads everything from the obj argument, so it is static and works with any CSMsgBody
		/// instance. It returns either the null-field error or whatever the nested pack reports.
		/// </summary>
		private static TdrError.ErrorType pack_stCSResChangeJiMao(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
			// The null check runs before any write. If stCSResChangeJiMao is unset, destBuf is
			// left untouched and the helper returns TDR_ERR_UNION_SELECTE_FIELD_IS_NULL instead of
			// throwing a NullReferenceException on the next line.
			if (null == obj.stCSResChangeJiMao) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			// cutVer is forwarded unchanged. destBuf is passed by ref, so any change the nested
			// pack makes to the caller's buffer variable carries back out of this helper.
			error = obj.stCSResChangeJiMao.pack(ref destBuf, cutVer);
			// Whether the nested pack succeeds or fails, its code is returned unchanged; a failure
			// is not translated or wrapped, so the caller sees the nested pack's own error value.
			if (TdrError.ErrorType.TDR_NO_ERROR != error)
			{
				return error;
			}
			return error;	
		}
		/// <summary>
		/// Same pattern for stCSNotifyJiMaoBegin: a null field gives the null-field error with
		/// nothing written, otherwise the field's own pack result is returned.
		/// </summary>
		private static TdrError.ErrorType pack_stCSNotifyJiMaoBegin(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSNotifyJiMaoBegin) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			error = obj.stCSNotifyJiMaoBegin.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != error)
			{
				return error;
			}
			return error;	
		}
		/// <summary>
		/// Packs stCSNotifyEscortTaskInfo. Only that one field of obj is read; every other member
		/// is ignored, even if it is also set.
		/// </summary>
		private static TdrError.ErrorType pack_stCSNotifyEscortTaskInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSNotifyEscortTaskInfo) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			error = obj.stCSNotifyEscortTaskInfo.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != error)
			{
				return error;
			}
			return error;	
		}
		/// <summary>
		/// Packs stCSNotifyTaskTickerInfo using the caller's buffer and cutVer. No bytes are
		/// written by this helper itself, only by the nested pack.
		/// </summary>
		private static TdrError.ErrorType pack_stCSNotifyTaskTickerInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSNotifyTaskTickerInfo) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			error = obj.stCSNotifyTaskTickerInfo.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != error)
			{
				return error;
			}
			return error;	
		}
		/// <summary>
		/// Packs stCSNotifyChangeJiMaoColor. If that field is null, the nested pack is never called
		/// and the null-field error is returned.
		/// </summary>
		private static TdrError.ErrorType pack_stCSNotifyChangeJiMaoColor(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSNotifyChangeJiMaoColor) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			error = obj.stCSNotifyChangeJiMaoColor.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != error)
			{
				return error;
			}
			return error;	
		}
		/// <summary>
		/// Packs stCSNotifyHuangBangInfo. The error from the nested pack passes straight through,
		/// so TDR_NO_ERROR here means the nested pack reported success.
		/// </summary>
		private static TdrError.ErrorType pack_stCSNotifyHuangBangInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSNotifyHuangBangInfo) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			error = obj.stCSNotifyHuangBangInfo.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != error)
			{
				return error;
			}
			return error;	
		}
		/// <summary>
		/// Packs stCSReqGetHuangBangTask. The method is private, so only code inside CSMsgBody can
		/// reach it.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqGetHuangBangTask(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSReqGetHuangBangTask) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			error = obj.stCSReqGetHuangBangTask.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != error)
			{
				return error;
			}
			return error;	
		}
		/// <summary>
		/// Packs stCSResGetHuangBangTask. For example, with the field set and its pack returning
		/// TDR_NO_ERROR, this helper returns TDR_NO_ERROR as well.
		/// </summary>
		private static TdrError.ErrorType pack_stCSResGetHuangBangTask(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSResGetHuangBangTask) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			error = obj.stCSResGetHuangBangTask.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != error)
			{
				return error;
			}
			return error;	
		}
		/// <summary>
		/// Packs stCSReqHuangBangToPurple. The same cutVer value the caller passed is handed to the
		/// nested pack without adjustment.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqHuangBangToPurple(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSReqHuangBangToPurple) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			error = obj.stCSReqHuangBangToPurple.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != error)
			{
				return error;
			}
			return error;	
		}
		/// <summary>
		/// Packs stCSResHuangBangToPurple. A null field returns TDR_ERR_UNION_SELECTE_FIELD_IS_NULL
		/// rather than throwing.
		/// </summary>
		private static TdrError.ErrorType pack_stCSResHuangBangToPurple(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSResHuangBangToPurple) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			error = obj.stCSResHuangBangToPurple.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != error)
			{
				return error;
			}
			return error;	
		}
		/// <summary>
		/// Packs stCSReqGiveUpTask. The outcome depends only on whether that field is null and on
		/// what its own pack returns.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqGiveUpTask(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSReqGiveUpTask) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			error = obj.stCSReqGiveUpTask.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != error)
			{
				return error;
			}
			return error;	
		}
		/// <summary>
		/// Packs stCSNotifyLiXianExpInfo through the ref buffer, so any change the nested pack
		/// makes to the caller's variable carries back.
		/// </summary>
		private static TdrError.ErrorType pack_stCSNotifyLiXianExpInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSNotifyLiXianExpInfo) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			error = obj.stCSNotifyLiXianExpInfo.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != error)
			{
				return error;
			}
			return error;	
		}
		/// <summary>
		/// Packs stCSReqGetLiXianExp. If the field is unset, nothing is written and the null-field
		/// error is returned at once.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqGetLiXianExp(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSReqGetLiXianExp) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			error = obj.stCSReqGetLiXianExp.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != error)
			{
				return error;
			}
			return error;	
		}
		/// <summary>
		/// Packs stCSResGetLiXianExp, returning the nested pack's error code exactly as it comes
		/// back.
		/// </summary>
		private static TdrError.ErrorType pack_stCSResGetLiXianExp(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSResGetLiXianExp) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			error = obj.stCSResGetLiXianExp.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != error)
			{
				return error;
			}
			return error;	
		}
		/// <summary>
		/// Packs stCSReqNpcTalk. For example, if obj.stCSReqNpcTalk is null, the helper returns
		/// TDR_ERR_UNION_SELECTE_FIELD_IS_NULL and destBuf is unchanged.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqNpcTalk(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSReqNpcTalk) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			error = obj.stCSReqNpcTalk.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != error)
			{
				return error;
			}
			return error;	
		}
		/// <summary>
		/// Packs stCSNotifyJiMaoBeginTime. Like every helper here, it checks only its own field for
		/// null.
		/// </summary>
		private static TdrError.ErrorType pack_stCSNotifyJiMaoBeginTime(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSNotifyJiMaoBeginTime) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			error = obj.stCSNotifyJiMaoBeginTime.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != error)
			{
				return error;
			}
			return error;	
		}
		/// <summary>
		/// Packs stCSNotifyZhouYouInfo, forwarding both the buffer and cutVer to that field's pack.
		/// </summary>
		private static TdrError.ErrorType pack_stCSNotifyZhouYouInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSNotifyZhouYouInfo) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			error = obj.stCSNotifyZhouYouInfo.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != error)
			{
				return error;
			}
			return error;	
		}
		/// <summary>
		/// Packs stCSNotifyGetZhouYouTask. A failure inside the nested pack is returned unchanged
		/// to the caller.
		/// </summary>
		private static TdrError.ErrorType pack_stCSNotifyGetZhouYouTask(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSNotifyGetZhouYouTask) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			error = obj.stCSNotifyGetZhouYouTask.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != error)
			{
				return error;
			}
			return error;	
		}
		/// <summary>
		/// Packs stCSReqGetZhouYouTask. A null field short-circuits before the nested pack is
		/// called.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqGetZhouYouTask(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSReqGetZhouYouTask) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			error = obj.stCSReqGetZhouYouTask.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != error)
			{
				return error;
			}
			return error;	
		}
		/// <summary>
		/// Packs stCSReqBirdFly. The helper itself adds no header or length; all output comes from
		/// the field's own pack.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqBirdFly(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSReqBirdFly) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			error = obj.stCSReqBirdFly.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != error)
			{
				return error;
			}
			return error;	
		}
		/// <summary>
		/// Packs stCSReqSynBirdFly, with the same null check and pass-through of the nested result.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqSynBirdFly(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSReqSynBirdFly) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			error = obj.stCSReqSynBirdFly.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != error)
			{
				return error;
			}
			return error;	
		}
		/// <summary>
		/// Packs stCSNotifyBirdFly. No other field of obj is read, so the result reflects this
		/// member alone.
		/// </summary>
		private static TdrError.ErrorType pack_stCSNotifyBirdFly(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSNotifyBirdFly) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			error = obj.stCSNotifyBirdFly.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != error)
			{
				return error;
			}
			return error;	
		}
		/// <summary>
		/// Packs stCSReqTaoFaInfo. An unset field yields the null-field error code with no write.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqTaoFaInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSReqTaoFaInfo) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			error = obj.stCSReqTaoFaInfo.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != error)
			{
				return error;
			}
			return error;	
		}
		/// <summary>
		/// Packs stCSNotifyTaoFaInfo by delegating to its pack with the caller's buffer and cutVer.
		/// </summary>
		private static TdrError.ErrorType pack_stCSNotifyTaoFaInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSNotifyTaoFaInfo) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			error = obj.stCSNotifyTaoFaInfo.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != error)
			{
				return error;
			}
			return error;	
		}
		/// <summary>
		/// Packs stCSResTaoFaInfo. The helper's return value is exactly the nested pack's return
		/// value whenever the field is set.
		/// </summary>
		private static TdrError.ErrorType pack_stCSResTaoFaInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSResTaoFaInfo) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			error = obj.stCSResTaoFaInfo.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != error)
			{
				return error;
			}
			return error;	
		}
		/// <summary>
		/// Packs stCSReqTaoFaToPurple. The null check guards the dereference on the following line.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqTaoFaToPurple(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSReqTaoFaToPurple) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			error = obj.stCSReqTaoFaToPurple.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != error)
			{
				return error;
			}
			return error;	
		}
		/// <summary>
		/// Packs stCSResTaoFaToPurple. Success or failure is decided entirely by the field's own
		/// pack.
		/// </summary>
		private static TdrError.ErrorType pack_stCSResTaoFaToPurple(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSResTaoFaToPurple) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			error = obj.stCSResTaoFaToPurple.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != error)
			{
				return error;
			}
			return error;	
		}
		/// <summary>
		/// Packs stCSReqTaoFaAward. If the field is null, the nested pack is skipped and the
		/// null-field error is returned.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqTaoFaAward(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSReqTaoFaAward) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			error = obj.stCSReqTaoFaAward.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != error)
			{
				return error;
			}
			return error;	
		}
		/// <summary>
		/// Packs stCSResTaoFaAward, passing destBuf by ref and cutVer as given.
		/// </summary>
		private static TdrError.ErrorType pack_stCSResTaoFaAward(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSResTaoFaAward) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			error = obj.stCSResTaoFaAward.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != error)
			{
				return error;
			}
			return error;	
		}
		/// <summary>
		/// Packs stCSReqAcceptTaoFa. An error from the nested pack is returned without any change.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqAcceptTaoFa(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSReqAcceptTaoFa) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			error = obj.stCSReqAcceptTaoFa.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != error)
			{
				return error;
			}
			return error;	
		}
		/// <summary>
		/// Packs stCSResAcceptTaoFa. With a null field, the helper writes nothing and returns
		/// TDR_ERR_UNION_SELECTE_FIELD_IS_NULL.
		/// </summary>
		private static TdrError.ErrorType pack_stCSResAcceptTaoFa(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSResAcceptTaoFa) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			error = obj.stCSResAcceptTaoFa.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != error)
			{
				return error;
			}
			return error;	
		}
		/// <summary>
		/// Packs stCSNotifyTaoFaFinish, reading only that member of obj.
		/// </summary>
		private static TdrError.ErrorType pack_stCSNotifyTaoFaFinish(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSNotifyTaoFaFinish) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			error = obj.stCSNotifyTaoFaFinish.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != error)
			{
				return error;
			}
			return error;	
		}
		/// <summary>
		/// Packs stCSReqFinishTaoFa; the result is the null-field error or the nested pack's code.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqFinishTaoFa(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSReqFinishTaoFa) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			error = obj.stCSReqFinishTaoFa.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != error)
			{
				return error;
			}
			return error;	
		}
		/// <summary>
		/// Packs stCSResFinishTaoFa. Any write to destBuf happens only inside the field's own pack.
		/// </summary>
		private static TdrError.ErrorType pack_stCSResFinishTaoFa(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSResFinishTaoFa) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			error = obj.stCSResFinishTaoFa.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != error)
			{
				return error;
			}
			return error;	
		}
		/// <summary>
		/// Packs stCSNotifyChangeJiMaoTimes. The null check runs first, so an unset field never
		/// reaches its pack call.
		/// </summary>
		private static TdrError.ErrorType pack_stCSNotifyChangeJiMaoTimes(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSNotifyChangeJiMaoTimes) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			error = obj.stCSNotifyChangeJiMaoTimes.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != error)
			{
				return error;
			}
			return error;	
		}
		/// <summary>
		/// Packs stCSReqAcceptJunGong, forwarding cutVer so the nested pack receives the caller's
		/// value.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqAcceptJunGong(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSReqAcceptJunGong) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			error = obj.stCSReqAcceptJunGong.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != error)
			{
				return error;
			}
			return error;	
		}
		/// <summary>
		/// Packs stCSResAcceptJunGong. A failing nested pack returns its own code here unchanged.
		/// </summary>
		private static TdrError.ErrorType pack_stCSResAcceptJunGong(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSResAcceptJunGong) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			error = obj.stCSResAcceptJunGong.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != error)
			{
				return error;
			}
			return error;	
		}
		/// <summary>
		/// Packs stCSNotifyJunGongInfo. If the field is null, destBuf is left as it was.
		/// </summary>
		private static TdrError.ErrorType pack_stCSNotifyJunGongInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSNotifyJunGongInfo) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			error = obj.stCSNotifyJunGongInfo.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != error)
			{
				return error;
			}
			return error;	
		}
		/// <summary>
		/// Packs stCSReqLaunchWar by calling that field's pack with the shared buffer.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqLaunchWar(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSReqLaunchWar) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			error = obj.stCSReqLaunchWar.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != error)
			{
				return error;
			}
			return error;	
		}
		/// <summary>
		/// Packs stCSResLaunchWar. Its return code mirrors the nested pack's exactly once the field
		/// is non-null.
		/// </summary>
		private static TdrError.ErrorType pack_stCSResLaunchWar(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSResLaunchWar) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			error = obj.stCSResLaunchWar.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != error)
			{
				return error;
			}
			return error;	
		}
		/// <summary>
		/// Packs stCSNotifyMonsterEvent. An unset field gives TDR_ERR_UNION_SELECTE_FIELD_IS_NULL.
		/// </summary>
		private static TdrError.ErrorType pack_stCSNotifyMonsterEvent(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSNotifyMonsterEvent) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			error = obj.stCSNotifyMonsterEvent.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != error)
			{
				return error;
			}
			return error;	
		}
		/// <summary>
		/// Packs stCSReqSetMainBattleField, touching no member of obj besides that one.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqSetMainBattleField(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSReqSetMainBattleField) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			error = obj.stCSReqSetMainBattleField.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != error)
			{
				return error;
			}
			return error;	
		}
		/// <summary>
		/// Packs stCSNotifyWarResult. The null check keeps the next line from dereferencing a null
		/// field.
		/// </summary>
		private static TdrError.ErrorType pack_stCSNotifyWarResult(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSNotifyWarResult) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			error = obj.stCSNotifyWarResult.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != error)
			{
				return error;
			}
			return error;	
		}
		/// <summary>
		/// Packs stCSReqWarBattleInfo, passing the ref buffer through so changes to the caller's
		/// variable carry back.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqWarBattleInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSReqWarBattleInfo) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			error = obj.stCSReqWarBattleInfo.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != error)
			{
				return error;
			}
			return error;	
		}
		/// <summary>
		/// Packs stCSResWarBattleInfo. The nested pack's error, if any, is returned as is.
		/// </summary>
		private static TdrError.ErrorType pack_stCSResWarBattleInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSResWarBattleInfo) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			error = obj.stCSResWarBattleInfo.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != error)
			{
				return error;
			}
			return error;	
		}
		/// <summary>
		/// Packs stCSReqEnterWarBattle. With the field null, no pack is attempted and the
		/// null-field error comes back.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqEnterWarBattle(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSReqEnterWarBattle) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			error = obj.stCSReqEnterWarBattle.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != error)
			{
				return error;
			}
			return error;	
		}
		/// <summary>
		/// Packs stCSNotifyWarFamilyMemberBattleInfo using the same check-then-delegate steps as
		/// the other helpers.
		/// </summary>
		private static TdrError.ErrorType pack_stCSNotifyWarFamilyMemberBattleInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSNotifyWarFamilyMemberBattleInfo) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			error = obj.stCSNotifyWarFamilyMemberBattleInfo.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != error)
			{
				return error;
			}
			return error;	
		}
		/// <summary>
		/// Packs stCSReqWarCountryState, handing cutVer unchanged to the field's pack.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqWarCountryState(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSReqWarCountryState) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			error = obj.stCSReqWarCountryState.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != error)
			{
				return error;
			}
			return error;	
		}
		/// <summary>
		/// Packs stCSResWarCountryState. Success here means the nested pack returned TDR_NO_ERROR.
		/// </summary>
		private static TdrError.ErrorType pack_stCSResWarCountryState(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSResWarCountryState) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			error = obj.stCSResWarCountryState.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != error)
			{
				return error;
			}
			return error;	
		}
		/// <summary>
		/// Packs stCSReqWarAchieveInfo. A null field stops the helper before any write.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqWarAchieveInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSReqWarAchieveInfo) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			error = obj.stCSReqWarAchieveInfo.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != error)
			{
				return error;
			}
			return error;	
		}
		/// <summary>
		/// Packs stCSResWarAchieveInfo and returns the nested pack's result without translation.
		/// </summary>
		private static TdrError.ErrorType pack_stCSResWarAchieveInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSResWarAchieveInfo) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			error = obj.stCSResWarAchieveInfo.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != error)
			{
				return error;
			}
			return error;	
		}
		/// <summary>
		/// Packs stCSReqWarAward. Only that one field is checked and packed.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqWarAward(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSReqWarAward) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			error = obj.stCSReqWarAward.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != error)
			{
				return error;
			}
			return error;	
		}
		/// <summary>
		/// Packs stCSResWarAward. If the field is unset, the helper returns
		/// TDR_ERR_UNION_SELECTE_FIELD_IS_NULL.
		/// </summary>
		private static TdrError.ErrorType pack_stCSResWarAward(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSResWarAward) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			error = obj.stCSResWarAward.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != error)
			{
				return error;
			}
			return error;	
		}
		/// <summary>
		/// Packs stCSNotifyLeaveWarBattle by delegating to that field's pack with the caller's
		/// buffer and cutVer.
		/// </summary>
		private static TdrError.ErrorType pack_stCSNotifyLeaveWarBattle(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSNotifyLeaveWarBattle) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			error = obj.stCSNotifyLeaveWarBattle.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != error)
			{
				return error;
			}
			return error;	
		}
		/// <summary>
		/// Packs stCSReqFamilyListInfo. As with every helper here, a null field yields the
		/// null-field error with nothing written, and otherwise the nested pack's code is returned.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqFamilyListInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSReqFamilyListInfo) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			error = obj.stCSReqFamilyListInfo.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != error)
			{
				return error;
			}
			return error;	
		}

	}
}
