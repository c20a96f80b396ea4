/*
 * Decodes individual members of a CSMsgBody from a TdrReadBuf, with one private static loader per
 * member. Each loader takes the body, the buffer by reference and a uint cutVer. It creates the
 * member's object only when the field is still null, then hands the actual reading to that
 * object's own load method, passing the same buffer and cutVer. The TdrError.ErrorType from that
 * nested load is returned as is. No loader touches any field but its own, so the caller decides
 * which member gets filled, and the member stays assigned even when its load fails.
 */
namespace net
{
    public partial class CSMsgBody
    {
        /// <summary>
        /// Fills obj.stCSReqUpgradeFamilyBuild from srcBuf. The method reads no bytes itself: all
        /// decoding happens in CSReqUpgradeFamilyBuild.load. This wrapper only makes sure there is
        /// an object to load into and passes back the outcome. Because it is static and takes the
        /// body as obj, it works on whichever CSMsgBody it is given rather than on this.
        /// </summary>
        private static TdrError.ErrorType load_stCSReqUpgradeFamilyBuild(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Starts as TDR_NO_ERROR but is overwritten by the nested load before either return,
            // so the caller never sees this initial value.
            TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
            // Creating the object only when the field is null means a second call on the same body
            // reuses the existing instance. The reference held in the field stays the same, and
            // the nested load writes into that object.
            if (obj.stCSReqUpgradeFamilyBuild == null)
            {
                obj.stCSReqUpgradeFamilyBuild = new CSReqUpgradeFamilyBuild();
            }
            // srcBuf is passed on by ref, so whatever the nested load does to the buffer is seen
            // by this method's caller, which continues from there. cutVer is passed on unchanged.
            // The object is already stored in the field at this point, so if load fails the field
            // still holds it.
            result = obj.stCSReqUpgradeFamilyBuild.load(ref srcBuf, cutVer);
            // On failure the error code is returned at once; on success the final return hands
            // back TDR_NO_ERROR. In both cases the caller gets exactly the value load produced, so
            // a nested error code comes back unaltered.
            if (result != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return result;
            }
            return result;
        }

        /// <summary>
        /// Runs the same sequence for obj.stCSReqPlantTree. A CSReqPlantTree is allocated only if
        /// the field is null; its load then reads from srcBuf at cutVer, and its error code is
        /// returned unchanged.
        /// </summary>
        private static TdrError.ErrorType load_stCSReqPlantTree(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqPlantTree == null)
            {
                obj.stCSReqPlantTree = new CSReqPlantTree();
            }
            result = obj.stCSReqPlantTree.load(ref srcBuf, cutVer);
            if (result != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return result;
            }
            return result;
        }

