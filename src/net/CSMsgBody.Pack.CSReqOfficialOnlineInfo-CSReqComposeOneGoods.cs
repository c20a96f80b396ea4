/*
 * Serializes one member of a CSMsgBody into a TDR write buffer, with one static helper per member.
 * Each helper reads a single field of the object it is given. If that field is null, the helper
 * returns TDR_ERR_UNION_SELECTE_FIELD_IS_NULL and writes nothing itself. Otherwise it passes the
 * same buffer and cut version to the field's own pack method and returns that call's error code.
 * The helpers share no state with one another, and the field must be assigned before its helper is
 * called.
 */
namespace net
{
    public partial class CSMsgBody
	{
		/// <summary>
		/// Packs obj.stCSReqOfficialOnlineInfo. Because the method is static, the body instance
		/// comes in as obj, and only this one field of it is read.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqOfficialOnlineInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			// This starts as the success code, but it never reaches the caller unchanged. On the
			// non-null path it is overwritten by the member's result before being read, and the
			// null path returns its own constant.
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			// Testing for null first keeps the member call from throwing NullReferenceException. A
			// missing member is reported as an error code the caller can check, and this method
			// writes nothing to destBuf in that case.
			if (obj.stCSReqOfficialOnlineInfo == null) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			// destBuf is passed by ref, so the member's changes to the buffer variable are visible
			// to the caller afterwards. cutVer is forwarded unchanged, so any version-dependent
			// handling of fields happens inside the member's pack, not here.
			ret = obj.stCSReqOfficialOnlineInfo.pack(ref destBuf, cutVer);
			// Any code other than TDR_NO_ERROR is returned exactly as the member produced it, so
			// the caller sees the member's own failure reason rather than a generic one.
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;

		}
		/// <summary>
		/// A null stCSResOfficialOnlineInfo gives the null-field error even when
		/// stCSReqOfficialOnlineInfo on the same object is set, because each helper checks only its
		/// own field.
		/// </summary>
		private static TdrError.ErrorType pack_stCSResOfficialOnlineInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			// Only null is rejected here. A non-null member whose own fields are unset or default
			// is still handed to its pack, and any further validation happens there.
			if (obj.stCSResOfficialOnlineInfo == null) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			ret = obj.stCSResOfficialOnlineInfo.pack(ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;

		}
		/// <summary>
		/// Example: if obj.stCSReqEmigrateCost is assigned and its pack returns TDR_NO_ERROR, this
		/// method returns TDR_NO_ERROR and destBuf holds what that pack wrote. If the field is
		/// null, the method returns TDR_ERR_UNION_SELECTE_FIELD_IS_NULL immediately.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqEmigrateCost(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqEmigrateCost == null) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			ret = obj.stCSReqEmigrateCost.pack(ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;

		}
		/// <summary>
		/// Success depends only on stCSResEmigrateCost being non-null and its own pack succeeding.
		/// This level does no check of destBuf's remaining space.
		/// </summary>
		private static TdrError.ErrorType pack_stCSResEmigrateCost(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResEmigrateCost == null) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			ret = obj.stCSResEmigrateCost.pack(ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;

		}
		/// <summary>
		/// Request and response variants of an operation have separate fields and separate helpers.
		/// This one reads stCSReqDoEmigrate and never consults stCSResDoEmigrate.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqDoEmigrate(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqDoEmigrate == null) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			ret = obj.stCSReqDoEmigrate.pack(ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;

		}
		/// <summary>
		/// If stCSResDoEmigrate.pack fails, its code goes straight back to the caller. This helper
		/// does no rollback of destBuf, so whatever the member wrote before failing stays as the
		/// member left it.
		/// </summary>
		private static TdrError.ErrorType pack_stCSResDoEmigrate(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResDoEmigrate == null) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			ret = obj.stCSResDoEmigrate.pack(ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;

		}
		/// <summary>
		/// Apart from destBuf, the return value is the only output. This method reads obj and
		/// stCSReqGetAvailableCountrySilver but does not assign to them.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqGetAvailableCountrySilver(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqGetAvailableCountrySilver == null) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			ret = obj.stCSReqGetAvailableCountrySilver.pack(ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;

		}
		/// <summary>
		/// cutVer is an unsigned value, and this helper does no range check on it. Its meaning is
		/// left entirely to stCSResGetAvailableCountrySilver.pack.
		/// </summary>
		private static TdrError.ErrorType pack_stCSResGetAvailableCountrySilver(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResGetAvailableCountrySilver == null) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			ret = obj.stCSResGetAvailableCountrySilver.pack(ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;

		}
		/// <summary>
		/// As a private static method, it can only be reached from code inside CSMsgBody, and that
		/// code must supply the body instance as obj.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqGetCountrySilverDetails(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			// An absent stCSReqGetCountrySilverDetails is treated as an error, not as an empty
			// message. The helper produces no bytes of its own for a missing member.
			if (obj.stCSReqGetCountrySilverDetails == null) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			ret = obj.stCSReqGetCountrySilverDetails.pack(ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;

		}
		/// <summary>
		/// Results are TdrError.ErrorType values rather than exceptions. Callers must compare the
		/// result against TDR_NO_ERROR to know whether stCSResGetCountrySilverDetails was packed.
		/// </summary>
		private static TdrError.ErrorType pack_stCSResGetCountrySilverDetails(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResGetCountrySilverDetails == null) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			ret = obj.stCSResGetCountrySilverDetails.pack(ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;

		}
		/// <summary>
		/// The helper adds no header, length or tag of its own before calling the member. After a
		/// successful call, the bytes added to destBuf come entirely from
		/// stCSReqGetCountryOfficialSalaryRate.pack.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqGetCountryOfficialSalaryRate(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqGetCountryOfficialSalaryRate == null) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			ret = obj.stCSReqGetCountryOfficialSalaryRate.pack(ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;

		}
		/// <summary>
		/// Packs stCSResGetCountryOfficialSalaryRate. The method name, the field it tests and the
		/// field it packs must all name the same member, or a null check would guard the wrong
		/// call.
		/// </summary>
		private static TdrError.ErrorType pack_stCSResGetCountryOfficialSalaryRate(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResGetCountryOfficialSalaryRate == null) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			ret = obj.stCSResGetCountryOfficialSalaryRate.pack(ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;

		}
		/// <summary>
		/// Packs stCSReqChangeCountryOfficialSalaryRate through the same null check and delegation
		/// as every neighbouring helper.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqChangeCountryOfficialSalaryRate(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqChangeCountryOfficialSalaryRate == null) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			ret = obj.stCSReqChangeCountryOfficialSalaryRate.pack(ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;

		}
		/// <summary>
		/// Notify members such as stCSNotifyCountryLevel go through the same null check and
		/// delegation as requests and responses. Nothing here depends on the member's kind.
		/// </summary>
		private static TdrError.ErrorType pack_stCSNotifyCountryLevel(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyCountryLevel == null) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			ret = obj.stCSNotifyCountryLevel.pack(ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;

		}
		/// <summary>
		/// If stCSReqUpgradeYuXi.pack returns a non-success code, this method returns that same
		/// value. TDR_ERR_UNION_SELECTE_FIELD_IS_NULL is produced here only for a null field.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqUpgradeYuXi(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqUpgradeYuXi == null) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			ret = obj.stCSReqUpgradeYuXi.pack(ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;

		}
		/// <summary>
		/// Calling this helper twice with the same obj and buffer runs
		/// stCSCountryNotifyPlayerPosScrollInfo.pack twice. The helper keeps no record that the
		/// member has already been written.
		/// </summary>
		private static TdrError.ErrorType pack_stCSCountryNotifyPlayerPosScrollInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSCountryNotifyPlayerPosScrollInfo == null) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			ret = obj.stCSCountryNotifyPlayerPosScrollInfo.pack(ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;

		}
		/// <summary>
		/// stReqSwitchPKModel lacks the CS part of its neighbours' names but is handled the same
		/// way: only this field determines whether the null error is returned.
		/// </summary>
		private static TdrError.ErrorType pack_stReqSwitchPKModel(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stReqSwitchPKModel == null) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			ret = obj.stReqSwitchPKModel.pack(ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;

		}
		/// <summary>
		/// Packs stCSNotifyLianZhan. Because the field is read once for the null test and again for
		/// the call, it must not be set to null by other code between those two reads.
		/// </summary>
		private static TdrError.ErrorType pack_stCSNotifyLianZhan(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyLianZhan == null) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			ret = obj.stCSNotifyLianZhan.pack(ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;

		}
		/// <summary>
		/// Packs stCSNotifyHelpKilled. The order of steps matters: the null test must come before
		/// the call, or a missing member would throw instead of returning an error code.
		/// </summary>
		private static TdrError.ErrorType pack_stCSNotifyHelpKilled(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyHelpKilled == null) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			ret = obj.stCSNotifyHelpKilled.pack(ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;

		}
		/// <summary>
		/// For stCSNotifyEnemyLianZhan, only the reference is checked. The same instance may also
		/// be referenced elsewhere, and packing it does not change which field of obj holds it.
		/// </summary>
		private static TdrError.ErrorType pack_stCSNotifyEnemyLianZhan(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyEnemyLianZhan == null) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			ret = obj.stCSNotifyEnemyLianZhan.pack(ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;

		}
		/// <summary>
		/// Packs stCSReqUseItem. On success, the caller continues with destBuf as updated by the
		/// member's pack, so later writes follow this member's bytes.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqUseItem(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqUseItem == null) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			ret = obj.stCSReqUseItem.pack(ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;

		}
		/// <summary>
		/// The response member stCSResUseItem is packed with the same cutVer the caller received,
		/// so requests and responses are trimmed by one shared version value.
		/// </summary>
		private static TdrError.ErrorType pack_stCSResUseItem(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResUseItem == null) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			ret = obj.stCSResUseItem.pack(ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;

		}
		/// <summary>
		/// Packs stCSReqMoveItem. On any error, the caller should treat destBuf as holding partial
		/// output, because this method does not restore it.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqMoveItem(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqMoveItem == null) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			ret = obj.stCSReqMoveItem.pack(ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;

		}
		/// <summary>
		/// Example: if stCSResMoveItem is null, the result is TDR_ERR_UNION_SELECTE_FIELD_IS_NULL
		/// and stCSResMoveItem.pack is never invoked.
		/// </summary>
		private static TdrError.ErrorType pack_stCSResMoveItem(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResMoveItem == null) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			ret = obj.stCSResMoveItem.pack(ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;

		}
		/// <summary>
		/// Packs stCSNotifyItems. The helper imposes no limit on how many bytes the member may
		/// write; any bound comes from the member's pack and the buffer itself.
		/// </summary>
		private static TdrError.ErrorType pack_stCSNotifyItems(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyItems == null) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			ret = obj.stCSNotifyItems.pack(ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;

		}
		/// <summary>
		/// Packs stCSReqDropItem. It returns as soon as the null test or the member's pack reports
		/// a problem.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqDropItem(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqDropItem == null) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			ret = obj.stCSReqDropItem.pack(ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;

		}
		/// <summary>
		/// Packs stCSResDropItem. The success path returns the member's TDR_NO_ERROR itself, not
		/// the initial value of ret.
		/// </summary>
		private static TdrError.ErrorType pack_stCSResDropItem(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResDropItem == null) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			ret = obj.stCSResDropItem.pack(ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;

		}
		/// <summary>
		/// Packs stCSReqUnlockBagSlot. Its result depends on the current contents of that field at
		/// call time, not on any value captured earlier.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqUnlockBagSlot(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqUnlockBagSlot == null) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			ret = obj.stCSReqUnlockBagSlot.pack(ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;

		}
		private static TdrError.ErrorType pack_stCSResUnlockBagSlot(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResUnlockBagSlot == null) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			ret = obj.stCSResUnlockBagSlot.pack(ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;

		}
		/// <summary>
		/// Packs stCSNotifyBagSlotLockInfo, keeping the same contract as the other helpers: one
		/// field checked, one pack called, and one error code returned.
		/// </summary>
		private static TdrError.ErrorType pack_stCSNotifyBagSlotLockInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyBagSlotLockInfo == null) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			ret = obj.stCSNotifyBagSlotLockInfo.pack(ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;

		}
		private static TdrError.ErrorType pack_stCSNotifyCoolDownInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyCoolDownInfo == null) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			ret = obj.stCSNotifyCoolDownInfo.pack(ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;

		}
		private static TdrError.ErrorType pack_stCSNotifyItemDropInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyItemDropInfo == null) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			ret = obj.stCSNotifyItemDropInfo.pack(ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;

		}
		private static TdrError.ErrorType pack_stCSReqPickUpItem(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqPickUpItem == null) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			ret = obj.stCSReqPickUpItem.pack(ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;

		}
		/// <summary>
		/// Packs stCSNotifyBagItemChange. This helper does not look at whether related fields such
		/// as stCSNotifyItems are also set.
		/// </summary>
		private static TdrError.ErrorType pack_stCSNotifyBagItemChange(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyBagItemChange == null) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			ret = obj.stCSNotifyBagItemChange.pack(ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;

		}
		private static TdrError.ErrorType pack_stCSResPickUpItem(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResPickUpItem == null) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			ret = obj.stCSResPickUpItem.pack(ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;

		}
		/// <summary>
		/// Packs stCSReqLookOtherPlayer. Any cutVer value is accepted here and passed on without
		/// change.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqLookOtherPlayer(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqLookOtherPlayer == null) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			ret = obj.stCSReqLookOtherPlayer.pack(ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;

		}
		private static TdrError.ErrorType pack_stCSResLookOtherPlayer(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResLookOtherPlayer == null) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			ret = obj.stCSResLookOtherPlayer.pack(ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;

		}
		private static TdrError.ErrorType pack_stCSReqSortBag(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqSortBag == null) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			ret = obj.stCSReqSortBag.pack(ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;

		}
		/// <summary>
		/// Packs stCSReqComposeEquip. A null field returns the error before destBuf is touched, so
		/// the buffer is exactly as the caller passed it.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqComposeEquip(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqComposeEquip == null) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			ret = obj.stCSReqComposeEquip.pack(ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;

		}
		private static TdrError.ErrorType pack_stCSResComposeEquip(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResComposeEquip == null) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			ret = obj.stCSResComposeEquip.pack(ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;

		}
		private static TdrError.ErrorType pack_stCSReqChatItemDetail(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqChatItemDetail == null) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			ret = obj.stCSReqChatItemDetail.pack(ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;

		}
		private static TdrError.ErrorType pack_stCSResChatItemDetail(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResChatItemDetail == null) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			ret = obj.stCSResChatItemDetail.pack(ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;

		}
		private static TdrError.ErrorType pack_stCSReqSellItem(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqSellItem == null) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			ret = obj.stCSReqSellItem.pack(ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;

		}
		/// <summary>
		/// Packs stCSReqEquipAddStar. A failure from the member is not retried or converted here.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqEquipAddStar(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqEquipAddStar == null) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			ret = obj.stCSReqEquipAddStar.pack(ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;

		}
		private static TdrError.ErrorType pack_stCSResEquipAddStar(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResEquipAddStar == null) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			ret = obj.stCSResEquipAddStar.pack(ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;

		}
		private static TdrError.ErrorType pack_stCSReqEquipPreviewTips(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqEquipPreviewTips == null) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			ret = obj.stCSReqEquipPreviewTips.pack(ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;

		}
		private static TdrError.ErrorType pack_stCSResEquipPreviewTips(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResEquipPreviewTips == null) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			ret = obj.stCSResEquipPreviewTips.pack(ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;

		}
		private static TdrError.ErrorType pack_stCSNotifyEquipSuiteInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyEquipSuiteInfo == null) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			ret = obj.stCSNotifyEquipSuiteInfo.pack(ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;

		}
		/// <summary>
		/// Packs stCSReqDismantleEquip. The member writes directly into the shared buffer, so
		/// whoever owns destBuf must keep it alive and unchanged by others during this call.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqDismantleEquip(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqDismantleEquip == null) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			ret = obj.stCSReqDismantleEquip.pack(ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;

		}
		private static TdrError.ErrorType pack_stCSResDismantleEquip(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResDismantleEquip == null) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			ret = obj.stCSResDismantleEquip.pack(ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;

		}
		private static TdrError.ErrorType pack_stCSReqInlaidStone(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqInlaidStone == null) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			ret = obj.stCSReqInlaidStone.pack(ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;

		}
		private static TdrError.ErrorType pack_stCSResInlaidStone(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResInlaidStone == null) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			ret = obj.stCSResInlaidStone.pack(ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;

		}
		/// <summary>
		/// Packs stCSReqRemoveStone. The result is either the null-field error or exactly what the
		/// member's pack returned.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqRemoveStone(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqRemoveStone == null) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			ret = obj.stCSReqRemoveStone.pack(ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;

		}
		private static TdrError.ErrorType pack_stCSResRemoveStone(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResRemoveStone == null) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			ret = obj.stCSResRemoveStone.pack(ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;

		}
		/// <summary>
		/// Packs stCSReqComposeOneGoods, the last helper shown, with the same null check and
		/// delegation as all the helpers above it.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqComposeOneGoods(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			// A null stCSReqComposeOneGoods ends the call here with
			// TDR_ERR_UNION_SELECTE_FIELD_IS_NULL, and ret is never used.
			if (obj.stCSReqComposeOneGoods == null) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			// The member's pack receives the caller's buffer by reference and the unchanged
			// cutVer, and its error code becomes this method's result.
			ret = obj.stCSReqComposeOneGoods.pack(ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;

		}
	}
}
