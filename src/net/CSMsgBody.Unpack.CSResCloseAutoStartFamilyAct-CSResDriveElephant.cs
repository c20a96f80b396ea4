/*
 * Decodes the nested message members of a CSMsgBody from a TdrReadBuf, with one private static
 * helper per member field. Each helper makes sure the target field on the passed CSMsgBody holds
 * an object, creating one only when the field is null. It then hands that object the same read
 * buffer by reference, along with the cut version, so that the nested type's own unpack does all
 * the reading. The helper returns the nested unpack's error code unchanged. The helpers share no
 * state beyond the CSMsgBody instance and the buffer passed in, so their order is whatever order
 * the caller reads the buffer in.
 */
namespace net
{
    public partial class CSMsgBody
    {
        /// <summary>
        /// Fills obj.stCSResCloseAutoStartFamilyAct from srcBuf and reports how the read went.
        /// Every helper below repeats the same create-if-null, delegate and return steps, with only
        /// the field and its type changed.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSResCloseAutoStartFamilyAct(CSMsgBody obj,ref TdrReadBuf srcBuf, uint cutVer)
        {
            // This start value is overwritten by the nested unpack before anything reads it, so it
            // never reaches the caller on its own.
            TdrError.ErrorType unpackRet = TdrError.ErrorType.TDR_NO_ERROR;
            // Creating the object only when the field is null lets one CSMsgBody be decoded into
            // again and again. An object left by an earlier message is reused instead of being
            // replaced by a fresh allocation.
            if (obj.stCSResCloseAutoStartFamilyAct == null)
            {
                obj.stCSResCloseAutoStartFamilyAct = new CSResCloseAutoStartFamilyAct();
            }
            // srcBuf is passed by ref so that whatever the nested unpack consumes is visible to
            // this helper's caller. cutVer passes through untouched, and this helper reads no
            // bytes itself and checks no version.
            unpackRet = obj.stCSResCloseAutoStartFamilyAct.unpack(ref srcBuf, cutVer);
            // Both branches return unpackRet, so the caller gets TDR_NO_ERROR on success or the
            // nested unpack's exact error code, never a value made up here.
            if (unpackRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
              return unpackRet ;
            }
            return unpackRet;
        }
        /// <summary>
        /// obj must not be null. Reading obj.stCSReqModifyFamilyActQuality on a null reference
        /// throws NullReferenceException before any byte of srcBuf is touched.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqModifyFamilyActQuality(CSMsgBody obj,ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType unpackRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqModifyFamilyActQuality == null)
            {
                // The new object is assigned to obj before its unpack runs, so the field stays
                // non-null even if decoding then fails. What it holds after a failure depends on
                // CSReqModifyFamilyActQuality's unpack.
                obj.stCSReqModifyFamilyActQuality = new CSReqModifyFamilyActQuality();
            }
            unpackRet = obj.stCSReqModifyFamilyActQuality.unpack(ref srcBuf, cutVer);
            if (unpackRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
              return unpackRet ;
            }
            return unpackRet;
        }
        /// <summary>
        /// Touches only obj.stCSResModifyFamilyActQuality. Every other member of obj keeps whatever
        /// value it had before this call.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSResModifyFamilyActQuality(CSMsgBody obj,ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType unpackRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSResModifyFamilyActQuality == null)
            {
                obj.stCSResModifyFamilyActQuality = new CSResModifyFamilyActQuality();
            }
            // Example: with cutVer 3, CSResModifyFamilyActQuality.unpack also receives 3. Any
            // choice of which fields exist at that version is made inside that type, not here.
            unpackRet = obj.stCSResModifyFamilyActQuality.unpack(ref srcBuf, cutVer);
            if (unpackRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
              return unpackRet ;
            }
            return unpackRet;
        }
        /// <summary>
        /// Because it is private and static, this helper can be called only from code in CSMsgBody.
        /// It works on the instance passed as obj rather than on this.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqStartFamilyActNow(CSMsgBody obj,ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType unpackRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqStartFamilyActNow == null)
            {
                obj.stCSReqStartFamilyActNow = new CSReqStartFamilyActNow();
            }
            // The unpack called here is CSReqStartFamilyActNow's own instance method, so the wire
            // layout of this member is defined entirely by that type.
            unpackRet = obj.stCSReqStartFamilyActNow.unpack(ref srcBuf, cutVer);
            if (unpackRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
              return unpackRet ;
            }
            return unpackRet;
        }
        /// <summary>
        /// Calling this twice with the same obj and buffer reads a second
        /// CSNotifyFamilyActAwardState from where the first read stopped, into the same object
        /// rather than a new one.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSNotifyFamilyActAwardState(CSMsgBody obj,ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType unpackRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSNotifyFamilyActAwardState == null)
            {
                obj.stCSNotifyFamilyActAwardState = new CSNotifyFamilyActAwardState();
            }
            unpackRet = obj.stCSNotifyFamilyActAwardState.unpack(ref srcBuf, cutVer);
            // On failure the helper returns at once with the nested code. Nothing here rewinds
            // srcBuf, so any bytes the failed read consumed stay consumed.
            if (unpackRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
              return unpackRet ;
            }
            return unpackRet;
        }
        /// <summary>
        /// Same shape as the helpers above, for obj.stCSReqFamilyActAward. The outcome depends only
        /// on the buffer contents and on how CSReqFamilyActAward.unpack treats cutVer.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqFamilyActAward(CSMsgBody obj,ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType unpackRet = TdrError.ErrorType.TDR_NO_ERROR;
            // When the field already holds an object, construction is skipped entirely. Any state
            // that CSReqFamilyActAward.unpack does not overwrite therefore carries over from the
            // object's earlier use.
            if (obj.stCSReqFamilyActAward == null)
            {
                obj.stCSReqFamilyActAward = new CSReqFamilyActAward();
            }
            unpackRet = obj.stCSReqFamilyActAward.unpack(ref srcBuf, cutVer);
            if (unpackRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
              return unpackRet ;
            }
            return unpackRet;
        }
        /// <summary>
        /// Decodes into obj.stCSNotifyFamilyActState. If srcBuf runs short, the error comes from
        /// the nested unpack and is passed through unchanged rather than translated here.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSNotifyFamilyActState(CSMsgBody obj,ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType unpackRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSNotifyFamilyActState == null)
            {
                obj.stCSNotifyFamilyActState = new CSNotifyFamilyActState();
            }
            unpackRet = obj.stCSNotifyFamilyActState.unpack(ref srcBuf, cutVer);
            if (unpackRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
              return unpackRet ;
            }
            return unpackRet;
        }
        /// <summary>
        /// Fills obj.stCSNotifyPlayerFamilyActFinishState. The object passed to unpack is always
        /// the one stored on obj afterwards, whether it was just created or already there.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSNotifyPlayerFamilyActFinishState(CSMsgBody obj,ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType unpackRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSNotifyPlayerFamilyActFinishState == null)
            {
                obj.stCSNotifyPlayerFamilyActFinishState = new CSNotifyPlayerFamilyActFinishState();
            }
            unpackRet = obj.stCSNotifyPlayerFamilyActFinishState.unpack(ref srcBuf, cutVer);
            if (unpackRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
              return unpackRet ;
            }
            return unpackRet;
        }
        /// <summary>
        /// Decodes obj.stCSReqAddFamilyStarEquip. The nested call gets the caller's own buffer by
        /// reference, so no copy of the buffer is made here.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqAddFamilyStarEquip(CSMsgBody obj,ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType unpackRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqAddFamilyStarEquip == null)
            {
                obj.stCSReqAddFamilyStarEquip = new CSReqAddFamilyStarEquip();
            }
            // Example: if srcBuf holds a complete CSReqAddFamilyStarEquip encoding, unpackRet
            // becomes TDR_NO_ERROR and the next line's test is false.
            unpackRet = obj.stCSReqAddFamilyStarEquip.unpack(ref srcBuf, cutVer);
            if (unpackRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
              return unpackRet ;
            }
            return unpackRet;
        }
        /// <summary>
        /// Decodes obj.stCSResAddFamilyStarEquip. As with every helper here, a null obj throws
        /// instead of returning an error code.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSResAddFamilyStarEquip(CSMsgBody obj,ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType unpackRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSResAddFamilyStarEquip == null)
            {
                obj.stCSResAddFamilyStarEquip = new CSResAddFamilyStarEquip();
            }
            unpackRet = obj.stCSResAddFamilyStarEquip.unpack(ref srcBuf, cutVer);
            if (unpackRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
              return unpackRet ;
            }
            return unpackRet;
        }
        /// <summary>
        /// Fills obj.stCSReqFamilyEquipAddStar. Because the type is constructed only on the null
        /// path, its constructor runs at most once per CSMsgBody unless something else clears the
        /// field.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqFamilyEquipAddStar(CSMsgBody obj,ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType unpackRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqFamilyEquipAddStar == null)
            {
                obj.stCSReqFamilyEquipAddStar = new CSReqFamilyEquipAddStar();
            }
            unpackRet = obj.stCSReqFamilyEquipAddStar.unpack(ref srcBuf, cutVer);
            if (unpackRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
              return unpackRet ;
            }
            return unpackRet;
        }
        /// <summary>
        /// Decodes obj.stCSResFamilyEquipAddStar and returns the nested code, which is TDR_NO_ERROR
        /// on success.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSResFamilyEquipAddStar(CSMsgBody obj,ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType unpackRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSResFamilyEquipAddStar == null)
            {
                obj.stCSResFamilyEquipAddStar = new CSResFamilyEquipAddStar();
            }
            unpackRet = obj.stCSResFamilyEquipAddStar.unpack(ref srcBuf, cutVer);
            if (unpackRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
              return unpackRet ;
            }
            return unpackRet;
        }
        /// <summary>
        /// Fills obj.stCSReqFamilyStarEquipList. Any element count or length inside that member is
        /// read and checked by CSReqFamilyStarEquipList.unpack, not by this wrapper.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqFamilyStarEquipList(CSMsgBody obj,ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType unpackRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqFamilyStarEquipList == null)
            {
                obj.stCSReqFamilyStarEquipList = new CSReqFamilyStarEquipList();
            }
            unpackRet = obj.stCSReqFamilyStarEquipList.unpack(ref srcBuf, cutVer);
            if (unpackRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
              return unpackRet ;
            }
            return unpackRet;
        }
        /// <summary>
        /// Decodes obj.stCSResFamilyStarEquipList. A list object reused from an earlier decode is
        /// handed to unpack as it is, with nothing cleared here first.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSResFamilyStarEquipList(CSMsgBody obj,ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType unpackRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSResFamilyStarEquipList == null)
            {
                obj.stCSResFamilyStarEquipList = new CSResFamilyStarEquipList();
            }
            unpackRet = obj.stCSResFamilyStarEquipList.unpack(ref srcBuf, cutVer);
            if (unpackRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
              return unpackRet ;
            }
            return unpackRet;
        }
        /// <summary>
        /// Fills obj.stCSNotifyFamilyStarEquipInfo, allocating it on first use and reusing it on
        /// later calls with the same obj.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSNotifyFamilyStarEquipInfo(CSMsgBody obj,ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType unpackRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSNotifyFamilyStarEquipInfo == null)
            {
                obj.stCSNotifyFamilyStarEquipInfo = new CSNotifyFamilyStarEquipInfo();
            }
            unpackRet = obj.stCSNotifyFamilyStarEquipInfo.unpack(ref srcBuf, cutVer);
            if (unpackRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
              return unpackRet ;
            }
            return unpackRet;
        }
        /// <summary>
        /// Decodes obj.stCSReqHelpFamilyMemberStar. This wrapper adds no bounds or version check of
        /// its own on top of the nested unpack.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqHelpFamilyMemberStar(CSMsgBody obj,ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType unpackRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqHelpFamilyMemberStar == null)
            {
                obj.stCSReqHelpFamilyMemberStar = new CSReqHelpFamilyMemberStar();
            }
            unpackRet = obj.stCSReqHelpFamilyMemberStar.unpack(ref srcBuf, cutVer);
            if (unpackRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
              return unpackRet ;
            }
            return unpackRet;
        }
        /// <summary>
        /// Fills obj.stCSResHelpFamilyMemberStar. When the nested read fails, the caller sees the
        /// failure code and the field keeps the object, whether it was new or reused.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSResHelpFamilyMemberStar(CSMsgBody obj,ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType unpackRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSResHelpFamilyMemberStar == null)
            {
                obj.stCSResHelpFamilyMemberStar = new CSResHelpFamilyMemberStar();
            }
            unpackRet = obj.stCSResHelpFamilyMemberStar.unpack(ref srcBuf, cutVer);
            if (unpackRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
              return unpackRet ;
            }
            return unpackRet;
        }
        /// <summary>
        /// Decodes obj.stCSReqGetBackFamilyStarEquip, passing cutVer unchanged so that the nested
        /// type sees the same cut version as the caller.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqGetBackFamilyStarEquip(CSMsgBody obj,ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType unpackRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqGetBackFamilyStarEquip == null)
            {
                obj.stCSReqGetBackFamilyStarEquip = new CSReqGetBackFamilyStarEquip();
            }
            unpackRet = obj.stCSReqGetBackFamilyStarEquip.unpack(ref srcBuf, cutVer);
            if (unpackRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
              return unpackRet ;
            }
            return unpackRet;
        }
        /// <summary>
        /// Fills obj.stCSResGetBackFamilyStarEquip. Success and failure both leave the field
        /// pointing at a CSResGetBackFamilyStarEquip instance.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSResGetBackFamilyStarEquip(CSMsgBody obj,ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType unpackRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSResGetBackFamilyStarEquip == null)
            {
                obj.stCSResGetBackFamilyStarEquip = new CSResGetBackFamilyStarEquip();
            }
            unpackRet = obj.stCSResGetBackFamilyStarEquip.unpack(ref srcBuf, cutVer);
            if (unpackRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
              return unpackRet ;
            }
            return unpackRet;
        }
        /// <summary>
        /// Decodes obj.stCSNotifyCityWarStart. The read position in srcBuf after return is wherever
        /// CSNotifyCityWarStart.unpack left it.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSNotifyCityWarStart(CSMsgBody obj,ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType unpackRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSNotifyCityWarStart == null)
            {
                obj.stCSNotifyCityWarStart = new CSNotifyCityWarStart();
            }
            unpackRet = obj.stCSNotifyCityWarStart.unpack(ref srcBuf, cutVer);
            if (unpackRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
              return unpackRet ;
            }
            return unpackRet;
        }
        /// <summary>
        /// Fills obj.stCSReqEnterCityWar. Example: a CSMsgBody whose field is null on entry has a
        /// new CSReqEnterCityWar on exit, even if unpack then reports an error.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqEnterCityWar(CSMsgBody obj,ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType unpackRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqEnterCityWar == null)
            {
                obj.stCSReqEnterCityWar = new CSReqEnterCityWar();
            }
            unpackRet = obj.stCSReqEnterCityWar.unpack(ref srcBuf, cutVer);
            if (unpackRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
              return unpackRet ;
            }
            return unpackRet;
        }
        /// <summary>
        /// Decodes obj.stCSReqGetCityWarState with the same lazy creation, and returns the nested
        /// unpack's code.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqGetCityWarState(CSMsgBody obj,ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType unpackRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqGetCityWarState == null)
            {
                obj.stCSReqGetCityWarState = new CSReqGetCityWarState();
            }
            unpackRet = obj.stCSReqGetCityWarState.unpack(ref srcBuf, cutVer);
            if (unpackRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
              return unpackRet ;
            }
            return unpackRet;
        }
        /// <summary>
        /// Fills obj.stCSResGetCityWarState. Only this one field of obj is assigned, and only when
        /// it was null.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSResGetCityWarState(CSMsgBody obj,ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType unpackRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSResGetCityWarState == null)
            {
                obj.stCSResGetCityWarState = new CSResGetCityWarState();
            }
            unpackRet = obj.stCSResGetCityWarState.unpack(ref srcBuf, cutVer);
            if (unpackRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
              return unpackRet ;
            }
            return unpackRet;
        }
        /// <summary>
        /// Decodes obj.stCSReqBidCityWar. If obj already holds an instance from a previous message,
        /// construction is skipped and the same object is read into.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqBidCityWar(CSMsgBody obj,ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType unpackRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqBidCityWar == null)
            {
                obj.stCSReqBidCityWar = new CSReqBidCityWar();
            }
            unpackRet = obj.stCSReqBidCityWar.unpack(ref srcBuf, cutVer);
            if (unpackRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
              return unpackRet ;
            }
            return unpackRet;
        }
        /// <summary>
        /// Fills obj.stCSReqCityWarInfo. The helper keeps no state between calls, so it can be used
        /// on different CSMsgBody instances in any order.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqCityWarInfo(CSMsgBody obj,ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType unpackRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqCityWarInfo == null)
            {
                obj.stCSReqCityWarInfo = new CSReqCityWarInfo();
            }
            unpackRet = obj.stCSReqCityWarInfo.unpack(ref srcBuf, cutVer);
            if (unpackRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
              return unpackRet ;
            }
            return unpackRet;
        }
        /// <summary>
        /// Decodes obj.stCSResCityWarInfo and passes the nested result straight back to the caller.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSResCityWarInfo(CSMsgBody obj,ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType unpackRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSResCityWarInfo == null)
            {
                obj.stCSResCityWarInfo = new CSResCityWarInfo();
            }
            unpackRet = obj.stCSResCityWarInfo.unpack(ref srcBuf, cutVer);
            if (unpackRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
              return unpackRet ;
            }
            return unpackRet;
        }
        /// <summary>
        /// Fills obj.stCSNotifyCWPointInfo. The field and its type share the suffix CWPointInfo,
        /// and the field is created with that type's parameterless constructor.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSNotifyCWPointInfo(CSMsgBody obj,ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType unpackRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSNotifyCWPointInfo == null)
            {
                obj.stCSNotifyCWPointInfo = new CSNotifyCWPointInfo();
            }
            unpackRet = obj.stCSNotifyCWPointInfo.unpack(ref srcBuf, cutVer);
            if (unpackRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
              return unpackRet ;
            }
            return unpackRet;
        }
        /// <summary>
        /// Decodes obj.stCSNotifyBossChange. An error code other than TDR_NO_ERROR comes only from
        /// CSNotifyBossChange.unpack, since nothing else here produces one.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSNotifyBossChange(CSMsgBody obj,ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType unpackRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSNotifyBossChange == null)
            {
                obj.stCSNotifyBossChange = new CSNotifyBossChange();
            }
            unpackRet = obj.stCSNotifyBossChange.unpack(ref srcBuf, cutVer);
            if (unpackRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
              return unpackRet ;
            }
            return unpackRet;
        }
        /// <summary>
        /// Fills obj.stCSNotifyCityWarEnd, reusing any existing instance so that repeated decodes
        /// into one obj do not allocate again.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSNotifyCityWarEnd(CSMsgBody obj,ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType unpackRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSNotifyCityWarEnd == null)
            {
                obj.stCSNotifyCityWarEnd = new CSNotifyCityWarEnd();
            }
            unpackRet = obj.stCSNotifyCityWarEnd.unpack(ref srcBuf, cutVer);
            if (unpackRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
              return unpackRet ;
            }
            return unpackRet;
        }
        /// <summary>
        /// Decodes obj.stCSReqAllCityWarCmd. As with the other helpers, srcBuf must be positioned
        /// at the start of this member's encoding when the call is made.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqAllCityWarCmd(CSMsgBody obj,ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType unpackRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqAllCityWarCmd == null)
            {
                obj.stCSReqAllCityWarCmd = new CSReqAllCityWarCmd();
            }
            unpackRet = obj.stCSReqAllCityWarCmd.unpack(ref srcBuf, cutVer);
            if (unpackRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
              return unpackRet ;
            }
            return unpackRet;
        }
        /// <summary>
        /// Fills obj.stCSReqPlayerCityWarCmd and returns the nested unpack's code unchanged.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqPlayerCityWarCmd(CSMsgBody obj,ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType unpackRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqPlayerCityWarCmd == null)
            {
                obj.stCSReqPlayerCityWarCmd = new CSReqPlayerCityWarCmd();
            }
            unpackRet = obj.stCSReqPlayerCityWarCmd.unpack(ref srcBuf, cutVer);
            if (unpackRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
              return unpackRet ;
            }
            return unpackRet;
        }
        /// <summary>
        /// Decodes obj.stCSNotifyCityWarCmd with the same create-if-null step. This helper and its
        /// Req and Res neighbours fill separate fields of obj.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSNotifyCityWarCmd(CSMsgBody obj,ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType unpackRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSNotifyCityWarCmd == null)
            {
                obj.stCSNotifyCityWarCmd = new CSNotifyCityWarCmd();
            }
            unpackRet = obj.stCSNotifyCityWarCmd.unpack(ref srcBuf, cutVer);
            if (unpackRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
              return unpackRet ;
            }
            return unpackRet;
        }
        /// <summary>
        /// Fills obj.stCSReqCWMemberList. Any list length in the data is handled inside
        /// CSReqCWMemberList.unpack, not here.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqCWMemberList(CSMsgBody obj,ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType unpackRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqCWMemberList == null)
            {
                obj.stCSReqCWMemberList = new CSReqCWMemberList();
            }
            unpackRet = obj.stCSReqCWMemberList.unpack(ref srcBuf, cutVer);
            if (unpackRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
              return unpackRet ;
            }
            return unpackRet;
        }
        /// <summary>
        /// Unlike its neighbours, this field has no st prefix and has exactly the same name as its
        /// type, CSResCWMemberList. Inside this method, obj.CSResCWMemberList names the member, and
        /// the bare CSResCWMemberList after new names the type.
        /// </summary>
        private static TdrError.ErrorType unpack_CSResCWMemberList(CSMsgBody obj,ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType unpackRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.CSResCWMemberList == null)
            {
                obj.CSResCWMemberList = new CSResCWMemberList();
            }
            // This reads through the member-access form on obj, so it always reaches the field
            // rather than the type of the same name.
            unpackRet = obj.CSResCWMemberList.unpack(ref srcBuf, cutVer);
            if (unpackRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
              return unpackRet ;
            }
            return unpackRet;
        }
        /// <summary>
        /// Decodes obj.stCSNotifyDoorLeftTime. Whatever values it carries are set by
        /// CSNotifyDoorLeftTime.unpack, and this helper does not interpret them.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSNotifyDoorLeftTime(CSMsgBody obj,ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType unpackRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSNotifyDoorLeftTime == null)
            {
                obj.stCSNotifyDoorLeftTime = new CSNotifyDoorLeftTime();
            }
            unpackRet = obj.stCSNotifyDoorLeftTime.unpack(ref srcBuf, cutVer);
            if (unpackRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
              return unpackRet ;
            }
            return unpackRet;
        }
        /// <summary>
        /// Fills obj.stCSForecastCityWar. The type name has no Req, Res or Notify part, but it is
        /// decoded exactly like the others.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSForecastCityWar(CSMsgBody obj,ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType unpackRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSForecastCityWar == null)
            {
                obj.stCSForecastCityWar = new CSForecastCityWar();
            }
            unpackRet = obj.stCSForecastCityWar.unpack(ref srcBuf, cutVer);
            if (unpackRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
              return unpackRet ;
            }
            return unpackRet;
        }
        /// <summary>
        /// Decodes obj.stCSEndForecastCityWar into a new or reused instance and returns the nested
        /// code.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSEndForecastCityWar(CSMsgBody obj,ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType unpackRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSEndForecastCityWar == null)
            {
                obj.stCSEndForecastCityWar = new CSEndForecastCityWar();
            }
            unpackRet = obj.stCSEndForecastCityWar.unpack(ref srcBuf, cutVer);
            if (unpackRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
              return unpackRet ;
            }
            return unpackRet;
        }
        /// <summary>
        /// Fills obj.stCSReqCityWarTouKao. A null obj throws here, while a null field is simply
        /// created.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqCityWarTouKao(CSMsgBody obj,ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType unpackRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqCityWarTouKao == null)
            {
                obj.stCSReqCityWarTouKao = new CSReqCityWarTouKao();
            }
            unpackRet = obj.stCSReqCityWarTouKao.unpack(ref srcBuf, cutVer);
            if (unpackRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
              return unpackRet ;
            }
            return unpackRet;
        }
        /// <summary>
        /// Decodes obj.stCSReqCityWarTouKaoList. The request member and its response member,
        /// stCSResCityWarTouKaoList, are separate fields filled by separate helpers.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqCityWarTouKaoList(CSMsgBody obj,ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType unpackRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqCityWarTouKaoList == null)
            {
                obj.stCSReqCityWarTouKaoList = new CSReqCityWarTouKaoList();
            }
            unpackRet = obj.stCSReqCityWarTouKaoList.unpack(ref srcBuf, cutVer);
            if (unpackRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
              return unpackRet ;
            }
            return unpackRet;
        }
        /// <summary>
        /// Fills obj.stCSResCityWarTouKaoList. A reused instance is passed to unpack without being
        /// reset, so any clearing of old entries is up to CSResCityWarTouKaoList.unpack.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSResCityWarTouKaoList(CSMsgBody obj,ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType unpackRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSResCityWarTouKaoList == null)
            {
                obj.stCSResCityWarTouKaoList = new CSResCityWarTouKaoList();
            }
            unpackRet = obj.stCSResCityWarTouKaoList.unpack(ref srcBuf, cutVer);
            if (unpackRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
              return unpackRet ;
            }
            return unpackRet;
        }
        /// <summary>
        /// Decodes obj.stCSReqCityWarPermitTouKao and reports the nested unpack's result as it is.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqCityWarPermitTouKao(CSMsgBody obj,ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType unpackRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqCityWarPermitTouKao == null)
            {
                obj.stCSReqCityWarPermitTouKao = new CSReqCityWarPermitTouKao();
            }
            unpackRet = obj.stCSReqCityWarPermitTouKao.unpack(ref srcBuf, cutVer);
            if (unpackRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
              return unpackRet ;
            }
            return unpackRet;
        }
        /// <summary>
        /// Fills obj.stCSReqGiveUpCity. Example: when the buffer ends early, whatever error
        /// CSReqGiveUpCity.unpack returns is what this helper returns.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqGiveUpCity(CSMsgBody obj,ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType unpackRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqGiveUpCity == null)
            {
                obj.stCSReqGiveUpCity = new CSReqGiveUpCity();
            }
            unpackRet = obj.stCSReqGiveUpCity.unpack(ref srcBuf, cutVer);
            if (unpackRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
              return unpackRet ;
            }
            return unpackRet;
        }
        /// <summary>
        /// Decodes obj.stCSResCityWarTouKao. This helper is placed after stCSReqGiveUpCity here,
        /// but nothing in it depends on the order of the other helpers.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSResCityWarTouKao(CSMsgBody obj,ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType unpackRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSResCityWarTouKao == null)
            {
                obj.stCSResCityWarTouKao = new CSResCityWarTouKao();
            }
            unpackRet = obj.stCSResCityWarTouKao.unpack(ref srcBuf, cutVer);
            if (unpackRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
              return unpackRet ;
            }
            return unpackRet;
        }
        /// <summary>
        /// Fills obj.stCSResAllCityWarCmd, the field next to stCSReqAllCityWarCmd. The two are
        /// decoded independently.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSResAllCityWarCmd(CSMsgBody obj,ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType unpackRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSResAllCityWarCmd == null)
            {
                obj.stCSResAllCityWarCmd = new CSResAllCityWarCmd();
            }
            unpackRet = obj.stCSResAllCityWarCmd.unpack(ref srcBuf, cutVer);
            if (unpackRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
              return unpackRet ;
            }
            return unpackRet;
        }
        /// <summary>
        /// Decodes obj.stCSResPlayerCityWarCmd with lazy creation and returns the nested code.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSResPlayerCityWarCmd(CSMsgBody obj,ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType unpackRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSResPlayerCityWarCmd == null)
            {
                obj.stCSResPlayerCityWarCmd = new CSResPlayerCityWarCmd();
            }
            unpackRet = obj.stCSResPlayerCityWarCmd.unpack(ref srcBuf, cutVer);
            if (unpackRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
              return unpackRet ;
            }
            return unpackRet;
        }
        /// <summary>
        /// Fills obj.stCSApplyForecastCityWar. As everywhere in this file, cutVer reaches the
        /// nested unpack unmodified.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSApplyForecastCityWar(CSMsgBody obj,ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType unpackRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSApplyForecastCityWar == null)
            {
                obj.stCSApplyForecastCityWar = new CSApplyForecastCityWar();
            }
            unpackRet = obj.stCSApplyForecastCityWar.unpack(ref srcBuf, cutVer);
            if (unpackRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
              return unpackRet ;
            }
            return unpackRet;
        }
        /// <summary>
        /// Decodes obj.stCSReqCheckBidCityWar. The buffer reference is shared, so a later read by
        /// the caller continues after this member's bytes.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqCheckBidCityWar(CSMsgBody obj,ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType unpackRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqCheckBidCityWar == null)
            {
                obj.stCSReqCheckBidCityWar = new CSReqCheckBidCityWar();
            }
            unpackRet = obj.stCSReqCheckBidCityWar.unpack(ref srcBuf, cutVer);
            if (unpackRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
              return unpackRet ;
            }
            return unpackRet;
        }
        /// <summary>
        /// Fills obj.stCSResCheckBidCityWar and returns TDR_NO_ERROR only when the nested unpack
        /// does.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSResCheckBidCityWar(CSMsgBody obj,ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType unpackRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSResCheckBidCityWar == null)
            {
                obj.stCSResCheckBidCityWar = new CSResCheckBidCityWar();
            }
            unpackRet = obj.stCSResCheckBidCityWar.unpack(ref srcBuf, cutVer);
            if (unpackRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
              return unpackRet ;
            }
            return unpackRet;
        }
        /// <summary>
        /// Decodes obj.stCSNotifyCityWarIntro. Any text or array content inside it is read by
        /// CSNotifyCityWarIntro.unpack, not here.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSNotifyCityWarIntro(CSMsgBody obj,ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType unpackRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSNotifyCityWarIntro == null)
            {
                obj.stCSNotifyCityWarIntro = new CSNotifyCityWarIntro();
            }
            unpackRet = obj.stCSNotifyCityWarIntro.unpack(ref srcBuf, cutVer);
            if (unpackRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
              return unpackRet ;
            }
            return unpackRet;
        }
        /// <summary>
        /// Fills obj.stCSReqTransferCityWarBid, creating the object when the field is null and
        /// otherwise reading into the existing one.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqTransferCityWarBid(CSMsgBody obj,ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType unpackRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqTransferCityWarBid == null)
            {
                obj.stCSReqTransferCityWarBid = new CSReqTransferCityWarBid();
            }
            unpackRet = obj.stCSReqTransferCityWarBid.unpack(ref srcBuf, cutVer);
            if (unpackRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
              return unpackRet ;
            }
            return unpackRet;
        }
        /// <summary>
        /// Decodes obj.stCSReqQiangWangInfo. The nested type name is used as it stands, and the
        /// wrapper does nothing specific to it.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqQiangWangInfo(CSMsgBody obj,ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType unpackRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqQiangWangInfo == null)
            {
                obj.stCSReqQiangWangInfo = new CSReqQiangWangInfo();
            }
            unpackRet = obj.stCSReqQiangWangInfo.unpack(ref srcBuf, cutVer);
            if (unpackRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
              return unpackRet ;
            }
            return unpackRet;
        }
        /// <summary>
        /// Fills obj.stCSResQiangWangInfo, the counterpart field to stCSReqQiangWangInfo, with the
        /// same steps.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSResQiangWangInfo(CSMsgBody obj,ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType unpackRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSResQiangWangInfo == null)
            {
                obj.stCSResQiangWangInfo = new CSResQiangWangInfo();
            }
            unpackRet = obj.stCSResQiangWangInfo.unpack(ref srcBuf, cutVer);
            if (unpackRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
              return unpackRet ;
            }
            return unpackRet;
        }
        /// <summary>
        /// Decodes obj.stCSReqElephantInfo. A failure leaves the new or reused object in place and
        /// returns the nested code.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqElephantInfo(CSMsgBody obj,ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType unpackRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqElephantInfo == null)
            {
                obj.stCSReqElephantInfo = new CSReqElephantInfo();
            }
            unpackRet = obj.stCSReqElephantInfo.unpack(ref srcBuf, cutVer);
            if (unpackRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
              return unpackRet ;
            }
            return unpackRet;
        }
        /// <summary>
        /// Fills obj.stCSNotifyElephantInfo. Repeated decodes into the same obj keep the same
        /// CSNotifyElephantInfo instance.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSNotifyElephantInfo(CSMsgBody obj,ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType unpackRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSNotifyElephantInfo == null)
            {
                obj.stCSNotifyElephantInfo = new CSNotifyElephantInfo();
            }
            unpackRet = obj.stCSNotifyElephantInfo.unpack(ref srcBuf, cutVer);
            if (unpackRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
              return unpackRet ;
            }
            return unpackRet;
        }
        /// <summary>
        /// Decodes obj.stCSReqDriveElephant and returns the nested unpack's code unchanged.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqDriveElephant(CSMsgBody obj,ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType unpackRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqDriveElephant == null)
            {
                obj.stCSReqDriveElephant = new CSReqDriveElephant();
            }
            unpackRet = obj.stCSReqDriveElephant.unpack(ref srcBuf, cutVer);
            if (unpackRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
              return unpackRet ;
            }
            return unpackRet;
        }
        /// <summary>
        /// Last helper here. It fills obj.stCSResDriveElephant exactly as the others do: create if
        /// null, unpack with the shared buffer and cutVer, and return that result.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSResDriveElephant(CSMsgBody obj,ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType unpackRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSResDriveElephant == null)
            {
                obj.stCSResDriveElephant = new CSResDriveElephant();
            }
            // After this call, srcBuf's position reflects everything CSResDriveElephant.unpack
            // read, which matters to any caller that reads further fields from the same buffer.
            unpackRet = obj.stCSResDriveElephant.unpack(ref srcBuf, cutVer);
            if (unpackRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
              return unpackRet ;
            }
            return unpackRet;
        }


    }
}
