/*
 * Reads a message body from a TDR read buffer into one member of a CSMsgBody, with one private
 * static helper for each member. Each helper works in two steps. If the target member is null it
 * allocates it, and otherwise it keeps the instance already there. It then hands the buffer and
 * the cutVer value to that member's own unpack method. The buffer is taken by ref, so the read
 * works on the caller's own variable. No helper writes any member but its own, and each returns
 * exactly the error code its nested unpack produced.
 */
namespace net
{
    public partial class CSMsgBody
    {
        /// <summary>
        /// Fills stCSReqCreateRole. obj must not be null: the first field access dereferences it,
        /// and a null obj throws NullReferenceException before any byte is read.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqCreateRole(net.CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            // The starting TDR_NO_ERROR is never returned as it stands, because the nested
            // unpack's result always overwrites it before either return.
            TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
            // A new CSReqCreateRole is made only when the member is still null. Repeated unpacks
            // into the same CSMsgBody therefore reuse one object and update it in place.
            if (obj.stCSReqCreateRole == null) {
                obj.stCSReqCreateRole = new CSReqCreateRole();
            }
            // cutVer is passed through unchanged, and this helper does no version handling of its
            // own.
            error = obj.stCSReqCreateRole.unpack(ref srcBuf, cutVer);
            // Both paths return the same variable, so the caller gets the nested code unchanged. A
            // failure code X comes back as X, and success comes back as TDR_NO_ERROR.
            if (error != TdrError.ErrorType.TDR_NO_ERROR) {
                return error;
            }
            return error;
        }
        
