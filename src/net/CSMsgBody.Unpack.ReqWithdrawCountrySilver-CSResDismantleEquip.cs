/*
 * Fills one member of a CSMsgBody from a TdrReadBuf per method. Each private static method takes
 * the body, the read buffer by reference and a cut version. It makes sure the matching member
 * field holds an object, then asks that object to unpack itself from the buffer. The buffer is
 * passed by ref into the member's own unpack, so whatever reading that call does is visible to the
 * caller afterwards, and cutVer is forwarded unchanged. The only shared state is the CSMsgBody
 * passed in: each method writes one field of it and returns the member's TdrError code as it is.
 */
namespace net
{
    public partial class CSMsgBody
    {
        /// <summary>
        /// Needs a non-null obj. Its field is read on the next lines, so a null body throws before
        /// any byte of srcBuf is read.
        /// </summary>
        private static TdrError.ErrorType unpack_stReqWithdrawCountrySilver(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
            // This starting value is always overwritten by the unpack result below, so it is never
            // itself what the method returns.
            var ret = TdrError.ErrorType.TDR_NO_ERROR;
            // Creates the member only when it is absent. A body that already holds one keeps that
            // same instance and unpacks into it.
            if(obj.stReqWithdrawCountrySilver == null) {
                obj.stReqWithdrawCountrySilver = new CSReqWithdrawCountrySilver();
            }
            // srcBuf is passed on by ref, so the caller continues from whatever position the
            // member's unpack leaves it at.
            ret = obj.stReqWithdrawCountrySilver.unpack(ref srcBuf, cutVer);
            // Both the early return and the final return hand back ret, so the caller gets exactly
            // the code the member's unpack reported.
            if(ret != TdrError.ErrorType.TDR_NO_ERROR) {
                return ret;
            }
            return ret;
        }
        /// <summary>
        /// Worked case: on a fresh body stReqOpTaiChang is null, so a new CSReqOpTaiChang is
        /// assigned and its unpack runs. If that yields TDR_NO_ERROR, the method returns
        /// TDR_NO_ERROR with the field now set.
        /// </summary>
        private static TdrError.ErrorType unpack_stReqOpTaiChang(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
            var ret = TdrError.ErrorType.TDR_NO_ERROR;
            // The null check has to come before the unpack call, because calling unpack through a
            // null field would throw instead of reading.
            if(obj.stReqOpTaiChang == null) {
                obj.stReqOpTaiChang = new CSReqOpTaiChang();
            }
            // cutVer is passed on unchanged. Any choice of what to read for that version is made
            // by the member, not here.
            ret = obj.stReqOpTaiChang.unpack(ref srcBuf, cutVer);
            // Failure case: if the member's unpack returns an error code, that same code comes
            // back, and stReqOpTaiChang stays assigned to the object that was being read into.
            if(ret != TdrError.ErrorType.TDR_NO_ERROR) {
                return ret;
            }
            return ret;
        }
        /// <summary>
        /// Touches only stReqBanSpeak. Every other field of obj keeps its value, so one body can
        /// collect several members across separate calls.
        /// </summary>
        private static TdrError.ErrorType unpack_stReqBanSpeak(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
            var ret = TdrError.ErrorType.TDR_NO_ERROR;
            // Example: calling this twice on one body constructs CSReqBanSpeak once. The second
            // call unpacks into the object made by the first.
            if(obj.stReqBanSpeak == null) {
                obj.stReqBanSpeak = new CSReqBanSpeak();
            }
            ret = obj.stReqBanSpeak.unpack(ref srcBuf, cutVer);
            if(ret != TdrError.ErrorType.TDR_NO_ERROR) {
                return ret;
            }
            return ret;
        }
        /// <summary>
        /// Static, with no instance state: all input and output go through the three parameters and
        /// the body's field.
        /// </summary>
        private static TdrError.ErrorType unpack_stNotifyUpdateCityData(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
            var ret = TdrError.ErrorType.TDR_NO_ERROR;
            if(obj.stNotifyUpdateCityData == null) {
                // The parameterless constructor gives the member its starting state, and the
                // unpack call below then reads into that object.
                obj.stNotifyUpdateCityData = new CSNotifyUpdateCityData();
            }
            // The new object is stored on obj before it reads, so the body holds the member even
            // while the read is still in progress.
            ret = obj.stNotifyUpdateCityData.unpack(ref srcBuf, cutVer);
            if(ret != TdrError.ErrorType.TDR_NO_ERROR) {
                return ret;
            }
            return ret;
        }
        /// <summary>
        /// Reads no bytes itself. All consumption of srcBuf for this member happens inside
        /// stReqModifyTaxRate.unpack.
        /// </summary>
        private static TdrError.ErrorType unpack_stReqModifyTaxRate(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
            var ret = TdrError.ErrorType.TDR_NO_ERROR;
            if(obj.stReqModifyTaxRate == null) {
                obj.stReqModifyTaxRate = new CSReqModifyTaxRate();
            }
            // If TdrReadBuf is a struct, ref is what carries the advanced read state back to the
            // caller. If it is a class, ref also lets the callee replace the buffer object the
            // caller holds.
            ret = obj.stReqModifyTaxRate.unpack(ref srcBuf, cutVer);
            if(ret != TdrError.ErrorType.TDR_NO_ERROR) {
                return ret;
            }
            return ret;
        }
        /// <summary>
        /// Returns the TdrError.ErrorType value with no mapping, logging or retry between the
        /// member's unpack and the caller.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqCityTaxRate(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
            var ret = TdrError.ErrorType.TDR_NO_ERROR;
            if(obj.stCSReqCityTaxRate == null) {
                obj.stCSReqCityTaxRate = new CSReqCityTaxRate();
            }
            ret = obj.stCSReqCityTaxRate.unpack(ref srcBuf, cutVer);
            // Nothing is undone on error. The object is already stored on obj, so the caller sees
            // a non-null stCSReqCityTaxRate whether the read succeeded or not.
            if(ret != TdrError.ErrorType.TDR_NO_ERROR) {
                return ret;
            }
            return ret;
        }
        /// <summary>
        /// Trace with an existing member: stCSResCityTaxRate was set by an earlier call, so
        /// construction is skipped, unpack reads into that older object, and its result is
        /// returned.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSResCityTaxRate(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
            var ret = TdrError.ErrorType.TDR_NO_ERROR;
            if(obj.stCSResCityTaxRate == null) {
                obj.stCSResCityTaxRate = new CSResCityTaxRate();
            }
            ret = obj.stCSResCityTaxRate.unpack(ref srcBuf, cutVer);
            if(ret != TdrError.ErrorType.TDR_NO_ERROR) {
                return ret;
            }
            return ret;
        }
        /// <summary>
        /// The steps run in a fixed order: ensure the field exists, unpack into it, return the
        /// code. The member is read only through that single unpack call.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqOfficialOnlineInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
            var ret = TdrError.ErrorType.TDR_NO_ERROR;
            if(obj.stCSReqOfficialOnlineInfo == null) {
                obj.stCSReqOfficialOnlineInfo = new CSReqOfficialOnlineInfo();
            }
            // Whatever the member's unpack does with cutVer and the buffer decides both the
            // contents of stCSReqOfficialOnlineInfo and the code returned here.
            ret = obj.stCSReqOfficialOnlineInfo.unpack(ref srcBuf, cutVer);
            if(ret != TdrError.ErrorType.TDR_NO_ERROR) {
                return ret;
            }
            return ret;
        }
        /// <summary>
        /// cutVer is a uint handed over with no range check or change, so only the member
        /// interprets its value.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSResOfficialOnlineInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
            var ret = TdrError.ErrorType.TDR_NO_ERROR;
            if(obj.stCSResOfficialOnlineInfo == null) {
                obj.stCSResOfficialOnlineInfo = new CSResOfficialOnlineInfo();
            }
            ret = obj.stCSResOfficialOnlineInfo.unpack(ref srcBuf, cutVer);
            if(ret != TdrError.ErrorType.TDR_NO_ERROR) {
                return ret;
            }
            return ret;
        }
        /// <summary>
        /// Same body, same field: this method and any earlier call for stCSReqEmigrateCost share
        /// one object, because construction happens only while the field is null.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqEmigrateCost(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
            var ret = TdrError.ErrorType.TDR_NO_ERROR;
            if(obj.stCSReqEmigrateCost == null) {
                obj.stCSReqEmigrateCost = new CSReqEmigrateCost();
            }
            // One read per call: srcBuf advances only as far as this member's unpack takes it, and
            // the next read by the caller starts there.
            ret = obj.stCSReqEmigrateCost.unpack(ref srcBuf, cutVer);
            if(ret != TdrError.ErrorType.TDR_NO_ERROR) {
                return ret;
            }
            return ret;
        }
        /// <summary>
        /// A body carrying a stCSResEmigrateCost from earlier use is refilled in place rather than
        /// replaced.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSResEmigrateCost(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
            var ret = TdrError.ErrorType.TDR_NO_ERROR;
            if(obj.stCSResEmigrateCost == null) {
                obj.stCSResEmigrateCost = new CSResEmigrateCost();
            }
            ret = obj.stCSResEmigrateCost.unpack(ref srcBuf, cutVer);
            if(ret != TdrError.ErrorType.TDR_NO_ERROR) {
                return ret;
            }
            return ret;
        }
        /// <summary>
        /// Worked case: a null stCSReqDoEmigrate becomes a new CSReqDoEmigrate. If its unpack
        /// returns TDR_NO_ERROR, so does this method; any other code is passed straight back.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqDoEmigrate(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
            var ret = TdrError.ErrorType.TDR_NO_ERROR;
            if(obj.stCSReqDoEmigrate == null) {
                obj.stCSReqDoEmigrate = new CSReqDoEmigrate();
            }
            ret = obj.stCSReqDoEmigrate.unpack(ref srcBuf, cutVer);
            // On a non-success code, control leaves here at once. The value returned is the same
            // one the fall-through path would have produced.
            if(ret != TdrError.ErrorType.TDR_NO_ERROR) {
                return ret;
            }
            return ret;
        }
        /// <summary>
        /// The constructed CSResDoEmigrate is assigned straight to stCSResDoEmigrate, so the
        /// field's declared type must accept that class.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSResDoEmigrate(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
            var ret = TdrError.ErrorType.TDR_NO_ERROR;
            if(obj.stCSResDoEmigrate == null) {
                obj.stCSResDoEmigrate = new CSResDoEmigrate();
            }
            ret = obj.stCSResDoEmigrate.unpack(ref srcBuf, cutVer);
            if(ret != TdrError.ErrorType.TDR_NO_ERROR) {
                return ret;
            }
            return ret;
        }
        /// <summary>
        /// Works for any body state: a null member is created, an existing one is reused, and in
        /// both cases the unpack result decides the return value.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqGetAvailableCountrySilver(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
            var ret = TdrError.ErrorType.TDR_NO_ERROR;
            if(obj.stCSReqGetAvailableCountrySilver == null) {
                obj.stCSReqGetAvailableCountrySilver = new CSReqGetAvailableCountrySilver();
            }
            ret = obj.stCSReqGetAvailableCountrySilver.unpack(ref srcBuf, cutVer);
            if(ret != TdrError.ErrorType.TDR_NO_ERROR) {
                return ret;
            }
            return ret;
        }
        /// <summary>
        /// A failed read still leaves stCSResGetAvailableCountrySilver pointing at its object, so a
        /// caller checking only for null cannot tell success from failure; the returned code is
        /// what tells them apart.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSResGetAvailableCountrySilver(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
            var ret = TdrError.ErrorType.TDR_NO_ERROR;
            if(obj.stCSResGetAvailableCountrySilver == null) {
                obj.stCSResGetAvailableCountrySilver = new CSResGetAvailableCountrySilver();
            }
            ret = obj.stCSResGetAvailableCountrySilver.unpack(ref srcBuf, cutVer);
            if(ret != TdrError.ErrorType.TDR_NO_ERROR) {
                return ret;
            }
            return ret;
        }
        /// <summary>
        /// No bytes are skipped or peeked here, so after this call the buffer sits exactly where
        /// stCSReqGetCountrySilverDetails.unpack stopped.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqGetCountrySilverDetails(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
            var ret = TdrError.ErrorType.TDR_NO_ERROR;
            if(obj.stCSReqGetCountrySilverDetails == null) {
                obj.stCSReqGetCountrySilverDetails = new CSReqGetCountrySilverDetails();
            }
            ret = obj.stCSReqGetCountrySilverDetails.unpack(ref srcBuf, cutVer);
            if(ret != TdrError.ErrorType.TDR_NO_ERROR) {
                return ret;
            }
            return ret;
        }
        /// <summary>
        /// Example: two bodies each build their own CSResGetCountrySilverDetails, because the null
        /// check and assignment act only on the obj passed in.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSResGetCountrySilverDetails(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
            var ret = TdrError.ErrorType.TDR_NO_ERROR;
            if(obj.stCSResGetCountrySilverDetails == null) {
                obj.stCSResGetCountrySilverDetails = new CSResGetCountrySilverDetails();
            }
            ret = obj.stCSResGetCountrySilverDetails.unpack(ref srcBuf, cutVer);
            if(ret != TdrError.ErrorType.TDR_NO_ERROR) {
                return ret;
            }
            return ret;
        }
        /// <summary>
        /// The ref on srcBuf is part of the shared signature, so this method consumes bytes from
        /// the caller's buffer rather than from a copy.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqGetCountryOfficialSalaryRate(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
            var ret = TdrError.ErrorType.TDR_NO_ERROR;
            if(obj.stCSReqGetCountryOfficialSalaryRate == null) {
                obj.stCSReqGetCountryOfficialSalaryRate = new CSReqGetCountryOfficialSalaryRate();
            }
            ret = obj.stCSReqGetCountryOfficialSalaryRate.unpack(ref srcBuf, cutVer);
            if(ret != TdrError.ErrorType.TDR_NO_ERROR) {
                return ret;
            }
            return ret;
        }
        /// <summary>
        /// The member object is owned by the body through its field. This method only creates it
        /// when missing and never clears it.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSResGetCountryOfficialSalaryRate(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
            var ret = TdrError.ErrorType.TDR_NO_ERROR;
            if(obj.stCSResGetCountryOfficialSalaryRate == null) {
                obj.stCSResGetCountryOfficialSalaryRate = new CSResGetCountryOfficialSalaryRate();
            }
            ret = obj.stCSResGetCountryOfficialSalaryRate.unpack(ref srcBuf, cutVer);
            if(ret != TdrError.ErrorType.TDR_NO_ERROR) {
                return ret;
            }
            return ret;
        }
        /// <summary>
        /// Example with an error: stCSReqChangeCountryOfficialSalaryRate is created, its unpack
        /// reports a non-success code, and the method returns that code with the object left on
        /// obj.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqChangeCountryOfficialSalaryRate(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
            var ret = TdrError.ErrorType.TDR_NO_ERROR;
            if(obj.stCSReqChangeCountryOfficialSalaryRate == null) {
                obj.stCSReqChangeCountryOfficialSalaryRate = new CSReqChangeCountryOfficialSalaryRate();
            }
            ret = obj.stCSReqChangeCountryOfficialSalaryRate.unpack(ref srcBuf, cutVer);
            if(ret != TdrError.ErrorType.TDR_NO_ERROR) {
                return ret;
            }
            return ret;
        }
        /// <summary>
        /// This step is repeated for each member: guard the field, unpack it, forward the code.
        /// Changing one method's steps changes only how stCSNotifyCountryLevel is read.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSNotifyCountryLevel(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
            var ret = TdrError.ErrorType.TDR_NO_ERROR;
            if(obj.stCSNotifyCountryLevel == null) {
                obj.stCSNotifyCountryLevel = new CSNotifyCountryLevel();
            }
            ret = obj.stCSNotifyCountryLevel.unpack(ref srcBuf, cutVer);
            if(ret != TdrError.ErrorType.TDR_NO_ERROR) {
                return ret;
            }
            return ret;
        }
        /// <summary>
        /// When stCSReqUpgradeYuXi is already set, no allocation happens, and the method reduces to
        /// one unpack call plus a return.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqUpgradeYuXi(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
            var ret = TdrError.ErrorType.TDR_NO_ERROR;
            if(obj.stCSReqUpgradeYuXi == null) {
                obj.stCSReqUpgradeYuXi = new CSReqUpgradeYuXi();
            }
            ret = obj.stCSReqUpgradeYuXi.unpack(ref srcBuf, cutVer);
            if(ret != TdrError.ErrorType.TDR_NO_ERROR) {
                return ret;
            }
            return ret;
        }
        /// <summary>
        /// The returned code is the only outcome signal. No exception is raised here for a failed
        /// read, so callers must test the value.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSCountryNotifyPlayerPosScrollInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
            var ret = TdrError.ErrorType.TDR_NO_ERROR;
            if(obj.stCSCountryNotifyPlayerPosScrollInfo == null) {
                obj.stCSCountryNotifyPlayerPosScrollInfo = new CSCountryNotifyPlayerPosScrollInfo();
            }
            ret = obj.stCSCountryNotifyPlayerPosScrollInfo.unpack(ref srcBuf, cutVer);
            if(ret != TdrError.ErrorType.TDR_NO_ERROR) {
                return ret;
            }
            return ret;
        }
        /// <summary>
        /// Example: on a reused body whose stReqSwitchPKModel is non-null, the read goes into that
        /// existing CSReqSwitchPKModel, and values it already held stay unless its unpack sets
        /// them.
        /// </summary>
        private static TdrError.ErrorType unpack_stReqSwitchPKModel(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
            var ret = TdrError.ErrorType.TDR_NO_ERROR;
            if(obj.stReqSwitchPKModel == null) {
                obj.stReqSwitchPKModel = new CSReqSwitchPKModel();
            }
            ret = obj.stReqSwitchPKModel.unpack(ref srcBuf, cutVer);
            if(ret != TdrError.ErrorType.TDR_NO_ERROR) {
                return ret;
            }
            return ret;
        }
        /// <summary>
        /// Only this call's srcBuf and cutVer reach the member. obj itself is not passed down, just
        /// its stCSNotifyLianZhan field.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSNotifyLianZhan(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
            var ret = TdrError.ErrorType.TDR_NO_ERROR;
            if(obj.stCSNotifyLianZhan == null) {
                obj.stCSNotifyLianZhan = new CSNotifyLianZhan();
            }
            ret = obj.stCSNotifyLianZhan.unpack(ref srcBuf, cutVer);
            if(ret != TdrError.ErrorType.TDR_NO_ERROR) {
                return ret;
            }
            return ret;
        }
        /// <summary>
        /// Neither srcBuf nor cutVer is checked before use. Whatever state the buffer is in reaches
        /// stCSNotifyHelpKilled.unpack as it is.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSNotifyHelpKilled(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
            var ret = TdrError.ErrorType.TDR_NO_ERROR;
            if(obj.stCSNotifyHelpKilled == null) {
                obj.stCSNotifyHelpKilled = new CSNotifyHelpKilled();
            }
            ret = obj.stCSNotifyHelpKilled.unpack(ref srcBuf, cutVer);
            if(ret != TdrError.ErrorType.TDR_NO_ERROR) {
                return ret;
            }
            return ret;
        }
        /// <summary>
        /// The method itself has one side effect, assigning stCSNotifyEnemyLianZhan when it is
        /// null. Everything else is done by the member's unpack.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSNotifyEnemyLianZhan(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
            var ret = TdrError.ErrorType.TDR_NO_ERROR;
            if(obj.stCSNotifyEnemyLianZhan == null) {
                obj.stCSNotifyEnemyLianZhan = new CSNotifyEnemyLianZhan();
            }
            ret = obj.stCSNotifyEnemyLianZhan.unpack(ref srcBuf, cutVer);
            if(ret != TdrError.ErrorType.TDR_NO_ERROR) {
                return ret;
            }
            return ret;
        }
        /// <summary>
        /// stCSReqUseItem is assigned at most once per body here. Later calls reuse the object
        /// instead of discarding it.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqUseItem(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
            var ret = TdrError.ErrorType.TDR_NO_ERROR;
            if(obj.stCSReqUseItem == null) {
                obj.stCSReqUseItem = new CSReqUseItem();
            }
            ret = obj.stCSReqUseItem.unpack(ref srcBuf, cutVer);
            if(ret != TdrError.ErrorType.TDR_NO_ERROR) {
                return ret;
            }
            return ret;
        }
        /// <summary>
        /// The return type is the same TdrError.ErrorType the member yields, so no conversion is
        /// needed between the two.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSResUseItem(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
            var ret = TdrError.ErrorType.TDR_NO_ERROR;
            if(obj.stCSResUseItem == null) {
                obj.stCSResUseItem = new CSResUseItem();
            }
            ret = obj.stCSResUseItem.unpack(ref srcBuf, cutVer);
            if(ret != TdrError.ErrorType.TDR_NO_ERROR) {
                return ret;
            }
            return ret;
        }
        /// <summary>
        /// Example: a fresh body and a successful read leave stCSReqMoveItem non-null and return
        /// TDR_NO_ERROR. A failed read also leaves it non-null but returns the failing code.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqMoveItem(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
            var ret = TdrError.ErrorType.TDR_NO_ERROR;
            if(obj.stCSReqMoveItem == null) {
                obj.stCSReqMoveItem = new CSReqMoveItem();
            }
            ret = obj.stCSReqMoveItem.unpack(ref srcBuf, cutVer);
            if(ret != TdrError.ErrorType.TDR_NO_ERROR) {
                return ret;
            }
            return ret;
        }
        /// <summary>
        /// Creation is lazy. A body on which this method is never called keeps stCSResMoveItem as
        /// whatever it was set to elsewhere.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSResMoveItem(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
            var ret = TdrError.ErrorType.TDR_NO_ERROR;
            if(obj.stCSResMoveItem == null) {
                obj.stCSResMoveItem = new CSResMoveItem();
            }
            ret = obj.stCSResMoveItem.unpack(ref srcBuf, cutVer);
            if(ret != TdrError.ErrorType.TDR_NO_ERROR) {
                return ret;
            }
            return ret;
        }
        /// <summary>
        /// stCSNotifyItems is read by reference from obj, so the object filled here is the same one
        /// later code sees through the body.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSNotifyItems(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
            var ret = TdrError.ErrorType.TDR_NO_ERROR;
            if(obj.stCSNotifyItems == null) {
                obj.stCSNotifyItems = new CSNotifyItems();
            }
            ret = obj.stCSNotifyItems.unpack(ref srcBuf, cutVer);
            if(ret != TdrError.ErrorType.TDR_NO_ERROR) {
                return ret;
            }
            return ret;
        }
        /// <summary>
        /// Because the assignment comes before the read, an exception thrown inside the member's
        /// unpack would still leave stCSReqDropItem set on obj.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqDropItem(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
            var ret = TdrError.ErrorType.TDR_NO_ERROR;
            if(obj.stCSReqDropItem == null) {
                obj.stCSReqDropItem = new CSReqDropItem();
            }
            ret = obj.stCSReqDropItem.unpack(ref srcBuf, cutVer);
            if(ret != TdrError.ErrorType.TDR_NO_ERROR) {
                return ret;
            }
            return ret;
        }
        /// <summary>
        /// The member decides how far srcBuf advances for stCSResDropItem. This method neither
        /// records nor checks the new position.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSResDropItem(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
            var ret = TdrError.ErrorType.TDR_NO_ERROR;
            if(obj.stCSResDropItem == null) {
                obj.stCSResDropItem = new CSResDropItem();
            }
            ret = obj.stCSResDropItem.unpack(ref srcBuf, cutVer);
            if(ret != TdrError.ErrorType.TDR_NO_ERROR) {
                return ret;
            }
            return ret;
        }
        /// <summary>
        /// The unpack call uses ref srcBuf, so bytes read for stCSReqUnlockBagSlot are not read
        /// again by the next member's method.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqUnlockBagSlot(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
            var ret = TdrError.ErrorType.TDR_NO_ERROR;
            if(obj.stCSReqUnlockBagSlot == null) {
                obj.stCSReqUnlockBagSlot = new CSReqUnlockBagSlot();
            }
            ret = obj.stCSReqUnlockBagSlot.unpack(ref srcBuf, cutVer);
            if(ret != TdrError.ErrorType.TDR_NO_ERROR) {
                return ret;
            }
            return ret;
        }
        /// <summary>
        /// Example: if an earlier call left stCSResUnlockBagSlot partly filled after an error, this
        /// call reuses that object and reads into it again.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSResUnlockBagSlot(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
            var ret = TdrError.ErrorType.TDR_NO_ERROR;
            if(obj.stCSResUnlockBagSlot == null) {
                obj.stCSResUnlockBagSlot = new CSResUnlockBagSlot();
            }
            ret = obj.stCSResUnlockBagSlot.unpack(ref srcBuf, cutVer);
            if(ret != TdrError.ErrorType.TDR_NO_ERROR) {
                return ret;
            }
            return ret;
        }
        /// <summary>
        /// The guard compares against null only. Any non-null stCSNotifyBagSlotLockInfo, whatever
        /// its contents, is kept as is.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSNotifyBagSlotLockInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
            var ret = TdrError.ErrorType.TDR_NO_ERROR;
            if(obj.stCSNotifyBagSlotLockInfo == null) {
                obj.stCSNotifyBagSlotLockInfo = new CSNotifyBagSlotLockInfo();
            }
            ret = obj.stCSNotifyBagSlotLockInfo.unpack(ref srcBuf, cutVer);
            if(ret != TdrError.ErrorType.TDR_NO_ERROR) {
                return ret;
            }
            return ret;
        }
        /// <summary>
        /// Nothing here depends on other members of obj, so the calls for different members can be
        /// made in whatever order the caller reads them.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSNotifyCoolDownInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
            var ret = TdrError.ErrorType.TDR_NO_ERROR;
            if(obj.stCSNotifyCoolDownInfo == null) {
                obj.stCSNotifyCoolDownInfo = new CSNotifyCoolDownInfo();
            }
            ret = obj.stCSNotifyCoolDownInfo.unpack(ref srcBuf, cutVer);
            if(ret != TdrError.ErrorType.TDR_NO_ERROR) {
                return ret;
            }
            return ret;
        }
        /// <summary>
        /// The code from stCSNotifyItemDropInfo.unpack reaches the caller unchanged, including
        /// TDR_NO_ERROR on success.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSNotifyItemDropInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
            var ret = TdrError.ErrorType.TDR_NO_ERROR;
            if(obj.stCSNotifyItemDropInfo == null) {
                obj.stCSNotifyItemDropInfo = new CSNotifyItemDropInfo();
            }
            ret = obj.stCSNotifyItemDropInfo.unpack(ref srcBuf, cutVer);
            if(ret != TdrError.ErrorType.TDR_NO_ERROR) {
                return ret;
            }
            return ret;
        }
        /// <summary>
        /// Example: given a body whose stCSReqPickUpItem is null and a unpack that fails, the
        /// caller gets the failing code and a body holding a new CSReqPickUpItem.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqPickUpItem(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
            var ret = TdrError.ErrorType.TDR_NO_ERROR;
            if(obj.stCSReqPickUpItem == null) {
                obj.stCSReqPickUpItem = new CSReqPickUpItem();
            }
            ret = obj.stCSReqPickUpItem.unpack(ref srcBuf, cutVer);
            if(ret != TdrError.ErrorType.TDR_NO_ERROR) {
                return ret;
            }
            return ret;
        }
        /// <summary>
        /// The cut version reaches stCSNotifyBagItemChange.unpack as the same number the caller
        /// passed in.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSNotifyBagItemChange(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
            var ret = TdrError.ErrorType.TDR_NO_ERROR;
            if(obj.stCSNotifyBagItemChange == null) {
                obj.stCSNotifyBagItemChange = new CSNotifyBagItemChange();
            }
            ret = obj.stCSNotifyBagItemChange.unpack(ref srcBuf, cutVer);
            if(ret != TdrError.ErrorType.TDR_NO_ERROR) {
                return ret;
            }
            return ret;
        }
        /// <summary>
        /// The only allocation possible here is the one CSResPickUpItem, and only when the field
        /// starts out null.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSResPickUpItem(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
            var ret = TdrError.ErrorType.TDR_NO_ERROR;
            if(obj.stCSResPickUpItem == null) {
                obj.stCSResPickUpItem = new CSResPickUpItem();
            }
            ret = obj.stCSResPickUpItem.unpack(ref srcBuf, cutVer);
            if(ret != TdrError.ErrorType.TDR_NO_ERROR) {
                return ret;
            }
            return ret;
        }
        /// <summary>
        /// This method adds no behaviour beyond forwarding to the member's unpack: it neither
        /// copies nor validates the unpacked data.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqLookOtherPlayer(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
            var ret = TdrError.ErrorType.TDR_NO_ERROR;
            if(obj.stCSReqLookOtherPlayer == null) {
                obj.stCSReqLookOtherPlayer = new CSReqLookOtherPlayer();
            }
            ret = obj.stCSReqLookOtherPlayer.unpack(ref srcBuf, cutVer);
            if(ret != TdrError.ErrorType.TDR_NO_ERROR) {
                return ret;
            }
            return ret;
        }
        /// <summary>
        /// stCSResLookOtherPlayer ends up non-null after any call that returns, so null checks on
        /// it by later code cannot reveal whether this read failed.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSResLookOtherPlayer(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
            var ret = TdrError.ErrorType.TDR_NO_ERROR;
            if(obj.stCSResLookOtherPlayer == null) {
                obj.stCSResLookOtherPlayer = new CSResLookOtherPlayer();
            }
            ret = obj.stCSResLookOtherPlayer.unpack(ref srcBuf, cutVer);
            if(ret != TdrError.ErrorType.TDR_NO_ERROR) {
                return ret;
            }
            return ret;
        }
        /// <summary>
        /// ret is the value produced by stCSReqSortBag.unpack on every path that returns.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqSortBag(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
            var ret = TdrError.ErrorType.TDR_NO_ERROR;
            if(obj.stCSReqSortBag == null) {
                obj.stCSReqSortBag = new CSReqSortBag();
            }
            ret = obj.stCSReqSortBag.unpack(ref srcBuf, cutVer);
            if(ret != TdrError.ErrorType.TDR_NO_ERROR) {
                return ret;
            }
            return ret;
        }
        /// <summary>
        /// Example: three calls on one body create CSReqComposeEquip once and then unpack into it
        /// three times, each time continuing from the current position in srcBuf.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqComposeEquip(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
            var ret = TdrError.ErrorType.TDR_NO_ERROR;
            if(obj.stCSReqComposeEquip == null) {
                obj.stCSReqComposeEquip = new CSReqComposeEquip();
            }
            ret = obj.stCSReqComposeEquip.unpack(ref srcBuf, cutVer);
            if(ret != TdrError.ErrorType.TDR_NO_ERROR) {
                return ret;
            }
            return ret;
        }
        /// <summary>
        /// The member's unpack is the only reader of srcBuf here. Any limits on the data it accepts
        /// are set there.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSResComposeEquip(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
            var ret = TdrError.ErrorType.TDR_NO_ERROR;
            if(obj.stCSResComposeEquip == null) {
                obj.stCSResComposeEquip = new CSResComposeEquip();
            }
            ret = obj.stCSResComposeEquip.unpack(ref srcBuf, cutVer);
            if(ret != TdrError.ErrorType.TDR_NO_ERROR) {
                return ret;
            }
            return ret;
        }
        /// <summary>
        /// Since obj is passed by value as a reference, assigning its field changes the caller's
        /// body directly, with no need to return the object.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqChatItemDetail(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
            var ret = TdrError.ErrorType.TDR_NO_ERROR;
            if(obj.stCSReqChatItemDetail == null) {
                obj.stCSReqChatItemDetail = new CSReqChatItemDetail();
            }
            ret = obj.stCSReqChatItemDetail.unpack(ref srcBuf, cutVer);
            if(ret != TdrError.ErrorType.TDR_NO_ERROR) {
                return ret;
            }
            return ret;
        }
        /// <summary>
        /// A non-success code here is not turned into an exception. Code after this call must check
        /// it before trusting stCSResChatItemDetail.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSResChatItemDetail(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
            var ret = TdrError.ErrorType.TDR_NO_ERROR;
            if(obj.stCSResChatItemDetail == null) {
                obj.stCSResChatItemDetail = new CSResChatItemDetail();
            }
            ret = obj.stCSResChatItemDetail.unpack(ref srcBuf, cutVer);
            if(ret != TdrError.ErrorType.TDR_NO_ERROR) {
                return ret;
            }
            return ret;
        }
        /// <summary>
        /// Only stCSReqSellItem is touched on this body.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqSellItem(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
            var ret = TdrError.ErrorType.TDR_NO_ERROR;
            if(obj.stCSReqSellItem == null) {
                obj.stCSReqSellItem = new CSReqSellItem();
            }
            ret = obj.stCSReqSellItem.unpack(ref srcBuf, cutVer);
            if(ret != TdrError.ErrorType.TDR_NO_ERROR) {
                return ret;
            }
            return ret;
        }
        /// <summary>
        /// If stCSReqEquipAddStar is already present, the call keeps that identity, so references
        /// to it held elsewhere see the newly read values.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqEquipAddStar(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
            var ret = TdrError.ErrorType.TDR_NO_ERROR;
            if(obj.stCSReqEquipAddStar == null) {
                obj.stCSReqEquipAddStar = new CSReqEquipAddStar();
            }
            ret = obj.stCSReqEquipAddStar.unpack(ref srcBuf, cutVer);
            if(ret != TdrError.ErrorType.TDR_NO_ERROR) {
                return ret;
            }
            return ret;
        }
        /// <summary>
        /// The result is whatever stCSResEquipAddStar.unpack returns. This method adds no error
        /// codes of its own.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSResEquipAddStar(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
            var ret = TdrError.ErrorType.TDR_NO_ERROR;
            if(obj.stCSResEquipAddStar == null) {
                obj.stCSResEquipAddStar = new CSResEquipAddStar();
            }
            ret = obj.stCSResEquipAddStar.unpack(ref srcBuf, cutVer);
            if(ret != TdrError.ErrorType.TDR_NO_ERROR) {
                return ret;
            }
            return ret;
        }
        /// <summary>
        /// Example: with a null stCSReqEquipPreviewTips and TDR_NO_ERROR from unpack, one
        /// allocation and one read happen, and TDR_NO_ERROR is returned.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqEquipPreviewTips(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
            var ret = TdrError.ErrorType.TDR_NO_ERROR;
            if(obj.stCSReqEquipPreviewTips == null) {
                obj.stCSReqEquipPreviewTips = new CSReqEquipPreviewTips();
            }
            ret = obj.stCSReqEquipPreviewTips.unpack(ref srcBuf, cutVer);
            if(ret != TdrError.ErrorType.TDR_NO_ERROR) {
                return ret;
            }
            return ret;
        }
        /// <summary>
        /// srcBuf and cutVer are both passed through unchanged to stCSResEquipPreviewTips.unpack,
        /// so its read uses the caller's buffer state and version as they were at the call.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSResEquipPreviewTips(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
            var ret = TdrError.ErrorType.TDR_NO_ERROR;
            if(obj.stCSResEquipPreviewTips == null) {
                obj.stCSResEquipPreviewTips = new CSResEquipPreviewTips();
            }
            ret = obj.stCSResEquipPreviewTips.unpack(ref srcBuf, cutVer);
            if(ret != TdrError.ErrorType.TDR_NO_ERROR) {
                return ret;
            }
            return ret;
        }
        /// <summary>
        /// The method returns only after the member's unpack finishes, so the buffer position is
        /// settled by the time the caller resumes.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSNotifyEquipSuiteInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
            var ret = TdrError.ErrorType.TDR_NO_ERROR;
            if(obj.stCSNotifyEquipSuiteInfo == null) {
                obj.stCSNotifyEquipSuiteInfo = new CSNotifyEquipSuiteInfo();
            }
            ret = obj.stCSNotifyEquipSuiteInfo.unpack(ref srcBuf, cutVer);
            if(ret != TdrError.ErrorType.TDR_NO_ERROR) {
                return ret;
            }
            return ret;
        }
        /// <summary>
        /// A failed read leaves stCSReqDismantleEquip in place. A later call on the same body reads
        /// into that same object instead of a new one.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqDismantleEquip(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
            var ret = TdrError.ErrorType.TDR_NO_ERROR;
            if(obj.stCSReqDismantleEquip == null) {
                obj.stCSReqDismantleEquip = new CSReqDismantleEquip();
            }
            ret = obj.stCSReqDismantleEquip.unpack(ref srcBuf, cutVer);
            if(ret != TdrError.ErrorType.TDR_NO_ERROR) {
                return ret;
            }
            return ret;
        }
        /// <summary>
        /// Like every method shown, this returns the member's code unchanged and changes just one
        /// field, here stCSResDismantleEquip.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSResDismantleEquip(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
            var ret = TdrError.ErrorType.TDR_NO_ERROR;
            if(obj.stCSResDismantleEquip == null) {
                obj.stCSResDismantleEquip = new CSResDismantleEquip();
            }
            ret = obj.stCSResDismantleEquip.unpack(ref srcBuf, cutVer);
            if(ret != TdrError.ErrorType.TDR_NO_ERROR) {
                return ret;
            }
            return ret;
        }
    }
}
