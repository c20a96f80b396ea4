/*
 * Serializes one selected member of the CSMsgBody union into a write buffer, with one private
 * static helper per member type. Each helper reads only the field named after its type on the body
 * it is given, refuses a null field with TDR_ERR_UNION_SELECTE_FIELD_IS_NULL, and otherwise hands
 * the buffer and the cutVer value to that member's own pack. The helpers write no selector, tag or
 * length of their own, so every byte they add comes from the member. Because they share one shape,
 * a change to the null or error handling has to be made in each helper to keep the members
 * consistent.
 */
namespace net
{
    public partial class CSMsgBody
    {
        ///组合类型CSNotifyActorNotExistInServer的pack操作
        private static TdrError.ErrorType pack_stCSNotifyActorNotExistInServer(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        
            // A null field means the body was asked to pack a member it never filled in; returning
            // at once leaves destBuf exactly as the caller passed it.
            if (null == obj.stCSNotifyActorNotExistInServer)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            // destBuf is passed by ref so that whatever the member's pack does to the buffer
            // variable, such as moving its write position, is seen by the caller.
            iRet = obj.stCSNotifyActorNotExistInServer.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }


        ///组合类型CSNotifyFarViewNpcLeaveMap的pack操作
        private static TdrError.ErrorType pack_stCSNotifyFarViewNpcLeaveMap(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        
            // The check comes before any write, so a body whose selected member is null fails
            // without adding bytes to the buffer.
            if (null == obj.stCSNotifyFarViewNpcLeaveMap)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            // cutVer is handed on unchanged, so any version handling inside the member's pack uses
            // the same value the caller chose for the whole body.
            iRet = obj.stCSNotifyFarViewNpcLeaveMap.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }


        ///组合类型CSReqGetFollowActorPos的pack操作
        private static TdrError.ErrorType pack_stCSReqGetFollowActorPos(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        
            // Only this one field is inspected; other members of obj may be set or null without
            // affecting what this helper writes.
            if (null == obj.stCSReqGetFollowActorPos)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            // The member's own pack decides the field layout; this helper adds nothing before or
            // after it.
            iRet = obj.stCSReqGetFollowActorPos.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }


        ///组合类型CSResGetFollowActorPos的pack操作
        private static TdrError.ErrorType pack_stCSResGetFollowActorPos(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        
            // Example: with obj.stCSResGetFollowActorPos null, the result is
            // TDR_ERR_UNION_SELECTE_FIELD_IS_NULL and the member's pack is never called.
            if (null == obj.stCSResGetFollowActorPos)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            // Whatever code the member's pack returns, success or failure, is the code this helper
            // returns.
            iRet = obj.stCSResGetFollowActorPos.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }


        ///组合类型CSNotifySpeedCheckData的pack操作
        private static TdrError.ErrorType pack_stCSNotifySpeedCheckData(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        
            // The null test is the only check made on obj here, so obj itself is expected to be
            // non-null when a helper is called.
            if (null == obj.stCSNotifySpeedCheckData)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            // The buffer arrives by ref and goes to the member by ref, so the caller and the
            // member work on the same buffer variable.
            iRet = obj.stCSNotifySpeedCheckData.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }


        ///组合类型RequestDoSkill的pack操作
        private static TdrError.ErrorType pack_stRequestDoSkill(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        
            // Returning the dedicated null code lets a caller tell an unfilled selection apart
            // from an error raised while writing the member's fields.
            if (null == obj.stRequestDoSkill)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            // Example: if stRequestDoSkill is set and its pack returns TDR_NO_ERROR, iRet holds
            // TDR_NO_ERROR and both return paths below hand back that value.
            iRet = obj.stRequestDoSkill.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }


        ///组合类型RequestCancelSkill的pack操作
        private static TdrError.ErrorType pack_stRequestCancelSkill(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        
            // Filling in stRequestCancelSkill is the caller's job before packing; this helper
            // creates no default member.
            if (null == obj.stRequestCancelSkill)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            // A failure inside the member's pack is returned as its own code, not replaced by a
            // code of this helper.
            iRet = obj.stRequestCancelSkill.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }


