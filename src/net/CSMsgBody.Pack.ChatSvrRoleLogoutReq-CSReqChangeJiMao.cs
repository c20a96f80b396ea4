/*
 * Serializes a CSMsgBody whose payload is one selected union member, with one private static
 * helper per member type covered here. Each helper reads its own member field from the passed
 * CSMsgBody and refuses a null member with TDR_ERR_UNION_SELECTE_FIELD_IS_NULL before the buffer
 * is used. Otherwise it hands the same TdrWriteBuf, by ref, and the unchanged cutVer to that
 * member's own pack method. The status returned is exactly the member's pack result, so codes from
 * nested serialization reach the caller unaltered. The member must be filled before its helper is
 * called, since no other part of the object is checked.
 */
namespace net
{
    public partial class CSMsgBody
    {
        /// <summary>
        /// Packs stChatSvrRoleLogoutReq into destBuf. An unset member yields the union-field-null
        /// error; otherwise the member's own pack status is returned as is.
        /// </summary>
        private static TdrError.ErrorType pack_stChatSvrRoleLogoutReq(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType genericError = TdrError.ErrorType.TDR_NO_ERROR;
            // The check comes first so nothing is written for an unset member: with
            // stChatSvrRoleLogoutReq null the method returns at once and destBuf is never
            // referenced.
            if (null == obj.stChatSvrRoleLogoutReq)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            // destBuf goes by ref, so whatever the member's pack does to the caller's buffer
            // variable is visible to the caller after return.
            genericError = obj.stChatSvrRoleLogoutReq.pack(ref destBuf, cutVer);
            if (genericError != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return genericError;
            }

            return genericError;
        }

        /// <summary>
        /// Same shape for stChatSvrRoleLoginRes: the null check guards the call, then the nested
        /// pack writes into the caller's buffer.
        /// </summary>
        private static TdrError.ErrorType pack_stChatSvrRoleLoginRes(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType genericError = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stChatSvrRoleLoginRes)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            // cutVer is forwarded exactly as received; this helper does no version filtering of
            // its own and leaves that to the member's pack.
            genericError = obj.stChatSvrRoleLoginRes.pack(ref destBuf, cutVer);
            if (genericError != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return genericError;
            }

            return genericError;
        }

        /// <summary>
        /// Packs stChatSvrHeartBeatReq. For example, if the member is set and its pack returns
        /// TDR_NO_ERROR, the if below is skipped and TDR_NO_ERROR is returned.
        /// </summary>
        private static TdrError.ErrorType pack_stChatSvrHeartBeatReq(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            // This initial TDR_NO_ERROR never reaches a return, because the null path returns a
            // constant and the other path overwrites the variable first.
            TdrError.ErrorType genericError = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stChatSvrHeartBeatReq)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            genericError = obj.stChatSvrHeartBeatReq.pack(ref destBuf, cutVer);
            if (genericError != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return genericError;
            }

