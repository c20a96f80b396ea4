/*
 * Fills in and serializes members of the CSMsgBody union, one member per selector value. Each
 * construct_ helper makes sure its member exists, allocating it only when the field is null, then
 * calls that member's construct and returns its error code. The buffer overload of pack checks the
 * byte array, wraps it in a TdrWriteBuf and, on success, hands back the buffer reference and the
 * byte count written. The TdrWriteBuf overload clamps the cut version, looks up a pack delegate in
 * packDict by selector and runs it. Each pack_ helper rejects a null member and otherwise passes
 * the same write buffer and cut version to the member's own pack.
 */
namespace net
{
    public partial class CSMsgBody
    {
        /// <summary>
        /// Makes sure stCSResSetCityTaxRate holds a CSResSetCityTaxRate and runs its construct. An
        /// existing instance is kept and constructed in place, not replaced, so other references to
        /// it still point at the same object.
        /// </summary>
        private static TdrError.ErrorType construct_stCSResSetCityTaxRate(CSMsgBody obj)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            // A new object is allocated only when the field is null, so calling this helper twice
            // creates at most one instance.
            if (obj.stCSResSetCityTaxRate == null)
            {
                obj.stCSResSetCityTaxRate = new CSResSetCityTaxRate();
            }
            // The member's own construct result is the only error this helper can produce. The
            // early return and the final return give back the same value.
            ret = obj.stCSResSetCityTaxRate.construct();
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            return ret;
        }