        ///组合类型ResponseSkillResult的pack操作
        private static TdrError.ErrorType pack_stResponseSkillResult(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        
            // The member must be assigned before the body is packed with this selection, or the
            // null code comes back.
            if (null == obj.stResponseSkillResult)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            // cutVer is forwarded untouched; this helper neither checks nor changes it.
            iRet = obj.stResponseSkillResult.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }


        ///组合类型NotifyDoSkill的pack操作
        private static TdrError.ErrorType pack_stNotifyDoSkill(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        
            // The null test is a reference comparison, so an assigned member with default field
            // values still counts as present and is packed.
            if (null == obj.stNotifyDoSkill)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            // All writing for this selection happens inside the member's pack; the helper writes
            // no bytes of its own before or after it.
            iRet = obj.stNotifyDoSkill.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }


        ///组合类型NotifySkillEffect的pack操作
        private static TdrError.ErrorType pack_stNotifySkillEffect(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        
            // Nothing is written for a null member, so the buffer holds only what was written
            // before this call.
            if (null == obj.stNotifySkillEffect)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            // The return value is the only signal of success; the helper throws nothing of its
            // own.
            iRet = obj.stNotifySkillEffect.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }


        ///组合类型NotifyBuffSKill的pack操作
        private static TdrError.ErrorType pack_stNotifyBuffSKill(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        
            // The field name carries the same spelling as the type it holds, and this check reads
            // it under that name.
            if (null == obj.stNotifyBuffSKill)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            // Example: a member pack returning an error code makes the test below true, and that
            // same code is returned unchanged.
            iRet = obj.stNotifyBuffSKill.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }


        ///组合类型RequestLearnSkill的pack操作
        private static TdrError.ErrorType pack_stRequestLearnSkill(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        
            // A null member is reported, not skipped, so the caller cannot silently send a body
            // whose selected part is empty.
            if (null == obj.stRequestLearnSkill)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            // The member packs itself, so a change to its fields is made in its own type and does
            // not touch this helper.
            iRet = obj.stRequestLearnSkill.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }


        ///组合类型ResponseLearnSkill的pack操作
        private static TdrError.ErrorType pack_stResponseLearnSkill(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        
            // This helper is private and static, taking the body as a parameter, so it reads the
            // member only through obj and keeps no state between calls.
            if (null == obj.stResponseLearnSkill)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            // Passing destBuf by ref lets the member continue writing where earlier parts of the
            // message stopped.
            iRet = obj.stResponseLearnSkill.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }


        ///组合类型RequestForgetSkill的pack操作
        private static TdrError.ErrorType pack_stRequestForgetSkill(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        
            // The return here happens before destBuf is used, so the buffer is left untouched on
            // this path.
            if (null == obj.stRequestForgetSkill)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            // The member's result is stored in iRet so it can be tested and then returned.
            iRet = obj.stRequestForgetSkill.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }


        ///组合类型ResponseForgetSkill的pack操作
        private static TdrError.ErrorType pack_stResponseForgetSkill(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        
            // Only reference null is checked here; the member's field values are not examined
            // before its pack runs.
            if (null == obj.stResponseForgetSkill)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            // cutVer goes to the member exactly as received, with no adjustment for this union
            // layer.
            iRet = obj.stResponseForgetSkill.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }


        ///组合类型NotifySkillList的pack操作
        private static TdrError.ErrorType pack_stNotifySkillList(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        
            // For a list member, null and an empty list differ: null fails here, while an assigned
            // member is handed to its own pack whatever it holds.
            if (null == obj.stNotifySkillList)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            // The member's pack alone decides how its contents are laid out in the buffer.
            iRet = obj.stNotifySkillList.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }


        ///组合类型RequestStopSkill的pack操作
        private static TdrError.ErrorType pack_stRequestStopSkill(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        
            // Calling this helper for a body whose stRequestStopSkill is null yields the null code
            // and no bytes.
            if (null == obj.stRequestStopSkill)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            // The result of the member's pack flows straight out, so a caller sees the first error
            // raised inside the member.
            iRet = obj.stRequestStopSkill.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }


