/*
 * Fills one typed member of a CSMsgBody from a read buffer. Each private static method here checks
 * one member of obj and creates it when it is null. It then hands the shared srcBuf and cutVer to
 * that member's own unpack and returns the member's error code unchanged. No method reads bytes
 * itself, so the wire layout is decided by the member types. A member already set on obj is reused
 * and read into in place rather than replaced. srcBuf travels by ref, so the read position each
 * member leaves behind is what the caller sees next.
 */
namespace net
{
    public partial class CSMsgBody
    {
        /// <summary>
        /// Fills obj.stCSReqFinishOneActkill from srcBuf and returns the code that member's own
        /// unpack reports. The TDR_NO_ERROR set first is always overwritten by that call before
        /// anything returns.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqFinishOneActkill(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType tdrError = TdrError.ErrorType.TDR_NO_ERROR;
            // A member left from an earlier decode is kept and read into again, so a CSMsgBody
            // reused across messages does not allocate a new CSReqFinishOneActkill each time.
            if (obj.stCSReqFinishOneActkill == null)
            {
                obj.stCSReqFinishOneActkill = new CSReqFinishOneActkill();
            }
            tdrError = obj.stCSReqFinishOneActkill.unpack(ref srcBuf, cutVer);
            // This branch and the final return both give back the same tdrError, so the caller
            // sees exactly the member's code whether it failed or not.
            if (tdrError != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdrError;
            }
            return tdrError;
        }

