/*
 * Decodes individual sub-messages of a CSMsgBody from a TdrReadBuf, with one private static method
 * per member field. Every method takes the same steps: make sure the target field holds an
 * instance, pass the buffer and the cutVer value to that instance's own load, and return the
 * TdrError code it reports. The buffer is passed by ref all the way down, so the caller's buffer
 * variable reflects whatever reading the nested load did. None of the methods calls another. Their
 * only shared state is the CSMsgBody they write into.
 */
namespace net
{
	public partial class CSMsgBody
	{
		/// <summary>
		/// Fills obj.stCSSummonFollowArmyTeamMemberReq from srcBuf. The result is exactly the code
		/// returned by that member's load, so TDR_NO_ERROR comes back only when the nested load
		/// reported it.
		/// </summary>
		private static TdrError.ErrorType load_stCSSummonFollowArmyTeamMemberReq(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			// The success value set here is always overwritten by the nested load's result before
			// any return, so it never reaches the caller by itself.
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			// The field is allocated only when it is missing. A field left over from an earlier
			// decode into the same obj is reused rather than replaced, and the nested load writes
			// into that existing instance.
			if (obj.stCSSummonFollowArmyTeamMemberReq == null)
			{
				obj.stCSSummonFollowArmyTeamMemberReq = new CSSummonFollowArmyTeamMemberReq();
			}

			// cutVer is forwarded unchanged. Anything that depends on it is decided inside the
			// nested type's load, not in this method.
			iRet = obj.stCSSummonFollowArmyTeamMemberReq.load(ref srcBuf, cutVer);
			// Both branches return iRet, so an error code passes up unchanged. The field keeps the
			// instance assigned above even when loading it failed.
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}


			// Only reached when the nested load returned TDR_NO_ERROR.
			return iRet;
		}

		/// <summary>
		/// Applies the same pattern to obj.stCSReqFollowArmyTeamMemberInfo. This method touches
		/// only that field of obj; every other member keeps what it held before the call.
		/// </summary>
		private static TdrError.ErrorType load_stCSReqFollowArmyTeamMemberInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			// Example: on a fresh obj this field is null, so a new CSReqFollowArmyTeamMemberInfo
			// is created. On a second decode into the same obj the null test fails, and the first
			// instance is loaded again.
			if (obj.stCSReqFollowArmyTeamMemberInfo == null)
			{
				obj.stCSReqFollowArmyTeamMemberInfo = new CSReqFollowArmyTeamMemberInfo();
			}

			iRet = obj.stCSReqFollowArmyTeamMemberInfo.load(ref srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}


