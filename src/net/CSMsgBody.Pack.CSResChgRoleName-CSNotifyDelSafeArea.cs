/*
 * Packs whichever union member of CSMsgBody is selected into a TdrWriteBuf, with one private
 * static helper per member. Each of the 56 helpers reads a single field of the passed CSMsgBody.
 * If that field is null, the helper returns TDR_ERR_UNION_SELECTE_FIELD_IS_NULL before anything is
 * written. Otherwise it hands the same buffer (by reference) and the same cutVer to that member's
 * own pack method. The member's status comes back unchanged, so success and any nested error
 * travel straight to the caller. The helpers share no state beyond the buffer they are given, and
 * no order of calls among them is required.
 */
namespace net
{
	public partial class CSMsgBody
	{
		/// <summary>
		/// Packs obj.stCSResChgRoleName. obj must not be null, since reading the field from a null
		/// obj throws NullReferenceException before any status can be returned.
		/// </summary>
		private static TdrError.ErrorType pack_stCSResChgRoleName(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			// Starts as TDR_NO_ERROR but is overwritten by the nested pack result on the only path
			// that returns it.
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			// A null member means there is nothing to write for this arm, and returning early
			// leaves destBuf exactly as this helper received it.
			if (obj.stCSResChgRoleName == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			// destBuf goes on by reference, so whatever the nested pack does to it is visible to
			// the caller afterwards.
			result = obj.stCSResChgRoleName.pack(ref destBuf, cutVer);
			// Error and success both return the nested status unchanged, and nothing here undoes
			// bytes the nested pack may already have written.
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Same shape as the role-name helper, for obj.stCSNotifyActorProp: null yields
		/// TDR_ERR_UNION_SELECTE_FIELD_IS_NULL, otherwise that member's own pack status comes back.
		/// </summary>
		private static TdrError.ErrorType pack_stCSNotifyActorProp(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyActorProp == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			result = obj.stCSNotifyActorProp.pack(ref destBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Packs obj.stCSNotifyHeroDie. cutVer is forwarded untouched, so any handling of that
		/// value is entirely up to the member's pack.
		/// </summary>
		private static TdrError.ErrorType pack_stCSNotifyHeroDie(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyHeroDie == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			result = obj.stCSNotifyHeroDie.pack(ref destBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Packs obj.stCSReqHeroRevive. The null test happens before the call, so a missing member
		/// never reaches pack and never raises a NullReferenceException here.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqHeroRevive(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqHeroRevive == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			result = obj.stCSReqHeroRevive.pack(ref destBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Packs obj.stCSResHeroRevive. When the member's pack returns TDR_NO_ERROR, that same
		/// value is this helper's result.
		/// </summary>
		private static TdrError.ErrorType pack_stCSResHeroRevive(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResHeroRevive == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			result = obj.stCSResHeroRevive.pack(ref destBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Packs obj.stCSNotifyHeroRevive. Only this one field is read, and no other union member
		/// of obj is inspected or changed.
		/// </summary>
		private static TdrError.ErrorType pack_stCSNotifyHeroRevive(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyHeroRevive == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			result = obj.stCSNotifyHeroRevive.pack(ref destBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Packs obj.stCSReqHeroCancelTransform into destBuf, returning
		/// TDR_ERR_UNION_SELECTE_FIELD_IS_NULL if that member is null.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqHeroCancelTransform(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqHeroCancelTransform == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			result = obj.stCSReqHeroCancelTransform.pack(ref destBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Packs obj.CSShowReviveInfo, the exact field this helper null-checks and delegates to,
		/// with the same early error on null.
		/// </summary>
		private static TdrError.ErrorType pack_CSShowReviveInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.CSShowReviveInfo == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			result = obj.CSShowReviveInfo.pack(ref destBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Packs obj.stCSReqDirectLogin. A failed nested pack returns its own error code, not a
		/// code chosen by this helper.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqDirectLogin(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqDirectLogin == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			result = obj.stCSReqDirectLogin.pack(ref destBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Packs obj.stCSRspDirectLogin. The method is static and takes obj explicitly, so it keeps
		/// no reference to obj after returning.
		/// </summary>
		private static TdrError.ErrorType pack_stCSRspDirectLogin(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSRspDirectLogin == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			result = obj.stCSRspDirectLogin.pack(ref destBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Packs obj.stCSReqGetRandomName. With a non-null member, the result is exactly what
		/// stCSReqGetRandomName.pack(ref destBuf, cutVer) returns.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqGetRandomName(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqGetRandomName == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			result = obj.stCSReqGetRandomName.pack(ref destBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Packs obj.stCSResGetRandomName, stopping with TDR_ERR_UNION_SELECTE_FIELD_IS_NULL before
		/// touching destBuf when the member is null.
		/// </summary>
		private static TdrError.ErrorType pack_stCSResGetRandomName(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResGetRandomName == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			result = obj.stCSResGetRandomName.pack(ref destBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Packs obj.stCSNotifyFunctionCtrlInfo. This helper writes nothing itself; everything
		/// added to destBuf comes from the member's pack.
		/// </summary>
		private static TdrError.ErrorType pack_stCSNotifyFunctionCtrlInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyFunctionCtrlInfo == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			result = obj.stCSNotifyFunctionCtrlInfo.pack(ref destBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Packs obj.stCSReqChangeMap. Only two outcomes come from this helper: the null-field
		/// error or the nested pack status.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqChangeMap(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqChangeMap == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			result = obj.stCSReqChangeMap.pack(ref destBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Packs obj.stCSNotifyChangeMap. The check compares the reference with null only, so a
		/// non-null member is packed whatever its contents.
		/// </summary>
		private static TdrError.ErrorType pack_stCSNotifyChangeMap(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyChangeMap == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			result = obj.stCSNotifyChangeMap.pack(ref destBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Packs obj.stCSReqFinChangeMap, passing destBuf by reference so the caller's buffer
		/// reflects whatever the member's pack did.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqFinChangeMap(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqFinChangeMap == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			result = obj.stCSReqFinChangeMap.pack(ref destBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Packs obj.stCSResFinChangeMap. The nested status is not translated, so callers see the
		/// member's own TdrError code on failure.
		/// </summary>
		private static TdrError.ErrorType pack_stCSResFinChangeMap(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResFinChangeMap == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			result = obj.stCSResFinChangeMap.pack(ref destBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Packs obj.stCSNotifyHeroEnterMap, returning the null-field error when it is absent and
		/// the member's pack status when present.
		/// </summary>
		private static TdrError.ErrorType pack_stCSNotifyHeroEnterMap(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyHeroEnterMap == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			result = obj.stCSNotifyHeroEnterMap.pack(ref destBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Packs obj.stCSNotifyActorLeaveMap. cutVer goes through unchanged, as the same value the
		/// caller passed in.
		/// </summary>
		private static TdrError.ErrorType pack_stCSNotifyActorLeaveMap(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyActorLeaveMap == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			result = obj.stCSNotifyActorLeaveMap.pack(ref destBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Packs obj.stCSReqMapIcon. For example, with the field null the result is
		/// TDR_ERR_UNION_SELECTE_FIELD_IS_NULL and pack is never called.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqMapIcon(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqMapIcon == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			result = obj.stCSReqMapIcon.pack(ref destBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Packs obj.stCSNotifyMapIcon. obj itself is not null-checked, so callers must pass a real
		/// instance.
		/// </summary>
		private static TdrError.ErrorType pack_stCSNotifyMapIcon(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyMapIcon == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			result = obj.stCSNotifyMapIcon.pack(ref destBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Packs obj.stCSNotifyAssistEnterMap, delegating all serialization to that member and
		/// reporting its result as is.
		/// </summary>
		private static TdrError.ErrorType pack_stCSNotifyAssistEnterMap(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyAssistEnterMap == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			result = obj.stCSNotifyAssistEnterMap.pack(ref destBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Packs obj.stCSNotifyAssistLeaveMap. The early return on null keeps pack from being
		/// called on a missing member.
		/// </summary>
		private static TdrError.ErrorType pack_stCSNotifyAssistLeaveMap(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyAssistLeaveMap == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			result = obj.stCSNotifyAssistLeaveMap.pack(ref destBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Packs obj.stCSReqTransfer, reading the field twice: once for the null test and once to
		/// call pack on it.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqTransfer(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqTransfer == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			result = obj.stCSReqTransfer.pack(ref destBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Packs obj.stCSResTransfer. A TDR_NO_ERROR return means the member's pack reported
		/// success; nothing more is checked here.
		/// </summary>
		private static TdrError.ErrorType pack_stCSResTransfer(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResTransfer == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			result = obj.stCSResTransfer.pack(ref destBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Packs obj.stCSReqDriverTrans into destBuf, with the same null-field error and
		/// pass-through status as the helpers above.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqDriverTrans(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqDriverTrans == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			result = obj.stCSReqDriverTrans.pack(ref destBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Packs obj.stCSResDriverTrans. The helper has no side effects of its own beyond what the
		/// member's pack does to destBuf.
		/// </summary>
		private static TdrError.ErrorType pack_stCSResDriverTrans(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResDriverTrans == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			result = obj.stCSResDriverTrans.pack(ref destBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Packs obj.stCSReqEnterPublicMap. With the member set, destBuf and cutVer reach its pack
		/// exactly as the caller supplied them.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqEnterPublicMap(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqEnterPublicMap == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			result = obj.stCSReqEnterPublicMap.pack(ref destBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Packs obj.stCSResChangeMap, a field separate from stCSReqChangeMap and
		/// stCSNotifyChangeMap, each of which has its own helper.
		/// </summary>
		private static TdrError.ErrorType pack_stCSResChangeMap(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResChangeMap == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			result = obj.stCSResChangeMap.pack(ref destBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Packs obj.stCSReqHuiCheng. A null field gives TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		/// otherwise its pack result is returned.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqHuiCheng(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqHuiCheng == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			result = obj.stCSReqHuiCheng.pack(ref destBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Packs obj.stCSNotifyDumpManEnterMap and returns the member's status without inspecting
		/// or logging it.
		/// </summary>
		private static TdrError.ErrorType pack_stCSNotifyDumpManEnterMap(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyDumpManEnterMap == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			result = obj.stCSNotifyDumpManEnterMap.pack(ref destBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Packs obj.stCSNotifyDumpManLeaveMap. Like every helper here, it returns a
		/// TdrError.ErrorType rather than throwing on a null member.
		/// </summary>
		private static TdrError.ErrorType pack_stCSNotifyDumpManLeaveMap(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyDumpManLeaveMap == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			result = obj.stCSNotifyDumpManLeaveMap.pack(ref destBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Packs obj.stCSReqHeroMove. For example, a set member whose pack returns an error makes
		/// this helper return that same error.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqHeroMove(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqHeroMove == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			result = obj.stCSReqHeroMove.pack(ref destBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Packs obj.stCSNotifyHeroMove. No state outside obj and destBuf is read or written by
		/// this helper.
		/// </summary>
		private static TdrError.ErrorType pack_stCSNotifyHeroMove(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyHeroMove == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			result = obj.stCSNotifyHeroMove.pack(ref destBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Packs obj.stCSReqCmpTime, null-checking it first so that only a present member is
		/// serialized.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqCmpTime(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqCmpTime == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			result = obj.stCSReqCmpTime.pack(ref destBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Packs obj.stCSResCmpTime. Whatever the member's pack writes goes into the destBuf the
		/// caller passed by reference.
		/// </summary>
		private static TdrError.ErrorType pack_stCSResCmpTime(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResCmpTime == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			result = obj.stCSResCmpTime.pack(ref destBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Packs obj.stCSResHeroMove, a field separate from stCSReqHeroMove and stCSNotifyHeroMove,
		/// with its own null check.
		/// </summary>
		private static TdrError.ErrorType pack_stCSResHeroMove(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResHeroMove == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			result = obj.stCSResHeroMove.pack(ref destBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Packs obj.stCSReqAssistMove. Success is signalled only by the member's pack returning
		/// TDR_NO_ERROR.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqAssistMove(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqAssistMove == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			result = obj.stCSReqAssistMove.pack(ref destBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Packs obj.stCSResAssistMove, returning before any call when the member is null.
		/// </summary>
		private static TdrError.ErrorType pack_stCSResAssistMove(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResAssistMove == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			result = obj.stCSResAssistMove.pack(ref destBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Packs obj.stCSNotifyAssistMove. The helper adds no bytes of its own around the member's
		/// output.
		/// </summary>
		private static TdrError.ErrorType pack_stCSNotifyAssistMove(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyAssistMove == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			result = obj.stCSNotifyAssistMove.pack(ref destBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Packs obj.stCSNotifyDumpManMove with the shared pattern: null check, delegate, then
		/// return the delegate's status.
		/// </summary>
		private static TdrError.ErrorType pack_stCSNotifyDumpManMove(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyDumpManMove == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			result = obj.stCSNotifyDumpManMove.pack(ref destBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Packs obj.stCSReqNpcMove. cutVer is not validated here and passes straight to the
		/// member.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqNpcMove(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqNpcMove == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			result = obj.stCSReqNpcMove.pack(ref destBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Packs obj.stCSResNpcMove. With the member present, the outcome depends only on its pack
		/// and on destBuf.
		/// </summary>
		private static TdrError.ErrorType pack_stCSResNpcMove(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResNpcMove == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			result = obj.stCSResNpcMove.pack(ref destBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Packs obj.stCSReqChangeNpcPos, giving TDR_ERR_UNION_SELECTE_FIELD_IS_NULL when the
		/// member is null.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqChangeNpcPos(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqChangeNpcPos == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			result = obj.stCSReqChangeNpcPos.pack(ref destBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Packs obj.stCSNotifyNpcEnterMap. The member's own pack decides what is written and which
		/// error, if any, comes back.
		/// </summary>
		private static TdrError.ErrorType pack_stCSNotifyNpcEnterMap(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyNpcEnterMap == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			result = obj.stCSNotifyNpcEnterMap.pack(ref destBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Packs obj.stCSNotifyNpcLeaveMap. Calling it for an unset arm is an error reported
		/// through the return value, not an exception.
		/// </summary>
		private static TdrError.ErrorType pack_stCSNotifyNpcLeaveMap(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyNpcLeaveMap == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			result = obj.stCSNotifyNpcLeaveMap.pack(ref destBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Packs obj.stCSNotifyNpcMovePara. Its result is either the null-field error or the
		/// member's pack status, nothing else.
		/// </summary>
		private static TdrError.ErrorType pack_stCSNotifyNpcMovePara(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyNpcMovePara == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			result = obj.stCSNotifyNpcMovePara.pack(ref destBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Packs obj.stCSNotifyDynBlockInfo, passing the buffer by reference and the version value
		/// as received.
		/// </summary>
		private static TdrError.ErrorType pack_stCSNotifyDynBlockInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyDynBlockInfo == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			result = obj.stCSNotifyDynBlockInfo.pack(ref destBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Packs obj.stCSNotifyAddDynBlock. A null member stops here with no call made and the
		/// buffer untouched by this helper.
		/// </summary>
		private static TdrError.ErrorType pack_stCSNotifyAddDynBlock(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyAddDynBlock == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			result = obj.stCSNotifyAddDynBlock.pack(ref destBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Packs obj.stCSNotifyDelDynBlock, returning the member's pack status unchanged when it is
		/// set.
		/// </summary>
		private static TdrError.ErrorType pack_stCSNotifyDelDynBlock(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyDelDynBlock == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			result = obj.stCSNotifyDelDynBlock.pack(ref destBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Packs obj.stCSNotifyDynTransInfo. Success requires both a non-null member and
		/// TDR_NO_ERROR from its pack.
		/// </summary>
		private static TdrError.ErrorType pack_stCSNotifyDynTransInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyDynTransInfo == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			result = obj.stCSNotifyDynTransInfo.pack(ref destBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Packs obj.stCSNotifyAddDynTrans. As with the other helpers, obj must be non-null before
		/// the field is read.
		/// </summary>
		private static TdrError.ErrorType pack_stCSNotifyAddDynTrans(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyAddDynTrans == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			result = obj.stCSNotifyAddDynTrans.pack(ref destBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Packs obj.stCSNotifyDelDynTrans, with the null check guarding the only call that touches
		/// destBuf.
		/// </summary>
		private static TdrError.ErrorType pack_stCSNotifyDelDynTrans(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyDelDynTrans == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			result = obj.stCSNotifyDelDynTrans.pack(ref destBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Packs obj.stCSNotifySafeAreaInfo. The member's pack receives destBuf by reference and
		/// the caller's cutVer.
		/// </summary>
		private static TdrError.ErrorType pack_stCSNotifySafeAreaInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifySafeAreaInfo == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			result = obj.stCSNotifySafeAreaInfo.pack(ref destBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Packs obj.stCSNotifyAddSafeArea. For example, if the member is set and its pack returns
		/// TDR_NO_ERROR, this helper returns TDR_NO_ERROR.
		/// </summary>
		private static TdrError.ErrorType pack_stCSNotifyAddSafeArea(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyAddSafeArea == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			result = obj.stCSNotifyAddSafeArea.pack(ref destBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Packs obj.stCSNotifyDelSafeArea, the last helper here, with the same null-field error
		/// and pass-through status.
		/// </summary>
		private static TdrError.ErrorType pack_stCSNotifyDelSafeArea(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyDelSafeArea == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			// Nothing after this call resets destBuf, so whatever the member's pack leaves in it
			// stays there on both success and failure.
			result = obj.stCSNotifyDelSafeArea.pack(ref destBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}
	}
}