        ///组合类型NotifyStopSkill的pack操作
        private static TdrError.ErrorType pack_stNotifyStopSkill(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        
            // The null code is the same constant in every helper, so it says that the selected
            // member is missing, not which one.
            if (null == obj.stNotifyStopSkill)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            // destBuf is shared by ref, so the member's writes remain in the buffer after this
            // method returns.
            iRet = obj.stNotifyStopSkill.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }


        ///组合类型CSInstallSkillReq的pack操作
        private static TdrError.ErrorType pack_stCSInstallSkillReq(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        
            // A request member is checked the same way as a notify or response member; nothing in
            // the helpers depends on the message's direction.
            if (null == obj.stCSInstallSkillReq)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            // Whatever the member writes is the whole contribution of this selection to the
            // buffer.
            iRet = obj.stCSInstallSkillReq.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }


        ///组合类型CSInstallSkillRes的pack操作
        private static TdrError.ErrorType pack_stCSInstallSkillRes(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        
            // Example: an assigned stCSInstallSkillRes whose pack succeeds gives TDR_NO_ERROR, and
            // the buffer then holds that member's bytes after anything written earlier.
            if (null == obj.stCSInstallSkillRes)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            // cutVer is passed on so the member and this helper are called with the same value.
            iRet = obj.stCSInstallSkillRes.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }


        ///组合类型CSNotifyInstalledSkillList的pack操作
        private static TdrError.ErrorType pack_stCSNotifyInstalledSkillList(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        
            // An assigned list member is packed whatever its contents; only a null reference stops
            // packing here.
            if (null == obj.stCSNotifyInstalledSkillList)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            // Any error the member reports, for example from the buffer, reaches the caller
            // through iRet unchanged.
            iRet = obj.stCSNotifyInstalledSkillList.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }


        ///组合类型CSNotifyClearSkillResult的pack操作
        private static TdrError.ErrorType pack_stCSNotifyClearSkillResult(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        
            // The null return comes before the member's pack, so no partial output from this
            // member is ever started on this path.
            if (null == obj.stCSNotifyClearSkillResult)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            // The member's pack receives the same buffer and value the caller supplied, with
            // nothing added by this helper.
            iRet = obj.stCSNotifyClearSkillResult.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }


        ///组合类型CSQueryActorHpReq的pack操作
        private static TdrError.ErrorType pack_stCSQueryActorHpReq(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        
            // Queries and their replies are packed the same way; the helper looks only at whether
            // the field is set.
            if (null == obj.stCSQueryActorHpReq)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            // If stCSQueryActorHpReq's pack fails, its code is returned here and nothing further
            // is done by this helper.
            iRet = obj.stCSQueryActorHpReq.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }


        ///组合类型CSQueryActorHpRes的pack操作
        private static TdrError.ErrorType pack_stCSQueryActorHpRes(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        
            // The null code identifies an unassigned member; a failure inside an assigned member
            // comes back as that member's own code.
            if (null == obj.stCSQueryActorHpRes)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            // Example: a set member whose pack returns TDR_NO_ERROR leads past the test below to
            // the final return with TDR_NO_ERROR.
            iRet = obj.stCSQueryActorHpRes.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }


        ///组合类型CSNotifySkillConjureMonsterInfo的pack操作
        private static TdrError.ErrorType pack_stCSNotifySkillConjureMonsterInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        
            // The field must hold an object before packing; a null here gives the union null code
            // whatever else obj holds.
            if (null == obj.stCSNotifySkillConjureMonsterInfo)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            // This helper adds no framing, so the member's encoding is all that this selection
            // puts into the buffer.
            iRet = obj.stCSNotifySkillConjureMonsterInfo.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }


        ///组合类型CSReportHeroSpecialSceneHpReq的pack操作
        private static TdrError.ErrorType pack_stCSReportHeroSpecialSceneHpReq(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        
            // Checking for null first stops the method call on a null reference and returns a
            // defined error code in its place.
            if (null == obj.stCSReportHeroSpecialSceneHpReq)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            // cutVer goes through untouched, so the member's pack sees the caller's value
            // directly.
            iRet = obj.stCSReportHeroSpecialSceneHpReq.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }


