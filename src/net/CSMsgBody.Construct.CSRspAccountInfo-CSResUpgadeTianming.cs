/*
 * Prepares single members of a CSMsgBody for use. For each member, a private static helper makes
 * sure the field holds an object, creating one only when the field is null. It then calls that
 * object's construct method. The helpers share no state beyond the CSMsgBody passed in, and each
 * one writes only its own named field. Whatever TdrError.ErrorType construct reports is passed
 * back unchanged, so a caller can stop at the first code that is not TDR_NO_ERROR.
 */
namespace net
{
    public partial class CSMsgBody
    {
		/// <summary>
		/// Ensures stCSRspAccountInfo exists and runs its construct. The result is exactly what
		/// that construct returns, so TDR_NO_ERROR means the member is ready.
		/// </summary>
		private static TdrError.ErrorType construct_stCSRspAccountInfo(CSMsgBody obj){
			// Starts as TDR_NO_ERROR but is always overwritten by the construct call below, so
			// this starting value is never what the method returns.
			TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
			// Allocation happens only when the field is null. An object already attached to obj is
			// kept, and construct is run on it again.
			if(null == obj.stCSRspAccountInfo){
			   obj.stCSRspAccountInfo = new CSRspAccountInfo();
			}
			err = obj.stCSRspAccountInfo.construct();
			// This branch and the final return both hand back the same err, so the caller sees the
			// construct result unchanged either way.
			if (TdrError.ErrorType.TDR_NO_ERROR != err){
			    return err;
			}
			return err;
		}

		/// <summary>
		/// Same sequence for stCSTestMsg. obj must not be null: reading obj.stCSTestMsg through a
		/// null reference throws NullReferenceException before any error code exists.
		/// </summary>
		private static TdrError.ErrorType construct_stCSTestMsg(CSMsgBody obj){
			TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
			if(null == obj.stCSTestMsg){
			   // The field is assigned before construct runs, so even if construct fails, the new
			   // instance stays attached to obj.
			   obj.stCSTestMsg = new CSTestMsg();
			}
			err = obj.stCSTestMsg.construct();
			if (TdrError.ErrorType.TDR_NO_ERROR != err){
			    return err;
			}
			return err;
		}

		/// <summary>
		/// Creates stCSFollowTeamArmyReq only if it is missing, then constructs it. A second call
		/// on the same obj reuses the first instance instead of allocating another.
		/// </summary>
		private static TdrError.ErrorType construct_stCSFollowTeamArmyReq(CSMsgBody obj){
			TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
			if(null == obj.stCSFollowTeamArmyReq){
			   obj.stCSFollowTeamArmyReq = new CSFollowTeamArmyReq();
			}
			err = obj.stCSFollowTeamArmyReq.construct();
			if (TdrError.ErrorType.TDR_NO_ERROR != err){
			    return err;
			}
			return err;
		}

		/// <summary>
		/// Reads and writes only obj.stCSCancelFollowTeamArmy and touches no other member of the
		/// body.
		/// </summary>
		private static TdrError.ErrorType construct_stCSCancelFollowTeamArmy(CSMsgBody obj){
			TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
			if(null == obj.stCSCancelFollowTeamArmy){
			   obj.stCSCancelFollowTeamArmy = new CSCancelFollowTeamArmy();
			}
			err = obj.stCSCancelFollowTeamArmy.construct();
			if (TdrError.ErrorType.TDR_NO_ERROR != err){
			    return err;
			}
			return err;
		}

		/// <summary>
		/// For stCSNotifyTeamMemberFollowArmyStateChange, a failing code from construct is returned
		/// as is. There is no retry, and the field is not reset to null.
		/// </summary>
		private static TdrError.ErrorType construct_stCSNotifyTeamMemberFollowArmyStateChange(CSMsgBody obj){
			TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
			if(null == obj.stCSNotifyTeamMemberFollowArmyStateChange){
			   obj.stCSNotifyTeamMemberFollowArmyStateChange = new CSNotifyTeamMemberFollowArmyStateChange();
			}
			err = obj.stCSNotifyTeamMemberFollowArmyStateChange.construct();
			if (TdrError.ErrorType.TDR_NO_ERROR != err){
			    return err;
			}
			return err;
		}

		/// <summary>
		/// Example: on a body whose stCSNotifyTeamMemberFollowArmyStar is null, a new instance is
		/// stored, its construct runs, and that call's code becomes the return value.
		/// </summary>
		private static TdrError.ErrorType construct_stCSNotifyTeamMemberFollowArmyStar(CSMsgBody obj){
			TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
			if(null == obj.stCSNotifyTeamMemberFollowArmyStar){
			   obj.stCSNotifyTeamMemberFollowArmyStar = new CSNotifyTeamMemberFollowArmyStar();
			}
			err = obj.stCSNotifyTeamMemberFollowArmyStar.construct();
			if (TdrError.ErrorType.TDR_NO_ERROR != err){
			    return err;
			}
			return err;
		}