        /// <summary>
        /// Same shape as the method above, applied to stCSResFinishOneActkill: create the member if
        /// it is null, unpack into it, and return its code.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSResFinishOneActkill(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType tdrError = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSResFinishOneActkill == null)
            {
                obj.stCSResFinishOneActkill = new CSResFinishOneActkill();
            }
            // cutVer is passed through unchanged, so which fields are read for a given version is
            // decided entirely inside CSResFinishOneActkill.unpack.
            tdrError = obj.stCSResFinishOneActkill.unpack(ref srcBuf, cutVer);
            if (tdrError != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdrError;
            }
            return tdrError;
        }

        /// <summary>
        /// Reads stCSNotifyTjbdStart. If the member's unpack fails, obj still holds the instance,
        /// possibly only partly filled, because nothing here clears it on error.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSNotifyTjbdStart(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType tdrError = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSNotifyTjbdStart == null)
            {
                obj.stCSNotifyTjbdStart = new CSNotifyTjbdStart();
            }
            // srcBuf is passed by ref, so the read position this call leaves is where the caller's
            // next read starts.
            tdrError = obj.stCSNotifyTjbdStart.unpack(ref srcBuf, cutVer);
            if (tdrError != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdrError;
            }
            return tdrError;
        }

        /// <summary>
        /// Reads stCSNotifyTjbdStop. If the member is null and its unpack returns an error, obj
        /// ends up holding a fresh CSNotifyTjbdStop and that same error is returned.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSNotifyTjbdStop(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType tdrError = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSNotifyTjbdStop == null)
            {
                obj.stCSNotifyTjbdStop = new CSNotifyTjbdStop();
            }
            tdrError = obj.stCSNotifyTjbdStop.unpack(ref srcBuf, cutVer);
            if (tdrError != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdrError;
            }
            return tdrError;
        }

        /// <summary>
        /// Reads stCSReqOpenTjbdExchangeTag, allocating it only on first use for this obj, and
        /// returns the member's unpack result unchanged.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqOpenTjbdExchangeTag(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType tdrError = TdrError.ErrorType.TDR_NO_ERROR;
            // The null check is the only guard against a NullReferenceException on the unpack call
            // below; obj itself is not checked and must not be null.
            if (obj.stCSReqOpenTjbdExchangeTag == null)
            {
                obj.stCSReqOpenTjbdExchangeTag = new CSReqOpenTjbdExchangeTag();
            }
            tdrError = obj.stCSReqOpenTjbdExchangeTag.unpack(ref srcBuf, cutVer);
            if (tdrError != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdrError;
            }
            return tdrError;
        }

        /// <summary>
        /// Reads stCSResOpenTjbdExchangeTag. The member is assigned to obj before its unpack runs,
        /// so even a failed decode leaves a non-null member behind.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSResOpenTjbdExchangeTag(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType tdrError = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSResOpenTjbdExchangeTag == null)
            {
                obj.stCSResOpenTjbdExchangeTag = new CSResOpenTjbdExchangeTag();
            }
            tdrError = obj.stCSResOpenTjbdExchangeTag.unpack(ref srcBuf, cutVer);
            if (tdrError != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdrError;
            }
            return tdrError;
        }

        /// <summary>
        /// Reads stCSReqTjbdExchangeItem using the same lazy create-then-unpack steps; no fields
        /// are read at this level, only delegated.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqTjbdExchangeItem(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType tdrError = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqTjbdExchangeItem == null)
            {
                obj.stCSReqTjbdExchangeItem = new CSReqTjbdExchangeItem();
            }
            // Any values already in a reused member are read over in place by this unpack, so the
            // member's unpack determines which old values survive.
            tdrError = obj.stCSReqTjbdExchangeItem.unpack(ref srcBuf, cutVer);
            if (tdrError != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdrError;
            }
            return tdrError;
        }

        /// <summary>
        /// Reads stCSResTjbdExchangeItem and forwards its error code, so a buffer underrun or
        /// version error raised inside the member reaches the caller as is.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSResTjbdExchangeItem(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType tdrError = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSResTjbdExchangeItem == null)
            {
                obj.stCSResTjbdExchangeItem = new CSResTjbdExchangeItem();
            }
            tdrError = obj.stCSResTjbdExchangeItem.unpack(ref srcBuf, cutVer);
            if (tdrError != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdrError;
            }
            return tdrError;
        }

        /// <summary>
        /// Reads stCSReqGetLimitFlowerActInfo. The code returned is TDR_NO_ERROR only when the
        /// member's unpack returned TDR_NO_ERROR.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqGetLimitFlowerActInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType tdrError = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqGetLimitFlowerActInfo == null)
            {
                obj.stCSReqGetLimitFlowerActInfo = new CSReqGetLimitFlowerActInfo();
            }
            tdrError = obj.stCSReqGetLimitFlowerActInfo.unpack(ref srcBuf, cutVer);
            if (tdrError != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdrError;
            }
            return tdrError;
        }

        /// <summary>
        /// Reads stCSResGetLimitFlowerActInfo, creating it first when obj has none, then delegating
        /// all reading to its unpack with the same cutVer.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSResGetLimitFlowerActInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType tdrError = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSResGetLimitFlowerActInfo == null)
            {
                // Creating the member here, rather than in a constructor, means the allocation
                // happens only when this method is called.
                obj.stCSResGetLimitFlowerActInfo = new CSResGetLimitFlowerActInfo();
            }
            tdrError = obj.stCSResGetLimitFlowerActInfo.unpack(ref srcBuf, cutVer);
            if (tdrError != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdrError;
            }
            return tdrError;
        }

        /// <summary>
        /// Reads stNotifyMultiAwardActInfo. Unlike most members in this file its field and type
        /// names carry no CS prefix, but the steps are identical.
        /// </summary>
        private static TdrError.ErrorType unpack_stNotifyMultiAwardActInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType tdrError = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stNotifyMultiAwardActInfo == null)
            {
                obj.stNotifyMultiAwardActInfo = new NotifyMultiAwardActInfo();
            }
            // The member type NotifyMultiAwardActInfo must expose unpack(ref TdrReadBuf, uint)
            // returning TdrError.ErrorType, or this call does not compile.
            tdrError = obj.stNotifyMultiAwardActInfo.unpack(ref srcBuf, cutVer);
            if (tdrError != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdrError;
            }
            return tdrError;
        }

        /// <summary>
        /// Reads stReqGetMultiAwardActItem. The member is created if missing, then unpacked, and
        /// its error code is returned unchanged.
        /// </summary>
        private static TdrError.ErrorType unpack_stReqGetMultiAwardActItem(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType tdrError = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stReqGetMultiAwardActItem == null)
            {
                obj.stReqGetMultiAwardActItem = new ReqGetMultiAwardActItem();
            }
            tdrError = obj.stReqGetMultiAwardActItem.unpack(ref srcBuf, cutVer);
            if (tdrError != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdrError;
            }
            return tdrError;
        }

        /// <summary>
        /// Reads stResGetMultiAwardActItem. On failure the partly read member stays on obj, and the
        /// error is returned for the caller to handle.
        /// </summary>
        private static TdrError.ErrorType unpack_stResGetMultiAwardActItem(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType tdrError = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stResGetMultiAwardActItem == null)
            {
                obj.stResGetMultiAwardActItem = new ResGetMultiAwardActItem();
            }
            // Which bytes are consumed depends only on ResGetMultiAwardActItem.unpack and cutVer;
            // this method adds no length or bounds checks of its own.
            tdrError = obj.stResGetMultiAwardActItem.unpack(ref srcBuf, cutVer);
            if (tdrError != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdrError;
            }
            return tdrError;
        }

        /// <summary>
        /// Reads stCSReqGetLuckyLadyActInfo with the shared create-if-null, unpack, return-code
        /// steps.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqGetLuckyLadyActInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType tdrError = TdrError.ErrorType.TDR_NO_ERROR;
            // Because an existing instance is reused, two decodes into the same obj share one
            // CSReqGetLuckyLadyActInfo object.
            if (obj.stCSReqGetLuckyLadyActInfo == null)
            {
                obj.stCSReqGetLuckyLadyActInfo = new CSReqGetLuckyLadyActInfo();
            }
            tdrError = obj.stCSReqGetLuckyLadyActInfo.unpack(ref srcBuf, cutVer);
            if (tdrError != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdrError;
            }
            return tdrError;
        }

        /// <summary>
        /// Reads stCSResGetLuckyLadyActInfo. The returned code comes straight from the member's
        /// unpack; this method never produces an error code of its own.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSResGetLuckyLadyActInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType tdrError = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSResGetLuckyLadyActInfo == null)
            {
                obj.stCSResGetLuckyLadyActInfo = new CSResGetLuckyLadyActInfo();
            }
            tdrError = obj.stCSResGetLuckyLadyActInfo.unpack(ref srcBuf, cutVer);
            if (tdrError != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdrError;
            }
            return tdrError;
        }

        /// <summary>
        /// Reads stCSReqLuckyLadyRollTheDice. The buffer position advances by however much the
        /// member's unpack reads, seen by the caller through the ref parameter.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqLuckyLadyRollTheDice(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType tdrError = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqLuckyLadyRollTheDice == null)
            {
                obj.stCSReqLuckyLadyRollTheDice = new CSReqLuckyLadyRollTheDice();
            }
            tdrError = obj.stCSReqLuckyLadyRollTheDice.unpack(ref srcBuf, cutVer);
            if (tdrError != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdrError;
            }
            return tdrError;
        }

        /// <summary>
        /// Reads stCSResLuckyLadyRollTheDice, allocating it on first use. The member's unpack
        /// result is returned unchanged.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSResLuckyLadyRollTheDice(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType tdrError = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSResLuckyLadyRollTheDice == null)
            {
                obj.stCSResLuckyLadyRollTheDice = new CSResLuckyLadyRollTheDice();
            }
            // If this call fails partway, srcBuf may already have moved past the bytes that were
            // read before the error.
            tdrError = obj.stCSResLuckyLadyRollTheDice.unpack(ref srcBuf, cutVer);
            if (tdrError != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdrError;
            }
            return tdrError;
        }

        /// <summary>
        /// Reads stCSReqLuckyLadyResumeMaxNum using the same lazy allocation and delegation steps
        /// as every other method in this class part.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqLuckyLadyResumeMaxNum(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType tdrError = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqLuckyLadyResumeMaxNum == null)
            {
                obj.stCSReqLuckyLadyResumeMaxNum = new CSReqLuckyLadyResumeMaxNum();
            }
            tdrError = obj.stCSReqLuckyLadyResumeMaxNum.unpack(ref srcBuf, cutVer);
            if (tdrError != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdrError;
            }
            return tdrError;
        }

        /// <summary>
        /// Reads stCSResLuckyLadyResumeMaxNum. For example, with a member already present and a
        /// successful unpack, the same instance is kept and TDR_NO_ERROR is returned.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSResLuckyLadyResumeMaxNum(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType tdrError = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSResLuckyLadyResumeMaxNum == null)
            {
                obj.stCSResLuckyLadyResumeMaxNum = new CSResLuckyLadyResumeMaxNum();
            }
            tdrError = obj.stCSResLuckyLadyResumeMaxNum.unpack(ref srcBuf, cutVer);
            if (tdrError != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdrError;
            }
            return tdrError;
        }

        /// <summary>
        /// Reads stCSReqGetSpringGiftActInfo and returns the member's unpack code, creating the
        /// member first when obj has none.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqGetSpringGiftActInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType tdrError = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqGetSpringGiftActInfo == null)
            {
                obj.stCSReqGetSpringGiftActInfo = new CSReqGetSpringGiftActInfo();
            }
            // cutVer is forwarded as given; no comparison or clamping of the version happens at
            // this level.
            tdrError = obj.stCSReqGetSpringGiftActInfo.unpack(ref srcBuf, cutVer);
            if (tdrError != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdrError;
            }
            return tdrError;
        }

        /// <summary>
        /// Reads stCSResGetSpringGiftActInfo. A failure leaves the new or reused member on obj, so
        /// a caller cannot tell from the member alone whether it was fully read.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSResGetSpringGiftActInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType tdrError = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSResGetSpringGiftActInfo == null)
            {
                obj.stCSResGetSpringGiftActInfo = new CSResGetSpringGiftActInfo();
            }
            tdrError = obj.stCSResGetSpringGiftActInfo.unpack(ref srcBuf, cutVer);
            if (tdrError != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdrError;
            }
            return tdrError;
        }

        /// <summary>
        /// Reads stCSReqSpringGiftBet with the create-if-null, unpack, return steps shared across
        /// this file.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqSpringGiftBet(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType tdrError = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqSpringGiftBet == null)
            {
                obj.stCSReqSpringGiftBet = new CSReqSpringGiftBet();
            }
            tdrError = obj.stCSReqSpringGiftBet.unpack(ref srcBuf, cutVer);
            if (tdrError != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdrError;
            }
            return tdrError;
        }

        /// <summary>
        /// Reads stCSResSpringGiftBet. The method touches only this one member of obj, so any other
        /// members already on obj are left as they were.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSResSpringGiftBet(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType tdrError = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSResSpringGiftBet == null)
            {
                obj.stCSResSpringGiftBet = new CSResSpringGiftBet();
            }
            // The error branch and the success path return the same variable, so the caller
            // receives the member's own result in both cases.
            tdrError = obj.stCSResSpringGiftBet.unpack(ref srcBuf, cutVer);
            if (tdrError != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdrError;
            }
            return tdrError;
        }

        /// <summary>
        /// Reads stCSOpenTogetherSpaPanelReq. Here the request marker comes at the end of the name
        /// rather than after CS, but the decoding steps are unchanged.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSOpenTogetherSpaPanelReq(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType tdrError = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSOpenTogetherSpaPanelReq == null)
            {
                obj.stCSOpenTogetherSpaPanelReq = new CSOpenTogetherSpaPanelReq();
            }
            tdrError = obj.stCSOpenTogetherSpaPanelReq.unpack(ref srcBuf, cutVer);
            if (tdrError != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdrError;
            }
            return tdrError;
        }

        /// <summary>
        /// Reads stCSOpenTogetherSpaPanelRes, allocating it only if obj has none, and returns its
        /// unpack code.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSOpenTogetherSpaPanelRes(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType tdrError = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSOpenTogetherSpaPanelRes == null)
            {
                obj.stCSOpenTogetherSpaPanelRes = new CSOpenTogetherSpaPanelRes();
            }
            tdrError = obj.stCSOpenTogetherSpaPanelRes.unpack(ref srcBuf, cutVer);
            if (tdrError != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdrError;
            }
            return tdrError;
        }

        /// <summary>
        /// Reads stCSInviteTogetherSpaReq. No paired response member is read in this file, and this
        /// method decodes only the request member.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSInviteTogetherSpaReq(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType tdrError = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSInviteTogetherSpaReq == null)
            {
                obj.stCSInviteTogetherSpaReq = new CSInviteTogetherSpaReq();
            }
            // Reading goes through the member's unpack with the caller's buffer and version, so
            // any length prefixes or arrays are handled there.
            tdrError = obj.stCSInviteTogetherSpaReq.unpack(ref srcBuf, cutVer);
            if (tdrError != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdrError;
            }
            return tdrError;
        }

        /// <summary>
        /// Reads stCSChooseTogetherSpaBodyTypeReq via the shared lazy-create-then-unpack steps and
        /// returns the member's code.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSChooseTogetherSpaBodyTypeReq(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType tdrError = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSChooseTogetherSpaBodyTypeReq == null)
            {
                obj.stCSChooseTogetherSpaBodyTypeReq = new CSChooseTogetherSpaBodyTypeReq();
            }
            tdrError = obj.stCSChooseTogetherSpaBodyTypeReq.unpack(ref srcBuf, cutVer);
            if (tdrError != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdrError;
            }
            return tdrError;
        }

        /// <summary>
        /// Reads stCSNotifyTogetherSpaBodyType. A new member is created only when the field is
        /// null, so repeated decodes read into the same object.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSNotifyTogetherSpaBodyType(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType tdrError = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSNotifyTogetherSpaBodyType == null)
            {
                obj.stCSNotifyTogetherSpaBodyType = new CSNotifyTogetherSpaBodyType();
            }
            tdrError = obj.stCSNotifyTogetherSpaBodyType.unpack(ref srcBuf, cutVer);
            if (tdrError != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdrError;
            }
            return tdrError;
        }

        /// <summary>
        /// Reads stCSNotifyTogetherSpaResult and forwards the member's error code unchanged to the
        /// caller.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSNotifyTogetherSpaResult(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType tdrError = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSNotifyTogetherSpaResult == null)
            {
                obj.stCSNotifyTogetherSpaResult = new CSNotifyTogetherSpaResult();
            }
            // On success srcBuf sits just past this member's data. On failure its position is
            // whatever the member's unpack left.
            tdrError = obj.stCSNotifyTogetherSpaResult.unpack(ref srcBuf, cutVer);
            if (tdrError != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdrError;
            }
            return tdrError;
        }

        /// <summary>
        /// Reads stCSJudgeTogetherSpaStar, creating it when obj's field is null, then returns that
        /// member's unpack result.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSJudgeTogetherSpaStar(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType tdrError = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSJudgeTogetherSpaStar == null)
            {
                obj.stCSJudgeTogetherSpaStar = new CSJudgeTogetherSpaStar();
            }
            tdrError = obj.stCSJudgeTogetherSpaStar.unpack(ref srcBuf, cutVer);
            if (tdrError != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdrError;
            }
            return tdrError;
        }

        /// <summary>
        /// Reads stCSNotifyTogetherSpaStart. A failed read still leaves the member assigned on obj.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSNotifyTogetherSpaStart(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType tdrError = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSNotifyTogetherSpaStart == null)
            {
                obj.stCSNotifyTogetherSpaStart = new CSNotifyTogetherSpaStart();
            }
            tdrError = obj.stCSNotifyTogetherSpaStart.unpack(ref srcBuf, cutVer);
            if (tdrError != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdrError;
            }
            return tdrError;
        }

        /// <summary>
        /// Reads stCSTogetherSpaPeepReq with the same create-if-null and delegate steps; no
        /// validation of the decoded values happens here.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSTogetherSpaPeepReq(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType tdrError = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSTogetherSpaPeepReq == null)
            {
                obj.stCSTogetherSpaPeepReq = new CSTogetherSpaPeepReq();
            }
            tdrError = obj.stCSTogetherSpaPeepReq.unpack(ref srcBuf, cutVer);
            if (tdrError != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdrError;
            }
            return tdrError;
        }

        /// <summary>
        /// Reads stCSNotifyPeepTargetDetailInfo. Its detail fields are read entirely by the
        /// member's unpack under the given cutVer.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSNotifyPeepTargetDetailInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType tdrError = TdrError.ErrorType.TDR_NO_ERROR;
            // Reuse means a previously decoded instance stays in place and is read over, not
            // swapped for a fresh one.
            if (obj.stCSNotifyPeepTargetDetailInfo == null)
            {
                obj.stCSNotifyPeepTargetDetailInfo = new CSNotifyPeepTargetDetailInfo();
            }
            tdrError = obj.stCSNotifyPeepTargetDetailInfo.unpack(ref srcBuf, cutVer);
            if (tdrError != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdrError;
            }
            return tdrError;
        }

        /// <summary>
        /// Reads stCSReqGetFamilyBeastActInfo and returns the member's error code, TDR_NO_ERROR
        /// only on a successful member unpack.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqGetFamilyBeastActInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType tdrError = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqGetFamilyBeastActInfo == null)
            {
                obj.stCSReqGetFamilyBeastActInfo = new CSReqGetFamilyBeastActInfo();
            }
            tdrError = obj.stCSReqGetFamilyBeastActInfo.unpack(ref srcBuf, cutVer);
            if (tdrError != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdrError;
            }
            return tdrError;
        }

        /// <summary>
        /// Reads stCSResGetFamilyBeastActInfo, allocating it on first use and delegating all
        /// reading to it.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSResGetFamilyBeastActInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType tdrError = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSResGetFamilyBeastActInfo == null)
            {
                obj.stCSResGetFamilyBeastActInfo = new CSResGetFamilyBeastActInfo();
            }
            tdrError = obj.stCSResGetFamilyBeastActInfo.unpack(ref srcBuf, cutVer);
            if (tdrError != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdrError;
            }
            return tdrError;
        }

        /// <summary>
        /// Reads stCSReqFeedFamilyBeast using the shared lazy allocation and delegation steps.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqFeedFamilyBeast(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType tdrError = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqFeedFamilyBeast == null)
            {
                obj.stCSReqFeedFamilyBeast = new CSReqFeedFamilyBeast();
            }
            tdrError = obj.stCSReqFeedFamilyBeast.unpack(ref srcBuf, cutVer);
            if (tdrError != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdrError;
            }
            return tdrError;
        }

        /// <summary>
        /// Reads stCSResFeedFamilyBeast. If the member's unpack errors, that code is returned at
        /// once and obj keeps the instance.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSResFeedFamilyBeast(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType tdrError = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSResFeedFamilyBeast == null)
            {
                obj.stCSResFeedFamilyBeast = new CSResFeedFamilyBeast();
            }
            tdrError = obj.stCSResFeedFamilyBeast.unpack(ref srcBuf, cutVer);
            if (tdrError != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdrError;
            }
            return tdrError;
        }

        /// <summary>
        /// Reads stCSReqSummonFamilyBeast; no response member for it is read in this file, and this
        /// method decodes only the request.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqSummonFamilyBeast(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType tdrError = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqSummonFamilyBeast == null)
            {
                obj.stCSReqSummonFamilyBeast = new CSReqSummonFamilyBeast();
            }
            tdrError = obj.stCSReqSummonFamilyBeast.unpack(ref srcBuf, cutVer);
            if (tdrError != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdrError;
            }
            return tdrError;
        }

        /// <summary>
        /// Reads stCSReqGetFamilyBeastAward, creating it if null, and returns the member's unpack
        /// code unchanged.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqGetFamilyBeastAward(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType tdrError = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqGetFamilyBeastAward == null)
            {
                obj.stCSReqGetFamilyBeastAward = new CSReqGetFamilyBeastAward();
            }
            tdrError = obj.stCSReqGetFamilyBeastAward.unpack(ref srcBuf, cutVer);
            if (tdrError != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdrError;
            }
            return tdrError;
        }

        /// <summary>
        /// Reads stCSReqGetKingTreasureInfo with the create-if-null, unpack, return steps.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqGetKingTreasureInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType tdrError = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqGetKingTreasureInfo == null)
            {
                obj.stCSReqGetKingTreasureInfo = new CSReqGetKingTreasureInfo();
            }
            tdrError = obj.stCSReqGetKingTreasureInfo.unpack(ref srcBuf, cutVer);
            if (tdrError != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdrError;
            }
            return tdrError;
        }

        /// <summary>
        /// Reads stCSResGetKingTreasureInfo. The buffer is consumed only through the member's
        /// unpack, so the member type alone fixes how many bytes this takes.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSResGetKingTreasureInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType tdrError = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSResGetKingTreasureInfo == null)
            {
                obj.stCSResGetKingTreasureInfo = new CSResGetKingTreasureInfo();
            }
            tdrError = obj.stCSResGetKingTreasureInfo.unpack(ref srcBuf, cutVer);
            if (tdrError != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdrError;
            }
            return tdrError;
        }

        /// <summary>
        /// Reads stCSReqKingTreasurePray and returns the member's error code, allocating the member
        /// first when obj lacks one.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqKingTreasurePray(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType tdrError = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqKingTreasurePray == null)
            {
                obj.stCSReqKingTreasurePray = new CSReqKingTreasurePray();
            }
            tdrError = obj.stCSReqKingTreasurePray.unpack(ref srcBuf, cutVer);
            if (tdrError != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdrError;
            }
            return tdrError;
        }

        /// <summary>
        /// Reads stCSResKingTreasurePray. A partly failed read leaves the member on obj and returns
        /// the member's error.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSResKingTreasurePray(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType tdrError = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSResKingTreasurePray == null)
            {
                obj.stCSResKingTreasurePray = new CSResKingTreasurePray();
            }
            tdrError = obj.stCSResKingTreasurePray.unpack(ref srcBuf, cutVer);
            if (tdrError != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdrError;
            }
            return tdrError;
        }

        /// <summary>
        /// Reads stCSReqGetKingTreasureAccAwardInfo via lazy creation and delegated unpack with the
        /// caller's cutVer.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqGetKingTreasureAccAwardInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType tdrError = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqGetKingTreasureAccAwardInfo == null)
            {
                obj.stCSReqGetKingTreasureAccAwardInfo = new CSReqGetKingTreasureAccAwardInfo();
            }
            tdrError = obj.stCSReqGetKingTreasureAccAwardInfo.unpack(ref srcBuf, cutVer);
            if (tdrError != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdrError;
            }
            return tdrError;
        }

        /// <summary>
        /// Reads stCSResGetKingTreasureAccAwardInfo and forwards whatever code its unpack yields.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSResGetKingTreasureAccAwardInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType tdrError = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSResGetKingTreasureAccAwardInfo == null)
            {
                obj.stCSResGetKingTreasureAccAwardInfo = new CSResGetKingTreasureAccAwardInfo();
            }
            tdrError = obj.stCSResGetKingTreasureAccAwardInfo.unpack(ref srcBuf, cutVer);
            if (tdrError != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdrError;
            }
            return tdrError;
        }

        /// <summary>
        /// Reads stCSReqFetchKingTreasureAccAward. The member is created only when null, so a
        /// reused obj keeps the same instance.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqFetchKingTreasureAccAward(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType tdrError = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqFetchKingTreasureAccAward == null)
            {
                obj.stCSReqFetchKingTreasureAccAward = new CSReqFetchKingTreasureAccAward();
            }
            tdrError = obj.stCSReqFetchKingTreasureAccAward.unpack(ref srcBuf, cutVer);
            if (tdrError != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdrError;
            }
            return tdrError;
        }

        /// <summary>
        /// Reads stCSResFetchKingTreasureAccAward. On error the method returns at once with the
        /// member's code; on success it returns the same variable.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSResFetchKingTreasureAccAward(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType tdrError = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSResFetchKingTreasureAccAward == null)
            {
                obj.stCSResFetchKingTreasureAccAward = new CSResFetchKingTreasureAccAward();
            }
            tdrError = obj.stCSResFetchKingTreasureAccAward.unpack(ref srcBuf, cutVer);
            if (tdrError != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdrError;
            }
            return tdrError;
        }

        /// <summary>
        /// Reads stCSReqGetNewSvrWarActPlayerScore, allocating it on first use and returning its
        /// unpack code.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqGetNewSvrWarActPlayerScore(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType tdrError = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqGetNewSvrWarActPlayerScore == null)
            {
                obj.stCSReqGetNewSvrWarActPlayerScore = new CSReqGetNewSvrWarActPlayerScore();
            }
            tdrError = obj.stCSReqGetNewSvrWarActPlayerScore.unpack(ref srcBuf, cutVer);
            if (tdrError != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdrError;
            }
            return tdrError;
        }

        /// <summary>
        /// Reads stCSResGetNewSvrWarActPlayerScore. Any score values it holds come only from the
        /// member's own unpack under cutVer.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSResGetNewSvrWarActPlayerScore(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType tdrError = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSResGetNewSvrWarActPlayerScore == null)
            {
                obj.stCSResGetNewSvrWarActPlayerScore = new CSResGetNewSvrWarActPlayerScore();
            }
            tdrError = obj.stCSResGetNewSvrWarActPlayerScore.unpack(ref srcBuf, cutVer);
            if (tdrError != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdrError;
            }
            return tdrError;
        }

        /// <summary>
        /// Reads stCSReqFetchNewSvrWarActRankAward with the same create-if-null, unpack, return
        /// steps.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqFetchNewSvrWarActRankAward(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType tdrError = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqFetchNewSvrWarActRankAward == null)
            {
                obj.stCSReqFetchNewSvrWarActRankAward = new CSReqFetchNewSvrWarActRankAward();
            }
            tdrError = obj.stCSReqFetchNewSvrWarActRankAward.unpack(ref srcBuf, cutVer);
            if (tdrError != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdrError;
            }
            return tdrError;
        }

        /// <summary>
        /// Reads stCSResFetchNewSvrWarActRankAward. The error code is returned unchanged, and the
        /// member remains on obj even if reading stopped early.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSResFetchNewSvrWarActRankAward(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType tdrError = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSResFetchNewSvrWarActRankAward == null)
            {
                obj.stCSResFetchNewSvrWarActRankAward = new CSResFetchNewSvrWarActRankAward();
            }
            tdrError = obj.stCSResFetchNewSvrWarActRankAward.unpack(ref srcBuf, cutVer);
            if (tdrError != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdrError;
            }
            return tdrError;
        }

        /// <summary>
        /// Reads stCSReqGetNewSvrWarActAwardInfo, creating it when obj's field is null, then
        /// delegating to its unpack.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqGetNewSvrWarActAwardInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType tdrError = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqGetNewSvrWarActAwardInfo == null)
            {
                obj.stCSReqGetNewSvrWarActAwardInfo = new CSReqGetNewSvrWarActAwardInfo();
            }
            tdrError = obj.stCSReqGetNewSvrWarActAwardInfo.unpack(ref srcBuf, cutVer);
            if (tdrError != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdrError;
            }
            return tdrError;
        }

        /// <summary>
        /// Reads stCSResGetNewSvrWarActAwardInfo. As with every method here, the result is exactly
        /// the member's unpack code, and srcBuf's new position is visible to the caller.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSResGetNewSvrWarActAwardInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType tdrError = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSResGetNewSvrWarActAwardInfo == null)
            {
                obj.stCSResGetNewSvrWarActAwardInfo = new CSResGetNewSvrWarActAwardInfo();
            }
            tdrError = obj.stCSResGetNewSvrWarActAwardInfo.unpack(ref srcBuf, cutVer);
            if (tdrError != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdrError;
            }
            return tdrError;
        }
    }
}