            return genericError;
        }

        /// <summary>
        /// Serializes stChatSvrHeartBeatRes. It returns TDR_ERR_UNION_SELECTE_FIELD_IS_NULL when
        /// the member is unset, else the member's pack status.
        /// </summary>
        private static TdrError.ErrorType pack_stChatSvrHeartBeatRes(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType genericError = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stChatSvrHeartBeatRes)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            genericError = obj.stChatSvrHeartBeatRes.pack(ref destBuf, cutVer);
            // This branch and the fall-through both return genericError, so the outcome equals the
            // member's pack result whether that call succeeded or failed.
            if (genericError != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return genericError;
            }

            return genericError;
        }

        /// <summary>
        /// Handles stCSResSpeak the same way: guard against null, delegate to its pack with the
        /// caller's buffer and cutVer, and return that status.
        /// </summary>
        private static TdrError.ErrorType pack_stCSResSpeak(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType genericError = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSResSpeak)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            // Any code other than TDR_NO_ERROR from this nested pack passes out to the caller
            // unmodified; no retry or cleanup happens here.
            genericError = obj.stCSResSpeak.pack(ref destBuf, cutVer);
            if (genericError != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return genericError;
            }

            return genericError;
        }

        /// <summary>
        /// Packs stCSNotifyVoipAuthKey. The member's own pack produces the serialized content; this
        /// helper writes nothing to destBuf itself.
        /// </summary>
        private static TdrError.ErrorType pack_stCSNotifyVoipAuthKey(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType genericError = TdrError.ErrorType.TDR_NO_ERROR;
            // Returning before the call keeps a null member from raising NullReferenceException at
            // the pack invocation below and turns it into an error code instead.
            if (null == obj.stCSNotifyVoipAuthKey)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            genericError = obj.stCSNotifyVoipAuthKey.pack(ref destBuf, cutVer);
            if (genericError != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return genericError;
            }

            return genericError;
        }

        /// <summary>
        /// Serializes stCSReqVoipSpeak into destBuf through its pack method and reports a null
        /// member as the union-field-null error.
        /// </summary>
        private static TdrError.ErrorType pack_stCSReqVoipSpeak(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType genericError = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSReqVoipSpeak)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            // Passing destBuf by ref matters if TdrWriteBuf is a struct: without ref the member's
            // writes would change a copy and the caller would not see them.
            genericError = obj.stCSReqVoipSpeak.pack(ref destBuf, cutVer);
            if (genericError != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return genericError;
            }

            return genericError;
        }

        /// <summary>
        /// Packs stCSNotifyVoipSpeak. With the member null the result is
        /// TDR_ERR_UNION_SELECTE_FIELD_IS_NULL; with it set the result is whatever its pack
        /// returns.
        /// </summary>
        private static TdrError.ErrorType pack_stCSNotifyVoipSpeak(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType genericError = TdrError.ErrorType.TDR_NO_ERROR;
            // obj itself must not be null: this member access would throw before the guard could
            // return an error code.
            if (null == obj.stCSNotifyVoipSpeak)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            genericError = obj.stCSNotifyVoipSpeak.pack(ref destBuf, cutVer);
            if (genericError != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return genericError;
            }

            return genericError;
        }

        /// <summary>
        /// Handles stCSNotifyVoiceRoomInfo: a null check first, then both the buffer and cutVer are
        /// handed to the member's pack.
        /// </summary>
        private static TdrError.ErrorType pack_stCSNotifyVoiceRoomInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType genericError = TdrError.ErrorType.TDR_NO_ERROR;
            // Only this one member of obj is examined; the other union members of the body are
            // neither read nor checked here.
            if (null == obj.stCSNotifyVoiceRoomInfo)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            genericError = obj.stCSNotifyVoiceRoomInfo.pack(ref destBuf, cutVer);
            if (genericError != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return genericError;
            }

            return genericError;
        }

        /// <summary>
        /// Serializes stCSNotifyVoiceRoomMemberList. Whatever the member holds is packed by its own
        /// method, so this helper has no count or size logic.
        /// </summary>
        private static TdrError.ErrorType pack_stCSNotifyVoiceRoomMemberList(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType genericError = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSNotifyVoiceRoomMemberList)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            // The status is captured, not ignored, so a failure inside the nested pack becomes
            // this method's return value.
            genericError = obj.stCSNotifyVoiceRoomMemberList.pack(ref destBuf, cutVer);
            if (genericError != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return genericError;
            }

            return genericError;
        }

        /// <summary>
        /// Packs stCSNotifyVoiceRoomAddMember. A null member yields the union-field-null error and
        /// destBuf is left alone; otherwise its pack result is returned.
        /// </summary>
        private static TdrError.ErrorType pack_stCSNotifyVoiceRoomAddMember(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType genericError = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSNotifyVoiceRoomAddMember)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            // Because the method is static, the body to pack arrives as obj rather than this, and
            // the member is reached through that parameter.
            genericError = obj.stCSNotifyVoiceRoomAddMember.pack(ref destBuf, cutVer);
            if (genericError != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return genericError;
            }

            return genericError;
        }

        /// <summary>
        /// Serializes stCSNotifyLeaveVoiceRoom by delegation. Being private, it can be called only
        /// from code inside CSMsgBody.
        /// </summary>
        private static TdrError.ErrorType pack_stCSNotifyLeaveVoiceRoom(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType genericError = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSNotifyLeaveVoiceRoom)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            // The member's pack receives the same cutVer, so one version value governs the whole
            // nested serialization started here.
            genericError = obj.stCSNotifyLeaveVoiceRoom.pack(ref destBuf, cutVer);
            if (genericError != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return genericError;
            }

            return genericError;
        }

        /// <summary>
        /// Handles stCSReqChangeVoiceRoom. For example, if its pack reports an error, the if below
        /// returns that error unchanged rather than substituting a code of its own.
        /// </summary>
        private static TdrError.ErrorType pack_stCSReqChangeVoiceRoom(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType genericError = TdrError.ErrorType.TDR_NO_ERROR;
            // An unset member is reported with a dedicated code, so the caller can tell "member
            // missing" apart from errors raised during packing.
            if (null == obj.stCSReqChangeVoiceRoom)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            genericError = obj.stCSReqChangeVoiceRoom.pack(ref destBuf, cutVer);
            if (genericError != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return genericError;
            }

            return genericError;
        }

        /// <summary>
        /// Packs stCSReqCountryVoiceRoomOpenMic into destBuf. It returns the union-field-null code
        /// when the member is absent and the member's pack status otherwise.
        /// </summary>
        private static TdrError.ErrorType pack_stCSReqCountryVoiceRoomOpenMic(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType genericError = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSReqCountryVoiceRoomOpenMic)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            // destBuf and cutVer pass through untouched by this helper; any change to the buffer
            // comes from the member's pack alone.
            genericError = obj.stCSReqCountryVoiceRoomOpenMic.pack(ref destBuf, cutVer);
            if (genericError != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return genericError;
            }

            return genericError;
        }

        /// <summary>
        /// Serializes stCSReqCountryVoiceRoomCloseMic with the same guard-then-delegate pattern as
        /// the open-mic helper above.
        /// </summary>
        private static TdrError.ErrorType pack_stCSReqCountryVoiceRoomCloseMic(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType genericError = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSReqCountryVoiceRoomCloseMic)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            // The result of this call is the method's final result on every non-null path, success
            // or failure.
            genericError = obj.stCSReqCountryVoiceRoomCloseMic.pack(ref destBuf, cutVer);
            if (genericError != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return genericError;
            }

            return genericError;
        }

        /// <summary>
        /// Packs stCSReqUpdateCommExp. A null member stops the method before destBuf is used; a set
        /// member is packed by its own method.
        /// </summary>
        private static TdrError.ErrorType pack_stCSReqUpdateCommExp(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType genericError = TdrError.ErrorType.TDR_NO_ERROR;
            // The guard is the only validation here; field contents of the member are left to its
            // pack to handle.
            if (null == obj.stCSReqUpdateCommExp)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            genericError = obj.stCSReqUpdateCommExp.pack(ref destBuf, cutVer);
            if (genericError != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return genericError;
            }

            return genericError;
        }

        /// <summary>
        /// Handles stCSResUpdateCommExp. For example, a set member whose pack returns TDR_NO_ERROR
        /// leads to TDR_NO_ERROR here, with its bytes written by that pack.
        /// </summary>
        private static TdrError.ErrorType pack_stCSResUpdateCommExp(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType genericError = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSResUpdateCommExp)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            // destBuf is shared by reference with the caller, so the caller sees the buffer as the
            // member's pack left it.
            genericError = obj.stCSResUpdateCommExp.pack(ref destBuf, cutVer);
            if (genericError != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return genericError;
            }

            return genericError;
        }

        /// <summary>
        /// Serializes stCSReqResetCommExp, returning TDR_ERR_UNION_SELECTE_FIELD_IS_NULL when the
        /// member is unset and the member's pack result otherwise.
        /// </summary>
        private static TdrError.ErrorType pack_stCSReqResetCommExp(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType genericError = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSReqResetCommExp)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            // cutVer is handed on unchanged; this helper neither compares nor adjusts it.
            genericError = obj.stCSReqResetCommExp.pack(ref destBuf, cutVer);
            if (genericError != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return genericError;
            }

            return genericError;
        }

        /// <summary>
        /// Packs stCSResResetCommExp by the same pattern: null check, delegate, then return the
        /// delegated status.
        /// </summary>
        private static TdrError.ErrorType pack_stCSResResetCommExp(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType genericError = TdrError.ErrorType.TDR_NO_ERROR;
            // An early return here means genericError is never consulted on the null path, so its
            // initial value never matters there.
            if (null == obj.stCSResResetCommExp)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            genericError = obj.stCSResResetCommExp.pack(ref destBuf, cutVer);
            if (genericError != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return genericError;
            }

            return genericError;
        }

        /// <summary>
        /// Serializes stCSReqSummonVoiceRoom. Only the member's own pack decides what reaches
        /// destBuf.
        /// </summary>
        private static TdrError.ErrorType pack_stCSReqSummonVoiceRoom(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType genericError = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSReqSummonVoiceRoom)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            // Any error code from the member is returned as is; this helper does not translate
            // nested codes into its own.
            genericError = obj.stCSReqSummonVoiceRoom.pack(ref destBuf, cutVer);
            if (genericError != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return genericError;
            }

            return genericError;
        }

        /// <summary>
        /// Packs stCSReqGetSummonVoiceRoomCD. With the member null the caller receives the
        /// union-field-null code and destBuf is not passed anywhere.
        /// </summary>
        private static TdrError.ErrorType pack_stCSReqGetSummonVoiceRoomCD(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType genericError = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSReqGetSummonVoiceRoomCD)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            // The buffer goes by ref so the member's pack operates on the caller's buffer
            // variable, not on a local copy.
            genericError = obj.stCSReqGetSummonVoiceRoomCD.pack(ref destBuf, cutVer);
            if (genericError != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return genericError;
            }

            return genericError;
        }

        /// <summary>
        /// Handles stCSResGetSummonVoiceRoomCD. For example, if the member is missing,
        /// TDR_ERR_UNION_SELECTE_FIELD_IS_NULL is returned and no pack call is made.
        /// </summary>
        private static TdrError.ErrorType pack_stCSResGetSummonVoiceRoomCD(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType genericError = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSResGetSummonVoiceRoomCD)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            // The same cutVer used for the outer body is applied to this member, keeping its
            // version handling consistent with the rest of the message.
            genericError = obj.stCSResGetSummonVoiceRoomCD.pack(ref destBuf, cutVer);
            if (genericError != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return genericError;
            }

            return genericError;
        }

        /// <summary>
        /// Serializes stCSReqChangeVoiceRoomModel by delegating to its pack after confirming the
        /// member is present.
        /// </summary>
        private static TdrError.ErrorType pack_stCSReqChangeVoiceRoomModel(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType genericError = TdrError.ErrorType.TDR_NO_ERROR;
            // Without this check, the pack call below would throw on a null member instead of
            // returning a code the caller can test.
            if (null == obj.stCSReqChangeVoiceRoomModel)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            genericError = obj.stCSReqChangeVoiceRoomModel.pack(ref destBuf, cutVer);
            if (genericError != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return genericError;
            }

            return genericError;
        }

        /// <summary>
        /// Packs stCSNotifyVoiceRoomMicStatus. The return value is either the union-field-null code
        /// or exactly what the member's pack produced.
        /// </summary>
        private static TdrError.ErrorType pack_stCSNotifyVoiceRoomMicStatus(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType genericError = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSNotifyVoiceRoomMicStatus)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            // This call is the only place destBuf is used in the method, so all serialized output
            // comes from the member.
            genericError = obj.stCSNotifyVoiceRoomMicStatus.pack(ref destBuf, cutVer);
            if (genericError != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return genericError;
            }

            return genericError;
        }

        /// <summary>
        /// Handles stCSReqGetVoiceRoomModel with the guard-and-delegate pattern, leaving
        /// field-level serialization to the member type.
        /// </summary>
        private static TdrError.ErrorType pack_stCSReqGetVoiceRoomModel(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType genericError = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSReqGetVoiceRoomModel)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            // A failure here returns immediately through the if below, and success returns through
            // the final statement with the same value.
            genericError = obj.stCSReqGetVoiceRoomModel.pack(ref destBuf, cutVer);
            if (genericError != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return genericError;
            }

            return genericError;
        }

        /// <summary>
        /// Serializes stCSResGetVoiceRoomModel. For example, a set member whose pack fails makes
        /// this method return that failure code, not TDR_NO_ERROR.
        /// </summary>
        private static TdrError.ErrorType pack_stCSResGetVoiceRoomModel(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType genericError = TdrError.ErrorType.TDR_NO_ERROR;
            // The null test is on the member field of obj, not on obj itself, so a null obj throws
            // rather than yielding an error code.
            if (null == obj.stCSResGetVoiceRoomModel)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            genericError = obj.stCSResGetVoiceRoomModel.pack(ref destBuf, cutVer);
            if (genericError != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return genericError;
            }

            return genericError;
        }

        /// <summary>
        /// Packs stCSReqTalkToBeauty into destBuf, returning the union-field-null error for an
        /// unset member and the member's status otherwise.
        /// </summary>
        private static TdrError.ErrorType pack_stCSReqTalkToBeauty(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType genericError = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSReqTalkToBeauty)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            // cutVer and the by-ref buffer go straight to the member's pack; nothing is written
            // before or after this call.
            genericError = obj.stCSReqTalkToBeauty.pack(ref destBuf, cutVer);
            if (genericError != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return genericError;
            }

            return genericError;
        }

        /// <summary>
        /// Handles stCSResTalkToBeauty. Private and static, it serves only code inside CSMsgBody
        /// that passes the body to pack explicitly.
        /// </summary>
        private static TdrError.ErrorType pack_stCSResTalkToBeauty(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType genericError = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSResTalkToBeauty)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            // The member's pack result becomes this method's result, so the caller sees nested
            // failures directly.
            genericError = obj.stCSResTalkToBeauty.pack(ref destBuf, cutVer);
            if (genericError != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return genericError;
            }

            return genericError;
        }

        /// <summary>
        /// Serializes stCSNotifyServerAntiData. A null member is rejected before any write; a set
        /// member is packed by its own method.
        /// </summary>
        private static TdrError.ErrorType pack_stCSNotifyServerAntiData(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType genericError = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSNotifyServerAntiData)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            // destBuf is passed by ref, so any reassignment of the buffer variable inside the
            // member's pack reaches the caller too.
            genericError = obj.stCSNotifyServerAntiData.pack(ref destBuf, cutVer);
            if (genericError != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return genericError;
            }

            return genericError;
        }

        /// <summary>
        /// Packs stCSNotifyClientAntiData by the shared pattern. With the member present and its
        /// pack returning TDR_NO_ERROR, the method returns TDR_NO_ERROR.
        /// </summary>
        private static TdrError.ErrorType pack_stCSNotifyClientAntiData(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType genericError = TdrError.ErrorType.TDR_NO_ERROR;
            // Only a null reference is rejected here; an empty or default-valued member is still
            // handed to its pack.
            if (null == obj.stCSNotifyClientAntiData)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            genericError = obj.stCSNotifyClientAntiData.pack(ref destBuf, cutVer);
            if (genericError != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return genericError;
            }

            return genericError;
        }

        /// <summary>
        /// Handles stCSNotifyBeautySvrAccess. It returns TDR_ERR_UNION_SELECTE_FIELD_IS_NULL when
        /// unset, else the result of the member's pack.
        /// </summary>
        private static TdrError.ErrorType pack_stCSNotifyBeautySvrAccess(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType genericError = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSNotifyBeautySvrAccess)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            // The version argument is not inspected here; the member's pack receives cutVer
            // exactly as this method did.
            genericError = obj.stCSNotifyBeautySvrAccess.pack(ref destBuf, cutVer);
            if (genericError != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return genericError;
            }

            return genericError;
        }

        /// <summary>
        /// Serializes stCSNotifyBeautyTalk by delegation after the null guard, with no extra bytes
        /// added by this helper.
        /// </summary>
        private static TdrError.ErrorType pack_stCSNotifyBeautyTalk(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType genericError = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSNotifyBeautyTalk)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            // The status from this call is kept in genericError and returned along both remaining
            // paths.
            genericError = obj.stCSNotifyBeautyTalk.pack(ref destBuf, cutVer);
            if (genericError != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return genericError;
            }

            return genericError;
        }

        /// <summary>
        /// Packs stCSNotifyCommExp. For example, if this member is null while another union member
        /// is set, the method still returns the union-field-null error.
        /// </summary>
        private static TdrError.ErrorType pack_stCSNotifyCommExp(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType genericError = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSNotifyCommExp)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            // Writing happens only through this call, so an error here comes from the member's own
            // serialization.
            genericError = obj.stCSNotifyCommExp.pack(ref destBuf, cutVer);
            if (genericError != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return genericError;
            }

            return genericError;
        }

        /// <summary>
        /// Handles stCSReqSearchQQMusic. A missing member is reported by code instead of reaching
        /// the pack call below.
        /// </summary>
        private static TdrError.ErrorType pack_stCSReqSearchQQMusic(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType genericError = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSReqSearchQQMusic)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            // The caller's buffer and cutVer are handed on unchanged; output layout is decided
            // entirely by the member's pack.
            genericError = obj.stCSReqSearchQQMusic.pack(ref destBuf, cutVer);
            if (genericError != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return genericError;
            }

            return genericError;
        }

        /// <summary>
        /// Serializes stCSResSearchQQMusic. It returns the member's pack result unchanged, or the
        /// union-field-null code when the member is absent.
        /// </summary>
        private static TdrError.ErrorType pack_stCSResSearchQQMusic(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType genericError = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSResSearchQQMusic)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            // If this returns an error, the early return below hands it straight back, so nothing
            // further runs in this method.
            genericError = obj.stCSResSearchQQMusic.pack(ref destBuf, cutVer);
            if (genericError != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return genericError;
            }

            return genericError;
        }

        /// <summary>
        /// Packs stCSReqGetQQMusicUrl into destBuf with the usual null guard before delegating to
        /// the member.
        /// </summary>
        private static TdrError.ErrorType pack_stCSReqGetQQMusicUrl(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType genericError = TdrError.ErrorType.TDR_NO_ERROR;
            // Checking here turns a null member into a testable return code rather than an
            // exception thrown from the pack call.
            if (null == obj.stCSReqGetQQMusicUrl)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            genericError = obj.stCSReqGetQQMusicUrl.pack(ref destBuf, cutVer);
            if (genericError != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return genericError;
            }

            return genericError;
        }

        /// <summary>
        /// Handles stCSResGetQQMusicUrl. For example, a set member whose pack succeeds gives
        /// TDR_NO_ERROR, and the bytes in destBuf are whatever that pack wrote.
        /// </summary>
        private static TdrError.ErrorType pack_stCSResGetQQMusicUrl(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType genericError = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSResGetQQMusicUrl)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            // destBuf by ref keeps the caller and the member's pack working on the same buffer
            // variable.
            genericError = obj.stCSResGetQQMusicUrl.pack(ref destBuf, cutVer);
            if (genericError != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return genericError;
            }

            return genericError;
        }

        /// <summary>
        /// Serializes stCSReqGetTitleList. With the member null it returns at once; otherwise its
        /// pack runs with the caller's cutVer.
        /// </summary>
        private static TdrError.ErrorType pack_stCSReqGetTitleList(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType genericError = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSReqGetTitleList)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            // This method adds no framing around the member, so the buffer changes only through
            // this single call.
            genericError = obj.stCSReqGetTitleList.pack(ref destBuf, cutVer);
            if (genericError != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return genericError;
            }

            return genericError;
        }

        /// <summary>
        /// Packs stCSResGetTitleList, returning the nested pack status, or the union-field-null
        /// code if the member is unset.
        /// </summary>
        private static TdrError.ErrorType pack_stCSResGetTitleList(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType genericError = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSResGetTitleList)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            // The member's pack sees the same cutVer as every other helper here, so version
            // handling is uniform across union members.
            genericError = obj.stCSResGetTitleList.pack(ref destBuf, cutVer);
            if (genericError != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return genericError;
            }

            return genericError;
        }

        /// <summary>
        /// Handles stCSReqActivateTitle. Only a null member is caught here; every other check
        /// belongs to the member's pack.
        /// </summary>
        private static TdrError.ErrorType pack_stCSReqActivateTitle(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType genericError = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSReqActivateTitle)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            // A non-success code from here leaves through the if below and a success code through
            // the final return; both carry this value.
            genericError = obj.stCSReqActivateTitle.pack(ref destBuf, cutVer);
            if (genericError != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return genericError;
            }

            return genericError;
        }

        /// <summary>
        /// Serializes stCSResActivateTitle. For example, with the member unset the caller gets
        /// TDR_ERR_UNION_SELECTE_FIELD_IS_NULL and the member's pack is never invoked.
        /// </summary>
        private static TdrError.ErrorType pack_stCSResActivateTitle(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType genericError = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSResActivateTitle)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            // The by-ref buffer lets the caller continue from whatever state the member's pack
            // leaves in destBuf.
            genericError = obj.stCSResActivateTitle.pack(ref destBuf, cutVer);
            if (genericError != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return genericError;
            }

            return genericError;
        }

        /// <summary>
        /// Packs stCSReqReadNewTitle, guarding against a null member before handing the buffer and
        /// cutVer to its pack.
        /// </summary>
        private static TdrError.ErrorType pack_stCSReqReadNewTitle(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType genericError = TdrError.ErrorType.TDR_NO_ERROR;
            // The constant returned here is specific to a missing union member, separate from
            // codes the nested pack can produce.
            if (null == obj.stCSReqReadNewTitle)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            genericError = obj.stCSReqReadNewTitle.pack(ref destBuf, cutVer);
            if (genericError != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return genericError;
            }

            return genericError;
        }

        /// <summary>
        /// Handles stCSNotifyNewTitle with the guard-then-delegate pattern, returning the member's
        /// pack status as the method's own.
        /// </summary>
        private static TdrError.ErrorType pack_stCSNotifyNewTitle(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType genericError = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSNotifyNewTitle)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            // cutVer is passed through untouched; any version-dependent behaviour lives in the
            // member's pack.
            genericError = obj.stCSNotifyNewTitle.pack(ref destBuf, cutVer);
            if (genericError != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return genericError;
            }

            return genericError;
        }

        /// <summary>
        /// Serializes stCSReqGetTitleTotalPower. A set member is packed by its own method and its
        /// result is returned directly.
        /// </summary>
        private static TdrError.ErrorType pack_stCSReqGetTitleTotalPower(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType genericError = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSReqGetTitleTotalPower)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            // This is the only use of destBuf here, so the method writes nothing itself before or
            // after the member.
            genericError = obj.stCSReqGetTitleTotalPower.pack(ref destBuf, cutVer);
            if (genericError != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return genericError;
            }

            return genericError;
        }

        /// <summary>
        /// Packs stCSRspGetTitleTotalPower. For example, if its pack returns an error code, that
        /// same code is what the caller of this helper receives.
        /// </summary>
        private static TdrError.ErrorType pack_stCSRspGetTitleTotalPower(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType genericError = TdrError.ErrorType.TDR_NO_ERROR;
            // A null check on the member precedes the pack call so an unset member ends the method
            // without touching the buffer.
            if (null == obj.stCSRspGetTitleTotalPower)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            genericError = obj.stCSRspGetTitleTotalPower.pack(ref destBuf, cutVer);
            if (genericError != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return genericError;
            }

            return genericError;
        }

        /// <summary>
        /// Handles stCSRequestAcceptTask by checking for null and then delegating serialization to
        /// the member's pack.
        /// </summary>
        private static TdrError.ErrorType pack_stCSRequestAcceptTask(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType genericError = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSRequestAcceptTask)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            // The buffer is passed by ref so the caller observes the same destBuf the member wrote
            // into.
            genericError = obj.stCSRequestAcceptTask.pack(ref destBuf, cutVer);
            if (genericError != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return genericError;
            }

            return genericError;
        }

        /// <summary>
        /// Serializes stCSResponseAcceptTask, returning the union-field-null code for an unset
        /// member and otherwise the member's pack status.
        /// </summary>
        private static TdrError.ErrorType pack_stCSResponseAcceptTask(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType genericError = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSResponseAcceptTask)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            // Errors from the nested pack are returned unchanged; no recovery or substitution
            // happens in this helper.
            genericError = obj.stCSResponseAcceptTask.pack(ref destBuf, cutVer);
            if (genericError != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return genericError;
            }

            return genericError;
        }

        /// <summary>
        /// Packs stCSRequestCommitTask. With the member present, the whole result comes from its
        /// own pack call.
        /// </summary>
        private static TdrError.ErrorType pack_stCSRequestCommitTask(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType genericError = TdrError.ErrorType.TDR_NO_ERROR;
            // Catching null here keeps the pack call below from throwing and gives the caller a
            // return code instead.
            if (null == obj.stCSRequestCommitTask)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            genericError = obj.stCSRequestCommitTask.pack(ref destBuf, cutVer);
            if (genericError != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return genericError;
            }

            return genericError;
        }

        /// <summary>
        /// Handles stCSResponseCommitTask. For example, a set member packed successfully yields
        /// TDR_NO_ERROR from this method.
        /// </summary>
        private static TdrError.ErrorType pack_stCSResponseCommitTask(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType genericError = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSResponseCommitTask)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            // cutVer passes straight through, so the member packs under the same version value the
            // caller supplied.
            genericError = obj.stCSResponseCommitTask.pack(ref destBuf, cutVer);
            if (genericError != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return genericError;
            }

            return genericError;
        }

        /// <summary>
        /// Serializes stCSNotifyTaskInfo through its own pack after the null guard; this helper
        /// adds nothing to the buffer.
        /// </summary>
        private static TdrError.ErrorType pack_stCSNotifyTaskInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType genericError = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSNotifyTaskInfo)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            // The value captured here is returned on every path that reaches this call.
            genericError = obj.stCSNotifyTaskInfo.pack(ref destBuf, cutVer);
            if (genericError != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return genericError;
            }

            return genericError;
        }

        /// <summary>
        /// Packs stCSUpdateTaskInfo, reporting an unset member with the union-field-null code
        /// before any buffer work.
        /// </summary>
        private static TdrError.ErrorType pack_stCSUpdateTaskInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType genericError = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSUpdateTaskInfo)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            // destBuf is shared with the caller by ref, so the member's writes are visible to the
            // caller after return.
            genericError = obj.stCSUpdateTaskInfo.pack(ref destBuf, cutVer);
            if (genericError != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return genericError;
            }

            return genericError;
        }

        /// <summary>
        /// Handles stCSReqMianZuoTask with the same null guard and delegation used by every helper
        /// here.
        /// </summary>
        private static TdrError.ErrorType pack_stCSReqMianZuoTask(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType genericError = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSReqMianZuoTask)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            // Nested errors propagate as they are; the if below only returns early with the same
            // value the final statement would return.
            genericError = obj.stCSReqMianZuoTask.pack(ref destBuf, cutVer);
            if (genericError != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return genericError;
            }

            return genericError;
        }

        /// <summary>
        /// Serializes stCSResMianZuoTask. For example, if the member is null, no pack call occurs
        /// and TDR_ERR_UNION_SELECTE_FIELD_IS_NULL is returned.
        /// </summary>
        private static TdrError.ErrorType pack_stCSResMianZuoTask(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType genericError = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSResMianZuoTask)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            // The member's pack receives the caller's buffer and cutVer unchanged, and its status
            // becomes the method's result.
            genericError = obj.stCSResMianZuoTask.pack(ref destBuf, cutVer);
            if (genericError != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return genericError;
            }

            return genericError;
        }

        /// <summary>
        /// Packs stCSReqExtraAcceptTask, delegating to the member after confirming it is set.
        /// </summary>
        private static TdrError.ErrorType pack_stCSReqExtraAcceptTask(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType genericError = TdrError.ErrorType.TDR_NO_ERROR;
            // Only this member is examined; a null here is reported even if other members of obj
            // hold data.
            if (null == obj.stCSReqExtraAcceptTask)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            genericError = obj.stCSReqExtraAcceptTask.pack(ref destBuf, cutVer);
            if (genericError != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return genericError;
            }

            return genericError;
        }

        /// <summary>
        /// Handles stCSReqChangeJiMao. A null member yields the union-field-null code; otherwise
        /// its pack writes into destBuf and its status is returned.
        /// </summary>
        private static TdrError.ErrorType pack_stCSReqChangeJiMao(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType genericError = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSReqChangeJiMao)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            // As in every helper in this file, this nested pack call is the single point where
            // serialized bytes for the member are produced.
            genericError = obj.stCSReqChangeJiMao.pack(ref destBuf, cutVer);
            if (genericError != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return genericError;
            }

            return genericError;
        }
    }
}