        /// <summary>
        /// Fills obj.stCSReqWaterTree. If the field already holds an instance from an earlier
        /// decode, no allocation happens and CSReqWaterTree.load writes into that same object.
        /// </summary>
        private static TdrError.ErrorType load_stCSReqWaterTree(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqWaterTree == null)
            {
                obj.stCSReqWaterTree = new CSReqWaterTree();
            }
            result = obj.stCSReqWaterTree.load(ref srcBuf, cutVer);
            if (result != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return result;
            }
            return result;
        }

        /// <summary>
        /// Fills obj.stCSNotifyTreeInfo through CSNotifyTreeInfo.load. If that load fails, the
        /// created or reused object stays in the field and its error code goes back to the caller.
        /// </summary>
        private static TdrError.ErrorType load_stCSNotifyTreeInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSNotifyTreeInfo == null)
            {
                obj.stCSNotifyTreeInfo = new CSNotifyTreeInfo();
            }
            result = obj.stCSNotifyTreeInfo.load(ref srcBuf, cutVer);
            if (result != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return result;
            }
            return result;
        }

        /// <summary>
        /// Loads obj.stCSReqBuyFamilySalary. The buffer is shared by reference with the nested
        /// load, so on return srcBuf reflects whatever CSReqBuyFamilySalary.load did to it.
        /// </summary>
        private static TdrError.ErrorType load_stCSReqBuyFamilySalary(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqBuyFamilySalary == null)
            {
                obj.stCSReqBuyFamilySalary = new CSReqBuyFamilySalary();
            }
            result = obj.stCSReqBuyFamilySalary.load(ref srcBuf, cutVer);
            if (result != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return result;
            }
            return result;
        }

        /// <summary>
        /// Fills obj.stCSReqWaterAward. The only decision made here is the null check; every
        /// reading rule, including how cutVer is used, belongs to CSReqWaterAward.load.
        /// </summary>
        private static TdrError.ErrorType load_stCSReqWaterAward(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqWaterAward == null)
            {
                obj.stCSReqWaterAward = new CSReqWaterAward();
            }
            result = obj.stCSReqWaterAward.load(ref srcBuf, cutVer);
            if (result != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return result;
            }
            return result;
        }

        /// <summary>
        /// Loads obj.stCSResWaterAward. Given a body whose field is null, this leaves a new
        /// CSResWaterAward in the field; given one already set, it keeps that object and loads into
        /// it.
        /// </summary>
        private static TdrError.ErrorType load_stCSResWaterAward(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSResWaterAward == null)
            {
                obj.stCSResWaterAward = new CSResWaterAward();
            }
            result = obj.stCSResWaterAward.load(ref srcBuf, cutVer);
            if (result != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return result;
            }
            return result;
        }

        /// <summary>
        /// Fills obj.stCSResWaterTree. The result of CSResWaterTree.load is the method's only
        /// output besides the field and the buffer, and it is returned without translation.
        /// </summary>
        private static TdrError.ErrorType load_stCSResWaterTree(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSResWaterTree == null)
            {
                obj.stCSResWaterTree = new CSResWaterTree();
            }
            result = obj.stCSResWaterTree.load(ref srcBuf, cutVer);
            if (result != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return result;
            }
            return result;
        }

        /// <summary>
        /// Loads obj.stCSReqPersonSalaryInfo with the same create-if-null, then load, then return
        /// pattern. Nothing is cleared before loading, so the object's state after the call is
        /// whatever its own load leaves.
        /// </summary>
        private static TdrError.ErrorType load_stCSReqPersonSalaryInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqPersonSalaryInfo == null)
            {
                obj.stCSReqPersonSalaryInfo = new CSReqPersonSalaryInfo();
            }
            result = obj.stCSReqPersonSalaryInfo.load(ref srcBuf, cutVer);
            if (result != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return result;
            }
            return result;
        }

        /// <summary>
        /// Fills obj.stCSResPersonSalaryInfo. Once the nested load has run, both return paths yield
        /// the same value.
        /// </summary>
        private static TdrError.ErrorType load_stCSResPersonSalaryInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSResPersonSalaryInfo == null)
            {
                obj.stCSResPersonSalaryInfo = new CSResPersonSalaryInfo();
            }
            result = obj.stCSResPersonSalaryInfo.load(ref srcBuf, cutVer);
            if (result != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return result;
            }
            return result;
        }

        /// <summary>
        /// Loads obj.stCSReqFamilyTreeAward. This method and its caller see the same buffer, so
        /// calling it twice in a row on one srcBuf makes the second load continue wherever the
        /// first left the buffer.
        /// </summary>
        private static TdrError.ErrorType load_stCSReqFamilyTreeAward(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqFamilyTreeAward == null)
            {
                obj.stCSReqFamilyTreeAward = new CSReqFamilyTreeAward();
            }
            result = obj.stCSReqFamilyTreeAward.load(ref srcBuf, cutVer);
            if (result != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return result;
            }
            return result;
        }

        /// <summary>
        /// Fills obj.stCSReqUseFamilyGoods via CSReqUseFamilyGoods.load, with cutVer forwarded as
        /// received. The method does no range or version check of its own.
        /// </summary>
        private static TdrError.ErrorType load_stCSReqUseFamilyGoods(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqUseFamilyGoods == null)
            {
                obj.stCSReqUseFamilyGoods = new CSReqUseFamilyGoods();
            }
            result = obj.stCSReqUseFamilyGoods.load(ref srcBuf, cutVer);
            if (result != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return result;
            }
            return result;
        }

        /// <summary>
        /// Loads obj.stCSResUseFamilyGoods. A null field becomes a new CSResUseFamilyGoods before
        /// loading, so after the call the field is never null, whether or not the load succeeded.
        /// </summary>
        private static TdrError.ErrorType load_stCSResUseFamilyGoods(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSResUseFamilyGoods == null)
            {
                obj.stCSResUseFamilyGoods = new CSResUseFamilyGoods();
            }
            result = obj.stCSResUseFamilyGoods.load(ref srcBuf, cutVer);
            if (result != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return result;
            }
            return result;
        }

        /// <summary>
        /// Fills obj.stCSReqFamilyGoodsInfo. The error from CSReqFamilyGoodsInfo.load is handed
        /// back unchanged; this loader does not retry, log or roll the field back.
        /// </summary>
        private static TdrError.ErrorType load_stCSReqFamilyGoodsInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqFamilyGoodsInfo == null)
            {
                obj.stCSReqFamilyGoodsInfo = new CSReqFamilyGoodsInfo();
            }
            result = obj.stCSReqFamilyGoodsInfo.load(ref srcBuf, cutVer);
            if (result != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return result;
            }
            return result;
        }

        /// <summary>
        /// Loads obj.stCSResFamilyGoodsInfo. An instance already in the field is kept, so any other
        /// code holding a reference to it sees the newly loaded values.
        /// </summary>
        private static TdrError.ErrorType load_stCSResFamilyGoodsInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSResFamilyGoodsInfo == null)
            {
                obj.stCSResFamilyGoodsInfo = new CSResFamilyGoodsInfo();
            }
            result = obj.stCSResFamilyGoodsInfo.load(ref srcBuf, cutVer);
            if (result != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return result;
            }
            return result;
        }

        /// <summary>
        /// Fills obj.stCSNotifyPlantRoundTaskProgress through CSNotifyPlantRoundTaskProgress.load,
        /// passing srcBuf by reference and cutVer by value.
        /// </summary>
        private static TdrError.ErrorType load_stCSNotifyPlantRoundTaskProgress(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSNotifyPlantRoundTaskProgress == null)
            {
                obj.stCSNotifyPlantRoundTaskProgress = new CSNotifyPlantRoundTaskProgress();
            }
            // This call is the only step that reads input; everything around it handles allocation
            // and the return code.
            result = obj.stCSNotifyPlantRoundTaskProgress.load(ref srcBuf, cutVer);
            if (result != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return result;
            }
            return result;
        }

        /// <summary>
        /// Loads obj.stCSReqUnbindFamilyWXGroup. As in every loader here, the field is assigned
        /// before reading, so a failed read still leaves a CSReqUnbindFamilyWXGroup object attached
        /// to obj.
        /// </summary>
        private static TdrError.ErrorType load_stCSReqUnbindFamilyWXGroup(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqUnbindFamilyWXGroup == null)
            {
                obj.stCSReqUnbindFamilyWXGroup = new CSReqUnbindFamilyWXGroup();
            }
            result = obj.stCSReqUnbindFamilyWXGroup.load(ref srcBuf, cutVer);
            if (result != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return result;
            }
            return result;
        }

        /// <summary>
        /// Fills obj.stCSReqDegradeFamilyBuild. It returns TDR_NO_ERROR only when
        /// CSReqDegradeFamilyBuild.load itself reports TDR_NO_ERROR.
        /// </summary>
        private static TdrError.ErrorType load_stCSReqDegradeFamilyBuild(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqDegradeFamilyBuild == null)
            {
                obj.stCSReqDegradeFamilyBuild = new CSReqDegradeFamilyBuild();
            }
            result = obj.stCSReqDegradeFamilyBuild.load(ref srcBuf, cutVer);
            if (result != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return result;
            }
            return result;
        }

        /// <summary>
        /// Loads obj.stCSReqSearchFamilyStarEquip. Allocation happens at most once per body for
        /// this field; later calls reuse the same object.
        /// </summary>
        private static TdrError.ErrorType load_stCSReqSearchFamilyStarEquip(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqSearchFamilyStarEquip == null)
            {
                obj.stCSReqSearchFamilyStarEquip = new CSReqSearchFamilyStarEquip();
            }
            result = obj.stCSReqSearchFamilyStarEquip.load(ref srcBuf, cutVer);
            if (result != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return result;
            }
            return result;
        }

        /// <summary>
        /// Fills obj.stCSResSearchFamilyStarEquip by delegating to CSResSearchFamilyStarEquip.load
        /// with the caller's buffer and cutVer, then returns that call's result.
        /// </summary>
        private static TdrError.ErrorType load_stCSResSearchFamilyStarEquip(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSResSearchFamilyStarEquip == null)
            {
                obj.stCSResSearchFamilyStarEquip = new CSResSearchFamilyStarEquip();
            }
            result = obj.stCSResSearchFamilyStarEquip.load(ref srcBuf, cutVer);
            if (result != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return result;
            }
            return result;
        }

        /// <summary>
        /// Loads obj.stCSRepUpdatechFamilyStarEquip into a CSRepUpdatechFamilyStarEquip, using the
        /// field and type names exactly as declared. Otherwise it follows the same create-if-null,
        /// then load sequence.
        /// </summary>
        private static TdrError.ErrorType load_stCSRepUpdatechFamilyStarEquip(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSRepUpdatechFamilyStarEquip == null)
            {
                obj.stCSRepUpdatechFamilyStarEquip = new CSRepUpdatechFamilyStarEquip();
            }
            result = obj.stCSRepUpdatechFamilyStarEquip.load(ref srcBuf, cutVer);
            if (result != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return result;
            }
            return result;
        }

        /// <summary>
        /// Fills obj.stCSNotifyFamilyStarEquipValueFull. If the nested load stops with an error,
        /// the error value is all the caller learns; how far srcBuf moved depends on that load.
        /// </summary>
        private static TdrError.ErrorType load_stCSNotifyFamilyStarEquipValueFull(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSNotifyFamilyStarEquipValueFull == null)
            {
                obj.stCSNotifyFamilyStarEquipValueFull = new CSNotifyFamilyStarEquipValueFull();
            }
            result = obj.stCSNotifyFamilyStarEquipValueFull.load(ref srcBuf, cutVer);
            if (result != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return result;
            }
            return result;
        }

        /// <summary>
        /// Loads obj.stCSNotifyTengSheActStart via CSNotifyTengSheActStart.load. The loader keeps
        /// no state of its own; all effects go to obj and srcBuf.
        /// </summary>
        private static TdrError.ErrorType load_stCSNotifyTengSheActStart(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSNotifyTengSheActStart == null)
            {
                obj.stCSNotifyTengSheActStart = new CSNotifyTengSheActStart();
            }
            result = obj.stCSNotifyTengSheActStart.load(ref srcBuf, cutVer);
            if (result != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return result;
            }
            return result;
        }

        /// <summary>
        /// Fills obj.stCSNotifyTengSheActOver. With a null field a new CSNotifyTengSheActOver is
        /// made; otherwise the existing one receives the load.
        /// </summary>
        private static TdrError.ErrorType load_stCSNotifyTengSheActOver(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSNotifyTengSheActOver == null)
            {
                obj.stCSNotifyTengSheActOver = new CSNotifyTengSheActOver();
            }
            result = obj.stCSNotifyTengSheActOver.load(ref srcBuf, cutVer);
            if (result != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return result;
            }
            return result;
        }

        /// <summary>
        /// Loads obj.stCSReqOpenAutoStartFamilyAct. This method does not compare cutVer with
        /// anything; it only hands the value down so CSReqOpenAutoStartFamilyAct.load can use it.
        /// </summary>
        private static TdrError.ErrorType load_stCSReqOpenAutoStartFamilyAct(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqOpenAutoStartFamilyAct == null)
            {
                obj.stCSReqOpenAutoStartFamilyAct = new CSReqOpenAutoStartFamilyAct();
            }
            result = obj.stCSReqOpenAutoStartFamilyAct.load(ref srcBuf, cutVer);
            if (result != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return result;
            }
            return result;
        }

        /// <summary>
        /// Fills obj.stCSResOpenAutoStartFamilyAct. Whatever code CSResOpenAutoStartFamilyAct.load
        /// returns, TDR_NO_ERROR or not, is returned as is.
        /// </summary>
        private static TdrError.ErrorType load_stCSResOpenAutoStartFamilyAct(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSResOpenAutoStartFamilyAct == null)
            {
                obj.stCSResOpenAutoStartFamilyAct = new CSResOpenAutoStartFamilyAct();
            }
            result = obj.stCSResOpenAutoStartFamilyAct.load(ref srcBuf, cutVer);
            if (result != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return result;
            }
            return result;
        }

        /// <summary>
        /// Loads obj.stCSReqCloseAutoStartFamilyAct. The object is created before reading, so even
        /// an empty or short buffer leaves a non-null field, with the outcome shown only in the
        /// returned code.
        /// </summary>
        private static TdrError.ErrorType load_stCSReqCloseAutoStartFamilyAct(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqCloseAutoStartFamilyAct == null)
            {
                obj.stCSReqCloseAutoStartFamilyAct = new CSReqCloseAutoStartFamilyAct();
            }
            result = obj.stCSReqCloseAutoStartFamilyAct.load(ref srcBuf, cutVer);
            if (result != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return result;
            }
            return result;
        }

        /// <summary>
        /// Fills obj.stCSResCloseAutoStartFamilyAct. No other member of obj is read or changed, so
        /// loading this field has no effect on the others.
        /// </summary>
        private static TdrError.ErrorType load_stCSResCloseAutoStartFamilyAct(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSResCloseAutoStartFamilyAct == null)
            {
                obj.stCSResCloseAutoStartFamilyAct = new CSResCloseAutoStartFamilyAct();
            }
            result = obj.stCSResCloseAutoStartFamilyAct.load(ref srcBuf, cutVer);
            if (result != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return result;
            }
            return result;
        }

        /// <summary>
        /// Loads obj.stCSReqModifyFamilyActQuality. Reading into an existing instance, rather than
        /// building a fresh one each time, avoids an allocation on every decode after the first.
        /// </summary>
        private static TdrError.ErrorType load_stCSReqModifyFamilyActQuality(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqModifyFamilyActQuality == null)
            {
                obj.stCSReqModifyFamilyActQuality = new CSReqModifyFamilyActQuality();
            }
            result = obj.stCSReqModifyFamilyActQuality.load(ref srcBuf, cutVer);
            if (result != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return result;
            }
            return result;
        }

        /// <summary>
        /// Fills obj.stCSResModifyFamilyActQuality with the same create-if-null, load and return
        /// steps.
        /// </summary>
        private static TdrError.ErrorType load_stCSResModifyFamilyActQuality(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            // On a body whose field was already set by an earlier decode, this initial value is
            // still discarded, because load's result always replaces it.
            TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSResModifyFamilyActQuality == null)
            {
                obj.stCSResModifyFamilyActQuality = new CSResModifyFamilyActQuality();
            }
            result = obj.stCSResModifyFamilyActQuality.load(ref srcBuf, cutVer);
            if (result != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return result;
            }
            return result;
        }

        /// <summary>
        /// Loads obj.stCSReqStartFamilyActNow through CSReqStartFamilyActNow.load. Failure is
        /// reported only through the return value; nothing is thrown here.
        /// </summary>
        private static TdrError.ErrorType load_stCSReqStartFamilyActNow(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqStartFamilyActNow == null)
            {
                obj.stCSReqStartFamilyActNow = new CSReqStartFamilyActNow();
            }
            result = obj.stCSReqStartFamilyActNow.load(ref srcBuf, cutVer);
            if (result != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return result;
            }
            return result;
        }

        /// <summary>
        /// Fills obj.stCSNotifyFamilyActAwardState. srcBuf is passed by ref both into and out of
        /// this method, so the caller's buffer and the nested load's buffer are the same variable.
        /// </summary>
        private static TdrError.ErrorType load_stCSNotifyFamilyActAwardState(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSNotifyFamilyActAwardState == null)
            {
                obj.stCSNotifyFamilyActAwardState = new CSNotifyFamilyActAwardState();
            }
            result = obj.stCSNotifyFamilyActAwardState.load(ref srcBuf, cutVer);
            if (result != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return result;
            }
            return result;
        }

        /// <summary>
        /// Loads obj.stCSReqFamilyActAward. After the call the field always references a
        /// CSReqFamilyActAward, either the one that was there or a new one.
        /// </summary>
        private static TdrError.ErrorType load_stCSReqFamilyActAward(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqFamilyActAward == null)
            {
                obj.stCSReqFamilyActAward = new CSReqFamilyActAward();
            }
            result = obj.stCSReqFamilyActAward.load(ref srcBuf, cutVer);
            if (result != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return result;
            }
            return result;
        }

        /// <summary>
        /// Fills obj.stCSNotifyFamilyActState. The early return inside the if and the final return
        /// both pass on the nested load's value, so control flow does not change the result.
        /// </summary>
        private static TdrError.ErrorType load_stCSNotifyFamilyActState(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSNotifyFamilyActState == null)
            {
                obj.stCSNotifyFamilyActState = new CSNotifyFamilyActState();
            }
            result = obj.stCSNotifyFamilyActState.load(ref srcBuf, cutVer);
            if (result != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return result;
            }
            return result;
        }

        /// <summary>
        /// Loads obj.stCSNotifyPlayerFamilyActFinishState via
        /// CSNotifyPlayerFamilyActFinishState.load, with cutVer passed through untouched.
        /// </summary>
        private static TdrError.ErrorType load_stCSNotifyPlayerFamilyActFinishState(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSNotifyPlayerFamilyActFinishState == null)
            {
                obj.stCSNotifyPlayerFamilyActFinishState = new CSNotifyPlayerFamilyActFinishState();
            }
            result = obj.stCSNotifyPlayerFamilyActFinishState.load(ref srcBuf, cutVer);
            if (result != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return result;
            }
            return result;
        }

        /// <summary>
        /// Fills obj.stCSReqAddFamilyStarEquip. If obj itself were null, the first field access
        /// would throw, because the method does not check its obj argument.
        /// </summary>
        private static TdrError.ErrorType load_stCSReqAddFamilyStarEquip(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqAddFamilyStarEquip == null)
            {
                obj.stCSReqAddFamilyStarEquip = new CSReqAddFamilyStarEquip();
            }
            result = obj.stCSReqAddFamilyStarEquip.load(ref srcBuf, cutVer);
            if (result != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return result;
            }
            return result;
        }

        /// <summary>
        /// Loads obj.stCSResAddFamilyStarEquip. Only the field's null state decides whether to
        /// allocate; the buffer content plays no part in that choice.
        /// </summary>
        private static TdrError.ErrorType load_stCSResAddFamilyStarEquip(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSResAddFamilyStarEquip == null)
            {
                obj.stCSResAddFamilyStarEquip = new CSResAddFamilyStarEquip();
            }
            result = obj.stCSResAddFamilyStarEquip.load(ref srcBuf, cutVer);
            if (result != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return result;
            }
            return result;
        }

        /// <summary>
        /// Fills obj.stCSReqFamilyEquipAddStar. Whether the load ends in TDR_NO_ERROR or in an
        /// error code, the caller receives that code unchanged.
        /// </summary>
        private static TdrError.ErrorType load_stCSReqFamilyEquipAddStar(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqFamilyEquipAddStar == null)
            {
                obj.stCSReqFamilyEquipAddStar = new CSReqFamilyEquipAddStar();
            }
            result = obj.stCSReqFamilyEquipAddStar.load(ref srcBuf, cutVer);
            if (result != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return result;
            }
            return result;
        }

        /// <summary>
        /// Loads obj.stCSResFamilyEquipAddStar. Values left in a reused instance by an earlier
        /// decode are only changed where CSResFamilyEquipAddStar.load writes them.
        /// </summary>
        private static TdrError.ErrorType load_stCSResFamilyEquipAddStar(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSResFamilyEquipAddStar == null)
            {
                obj.stCSResFamilyEquipAddStar = new CSResFamilyEquipAddStar();
            }
            result = obj.stCSResFamilyEquipAddStar.load(ref srcBuf, cutVer);
            if (result != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return result;
            }
            return result;
        }

        /// <summary>
        /// Fills obj.stCSReqFamilyStarEquipList by handing srcBuf and cutVer to
        /// CSReqFamilyStarEquipList.load.
        /// </summary>
        private static TdrError.ErrorType load_stCSReqFamilyStarEquipList(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqFamilyStarEquipList == null)
            {
                obj.stCSReqFamilyStarEquipList = new CSReqFamilyStarEquipList();
            }
            result = obj.stCSReqFamilyStarEquipList.load(ref srcBuf, cutVer);
            if (result != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return result;
            }
            return result;
        }

        /// <summary>
        /// Loads obj.stCSResFamilyStarEquipList. Any list sizes or element counts are handled
        /// inside CSResFamilyStarEquipList.load; this wrapper sees only the final error code.
        /// </summary>
        private static TdrError.ErrorType load_stCSResFamilyStarEquipList(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSResFamilyStarEquipList == null)
            {
                obj.stCSResFamilyStarEquipList = new CSResFamilyStarEquipList();
            }
            result = obj.stCSResFamilyStarEquipList.load(ref srcBuf, cutVer);
            if (result != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return result;
            }
            return result;
        }

        /// <summary>
        /// Fills obj.stCSNotifyFamilyStarEquipInfo with the same create-if-null step, then the
        /// nested load, then an unchanged return of its result.
        /// </summary>
        private static TdrError.ErrorType load_stCSNotifyFamilyStarEquipInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSNotifyFamilyStarEquipInfo == null)
            {
                obj.stCSNotifyFamilyStarEquipInfo = new CSNotifyFamilyStarEquipInfo();
            }
            result = obj.stCSNotifyFamilyStarEquipInfo.load(ref srcBuf, cutVer);
            if (result != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return result;
            }
            return result;
        }

        /// <summary>
        /// Loads obj.stCSReqHelpFamilyMemberStar. Calling this on two different bodies gives each
        /// body its own CSReqHelpFamilyMemberStar, since the check and the assignment both go
        /// through obj.
        /// </summary>
        private static TdrError.ErrorType load_stCSReqHelpFamilyMemberStar(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqHelpFamilyMemberStar == null)
            {
                obj.stCSReqHelpFamilyMemberStar = new CSReqHelpFamilyMemberStar();
            }
            result = obj.stCSReqHelpFamilyMemberStar.load(ref srcBuf, cutVer);
            if (result != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return result;
            }
            return result;
        }

        /// <summary>
        /// Fills obj.stCSResHelpFamilyMemberStar. When the load succeeds, the caller gets
        /// TDR_NO_ERROR and can go on reading from the same srcBuf.
        /// </summary>
        private static TdrError.ErrorType load_stCSResHelpFamilyMemberStar(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSResHelpFamilyMemberStar == null)
            {
                obj.stCSResHelpFamilyMemberStar = new CSResHelpFamilyMemberStar();
            }
            result = obj.stCSResHelpFamilyMemberStar.load(ref srcBuf, cutVer);
            if (result != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return result;
            }
            return result;
        }

        /// <summary>
        /// Loads obj.stCSReqGetBackFamilyStarEquip via CSReqGetBackFamilyStarEquip.load, reusing
        /// any instance already present.
        /// </summary>
        private static TdrError.ErrorType load_stCSReqGetBackFamilyStarEquip(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqGetBackFamilyStarEquip == null)
            {
                obj.stCSReqGetBackFamilyStarEquip = new CSReqGetBackFamilyStarEquip();
            }
            result = obj.stCSReqGetBackFamilyStarEquip.load(ref srcBuf, cutVer);
            if (result != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return result;
            }
            return result;
        }

        /// <summary>
        /// Fills obj.stCSResGetBackFamilyStarEquip. The returned code comes straight from
        /// CSResGetBackFamilyStarEquip.load, with no mapping to other error values.
        /// </summary>
        private static TdrError.ErrorType load_stCSResGetBackFamilyStarEquip(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSResGetBackFamilyStarEquip == null)
            {
                obj.stCSResGetBackFamilyStarEquip = new CSResGetBackFamilyStarEquip();
            }
            result = obj.stCSResGetBackFamilyStarEquip.load(ref srcBuf, cutVer);
            if (result != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return result;
            }
            return result;
        }

        /// <summary>
        /// Loads obj.stCSNotifyCityWarStart. The field is set before reading, so a partial failure
        /// still leaves a CSNotifyCityWarStart attached to obj.
        /// </summary>
        private static TdrError.ErrorType load_stCSNotifyCityWarStart(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSNotifyCityWarStart == null)
            {
                obj.stCSNotifyCityWarStart = new CSNotifyCityWarStart();
            }
            result = obj.stCSNotifyCityWarStart.load(ref srcBuf, cutVer);
            if (result != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return result;
            }
            return result;
        }

        /// <summary>
        /// Fills obj.stCSReqEnterCityWar by the same create-if-null, then load sequence, forwarding
        /// cutVer as received.
        /// </summary>
        private static TdrError.ErrorType load_stCSReqEnterCityWar(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqEnterCityWar == null)
            {
                obj.stCSReqEnterCityWar = new CSReqEnterCityWar();
            }
            result = obj.stCSReqEnterCityWar.load(ref srcBuf, cutVer);
            if (result != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return result;
            }
            return result;
        }

        /// <summary>
        /// Loads obj.stCSReqGetCityWarState. The nested load gets the caller's own buffer variable
        /// by ref, not a copy.
        /// </summary>
        private static TdrError.ErrorType load_stCSReqGetCityWarState(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqGetCityWarState == null)
            {
                obj.stCSReqGetCityWarState = new CSReqGetCityWarState();
            }
            result = obj.stCSReqGetCityWarState.load(ref srcBuf, cutVer);
            if (result != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return result;
            }
            return result;
        }

        /// <summary>
        /// Fills obj.stCSResGetCityWarState. A second decode into the same body reuses the
        /// CSResGetCityWarState from the first.
        /// </summary>
        private static TdrError.ErrorType load_stCSResGetCityWarState(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSResGetCityWarState == null)
            {
                obj.stCSResGetCityWarState = new CSResGetCityWarState();
            }
            result = obj.stCSResGetCityWarState.load(ref srcBuf, cutVer);
            if (result != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return result;
            }
            return result;
        }

        /// <summary>
        /// Loads obj.stCSReqBidCityWar through CSReqBidCityWar.load and returns its error code
        /// unchanged.
        /// </summary>
        private static TdrError.ErrorType load_stCSReqBidCityWar(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqBidCityWar == null)
            {
                obj.stCSReqBidCityWar = new CSReqBidCityWar();
            }
            result = obj.stCSReqBidCityWar.load(ref srcBuf, cutVer);
            if (result != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return result;
            }
            return result;
        }

        /// <summary>
        /// Fills obj.stCSReqCityWarInfo. The method adds no validation of its own, so any check on
        /// the data happens inside CSReqCityWarInfo.load.
        /// </summary>
        private static TdrError.ErrorType load_stCSReqCityWarInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqCityWarInfo == null)
            {
                obj.stCSReqCityWarInfo = new CSReqCityWarInfo();
            }
            result = obj.stCSReqCityWarInfo.load(ref srcBuf, cutVer);
            if (result != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return result;
            }
            return result;
        }

        /// <summary>
        /// Loads obj.stCSResCityWarInfo. When the field is null, exactly one CSResCityWarInfo is
        /// allocated; when it is set, none is.
        /// </summary>
        private static TdrError.ErrorType load_stCSResCityWarInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSResCityWarInfo == null)
            {
                obj.stCSResCityWarInfo = new CSResCityWarInfo();
            }
            result = obj.stCSResCityWarInfo.load(ref srcBuf, cutVer);
            if (result != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return result;
            }
            return result;
        }

        /// <summary>
        /// Fills obj.stCSNotifyCWPointInfo via CSNotifyCWPointInfo.load, using the names exactly as
        /// declared. Its buffer and cutVer handling match the other loaders.
        /// </summary>
        private static TdrError.ErrorType load_stCSNotifyCWPointInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSNotifyCWPointInfo == null)
            {
                obj.stCSNotifyCWPointInfo = new CSNotifyCWPointInfo();
            }
            result = obj.stCSNotifyCWPointInfo.load(ref srcBuf, cutVer);
            if (result != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return result;
            }
            return result;
        }

        /// <summary>
        /// Loads obj.stCSNotifyBossChange. A failure code from the nested load ends this method at
        /// once, and the field keeps the object.
        /// </summary>
        private static TdrError.ErrorType load_stCSNotifyBossChange(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSNotifyBossChange == null)
            {
                obj.stCSNotifyBossChange = new CSNotifyBossChange();
            }
            result = obj.stCSNotifyBossChange.load(ref srcBuf, cutVer);
            if (result != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return result;
            }
            return result;
        }

        /// <summary>
        /// Fills obj.stCSNotifyCityWarEnd, the last loader in this group, with the same
        /// create-if-null, load and unchanged-return steps as the ones before it.
        /// </summary>
        private static TdrError.ErrorType load_stCSNotifyCityWarEnd(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSNotifyCityWarEnd == null)
            {
                obj.stCSNotifyCityWarEnd = new CSNotifyCityWarEnd();
            }
            // As in each loader here, this nested call decides both the buffer's state afterwards
            // and the returned code.
            result = obj.stCSNotifyCityWarEnd.load(ref srcBuf, cutVer);
            if (result != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return result;
            }
            return result;
        }
    }
}