		/// <summary>
		/// Prepares stCSNotifyFollowArmyLeaderAccpetTask. The helper is static and works only
		/// through the obj argument, so it keeps no state between calls.
		/// </summary>
		private static TdrError.ErrorType construct_stCSNotifyFollowArmyLeaderAccpetTask(CSMsgBody obj){
			TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
			if(null == obj.stCSNotifyFollowArmyLeaderAccpetTask){
			   obj.stCSNotifyFollowArmyLeaderAccpetTask = new CSNotifyFollowArmyLeaderAccpetTask();
			}
			err = obj.stCSNotifyFollowArmyLeaderAccpetTask.construct();
			if (TdrError.ErrorType.TDR_NO_ERROR != err){
			    return err;
			}
			return err;
		}

		/// <summary>
		/// Lazily fills stCSNotifyFollowArmyLeaderCommitTask. When the field is already set, no new
		/// object is made and only construct runs.
		/// </summary>
		private static TdrError.ErrorType construct_stCSNotifyFollowArmyLeaderCommitTask(CSMsgBody obj){
			TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
			if(null == obj.stCSNotifyFollowArmyLeaderCommitTask){
			   obj.stCSNotifyFollowArmyLeaderCommitTask = new CSNotifyFollowArmyLeaderCommitTask();
			}
			// The member's own construct decides the outcome. This helper adds no checks of its
			// own beyond the null test above.
			err = obj.stCSNotifyFollowArmyLeaderCommitTask.construct();
			if (TdrError.ErrorType.TDR_NO_ERROR != err){
			    return err;
			}
			return err;
		}

		/// <summary>
		/// Handles stCSNotifyFollowArmyLeaderStartGatherJingshu with the same create-if-null,
		/// construct, return-code steps.
		/// </summary>
		private static TdrError.ErrorType construct_stCSNotifyFollowArmyLeaderStartGatherJingshu(CSMsgBody obj){
			TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
			if(null == obj.stCSNotifyFollowArmyLeaderStartGatherJingshu){
			   obj.stCSNotifyFollowArmyLeaderStartGatherJingshu = new CSNotifyFollowArmyLeaderStartGatherJingshu();
			}
			err = obj.stCSNotifyFollowArmyLeaderStartGatherJingshu.construct();
			if (TdrError.ErrorType.TDR_NO_ERROR != err){
			    return err;
			}
			return err;
		}

		/// <summary>
		/// Ensures stCSNotifyFollowArmyLeaderCommitJingshu is present and constructed. The code
		/// from construct is passed through unchanged.
		/// </summary>
		private static TdrError.ErrorType construct_stCSNotifyFollowArmyLeaderCommitJingshu(CSMsgBody obj){
			TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
			if(null == obj.stCSNotifyFollowArmyLeaderCommitJingshu){
			   obj.stCSNotifyFollowArmyLeaderCommitJingshu = new CSNotifyFollowArmyLeaderCommitJingshu();
			}
			err = obj.stCSNotifyFollowArmyLeaderCommitJingshu.construct();
			if (TdrError.ErrorType.TDR_NO_ERROR != err){
			    return err;
			}
			return err;
		}

		/// <summary>
		/// For stCSNotifyFollowArmyLeaderStartGatherPig, a failed construct leaves the freshly
		/// created object in the field rather than removing it.
		/// </summary>
		private static TdrError.ErrorType construct_stCSNotifyFollowArmyLeaderStartGatherPig(CSMsgBody obj){
			TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
			if(null == obj.stCSNotifyFollowArmyLeaderStartGatherPig){
			   obj.stCSNotifyFollowArmyLeaderStartGatherPig = new CSNotifyFollowArmyLeaderStartGatherPig();
			}
			err = obj.stCSNotifyFollowArmyLeaderStartGatherPig.construct();
			if (TdrError.ErrorType.TDR_NO_ERROR != err){
			    return err;
			}
			return err;
		}

		/// <summary>
		/// Prepares stCSNotifyFollowArmyLeaderOperSilverCar. Calling it repeatedly keeps one
		/// instance and reruns construct on it each time.
		/// </summary>
		private static TdrError.ErrorType construct_stCSNotifyFollowArmyLeaderOperSilverCar(CSMsgBody obj){
			TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
			if(null == obj.stCSNotifyFollowArmyLeaderOperSilverCar){
			   obj.stCSNotifyFollowArmyLeaderOperSilverCar = new CSNotifyFollowArmyLeaderOperSilverCar();
			}
			err = obj.stCSNotifyFollowArmyLeaderOperSilverCar.construct();
			if (TdrError.ErrorType.TDR_NO_ERROR != err){
			    return err;
			}
			return err;
		}

		/// <summary>
		/// Ensures stCSSummonFollowArmyTeamMemberReq exists before construct is called. Without the
		/// null test, the call on the next step would throw on a fresh body.
		/// </summary>
		private static TdrError.ErrorType construct_stCSSummonFollowArmyTeamMemberReq(CSMsgBody obj){
			TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
			if(null == obj.stCSSummonFollowArmyTeamMemberReq){
			   obj.stCSSummonFollowArmyTeamMemberReq = new CSSummonFollowArmyTeamMemberReq();
			}
			err = obj.stCSSummonFollowArmyTeamMemberReq.construct();
			if (TdrError.ErrorType.TDR_NO_ERROR != err){
			    return err;
			}
			return err;
		}

