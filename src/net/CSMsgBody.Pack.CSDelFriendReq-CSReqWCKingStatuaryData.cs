//客户端服务器交互信息
namespace net
{
	public partial class CSMsgBody
	{
		#region 打包函数
		/// <summary>
		/// Writes the stCSDelFriendReq member of obj into destBuf by handing the work to that
		/// member's own pack method. It reports the outcome as a TdrError code instead of throwing.
		/// </summary>
		static TdrError.ErrorType pack_stCSDelFriendReq(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			// Starts as TDR_NO_ERROR, but every path that returns it has first overwritten it with
			// the child's result, so this starting value is never returned as is.
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			// A null member means the selected union field was never filled in. The method returns
			// before touching destBuf, so nothing is written for it.
			if(obj.stCSDelFriendReq == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			// destBuf is passed by ref, so the child works on the caller's own variable and any
			// change it makes is seen after return. cutVer is handed down unchanged.
			ret = obj.stCSDelFriendReq.pack(ref destBuf,cutVer);
			// Both branches return the child's code as it came, so a failure inside the member
			// reaches the caller exactly as reported.
			if(ret!= TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;
		}
		/// <summary>
		/// Packs stCSNotifyDelFriend the same way. A null member gives
		/// TDR_ERR_UNION_SELECTE_FIELD_IS_NULL; otherwise the result of the member's pack is passed
		/// straight back.
		/// </summary>
		static TdrError.ErrorType pack_stCSNotifyDelFriend(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			// The check comes before the call so that a null member yields an error code rather
			// than a NullReferenceException from the member call below.
			if(obj.stCSNotifyDelFriend == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = obj.stCSNotifyDelFriend.pack(ref destBuf,cutVer);
			if(ret!= TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;
		}
		/// <summary>
		/// Traced case for stCSAnswerAddFriend: if the member is set and its pack returns
		/// TDR_NO_ERROR, this returns TDR_NO_ERROR. If the member is null, it returns the
		/// union-null code and destBuf is left alone.
		/// </summary>
		static TdrError.ErrorType pack_stCSAnswerAddFriend(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if(obj.stCSAnswerAddFriend == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = obj.stCSAnswerAddFriend.pack(ref destBuf,cutVer);
			if(ret!= TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;
		}
		/// <summary>
		/// Serialises stCSAddBlackListPlayerReq. The method is static and takes the owning
		/// CSMsgBody explicitly, reading only this one member and keeping no state of its own
		/// between calls.
		/// </summary>
		static TdrError.ErrorType pack_stCSAddBlackListPlayerReq(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if(obj.stCSAddBlackListPlayerReq == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = obj.stCSAddBlackListPlayerReq.pack(ref destBuf,cutVer);
			if(ret!= TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;
		}
		/// <summary>
		/// Handles the stCSNotifyAddBlackListPlayer member. The null guard and the pass-through of
		/// the child's error code follow the same rules as the methods above.
		/// </summary>
		static TdrError.ErrorType pack_stCSNotifyAddBlackListPlayer(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if(obj.stCSNotifyAddBlackListPlayer == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			// Whatever the member's pack writes is appended through the shared destBuf; this
			// wrapper adds no header or length bytes of its own.
			ret = obj.stCSNotifyAddBlackListPlayer.pack(ref destBuf,cutVer);
			if(ret!= TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;
		}
		/// <summary>
		/// Packs stCSDelBlackListPlayerReq. The method yields the union-null error when the member
		/// is missing; otherwise it yields whatever code the member's pack produced.
		/// </summary>
		static TdrError.ErrorType pack_stCSDelBlackListPlayerReq(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if(obj.stCSDelBlackListPlayerReq == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = obj.stCSDelBlackListPlayerReq.pack(ref destBuf,cutVer);
			if(ret!= TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;
		}
		/// <summary>
		/// Writes stCSNotifyDelBlackListPlayer through its own pack. Only the member's non-null
		/// state decides whether anything is attempted.
		/// </summary>
		static TdrError.ErrorType pack_stCSNotifyDelBlackListPlayer(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if(obj.stCSNotifyDelBlackListPlayer == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = obj.stCSNotifyDelBlackListPlayer.pack(ref destBuf,cutVer);
			if(ret!= TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;
		}
		/// <summary>
		/// For stCSNotifyInviteFriendInfo, the output bytes come entirely from the member's pack,
		/// called with the caller's buffer and cutVer.
		/// </summary>
		static TdrError.ErrorType pack_stCSNotifyInviteFriendInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if(obj.stCSNotifyInviteFriendInfo == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			// A non-success code here, for example from a member that cannot fit in the buffer, is
			// returned directly with no retry or cleanup.
			ret = obj.stCSNotifyInviteFriendInfo.pack(ref destBuf,cutVer);
			if(ret!= TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;
		}
		/// <summary>
		/// Packs stCSRefreshFriendInfoReq. Because the method returns early on null, the caller
		/// must set this member before requesting it to be written.
		/// </summary>
		static TdrError.ErrorType pack_stCSRefreshFriendInfoReq(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if(obj.stCSRefreshFriendInfoReq == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = obj.stCSRefreshFriendInfoReq.pack(ref destBuf,cutVer);
			if(ret!= TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;
		}
		/// <summary>
		/// Delegates packing of stCSNotifyFriendListInfo. The return value is either the union-null
		/// code or the child's own result, with no third outcome.
		/// </summary>
		static TdrError.ErrorType pack_stCSNotifyFriendListInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if(obj.stCSNotifyFriendListInfo == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = obj.stCSNotifyFriendListInfo.pack(ref destBuf,cutVer);
			if(ret!= TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;
		}
		/// <summary>
		/// Serialises the stCSNotifyBlackPlayerInfo member. The control flow is the same as the
		/// other members: guard against null, call pack, return its code.
		/// </summary>
		static TdrError.ErrorType pack_stCSNotifyBlackPlayerInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if(obj.stCSNotifyBlackPlayerInfo == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = obj.stCSNotifyBlackPlayerInfo.pack(ref destBuf,cutVer);
			if(ret!= TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;
		}
		/// <summary>
		/// Writes stCSNotifyFriendOnlineInfo. cutVer reaches the member untouched, so any
		/// version-dependent choice of fields is made inside the member, not here.
		/// </summary>
		static TdrError.ErrorType pack_stCSNotifyFriendOnlineInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if(obj.stCSNotifyFriendOnlineInfo == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = obj.stCSNotifyFriendOnlineInfo.pack(ref destBuf,cutVer);
			if(ret!= TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;
		}
		/// <summary>
		/// Packs stCSFriendQueryPlayerInfoByNameReq into destBuf through the member's pack. The
		/// method fails with the union-null code when that member is null.
		/// </summary>
		static TdrError.ErrorType pack_stCSFriendQueryPlayerInfoByNameReq(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if(obj.stCSFriendQueryPlayerInfoByNameReq == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = obj.stCSFriendQueryPlayerInfoByNameReq.pack(ref destBuf,cutVer);
			if(ret!= TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;
		}
		/// <summary>
		/// Packs the stCSFriendQueryPlayerInfoByNameRes member. This is the counterpart of the
		/// request above, and the same null and error rules apply.
		/// </summary>
		static TdrError.ErrorType pack_stCSFriendQueryPlayerInfoByNameRes(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if(obj.stCSFriendQueryPlayerInfoByNameRes == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = obj.stCSFriendQueryPlayerInfoByNameRes.pack(ref destBuf,cutVer);
			if(ret!= TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;
		}
		/// <summary>
		/// Writes stCSNotifyFriendLevelInfo. No bytes are produced by this wrapper itself; all
		/// output comes from the member.
		/// </summary>
		static TdrError.ErrorType pack_stCSNotifyFriendLevelInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if(obj.stCSNotifyFriendLevelInfo == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = obj.stCSNotifyFriendLevelInfo.pack(ref destBuf,cutVer);
			if(ret!= TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;
		}
		/// <summary>
		/// Handles stCSNotifyBlackerLevelInfo. A missing member stops packing here with
		/// TDR_ERR_UNION_SELECTE_FIELD_IS_NULL before the buffer is used.
		/// </summary>
		static TdrError.ErrorType pack_stCSNotifyBlackerLevelInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if(obj.stCSNotifyBlackerLevelInfo == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = obj.stCSNotifyBlackerLevelInfo.pack(ref destBuf,cutVer);
			if(ret!= TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;
		}
		/// <summary>
		/// Serialises stCSFriendNotifyUpdateAffinityPoint by delegating to its pack. Whatever code
		/// that call returns is passed back without change.
		/// </summary>
		static TdrError.ErrorType pack_stCSFriendNotifyUpdateAffinityPoint(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if(obj.stCSFriendNotifyUpdateAffinityPoint == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = obj.stCSFriendNotifyUpdateAffinityPoint.pack(ref destBuf,cutVer);
			if(ret!= TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;
		}
		/// <summary>
		/// Packs stCSGetReCommendFriendReq. The caller's destBuf variable is shared by ref with the
		/// member's pack for the length of the call.
		/// </summary>
		static TdrError.ErrorType pack_stCSGetReCommendFriendReq(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if(obj.stCSGetReCommendFriendReq == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = obj.stCSGetReCommendFriendReq.pack(ref destBuf,cutVer);
			if(ret!= TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;
		}
		/// <summary>
		/// Writes the stCSGetReCommendFriendRes member. The method returns the member's pack
		/// result, or the union-null error if the member was never assigned.
		/// </summary>
		static TdrError.ErrorType pack_stCSGetReCommendFriendRes(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if(obj.stCSGetReCommendFriendRes == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = obj.stCSGetReCommendFriendRes.pack(ref destBuf,cutVer);
			if(ret!= TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;
		}
		/// <summary>
		/// Packs stCSReqPlayerOnlineInfo. Like every method in this region, it checks only for null
		/// and does no other checks on the member's contents.
		/// </summary>
		static TdrError.ErrorType pack_stCSReqPlayerOnlineInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if(obj.stCSReqPlayerOnlineInfo == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = obj.stCSReqPlayerOnlineInfo.pack(ref destBuf,cutVer);
			if(ret!= TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;
		}
		/// <summary>
		/// Serialises stCSResPlayerOnlineInfo. A successful return means only that the member's
		/// pack reported TDR_NO_ERROR.
		/// </summary>
		static TdrError.ErrorType pack_stCSResPlayerOnlineInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if(obj.stCSResPlayerOnlineInfo == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = obj.stCSResPlayerOnlineInfo.pack(ref destBuf,cutVer);
			if(ret!= TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;
		}
		/// <summary>
		/// Handles stCSNotifyAnswerBegin. The member is packed with the caller's cutVer, and its
		/// error code is returned unchanged.
		/// </summary>
		static TdrError.ErrorType pack_stCSNotifyAnswerBegin(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if(obj.stCSNotifyAnswerBegin == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = obj.stCSNotifyAnswerBegin.pack(ref destBuf,cutVer);
			if(ret!= TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;
		}
		/// <summary>
		/// Writes stCSNotifyQuestionInfo into destBuf. When the member is null, the method returns
		/// immediately and no pack call is made.
		/// </summary>
		static TdrError.ErrorType pack_stCSNotifyQuestionInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if(obj.stCSNotifyQuestionInfo == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = obj.stCSNotifyQuestionInfo.pack(ref destBuf,cutVer);
			if(ret!= TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;
		}
		/// <summary>
		/// Packs stCSReqAnswerQuestion by calling its own pack. The only work done here is the null
		/// guard and returning the result.
		/// </summary>
		static TdrError.ErrorType pack_stCSReqAnswerQuestion(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if(obj.stCSReqAnswerQuestion == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = obj.stCSReqAnswerQuestion.pack(ref destBuf,cutVer);
			if(ret!= TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;
		}
		/// <summary>
		/// Serialises the stCSResAnswerQuestion member. The result is the union-null code or the
		/// member's own pack code.
		/// </summary>
		static TdrError.ErrorType pack_stCSResAnswerQuestion(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if(obj.stCSResAnswerQuestion == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = obj.stCSResAnswerQuestion.pack(ref destBuf,cutVer);
			if(ret!= TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;
		}
		/// <summary>
		/// Packs stCSNotifyAwardInfo. Output goes into the same destBuf the caller passed in,
		/// because the parameter is forwarded by ref.
		/// </summary>
		static TdrError.ErrorType pack_stCSNotifyAwardInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if(obj.stCSNotifyAwardInfo == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = obj.stCSNotifyAwardInfo.pack(ref destBuf,cutVer);
			if(ret!= TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;
		}
		/// <summary>
		/// Writes stCSNotifyAnswerEnd. A null member is reported as an error rather than being
		/// packed as empty.
		/// </summary>
		static TdrError.ErrorType pack_stCSNotifyAnswerEnd(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if(obj.stCSNotifyAnswerEnd == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = obj.stCSNotifyAnswerEnd.pack(ref destBuf,cutVer);
			if(ret!= TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;
		}
		/// <summary>
		/// Handles stCSReqJoinAnswer. It returns whatever the member's pack returns, including
		/// TDR_NO_ERROR on success.
		/// </summary>
		static TdrError.ErrorType pack_stCSReqJoinAnswer(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if(obj.stCSReqJoinAnswer == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = obj.stCSReqJoinAnswer.pack(ref destBuf,cutVer);
			if(ret!= TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;
		}
		/// <summary>
		/// Packs stCSReqExitAnswer. On null the buffer is left unchanged and the union-null code is
		/// returned.
		/// </summary>
		static TdrError.ErrorType pack_stCSReqExitAnswer(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if(obj.stCSReqExitAnswer == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = obj.stCSReqExitAnswer.pack(ref destBuf,cutVer);
			if(ret!= TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;
		}
		/// <summary>
		/// Serialises stCSNotifyAnswerInfo through its pack, passing destBuf by ref and cutVer by
		/// value.
		/// </summary>
		static TdrError.ErrorType pack_stCSNotifyAnswerInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if(obj.stCSNotifyAnswerInfo == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = obj.stCSNotifyAnswerInfo.pack(ref destBuf,cutVer);
			if(ret!= TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;
		}
		/// <summary>
		/// Writes the stCSNotifyMMQuestionInfo member. Same null guard and error pass-through as
		/// the surrounding methods.
		/// </summary>
		static TdrError.ErrorType pack_stCSNotifyMMQuestionInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if(obj.stCSNotifyMMQuestionInfo == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = obj.stCSNotifyMMQuestionInfo.pack(ref destBuf,cutVer);
			if(ret!= TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;
		}
		/// <summary>
		/// Packs stCSReqUpdateDengMiInfo. The method only forwards the work; all encoding of fields
		/// lives in the member type.
		/// </summary>
		static TdrError.ErrorType pack_stCSReqUpdateDengMiInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if(obj.stCSReqUpdateDengMiInfo == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = obj.stCSReqUpdateDengMiInfo.pack(ref destBuf,cutVer);
			if(ret!= TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;
		}
		/// <summary>
		/// Handles stCSNotifyDengMiInfo. The method returns TDR_ERR_UNION_SELECTE_FIELD_IS_NULL if
		/// the member is unset; otherwise it returns the code from the member's pack.
		/// </summary>
		static TdrError.ErrorType pack_stCSNotifyDengMiInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if(obj.stCSNotifyDengMiInfo == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = obj.stCSNotifyDengMiInfo.pack(ref destBuf,cutVer);
			if(ret!= TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;
		}
		/// <summary>
		/// Serialises stCSNotifyDengMiEnd. No state outside obj and destBuf is read or changed.
		/// </summary>
		static TdrError.ErrorType pack_stCSNotifyDengMiEnd(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if(obj.stCSNotifyDengMiEnd == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = obj.stCSNotifyDengMiEnd.pack(ref destBuf,cutVer);
			if(ret!= TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;
		}
		/// <summary>
		/// Packs stCSReqDengMiTimeState into the caller's buffer by calling the member's pack
		/// method.
		/// </summary>
		static TdrError.ErrorType pack_stCSReqDengMiTimeState(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if(obj.stCSReqDengMiTimeState == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = obj.stCSReqDengMiTimeState.pack(ref destBuf,cutVer);
			if(ret!= TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;
		}
		/// <summary>
		/// Writes stCSResDengMiTimeState. This pairs with the request member above and follows the
		/// same null check and pass-through.
		/// </summary>
		static TdrError.ErrorType pack_stCSResDengMiTimeState(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if(obj.stCSResDengMiTimeState == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = obj.stCSResDengMiTimeState.pack(ref destBuf,cutVer);
			if(ret!= TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;
		}
		/// <summary>
		/// Packs stCSReqCurrentLevelSealInfo. Any failure inside the member's pack stops here and
		/// is handed back to the caller.
		/// </summary>
		static TdrError.ErrorType pack_stCSReqCurrentLevelSealInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if(obj.stCSReqCurrentLevelSealInfo == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = obj.stCSReqCurrentLevelSealInfo.pack(ref destBuf,cutVer);
			if(ret!= TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;
		}
		/// <summary>
		/// Serialises the stCSNotifyCurrentLevelSealInfo member. On null, nothing is written and
		/// the union-null code results.
		/// </summary>
		static TdrError.ErrorType pack_stCSNotifyCurrentLevelSealInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if(obj.stCSNotifyCurrentLevelSealInfo == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = obj.stCSNotifyCurrentLevelSealInfo.pack(ref destBuf,cutVer);
			if(ret!= TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;
		}
		/// <summary>
		/// Handles stCSNotifyFirstLevelSealBatton. The return value comes from the member's pack
		/// whenever the member is present.
		/// </summary>
		static TdrError.ErrorType pack_stCSNotifyFirstLevelSealBatton(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if(obj.stCSNotifyFirstLevelSealBatton == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = obj.stCSNotifyFirstLevelSealBatton.pack(ref destBuf,cutVer);
			if(ret!= TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;
		}
		/// <summary>
		/// Packs stCSNotifyNotAddExpByLevelSeal. cutVer is forwarded so the member packs against
		/// the same version as the rest of the message.
		/// </summary>
		static TdrError.ErrorType pack_stCSNotifyNotAddExpByLevelSeal(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if(obj.stCSNotifyNotAddExpByLevelSeal == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = obj.stCSNotifyNotAddExpByLevelSeal.pack(ref destBuf,cutVer);
			if(ret!= TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;
		}
		/// <summary>
		/// Writes stCSNotifyAnnounceSealBreakBatton through its pack. The method returns early with
		/// an error if the member is null.
		/// </summary>
		static TdrError.ErrorType pack_stCSNotifyAnnounceSealBreakBatton(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if(obj.stCSNotifyAnnounceSealBreakBatton == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = obj.stCSNotifyAnnounceSealBreakBatton.pack(ref destBuf,cutVer);
			if(ret!= TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;
		}
		/// <summary>
		/// Packs stCSReqTianmingInfo. Only this one member of obj is read; the other union members
		/// are ignored.
		/// </summary>
		static TdrError.ErrorType pack_stCSReqTianmingInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if(obj.stCSReqTianmingInfo == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = obj.stCSReqTianmingInfo.pack(ref destBuf,cutVer);
			if(ret!= TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;
		}
		/// <summary>
		/// Serialises stCSResTianmingInfo and returns the member's result code unchanged.
		/// </summary>
		static TdrError.ErrorType pack_stCSResTianmingInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if(obj.stCSResTianmingInfo == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = obj.stCSResTianmingInfo.pack(ref destBuf,cutVer);
			if(ret!= TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;
		}
		/// <summary>
		/// Handles stCSReqUpgadeTianming. The null guard keeps pack from being called on a missing
		/// member.
		/// </summary>
		static TdrError.ErrorType pack_stCSReqUpgadeTianming(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if(obj.stCSReqUpgadeTianming == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = obj.stCSReqUpgadeTianming.pack(ref destBuf,cutVer);
			if(ret!= TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;
		}
		/// <summary>
		/// Packs stCSResUpgadeTianming. The output is decided entirely by the member's pack, with
		/// the caller's buffer shared by ref.
		/// </summary>
		static TdrError.ErrorType pack_stCSResUpgadeTianming(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if(obj.stCSResUpgadeTianming == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = obj.stCSResUpgadeTianming.pack(ref destBuf,cutVer);
			if(ret!= TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;
		}
		/// <summary>
		/// Writes stCSNotifyAddTianmingExp. The method yields the union-null error or the member's
		/// own status.
		/// </summary>
		static TdrError.ErrorType pack_stCSNotifyAddTianmingExp(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if(obj.stCSNotifyAddTianmingExp == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = obj.stCSNotifyAddTianmingExp.pack(ref destBuf,cutVer);
			if(ret!= TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;
		}
		/// <summary>
		/// Serialises stCSNotifyStatuaryRoleDataInfo by delegating to its pack with the same
		/// destBuf and cutVer.
		/// </summary>
		static TdrError.ErrorType pack_stCSNotifyStatuaryRoleDataInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if(obj.stCSNotifyStatuaryRoleDataInfo == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = obj.stCSNotifyStatuaryRoleDataInfo.pack(ref destBuf,cutVer);
			if(ret!= TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;
		}
		/// <summary>
		/// Packs stCSReqStatuaryCanBai. A null member ends the call with
		/// TDR_ERR_UNION_SELECTE_FIELD_IS_NULL before any write happens.
		/// </summary>
		static TdrError.ErrorType pack_stCSReqStatuaryCanBai(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if(obj.stCSReqStatuaryCanBai == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = obj.stCSReqStatuaryCanBai.pack(ref destBuf,cutVer);
			if(ret!= TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;
		}
		/// <summary>
		/// Handles stCSResStatuaryCanBai. Whatever the member's pack returns, success or error, is
		/// returned as is.
		/// </summary>
		static TdrError.ErrorType pack_stCSResStatuaryCanBai(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if(obj.stCSResStatuaryCanBai == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = obj.stCSResStatuaryCanBai.pack(ref destBuf,cutVer);
			if(ret!= TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;
		}
		/// <summary>
		/// Packs stCSReqStatuaryWish into destBuf through the member's own pack method.
		/// </summary>
		static TdrError.ErrorType pack_stCSReqStatuaryWish(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if(obj.stCSReqStatuaryWish == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = obj.stCSReqStatuaryWish.pack(ref destBuf,cutVer);
			if(ret!= TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;
		}
		/// <summary>
		/// Writes the stCSResStatuaryWish member. The same null check and pass-through of the
		/// result apply as for the request member above.
		/// </summary>
		static TdrError.ErrorType pack_stCSResStatuaryWish(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if(obj.stCSResStatuaryWish == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = obj.stCSResStatuaryWish.pack(ref destBuf,cutVer);
			if(ret!= TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;
		}
		/// <summary>
		/// Packs the member named stCSNoitfyStatuaryWishConsumeMoney. The name must match the field
		/// exactly, as spelled here, for the null check and the pack call to compile.
		/// </summary>
		static TdrError.ErrorType pack_stCSNoitfyStatuaryWishConsumeMoney(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if(obj.stCSNoitfyStatuaryWishConsumeMoney == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = obj.stCSNoitfyStatuaryWishConsumeMoney.pack(ref destBuf,cutVer);
			if(ret!= TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;
		}
		/// <summary>
		/// Serialises stCSNoitfyStatuaryCanBaiNum. The field name is used exactly as it is spelled
		/// on obj. The method returns the null error or the member's pack code.
		/// </summary>
		static TdrError.ErrorType pack_stCSNoitfyStatuaryCanBaiNum(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if(obj.stCSNoitfyStatuaryCanBaiNum == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = obj.stCSNoitfyStatuaryCanBaiNum.pack(ref destBuf,cutVer);
			if(ret!= TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;
		}
		/// <summary>
		/// Packs stCSReqWCKingStatuaryData, the last member handled in this region. If the member
		/// is null, it returns the union-null code without writing; otherwise it returns the result
		/// of the member's pack on the shared destBuf.
		/// </summary>
		static TdrError.ErrorType pack_stCSReqWCKingStatuaryData(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if(obj.stCSReqWCKingStatuaryData == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = obj.stCSReqWCKingStatuaryData.pack(ref destBuf,cutVer);
			if(ret!= TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;
		}
		#endregion
	}
}
