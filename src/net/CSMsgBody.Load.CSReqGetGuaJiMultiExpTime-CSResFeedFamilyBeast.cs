/*
 * Decodes the members of a message body from a read buffer, one private static helper per member
 * field of CSMsgBody. Each helper takes the target CSMsgBody as obj, checks the matching field and
 * creates a new instance only when it is null, then calls that instance's own load with the
 * caller's srcBuf and cutVer. The only state involved is that one field of obj and the buffer,
 * which is passed by ref so the caller sees whatever position or state the member's load leaves
 * behind. The field has to be assigned before load runs, because load is an instance call on it.
 * Each helper returns the member's TdrError code unchanged, and TDR_NO_ERROR means success.
 */
namespace net
{

    public partial class CSMsgBody
    {
        /// <summary>
        /// Fills obj.stCSReqGetGuaJiMultiExpTime from srcBuf. The returned code is exactly what
        /// that member's load reported, so TDR_NO_ERROR here means the member decoded without
        /// error.
        /// </summary>
        private static TdrError.ErrorType load_stCSReqGetGuaJiMultiExpTime(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Starts as success, but the load call below always overwrites it before anything
            // reads it, so this initial value never reaches the caller.
            TdrError.ErrorType tdr_no_error = TdrError.ErrorType.TDR_NO_ERROR;
            // Allocates only when the field is empty. An instance left from an earlier decode into
            // the same obj is reused rather than replaced. For example, a first call creates the
            // object and a second call on the same obj skips the allocation and loads into that
            // same object.
            if (obj.stCSReqGetGuaJiMultiExpTime == null)
            {
                // Without this assignment the instance call below would throw
                // NullReferenceException whenever the field is still null.
                obj.stCSReqGetGuaJiMultiExpTime = new CSReqGetGuaJiMultiExpTime();
            }
            // The member decodes itself. cutVer is passed through unchanged, and srcBuf goes by
            // ref, so the caller's buffer reflects what this read consumed.
            tdr_no_error = obj.stCSReqGetGuaJiMultiExpTime.load(ref srcBuf, cutVer);
            // On failure the error code is returned at once. The newly created or reused member
            // stays assigned to obj either way.
            if (tdr_no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_no_error;
            }
            // Reached only when load returned TDR_NO_ERROR, so this always returns success.
            return tdr_no_error;
        }

        /// <summary>
        /// Response counterpart of the helper above, writing stCSResGetGuaJiMultiExpTime. Request
        /// and response are separate fields, so decoding one leaves the other untouched.
        /// </summary>
        private static TdrError.ErrorType load_stCSResGetGuaJiMultiExpTime(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType tdr_no_error = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSResGetGuaJiMultiExpTime == null)
            {
                // A CSResGetGuaJiMultiExpTime is created only on first use for this obj. Later
                // decodes into the same obj reuse it.
                obj.stCSResGetGuaJiMultiExpTime = new CSResGetGuaJiMultiExpTime();
            }
            tdr_no_error = obj.stCSResGetGuaJiMultiExpTime.load(ref srcBuf, cutVer);
            // Any code other than TDR_NO_ERROR is handed back as is, with no wrapping or logging
            // in this helper.
            if (tdr_no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_no_error;
            }
            return tdr_no_error;
        }