		/// <summary>
		/// Lazily creates stCSReqFollowArmyTeamMemberInfo and returns the TdrError.ErrorType from
		/// its construct.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqFollowArmyTeamMemberInfo(CSMsgBody obj){
			TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
			if(null == obj.stCSReqFollowArmyTeamMemberInfo){
			   obj.stCSReqFollowArmyTeamMemberInfo = new CSReqFollowArmyTeamMemberInfo();
			}
			err = obj.stCSReqFollowArmyTeamMemberInfo.construct();
			if (TdrError.ErrorType.TDR_NO_ERROR != err){
			    return err;
			}
			return err;
		}

		/// <summary>
		/// Same steps for stCSNotifyFollowArmyTeamMemberInfo. Only this field of obj changes, and
		/// only when it was null.
		/// </summary>
		private static TdrError.ErrorType construct_stCSNotifyFollowArmyTeamMemberInfo(CSMsgBody obj){
			TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
			if(null == obj.stCSNotifyFollowArmyTeamMemberInfo){
			   obj.stCSNotifyFollowArmyTeamMemberInfo = new CSNotifyFollowArmyTeamMemberInfo();
			}
			err = obj.stCSNotifyFollowArmyTeamMemberInfo.construct();
			if (TdrError.ErrorType.TDR_NO_ERROR != err){
			    return err;
			}
			return err;
		}

		/// <summary>
		/// Prepares stCSNotifyFollowArmyLeaderChangeJimao. The returned code is TDR_NO_ERROR only
		/// if that member's construct reported it.
		/// </summary>
		private static TdrError.ErrorType construct_stCSNotifyFollowArmyLeaderChangeJimao(CSMsgBody obj){
			TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
			if(null == obj.stCSNotifyFollowArmyLeaderChangeJimao){
			   obj.stCSNotifyFollowArmyLeaderChangeJimao = new CSNotifyFollowArmyLeaderChangeJimao();
			}
			err = obj.stCSNotifyFollowArmyLeaderChangeJimao.construct();
			if (TdrError.ErrorType.TDR_NO_ERROR != err){
			    return err;
			}
			return err;
		}

		/// <summary>
		/// Creates stCSAddFriendReq when the field is null, then constructs whichever instance the
		/// field holds.
		/// </summary>
		private static TdrError.ErrorType construct_stCSAddFriendReq(CSMsgBody obj){
			TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
			if(null == obj.stCSAddFriendReq){
			   obj.stCSAddFriendReq = new CSAddFriendReq();
			}
			// construct runs on the object now in the field, whether it was just allocated or
			// already present.
			err = obj.stCSAddFriendReq.construct();
			if (TdrError.ErrorType.TDR_NO_ERROR != err){
			    return err;
			}
			return err;
		}

		/// <summary>
		/// For stCSNotifyAddFriend, an existing object is never replaced. Only a null field
		/// triggers allocation.
		/// </summary>
		private static TdrError.ErrorType construct_stCSNotifyAddFriend(CSMsgBody obj){
			TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
			if(null == obj.stCSNotifyAddFriend){
			   obj.stCSNotifyAddFriend = new CSNotifyAddFriend();
			}
			err = obj.stCSNotifyAddFriend.construct();
			if (TdrError.ErrorType.TDR_NO_ERROR != err){
			    return err;
			}
			return err;
		}

		/// <summary>
		/// Ensures stCSDelFriendReq is non-null and constructed, and returns its error code
		/// unchanged.
		/// </summary>
		private static TdrError.ErrorType construct_stCSDelFriendReq(CSMsgBody obj){
			TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
			if(null == obj.stCSDelFriendReq){
			   obj.stCSDelFriendReq = new CSDelFriendReq();
			}
			err = obj.stCSDelFriendReq.construct();
			if (TdrError.ErrorType.TDR_NO_ERROR != err){
			    return err;
			}
			return err;
		}

		/// <summary>
		/// Handles stCSNotifyDelFriend. A null obj throws before the field check, because the
		/// helper dereferences obj first.
		/// </summary>
		private static TdrError.ErrorType construct_stCSNotifyDelFriend(CSMsgBody obj){
			TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
			if(null == obj.stCSNotifyDelFriend){
			   obj.stCSNotifyDelFriend = new CSNotifyDelFriend();
			}
			err = obj.stCSNotifyDelFriend.construct();
			if (TdrError.ErrorType.TDR_NO_ERROR != err){
			    return err;
			}
			return err;
		}

		/// <summary>
		/// Prepares stCSAnswerAddFriend. The outcome depends only on that member's construct, not
		/// on any other field of the body.
		/// </summary>
		private static TdrError.ErrorType construct_stCSAnswerAddFriend(CSMsgBody obj){
			TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
			if(null == obj.stCSAnswerAddFriend){
			   obj.stCSAnswerAddFriend = new CSAnswerAddFriend();
			}
			err = obj.stCSAnswerAddFriend.construct();
			if (TdrError.ErrorType.TDR_NO_ERROR != err){
			    return err;
			}
			return err;
		}