        ///组合类型CSNotifyAddAdvanceSkill的pack操作
        private static TdrError.ErrorType pack_stCSNotifyAddAdvanceSkill(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        
            // Only stCSNotifyAddAdvanceSkill is read; a body that also holds other members packs
            // just this one through this helper.
            if (null == obj.stCSNotifyAddAdvanceSkill)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            // The member writes into the shared buffer by ref, so the caller's buffer variable
            // reflects those writes afterwards.
            iRet = obj.stCSNotifyAddAdvanceSkill.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }


        ///组合类型CliNotitySvrSeq的pack操作
        private static TdrError.ErrorType pack_stCliNotitySvrSeq(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        
            // The field name is used exactly as spelled; this check reads stCliNotitySvrSeq and no
            // other field.
            if (null == obj.stCliNotitySvrSeq)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            // Whatever the member returns is stored in iRet and passed back without change.
            iRet = obj.stCliNotitySvrSeq.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }


        ///组合类型ReqGetCountryInfo的pack操作
        private static TdrError.ErrorType pack_stReqGetCountryInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        
            // Returning the null code here keeps the buffer free of any bytes for this member when
            // the member is missing.
            if (null == obj.stReqGetCountryInfo)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            // Example: stReqGetCountryInfo set and its pack returning an error means that error
            // value is what this method returns.
            iRet = obj.stReqGetCountryInfo.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }


        ///组合类型ResGetCountryInfo的pack操作
        private static TdrError.ErrorType pack_stResGetCountryInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        
            // A response member is treated exactly like a request: it must be non-null to be
            // packed.
            if (null == obj.stResGetCountryInfo)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            // The member's pack does all the encoding of this response; this helper only forwards
            // the buffer and cutVer.
            iRet = obj.stResGetCountryInfo.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }


        ///组合类型NotifyUpdateCountryInfo的pack操作
        private static TdrError.ErrorType pack_stNotifyUpdateCountryInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        
            // Assigning a member but leaving its inner data at defaults still passes this test,
            // since only reference null is checked.
            if (null == obj.stNotifyUpdateCountryInfo)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            // destBuf passed by ref means the member's writes persist in the caller's buffer after
            // this call.
            iRet = obj.stNotifyUpdateCountryInfo.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }


        ///组合类型ReqFormAlly的pack操作
        private static TdrError.ErrorType pack_stReqFormAlly(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        
            // If this member is unset, the null code is returned before the member's pack is
            // called.
            if (null == obj.stReqFormAlly)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            // cutVer is forwarded as received, so this helper applies no version rule of its own.
            iRet = obj.stReqFormAlly.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }


        ///组合类型ResFormAlly的pack操作
        private static TdrError.ErrorType pack_stResFormAlly(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        
            // The helper returns at the first problem it meets: a null member here, or an error
            // from the member below.
            if (null == obj.stResFormAlly)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            // On success the member's bytes follow whatever the caller wrote into destBuf before
            // this call.
            iRet = obj.stResFormAlly.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }


        ///组合类型NotifyFromAllyInvitaion的pack操作
        private static TdrError.ErrorType pack_stNotifyFromAllyInvitaion(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        
            // The field name keeps its own spelling; the check reads stNotifyFromAllyInvitaion
            // exactly as named.
            if (null == obj.stNotifyFromAllyInvitaion)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            // Whatever the member's pack returns is returned by this helper with no change.
            iRet = obj.stNotifyFromAllyInvitaion.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }


        ///组合类型ReqFormAllyAnswer的pack操作
        private static TdrError.ErrorType pack_stReqFormAllyAnswer(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        
            // An answer member missing from the body fails here with the null code, not with an
            // error from the member's pack.
            if (null == obj.stReqFormAllyAnswer)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            // The buffer is handed by ref, so writes made by the member are kept in the caller's
            // buffer.
            iRet = obj.stReqFormAllyAnswer.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }


        ///组合类型NotifyAllyChange的pack操作
        private static TdrError.ErrorType pack_stNotifyAllyChange(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        
            // Example: obj.stNotifyAllyChange null gives TDR_ERR_UNION_SELECTE_FIELD_IS_NULL and
            // destBuf keeps its prior contents.
            if (null == obj.stNotifyAllyChange)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            // The member alone decides its layout; this helper contributes no bytes of its own.
            iRet = obj.stNotifyAllyChange.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }


        ///组合类型ReqDismissAlly的pack操作
        private static TdrError.ErrorType pack_stReqDismissAlly(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        
            // A request with no fields of interest must still be assigned, since a null member
            // fails here.
            if (null == obj.stReqDismissAlly)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            // The call's result becomes this helper's result; TDR_NO_ERROR means the member
            // finished writing.
            iRet = obj.stReqDismissAlly.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }


        ///组合类型ReqAnnounce的pack操作
        private static TdrError.ErrorType pack_stReqAnnounce(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        
            // The null test guards the member call below; without it a null member would throw
            // when its pack is called.
            if (null == obj.stReqAnnounce)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            // cutVer passes straight to the member, so the helper applies no version limit of its
            // own.
            iRet = obj.stReqAnnounce.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }


        ///组合类型ReqAppointOfficial的pack操作
        private static TdrError.ErrorType pack_stReqAppointOfficial(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        
            // Only the presence of the member is checked; its fields are validated, if at all, by
            // its own pack.
            if (null == obj.stReqAppointOfficial)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            // Example: a failing pack of stReqAppointOfficial returns its error code, and the
            // caller receives that same code.
            iRet = obj.stReqAppointOfficial.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }


        ///组合类型ReqDeposeOfficial的pack操作
        private static TdrError.ErrorType pack_stReqDeposeOfficial(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        
            // The null code is fixed and carries no member name, so the caller needs to know which
            // member was selected to tell which one was missing.
            if (null == obj.stReqDeposeOfficial)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            // Passing destBuf by ref makes the member's writes visible to whoever called this
            // helper.
            iRet = obj.stReqDeposeOfficial.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }


        ///组合类型NotifyOfficialChange的pack操作
        private static TdrError.ErrorType pack_stNotifyOfficialChange(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        
            // This helper packs the notify member only after confirming it exists, so no partial
            // write happens for a null member.
            if (null == obj.stNotifyOfficialChange)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            // The member's own pack produces all bytes for this selection; nothing is written here
            // before or after.
            iRet = obj.stNotifyOfficialChange.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }


        ///组合类型ReqSeeMilitaryRank的pack操作
        private static TdrError.ErrorType pack_stReqSeeMilitaryRank(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        
            // Unset members are rejected here before any bytes are written for this selection.
            if (null == obj.stReqSeeMilitaryRank)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            // cutVer is the caller's value, handed on without change to the member.
            iRet = obj.stReqSeeMilitaryRank.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }


        ///组合类型ResSeeMilitaryRank的pack操作
        private static TdrError.ErrorType pack_stResSeeMilitaryRank(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        
            // A response that was never assigned fails with the null code even if a related
            // request member is set.
            if (null == obj.stResSeeMilitaryRank)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            // On success the buffer holds the member's bytes appended after the caller's earlier
            // writes.
            iRet = obj.stResSeeMilitaryRank.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }


        ///组合类型NotifyAnnounce的pack操作
        private static TdrError.ErrorType pack_stNotifyAnnounce(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        
            // The test reads stNotifyAnnounce only; stReqAnnounce or any other field has no effect
            // here.
            if (null == obj.stNotifyAnnounce)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            // Whatever result comes from the member's pack is what this method reports.
            iRet = obj.stNotifyAnnounce.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }


        ///组合类型ReqSetCountryStateTime的pack操作
        private static TdrError.ErrorType pack_stReqSetCountryStateTime(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        
            // The null path returns before touching destBuf, so a failed call adds nothing to the
            // buffer.
            if (null == obj.stReqSetCountryStateTime)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            // Example: a member pack returning TDR_NO_ERROR ends at the final return with that
            // same code.
            iRet = obj.stReqSetCountryStateTime.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }


        ///组合类型ReqGetNoRedKillInfo的pack操作
        private static TdrError.ErrorType pack_stReqGetNoRedKillInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        
            // A null here gives the union null code, which callers can test for separately from
            // write errors.
            if (null == obj.stReqGetNoRedKillInfo)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            // The buffer is forwarded by ref so the member writes into the caller's buffer.
            iRet = obj.stReqGetNoRedKillInfo.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }


        ///组合类型ResGetNoRedKillInfo的pack操作
        private static TdrError.ErrorType pack_stResGetNoRedKillInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        
            // The member must be non-null; its contents are then encoded entirely by its own pack.
            if (null == obj.stResGetNoRedKillInfo)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            // cutVer reaches the member untouched, so this helper's own behaviour does not depend
            // on it.
            iRet = obj.stResGetNoRedKillInfo.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }


        ///组合类型CSNotifyToujingStatus的pack操作
        private static TdrError.ErrorType pack_stCSNotifyToujingStatus(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        
            // The field name is used as it stands; only stCSNotifyToujingStatus is examined.
            if (null == obj.stCSNotifyToujingStatus)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            // The result of the member's pack is returned whether it signals success or failure.
            iRet = obj.stCSNotifyToujingStatus.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }


        ///组合类型ReqDepositCountrySilver的pack操作
        private static TdrError.ErrorType pack_stReqDepositCountrySilver(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        
            // A deposit request must be assigned before packing, or this helper fails with the
            // null code.
            if (null == obj.stReqDepositCountrySilver)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            // This helper puts no amount check or extra field in front of the member; the member's
            // pack writes everything.
            iRet = obj.stReqDepositCountrySilver.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }


        ///组合类型ReqWithdrawCountrySilver的pack操作
        private static TdrError.ErrorType pack_stReqWithdrawCountrySilver(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        
            // Example: stReqWithdrawCountrySilver null leads straight to the null code and no
            // write.
            if (null == obj.stReqWithdrawCountrySilver)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            // The member's error, if any, comes back unchanged through iRet.
            iRet = obj.stReqWithdrawCountrySilver.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }


        ///组合类型ReqOpTaiChang的pack操作
        private static TdrError.ErrorType pack_stReqOpTaiChang(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        
            // The field name is used as it stands; the check reads stReqOpTaiChang exactly as
            // named.
            if (null == obj.stReqOpTaiChang)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            // Buffer and version value are forwarded as received; the helper adds nothing to
            // either.
            iRet = obj.stReqOpTaiChang.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }


        ///组合类型ReqBanSpeak的pack操作
        private static TdrError.ErrorType pack_stReqBanSpeak(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        
            // Checking null first turns a missing member into a returned code in place of an
            // exception.
            if (null == obj.stReqBanSpeak)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            // The member's pack result is the helper's result, so success here means the member
            // wrote all its fields.
            iRet = obj.stReqBanSpeak.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }


        ///组合类型NotifyUpdateCityData的pack操作
        private static TdrError.ErrorType pack_stNotifyUpdateCityData(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        
            // An assigned member passes even if its inner data is empty; only a null reference is
            // rejected.
            if (null == obj.stNotifyUpdateCityData)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            // Writes happen through the by-ref buffer, so the caller sees them after this call
            // returns.
            iRet = obj.stNotifyUpdateCityData.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }


        ///组合类型ReqModifyTaxRate的pack操作
        private static TdrError.ErrorType pack_stReqModifyTaxRate(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        
            // A request member that is null here fails with the null code, and its pack is not
            // called.
            if (null == obj.stReqModifyTaxRate)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            // cutVer is passed unchanged into the member, the same as in every helper in this
            // class.
            iRet = obj.stReqModifyTaxRate.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }


        ///组合类型CSReqCityTaxRate的pack操作
        private static TdrError.ErrorType pack_stCSReqCityTaxRate(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        
            // A request and its reply are separate members, each checked for null only by its own
            // helper.
            if (null == obj.stCSReqCityTaxRate)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            // Example: a set stCSReqCityTaxRate whose pack fails gives back that failure code
            // exactly.
            iRet = obj.stCSReqCityTaxRate.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }


        ///组合类型CSResCityTaxRate的pack操作
        private static TdrError.ErrorType pack_stCSResCityTaxRate(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        
            // An unassigned member fails here with the null code, before anything is written to
            // destBuf.
            if (null == obj.stCSResCityTaxRate)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            // The member writes into the caller's buffer by ref, and its returned code is what
            // this helper returns.
            iRet = obj.stCSResCityTaxRate.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }


    }
}