			return iRet;
		}

		/// <summary>
		/// Decodes into obj.stCSNotifyFollowArmyTeamMemberInfo. The method does no validation and
		/// no byte counting of its own; reading the data and reporting problems is left entirely to
		/// the nested load.
		/// </summary>
		private static TdrError.ErrorType load_stCSNotifyFollowArmyTeamMemberInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyFollowArmyTeamMemberInfo == null)
			{
				obj.stCSNotifyFollowArmyTeamMemberInfo = new CSNotifyFollowArmyTeamMemberInfo();
			}

			// srcBuf is passed by ref, so any change the nested load makes to the buffer variable
			// is visible to whoever called this method.
			iRet = obj.stCSNotifyFollowArmyTeamMemberInfo.load(ref srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}


			return iRet;
		}

		/// <summary>
		/// Decodes into obj.stCSNotifyFollowArmyLeaderChangeJimao using the same allocate-then-load
		/// steps.
		/// </summary>
		private static TdrError.ErrorType load_stCSNotifyFollowArmyLeaderChangeJimao(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyFollowArmyLeaderChangeJimao == null)
			{
				obj.stCSNotifyFollowArmyLeaderChangeJimao = new CSNotifyFollowArmyLeaderChangeJimao();
			}

			// The field is assigned before this call, so obj already refers to the instance while
			// it is being read, and still does if the read returns an error.
			iRet = obj.stCSNotifyFollowArmyLeaderChangeJimao.load(ref srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}


			return iRet;
		}

		/// <summary>
		/// Decodes into obj.stCSAddFriendReq. obj itself must not be null, because its field is
		/// read before anything else and a null obj throws at that first access.
		/// </summary>
		private static TdrError.ErrorType load_stCSAddFriendReq(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSAddFriendReq == null)
			{
				obj.stCSAddFriendReq = new CSAddFriendReq();
			}

			iRet = obj.stCSAddFriendReq.load(ref srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}


			return iRet;
		}

		/// <summary>
		/// Decodes into obj.stCSNotifyAddFriend and returns whatever CSNotifyAddFriend.load
		/// returns, with no translation of the error code.
		/// </summary>
		private static TdrError.ErrorType load_stCSNotifyAddFriend(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyAddFriend == null)
			{
				obj.stCSNotifyAddFriend = new CSNotifyAddFriend();
			}

			iRet = obj.stCSNotifyAddFriend.load(ref srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}


			return iRet;
		}

		/// <summary>
		/// Decodes into obj.stCSDelFriendReq. When the field is already set, no allocation happens
		/// and the call costs only the nested load.
		/// </summary>
		private static TdrError.ErrorType load_stCSDelFriendReq(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSDelFriendReq == null)
			{
				obj.stCSDelFriendReq = new CSDelFriendReq();
			}

			iRet = obj.stCSDelFriendReq.load(ref srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}


			return iRet;
		}

		/// <summary>
		/// Decodes into obj.stCSNotifyDelFriend. The method does not catch anything, so an
		/// exception from the constructor or from load propagates to the caller.
		/// </summary>
		private static TdrError.ErrorType load_stCSNotifyDelFriend(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyDelFriend == null)
			{
				obj.stCSNotifyDelFriend = new CSNotifyDelFriend();
			}

			iRet = obj.stCSNotifyDelFriend.load(ref srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}


			return iRet;
		}

		/// <summary>
		/// Decodes into obj.stCSAnswerAddFriend. The result is TDR_NO_ERROR on success, otherwise
		/// the nested load's error unchanged.
		/// </summary>
		private static TdrError.ErrorType load_stCSAnswerAddFriend(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSAnswerAddFriend == null)
			{
				obj.stCSAnswerAddFriend = new CSAnswerAddFriend();
			}

			iRet = obj.stCSAnswerAddFriend.load(ref srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}


			return iRet;
		}

		/// <summary>
		/// Decodes into obj.stCSAddBlackListPlayerReq. The field is created on first use and reused
		/// on later calls with the same obj.
		/// </summary>
		private static TdrError.ErrorType load_stCSAddBlackListPlayerReq(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSAddBlackListPlayerReq == null)
			{
				obj.stCSAddBlackListPlayerReq = new CSAddBlackListPlayerReq();
			}

			iRet = obj.stCSAddBlackListPlayerReq.load(ref srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}


			return iRet;
		}

		/// <summary>
		/// Decodes into obj.stCSNotifyAddBlackListPlayer. Only the instance's own load reads bytes;
		/// this wrapper consumes nothing from srcBuf directly.
		/// </summary>
		private static TdrError.ErrorType load_stCSNotifyAddBlackListPlayer(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyAddBlackListPlayer == null)
			{
				obj.stCSNotifyAddBlackListPlayer = new CSNotifyAddBlackListPlayer();
			}

			iRet = obj.stCSNotifyAddBlackListPlayer.load(ref srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}


			return iRet;
		}

		/// <summary>
		/// Decodes into obj.stCSDelBlackListPlayerReq. The same cutVer value given by the caller is
		/// handed to the nested load.
		/// </summary>
		private static TdrError.ErrorType load_stCSDelBlackListPlayerReq(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSDelBlackListPlayerReq == null)
			{
				obj.stCSDelBlackListPlayerReq = new CSDelBlackListPlayerReq();
			}

			iRet = obj.stCSDelBlackListPlayerReq.load(ref srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}


			return iRet;
		}

		/// <summary>
		/// Decodes into obj.stCSNotifyDelBlackListPlayer. After the call this field is never null,
		/// whether or not loading succeeded.
		/// </summary>
		private static TdrError.ErrorType load_stCSNotifyDelBlackListPlayer(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyDelBlackListPlayer == null)
			{
				obj.stCSNotifyDelBlackListPlayer = new CSNotifyDelBlackListPlayer();
			}

			iRet = obj.stCSNotifyDelBlackListPlayer.load(ref srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}


			return iRet;
		}

		/// <summary>
		/// Decodes into obj.stCSNotifyInviteFriendInfo by way of CSNotifyInviteFriendInfo.load,
		/// which produces the status code returned here.
		/// </summary>
		private static TdrError.ErrorType load_stCSNotifyInviteFriendInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyInviteFriendInfo == null)
			{
				obj.stCSNotifyInviteFriendInfo = new CSNotifyInviteFriendInfo();
			}

			iRet = obj.stCSNotifyInviteFriendInfo.load(ref srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}


			return iRet;
		}

		/// <summary>
		/// Decodes into obj.stCSRefreshFriendInfoReq. Because the method is static and receives obj
		/// explicitly, the target body is chosen by the caller, not by an instance.
		/// </summary>
		private static TdrError.ErrorType load_stCSRefreshFriendInfoReq(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSRefreshFriendInfoReq == null)
			{
				obj.stCSRefreshFriendInfoReq = new CSRefreshFriendInfoReq();
			}

			iRet = obj.stCSRefreshFriendInfoReq.load(ref srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}


			return iRet;
		}

		/// <summary>
		/// Decodes into obj.stCSNotifyFriendListInfo. Any reading of repeated entries inside this
		/// message is done by the nested load, not here.
		/// </summary>
		private static TdrError.ErrorType load_stCSNotifyFriendListInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyFriendListInfo == null)
			{
				obj.stCSNotifyFriendListInfo = new CSNotifyFriendListInfo();
			}

			iRet = obj.stCSNotifyFriendListInfo.load(ref srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}


			return iRet;
		}

		/// <summary>
		/// Decodes into obj.stCSNotifyBlackPlayerInfo by reusing or creating the instance and then
		/// returning the status of its load.
		/// </summary>
		private static TdrError.ErrorType load_stCSNotifyBlackPlayerInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyBlackPlayerInfo == null)
			{
				obj.stCSNotifyBlackPlayerInfo = new CSNotifyBlackPlayerInfo();
			}

			iRet = obj.stCSNotifyBlackPlayerInfo.load(ref srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}


			return iRet;
		}

		/// <summary>
		/// Decodes into obj.stCSNotifyFriendOnlineInfo. The nested load's error is returned at
		/// once, and nothing after that call runs on failure.
		/// </summary>
		private static TdrError.ErrorType load_stCSNotifyFriendOnlineInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyFriendOnlineInfo == null)
			{
				obj.stCSNotifyFriendOnlineInfo = new CSNotifyFriendOnlineInfo();
			}

			iRet = obj.stCSNotifyFriendOnlineInfo.load(ref srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}


			return iRet;
		}

		/// <summary>
		/// Decodes into obj.stCSFriendQueryPlayerInfoByNameReq. This is the request side of the
		/// pair whose response is handled by the next method.
		/// </summary>
		private static TdrError.ErrorType load_stCSFriendQueryPlayerInfoByNameReq(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSFriendQueryPlayerInfoByNameReq == null)
			{
				obj.stCSFriendQueryPlayerInfoByNameReq = new CSFriendQueryPlayerInfoByNameReq();
			}

			iRet = obj.stCSFriendQueryPlayerInfoByNameReq.load(ref srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}


			return iRet;
		}

		/// <summary>
		/// Decodes into obj.stCSFriendQueryPlayerInfoByNameRes. It is independent of the request
		/// method above; neither one reads the other's field.
		/// </summary>
		private static TdrError.ErrorType load_stCSFriendQueryPlayerInfoByNameRes(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSFriendQueryPlayerInfoByNameRes == null)
			{
				obj.stCSFriendQueryPlayerInfoByNameRes = new CSFriendQueryPlayerInfoByNameRes();
			}

			iRet = obj.stCSFriendQueryPlayerInfoByNameRes.load(ref srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}


			return iRet;
		}

		/// <summary>
		/// Decodes into obj.stCSNotifyFriendLevelInfo through the same null check, load call and
		/// pass-through of the status code.
		/// </summary>
		private static TdrError.ErrorType load_stCSNotifyFriendLevelInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyFriendLevelInfo == null)
			{
				obj.stCSNotifyFriendLevelInfo = new CSNotifyFriendLevelInfo();
			}

			iRet = obj.stCSNotifyFriendLevelInfo.load(ref srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}


			return iRet;
		}

		/// <summary>
		/// Decodes into obj.stCSNotifyBlackerLevelInfo. The returned value is the nested load's
		/// code, so callers compare it against TDR_NO_ERROR.
		/// </summary>
		private static TdrError.ErrorType load_stCSNotifyBlackerLevelInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyBlackerLevelInfo == null)
			{
				obj.stCSNotifyBlackerLevelInfo = new CSNotifyBlackerLevelInfo();
			}

			iRet = obj.stCSNotifyBlackerLevelInfo.load(ref srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}


			return iRet;
		}

		/// <summary>
		/// Decodes into obj.stCSFriendNotifyUpdateAffinityPoint. An instance that is already
		/// present keeps its identity, so references held elsewhere see the newly loaded data.
		/// </summary>
		private static TdrError.ErrorType load_stCSFriendNotifyUpdateAffinityPoint(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSFriendNotifyUpdateAffinityPoint == null)
			{
				obj.stCSFriendNotifyUpdateAffinityPoint = new CSFriendNotifyUpdateAffinityPoint();
			}

			iRet = obj.stCSFriendNotifyUpdateAffinityPoint.load(ref srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}


			return iRet;
		}

		/// <summary>
		/// Decodes into obj.stCSGetReCommendFriendReq, creating the instance only when the field is
		/// null.
		/// </summary>
		private static TdrError.ErrorType load_stCSGetReCommendFriendReq(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSGetReCommendFriendReq == null)
			{
				obj.stCSGetReCommendFriendReq = new CSGetReCommendFriendReq();
			}

			iRet = obj.stCSGetReCommendFriendReq.load(ref srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}


			return iRet;
		}

		/// <summary>
		/// Decodes into obj.stCSGetReCommendFriendRes, returning the nested load's status without
		/// changing it.
		/// </summary>
		private static TdrError.ErrorType load_stCSGetReCommendFriendRes(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSGetReCommendFriendRes == null)
			{
				obj.stCSGetReCommendFriendRes = new CSGetReCommendFriendRes();
			}

			iRet = obj.stCSGetReCommendFriendRes.load(ref srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}


			return iRet;
		}

		/// <summary>
		/// Decodes into obj.stCSReqPlayerOnlineInfo. All read progress on srcBuf comes from the
		/// nested load, which receives the buffer by ref.
		/// </summary>
		private static TdrError.ErrorType load_stCSReqPlayerOnlineInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqPlayerOnlineInfo == null)
			{
				obj.stCSReqPlayerOnlineInfo = new CSReqPlayerOnlineInfo();
			}

			iRet = obj.stCSReqPlayerOnlineInfo.load(ref srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}


			return iRet;
		}

		/// <summary>
		/// Decodes into obj.stCSResPlayerOnlineInfo. It is separate from the request method above
		/// and writes only its own field.
		/// </summary>
		private static TdrError.ErrorType load_stCSResPlayerOnlineInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResPlayerOnlineInfo == null)
			{
				obj.stCSResPlayerOnlineInfo = new CSResPlayerOnlineInfo();
			}

			iRet = obj.stCSResPlayerOnlineInfo.load(ref srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}


			return iRet;
		}

		/// <summary>
		/// Decodes into obj.stCSNotifyAnswerBegin by ensuring the instance exists and returning its
		/// load result.
		/// </summary>
		private static TdrError.ErrorType load_stCSNotifyAnswerBegin(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyAnswerBegin == null)
			{
				obj.stCSNotifyAnswerBegin = new CSNotifyAnswerBegin();
			}

			iRet = obj.stCSNotifyAnswerBegin.load(ref srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}


			return iRet;
		}

		/// <summary>
		/// Decodes into obj.stCSNotifyQuestionInfo. A failed load leaves the field set to the
		/// instance being read, not back at null.
		/// </summary>
		private static TdrError.ErrorType load_stCSNotifyQuestionInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyQuestionInfo == null)
			{
				obj.stCSNotifyQuestionInfo = new CSNotifyQuestionInfo();
			}

			iRet = obj.stCSNotifyQuestionInfo.load(ref srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}


			return iRet;
		}

		/// <summary>
		/// Decodes into obj.stCSReqAnswerQuestion with the caller's srcBuf and cutVer passed
		/// straight through.
		/// </summary>
		private static TdrError.ErrorType load_stCSReqAnswerQuestion(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqAnswerQuestion == null)
			{
				obj.stCSReqAnswerQuestion = new CSReqAnswerQuestion();
			}

			iRet = obj.stCSReqAnswerQuestion.load(ref srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}


			return iRet;
		}

		/// <summary>
		/// Decodes into obj.stCSResAnswerQuestion. The method adds no checks beyond the null test
		/// on the field.
		/// </summary>
		private static TdrError.ErrorType load_stCSResAnswerQuestion(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResAnswerQuestion == null)
			{
				obj.stCSResAnswerQuestion = new CSResAnswerQuestion();
			}

			iRet = obj.stCSResAnswerQuestion.load(ref srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}


			return iRet;
		}

		/// <summary>
		/// Decodes into obj.stCSNotifyAwardInfo. Whatever the nested load reports, success or
		/// error, is what this method returns.
		/// </summary>
		private static TdrError.ErrorType load_stCSNotifyAwardInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyAwardInfo == null)
			{
				obj.stCSNotifyAwardInfo = new CSNotifyAwardInfo();
			}

			iRet = obj.stCSNotifyAwardInfo.load(ref srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}


			return iRet;
		}

		/// <summary>
		/// Decodes into obj.stCSNotifyAnswerEnd, reusing an existing instance if an earlier decode
		/// left one.
		/// </summary>
		private static TdrError.ErrorType load_stCSNotifyAnswerEnd(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyAnswerEnd == null)
			{
				obj.stCSNotifyAnswerEnd = new CSNotifyAnswerEnd();
			}

			iRet = obj.stCSNotifyAnswerEnd.load(ref srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}


			return iRet;
		}

		/// <summary>
		/// Decodes into obj.stCSReqJoinAnswer. The only side effects here are the possible
		/// allocation and whatever the nested load does.
		/// </summary>
		private static TdrError.ErrorType load_stCSReqJoinAnswer(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqJoinAnswer == null)
			{
				obj.stCSReqJoinAnswer = new CSReqJoinAnswer();
			}

			iRet = obj.stCSReqJoinAnswer.load(ref srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}


			return iRet;
		}

		/// <summary>
		/// Decodes into obj.stCSReqExitAnswer through the shared allocate-then-load steps, with the
		/// status passed up unchanged.
		/// </summary>
		private static TdrError.ErrorType load_stCSReqExitAnswer(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqExitAnswer == null)
			{
				obj.stCSReqExitAnswer = new CSReqExitAnswer();
			}

			iRet = obj.stCSReqExitAnswer.load(ref srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}


			return iRet;
		}

		/// <summary>
		/// Decodes into obj.stCSNotifyAnswerInfo. The field is set before reading begins, so obj
		/// refers to it even if the read stops early.
		/// </summary>
		private static TdrError.ErrorType load_stCSNotifyAnswerInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyAnswerInfo == null)
			{
				obj.stCSNotifyAnswerInfo = new CSNotifyAnswerInfo();
			}

			iRet = obj.stCSNotifyAnswerInfo.load(ref srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}


			return iRet;
		}

		/// <summary>
		/// Decodes into obj.stCSNotifyMMQuestionInfo by delegating every byte of reading to
		/// CSNotifyMMQuestionInfo.load.
		/// </summary>
		private static TdrError.ErrorType load_stCSNotifyMMQuestionInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyMMQuestionInfo == null)
			{
				obj.stCSNotifyMMQuestionInfo = new CSNotifyMMQuestionInfo();
			}

			iRet = obj.stCSNotifyMMQuestionInfo.load(ref srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}


			return iRet;
		}

		/// <summary>
		/// Decodes into obj.stCSReqUpdateDengMiInfo, creating the instance on first use with its
		/// parameterless constructor.
		/// </summary>
		private static TdrError.ErrorType load_stCSReqUpdateDengMiInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqUpdateDengMiInfo == null)
			{
				obj.stCSReqUpdateDengMiInfo = new CSReqUpdateDengMiInfo();
			}

			iRet = obj.stCSReqUpdateDengMiInfo.load(ref srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}


			return iRet;
		}

		/// <summary>
		/// Decodes into obj.stCSNotifyDengMiInfo and returns the nested load's code as is.
		/// </summary>
		private static TdrError.ErrorType load_stCSNotifyDengMiInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyDengMiInfo == null)
			{
				obj.stCSNotifyDengMiInfo = new CSNotifyDengMiInfo();
			}

			iRet = obj.stCSNotifyDengMiInfo.load(ref srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}


			return iRet;
		}

		/// <summary>
		/// Decodes into obj.stCSNotifyDengMiEnd. cutVer is not checked here; only the nested load
		/// interprets it.
		/// </summary>
		private static TdrError.ErrorType load_stCSNotifyDengMiEnd(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyDengMiEnd == null)
			{
				obj.stCSNotifyDengMiEnd = new CSNotifyDengMiEnd();
			}

			iRet = obj.stCSNotifyDengMiEnd.load(ref srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}


			return iRet;
		}

		/// <summary>
		/// Decodes into obj.stCSReqDengMiTimeState, the request half of the pair loaded by the next
		/// method.
		/// </summary>
		private static TdrError.ErrorType load_stCSReqDengMiTimeState(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqDengMiTimeState == null)
			{
				obj.stCSReqDengMiTimeState = new CSReqDengMiTimeState();
			}

			iRet = obj.stCSReqDengMiTimeState.load(ref srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}


			return iRet;
		}

		/// <summary>
		/// Decodes into obj.stCSResDengMiTimeState. Like each method here, it leaves the request
		/// field of the pair untouched.
		/// </summary>
		private static TdrError.ErrorType load_stCSResDengMiTimeState(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResDengMiTimeState == null)
			{
				obj.stCSResDengMiTimeState = new CSResDengMiTimeState();
			}

			iRet = obj.stCSResDengMiTimeState.load(ref srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}


			return iRet;
		}

		/// <summary>
		/// Decodes into obj.stCSReqCurrentLevelSealInfo, reusing the field when it is already
		/// populated.
		/// </summary>
		private static TdrError.ErrorType load_stCSReqCurrentLevelSealInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqCurrentLevelSealInfo == null)
			{
				obj.stCSReqCurrentLevelSealInfo = new CSReqCurrentLevelSealInfo();
			}

			iRet = obj.stCSReqCurrentLevelSealInfo.load(ref srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}


			return iRet;
		}

		/// <summary>
		/// Decodes into obj.stCSNotifyCurrentLevelSealInfo. An error from the nested load is
		/// returned at once, unchanged.
		/// </summary>
		private static TdrError.ErrorType load_stCSNotifyCurrentLevelSealInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyCurrentLevelSealInfo == null)
			{
				obj.stCSNotifyCurrentLevelSealInfo = new CSNotifyCurrentLevelSealInfo();
			}

			iRet = obj.stCSNotifyCurrentLevelSealInfo.load(ref srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}


			return iRet;
		}

		/// <summary>
		/// Decodes into obj.stCSNotifyFirstLevelSealBatton through the same null check and load
		/// call.
		/// </summary>
		private static TdrError.ErrorType load_stCSNotifyFirstLevelSealBatton(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyFirstLevelSealBatton == null)
			{
				obj.stCSNotifyFirstLevelSealBatton = new CSNotifyFirstLevelSealBatton();
			}

			iRet = obj.stCSNotifyFirstLevelSealBatton.load(ref srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}


			return iRet;
		}

		/// <summary>
		/// Decodes into obj.stCSNotifyNotAddExpByLevelSeal. The method itself never produces an
		/// error code; every code it returns comes from the nested load.
		/// </summary>
		private static TdrError.ErrorType load_stCSNotifyNotAddExpByLevelSeal(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyNotAddExpByLevelSeal == null)
			{
				obj.stCSNotifyNotAddExpByLevelSeal = new CSNotifyNotAddExpByLevelSeal();
			}

			iRet = obj.stCSNotifyNotAddExpByLevelSeal.load(ref srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}


			return iRet;
		}

		/// <summary>
		/// Decodes into obj.stCSNotifyAnnounceSealBreakBatton with the buffer passed by ref, so the
		/// caller sees the buffer as the nested load leaves it.
		/// </summary>
		private static TdrError.ErrorType load_stCSNotifyAnnounceSealBreakBatton(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyAnnounceSealBreakBatton == null)
			{
				obj.stCSNotifyAnnounceSealBreakBatton = new CSNotifyAnnounceSealBreakBatton();
			}

			iRet = obj.stCSNotifyAnnounceSealBreakBatton.load(ref srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}


			return iRet;
		}

		/// <summary>
		/// Decodes into obj.stCSReqTianmingInfo, creating the instance when the field is null and
		/// then loading it.
		/// </summary>
		private static TdrError.ErrorType load_stCSReqTianmingInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqTianmingInfo == null)
			{
				obj.stCSReqTianmingInfo = new CSReqTianmingInfo();
			}

			iRet = obj.stCSReqTianmingInfo.load(ref srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}


			return iRet;
		}

		/// <summary>
		/// Decodes into obj.stCSResTianmingInfo. Only this one field of obj changes in the call.
		/// </summary>
		private static TdrError.ErrorType load_stCSResTianmingInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResTianmingInfo == null)
			{
				obj.stCSResTianmingInfo = new CSResTianmingInfo();
			}

			iRet = obj.stCSResTianmingInfo.load(ref srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}


			return iRet;
		}

		/// <summary>
		/// Decodes into obj.stCSReqUpgadeTianming. The member and type names are used exactly as
		/// declared.
		/// </summary>
		private static TdrError.ErrorType load_stCSReqUpgadeTianming(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqUpgadeTianming == null)
			{
				obj.stCSReqUpgadeTianming = new CSReqUpgadeTianming();
			}

			iRet = obj.stCSReqUpgadeTianming.load(ref srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}


			return iRet;
		}

		/// <summary>
		/// Decodes into obj.stCSResUpgadeTianming, returning the status code from
		/// CSResUpgadeTianming.load.
		/// </summary>
		private static TdrError.ErrorType load_stCSResUpgadeTianming(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResUpgadeTianming == null)
			{
				obj.stCSResUpgadeTianming = new CSResUpgadeTianming();
			}

			iRet = obj.stCSResUpgadeTianming.load(ref srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}


			return iRet;
		}

		/// <summary>
		/// Decodes into obj.stCSNotifyAddTianmingExp. A field that already holds an instance is
		/// loaded in place rather than reallocated.
		/// </summary>
		private static TdrError.ErrorType load_stCSNotifyAddTianmingExp(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyAddTianmingExp == null)
			{
				obj.stCSNotifyAddTianmingExp = new CSNotifyAddTianmingExp();
			}

			iRet = obj.stCSNotifyAddTianmingExp.load(ref srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}


			return iRet;
		}

		/// <summary>
		/// Decodes into obj.stCSNotifyStatuaryRoleDataInfo by reusing or creating the instance and
		/// returning the result of its load.
		/// </summary>
		private static TdrError.ErrorType load_stCSNotifyStatuaryRoleDataInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyStatuaryRoleDataInfo == null)
			{
				obj.stCSNotifyStatuaryRoleDataInfo = new CSNotifyStatuaryRoleDataInfo();
			}

			iRet = obj.stCSNotifyStatuaryRoleDataInfo.load(ref srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}


			return iRet;
		}

		/// <summary>
		/// Decodes into obj.stCSReqStatuaryCanBai, the request half of the pair handled together
		/// with the method below.
		/// </summary>
		private static TdrError.ErrorType load_stCSReqStatuaryCanBai(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqStatuaryCanBai == null)
			{
				obj.stCSReqStatuaryCanBai = new CSReqStatuaryCanBai();
			}

			iRet = obj.stCSReqStatuaryCanBai.load(ref srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}


			return iRet;
		}

		/// <summary>
		/// Decodes into obj.stCSResStatuaryCanBai by the same steps as the rest of this file,
		/// writing only this field of obj.
		/// </summary>
		private static TdrError.ErrorType load_stCSResStatuaryCanBai(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResStatuaryCanBai == null)
			{
				obj.stCSResStatuaryCanBai = new CSResStatuaryCanBai();
			}

			// As in each method here, the nested load's result is the method's result, and an
			// error is not wrapped or logged.
			iRet = obj.stCSResStatuaryCanBai.load(ref srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}


			return iRet;
		}
	}
}