		/// <summary>
		/// Lazily creates stCSAddBlackListPlayerReq. If construct fails, the caller gets the
		/// failing code and the field keeps the object.
		/// </summary>
		private static TdrError.ErrorType construct_stCSAddBlackListPlayerReq(CSMsgBody obj){
			TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
			if(null == obj.stCSAddBlackListPlayerReq){
			   obj.stCSAddBlackListPlayerReq = new CSAddBlackListPlayerReq();
			}
			err = obj.stCSAddBlackListPlayerReq.construct();
			if (TdrError.ErrorType.TDR_NO_ERROR != err){
			    return err;
			}
			return err;
		}

		/// <summary>
		/// Same create-if-null and construct sequence for stCSNotifyAddBlackListPlayer.
		/// </summary>
		private static TdrError.ErrorType construct_stCSNotifyAddBlackListPlayer(CSMsgBody obj){
			TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
			if(null == obj.stCSNotifyAddBlackListPlayer){
			   obj.stCSNotifyAddBlackListPlayer = new CSNotifyAddBlackListPlayer();
			}
			err = obj.stCSNotifyAddBlackListPlayer.construct();
			if (TdrError.ErrorType.TDR_NO_ERROR != err){
			    return err;
			}
			return err;
		}

		/// <summary>
		/// Ensures stCSDelBlackListPlayerReq is present before constructing it. The error code
		/// comes straight from that construct.
		/// </summary>
		private static TdrError.ErrorType construct_stCSDelBlackListPlayerReq(CSMsgBody obj){
			TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
			if(null == obj.stCSDelBlackListPlayerReq){
			   obj.stCSDelBlackListPlayerReq = new CSDelBlackListPlayerReq();
			}
			err = obj.stCSDelBlackListPlayerReq.construct();
			if (TdrError.ErrorType.TDR_NO_ERROR != err){
			    return err;
			}
			return err;
		}

		/// <summary>
		/// For stCSNotifyDelBlackListPlayer, a second call reuses the instance stored by the first.
		/// </summary>
		private static TdrError.ErrorType construct_stCSNotifyDelBlackListPlayer(CSMsgBody obj){
			TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
			if(null == obj.stCSNotifyDelBlackListPlayer){
			   obj.stCSNotifyDelBlackListPlayer = new CSNotifyDelBlackListPlayer();
			}
			err = obj.stCSNotifyDelBlackListPlayer.construct();
			if (TdrError.ErrorType.TDR_NO_ERROR != err){
			    return err;
			}
			return err;
		}

		/// <summary>
		/// Prepares stCSNotifyInviteFriendInfo. Allocation happens at most once per obj while the
		/// field stays set.
		/// </summary>
		private static TdrError.ErrorType construct_stCSNotifyInviteFriendInfo(CSMsgBody obj){
			TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
			if(null == obj.stCSNotifyInviteFriendInfo){
			   obj.stCSNotifyInviteFriendInfo = new CSNotifyInviteFriendInfo();
			}
			err = obj.stCSNotifyInviteFriendInfo.construct();
			if (TdrError.ErrorType.TDR_NO_ERROR != err){
			    return err;
			}
			return err;
		}

		/// <summary>
		/// Creates stCSRefreshFriendInfoReq on demand and returns the result of its construct.
		/// </summary>
		private static TdrError.ErrorType construct_stCSRefreshFriendInfoReq(CSMsgBody obj){
			TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
			if(null == obj.stCSRefreshFriendInfoReq){
			   obj.stCSRefreshFriendInfoReq = new CSRefreshFriendInfoReq();
			}
			err = obj.stCSRefreshFriendInfoReq.construct();
			if (TdrError.ErrorType.TDR_NO_ERROR != err){
			    return err;
			}
			return err;
		}

		/// <summary>
		/// Handles stCSNotifyFriendListInfo. Only this field is read or written on obj.
		/// </summary>
		private static TdrError.ErrorType construct_stCSNotifyFriendListInfo(CSMsgBody obj){
			TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
			if(null == obj.stCSNotifyFriendListInfo){
			   obj.stCSNotifyFriendListInfo = new CSNotifyFriendListInfo();
			}
			err = obj.stCSNotifyFriendListInfo.construct();
			if (TdrError.ErrorType.TDR_NO_ERROR != err){
			    return err;
			}
			return err;
		}

		/// <summary>
		/// Ensures stCSNotifyBlackPlayerInfo exists, then runs construct on it. A non-success code
		/// is returned without further action.
		/// </summary>
		private static TdrError.ErrorType construct_stCSNotifyBlackPlayerInfo(CSMsgBody obj){
			TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
			if(null == obj.stCSNotifyBlackPlayerInfo){
			   obj.stCSNotifyBlackPlayerInfo = new CSNotifyBlackPlayerInfo();
			}
			err = obj.stCSNotifyBlackPlayerInfo.construct();
			if (TdrError.ErrorType.TDR_NO_ERROR != err){
			    return err;
			}
			return err;
		}