        /// <summary>
        /// Writes only stCSResCreateRole. Every other member of obj, including any filled by
        /// earlier calls, keeps its value.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSResCreateRole(net.CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSResCreateRole == null) {
                obj.stCSResCreateRole = new CSResCreateRole();
            }
            // If this call fails, stCSResCreateRole still holds the instance allocated just above.
            // A non-null member therefore does not by itself show that a read succeeded.
            error = obj.stCSResCreateRole.unpack(ref srcBuf, cutVer);
            if (error != TdrError.ErrorType.TDR_NO_ERROR) {
                return error;
            }
            return error;
        }
        
        /// <summary>
        /// Applies the same allocate-then-delegate steps to stCSReqRoleLogin.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqRoleLogin(net.CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqRoleLogin == null) {
                obj.stCSReqRoleLogin = new CSReqRoleLogin();
            }
            // srcBuf is passed on by ref, so the nested read works on the caller's own buffer
            // variable rather than on a local copy of the reference or value.
            error = obj.stCSReqRoleLogin.unpack(ref srcBuf, cutVer);
            if (error != TdrError.ErrorType.TDR_NO_ERROR) {
                return error;
            }
            return error;
        }
        
        /// <summary>
        /// The method is static, so it has no this. The CSMsgBody to fill must be passed in as obj,
        /// and stCSResRoleLogin is reached through it.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSResRoleLogin(net.CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
            // When stCSResRoleLogin already holds an object, that object is used as the target as
            // it is. The caller keeps the same reference after the call.
            if (obj.stCSResRoleLogin == null) {
                obj.stCSResRoleLogin = new CSResRoleLogin();
            }
            error = obj.stCSResRoleLogin.unpack(ref srcBuf, cutVer);
            if (error != TdrError.ErrorType.TDR_NO_ERROR) {
                return error;
            }
            return error;
        }
        
        /// <summary>
        /// Targets stCSReqRoleLogout. The method is private, so only code inside CSMsgBody, in any
        /// part of the partial class, can call it.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqRoleLogout(net.CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqRoleLogout == null) {
                obj.stCSReqRoleLogout = new CSReqRoleLogout();
            }
            // No try/catch surrounds this call, so any exception thrown inside the nested unpack
            // passes straight out to this helper's caller.
            error = obj.stCSReqRoleLogout.unpack(ref srcBuf, cutVer);
            if (error != TdrError.ErrorType.TDR_NO_ERROR) {
                return error;
            }
            return error;
        }
        
        /// <summary>
        /// Targets stCSResRoleLogout. The result is only an error code, and the decoded data lives
        /// in the member afterwards.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSResRoleLogout(net.CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSResRoleLogout == null) {
                obj.stCSResRoleLogout = new CSResRoleLogout();
            }
            // The nested unpack is the only step that reads from srcBuf. This helper neither reads
            // nor skips any bytes itself.
            error = obj.stCSResRoleLogout.unpack(ref srcBuf, cutVer);
            if (error != TdrError.ErrorType.TDR_NO_ERROR) {
                return error;
            }
            return error;
        }
        
        /// <summary>
        /// Targets stCSReqDeleteRole, following the same two steps as the helpers before it.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqDeleteRole(net.CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
            // The type created here matches the declared member type, so a change to either one
            // has to be made in both places.
            if (obj.stCSReqDeleteRole == null) {
                obj.stCSReqDeleteRole = new CSReqDeleteRole();
            }
            error = obj.stCSReqDeleteRole.unpack(ref srcBuf, cutVer);
            if (error != TdrError.ErrorType.TDR_NO_ERROR) {
                return error;
            }
            return error;
        }
        
        /// <summary>
        /// Targets stCSResDeleteRole. Calling it twice on one obj decodes into the same instance
        /// both times.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSResDeleteRole(net.CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSResDeleteRole == null) {
                obj.stCSResDeleteRole = new CSResDeleteRole();
            }
            // On failure the code is returned as it is, and no cleanup or reset of
            // stCSResDeleteRole is done.
            error = obj.stCSResDeleteRole.unpack(ref srcBuf, cutVer);
            if (error != TdrError.ErrorType.TDR_NO_ERROR) {
                return error;
            }
            return error;
        }
        
        /// <summary>
        /// Targets stCSNotifyPrepareChangeZone. It allocates on first use and reuses the instance
        /// afterwards.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSNotifyPrepareChangeZone(net.CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSNotifyPrepareChangeZone == null) {
                obj.stCSNotifyPrepareChangeZone = new CSNotifyPrepareChangeZone();
            }
            // Whatever the nested unpack leaves in srcBuf stays there for the caller. This helper
            // does not save or restore the buffer's state.
            error = obj.stCSNotifyPrepareChangeZone.unpack(ref srcBuf, cutVer);
            if (error != TdrError.ErrorType.TDR_NO_ERROR) {
                return error;
            }
            return error;
        }
        
        /// <summary>
        /// Targets stCSNotifyPrepareChangeZoneRes. It is kept separate from the
        /// stCSNotifyPrepareChangeZone helper because each writes its own member.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSNotifyPrepareChangeZoneRes(net.CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSNotifyPrepareChangeZoneRes == null) {
                obj.stCSNotifyPrepareChangeZoneRes = new CSNotifyPrepareChangeZoneRes();
            }
            // The nested unpack's result passes through unchanged, and this helper does not
            // translate or remap error codes.
            error = obj.stCSNotifyPrepareChangeZoneRes.unpack(ref srcBuf, cutVer);
            if (error != TdrError.ErrorType.TDR_NO_ERROR) {
                return error;
            }
            return error;
        }
        
        /// <summary>
        /// Targets stCSNotifyChangeZoneResult. Other members of obj, such as the zone members
        /// filled above, are not cleared here.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSNotifyChangeZoneResult(net.CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSNotifyChangeZoneResult == null) {
                obj.stCSNotifyChangeZoneResult = new CSNotifyChangeZoneResult();
            }
            // If this call fails, the member keeps its allocated instance and the caller receives
            // the failure code.
            error = obj.stCSNotifyChangeZoneResult.unpack(ref srcBuf, cutVer);
            if (error != TdrError.ErrorType.TDR_NO_ERROR) {
                return error;
            }
            return error;
        }
        
        /// <summary>
        /// Targets stCSReqChgRoleName. obj must be non-null, just as for every helper in this
        /// class.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqChgRoleName(net.CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
            // The null check makes the helper work both on a freshly built CSMsgBody and on one
            // being reused for a later message.
            if (obj.stCSReqChgRoleName == null) {
                obj.stCSReqChgRoleName = new CSReqChgRoleName();
            }
            error = obj.stCSReqChgRoleName.unpack(ref srcBuf, cutVer);
            if (error != TdrError.ErrorType.TDR_NO_ERROR) {
                return error;
            }
            return error;
        }
        
        /// <summary>
        /// Targets stCSResChgRoleName, with the same allocate-if-null and delegate steps.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSResChgRoleName(net.CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSResChgRoleName == null) {
                obj.stCSResChgRoleName = new CSResChgRoleName();
            }
            // cutVer reaches CSResChgRoleName.unpack exactly as the caller passed it.
            error = obj.stCSResChgRoleName.unpack(ref srcBuf, cutVer);
            if (error != TdrError.ErrorType.TDR_NO_ERROR) {
                return error;
            }
            return error;
        }
        
        /// <summary>
        /// Targets stCSNotifyActorProp. Only this member is written.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSNotifyActorProp(net.CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSNotifyActorProp == null) {
                obj.stCSNotifyActorProp = new CSNotifyActorProp();
            }
            // The return value of this call is the method's only result. Nothing else signals
            // success or failure.
            error = obj.stCSNotifyActorProp.unpack(ref srcBuf, cutVer);
            if (error != TdrError.ErrorType.TDR_NO_ERROR) {
                return error;
            }
            return error;
        }
        
        /// <summary>
        /// Targets stCSNotifyHeroDie. It allocates on first use and updates that object in place
        /// afterwards.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSNotifyHeroDie(net.CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSNotifyHeroDie == null) {
                obj.stCSNotifyHeroDie = new CSNotifyHeroDie();
            }
            // An exception inside this call leaves stCSNotifyHeroDie allocated, and the exception
            // goes to the caller.
            error = obj.stCSNotifyHeroDie.unpack(ref srcBuf, cutVer);
            if (error != TdrError.ErrorType.TDR_NO_ERROR) {
                return error;
            }
            return error;
        }
        
        /// <summary>
        /// Targets stCSReqHeroRevive. Its companions stCSResHeroRevive and stCSNotifyHeroRevive
        /// follow it, and each fills its own member.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqHeroRevive(net.CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqHeroRevive == null) {
                obj.stCSReqHeroRevive = new CSReqHeroRevive();
            }
            error = obj.stCSReqHeroRevive.unpack(ref srcBuf, cutVer);
            if (error != TdrError.ErrorType.TDR_NO_ERROR) {
                return error;
            }
            return error;
        }
        
        /// <summary>
        /// Targets stCSResHeroRevive. It does not read or change stCSReqHeroRevive.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSResHeroRevive(net.CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSResHeroRevive == null) {
                obj.stCSResHeroRevive = new CSResHeroRevive();
            }
            error = obj.stCSResHeroRevive.unpack(ref srcBuf, cutVer);
            if (error != TdrError.ErrorType.TDR_NO_ERROR) {
                return error;
            }
            return error;
        }
        
        /// <summary>
        /// Targets stCSNotifyHeroRevive, with the same allocate-then-delegate steps.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSNotifyHeroRevive(net.CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSNotifyHeroRevive == null) {
                obj.stCSNotifyHeroRevive = new CSNotifyHeroRevive();
            }
            // After success the member holds whatever the nested unpack decoded. After failure its
            // contents are whatever that unpack left behind.
            error = obj.stCSNotifyHeroRevive.unpack(ref srcBuf, cutVer);
            if (error != TdrError.ErrorType.TDR_NO_ERROR) {
                return error;
            }
            return error;
        }
        
        /// <summary>
        /// Targets stCSReqHeroCancelTransform.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqHeroCancelTransform(net.CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqHeroCancelTransform == null) {
                obj.stCSReqHeroCancelTransform = new CSReqHeroCancelTransform();
            }
            error = obj.stCSReqHeroCancelTransform.unpack(ref srcBuf, cutVer);
            if (error != TdrError.ErrorType.TDR_NO_ERROR) {
                return error;
            }
            return error;
        }
        
        /// <summary>
        /// Unlike its neighbours, this member has no st prefix and has the same name as its type,
        /// CSShowReviveInfo. The new expression below still names the type.
        /// </summary>
        private static TdrError.ErrorType unpack_CSShowReviveInfo(net.CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
            // The null test and the assignment both go through obj, so the member name here refers
            // to the field and not to the type.
            if (obj.CSShowReviveInfo == null) {
                obj.CSShowReviveInfo = new CSShowReviveInfo();
            }
            error = obj.CSShowReviveInfo.unpack(ref srcBuf, cutVer);
            if (error != TdrError.ErrorType.TDR_NO_ERROR) {
                return error;
            }
            return error;
        }
        
        /// <summary>
        /// Targets stCSReqDirectLogin. Its partner stCSRspDirectLogin uses an Rsp prefix rather
        /// than Res.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqDirectLogin(net.CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqDirectLogin == null) {
                obj.stCSReqDirectLogin = new CSReqDirectLogin();
            }
            error = obj.stCSReqDirectLogin.unpack(ref srcBuf, cutVer);
            if (error != TdrError.ErrorType.TDR_NO_ERROR) {
                return error;
            }
            return error;
        }
        
        /// <summary>
        /// Targets stCSRspDirectLogin. Code that looks up helpers by name must use this exact
        /// spelling.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSRspDirectLogin(net.CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSRspDirectLogin == null) {
                obj.stCSRspDirectLogin = new CSRspDirectLogin();
            }
            error = obj.stCSRspDirectLogin.unpack(ref srcBuf, cutVer);
            if (error != TdrError.ErrorType.TDR_NO_ERROR) {
                return error;
            }
            return error;
        }
        
        /// <summary>
        /// Targets stCSReqGetRandomName. It allocates the member only when null.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqGetRandomName(net.CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqGetRandomName == null) {
                obj.stCSReqGetRandomName = new CSReqGetRandomName();
            }
            error = obj.stCSReqGetRandomName.unpack(ref srcBuf, cutVer);
            if (error != TdrError.ErrorType.TDR_NO_ERROR) {
                return error;
            }
            return error;
        }
        
        /// <summary>
        /// Targets stCSResGetRandomName. The error code passes through unchanged in both the
        /// success and failure cases.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSResGetRandomName(net.CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSResGetRandomName == null) {
                obj.stCSResGetRandomName = new CSResGetRandomName();
            }
            error = obj.stCSResGetRandomName.unpack(ref srcBuf, cutVer);
            if (error != TdrError.ErrorType.TDR_NO_ERROR) {
                return error;
            }
            return error;
        }
        
        /// <summary>
        /// Targets stCSNotifyFunctionCtrlInfo, with the same two steps of allocate-if-null and
        /// delegate.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSNotifyFunctionCtrlInfo(net.CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSNotifyFunctionCtrlInfo == null) {
                obj.stCSNotifyFunctionCtrlInfo = new CSNotifyFunctionCtrlInfo();
            }
            error = obj.stCSNotifyFunctionCtrlInfo.unpack(ref srcBuf, cutVer);
            if (error != TdrError.ErrorType.TDR_NO_ERROR) {
                return error;
            }
            return error;
        }
        
        /// <summary>
        /// Targets stCSReqChangeMap. Its response member stCSResChangeMap is handled by a separate
        /// helper further down.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqChangeMap(net.CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqChangeMap == null) {
                obj.stCSReqChangeMap = new CSReqChangeMap();
            }
            error = obj.stCSReqChangeMap.unpack(ref srcBuf, cutVer);
            if (error != TdrError.ErrorType.TDR_NO_ERROR) {
                return error;
            }
            return error;
        }
        
        /// <summary>
        /// Targets stCSNotifyChangeMap.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSNotifyChangeMap(net.CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSNotifyChangeMap == null) {
                obj.stCSNotifyChangeMap = new CSNotifyChangeMap();
            }
            error = obj.stCSNotifyChangeMap.unpack(ref srcBuf, cutVer);
            if (error != TdrError.ErrorType.TDR_NO_ERROR) {
                return error;
            }
            return error;
        }
        
        /// <summary>
        /// Targets stCSReqFinChangeMap. It reuses the existing object if one is present.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqFinChangeMap(net.CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqFinChangeMap == null) {
                obj.stCSReqFinChangeMap = new CSReqFinChangeMap();
            }
            error = obj.stCSReqFinChangeMap.unpack(ref srcBuf, cutVer);
            if (error != TdrError.ErrorType.TDR_NO_ERROR) {
                return error;
            }
            return error;
        }
        
        /// <summary>
        /// Targets stCSResFinChangeMap. Only this member of obj changes.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSResFinChangeMap(net.CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSResFinChangeMap == null) {
                obj.stCSResFinChangeMap = new CSResFinChangeMap();
            }
            error = obj.stCSResFinChangeMap.unpack(ref srcBuf, cutVer);
            if (error != TdrError.ErrorType.TDR_NO_ERROR) {
                return error;
            }
            return error;
        }
        
        /// <summary>
        /// Targets stCSNotifyHeroEnterMap.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSNotifyHeroEnterMap(net.CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSNotifyHeroEnterMap == null) {
                obj.stCSNotifyHeroEnterMap = new CSNotifyHeroEnterMap();
            }
            error = obj.stCSNotifyHeroEnterMap.unpack(ref srcBuf, cutVer);
            if (error != TdrError.ErrorType.TDR_NO_ERROR) {
                return error;
            }
            return error;
        }
        
        /// <summary>
        /// Targets stCSNotifyActorLeaveMap. A failed read still leaves the member allocated.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSNotifyActorLeaveMap(net.CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSNotifyActorLeaveMap == null) {
                obj.stCSNotifyActorLeaveMap = new CSNotifyActorLeaveMap();
            }
            error = obj.stCSNotifyActorLeaveMap.unpack(ref srcBuf, cutVer);
            if (error != TdrError.ErrorType.TDR_NO_ERROR) {
                return error;
            }
            return error;
        }
        
        /// <summary>
        /// Targets stCSReqMapIcon. Its notification member stCSNotifyMapIcon is handled by the next
        /// helper.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqMapIcon(net.CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqMapIcon == null) {
                obj.stCSReqMapIcon = new CSReqMapIcon();
            }
            error = obj.stCSReqMapIcon.unpack(ref srcBuf, cutVer);
            if (error != TdrError.ErrorType.TDR_NO_ERROR) {
                return error;
            }
            return error;
        }
        
        /// <summary>
        /// Targets stCSNotifyMapIcon.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSNotifyMapIcon(net.CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSNotifyMapIcon == null) {
                obj.stCSNotifyMapIcon = new CSNotifyMapIcon();
            }
            error = obj.stCSNotifyMapIcon.unpack(ref srcBuf, cutVer);
            if (error != TdrError.ErrorType.TDR_NO_ERROR) {
                return error;
            }
            return error;
        }
        
        /// <summary>
        /// Targets stCSNotifyAssistEnterMap.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSNotifyAssistEnterMap(net.CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSNotifyAssistEnterMap == null) {
                obj.stCSNotifyAssistEnterMap = new CSNotifyAssistEnterMap();
            }
            error = obj.stCSNotifyAssistEnterMap.unpack(ref srcBuf, cutVer);
            if (error != TdrError.ErrorType.TDR_NO_ERROR) {
                return error;
            }
            return error;
        }
        
        /// <summary>
        /// Targets stCSNotifyAssistLeaveMap. It is independent of the enter-map member, and neither
        /// helper touches the other member.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSNotifyAssistLeaveMap(net.CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSNotifyAssistLeaveMap == null) {
                obj.stCSNotifyAssistLeaveMap = new CSNotifyAssistLeaveMap();
            }
            error = obj.stCSNotifyAssistLeaveMap.unpack(ref srcBuf, cutVer);
            if (error != TdrError.ErrorType.TDR_NO_ERROR) {
                return error;
            }
            return error;
        }
        
        /// <summary>
        /// Targets stCSReqTransfer, and its response stCSResTransfer follows.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqTransfer(net.CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqTransfer == null) {
                obj.stCSReqTransfer = new CSReqTransfer();
            }
            error = obj.stCSReqTransfer.unpack(ref srcBuf, cutVer);
            if (error != TdrError.ErrorType.TDR_NO_ERROR) {
                return error;
            }
            return error;
        }
        
        /// <summary>
        /// Targets stCSResTransfer.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSResTransfer(net.CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSResTransfer == null) {
                obj.stCSResTransfer = new CSResTransfer();
            }
            error = obj.stCSResTransfer.unpack(ref srcBuf, cutVer);
            if (error != TdrError.ErrorType.TDR_NO_ERROR) {
                return error;
            }
            return error;
        }
        
        /// <summary>
        /// Targets stCSReqDriverTrans.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqDriverTrans(net.CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqDriverTrans == null) {
                obj.stCSReqDriverTrans = new CSReqDriverTrans();
            }
            error = obj.stCSReqDriverTrans.unpack(ref srcBuf, cutVer);
            if (error != TdrError.ErrorType.TDR_NO_ERROR) {
                return error;
            }
            return error;
        }
        
        /// <summary>
        /// Targets stCSResDriverTrans.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSResDriverTrans(net.CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSResDriverTrans == null) {
                obj.stCSResDriverTrans = new CSResDriverTrans();
            }
            error = obj.stCSResDriverTrans.unpack(ref srcBuf, cutVer);
            if (error != TdrError.ErrorType.TDR_NO_ERROR) {
                return error;
            }
            return error;
        }
        
        /// <summary>
        /// Targets stCSReqEnterPublicMap.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqEnterPublicMap(net.CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqEnterPublicMap == null) {
                obj.stCSReqEnterPublicMap = new CSReqEnterPublicMap();
            }
            error = obj.stCSReqEnterPublicMap.unpack(ref srcBuf, cutVer);
            if (error != TdrError.ErrorType.TDR_NO_ERROR) {
                return error;
            }
            return error;
        }
        
        /// <summary>
        /// Targets stCSResChangeMap. It is the response counterpart of the stCSReqChangeMap helper
        /// above, and it writes only its own member.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSResChangeMap(net.CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSResChangeMap == null) {
                obj.stCSResChangeMap = new CSResChangeMap();
            }
            error = obj.stCSResChangeMap.unpack(ref srcBuf, cutVer);
            if (error != TdrError.ErrorType.TDR_NO_ERROR) {
                return error;
            }
            return error;
        }
        
        /// <summary>
        /// Targets stCSReqHuiCheng.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqHuiCheng(net.CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqHuiCheng == null) {
                obj.stCSReqHuiCheng = new CSReqHuiCheng();
            }
            error = obj.stCSReqHuiCheng.unpack(ref srcBuf, cutVer);
            if (error != TdrError.ErrorType.TDR_NO_ERROR) {
                return error;
            }
            return error;
        }
        
        /// <summary>
        /// Targets stCSNotifyDumpManEnterMap. The DumpMan helpers for leave-map and move follow the
        /// same steps.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSNotifyDumpManEnterMap(net.CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSNotifyDumpManEnterMap == null) {
                obj.stCSNotifyDumpManEnterMap = new CSNotifyDumpManEnterMap();
            }
            error = obj.stCSNotifyDumpManEnterMap.unpack(ref srcBuf, cutVer);
            if (error != TdrError.ErrorType.TDR_NO_ERROR) {
                return error;
            }
            return error;
        }
        
        /// <summary>
        /// Targets stCSNotifyDumpManLeaveMap.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSNotifyDumpManLeaveMap(net.CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSNotifyDumpManLeaveMap == null) {
                obj.stCSNotifyDumpManLeaveMap = new CSNotifyDumpManLeaveMap();
            }
            error = obj.stCSNotifyDumpManLeaveMap.unpack(ref srcBuf, cutVer);
            if (error != TdrError.ErrorType.TDR_NO_ERROR) {
                return error;
            }
            return error;
        }
        
        /// <summary>
        /// Targets stCSReqHeroMove. The response helper for the same move, stCSResHeroMove, comes
        /// after the CmpTime pair.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqHeroMove(net.CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqHeroMove == null) {
                obj.stCSReqHeroMove = new CSReqHeroMove();
            }
            error = obj.stCSReqHeroMove.unpack(ref srcBuf, cutVer);
            if (error != TdrError.ErrorType.TDR_NO_ERROR) {
                return error;
            }
            return error;
        }
        
        /// <summary>
        /// Targets stCSNotifyHeroMove.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSNotifyHeroMove(net.CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSNotifyHeroMove == null) {
                obj.stCSNotifyHeroMove = new CSNotifyHeroMove();
            }
            error = obj.stCSNotifyHeroMove.unpack(ref srcBuf, cutVer);
            if (error != TdrError.ErrorType.TDR_NO_ERROR) {
                return error;
            }
            return error;
        }
        
        /// <summary>
        /// Targets stCSReqCmpTime, and stCSResCmpTime follows.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqCmpTime(net.CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqCmpTime == null) {
                obj.stCSReqCmpTime = new CSReqCmpTime();
            }
            error = obj.stCSReqCmpTime.unpack(ref srcBuf, cutVer);
            if (error != TdrError.ErrorType.TDR_NO_ERROR) {
                return error;
            }
            return error;
        }
        
        /// <summary>
        /// Targets stCSResCmpTime.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSResCmpTime(net.CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSResCmpTime == null) {
                obj.stCSResCmpTime = new CSResCmpTime();
            }
            error = obj.stCSResCmpTime.unpack(ref srcBuf, cutVer);
            if (error != TdrError.ErrorType.TDR_NO_ERROR) {
                return error;
            }
            return error;
        }
        
        /// <summary>
        /// Targets stCSResHeroMove.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSResHeroMove(net.CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSResHeroMove == null) {
                obj.stCSResHeroMove = new CSResHeroMove();
            }
            error = obj.stCSResHeroMove.unpack(ref srcBuf, cutVer);
            if (error != TdrError.ErrorType.TDR_NO_ERROR) {
                return error;
            }
            return error;
        }
        
        /// <summary>
        /// Targets stCSReqAssistMove.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqAssistMove(net.CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqAssistMove == null) {
                obj.stCSReqAssistMove = new CSReqAssistMove();
            }
            error = obj.stCSReqAssistMove.unpack(ref srcBuf, cutVer);
            if (error != TdrError.ErrorType.TDR_NO_ERROR) {
                return error;
            }
            return error;
        }
        
        /// <summary>
        /// Targets stCSResAssistMove.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSResAssistMove(net.CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSResAssistMove == null) {
                obj.stCSResAssistMove = new CSResAssistMove();
            }
            error = obj.stCSResAssistMove.unpack(ref srcBuf, cutVer);
            if (error != TdrError.ErrorType.TDR_NO_ERROR) {
                return error;
            }
            return error;
        }
        
        /// <summary>
        /// Targets stCSNotifyAssistMove.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSNotifyAssistMove(net.CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSNotifyAssistMove == null) {
                obj.stCSNotifyAssistMove = new CSNotifyAssistMove();
            }
            error = obj.stCSNotifyAssistMove.unpack(ref srcBuf, cutVer);
            if (error != TdrError.ErrorType.TDR_NO_ERROR) {
                return error;
            }
            return error;
        }
        
        /// <summary>
        /// Targets stCSNotifyDumpManMove.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSNotifyDumpManMove(net.CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSNotifyDumpManMove == null) {
                obj.stCSNotifyDumpManMove = new CSNotifyDumpManMove();
            }
            error = obj.stCSNotifyDumpManMove.unpack(ref srcBuf, cutVer);
            if (error != TdrError.ErrorType.TDR_NO_ERROR) {
                return error;
            }
            return error;
        }
        
        /// <summary>
        /// Targets stCSReqNpcMove.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqNpcMove(net.CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqNpcMove == null) {
                obj.stCSReqNpcMove = new CSReqNpcMove();
            }
            error = obj.stCSReqNpcMove.unpack(ref srcBuf, cutVer);
            if (error != TdrError.ErrorType.TDR_NO_ERROR) {
                return error;
            }
            return error;
        }
        
        /// <summary>
        /// Targets stCSResNpcMove.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSResNpcMove(net.CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSResNpcMove == null) {
                obj.stCSResNpcMove = new CSResNpcMove();
            }
            error = obj.stCSResNpcMove.unpack(ref srcBuf, cutVer);
            if (error != TdrError.ErrorType.TDR_NO_ERROR) {
                return error;
            }
            return error;
        }
        
        /// <summary>
        /// Targets stCSReqChangeNpcPos.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqChangeNpcPos(net.CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqChangeNpcPos == null) {
                obj.stCSReqChangeNpcPos = new CSReqChangeNpcPos();
            }
            error = obj.stCSReqChangeNpcPos.unpack(ref srcBuf, cutVer);
            if (error != TdrError.ErrorType.TDR_NO_ERROR) {
                return error;
            }
            return error;
        }
        
        /// <summary>
        /// Targets stCSNotifyNpcEnterMap.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSNotifyNpcEnterMap(net.CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSNotifyNpcEnterMap == null) {
                obj.stCSNotifyNpcEnterMap = new CSNotifyNpcEnterMap();
            }
            error = obj.stCSNotifyNpcEnterMap.unpack(ref srcBuf, cutVer);
            if (error != TdrError.ErrorType.TDR_NO_ERROR) {
                return error;
            }
            return error;
        }
        
        /// <summary>
        /// Targets stCSNotifyNpcLeaveMap.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSNotifyNpcLeaveMap(net.CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSNotifyNpcLeaveMap == null) {
                obj.stCSNotifyNpcLeaveMap = new CSNotifyNpcLeaveMap();
            }
            error = obj.stCSNotifyNpcLeaveMap.unpack(ref srcBuf, cutVer);
            if (error != TdrError.ErrorType.TDR_NO_ERROR) {
                return error;
            }
            return error;
        }
        
        /// <summary>
        /// Targets stCSNotifyNpcMovePara. It is the last helper in this part and follows the same
        /// steps as all the others.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSNotifyNpcMovePara(net.CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSNotifyNpcMovePara == null) {
                obj.stCSNotifyNpcMovePara = new CSNotifyNpcMovePara();
            }
            // As in every helper here, srcBuf and cutVer pass straight to the member's own unpack.
            // The member type alone decides how the bytes are read.
            error = obj.stCSNotifyNpcMovePara.unpack(ref srcBuf, cutVer);
            if (error != TdrError.ErrorType.TDR_NO_ERROR) {
                return error;
            }
            return error;
        }
    }
}
