 /*
  * Renders the member objects of a CSMsgBody as indented text into a TdrVisualBuf, with one
  * private static helper per member. Each helper checks that its member is present and writes a
  * bracketed label with the member's name through TdrBufUtil.printVariable. It then passes the
  * same buffer by reference to the member's own visualize method, so the member's fields follow
  * the label one indent level deeper. The helpers share no state beyond that buffer, and each
  * stops at the first non-success TdrError code and returns it unchanged. A null member yields the
  * union-field-null error before anything is written.
  */
 namespace net
 {
 #pragma warning disable

 /**
 *CSMsgBody
 */

 	public partial class CSMsgBody
 	{
	//CSMsgBody--末世录事件通知消息
	private static TdrError.ErrorType visualize_stCSNotifyFollowArmyLeaderStartGatherPig(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
	{
		// The starting success value is always overwritten by a later step, so the result reports
		// the last call that ran: success means both the label and the nested member were written.
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		// The member must be set before anything reaches destBuf; when it is null there is nothing
		// to label, so the buffer is left untouched.
		if (obj.stCSNotifyFollowArmyLeaderStartGatherPig == null)
		{			
			// This code differs from any error the buffer writes return, so a caller can tell an
			// absent member from a failed write.
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}


		// The label is a fixed literal, the field name in square brackets, not read from the
		// object, so renaming the field leaves the printed label unchanged unless this string
		// changes too.
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyFollowArmyLeaderStartGatherPig]", true);		
		// If the label cannot be written, the nested member is never visited, so no member text
		// appears without its heading.
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		// Only a non-negative indent is deepened. With indent 2 the label prints at 2 and the
		// member at 3; with indent -1 both calls receive -1 and no level is added.
		if(0 > indent)
		{
			iRet = obj.stCSNotifyFollowArmyLeaderStartGatherPig.visualize(ref destBuf, indent , separator);
		}
		else
		{
			iRet = obj.stCSNotifyFollowArmyLeaderStartGatherPig.visualize(ref destBuf, indent + 1, separator);
		}
		// Once the member's visualize has run, the label written earlier stays in destBuf whatever
		// that call returns; its error code goes back to the caller unchanged.
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}	


		return iRet; 
	}
	//CSMsgBody--末世录通知内部银车消息
	private static TdrError.ErrorType visualize_stCSNotifyFollowArmyLeaderOperSilverCar(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
	{
		// Follows the same four steps as the helper above for the silver-car member: null check,
		// label, nested visualize, and the first failure ends the method.
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSNotifyFollowArmyLeaderOperSilverCar == null)
		{			
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}


		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyFollowArmyLeaderOperSilverCar]", true);		
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		// With indent 0 the member's fields are visualized at depth 1 beneath the label; a
		// negative indent is forwarded as it is.
		if(0 > indent)
		{
			iRet = obj.stCSNotifyFollowArmyLeaderOperSilverCar.visualize(ref destBuf, indent , separator);
		}
		else
		{
			iRet = obj.stCSNotifyFollowArmyLeaderOperSilverCar.visualize(ref destBuf, indent + 1, separator);
		}
		// Either branch below this check returns the member's own visualize result, so the caller
		// sees exactly what the nested object reported.
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}	


		return iRet; 
	}
	//CSMsgBody--末世录召唤成员地图消息
	private static TdrError.ErrorType visualize_stCSSummonFollowArmyTeamMemberReq(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
	{
		// The helper for the summon request reads only its own member of obj; no other member of
		// the body is inspected or written.
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSSummonFollowArmyTeamMemberReq == null)
		{			
			// A null summon request member ends the method here, before the label is printed.
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}


		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSSummonFollowArmyTeamMemberReq]", true);		
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		// The indent test runs after the label has been written, so the label always uses the
		// caller's indent and only the nested call gets the adjusted one.
		if(0 > indent)
		{
			iRet = obj.stCSSummonFollowArmyTeamMemberReq.visualize(ref destBuf, indent , separator);
		}
		else
		{
			iRet = obj.stCSSummonFollowArmyTeamMemberReq.visualize(ref destBuf, indent + 1, separator);
		}
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}	


		return iRet; 
	}
	//CSMsgBody--末世录请求成员信息消息
	private static TdrError.ErrorType visualize_stCSReqFollowArmyTeamMemberInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
	{
		// The destBuf parameter is passed by ref to both printVariable and visualize, so both
		// writes go into the same buffer the caller holds.
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSReqFollowArmyTeamMemberInfo == null)
		{			
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}


		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqFollowArmyTeamMemberInfo]", true);		
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		// For indent 4 the member info request prints its label at 4 and its fields at 5; for
		// indent -3 both use -3.
		if(0 > indent)
		{
			iRet = obj.stCSReqFollowArmyTeamMemberInfo.visualize(ref destBuf, indent , separator);
		}
		else
		{
			iRet = obj.stCSReqFollowArmyTeamMemberInfo.visualize(ref destBuf, indent + 1, separator);
		}
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}	


		return iRet; 
	}
	//CSMsgBody--末世录通知成员信息消息
	private static TdrError.ErrorType visualize_stCSNotifyFollowArmyTeamMemberInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
	{
		// The notify-member-info helper renders that member only when it is present and stops at
		// the first error.
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSNotifyFollowArmyTeamMemberInfo == null)
		{			
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}


		// The label string must match this member's name for the output to identify which member
		// is shown; each helper carries its own literal.
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyFollowArmyTeamMemberInfo]", true);		
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		// The deeper level passed here is what places the nested fields under the label instead of
		// beside it when indent is zero or more.
		if(0 > indent)
		{
			iRet = obj.stCSNotifyFollowArmyTeamMemberInfo.visualize(ref destBuf, indent , separator);
		}
		else
		{
			iRet = obj.stCSNotifyFollowArmyTeamMemberInfo.visualize(ref destBuf, indent + 1, separator);
		}
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}	


		return iRet; 
	}
	//CSMsgBody--末世录通知内部镖局次数消息
	private static TdrError.ErrorType visualize_stCSNotifyFollowArmyLeaderChangeJimao(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
	{
		// For the member whose name ends in Jimao, a null value is reported with the same
		// union-field-null code used by every helper here.
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSNotifyFollowArmyLeaderChangeJimao == null)
		{			
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}


		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyFollowArmyLeaderChangeJimao]", true);		
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		// Negative indents skip the increment, so -1 never becomes 0, which would otherwise switch
		// the nested call onto the non-negative path.
		if(0 > indent)
		{
			iRet = obj.stCSNotifyFollowArmyLeaderChangeJimao.visualize(ref destBuf, indent , separator);
		}
		else
		{
			iRet = obj.stCSNotifyFollowArmyLeaderChangeJimao.visualize(ref destBuf, indent + 1, separator);
		}
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}	


		return iRet; 
	}
	//CSMsgBody--申请添加好友消息
	private static TdrError.ErrorType visualize_stCSAddFriendReq(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
	{
		// The add-friend request is printed as a label followed by whatever its own visualize
		// writes; this helper adds nothing else to the buffer.
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSAddFriendReq == null)
		{			
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}


		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSAddFriendReq]", true);		
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		// With indent 1 the label lands at 1 and the request's fields at 2.
		if(0 > indent)
		{
			iRet = obj.stCSAddFriendReq.visualize(ref destBuf, indent , separator);
		}
		else
		{
			iRet = obj.stCSAddFriendReq.visualize(ref destBuf, indent + 1, separator);
		}
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}	


		return iRet; 
	}
	//CSMsgBody--原地区添加好友消息
	private static TdrError.ErrorType visualize_stCSNotifyAddFriend(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
	{
		// A failure in printVariable returns before the nested object is touched, so the
		// notify-add-friend member is not visited after a failed label write.
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSNotifyAddFriend == null)
		{			
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}


		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyAddFriend]", true);		
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		// Only the member's depth changes with the indent branch; the separator character is
		// forwarded unchanged to both calls.
		if(0 > indent)
		{
			iRet = obj.stCSNotifyAddFriend.visualize(ref destBuf, indent , separator);
		}
		else
		{
			iRet = obj.stCSNotifyAddFriend.visualize(ref destBuf, indent + 1, separator);
		}
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}	


		return iRet; 
	}
	//CSMsgBody--请求删除好友消息
	private static TdrError.ErrorType visualize_stCSDelFriendReq(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
	{
		// The delete-friend request helper keeps the same order of checks: presence first, then
		// label, then contents.
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSDelFriendReq == null)
		{			
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}


		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSDelFriendReq]", true);		
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		// Indent 0 gives depth 1 for the request's fields; any negative indent goes through
		// without change.
		if(0 > indent)
		{
			iRet = obj.stCSDelFriendReq.visualize(ref destBuf, indent , separator);
		}
		else
		{
			iRet = obj.stCSDelFriendReq.visualize(ref destBuf, indent + 1, separator);
		}
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}	


		return iRet; 
	}
	//CSMsgBody--原地区删除好友消息
	private static TdrError.ErrorType visualize_stCSNotifyDelFriend(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
	{
		// The notify-delete-friend member gets the same treatment; the result code says whether
		// its label and contents were both written.
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSNotifyDelFriend == null)
		{			
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}


		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyDelFriend]", true);		
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		if(0 > indent)
		{
			iRet = obj.stCSNotifyDelFriend.visualize(ref destBuf, indent , separator);
		}
		else
		{
			iRet = obj.stCSNotifyDelFriend.visualize(ref destBuf, indent + 1, separator);
		}
		// The member's visualize result becomes this method's result, whether it is success or an
		// error.
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}	


		return iRet; 
	}
	//CSMsgBody--请求回答加好友消息
	private static TdrError.ErrorType visualize_stCSAnswerAddFriend(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
	{
		// Answering a friend request is printed through the member's own visualize; this helper
		// only supplies the label and the indent step.
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSAnswerAddFriend == null)
		{			
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}


		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSAnswerAddFriend]", true);		
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		// For indent 3 the answer member prints at depth 4 below a label at depth 3.
		if(0 > indent)
		{
			iRet = obj.stCSAnswerAddFriend.visualize(ref destBuf, indent , separator);
		}
		else
		{
			iRet = obj.stCSAnswerAddFriend.visualize(ref destBuf, indent + 1, separator);
		}
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}	


		return iRet; 
	}
	//CSMsgBody--加入黑名单消息
	private static TdrError.ErrorType visualize_stCSAddBlackListPlayerReq(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
	{
		// A null add-blacklist request member returns the union-field-null code and writes
		// nothing.
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSAddBlackListPlayerReq == null)
		{			
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}


		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSAddBlackListPlayerReq]", true);		
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		// The indent passed to the member is one more than the caller's only when the caller's
		// indent is zero or more.
		if(0 > indent)
		{
			iRet = obj.stCSAddBlackListPlayerReq.visualize(ref destBuf, indent , separator);
		}
		else
		{
			iRet = obj.stCSAddBlackListPlayerReq.visualize(ref destBuf, indent + 1, separator);
		}
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}	


		return iRet; 
	}
	//CSMsgBody--加入黑名单通知消息
	private static TdrError.ErrorType visualize_stCSNotifyAddBlackListPlayer(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
	{
		// For the notify-add-blacklist member, the label goes first and the member's own fields
		// follow it.
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSNotifyAddBlackListPlayer == null)
		{			
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}


		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyAddBlackListPlayer]", true);		
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		// With indent -2 both the label and this member's fields receive -2.
		if(0 > indent)
		{
			iRet = obj.stCSNotifyAddBlackListPlayer.visualize(ref destBuf, indent , separator);
		}
		else
		{
			iRet = obj.stCSNotifyAddBlackListPlayer.visualize(ref destBuf, indent + 1, separator);
		}
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}	


		return iRet; 
	}
	//CSMsgBody--移除黑名单消息
	private static TdrError.ErrorType visualize_stCSDelBlackListPlayerReq(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
	{
		// The remove-blacklist request helper returns as soon as any step reports a non-success
		// code.
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSDelBlackListPlayerReq == null)
		{			
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}


		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSDelBlackListPlayerReq]", true);		
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		// A label at depth 0 places the request's fields at depth 1.
		if(0 > indent)
		{
			iRet = obj.stCSDelBlackListPlayerReq.visualize(ref destBuf, indent , separator);
		}
		else
		{
			iRet = obj.stCSDelBlackListPlayerReq.visualize(ref destBuf, indent + 1, separator);
		}
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}	


		return iRet; 
	}
	//CSMsgBody--移除黑名单通知消息
	private static TdrError.ErrorType visualize_stCSNotifyDelBlackListPlayer(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
	{
		// The notify-remove-blacklist member is handled alone; other members of obj do not affect
		// the result.
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSNotifyDelBlackListPlayer == null)
		{			
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}


		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyDelBlackListPlayer]", true);		
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		// The increment applies only to the nested call; printVariable above has already used the
		// unmodified indent.
		if(0 > indent)
		{
			iRet = obj.stCSNotifyDelBlackListPlayer.visualize(ref destBuf, indent , separator);
		}
		else
		{
			iRet = obj.stCSNotifyDelBlackListPlayer.visualize(ref destBuf, indent + 1, separator);
		}
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}	


		return iRet; 
	}
	//CSMsgBody--被邀请好友（比如好运来蒙面老人）同意组队消息
	private static TdrError.ErrorType visualize_stCSNotifyInviteFriendInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
	{
		// The invite-friend notification is checked for null before its label is written, as in
		// every helper here.
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSNotifyInviteFriendInfo == null)
		{			
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}


		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyInviteFriendInfo]", true);		
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		// Indent 5 puts this member's fields at 6; the label stays at 5.
		if(0 > indent)
		{
			iRet = obj.stCSNotifyInviteFriendInfo.visualize(ref destBuf, indent , separator);
		}
		else
		{
			iRet = obj.stCSNotifyInviteFriendInfo.visualize(ref destBuf, indent + 1, separator);
		}
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}	


		return iRet; 
	}
	//CSMsgBody--刷新好友信息消息
	private static TdrError.ErrorType visualize_stCSRefreshFriendInfoReq(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
	{
		// The refresh-friend-info request is rendered only if present; otherwise the
		// union-field-null code comes back at once.
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSRefreshFriendInfoReq == null)
		{			
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}


		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSRefreshFriendInfoReq]", true);		
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		// A negative indent reaches the member's visualize unchanged, with no level added.
		if(0 > indent)
		{
			iRet = obj.stCSRefreshFriendInfoReq.visualize(ref destBuf, indent , separator);
		}
		else
		{
			iRet = obj.stCSRefreshFriendInfoReq.visualize(ref destBuf, indent + 1, separator);
		}
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}	


		return iRet; 
	}
	//CSMsgBody--好友列表通知消息
	private static TdrError.ErrorType visualize_stCSNotifyFriendListInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
	{
		// The friend list notification is written under its own bracketed label; its list contents
		// come from the member's visualize.
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSNotifyFriendListInfo == null)
		{			
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}


		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyFriendListInfo]", true);		
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		// With indent 0 the list member is visualized at depth 1.
		if(0 > indent)
		{
			iRet = obj.stCSNotifyFriendListInfo.visualize(ref destBuf, indent , separator);
		}
		else
		{
			iRet = obj.stCSNotifyFriendListInfo.visualize(ref destBuf, indent + 1, separator);
		}
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}	


		return iRet; 
	}
	//CSMsgBody--黑名单列表通知消息
	private static TdrError.ErrorType visualize_stCSNotifyBlackPlayerInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
	{
		// The blacklist notification helper mirrors the friend list one, differing only in the
		// member read and the label text.
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSNotifyBlackPlayerInfo == null)
		{			
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}


		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyBlackPlayerInfo]", true);		
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		// The label takes the caller's depth and the member's fields take one more when that depth
		// is non-negative.
		if(0 > indent)
		{
			iRet = obj.stCSNotifyBlackPlayerInfo.visualize(ref destBuf, indent , separator);
		}
		else
		{
			iRet = obj.stCSNotifyBlackPlayerInfo.visualize(ref destBuf, indent + 1, separator);
		}
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}	


		return iRet; 
	}
	//CSMsgBody--好友上线下线消息
	private static TdrError.ErrorType visualize_stCSNotifyFriendOnlineInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
	{
		// The online/offline notification member is printed only when set; a null member is
		// reported without touching destBuf.
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSNotifyFriendOnlineInfo == null)
		{			
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}


		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyFriendOnlineInfo]", true);		
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		// Indent 2 gives depth 3 to the notification's fields.
		if(0 > indent)
		{
			iRet = obj.stCSNotifyFriendOnlineInfo.visualize(ref destBuf, indent , separator);
		}
		else
		{
			iRet = obj.stCSNotifyFriendOnlineInfo.visualize(ref destBuf, indent + 1, separator);
		}
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}	


		return iRet; 
	}
	//CSMsgBody--好友管理界面查询玩家消息
	private static TdrError.ErrorType visualize_stCSFriendQueryPlayerInfoByNameReq(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
	{
		// The query-by-name request helper reads the request member, not the matching response
		// member handled next.
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSFriendQueryPlayerInfoByNameReq == null)
		{			
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}


		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSFriendQueryPlayerInfoByNameReq]", true);		
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		// A negative indent is forwarded to the request's visualize as it is.
		if(0 > indent)
		{
			iRet = obj.stCSFriendQueryPlayerInfoByNameReq.visualize(ref destBuf, indent , separator);
		}
		else
		{
			iRet = obj.stCSFriendQueryPlayerInfoByNameReq.visualize(ref destBuf, indent + 1, separator);
		}
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}	


		return iRet; 
	}
	//CSMsgBody--好友管理界面查询玩家应答消息
	private static TdrError.ErrorType visualize_stCSFriendQueryPlayerInfoByNameRes(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
	{
		// The query-by-name response has its own helper and label, so a request and a response are
		// labelled apart in the output.
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSFriendQueryPlayerInfoByNameRes == null)
		{			
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}


		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSFriendQueryPlayerInfoByNameRes]", true);		
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		// With indent 1 the response's fields are printed at depth 2.
		if(0 > indent)
		{
			iRet = obj.stCSFriendQueryPlayerInfoByNameRes.visualize(ref destBuf, indent , separator);
		}
		else
		{
			iRet = obj.stCSFriendQueryPlayerInfoByNameRes.visualize(ref destBuf, indent + 1, separator);
		}
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}	


		return iRet; 
	}
	//CSMsgBody--通知好友角色等级更新消息
	private static TdrError.ErrorType visualize_stCSNotifyFriendLevelInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
	{
		// The friend-level notification is checked, labelled, then visualized, with the first
		// failing step's code returned.
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSNotifyFriendLevelInfo == null)
		{			
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}


		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyFriendLevelInfo]", true);		
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		// The member gets one level deeper than the label only for indents of zero or more.
		if(0 > indent)
		{
			iRet = obj.stCSNotifyFriendLevelInfo.visualize(ref destBuf, indent , separator);
		}
		else
		{
			iRet = obj.stCSNotifyFriendLevelInfo.visualize(ref destBuf, indent + 1, separator);
		}
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}	


		return iRet; 
	}
	//CSMsgBody--黑名单更新通知消息
	private static TdrError.ErrorType visualize_stCSNotifyBlackerLevelInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
	{
		// The blacklist-level notification uses the same null code as every helper here, so a
		// caller cannot tell which member was missing from the code alone.
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSNotifyBlackerLevelInfo == null)
		{			
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}


		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyBlackerLevelInfo]", true);		
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		// Indent 0 gives the label depth 0 and the member depth 1.
		if(0 > indent)
		{
			iRet = obj.stCSNotifyBlackerLevelInfo.visualize(ref destBuf, indent , separator);
		}
		else
		{
			iRet = obj.stCSNotifyBlackerLevelInfo.visualize(ref destBuf, indent + 1, separator);
		}
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}	


		return iRet; 
	}
	//CSMsgBody--通知好友更新好友度消息
	private static TdrError.ErrorType visualize_stCSFriendNotifyUpdateAffinityPoint(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
	{
		// The affinity-point notification helper returns the member's visualize result as its own
		// once the label is written.
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSFriendNotifyUpdateAffinityPoint == null)
		{			
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}


		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSFriendNotifyUpdateAffinityPoint]", true);		
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		// A negative indent stays the same for this member's fields.
		if(0 > indent)
		{
			iRet = obj.stCSFriendNotifyUpdateAffinityPoint.visualize(ref destBuf, indent , separator);
		}
		else
		{
			iRet = obj.stCSFriendNotifyUpdateAffinityPoint.visualize(ref destBuf, indent + 1, separator);
		}
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}	


		return iRet; 
	}
	//CSMsgBody--好友推荐请求消息
	private static TdrError.ErrorType visualize_stCSGetReCommendFriendReq(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
	{
		// The recommend-friend request is rendered as a label plus its own fields; a null member
		// stops the method first.
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSGetReCommendFriendReq == null)
		{			
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}


		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSGetReCommendFriendReq]", true);		
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		// With indent 3 the request's fields print at depth 4.
		if(0 > indent)
		{
			iRet = obj.stCSGetReCommendFriendReq.visualize(ref destBuf, indent , separator);
		}
		else
		{
			iRet = obj.stCSGetReCommendFriendReq.visualize(ref destBuf, indent + 1, separator);
		}
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}	


		return iRet; 
	}
	//CSMsgBody--好友推荐应答消息
	private static TdrError.ErrorType visualize_stCSGetReCommendFriendRes(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
	{
		// The recommend-friend response has its own helper and label, separate from the request
		// above.
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSGetReCommendFriendRes == null)
		{			
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}


		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSGetReCommendFriendRes]", true);		
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		// Only a non-negative indent gains one level for the response's fields.
		if(0 > indent)
		{
			iRet = obj.stCSGetReCommendFriendRes.visualize(ref destBuf, indent , separator);
		}
		else
		{
			iRet = obj.stCSGetReCommendFriendRes.visualize(ref destBuf, indent + 1, separator);
		}
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}	


		return iRet; 
	}
	//CSMsgBody--玩家上线信息请求
	private static TdrError.ErrorType visualize_stCSReqPlayerOnlineInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
	{
		// The online-info request member must be non-null before the label is written.
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSReqPlayerOnlineInfo == null)
		{			
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}


		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqPlayerOnlineInfo]", true);		
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		// Indent 0 places the request's fields at depth 1.
		if(0 > indent)
		{
			iRet = obj.stCSReqPlayerOnlineInfo.visualize(ref destBuf, indent , separator);
		}
		else
		{
			iRet = obj.stCSReqPlayerOnlineInfo.visualize(ref destBuf, indent + 1, separator);
		}
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}	


		return iRet; 
	}
	//CSMsgBody--玩家上线信息反馈
	private static TdrError.ErrorType visualize_stCSResPlayerOnlineInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
	{
		// The online-info response helper passes any printVariable error up before the member is
		// visited.
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSResPlayerOnlineInfo == null)
		{			
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}


		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResPlayerOnlineInfo]", true);		
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		// A negative indent is passed through to the response unchanged.
		if(0 > indent)
		{
			iRet = obj.stCSResPlayerOnlineInfo.visualize(ref destBuf, indent , separator);
		}
		else
		{
			iRet = obj.stCSResPlayerOnlineInfo.visualize(ref destBuf, indent + 1, separator);
		}
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}	


		return iRet; 
	}
	//CSMsgBody--答题开始通知
	private static TdrError.ErrorType visualize_stCSNotifyAnswerBegin(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
	{
		// The answer-begin notification is checked, labelled and visualized in that order.
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSNotifyAnswerBegin == null)
		{			
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}


		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyAnswerBegin]", true);		
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		// Indent 2 gives the notification's fields depth 3 under a label at depth 2.
		if(0 > indent)
		{
			iRet = obj.stCSNotifyAnswerBegin.visualize(ref destBuf, indent , separator);
		}
		else
		{
			iRet = obj.stCSNotifyAnswerBegin.visualize(ref destBuf, indent + 1, separator);
		}
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}	


		return iRet; 
	}
	//CSMsgBody--题目信息通知消息
	private static TdrError.ErrorType visualize_stCSNotifyQuestionInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
	{
		// The question info notification's contents come entirely from its own visualize; this
		// helper adds only the label.
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSNotifyQuestionInfo == null)
		{			
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}


		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyQuestionInfo]", true);		
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		// A negative indent reaches the nested call without the extra level.
		if(0 > indent)
		{
			iRet = obj.stCSNotifyQuestionInfo.visualize(ref destBuf, indent , separator);
		}
		else
		{
			iRet = obj.stCSNotifyQuestionInfo.visualize(ref destBuf, indent + 1, separator);
		}
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}	


		return iRet; 
	}
	//CSMsgBody--玩家选择答案请求消息
	private static TdrError.ErrorType visualize_stCSReqAnswerQuestion(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
	{
		// The answer request helper returns the union-field-null code at once when that member is
		// absent.
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSReqAnswerQuestion == null)
		{			
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}


		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqAnswerQuestion]", true);		
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		// With indent 1 the request's fields print at depth 2.
		if(0 > indent)
		{
			iRet = obj.stCSReqAnswerQuestion.visualize(ref destBuf, indent , separator);
		}
		else
		{
			iRet = obj.stCSReqAnswerQuestion.visualize(ref destBuf, indent + 1, separator);
		}
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}	


		return iRet; 
	}
	//CSMsgBody--玩家选择答案请求应答消息
	private static TdrError.ErrorType visualize_stCSResAnswerQuestion(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
	{
		// The answer response helper is kept apart from the request one, so each prints under its
		// own label.
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSResAnswerQuestion == null)
		{			
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}


		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResAnswerQuestion]", true);		
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		// The deeper level applies only for indents of zero or more.
		if(0 > indent)
		{
			iRet = obj.stCSResAnswerQuestion.visualize(ref destBuf, indent , separator);
		}
		else
		{
			iRet = obj.stCSResAnswerQuestion.visualize(ref destBuf, indent + 1, separator);
		}
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}	


		return iRet; 
	}
	//CSMsgBody--奖励发送消息
	private static TdrError.ErrorType visualize_stCSNotifyAwardInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
	{
		// The award notification is the last helper here and follows the same check, label,
		// visualize order as all the others.
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSNotifyAwardInfo == null)
		{			
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}


		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyAwardInfo]", true);		
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		// Indent 0 gives depth 1 to the award fields; indent -1 keeps -1.
		if(0 > indent)
		{
			iRet = obj.stCSNotifyAwardInfo.visualize(ref destBuf, indent , separator);
		}
		else
		{
			iRet = obj.stCSNotifyAwardInfo.visualize(ref destBuf, indent + 1, separator);
		}
		// The award member's visualize result becomes this method's result, success or failure.
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}	


		return iRet; 
	}
 	}
 #pragma warning restore	
 }