		/// <summary>
		/// Lazily fills and constructs stCSNotifyFriendOnlineInfo, using the same steps as the
		/// helpers above.
		/// </summary>
		private static TdrError.ErrorType construct_stCSNotifyFriendOnlineInfo(CSMsgBody obj){
			TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
			if(null == obj.stCSNotifyFriendOnlineInfo){
			   obj.stCSNotifyFriendOnlineInfo = new CSNotifyFriendOnlineInfo();
			}
			err = obj.stCSNotifyFriendOnlineInfo.construct();
			if (TdrError.ErrorType.TDR_NO_ERROR != err){
			    return err;
			}
			return err;
		}

		/// <summary>
		/// Prepares stCSFriendQueryPlayerInfoByNameReq. When the field is already set, construct is
		/// applied to the existing object.
		/// </summary>
		private static TdrError.ErrorType construct_stCSFriendQueryPlayerInfoByNameReq(CSMsgBody obj){
			TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
			if(null == obj.stCSFriendQueryPlayerInfoByNameReq){
			   obj.stCSFriendQueryPlayerInfoByNameReq = new CSFriendQueryPlayerInfoByNameReq();
			}
			err = obj.stCSFriendQueryPlayerInfoByNameReq.construct();
			if (TdrError.ErrorType.TDR_NO_ERROR != err){
			    return err;
			}
			return err;
		}

		/// <summary>
		/// For stCSFriendQueryPlayerInfoByNameRes, the field is assigned before construct, so it is
		/// non-null after this call whatever code comes back.
		/// </summary>
		private static TdrError.ErrorType construct_stCSFriendQueryPlayerInfoByNameRes(CSMsgBody obj){
			TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
			if(null == obj.stCSFriendQueryPlayerInfoByNameRes){
			   obj.stCSFriendQueryPlayerInfoByNameRes = new CSFriendQueryPlayerInfoByNameRes();
			}
			err = obj.stCSFriendQueryPlayerInfoByNameRes.construct();
			if (TdrError.ErrorType.TDR_NO_ERROR != err){
			    return err;
			}
			return err;
		}

		/// <summary>
		/// Creates stCSNotifyFriendLevelInfo if missing and returns its construct code.
		/// </summary>
		private static TdrError.ErrorType construct_stCSNotifyFriendLevelInfo(CSMsgBody obj){
			TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
			if(null == obj.stCSNotifyFriendLevelInfo){
			   obj.stCSNotifyFriendLevelInfo = new CSNotifyFriendLevelInfo();
			}
			err = obj.stCSNotifyFriendLevelInfo.construct();
			if (TdrError.ErrorType.TDR_NO_ERROR != err){
			    return err;
			}
			return err;
		}

		/// <summary>
		/// Same pattern for stCSNotifyBlackerLevelInfo: null test, allocation, construct,
		/// pass-through of the error code.
		/// </summary>
		private static TdrError.ErrorType construct_stCSNotifyBlackerLevelInfo(CSMsgBody obj){
			TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
			if(null == obj.stCSNotifyBlackerLevelInfo){
			   obj.stCSNotifyBlackerLevelInfo = new CSNotifyBlackerLevelInfo();
			}
			err = obj.stCSNotifyBlackerLevelInfo.construct();
			if (TdrError.ErrorType.TDR_NO_ERROR != err){
			    return err;
			}
			return err;
		}

		/// <summary>
		/// Ensures stCSFriendNotifyUpdateAffinityPoint is present and constructed. No other member
		/// of obj is touched.
		/// </summary>
		private static TdrError.ErrorType construct_stCSFriendNotifyUpdateAffinityPoint(CSMsgBody obj){
			TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
			if(null == obj.stCSFriendNotifyUpdateAffinityPoint){
			   obj.stCSFriendNotifyUpdateAffinityPoint = new CSFriendNotifyUpdateAffinityPoint();
			}
			err = obj.stCSFriendNotifyUpdateAffinityPoint.construct();
			if (TdrError.ErrorType.TDR_NO_ERROR != err){
			    return err;
			}
			return err;
		}

		/// <summary>
		/// Prepares stCSGetReCommendFriendReq. Example: a null field gets a new instance; if its
		/// construct returns TDR_NO_ERROR, so does this method.
		/// </summary>
		private static TdrError.ErrorType construct_stCSGetReCommendFriendReq(CSMsgBody obj){
			TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
			if(null == obj.stCSGetReCommendFriendReq){
			   obj.stCSGetReCommendFriendReq = new CSGetReCommendFriendReq();
			}
			err = obj.stCSGetReCommendFriendReq.construct();
			if (TdrError.ErrorType.TDR_NO_ERROR != err){
			    return err;
			}
			return err;
		}

		/// <summary>
		/// Lazily creates stCSGetReCommendFriendRes and hands back the code from its construct
		/// unchanged.
		/// </summary>
		private static TdrError.ErrorType construct_stCSGetReCommendFriendRes(CSMsgBody obj){
			TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
			if(null == obj.stCSGetReCommendFriendRes){
			   obj.stCSGetReCommendFriendRes = new CSGetReCommendFriendRes();
			}
			err = obj.stCSGetReCommendFriendRes.construct();
			if (TdrError.ErrorType.TDR_NO_ERROR != err){
			    return err;
			}
			return err;
		}