        /// <summary>
        /// Decodes stNotifyMultiExpRemainTime. The field name has no CS prefix, but its type
        /// CSNotifyMultiExpRemainTime does.
        /// </summary>
        private static TdrError.ErrorType load_stNotifyMultiExpRemainTime(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType tdr_no_error = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stNotifyMultiExpRemainTime == null)
            {
                obj.stNotifyMultiExpRemainTime = new CSNotifyMultiExpRemainTime();
            }
            // The remaining bytes of srcBuf are interpreted entirely by
            // CSNotifyMultiExpRemainTime.load, and this helper adds no checks of its own.
            tdr_no_error = obj.stNotifyMultiExpRemainTime.load(ref srcBuf, cutVer);
            if (tdr_no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_no_error;
            }
            return tdr_no_error;
        }

        /// <summary>
        /// Loads stReqEnterGuaJiMap with the same sequence: create if null, then load, then pass
        /// back the code.
        /// </summary>
        private static TdrError.ErrorType load_stReqEnterGuaJiMap(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType tdr_no_error = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stReqEnterGuaJiMap == null)
            {
                obj.stReqEnterGuaJiMap = new CSReqEnterGuaJiMap();
            }
            // The null check just above guarantees this call always has a target.
            tdr_no_error = obj.stReqEnterGuaJiMap.load(ref srcBuf, cutVer);
            if (tdr_no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_no_error;
            }
            return tdr_no_error;
        }

        /// <summary>
        /// Loads stReqLeaveGuaJiMap, creating a CSReqLeaveGuaJiMap the first time this obj needs
        /// one.
        /// </summary>
        private static TdrError.ErrorType load_stReqLeaveGuaJiMap(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType tdr_no_error = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stReqLeaveGuaJiMap == null)
            {
                obj.stReqLeaveGuaJiMap = new CSReqLeaveGuaJiMap();
            }
            // If this returns an error, stReqLeaveGuaJiMap still points at the object, even though
            // it was not fully loaded as far as this helper can tell.
            tdr_no_error = obj.stReqLeaveGuaJiMap.load(ref srcBuf, cutVer);
            if (tdr_no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_no_error;
            }
            return tdr_no_error;
        }

        /// <summary>
        /// Loads stResLeaveGuaJiMap. Its request partner is the helper just above, and each keeps
        /// its own field on obj.
        /// </summary>
        private static TdrError.ErrorType load_stResLeaveGuaJiMap(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType tdr_no_error = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stResLeaveGuaJiMap == null)
            {
                obj.stResLeaveGuaJiMap = new CSResLeaveGuaJiMap();
            }
            // srcBuf is forwarded by ref, so a failed read here also leaves the caller's buffer in
            // whatever state the member's load left it.
            tdr_no_error = obj.stResLeaveGuaJiMap.load(ref srcBuf, cutVer);
            if (tdr_no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_no_error;
            }
            return tdr_no_error;
        }

        /// <summary>
        /// Loads stReqGetDuoShuCountryInfo. The helper touches no field of obj other than this one,
        /// so calling other helpers on the same obj first does not change what it does.
        /// </summary>
        private static TdrError.ErrorType load_stReqGetDuoShuCountryInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType tdr_no_error = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stReqGetDuoShuCountryInfo == null)
            {
                obj.stReqGetDuoShuCountryInfo = new CSReqGetDuoShuCountryInfo();
            }
            // Whether the read succeeds depends wholly on the member's load, given the same srcBuf
            // and cutVer that the caller supplied.
            tdr_no_error = obj.stReqGetDuoShuCountryInfo.load(ref srcBuf, cutVer);
            if (tdr_no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_no_error;
            }
            return tdr_no_error;
        }

        /// <summary>
        /// Loads stResGetDuoShuCountryInfo, the response paired with the request above.
        /// </summary>
        private static TdrError.ErrorType load_stResGetDuoShuCountryInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType tdr_no_error = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stResGetDuoShuCountryInfo == null)
            {
                obj.stResGetDuoShuCountryInfo = new CSResGetDuoShuCountryInfo();
            }
            // The decode logic for this member lives in CSResGetDuoShuCountryInfo.load, and this
            // line only delegates to it.
            tdr_no_error = obj.stResGetDuoShuCountryInfo.load(ref srcBuf, cutVer);
            if (tdr_no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_no_error;
            }
            return tdr_no_error;
        }

        /// <summary>
        /// Loads stReqGetSpaInfo. On failure the caller gets the member's code, and the new or
        /// reused CSReqGetSpaInfo stays on obj.
        /// </summary>
        private static TdrError.ErrorType load_stReqGetSpaInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType tdr_no_error = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stReqGetSpaInfo == null)
            {
                obj.stReqGetSpaInfo = new CSReqGetSpaInfo();
            }
            // cutVer is not checked or changed here. Any version-dependent handling is left to the
            // member's load.
            tdr_no_error = obj.stReqGetSpaInfo.load(ref srcBuf, cutVer);
            if (tdr_no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_no_error;
            }
            return tdr_no_error;
        }

        /// <summary>
        /// Loads stReqLeaveSpa with the same create-if-null-then-load sequence.
        /// </summary>
        private static TdrError.ErrorType load_stReqLeaveSpa(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType tdr_no_error = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stReqLeaveSpa == null)
            {
                obj.stReqLeaveSpa = new CSReqLeaveSpa();
            }
            // Calling load before the allocation above would fail on a fresh obj, so the two steps
            // must stay in this order.
            tdr_no_error = obj.stReqLeaveSpa.load(ref srcBuf, cutVer);
            if (tdr_no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_no_error;
            }
            return tdr_no_error;
        }

        /// <summary>
        /// Loads stCSReqGetActitivyPointInfo. The field and type spell Actitivy, while the response
        /// member below spells Activity, so a search for one spelling will not find the other.
        /// </summary>
        private static TdrError.ErrorType load_stCSReqGetActitivyPointInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType tdr_no_error = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqGetActitivyPointInfo == null)
            {
                obj.stCSReqGetActitivyPointInfo = new CSReqGetActitivyPointInfo();
            }
            // Delegates to CSReqGetActitivyPointInfo.load, and the returned code becomes this
            // helper's result.
            tdr_no_error = obj.stCSReqGetActitivyPointInfo.load(ref srcBuf, cutVer);
            if (tdr_no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_no_error;
            }
            return tdr_no_error;
        }

        /// <summary>
        /// Loads stCSResGetActivityPointInfo, the response member spelled Activity.
        /// </summary>
        private static TdrError.ErrorType load_stCSResGetActivityPointInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType tdr_no_error = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSResGetActivityPointInfo == null)
            {
                obj.stCSResGetActivityPointInfo = new CSResGetActivityPointInfo();
            }
            // Because the instance persists on obj, repeated decodes of this response into one obj
            // all go through the same CSResGetActivityPointInfo object.
            tdr_no_error = obj.stCSResGetActivityPointInfo.load(ref srcBuf, cutVer);
            if (tdr_no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_no_error;
            }
            return tdr_no_error;
        }

        /// <summary>
        /// Loads stCSReqGetActivityPointGift into a CSReqGetActivityPointGift that is allocated on
        /// first use.
        /// </summary>
        private static TdrError.ErrorType load_stCSReqGetActivityPointGift(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType tdr_no_error = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqGetActivityPointGift == null)
            {
                obj.stCSReqGetActivityPointGift = new CSReqGetActivityPointGift();
            }
            // The read position in srcBuf after this call is whatever the member's load leaves,
            // and the caller continues from there.
            tdr_no_error = obj.stCSReqGetActivityPointGift.load(ref srcBuf, cutVer);
            if (tdr_no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_no_error;
            }
            return tdr_no_error;
        }

        /// <summary>
        /// Loads stCSResGetActivityPointGift. A caller that decodes several messages into one obj
        /// keeps getting the same instance in this field.
        /// </summary>
        private static TdrError.ErrorType load_stCSResGetActivityPointGift(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType tdr_no_error = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSResGetActivityPointGift == null)
            {
                obj.stCSResGetActivityPointGift = new CSResGetActivityPointGift();
            }
            // Success or failure is decided entirely by the member's load. This helper only relays
            // the result.
            tdr_no_error = obj.stCSResGetActivityPointGift.load(ref srcBuf, cutVer);
            if (tdr_no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_no_error;
            }
            return tdr_no_error;
        }

        /// <summary>
        /// Loads the notify member stCSNotifyDuoShuData.
        /// </summary>
        private static TdrError.ErrorType load_stCSNotifyDuoShuData(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType tdr_no_error = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSNotifyDuoShuData == null)
            {
                obj.stCSNotifyDuoShuData = new CSNotifyDuoShuData();
            }
            // The member object is created, if needed, before this call, so it never runs on a
            // null field.
            tdr_no_error = obj.stCSNotifyDuoShuData.load(ref srcBuf, cutVer);
            if (tdr_no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_no_error;
            }
            return tdr_no_error;
        }

        /// <summary>
        /// Loads stCSNotifyDuoShuOver. Like every helper here, it receives obj as a parameter
        /// rather than using this, which is what lets it be static.
        /// </summary>
        private static TdrError.ErrorType load_stCSNotifyDuoShuOver(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType tdr_no_error = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSNotifyDuoShuOver == null)
            {
                obj.stCSNotifyDuoShuOver = new CSNotifyDuoShuOver();
            }
            // The error code from CSNotifyDuoShuOver.load is returned unchanged.
            tdr_no_error = obj.stCSNotifyDuoShuOver.load(ref srcBuf, cutVer);
            if (tdr_no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_no_error;
            }
            return tdr_no_error;
        }

        /// <summary>
        /// Loads stCSReqGetAllActkillInfo.
        /// </summary>
        private static TdrError.ErrorType load_stCSReqGetAllActkillInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType tdr_no_error = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqGetAllActkillInfo == null)
            {
                obj.stCSReqGetAllActkillInfo = new CSReqGetAllActkillInfo();
            }
            // srcBuf is shared by ref with the caller, so the bytes this read consumes are
            // consumed for the caller too.
            tdr_no_error = obj.stCSReqGetAllActkillInfo.load(ref srcBuf, cutVer);
            if (tdr_no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_no_error;
            }
            return tdr_no_error;
        }

        /// <summary>
        /// Loads stCSResGetAllActkillInfo. The decoding of its contents happens entirely inside
        /// CSResGetAllActkillInfo.load.
        /// </summary>
        private static TdrError.ErrorType load_stCSResGetAllActkillInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType tdr_no_error = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSResGetAllActkillInfo == null)
            {
                obj.stCSResGetAllActkillInfo = new CSResGetAllActkillInfo();
            }
            // cutVer flows straight through to the member, and this helper never compares or
            // adjusts it.
            tdr_no_error = obj.stCSResGetAllActkillInfo.load(ref srcBuf, cutVer);
            if (tdr_no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_no_error;
            }
            return tdr_no_error;
        }

        /// <summary>
        /// Loads stCSReqFinishOneActkill, allocating it only if obj has none yet.
        /// </summary>
        private static TdrError.ErrorType load_stCSReqFinishOneActkill(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType tdr_no_error = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqFinishOneActkill == null)
            {
                obj.stCSReqFinishOneActkill = new CSReqFinishOneActkill();
            }
            // On a reused instance, this load runs against the object left by a previous decode
            // into the same obj.
            tdr_no_error = obj.stCSReqFinishOneActkill.load(ref srcBuf, cutVer);
            if (tdr_no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_no_error;
            }
            return tdr_no_error;
        }

        /// <summary>
        /// Loads stCSResFinishOneActkill and passes the member's error code back to the caller.
        /// </summary>
        private static TdrError.ErrorType load_stCSResFinishOneActkill(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType tdr_no_error = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSResFinishOneActkill == null)
            {
                obj.stCSResFinishOneActkill = new CSResFinishOneActkill();
            }
            // Any code other than TDR_NO_ERROR goes back to the caller at once.
            tdr_no_error = obj.stCSResFinishOneActkill.load(ref srcBuf, cutVer);
            if (tdr_no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_no_error;
            }
            return tdr_no_error;
        }

        /// <summary>
        /// Loads the notify member stCSNotifyTjbdStart.
        /// </summary>
        private static TdrError.ErrorType load_stCSNotifyTjbdStart(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType tdr_no_error = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSNotifyTjbdStart == null)
            {
                obj.stCSNotifyTjbdStart = new CSNotifyTjbdStart();
            }
            // Delegates to CSNotifyTjbdStart.load with the caller's buffer and version.
            tdr_no_error = obj.stCSNotifyTjbdStart.load(ref srcBuf, cutVer);
            if (tdr_no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_no_error;
            }
            return tdr_no_error;
        }

        /// <summary>
        /// Loads stCSNotifyTjbdStop. Start and stop are separate members with separate fields, so
        /// loading one does not clear the other.
        /// </summary>
        private static TdrError.ErrorType load_stCSNotifyTjbdStop(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType tdr_no_error = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSNotifyTjbdStop == null)
            {
                obj.stCSNotifyTjbdStop = new CSNotifyTjbdStop();
            }
            // The field was ensured non-null above, so this instance call has a target.
            tdr_no_error = obj.stCSNotifyTjbdStop.load(ref srcBuf, cutVer);
            if (tdr_no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_no_error;
            }
            return tdr_no_error;
        }

        /// <summary>
        /// Loads stCSReqOpenTjbdExchangeTag.
        /// </summary>
        private static TdrError.ErrorType load_stCSReqOpenTjbdExchangeTag(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType tdr_no_error = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqOpenTjbdExchangeTag == null)
            {
                obj.stCSReqOpenTjbdExchangeTag = new CSReqOpenTjbdExchangeTag();
            }
            // The member's load decides how much of srcBuf to read. This helper imposes no length
            // of its own.
            tdr_no_error = obj.stCSReqOpenTjbdExchangeTag.load(ref srcBuf, cutVer);
            if (tdr_no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_no_error;
            }
            return tdr_no_error;
        }

        /// <summary>
        /// Loads stCSResOpenTjbdExchangeTag, the response matching the helper above.
        /// </summary>
        private static TdrError.ErrorType load_stCSResOpenTjbdExchangeTag(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType tdr_no_error = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSResOpenTjbdExchangeTag == null)
            {
                obj.stCSResOpenTjbdExchangeTag = new CSResOpenTjbdExchangeTag();
            }
            // The result code is relayed without change.
            tdr_no_error = obj.stCSResOpenTjbdExchangeTag.load(ref srcBuf, cutVer);
            if (tdr_no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_no_error;
            }
            return tdr_no_error;
        }

        /// <summary>
        /// Loads stCSReqTjbdExchangeItem, creating the object if the field is still null.
        /// </summary>
        private static TdrError.ErrorType load_stCSReqTjbdExchangeItem(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType tdr_no_error = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqTjbdExchangeItem == null)
            {
                obj.stCSReqTjbdExchangeItem = new CSReqTjbdExchangeItem();
            }
            // Delegates to CSReqTjbdExchangeItem.load. srcBuf goes by ref, so its new state is
            // seen by the caller.
            tdr_no_error = obj.stCSReqTjbdExchangeItem.load(ref srcBuf, cutVer);
            if (tdr_no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_no_error;
            }
            return tdr_no_error;
        }

        /// <summary>
        /// Loads stCSResTjbdExchangeItem.
        /// </summary>
        private static TdrError.ErrorType load_stCSResTjbdExchangeItem(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType tdr_no_error = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSResTjbdExchangeItem == null)
            {
                obj.stCSResTjbdExchangeItem = new CSResTjbdExchangeItem();
            }
            // Once the field has been assigned, later decodes into this obj reuse the same
            // CSResTjbdExchangeItem.
            tdr_no_error = obj.stCSResTjbdExchangeItem.load(ref srcBuf, cutVer);
            if (tdr_no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_no_error;
            }
            return tdr_no_error;
        }

        /// <summary>
        /// Loads stCSReqGetLimitFlowerActInfo.
        /// </summary>
        private static TdrError.ErrorType load_stCSReqGetLimitFlowerActInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType tdr_no_error = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqGetLimitFlowerActInfo == null)
            {
                obj.stCSReqGetLimitFlowerActInfo = new CSReqGetLimitFlowerActInfo();
            }
            // The buffer and cut version are passed unchanged to the member's load.
            tdr_no_error = obj.stCSReqGetLimitFlowerActInfo.load(ref srcBuf, cutVer);
            if (tdr_no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_no_error;
            }
            return tdr_no_error;
        }

        /// <summary>
        /// Loads stCSResGetLimitFlowerActInfo.
        /// </summary>
        private static TdrError.ErrorType load_stCSResGetLimitFlowerActInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType tdr_no_error = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSResGetLimitFlowerActInfo == null)
            {
                obj.stCSResGetLimitFlowerActInfo = new CSResGetLimitFlowerActInfo();
            }
            // If this fails, the field still holds the object and the caller gets the failing
            // code.
            tdr_no_error = obj.stCSResGetLimitFlowerActInfo.load(ref srcBuf, cutVer);
            if (tdr_no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_no_error;
            }
            return tdr_no_error;
        }

        /// <summary>
        /// Loads stNotifyMultiAwardActInfo. Its type, NotifyMultiAwardActInfo, has no CS prefix,
        /// unlike most member types here, but the helper handles it the same way.
        /// </summary>
        private static TdrError.ErrorType load_stNotifyMultiAwardActInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType tdr_no_error = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stNotifyMultiAwardActInfo == null)
            {
                obj.stNotifyMultiAwardActInfo = new NotifyMultiAwardActInfo();
            }
            // Decoding is handed to NotifyMultiAwardActInfo.load.
            tdr_no_error = obj.stNotifyMultiAwardActInfo.load(ref srcBuf, cutVer);
            if (tdr_no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_no_error;
            }
            return tdr_no_error;
        }

        /// <summary>
        /// Loads stReqGetMultiAwardActItem into a ReqGetMultiAwardActItem, another member type
        /// without the CS prefix.
        /// </summary>
        private static TdrError.ErrorType load_stReqGetMultiAwardActItem(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType tdr_no_error = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stReqGetMultiAwardActItem == null)
            {
                obj.stReqGetMultiAwardActItem = new ReqGetMultiAwardActItem();
            }
            // The code returned here is the helper's whole result.
            tdr_no_error = obj.stReqGetMultiAwardActItem.load(ref srcBuf, cutVer);
            if (tdr_no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_no_error;
            }
            return tdr_no_error;
        }

        /// <summary>
        /// Loads stResGetMultiAwardActItem into a ResGetMultiAwardActItem, created on first use.
        /// </summary>
        private static TdrError.ErrorType load_stResGetMultiAwardActItem(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType tdr_no_error = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stResGetMultiAwardActItem == null)
            {
                obj.stResGetMultiAwardActItem = new ResGetMultiAwardActItem();
            }
            // The member's load consumes from the shared srcBuf, which is passed by ref.
            tdr_no_error = obj.stResGetMultiAwardActItem.load(ref srcBuf, cutVer);
            if (tdr_no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_no_error;
            }
            return tdr_no_error;
        }

        /// <summary>
        /// Loads stCSReqGetLuckyLadyActInfo.
        /// </summary>
        private static TdrError.ErrorType load_stCSReqGetLuckyLadyActInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType tdr_no_error = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqGetLuckyLadyActInfo == null)
            {
                obj.stCSReqGetLuckyLadyActInfo = new CSReqGetLuckyLadyActInfo();
            }
            // cutVer is forwarded unchanged to CSReqGetLuckyLadyActInfo.load.
            tdr_no_error = obj.stCSReqGetLuckyLadyActInfo.load(ref srcBuf, cutVer);
            if (tdr_no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_no_error;
            }
            return tdr_no_error;
        }

        /// <summary>
        /// Loads stCSResGetLuckyLadyActInfo.
        /// </summary>
        private static TdrError.ErrorType load_stCSResGetLuckyLadyActInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType tdr_no_error = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSResGetLuckyLadyActInfo == null)
            {
                obj.stCSResGetLuckyLadyActInfo = new CSResGetLuckyLadyActInfo();
            }
            // An existing instance is loaded in place and is not swapped for a fresh one.
            tdr_no_error = obj.stCSResGetLuckyLadyActInfo.load(ref srcBuf, cutVer);
            if (tdr_no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_no_error;
            }
            return tdr_no_error;
        }

        /// <summary>
        /// Loads stCSReqLuckyLadyRollTheDice.
        /// </summary>
        private static TdrError.ErrorType load_stCSReqLuckyLadyRollTheDice(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType tdr_no_error = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqLuckyLadyRollTheDice == null)
            {
                obj.stCSReqLuckyLadyRollTheDice = new CSReqLuckyLadyRollTheDice();
            }
            // The error code from the member becomes this helper's return value.
            tdr_no_error = obj.stCSReqLuckyLadyRollTheDice.load(ref srcBuf, cutVer);
            if (tdr_no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_no_error;
            }
            return tdr_no_error;
        }

        /// <summary>
        /// Loads stCSResLuckyLadyRollTheDice. obj keeps this instance for any later decodes.
        /// </summary>
        private static TdrError.ErrorType load_stCSResLuckyLadyRollTheDice(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType tdr_no_error = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSResLuckyLadyRollTheDice == null)
            {
                obj.stCSResLuckyLadyRollTheDice = new CSResLuckyLadyRollTheDice();
            }
            // The null check above makes this call valid even on a freshly constructed obj.
            tdr_no_error = obj.stCSResLuckyLadyRollTheDice.load(ref srcBuf, cutVer);
            if (tdr_no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_no_error;
            }
            return tdr_no_error;
        }

        /// <summary>
        /// Loads stCSReqLuckyLadyResumeMaxNum.
        /// </summary>
        private static TdrError.ErrorType load_stCSReqLuckyLadyResumeMaxNum(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType tdr_no_error = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqLuckyLadyResumeMaxNum == null)
            {
                obj.stCSReqLuckyLadyResumeMaxNum = new CSReqLuckyLadyResumeMaxNum();
            }
            // The member's load reads from the caller's srcBuf by ref, and the caller continues
            // from where it stops.
            tdr_no_error = obj.stCSReqLuckyLadyResumeMaxNum.load(ref srcBuf, cutVer);
            if (tdr_no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_no_error;
            }
            return tdr_no_error;
        }

        /// <summary>
        /// Loads stCSResLuckyLadyResumeMaxNum.
        /// </summary>
        private static TdrError.ErrorType load_stCSResLuckyLadyResumeMaxNum(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType tdr_no_error = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSResLuckyLadyResumeMaxNum == null)
            {
                obj.stCSResLuckyLadyResumeMaxNum = new CSResLuckyLadyResumeMaxNum();
            }
            // The failure code is passed upward unchanged, and the member stays on obj.
            tdr_no_error = obj.stCSResLuckyLadyResumeMaxNum.load(ref srcBuf, cutVer);
            if (tdr_no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_no_error;
            }
            return tdr_no_error;
        }

        /// <summary>
        /// Loads stCSReqGetSpringGiftActInfo, allocating it when the field is null.
        /// </summary>
        private static TdrError.ErrorType load_stCSReqGetSpringGiftActInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType tdr_no_error = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqGetSpringGiftActInfo == null)
            {
                obj.stCSReqGetSpringGiftActInfo = new CSReqGetSpringGiftActInfo();
            }
            // Delegates to CSReqGetSpringGiftActInfo.load.
            tdr_no_error = obj.stCSReqGetSpringGiftActInfo.load(ref srcBuf, cutVer);
            if (tdr_no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_no_error;
            }
            return tdr_no_error;
        }

        /// <summary>
        /// Loads stCSResGetSpringGiftActInfo.
        /// </summary>
        private static TdrError.ErrorType load_stCSResGetSpringGiftActInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType tdr_no_error = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSResGetSpringGiftActInfo == null)
            {
                obj.stCSResGetSpringGiftActInfo = new CSResGetSpringGiftActInfo();
            }
            // The helper adds no validation beyond what the member's load returns.
            tdr_no_error = obj.stCSResGetSpringGiftActInfo.load(ref srcBuf, cutVer);
            if (tdr_no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_no_error;
            }
            return tdr_no_error;
        }

        /// <summary>
        /// Loads stCSReqSpringGiftBet.
        /// </summary>
        private static TdrError.ErrorType load_stCSReqSpringGiftBet(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType tdr_no_error = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqSpringGiftBet == null)
            {
                obj.stCSReqSpringGiftBet = new CSReqSpringGiftBet();
            }
            // The buffer goes by ref and the version by value, both exactly as the caller supplied
            // them.
            tdr_no_error = obj.stCSReqSpringGiftBet.load(ref srcBuf, cutVer);
            if (tdr_no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_no_error;
            }
            return tdr_no_error;
        }

        /// <summary>
        /// Loads stCSResSpringGiftBet.
        /// </summary>
        private static TdrError.ErrorType load_stCSResSpringGiftBet(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType tdr_no_error = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSResSpringGiftBet == null)
            {
                obj.stCSResSpringGiftBet = new CSResSpringGiftBet();
            }
            // An instance reused from a prior decode is loaded again here and is not recreated.
            tdr_no_error = obj.stCSResSpringGiftBet.load(ref srcBuf, cutVer);
            if (tdr_no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_no_error;
            }
            return tdr_no_error;
        }

        /// <summary>
        /// Loads stCSOpenTogetherSpaPanelReq. For the TogetherSpa members, Req and Res come at the
        /// end of the name rather than right after CS.
        /// </summary>
        private static TdrError.ErrorType load_stCSOpenTogetherSpaPanelReq(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType tdr_no_error = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSOpenTogetherSpaPanelReq == null)
            {
                obj.stCSOpenTogetherSpaPanelReq = new CSOpenTogetherSpaPanelReq();
            }
            // Decoding of the panel request is left entirely to its own load.
            tdr_no_error = obj.stCSOpenTogetherSpaPanelReq.load(ref srcBuf, cutVer);
            if (tdr_no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_no_error;
            }
            return tdr_no_error;
        }

        /// <summary>
        /// Loads stCSOpenTogetherSpaPanelRes, the response to the panel request above.
        /// </summary>
        private static TdrError.ErrorType load_stCSOpenTogetherSpaPanelRes(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType tdr_no_error = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSOpenTogetherSpaPanelRes == null)
            {
                obj.stCSOpenTogetherSpaPanelRes = new CSOpenTogetherSpaPanelRes();
            }
            // The result of CSOpenTogetherSpaPanelRes.load is returned as is.
            tdr_no_error = obj.stCSOpenTogetherSpaPanelRes.load(ref srcBuf, cutVer);
            if (tdr_no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_no_error;
            }
            return tdr_no_error;
        }

        /// <summary>
        /// Loads stCSInviteTogetherSpaReq.
        /// </summary>
        private static TdrError.ErrorType load_stCSInviteTogetherSpaReq(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType tdr_no_error = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSInviteTogetherSpaReq == null)
            {
                obj.stCSInviteTogetherSpaReq = new CSInviteTogetherSpaReq();
            }
            // The field is guaranteed non-null at this point, so the instance call cannot hit a
            // null reference from this field.
            tdr_no_error = obj.stCSInviteTogetherSpaReq.load(ref srcBuf, cutVer);
            if (tdr_no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_no_error;
            }
            return tdr_no_error;
        }

        /// <summary>
        /// Loads stCSChooseTogetherSpaBodyTypeReq.
        /// </summary>
        private static TdrError.ErrorType load_stCSChooseTogetherSpaBodyTypeReq(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType tdr_no_error = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSChooseTogetherSpaBodyTypeReq == null)
            {
                obj.stCSChooseTogetherSpaBodyTypeReq = new CSChooseTogetherSpaBodyTypeReq();
            }
            // Delegates to the member's load using the caller's srcBuf and cutVer.
            tdr_no_error = obj.stCSChooseTogetherSpaBodyTypeReq.load(ref srcBuf, cutVer);
            if (tdr_no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_no_error;
            }
            return tdr_no_error;
        }

        /// <summary>
        /// Loads the notify member stCSNotifyTogetherSpaBodyType.
        /// </summary>
        private static TdrError.ErrorType load_stCSNotifyTogetherSpaBodyType(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType tdr_no_error = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSNotifyTogetherSpaBodyType == null)
            {
                obj.stCSNotifyTogetherSpaBodyType = new CSNotifyTogetherSpaBodyType();
            }
            // Whatever code the member returns becomes this helper's result.
            tdr_no_error = obj.stCSNotifyTogetherSpaBodyType.load(ref srcBuf, cutVer);
            if (tdr_no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_no_error;
            }
            return tdr_no_error;
        }

        /// <summary>
        /// Loads stCSNotifyTogetherSpaResult.
        /// </summary>
        private static TdrError.ErrorType load_stCSNotifyTogetherSpaResult(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType tdr_no_error = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSNotifyTogetherSpaResult == null)
            {
                obj.stCSNotifyTogetherSpaResult = new CSNotifyTogetherSpaResult();
            }
            // srcBuf's state after this call is shared with the caller through ref.
            tdr_no_error = obj.stCSNotifyTogetherSpaResult.load(ref srcBuf, cutVer);
            if (tdr_no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_no_error;
            }
            return tdr_no_error;
        }

        /// <summary>
        /// Loads stCSJudgeTogetherSpaStar. Its name has no Req, Res or Notify, but it is decoded
        /// exactly like the others.
        /// </summary>
        private static TdrError.ErrorType load_stCSJudgeTogetherSpaStar(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType tdr_no_error = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSJudgeTogetherSpaStar == null)
            {
                obj.stCSJudgeTogetherSpaStar = new CSJudgeTogetherSpaStar();
            }
            // Delegates to CSJudgeTogetherSpaStar.load.
            tdr_no_error = obj.stCSJudgeTogetherSpaStar.load(ref srcBuf, cutVer);
            if (tdr_no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_no_error;
            }
            return tdr_no_error;
        }

        /// <summary>
        /// Loads stCSNotifyTogetherSpaStart.
        /// </summary>
        private static TdrError.ErrorType load_stCSNotifyTogetherSpaStart(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType tdr_no_error = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSNotifyTogetherSpaStart == null)
            {
                obj.stCSNotifyTogetherSpaStart = new CSNotifyTogetherSpaStart();
            }
            // A reused instance is loaded in place, so obj keeps the same object across decodes.
            tdr_no_error = obj.stCSNotifyTogetherSpaStart.load(ref srcBuf, cutVer);
            if (tdr_no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_no_error;
            }
            return tdr_no_error;
        }

        /// <summary>
        /// Loads stCSTogetherSpaPeepReq, creating the object on first use.
        /// </summary>
        private static TdrError.ErrorType load_stCSTogetherSpaPeepReq(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType tdr_no_error = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSTogetherSpaPeepReq == null)
            {
                obj.stCSTogetherSpaPeepReq = new CSTogetherSpaPeepReq();
            }
            // The error code from the member is passed straight back.
            tdr_no_error = obj.stCSTogetherSpaPeepReq.load(ref srcBuf, cutVer);
            if (tdr_no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_no_error;
            }
            return tdr_no_error;
        }

        /// <summary>
        /// Loads stCSNotifyPeepTargetDetailInfo.
        /// </summary>
        private static TdrError.ErrorType load_stCSNotifyPeepTargetDetailInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType tdr_no_error = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSNotifyPeepTargetDetailInfo == null)
            {
                obj.stCSNotifyPeepTargetDetailInfo = new CSNotifyPeepTargetDetailInfo();
            }
            // The contents of the notify are decoded by CSNotifyPeepTargetDetailInfo.load alone.
            tdr_no_error = obj.stCSNotifyPeepTargetDetailInfo.load(ref srcBuf, cutVer);
            if (tdr_no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_no_error;
            }
            return tdr_no_error;
        }

        /// <summary>
        /// Loads stCSReqGetFamilyBeastActInfo.
        /// </summary>
        private static TdrError.ErrorType load_stCSReqGetFamilyBeastActInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType tdr_no_error = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqGetFamilyBeastActInfo == null)
            {
                obj.stCSReqGetFamilyBeastActInfo = new CSReqGetFamilyBeastActInfo();
            }
            // cutVer and srcBuf reach the member's load unchanged.
            tdr_no_error = obj.stCSReqGetFamilyBeastActInfo.load(ref srcBuf, cutVer);
            if (tdr_no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_no_error;
            }
            return tdr_no_error;
        }

        /// <summary>
        /// Loads stCSResGetFamilyBeastActInfo.
        /// </summary>
        private static TdrError.ErrorType load_stCSResGetFamilyBeastActInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType tdr_no_error = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSResGetFamilyBeastActInfo == null)
            {
                obj.stCSResGetFamilyBeastActInfo = new CSResGetFamilyBeastActInfo();
            }
            // On error, the code returns immediately and the member stays assigned.
            tdr_no_error = obj.stCSResGetFamilyBeastActInfo.load(ref srcBuf, cutVer);
            if (tdr_no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_no_error;
            }
            return tdr_no_error;
        }

        /// <summary>
        /// Loads stCSReqFeedFamilyBeast, allocating it only when obj has none.
        /// </summary>
        private static TdrError.ErrorType load_stCSReqFeedFamilyBeast(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType tdr_no_error = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqFeedFamilyBeast == null)
            {
                obj.stCSReqFeedFamilyBeast = new CSReqFeedFamilyBeast();
            }
            // Delegates to CSReqFeedFamilyBeast.load, and its code becomes the result.
            tdr_no_error = obj.stCSReqFeedFamilyBeast.load(ref srcBuf, cutVer);
            if (tdr_no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_no_error;
            }
            return tdr_no_error;
        }

        /// <summary>
        /// Loads stCSResFeedFamilyBeast, the response paired with the feed request above.
        /// </summary>
        private static TdrError.ErrorType load_stCSResFeedFamilyBeast(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType tdr_no_error = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSResFeedFamilyBeast == null)
            {
                obj.stCSResFeedFamilyBeast = new CSResFeedFamilyBeast();
            }
            // The member's load reads from the shared srcBuf passed by ref.
            tdr_no_error = obj.stCSResFeedFamilyBeast.load(ref srcBuf, cutVer);
            if (tdr_no_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_no_error;
            }
            // Reached only when the member's load returned TDR_NO_ERROR, so this is the success
            // path.
            return tdr_no_error;
        }
    }
}