        /// <summary>
        /// Lazily creates stCSReqGetForceLegionList, then constructs it. If construct fails, the
        /// error is returned unchanged and the newly assigned object stays in the field.
        /// </summary>
        private static TdrError.ErrorType construct_stCSReqGetForceLegionList(CSMsgBody obj)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqGetForceLegionList == null)
            {
                obj.stCSReqGetForceLegionList = new CSReqGetForceLegionList();
            }
            ret = obj.stCSReqGetForceLegionList.construct();
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            return ret;
        }

        /// <summary>
        /// Creates stCSResGetForceLegionList when it is null and returns whatever
        /// CSResGetForceLegionList.construct reports. It never produces an error of its own.
        /// </summary>
        private static TdrError.ErrorType construct_stCSResGetForceLegionList(CSMsgBody obj)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSResGetForceLegionList == null)
            {
                obj.stCSResGetForceLegionList = new CSResGetForceLegionList();
            }
            ret = obj.stCSResGetForceLegionList.construct();
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            return ret;
        }

        /// <summary>
        /// Makes sure stCSReqSetCityStationLegion is set before constructing it. That way construct
        /// is never called on a null reference.
        /// </summary>
        private static TdrError.ErrorType construct_stCSReqSetCityStationLegion(CSMsgBody obj)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqSetCityStationLegion == null)
            {
                obj.stCSReqSetCityStationLegion = new CSReqSetCityStationLegion();
            }
            ret = obj.stCSReqSetCityStationLegion.construct();
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            return ret;
        }

        /// <summary>
        /// Allocates stCSResSetCityStationLegion when missing, then delegates to its construct. The
        /// result is TDR_NO_ERROR only if that call succeeds.
        /// </summary>
        private static TdrError.ErrorType construct_stCSResSetCityStationLegion(CSMsgBody obj)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSResSetCityStationLegion == null)
            {
                obj.stCSResSetCityStationLegion = new CSResSetCityStationLegion();
            }
            ret = obj.stCSResSetCityStationLegion.construct();
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            return ret;
        }

        /// <summary>
        /// Makes sure stCSReqReplaceCityDefender exists and constructs it. A member that is already
        /// present is reused rather than reallocated.
        /// </summary>
        private static TdrError.ErrorType construct_stCSReqReplaceCityDefender(CSMsgBody obj)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqReplaceCityDefender == null)
            {
                obj.stCSReqReplaceCityDefender = new CSReqReplaceCityDefender();
            }
            ret = obj.stCSReqReplaceCityDefender.construct();
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            return ret;
        }

        /// <summary>
        /// Creates stCSResReplaceCityDefender on first use, then constructs it. The error code
        /// comes directly from the member.
        /// </summary>
        private static TdrError.ErrorType construct_stCSResReplaceCityDefender(CSMsgBody obj)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSResReplaceCityDefender == null)
            {
                obj.stCSResReplaceCityDefender = new CSResReplaceCityDefender();
            }
            ret = obj.stCSResReplaceCityDefender.construct();
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            return ret;
        }

        /// <summary>
        /// Fills stCSReqGetCityOutputList with a new CSReqGetCityOutputList when null, then returns
        /// the result of that member's construct.
        /// </summary>
        private static TdrError.ErrorType construct_stCSReqGetCityOutputList(CSMsgBody obj)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqGetCityOutputList == null)
            {
                obj.stCSReqGetCityOutputList = new CSReqGetCityOutputList();
            }
            ret = obj.stCSReqGetCityOutputList.construct();
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            return ret;
        }

        /// <summary>
        /// Lazily creates the CSResGetCityOutputList held in stCSResGetCityOutputList and runs its
        /// construct. A failure is passed straight back to the caller.
        /// </summary>
        private static TdrError.ErrorType construct_stCSResGetCityOutputList(CSMsgBody obj)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSResGetCityOutputList == null)
            {
                obj.stCSResGetCityOutputList = new CSResGetCityOutputList();
            }
            ret = obj.stCSResGetCityOutputList.construct();
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            return ret;
        }

        /// <summary>
        /// Makes sure stCSReqGetCityOutput exists, then constructs it. Repeated calls reuse the
        /// same object.
        /// </summary>
        private static TdrError.ErrorType construct_stCSReqGetCityOutput(CSMsgBody obj)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqGetCityOutput == null)
            {
                obj.stCSReqGetCityOutput = new CSReqGetCityOutput();
            }
            ret = obj.stCSReqGetCityOutput.construct();
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            return ret;
        }

        /// <summary>
        /// Creates stCSResGetCityOutput if absent and returns that member's construct result
        /// unchanged.
        /// </summary>
        private static TdrError.ErrorType construct_stCSResGetCityOutput(CSMsgBody obj)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSResGetCityOutput == null)
            {
                obj.stCSResGetCityOutput = new CSResGetCityOutput();
            }
            ret = obj.stCSResGetCityOutput.construct();
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            return ret;
        }

        /// <summary>
        /// Allocates stCSReqGetSgzKingHist when null, then constructs it. Only the member's
        /// construct can make this helper report an error.
        /// </summary>
        private static TdrError.ErrorType construct_stCSReqGetSgzKingHist(CSMsgBody obj)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqGetSgzKingHist == null)
            {
                obj.stCSReqGetSgzKingHist = new CSReqGetSgzKingHist();
            }
            ret = obj.stCSReqGetSgzKingHist.construct();
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            return ret;
        }

        /// <summary>
        /// Makes sure stCSResGetSgzKingHist is set and constructs it. The field keeps the instance
        /// even if construct fails.
        /// </summary>
        private static TdrError.ErrorType construct_stCSResGetSgzKingHist(CSMsgBody obj)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSResGetSgzKingHist == null)
            {
                obj.stCSResGetSgzKingHist = new CSResGetSgzKingHist();
            }
            ret = obj.stCSResGetSgzKingHist.construct();
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            return ret;
        }

        /// <summary>
        /// Lazily creates stCSReqCanBaiGuandu and returns the result of its construct.
        /// </summary>
        private static TdrError.ErrorType construct_stCSReqCanBaiGuandu(CSMsgBody obj)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqCanBaiGuandu == null)
            {
                obj.stCSReqCanBaiGuandu = new CSReqCanBaiGuandu();
            }
            ret = obj.stCSReqCanBaiGuandu.construct();
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            return ret;
        }

        /// <summary>
        /// Makes sure stCSReqGuanduCanBaiInfo exists, then constructs it. An existing object is
        /// constructed in place.
        /// </summary>
        private static TdrError.ErrorType construct_stCSReqGuanduCanBaiInfo(CSMsgBody obj)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqGuanduCanBaiInfo == null)
            {
                obj.stCSReqGuanduCanBaiInfo = new CSReqGuanduCanBaiInfo();
            }
            ret = obj.stCSReqGuanduCanBaiInfo.construct();
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            return ret;
        }

        /// <summary>
        /// Creates stCSNotifyGuanduCanBaiInfo when null, then passes back the error code from its
        /// construct.
        /// </summary>
        private static TdrError.ErrorType construct_stCSNotifyGuanduCanBaiInfo(CSMsgBody obj)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSNotifyGuanduCanBaiInfo == null)
            {
                obj.stCSNotifyGuanduCanBaiInfo = new CSNotifyGuanduCanBaiInfo();
            }
            ret = obj.stCSNotifyGuanduCanBaiInfo.construct();
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            return ret;
        }

        /// <summary>
        /// The field is named stCSReqListJob, but it holds a CSReqGuanduListJob. That type is what
        /// gets allocated here before construct runs.
        /// </summary>
        private static TdrError.ErrorType construct_stCSReqListJob(CSMsgBody obj)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqListJob == null)
            {
                obj.stCSReqListJob = new CSReqGuanduListJob();
            }
            ret = obj.stCSReqListJob.construct();
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            return ret;
        }

        /// <summary>
        /// stCSResListJob is filled with a CSResGuanduListJob when null. Its construct result is
        /// returned as is.
        /// </summary>
        private static TdrError.ErrorType construct_stCSResListJob(CSMsgBody obj)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSResListJob == null)
            {
                obj.stCSResListJob = new CSResGuanduListJob();
            }
            ret = obj.stCSResListJob.construct();
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            return ret;
        }

        /// <summary>
        /// Allocates a CSReqGuanduSelectJob into stCSReqSelectJob when missing, then constructs it.
        /// </summary>
        private static TdrError.ErrorType construct_stCSReqSelectJob(CSMsgBody obj)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqSelectJob == null)
            {
                obj.stCSReqSelectJob = new CSReqGuanduSelectJob();
            }
            ret = obj.stCSReqSelectJob.construct();
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            return ret;
        }

        /// <summary>
        /// Makes sure stCSResSelectJob holds a CSResGuanduSelectJob and runs its construct. An
        /// existing instance is reused.
        /// </summary>
        private static TdrError.ErrorType construct_stCSResSelectJob(CSMsgBody obj)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSResSelectJob == null)
            {
                obj.stCSResSelectJob = new CSResGuanduSelectJob();
            }
            ret = obj.stCSResSelectJob.construct();
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            return ret;
        }

        /// <summary>
        /// stCSReqUpgradeJob is given a CSReqGuanduUpgradeJob on first use. The error from that
        /// member's construct is returned.
        /// </summary>
        private static TdrError.ErrorType construct_stCSReqUpgradeJob(CSMsgBody obj)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqUpgradeJob == null)
            {
                obj.stCSReqUpgradeJob = new CSReqGuanduUpgradeJob();
            }
            ret = obj.stCSReqUpgradeJob.construct();
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            return ret;
        }

        /// <summary>
        /// Lazily creates the CSResGuanduUpgradeJob in stCSResUpgradeJob and constructs it. A
        /// failure leaves the new object assigned.
        /// </summary>
        private static TdrError.ErrorType construct_stCSResUpgradeJob(CSMsgBody obj)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSResUpgradeJob == null)
            {
                obj.stCSResUpgradeJob = new CSResGuanduUpgradeJob();
            }
            ret = obj.stCSResUpgradeJob.construct();
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            return ret;
        }

        /// <summary>
        /// Makes sure stCSNotifyGuandubalance exists, then returns the result of its construct.
        /// </summary>
        private static TdrError.ErrorType construct_stCSNotifyGuandubalance(CSMsgBody obj)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSNotifyGuandubalance == null)
            {
                obj.stCSNotifyGuandubalance = new CSNotifyGuandubalance();
            }
            ret = obj.stCSNotifyGuandubalance.construct();
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            return ret;
        }

        /// <summary>
        /// stCSNotifyBattleField holds a CSNotifyGuanduBattleFieldInfo, which is allocated here
        /// when null and then constructed.
        /// </summary>
        private static TdrError.ErrorType construct_stCSNotifyBattleField(CSMsgBody obj)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSNotifyBattleField == null)
            {
                obj.stCSNotifyBattleField = new CSNotifyGuanduBattleFieldInfo();
            }
            ret = obj.stCSNotifyBattleField.construct();
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            return ret;
        }

        /// <summary>
        /// stCSNotifyJobChg holds a CSNotifyGuanduBattleJobChg, which is created on demand before
        /// construct is called.
        /// </summary>
        private static TdrError.ErrorType construct_stCSNotifyJobChg(CSMsgBody obj)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSNotifyJobChg == null)
            {
                obj.stCSNotifyJobChg = new CSNotifyGuanduBattleJobChg();
            }
            ret = obj.stCSNotifyJobChg.construct();
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            return ret;
        }

        /// <summary>
        /// Creates stCSNotifyGuanduBattleSummary if null and returns its construct result
        /// unchanged.
        /// </summary>
        private static TdrError.ErrorType construct_stCSNotifyGuanduBattleSummary(CSMsgBody obj)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSNotifyGuanduBattleSummary == null)
            {
                obj.stCSNotifyGuanduBattleSummary = new CSNotifyGuanduBattleSummary();
            }
            ret = obj.stCSNotifyGuanduBattleSummary.construct();
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            return ret;
        }

        /// <summary>
        /// Makes sure stCSResEnterGuanduBattle exists and constructs it. Repeated calls do not
        /// allocate again.
        /// </summary>
        private static TdrError.ErrorType construct_stCSResEnterGuanduBattle(CSMsgBody obj)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSResEnterGuanduBattle == null)
            {
                obj.stCSResEnterGuanduBattle = new CSResEnterGuanduBattle();
            }
            ret = obj.stCSResEnterGuanduBattle.construct();
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            return ret;
        }

        /// <summary>
        /// Lazily allocates stCSReqGuanduRankInfo and returns the error code from its construct.
        /// </summary>
        private static TdrError.ErrorType construct_stCSReqGuanduRankInfo(CSMsgBody obj)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqGuanduRankInfo == null)
            {
                obj.stCSReqGuanduRankInfo = new CSReqGuanduRankInfo();
            }
            ret = obj.stCSReqGuanduRankInfo.construct();
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            return ret;
        }

        /// <summary>
        /// Makes sure stCSResGuanduRankInfo is set, then constructs it. Only that call can produce
        /// a non-success result.
        /// </summary>
        private static TdrError.ErrorType construct_stCSResGuanduRankInfo(CSMsgBody obj)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSResGuanduRankInfo == null)
            {
                obj.stCSResGuanduRankInfo = new CSResGuanduRankInfo();
            }
            ret = obj.stCSResGuanduRankInfo.construct();
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            return ret;
        }

        /// <summary>
        /// Creates a CSReqGetExpWish in stReqGetExpWish when null, then constructs it. Note that
        /// this field name uses the st prefix without CS.
        /// </summary>
        private static TdrError.ErrorType construct_stReqGetExpWish(CSMsgBody obj)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stReqGetExpWish == null)
            {
                obj.stReqGetExpWish = new CSReqGetExpWish();
            }
            ret = obj.stReqGetExpWish.construct();
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            return ret;
        }

        /// <summary>
        /// Makes sure stResGetExpWish holds a CSResGetExpWish and returns its construct result.
        /// </summary>
        private static TdrError.ErrorType construct_stResGetExpWish(CSMsgBody obj)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stResGetExpWish == null)
            {
                obj.stResGetExpWish = new CSResGetExpWish();
            }
            ret = obj.stResGetExpWish.construct();
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            return ret;
        }

        /// <summary>
        /// Allocates stReqDoExpWish when missing and runs construct on it. An existing object is
        /// kept.
        /// </summary>
        private static TdrError.ErrorType construct_stReqDoExpWish(CSMsgBody obj)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stReqDoExpWish == null)
            {
                obj.stReqDoExpWish = new CSReqDoExpWish();
            }
            ret = obj.stReqDoExpWish.construct();
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            return ret;
        }

        /// <summary>
        /// Lazily creates stResDoExpWish and passes back the error code from its construct.
        /// </summary>
        private static TdrError.ErrorType construct_stResDoExpWish(CSMsgBody obj)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stResDoExpWish == null)
            {
                obj.stResDoExpWish = new CSResDoExpWish();
            }
            ret = obj.stResDoExpWish.construct();
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            return ret;
        }

        /// <summary>
        /// Makes sure stNotifyExpWish exists, then constructs it. A failure is returned unchanged
        /// and the field stays assigned.
        /// </summary>
        private static TdrError.ErrorType construct_stNotifyExpWish(CSMsgBody obj)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stNotifyExpWish == null)
            {
                obj.stNotifyExpWish = new CSNotifyExpWish();
            }
            ret = obj.stNotifyExpWish.construct();
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            return ret;
        }

        /// <summary>
        /// Creates stCSNotifyRoleTreasureMapInfo on first use, then returns the result of its
        /// construct.
        /// </summary>
        private static TdrError.ErrorType construct_stCSNotifyRoleTreasureMapInfo(CSMsgBody obj)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSNotifyRoleTreasureMapInfo == null)
            {
                obj.stCSNotifyRoleTreasureMapInfo = new CSNotifyRoleTreasureMapInfo();
            }
            ret = obj.stCSNotifyRoleTreasureMapInfo.construct();
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            return ret;
        }

        /// <summary>
        /// Makes sure stCSReqUpgradeTreasureMap is set and constructs it. Repeated calls reuse the
        /// same instance.
        /// </summary>
        private static TdrError.ErrorType construct_stCSReqUpgradeTreasureMap(CSMsgBody obj)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqUpgradeTreasureMap == null)
            {
                obj.stCSReqUpgradeTreasureMap = new CSReqUpgradeTreasureMap();
            }
            ret = obj.stCSReqUpgradeTreasureMap.construct();
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            return ret;
        }

        /// <summary>
        /// Allocates the CSRspUpgradeTreasureMap in stCSRspUpgradeTreasureMap when null. Its
        /// construct outcome is what this helper returns.
        /// </summary>
        private static TdrError.ErrorType construct_stCSRspUpgradeTreasureMap(CSMsgBody obj)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSRspUpgradeTreasureMap == null)
            {
                obj.stCSRspUpgradeTreasureMap = new CSRspUpgradeTreasureMap();
            }
            ret = obj.stCSRspUpgradeTreasureMap.construct();
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            return ret;
        }

        /// <summary>
        /// Lazily creates stCSReqGetTreasureHuntPos, then returns the error code from its
        /// construct.
        /// </summary>
        private static TdrError.ErrorType construct_stCSReqGetTreasureHuntPos(CSMsgBody obj)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqGetTreasureHuntPos == null)
            {
                obj.stCSReqGetTreasureHuntPos = new CSReqGetTreasureHuntPos();
            }
            ret = obj.stCSReqGetTreasureHuntPos.construct();
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            return ret;
        }

        /// <summary>
        /// Makes sure stCSRspGetTreasureHuntPos exists and constructs it. The member's result
        /// passes straight through.
        /// </summary>
        private static TdrError.ErrorType construct_stCSRspGetTreasureHuntPos(CSMsgBody obj)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSRspGetTreasureHuntPos == null)
            {
                obj.stCSRspGetTreasureHuntPos = new CSRspGetTreasureHuntPos();
            }
            ret = obj.stCSRspGetTreasureHuntPos.construct();
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            return ret;
        }

        /// <summary>
        /// Creates stCSNotifyTreasureMapEvent when null, then runs its construct. An existing
        /// instance is constructed in place.
        /// </summary>
        private static TdrError.ErrorType construct_stCSNotifyTreasureMapEvent(CSMsgBody obj)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSNotifyTreasureMapEvent == null)
            {
                obj.stCSNotifyTreasureMapEvent = new CSNotifyTreasureMapEvent();
            }
            ret = obj.stCSNotifyTreasureMapEvent.construct();
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            return ret;
        }

        /// <summary>
        /// Makes sure stCSReqShowTreasureMapLotteryAward is allocated before it is constructed, and
        /// returns that result.
        /// </summary>
        private static TdrError.ErrorType construct_stCSReqShowTreasureMapLotteryAward(CSMsgBody obj)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqShowTreasureMapLotteryAward == null)
            {
                obj.stCSReqShowTreasureMapLotteryAward = new CSReqShowTreasureMapLotteryAward();
            }
            ret = obj.stCSReqShowTreasureMapLotteryAward.construct();
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            return ret;
        }

        /// <summary>
        /// Lazily creates stCSRspShowTreasureMapLotteryAward and returns what its construct
        /// reports.
        /// </summary>
        private static TdrError.ErrorType construct_stCSRspShowTreasureMapLotteryAward(CSMsgBody obj)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSRspShowTreasureMapLotteryAward == null)
            {
                obj.stCSRspShowTreasureMapLotteryAward = new CSRspShowTreasureMapLotteryAward();
            }
            ret = obj.stCSRspShowTreasureMapLotteryAward.construct();
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            return ret;
        }

        /// <summary>
        /// Allocates stCSReqGetTreasureMapLotteryAward on demand, then constructs it. Only that
        /// call can yield an error.
        /// </summary>
        private static TdrError.ErrorType construct_stCSReqGetTreasureMapLotteryAward(CSMsgBody obj)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqGetTreasureMapLotteryAward == null)
            {
                obj.stCSReqGetTreasureMapLotteryAward = new CSReqGetTreasureMapLotteryAward();
            }
            ret = obj.stCSReqGetTreasureMapLotteryAward.construct();
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            return ret;
        }

        /// <summary>
        /// Makes sure stCSRspGetTreasureMapLotteryAward exists and returns its construct result. A
        /// failure leaves the new object in place.
        /// </summary>
        private static TdrError.ErrorType construct_stCSRspGetTreasureMapLotteryAward(CSMsgBody obj)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSRspGetTreasureMapLotteryAward == null)
            {
                obj.stCSRspGetTreasureMapLotteryAward = new CSRspGetTreasureMapLotteryAward();
            }
            ret = obj.stCSRspGetTreasureMapLotteryAward.construct();
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            return ret;
        }

        /// <summary>
        /// Creates stCSNotifyTreasureMapPWorldOpen when null, then constructs it. Repeated calls
        /// reuse one instance.
        /// </summary>
        private static TdrError.ErrorType construct_stCSNotifyTreasureMapPWorldOpen(CSMsgBody obj)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSNotifyTreasureMapPWorldOpen == null)
            {
                obj.stCSNotifyTreasureMapPWorldOpen = new CSNotifyTreasureMapPWorldOpen();
            }
            ret = obj.stCSNotifyTreasureMapPWorldOpen.construct();
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            return ret;
        }

        /// <summary>
        /// Unlike its neighbours, this field has no st prefix and shares its name with its type,
        /// CSReqNanManLeaveBattleField. It is created if null, then constructed.
        /// </summary>
        private static TdrError.ErrorType construct_CSReqNanManLeaveBattleField(CSMsgBody obj)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.CSReqNanManLeaveBattleField == null)
            {
                obj.CSReqNanManLeaveBattleField = new CSReqNanManLeaveBattleField();
            }
            ret = obj.CSReqNanManLeaveBattleField.construct();
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            return ret;
        }

        /// <summary>
        /// Serializes the member picked by selector into a caller-supplied byte array, limited to
        /// size bytes. On success, usedSize receives the number of bytes written and buffer
        /// receives the write buffer's begin pointer.
        /// </summary>
        public TdrError.ErrorType pack(long selector, ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // Rejects an empty array, and any size larger than the array. For example, a 64-byte
            // buffer with size 100 fails here before anything is written.
            if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            // Wraps the array and limit in a TdrWriteBuf so that the shared pack overload below
            // does the real work.
            TdrWriteBuf destBuf = new TdrWriteBuf(ref  buffer, size);
            // All version handling and selector dispatch happen in the TdrWriteBuf overload. This
            // method only adapts the array interface.
            TdrError.ErrorType iRet = pack(selector, ref destBuf, cutVer);
            if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
            {
                // buffer and usedSize are assigned only on success. If packing fails, the caller's
                // reference and count are left as they were passed in.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return iRet;

        }

        /// <summary>
        /// Picks the pack delegate registered for selector in packDict and runs it against destBuf,
        /// after bringing cutVer into the range the code accepts.
        /// </summary>
        public TdrError.ErrorType pack(long selector, ref TdrWriteBuf destBuf, uint cutVer)
        {
            // A cutVer of 0, or one above CURRVERSION, is treated as CURRVERSION. For example, if
            // CURRVERSION were 10, passing 0 or 15 would pack as version 10, while 7 would stay 7.
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            // After clamping, a version still below BASEVERSION cannot be packed, so this returns
            // TDR_ERR_CUTVER_TOO_SMALL without touching the buffer.
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // TryGetValue leaves PackFunction null when the selector has no entry. The null check
            // below handles that case.
            DelegatePack PackFunction = null;
            packDict.TryGetValue(selector, out PackFunction);
            // A selector with no registered delegate writes nothing and still reports
            // TDR_NO_ERROR. Callers cannot tell this apart from a successful pack by the return
            // value alone.
            if (PackFunction == null)
            {
                return TdrError.ErrorType.TDR_NO_ERROR;
            }
            // The delegate receives this object, the same write buffer by reference and the
            // clamped cutVer. Its result becomes the return value.
            return PackFunction(this, ref destBuf, cutVer);
        }

        /// <summary>
        /// Packs stCSReqAccLogin for its selector. Unlike the construct_ helpers, the pack_ helpers
        /// never allocate: a null member fails rather than being created.
        /// </summary>
        private static TdrError.ErrorType pack_stCSReqAccLogin(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqAccLogin == null)
            {
                // A null member means the selector chose a union field that was never filled in,
                // so nothing is written and this specific error is returned.
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            // The member writes itself into destBuf using the cutVer already clamped by the
            // dispatching pack method.
            ret = obj.stCSReqAccLogin.pack(ref destBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }

        /// <summary>
        /// Writes stCSResAccLogin, or returns TDR_ERR_UNION_SELECTE_FIELD_IS_NULL when that member
        /// is unset.
        /// </summary>
        private static TdrError.ErrorType pack_stCSResAccLogin(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSResAccLogin == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            ret = obj.stCSResAccLogin.pack(ref destBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }

        /// <summary>
        /// Packs stCSReqGetRoleList. A null field fails before any bytes are written, and otherwise
        /// the member's pack result is returned.
        /// </summary>
        private static TdrError.ErrorType pack_stCSReqGetRoleList(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqGetRoleList == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            ret = obj.stCSReqGetRoleList.pack(ref destBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }

        /// <summary>
        /// Delegates to stCSResGetRoleList.pack with the same buffer and version. It fails only if
        /// the member is null or its pack fails.
        /// </summary>
        private static TdrError.ErrorType pack_stCSResGetRoleList(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSResGetRoleList == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            ret = obj.stCSResGetRoleList.pack(ref destBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }

        /// <summary>
        /// Writes stCSReqCreateRole. The member must have been set, for example through its
        /// construct_ helper, or this returns the null-field error.
        /// </summary>
        private static TdrError.ErrorType pack_stCSReqCreateRole(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqCreateRole == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            ret = obj.stCSReqCreateRole.pack(ref destBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }

        /// <summary>
        /// Packs stCSResCreateRole into destBuf and returns that call's error code unchanged.
        /// </summary>
        private static TdrError.ErrorType pack_stCSResCreateRole(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSResCreateRole == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            ret = obj.stCSResCreateRole.pack(ref destBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }

        /// <summary>
        /// Serializes stCSReqRoleLogin. It first rejects a null member, so the member's pack is
        /// never called on a missing object.
        /// </summary>
        private static TdrError.ErrorType pack_stCSReqRoleLogin(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqRoleLogin == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            ret = obj.stCSReqRoleLogin.pack(ref destBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }

        /// <summary>
        /// Packs stCSResRoleLogin, and only after confirming the field is set.
        /// </summary>
        private static TdrError.ErrorType pack_stCSResRoleLogin(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSResRoleLogin == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            ret = obj.stCSResRoleLogin.pack(ref destBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }

        /// <summary>
        /// Writes stCSReqRoleLogout using the clamped cutVer. A null member yields
        /// TDR_ERR_UNION_SELECTE_FIELD_IS_NULL.
        /// </summary>
        private static TdrError.ErrorType pack_stCSReqRoleLogout(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqRoleLogout == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            ret = obj.stCSReqRoleLogout.pack(ref destBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }

        /// <summary>
        /// Packs stCSResRoleLogout. A failure from the member's pack is handed back as is, and the
        /// write buffer may already hold part of the output.
        /// </summary>
        private static TdrError.ErrorType pack_stCSResRoleLogout(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSResRoleLogout == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            ret = obj.stCSResRoleLogout.pack(ref destBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }

        /// <summary>
        /// Serializes stCSReqDeleteRole when present. Otherwise it reports the null union field
        /// error.
        /// </summary>
        private static TdrError.ErrorType pack_stCSReqDeleteRole(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqDeleteRole == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            ret = obj.stCSReqDeleteRole.pack(ref destBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }

        /// <summary>
        /// Packs stCSResDeleteRole into destBuf, with the same null check and pass-through result
        /// as the other pack_ helpers.
        /// </summary>
        private static TdrError.ErrorType pack_stCSResDeleteRole(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSResDeleteRole == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            ret = obj.stCSResDeleteRole.pack(ref destBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }


        /// <summary>
        /// Writes stCSNotifyPrepareChangeZone. A null field stops packing with the union null-field
        /// error.
        /// </summary>
        private static TdrError.ErrorType pack_stCSNotifyPrepareChangeZone(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSNotifyPrepareChangeZone == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            ret = obj.stCSNotifyPrepareChangeZone.pack(ref destBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }

        /// <summary>
        /// Packs stCSNotifyPrepareChangeZoneRes by delegating to its own pack after the null check.
        /// </summary>
        private static TdrError.ErrorType pack_stCSNotifyPrepareChangeZoneRes(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSNotifyPrepareChangeZoneRes == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            ret = obj.stCSNotifyPrepareChangeZoneRes.pack(ref destBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }

        /// <summary>
        /// Serializes stCSNotifyChangeZoneResult. It returns the member's pack result, or the
        /// null-field error when the member is unset.
        /// </summary>
        private static TdrError.ErrorType pack_stCSNotifyChangeZoneResult(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSNotifyChangeZoneResult == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            ret = obj.stCSNotifyChangeZoneResult.pack(ref destBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }


        /// <summary>
        /// Packs stCSReqChgRoleName with the caller's buffer and clamped version. A null member is
        /// rejected before writing.
        /// </summary>
        private static TdrError.ErrorType pack_stCSReqChgRoleName(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqChgRoleName == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            ret = obj.stCSReqChgRoleName.pack(ref destBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }
    }
}