		/// <summary>
		/// Handles stCSReqPlayerOnlineInfo. An instance already attached to obj is reused, not
		/// replaced.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqPlayerOnlineInfo(CSMsgBody obj){
			TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
			if(null == obj.stCSReqPlayerOnlineInfo){
			   obj.stCSReqPlayerOnlineInfo = new CSReqPlayerOnlineInfo();
			}
			err = obj.stCSReqPlayerOnlineInfo.construct();
			if (TdrError.ErrorType.TDR_NO_ERROR != err){
			    return err;
			}
			return err;
		}

		/// <summary>
		/// Ensures stCSResPlayerOnlineInfo is non-null before calling construct on it.
		/// </summary>
		private static TdrError.ErrorType construct_stCSResPlayerOnlineInfo(CSMsgBody obj){
			TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
			if(null == obj.stCSResPlayerOnlineInfo){
			   obj.stCSResPlayerOnlineInfo = new CSResPlayerOnlineInfo();
			}
			err = obj.stCSResPlayerOnlineInfo.construct();
			if (TdrError.ErrorType.TDR_NO_ERROR != err){
			    return err;
			}
			return err;
		}

		/// <summary>
		/// For stCSNotifyAnswerBegin, a failing construct code ends the method immediately and
		/// reaches the caller as is.
		/// </summary>
		private static TdrError.ErrorType construct_stCSNotifyAnswerBegin(CSMsgBody obj){
			TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
			if(null == obj.stCSNotifyAnswerBegin){
			   obj.stCSNotifyAnswerBegin = new CSNotifyAnswerBegin();
			}
			err = obj.stCSNotifyAnswerBegin.construct();
			if (TdrError.ErrorType.TDR_NO_ERROR != err){
			    return err;
			}
			return err;
		}

		/// <summary>
		/// Prepares stCSNotifyQuestionInfo with the create-if-null, construct, return sequence.
		/// </summary>
		private static TdrError.ErrorType construct_stCSNotifyQuestionInfo(CSMsgBody obj){
			TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
			if(null == obj.stCSNotifyQuestionInfo){
			   obj.stCSNotifyQuestionInfo = new CSNotifyQuestionInfo();
			}
			err = obj.stCSNotifyQuestionInfo.construct();
			if (TdrError.ErrorType.TDR_NO_ERROR != err){
			    return err;
			}
			return err;
		}

		/// <summary>
		/// Creates stCSReqAnswerQuestion only when needed. Repeated calls keep the same object.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqAnswerQuestion(CSMsgBody obj){
			TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
			if(null == obj.stCSReqAnswerQuestion){
			   obj.stCSReqAnswerQuestion = new CSReqAnswerQuestion();
			}
			err = obj.stCSReqAnswerQuestion.construct();
			if (TdrError.ErrorType.TDR_NO_ERROR != err){
			    return err;
			}
			return err;
		}

		/// <summary>
		/// Ensures stCSResAnswerQuestion exists and returns whatever its construct reports.
		/// </summary>
		private static TdrError.ErrorType construct_stCSResAnswerQuestion(CSMsgBody obj){
			TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
			if(null == obj.stCSResAnswerQuestion){
			   obj.stCSResAnswerQuestion = new CSResAnswerQuestion();
			}
			err = obj.stCSResAnswerQuestion.construct();
			if (TdrError.ErrorType.TDR_NO_ERROR != err){
			    return err;
			}
			return err;
		}

		/// <summary>
		/// Handles stCSNotifyAwardInfo. After the call the field is never null, even when construct
		/// has failed.
		/// </summary>
		private static TdrError.ErrorType construct_stCSNotifyAwardInfo(CSMsgBody obj){
			TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
			if(null == obj.stCSNotifyAwardInfo){
			   obj.stCSNotifyAwardInfo = new CSNotifyAwardInfo();
			}
			err = obj.stCSNotifyAwardInfo.construct();
			if (TdrError.ErrorType.TDR_NO_ERROR != err){
			    return err;
			}
			return err;
		}

		/// <summary>
		/// Lazily fills stCSNotifyAnswerEnd and constructs it, touching only that field.
		/// </summary>
		private static TdrError.ErrorType construct_stCSNotifyAnswerEnd(CSMsgBody obj){
			TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
			if(null == obj.stCSNotifyAnswerEnd){
			   obj.stCSNotifyAnswerEnd = new CSNotifyAnswerEnd();
			}
			err = obj.stCSNotifyAnswerEnd.construct();
			if (TdrError.ErrorType.TDR_NO_ERROR != err){
			    return err;
			}
			return err;
		}

		/// <summary>
		/// Prepares stCSReqJoinAnswer. The returned TdrError.ErrorType comes from that member's
		/// construct alone.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqJoinAnswer(CSMsgBody obj){
			TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
			if(null == obj.stCSReqJoinAnswer){
			   obj.stCSReqJoinAnswer = new CSReqJoinAnswer();
			}
			err = obj.stCSReqJoinAnswer.construct();
			if (TdrError.ErrorType.TDR_NO_ERROR != err){
			    return err;
			}
			return err;
		}

		/// <summary>
		/// Same steps for stCSReqExitAnswer: allocate if null, then construct the stored instance.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqExitAnswer(CSMsgBody obj){
			TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
			if(null == obj.stCSReqExitAnswer){
			   obj.stCSReqExitAnswer = new CSReqExitAnswer();
			}
			err = obj.stCSReqExitAnswer.construct();
			if (TdrError.ErrorType.TDR_NO_ERROR != err){
			    return err;
			}
			return err;
		}

		/// <summary>
		/// Ensures stCSNotifyAnswerInfo is present and constructed, and passes the error code
		/// through unchanged.
		/// </summary>
		private static TdrError.ErrorType construct_stCSNotifyAnswerInfo(CSMsgBody obj){
			TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
			if(null == obj.stCSNotifyAnswerInfo){
			   obj.stCSNotifyAnswerInfo = new CSNotifyAnswerInfo();
			}
			err = obj.stCSNotifyAnswerInfo.construct();
			if (TdrError.ErrorType.TDR_NO_ERROR != err){
			    return err;
			}
			return err;
		}

		/// <summary>
		/// For stCSNotifyMMQuestionInfo, an existing object is kept and construct is simply run on
		/// it again.
		/// </summary>
		private static TdrError.ErrorType construct_stCSNotifyMMQuestionInfo(CSMsgBody obj){
			TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
			if(null == obj.stCSNotifyMMQuestionInfo){
			   obj.stCSNotifyMMQuestionInfo = new CSNotifyMMQuestionInfo();
			}
			err = obj.stCSNotifyMMQuestionInfo.construct();
			if (TdrError.ErrorType.TDR_NO_ERROR != err){
			    return err;
			}
			return err;
		}

		/// <summary>
		/// Creates stCSReqUpdateDengMiInfo on demand and returns its construct result.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqUpdateDengMiInfo(CSMsgBody obj){
			TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
			if(null == obj.stCSReqUpdateDengMiInfo){
			   obj.stCSReqUpdateDengMiInfo = new CSReqUpdateDengMiInfo();
			}
			err = obj.stCSReqUpdateDengMiInfo.construct();
			if (TdrError.ErrorType.TDR_NO_ERROR != err){
			    return err;
			}
			return err;
		}

		/// <summary>
		/// Handles stCSNotifyDengMiInfo. A null obj argument throws before any allocation happens.
		/// </summary>
		private static TdrError.ErrorType construct_stCSNotifyDengMiInfo(CSMsgBody obj){
			TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
			if(null == obj.stCSNotifyDengMiInfo){
			   obj.stCSNotifyDengMiInfo = new CSNotifyDengMiInfo();
			}
			err = obj.stCSNotifyDengMiInfo.construct();
			if (TdrError.ErrorType.TDR_NO_ERROR != err){
			    return err;
			}
			return err;
		}

		/// <summary>
		/// Prepares stCSNotifyDengMiEnd. The field keeps the new instance even if construct reports
		/// an error.
		/// </summary>
		private static TdrError.ErrorType construct_stCSNotifyDengMiEnd(CSMsgBody obj){
			TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
			if(null == obj.stCSNotifyDengMiEnd){
			   obj.stCSNotifyDengMiEnd = new CSNotifyDengMiEnd();
			}
			err = obj.stCSNotifyDengMiEnd.construct();
			if (TdrError.ErrorType.TDR_NO_ERROR != err){
			    return err;
			}
			return err;
		}

		/// <summary>
		/// Lazily creates and constructs stCSReqDengMiTimeState, the same way as the other helpers.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqDengMiTimeState(CSMsgBody obj){
			TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
			if(null == obj.stCSReqDengMiTimeState){
			   obj.stCSReqDengMiTimeState = new CSReqDengMiTimeState();
			}
			err = obj.stCSReqDengMiTimeState.construct();
			if (TdrError.ErrorType.TDR_NO_ERROR != err){
			    return err;
			}
			return err;
		}

		/// <summary>
		/// Ensures stCSResDengMiTimeState exists, then returns the code from its construct.
		/// </summary>
		private static TdrError.ErrorType construct_stCSResDengMiTimeState(CSMsgBody obj){
			TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
			if(null == obj.stCSResDengMiTimeState){
			   obj.stCSResDengMiTimeState = new CSResDengMiTimeState();
			}
			err = obj.stCSResDengMiTimeState.construct();
			if (TdrError.ErrorType.TDR_NO_ERROR != err){
			    return err;
			}
			return err;
		}

		/// <summary>
		/// Same sequence for stCSReqCurrentLevelSealInfo. Only that one field of obj is affected.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqCurrentLevelSealInfo(CSMsgBody obj){
			TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
			if(null == obj.stCSReqCurrentLevelSealInfo){
			   obj.stCSReqCurrentLevelSealInfo = new CSReqCurrentLevelSealInfo();
			}
			err = obj.stCSReqCurrentLevelSealInfo.construct();
			if (TdrError.ErrorType.TDR_NO_ERROR != err){
			    return err;
			}
			return err;
		}

		/// <summary>
		/// Prepares stCSNotifyCurrentLevelSealInfo. Allocation happens only on a null field.
		/// </summary>
		private static TdrError.ErrorType construct_stCSNotifyCurrentLevelSealInfo(CSMsgBody obj){
			TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
			if(null == obj.stCSNotifyCurrentLevelSealInfo){
			   obj.stCSNotifyCurrentLevelSealInfo = new CSNotifyCurrentLevelSealInfo();
			}
			err = obj.stCSNotifyCurrentLevelSealInfo.construct();
			if (TdrError.ErrorType.TDR_NO_ERROR != err){
			    return err;
			}
			return err;
		}

		/// <summary>
		/// Handles stCSNotifyFirstLevelSealBatton. A second call reuses the stored object and runs
		/// its construct again.
		/// </summary>
		private static TdrError.ErrorType construct_stCSNotifyFirstLevelSealBatton(CSMsgBody obj){
			TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
			if(null == obj.stCSNotifyFirstLevelSealBatton){
			   obj.stCSNotifyFirstLevelSealBatton = new CSNotifyFirstLevelSealBatton();
			}
			err = obj.stCSNotifyFirstLevelSealBatton.construct();
			if (TdrError.ErrorType.TDR_NO_ERROR != err){
			    return err;
			}
			return err;
		}

		/// <summary>
		/// Ensures stCSNotifyNotAddExpByLevelSeal is non-null and constructed. Its error code is
		/// returned unchanged.
		/// </summary>
		private static TdrError.ErrorType construct_stCSNotifyNotAddExpByLevelSeal(CSMsgBody obj){
			TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
			if(null == obj.stCSNotifyNotAddExpByLevelSeal){
			   obj.stCSNotifyNotAddExpByLevelSeal = new CSNotifyNotAddExpByLevelSeal();
			}
			err = obj.stCSNotifyNotAddExpByLevelSeal.construct();
			if (TdrError.ErrorType.TDR_NO_ERROR != err){
			    return err;
			}
			return err;
		}

		/// <summary>
		/// For stCSNotifyAnnounceSealBreakBatton, the null test keeps construct from being called
		/// on a missing object.
		/// </summary>
		private static TdrError.ErrorType construct_stCSNotifyAnnounceSealBreakBatton(CSMsgBody obj){
			TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
			if(null == obj.stCSNotifyAnnounceSealBreakBatton){
			   obj.stCSNotifyAnnounceSealBreakBatton = new CSNotifyAnnounceSealBreakBatton();
			}
			err = obj.stCSNotifyAnnounceSealBreakBatton.construct();
			if (TdrError.ErrorType.TDR_NO_ERROR != err){
			    return err;
			}
			return err;
		}

		/// <summary>
		/// Creates stCSReqTianmingInfo if needed and returns what its construct reports.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqTianmingInfo(CSMsgBody obj){
			TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
			if(null == obj.stCSReqTianmingInfo){
			   obj.stCSReqTianmingInfo = new CSReqTianmingInfo();
			}
			err = obj.stCSReqTianmingInfo.construct();
			if (TdrError.ErrorType.TDR_NO_ERROR != err){
			    return err;
			}
			return err;
		}

		/// <summary>
		/// Prepares stCSResTianmingInfo with the same create-if-null and construct steps.
		/// </summary>
		private static TdrError.ErrorType construct_stCSResTianmingInfo(CSMsgBody obj){
			TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
			if(null == obj.stCSResTianmingInfo){
			   obj.stCSResTianmingInfo = new CSResTianmingInfo();
			}
			err = obj.stCSResTianmingInfo.construct();
			if (TdrError.ErrorType.TDR_NO_ERROR != err){
			    return err;
			}
			return err;
		}

		/// <summary>
		/// Lazily fills stCSReqUpgadeTianming. An instance already present is kept rather than
		/// replaced.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqUpgadeTianming(CSMsgBody obj){
			TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
			if(null == obj.stCSReqUpgadeTianming){
			   obj.stCSReqUpgadeTianming = new CSReqUpgadeTianming();
			}
			err = obj.stCSReqUpgadeTianming.construct();
			if (TdrError.ErrorType.TDR_NO_ERROR != err){
			    return err;
			}
			return err;
		}

		/// <summary>
		/// Ensures stCSResUpgadeTianming exists and is constructed. As with every helper here, the
		/// returned code is exactly that member's construct result.
		/// </summary>
		private static TdrError.ErrorType construct_stCSResUpgadeTianming(CSMsgBody obj){
			TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
			if(null == obj.stCSResUpgadeTianming){
			   obj.stCSResUpgadeTianming = new CSResUpgadeTianming();
			}
			err = obj.stCSResUpgadeTianming.construct();
			if (TdrError.ErrorType.TDR_NO_ERROR != err){
			    return err;
			}
			return err;
		}
	}
}
