/*
 * Serializes one chosen member of a CSMsgBody message into a write buffer, using one private
 * static helper per member. Every helper takes the same path: it reads its own member from obj,
 * returns TDR_ERR_UNION_SELECTE_FIELD_IS_NULL at once if that member is null, and otherwise passes
 * destBuf and cutVer to the member's own pack method and returns that call's error code unchanged.
 * The helpers share no state and do not call one another. The only data they touch is the obj
 * argument and the buffer passed in by reference. A helper never writes to destBuf itself, so all
 * encoding of the payload happens in the member types.
 */
namespace net
{
	using System;

	public partial class CSMsgBody
	{
		/// <summary>
		/// Packs obj.stCSReqAppointJieYiPos. obj must not be null: its member is read before any
		/// check, so a null obj throws NullReferenceException instead of returning an error code.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqAppointJieYiPos(CSMsgBody obj,ref TdrWriteBuf destBuf,UInt32 cutVer)
		{
			// ret starts as TDR_NO_ERROR, but the nested pack result overwrites it before any
			// return that uses it, so this starting value never reaches the caller.
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			// The null check comes first so that a missing member is reported as an error code
			// rather than as a NullReferenceException from the pack call below. In that case this
			// method leaves destBuf untouched.
			if(obj.stCSReqAppointJieYiPos == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
			
			// destBuf is passed by ref, so any change the nested pack makes to the caller's buffer
			// variable is visible after this method returns. cutVer is forwarded unchanged.
			ret = obj.stCSReqAppointJieYiPos.pack(ref destBuf,cutVer);
			
			// This early return and the final return both hand back the nested result as it is, so
			// the caller receives exactly the error code the member's pack produced, with no
			// translation.
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
		}

		/// <summary>
		/// Packs obj.stCSResAppointJieYiPos. This is a separate member from stCSReqAppointJieYiPos,
		/// so setting the request member does not make this helper succeed.
		/// </summary>
		private static TdrError.ErrorType pack_stCSResAppointJieYiPos(CSMsgBody obj,ref TdrWriteBuf destBuf,UInt32 cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			if(obj.stCSResAppointJieYiPos == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
			
			// The response member packs itself, so the shape of the bytes written here depends
			// only on that member's type.
			ret = obj.stCSResAppointJieYiPos.pack(ref destBuf,cutVer);
			
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
		}

		/// <summary>
		/// Packs obj.stCSReqDeposeJieYiPos. The only validation is the null test on this one
		/// member.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqDeposeJieYiPos(CSMsgBody obj,ref TdrWriteBuf destBuf,UInt32 cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			// An obj with this member set passes the check whatever its other members hold; they
			// are neither read nor written.
			if(obj.stCSReqDeposeJieYiPos == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
			
			// The payload layout comes entirely from this member's pack. This helper adds no
			// header, length or tag of its own.
			ret = obj.stCSReqDeposeJieYiPos.pack(ref destBuf,cutVer);
			
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
		}

		/// <summary>
		/// Packs obj.stCSResDeposeJieYiPos. It returns the null-member code when the member is
		/// absent and otherwise the nested pack's result.
		/// </summary>
		private static TdrError.ErrorType pack_stCSResDeposeJieYiPos(CSMsgBody obj,ref TdrWriteBuf destBuf,UInt32 cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			if(obj.stCSResDeposeJieYiPos == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
			
			ret = obj.stCSResDeposeJieYiPos.pack(ref destBuf,cutVer);
			
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
		}

		/// <summary>
		/// Packs obj.stCSReqTransJieYiMaster. cutVer goes straight through, so anything it controls
		/// is handled inside the member's pack, not here.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqTransJieYiMaster(CSMsgBody obj,ref TdrWriteBuf destBuf,UInt32 cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			if(obj.stCSReqTransJieYiMaster == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
			
			ret = obj.stCSReqTransJieYiMaster.pack(ref destBuf,cutVer);
			
			// A non-success code is returned immediately. No steps follow this check, so success
			// and failure leave with the same value.
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
		}

		/// <summary>
		/// Packs obj.stCSResTransJieYiMaster. If the caller gets TDR_NO_ERROR back, the nested pack
		/// also returned TDR_NO_ERROR, because ret does not change after that call.
		/// </summary>
		private static TdrError.ErrorType pack_stCSResTransJieYiMaster(CSMsgBody obj,ref TdrWriteBuf destBuf,UInt32 cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			if(obj.stCSResTransJieYiMaster == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
			
			ret = obj.stCSResTransJieYiMaster.pack(ref destBuf,cutVer);
			
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
		}

		/// <summary>
		/// Packs obj.stCSReqCheckAddJieYiMember. As a private static method it receives the message
		/// as obj instead of using this, so its result depends only on its three arguments.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqCheckAddJieYiMember(CSMsgBody obj,ref TdrWriteBuf destBuf,UInt32 cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			if(obj.stCSReqCheckAddJieYiMember == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
			
			ret = obj.stCSReqCheckAddJieYiMember.pack(ref destBuf,cutVer);
			
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
		}

		/// <summary>
		/// Packs obj.stCSResCheckAddJieYiMember with the same check-then-delegate steps as the
		/// request helper before it.
		/// </summary>
		private static TdrError.ErrorType pack_stCSResCheckAddJieYiMember(CSMsgBody obj,ref TdrWriteBuf destBuf,UInt32 cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			if(obj.stCSResCheckAddJieYiMember == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
			
			ret = obj.stCSResCheckAddJieYiMember.pack(ref destBuf,cutVer);
			
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
		}

		/// <summary>
		/// Packs obj.stCSNotifyAcceptJieYiTask. TDR_ERR_UNION_SELECTE_FIELD_IS_NULL is the only
		/// error code this helper produces itself; any other non-success value comes from the
		/// member's pack.
		/// </summary>
		private static TdrError.ErrorType pack_stCSNotifyAcceptJieYiTask(CSMsgBody obj,ref TdrWriteBuf destBuf,UInt32 cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			// A null member means pack is never called, so nothing is written for this message
			// body.
			if(obj.stCSNotifyAcceptJieYiTask == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
			
			ret = obj.stCSNotifyAcceptJieYiTask.pack(ref destBuf,cutVer);
			
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
		}

		/// <summary>
		/// Packs obj.stCSNotifyJieYiHelp. The member's pack receives the caller's own buffer, not a
		/// copy, through the ref parameter.
		/// </summary>
		private static TdrError.ErrorType pack_stCSNotifyJieYiHelp(CSMsgBody obj,ref TdrWriteBuf destBuf,UInt32 cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			if(obj.stCSNotifyJieYiHelp == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
			
			ret = obj.stCSNotifyJieYiHelp.pack(ref destBuf,cutVer);
			
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
		}

		/// <summary>
		/// Packs obj.stCSReqGetJieYiActInfo. Null member gives the null-field code; otherwise the
		/// result is whatever stCSReqGetJieYiActInfo.pack returns.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqGetJieYiActInfo(CSMsgBody obj,ref TdrWriteBuf destBuf,UInt32 cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			if(obj.stCSReqGetJieYiActInfo == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
			
			ret = obj.stCSReqGetJieYiActInfo.pack(ref destBuf,cutVer);
			
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
		}

		/// <summary>
		/// Packs obj.stCSResGetJieYiActInfo. obj is only read here; the helper assigns nothing to
		/// it or to its members.
		/// </summary>
		private static TdrError.ErrorType pack_stCSResGetJieYiActInfo(CSMsgBody obj,ref TdrWriteBuf destBuf,UInt32 cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			if(obj.stCSResGetJieYiActInfo == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
			
			ret = obj.stCSResGetJieYiActInfo.pack(ref destBuf,cutVer);
			
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
		}

		/// <summary>
		/// Packs obj.stCSReqOptJieYiAct. For example, if the member is set and its pack returns
		/// TDR_NO_ERROR, ret becomes TDR_NO_ERROR, the test two lines later is false, and the
		/// method returns TDR_NO_ERROR. If the member is null, the method returns the null-field
		/// code and pack is never called.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqOptJieYiAct(CSMsgBody obj,ref TdrWriteBuf destBuf,UInt32 cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			if(obj.stCSReqOptJieYiAct == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
			
			ret = obj.stCSReqOptJieYiAct.pack(ref destBuf,cutVer);
			
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
		}

		/// <summary>
		/// Packs obj.stCSResOptJieYiAct. It is a separate member from the request above, with its
		/// own null check.
		/// </summary>
		private static TdrError.ErrorType pack_stCSResOptJieYiAct(CSMsgBody obj,ref TdrWriteBuf destBuf,UInt32 cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			if(obj.stCSResOptJieYiAct == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
			
			ret = obj.stCSResOptJieYiAct.pack(ref destBuf,cutVer);
			
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
		}

		/// <summary>
		/// Packs obj.stCSReqJieYiHelpClick. Any exception thrown inside the member's pack is not
		/// caught here and propagates to the caller.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqJieYiHelpClick(CSMsgBody obj,ref TdrWriteBuf destBuf,UInt32 cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			if(obj.stCSReqJieYiHelpClick == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
			
			// The call is made only after the null check has passed, so stCSReqJieYiHelpClick is
			// non-null at this point.
			ret = obj.stCSReqJieYiHelpClick.pack(ref destBuf,cutVer);
			
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
		}

		/// <summary>
		/// Packs obj.stCSReqSetWXSubscribe. It has the same three-step body as the helpers above,
		/// keyed to this member.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqSetWXSubscribe(CSMsgBody obj,ref TdrWriteBuf destBuf,UInt32 cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			if(obj.stCSReqSetWXSubscribe == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
			
			ret = obj.stCSReqSetWXSubscribe.pack(ref destBuf,cutVer);
			
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
		}

		/// <summary>
		/// Packs obj.stCSResSetWXSubscribe. Returning the nested code directly lets the caller stop
		/// at the first failing member's error without extra mapping.
		/// </summary>
		private static TdrError.ErrorType pack_stCSResSetWXSubscribe(CSMsgBody obj,ref TdrWriteBuf destBuf,UInt32 cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			if(obj.stCSResSetWXSubscribe == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
			
			ret = obj.stCSResSetWXSubscribe.pack(ref destBuf,cutVer);
			
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
		}

		/// <summary>
		/// Packs obj.stCSReqClearWXSubscribe. The null test guards only this field; obj itself is
		/// assumed non-null.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqClearWXSubscribe(CSMsgBody obj,ref TdrWriteBuf destBuf,UInt32 cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			if(obj.stCSReqClearWXSubscribe == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
			
			ret = obj.stCSReqClearWXSubscribe.pack(ref destBuf,cutVer);
			
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
		}

		/// <summary>
		/// Packs obj.stCSResClearWXSubscribe. The same obj, buffer and cutVer passed in are the
		/// ones the member's pack sees.
		/// </summary>
		private static TdrError.ErrorType pack_stCSResClearWXSubscribe(CSMsgBody obj,ref TdrWriteBuf destBuf,UInt32 cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			if(obj.stCSResClearWXSubscribe == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
			
			ret = obj.stCSResClearWXSubscribe.pack(ref destBuf,cutVer);
			
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
		}

		/// <summary>
		/// Packs obj.stCSReqQueryWXSubscribe. On the null path the method ends after a single field
		/// read, without touching destBuf.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqQueryWXSubscribe(CSMsgBody obj,ref TdrWriteBuf destBuf,UInt32 cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			if(obj.stCSReqQueryWXSubscribe == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
			
			ret = obj.stCSReqQueryWXSubscribe.pack(ref destBuf,cutVer);
			
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
		}

		/// <summary>
		/// Packs obj.stCSResQueryWXSubscribe. The nested pack's result is stored in ret and
		/// returned without inspection beyond the success test.
		/// </summary>
		private static TdrError.ErrorType pack_stCSResQueryWXSubscribe(CSMsgBody obj,ref TdrWriteBuf destBuf,UInt32 cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			if(obj.stCSResQueryWXSubscribe == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
			
			ret = obj.stCSResQueryWXSubscribe.pack(ref destBuf,cutVer);
			
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
		}

		/// <summary>
		/// Packs obj.stCSNotifySetWXSubscribe. It differs from the set request and response helpers
		/// only in which member it reads.
		/// </summary>
		private static TdrError.ErrorType pack_stCSNotifySetWXSubscribe(CSMsgBody obj,ref TdrWriteBuf destBuf,UInt32 cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			if(obj.stCSNotifySetWXSubscribe == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
			
			ret = obj.stCSNotifySetWXSubscribe.pack(ref destBuf,cutVer);
			
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
		}

		/// <summary>
		/// Packs obj.stCSReqUseLiPaoItem. If this member is null the helper fails, even when some
		/// other member of obj is set.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqUseLiPaoItem(CSMsgBody obj,ref TdrWriteBuf destBuf,UInt32 cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			if(obj.stCSReqUseLiPaoItem == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
			
			// Serialization of stCSReqUseLiPaoItem happens entirely in its pack; cutVer reaches it
			// untouched.
			ret = obj.stCSReqUseLiPaoItem.pack(ref destBuf,cutVer);
			
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
		}

		/// <summary>
		/// Packs obj.stCSNotifyShenBingData. The null check prevents a NullReferenceException on
		/// the pack call and turns that case into a returned error code.
		/// </summary>
		private static TdrError.ErrorType pack_stCSNotifyShenBingData(CSMsgBody obj,ref TdrWriteBuf destBuf,UInt32 cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			if(obj.stCSNotifyShenBingData == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
			
			ret = obj.stCSNotifyShenBingData.pack(ref destBuf,cutVer);
			
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
		}

		/// <summary>
		/// Packs obj.stCSReqShenBingBreed. The result is TDR_NO_ERROR only when the member exists
		/// and its own pack reports success.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqShenBingBreed(CSMsgBody obj,ref TdrWriteBuf destBuf,UInt32 cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			if(obj.stCSReqShenBingBreed == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
			
			ret = obj.stCSReqShenBingBreed.pack(ref destBuf,cutVer);
			
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
		}

		/// <summary>
		/// Packs obj.stCSResShenBingBreed. This method holds no state between calls, so repeated
		/// calls on the same obj repeat the same delegation.
		/// </summary>
		private static TdrError.ErrorType pack_stCSResShenBingBreed(CSMsgBody obj,ref TdrWriteBuf destBuf,UInt32 cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			if(obj.stCSResShenBingBreed == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
			
			ret = obj.stCSResShenBingBreed.pack(ref destBuf,cutVer);
			
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
		}

		/// <summary>
		/// Packs obj.stCSReqShenBingWake, delegating to that member's pack once the null check
		/// passes.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqShenBingWake(CSMsgBody obj,ref TdrWriteBuf destBuf,UInt32 cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			if(obj.stCSReqShenBingWake == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
			
			ret = obj.stCSReqShenBingWake.pack(ref destBuf,cutVer);
			
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
		}

		/// <summary>
		/// Packs obj.stCSResShenBingWake. The error is returned, not thrown, so callers must check
		/// the return value to detect a missing member.
		/// </summary>
		private static TdrError.ErrorType pack_stCSResShenBingWake(CSMsgBody obj,ref TdrWriteBuf destBuf,UInt32 cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			if(obj.stCSResShenBingWake == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
			
			ret = obj.stCSResShenBingWake.pack(ref destBuf,cutVer);
			
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
		}

		/// <summary>
		/// Packs obj.stCSReqShenBingWash. Its body matches the wake request helper except for the
		/// member it reads.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqShenBingWash(CSMsgBody obj,ref TdrWriteBuf destBuf,UInt32 cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			if(obj.stCSReqShenBingWash == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
			
			ret = obj.stCSReqShenBingWash.pack(ref destBuf,cutVer);
			
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
		}

		/// <summary>
		/// Packs obj.stCSResShenBingWash. Success depends on two things: a non-null member and a
		/// successful nested pack.
		/// </summary>
		private static TdrError.ErrorType pack_stCSResShenBingWash(CSMsgBody obj,ref TdrWriteBuf destBuf,UInt32 cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			if(obj.stCSResShenBingWash == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
			
			ret = obj.stCSResShenBingWash.pack(ref destBuf,cutVer);
			
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
		}

		/// <summary>
		/// Packs obj.stCSReqShenBingWashSave. The helper is private, so it can be reached only from
		/// within CSMsgBody.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqShenBingWashSave(CSMsgBody obj,ref TdrWriteBuf destBuf,UInt32 cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			if(obj.stCSReqShenBingWashSave == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
			
			ret = obj.stCSReqShenBingWashSave.pack(ref destBuf,cutVer);
			
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
		}

		/// <summary>
		/// Packs obj.stCSResShenBingWashSave. Whatever this member's pack writes into destBuf is
		/// the whole output for this case.
		/// </summary>
		private static TdrError.ErrorType pack_stCSResShenBingWashSave(CSMsgBody obj,ref TdrWriteBuf destBuf,UInt32 cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			if(obj.stCSResShenBingWashSave == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
			
			ret = obj.stCSResShenBingWashSave.pack(ref destBuf,cutVer);
			
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
		}

		/// <summary>
		/// Packs obj.stCSReqShenBingBattle. It is null-checked and delegated exactly like the
		/// ShenBing requests above.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqShenBingBattle(CSMsgBody obj,ref TdrWriteBuf destBuf,UInt32 cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			if(obj.stCSReqShenBingBattle == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
			
			ret = obj.stCSReqShenBingBattle.pack(ref destBuf,cutVer);
			
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
		}

		/// <summary>
		/// Packs obj.stCSResShenBingBattle. When the member is missing, the reported error names
		/// the null field case, not a buffer problem.
		/// </summary>
		private static TdrError.ErrorType pack_stCSResShenBingBattle(CSMsgBody obj,ref TdrWriteBuf destBuf,UInt32 cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			if(obj.stCSResShenBingBattle == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
			
			ret = obj.stCSResShenBingBattle.pack(ref destBuf,cutVer);
			
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
		}

		/// <summary>
		/// Packs obj.stCSReqShenBingShow. cutVer is a UInt32 passed by value, so the nested pack
		/// cannot change the caller's copy.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqShenBingShow(CSMsgBody obj,ref TdrWriteBuf destBuf,UInt32 cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			if(obj.stCSReqShenBingShow == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
			
			ret = obj.stCSReqShenBingShow.pack(ref destBuf,cutVer);
			
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
		}

		/// <summary>
		/// Packs obj.stCSResShenBingShow. The ref on destBuf is forwarded, so both this helper and
		/// the member's pack work on the caller's variable.
		/// </summary>
		private static TdrError.ErrorType pack_stCSResShenBingShow(CSMsgBody obj,ref TdrWriteBuf destBuf,UInt32 cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			if(obj.stCSResShenBingShow == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
			
			ret = obj.stCSResShenBingShow.pack(ref destBuf,cutVer);
			
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
		}

		/// <summary>
		/// Packs obj.stCSReqShenBingCompose. A null member ends the call before the member's pack
		/// runs.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqShenBingCompose(CSMsgBody obj,ref TdrWriteBuf destBuf,UInt32 cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			if(obj.stCSReqShenBingCompose == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
			
			ret = obj.stCSReqShenBingCompose.pack(ref destBuf,cutVer);
			
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
		}

		/// <summary>
		/// Packs obj.stCSResShenBingCompose. The nested pack's result is returned unchanged on both
		/// success and failure.
		/// </summary>
		private static TdrError.ErrorType pack_stCSResShenBingCompose(CSMsgBody obj,ref TdrWriteBuf destBuf,UInt32 cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			if(obj.stCSResShenBingCompose == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
			
			ret = obj.stCSResShenBingCompose.pack(ref destBuf,cutVer);
			
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
		}

		/// <summary>
		/// Packs obj.stCSReqShenBingRestore. Nothing in the helper checks the contents of the
		/// member; that is left to its pack.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqShenBingRestore(CSMsgBody obj,ref TdrWriteBuf destBuf,UInt32 cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			if(obj.stCSReqShenBingRestore == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
			
			ret = obj.stCSReqShenBingRestore.pack(ref destBuf,cutVer);
			
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
		}

		/// <summary>
		/// Packs obj.stCSResShenBingRestore. The helper writes nothing before the delegated call.
		/// </summary>
		private static TdrError.ErrorType pack_stCSResShenBingRestore(CSMsgBody obj,ref TdrWriteBuf destBuf,UInt32 cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			if(obj.stCSResShenBingRestore == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
			
			ret = obj.stCSResShenBingRestore.pack(ref destBuf,cutVer);
			
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
		}

		/// <summary>
		/// Packs obj.stCSReqShenBingPieceConvert. The member type must provide pack(ref
		/// TdrWriteBuf, UInt32) returning TdrError.ErrorType, since it is called with exactly that
		/// shape.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqShenBingPieceConvert(CSMsgBody obj,ref TdrWriteBuf destBuf,UInt32 cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			if(obj.stCSReqShenBingPieceConvert == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
			
			ret = obj.stCSReqShenBingPieceConvert.pack(ref destBuf,cutVer);
			
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
		}

		/// <summary>
		/// Packs obj.stCSResShenBingPieceConvert with the same null-then-pack sequence as its
		/// request counterpart.
		/// </summary>
		private static TdrError.ErrorType pack_stCSResShenBingPieceConvert(CSMsgBody obj,ref TdrWriteBuf destBuf,UInt32 cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			if(obj.stCSResShenBingPieceConvert == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
			
			ret = obj.stCSResShenBingPieceConvert.pack(ref destBuf,cutVer);
			
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
		}

		/// <summary>
		/// Packs obj.stCSNotifyThanksBackActState. The null-field error comes back as a return
		/// value and is never thrown.
		/// </summary>
		private static TdrError.ErrorType pack_stCSNotifyThanksBackActState(CSMsgBody obj,ref TdrWriteBuf destBuf,UInt32 cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			if(obj.stCSNotifyThanksBackActState == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
			
			ret = obj.stCSNotifyThanksBackActState.pack(ref destBuf,cutVer);
			
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
		}

		/// <summary>
		/// Packs obj.stCSReqGetThanksBackActData. There is no cleanup of destBuf on failure here;
		/// what the nested pack already wrote stays as it left it.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqGetThanksBackActData(CSMsgBody obj,ref TdrWriteBuf destBuf,UInt32 cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			if(obj.stCSReqGetThanksBackActData == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
			
			ret = obj.stCSReqGetThanksBackActData.pack(ref destBuf,cutVer);
			
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
		}

		/// <summary>
		/// Packs obj.stCSResGetThanksBackActData, returning the member's pack result or the
		/// null-field code.
		/// </summary>
		private static TdrError.ErrorType pack_stCSResGetThanksBackActData(CSMsgBody obj,ref TdrWriteBuf destBuf,UInt32 cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			if(obj.stCSResGetThanksBackActData == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
			
			ret = obj.stCSResGetThanksBackActData.pack(ref destBuf,cutVer);
			
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
		}

		/// <summary>
		/// Packs obj.stCSReqGetThanksBackActAward. A set member is packed with the caller's cutVer;
		/// nothing in this helper reads that value itself.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqGetThanksBackActAward(CSMsgBody obj,ref TdrWriteBuf destBuf,UInt32 cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			if(obj.stCSReqGetThanksBackActAward == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
			
			ret = obj.stCSReqGetThanksBackActAward.pack(ref destBuf,cutVer);
			
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
		}

		/// <summary>
		/// Packs obj.stCSResGetThanksBackActAward. The single member read is the only access this
		/// helper makes to obj.
		/// </summary>
		private static TdrError.ErrorType pack_stCSResGetThanksBackActAward(CSMsgBody obj,ref TdrWriteBuf destBuf,UInt32 cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			if(obj.stCSResGetThanksBackActAward == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
			
			ret = obj.stCSResGetThanksBackActAward.pack(ref destBuf,cutVer);
			
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
		}

		/// <summary>
		/// Packs obj.stCSReqGetThanksBackActQualify. Its behaviour on null and on nested failure is
		/// the same as in the other ThanksBack helpers.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqGetThanksBackActQualify(CSMsgBody obj,ref TdrWriteBuf destBuf,UInt32 cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			if(obj.stCSReqGetThanksBackActQualify == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
			
			ret = obj.stCSReqGetThanksBackActQualify.pack(ref destBuf,cutVer);
			
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
		}

		/// <summary>
		/// Packs obj.stCSResGetThanksBackActQualify. The return value is the only signal of
		/// success, since nothing else is set.
		/// </summary>
		private static TdrError.ErrorType pack_stCSResGetThanksBackActQualify(CSMsgBody obj,ref TdrWriteBuf destBuf,UInt32 cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			if(obj.stCSResGetThanksBackActQualify == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
			
			ret = obj.stCSResGetThanksBackActQualify.pack(ref destBuf,cutVer);
			
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
		}

		/// <summary>
		/// Packs obj.stCSNotifyKuaFuFamilyCupStatus. A null member is reported before any
		/// serialization starts.
		/// </summary>
		private static TdrError.ErrorType pack_stCSNotifyKuaFuFamilyCupStatus(CSMsgBody obj,ref TdrWriteBuf destBuf,UInt32 cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			if(obj.stCSNotifyKuaFuFamilyCupStatus == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
			
			ret = obj.stCSNotifyKuaFuFamilyCupStatus.pack(ref destBuf,cutVer);
			
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
		}

		/// <summary>
		/// Packs obj.stCSReqKuaFuFamilyCupRoundInfo, delegating all encoding to the member's own
		/// pack.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqKuaFuFamilyCupRoundInfo(CSMsgBody obj,ref TdrWriteBuf destBuf,UInt32 cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			if(obj.stCSReqKuaFuFamilyCupRoundInfo == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
			
			ret = obj.stCSReqKuaFuFamilyCupRoundInfo.pack(ref destBuf,cutVer);
			
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
		}

		/// <summary>
		/// Packs obj.stCSResKuaFuFamilyCupRoundInfo. Its error path and success path both end by
		/// returning ret or the null-field code.
		/// </summary>
		private static TdrError.ErrorType pack_stCSResKuaFuFamilyCupRoundInfo(CSMsgBody obj,ref TdrWriteBuf destBuf,UInt32 cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			if(obj.stCSResKuaFuFamilyCupRoundInfo == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
			
			ret = obj.stCSResKuaFuFamilyCupRoundInfo.pack(ref destBuf,cutVer);
			
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
		}

		/// <summary>
		/// Packs obj.stCSReqKuaFuFamilyCupHistoryInfo. The buffer is reached only through the
		/// member's pack call.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqKuaFuFamilyCupHistoryInfo(CSMsgBody obj,ref TdrWriteBuf destBuf,UInt32 cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			if(obj.stCSReqKuaFuFamilyCupHistoryInfo == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
			
			ret = obj.stCSReqKuaFuFamilyCupHistoryInfo.pack(ref destBuf,cutVer);
			
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
		}

		/// <summary>
		/// Packs obj.stCSResKuaFuFamilyCupHistoryInfo. A nested failure code passes straight up to
		/// the caller.
		/// </summary>
		private static TdrError.ErrorType pack_stCSResKuaFuFamilyCupHistoryInfo(CSMsgBody obj,ref TdrWriteBuf destBuf,UInt32 cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			if(obj.stCSResKuaFuFamilyCupHistoryInfo == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
			
			ret = obj.stCSResKuaFuFamilyCupHistoryInfo.pack(ref destBuf,cutVer);
			
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
		}

		/// <summary>
		/// Packs obj.stCSReqKuaFuFamilyCupRankAward using the same check-and-delegate steps; a null
		/// member gives the null-field code and leaves destBuf untouched.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqKuaFuFamilyCupRankAward(CSMsgBody obj,ref TdrWriteBuf destBuf,UInt32 cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			if(obj.stCSReqKuaFuFamilyCupRankAward == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
			
			// Only this call writes to the buffer for this case, so the nested pack decides both
			// the bytes and the returned code.
			ret = obj.stCSReqKuaFuFamilyCupRankAward.pack(ref destBuf,cutVer);
			
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
		}

	}
}
