/*
 * Serializes and deserializes one member of the CSMsgBody message union at a time, with one static
 * helper per member. Each pack helper checks that its member is set, fails with a
 * union-field-is-null error if it is not, and otherwise lets that member write itself into the
 * shared TdrWriteBuf under the given cut version. The public unpack overloads either validate a
 * raw byte array or take a read buffer directly. They clamp the cut version into the supported
 * range and use the selector to look up the matching unpack helper in unpackDict. Each unpack
 * helper creates its member on demand before reading it, and every helper returns the nested error
 * code unchanged.
 */
using System;

namespace net
{
    public partial class CSMsgBody
    {
        /// <summary>
        /// Writes the stCSReqQueryAllSgzCityInfo member. Every pack helper below takes the same
        /// three steps: reject a null member, call the member's own pack with the same buffer and
        /// cut version, and return that result. They are static and take the body as obj, which is
        /// the same shape the unpack dispatcher uses when it calls a helper through DelegateUnpack.
        /// </summary>
        private static TdrError.ErrorType pack_stCSReqQueryAllSgzCityInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            // iRet starts at success, but the nested pack overwrites it before any return that
            // uses it.
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // The body acts as a union: only the member named by the selector is expected to be
            // non-null. Packing a selector whose member was never assigned is reported here,
            // instead of throwing a NullReferenceException on the call below.
            if (null == obj.stCSReqQueryAllSgzCityInfo)

            {
                // Nothing is written to destBuf on this path.
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            // destBuf is passed by ref, so the member writes into the caller's buffer and any
            // change it makes to the buffer value is visible after return. cutVer is passed
            // through unchanged; no clamping happens at this level.
            iRet = obj.stCSReqQueryAllSgzCityInfo.pack(ref destBuf, cutVer);
            // Both branches return the nested result, so an error from the member reaches the
            // caller as it is, with no wrapping or translation.
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            return iRet;
        }

        /// <summary>
        /// Response partner of the query above. It packs stCSResQueryAllSgzCityInfo with the same
        /// guard-then-delegate steps.
        /// </summary>
        private static TdrError.ErrorType pack_stCSResQueryAllSgzCityInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // Only this member is checked, so a body that holds only the request member fails here
            // when the selector names the response.
            if (null == obj.stCSResQueryAllSgzCityInfo)

            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            iRet = obj.stCSResQueryAllSgzCityInfo.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            return iRet;
        }

        /// <summary>
        /// Packs the request member for setting a city tax rate. Any range check on the rate is
        /// left to the member's own pack, since this helper only tests for null.
        /// </summary>
        private static TdrError.ErrorType pack_stCSReqSetCityTaxRate(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSReqSetCityTaxRate)

            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            iRet = obj.stCSReqSetCityTaxRate.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            return iRet;
        }

        /// <summary>
        /// Packs the tax rate response member, following the same steps as its request partner.
        /// </summary>
        private static TdrError.ErrorType pack_stCSResSetCityTaxRate(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSResSetCityTaxRate)

            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            iRet = obj.stCSResSetCityTaxRate.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            return iRet;
        }

        /// <summary>
        /// Packs the request member for the force legion list. An assigned but empty member is
        /// still passed to its own pack, because the guard catches only null.
        /// </summary>
        private static TdrError.ErrorType pack_stCSReqGetForceLegionList(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSReqGetForceLegionList)

            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            iRet = obj.stCSReqGetForceLegionList.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            return iRet;
        }

        /// <summary>
        /// Packs the legion list response. Whatever list the member holds is written by the member
        /// itself; this helper adds no count or length of its own.
        /// </summary>
        private static TdrError.ErrorType pack_stCSResGetForceLegionList(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSResGetForceLegionList)

            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            iRet = obj.stCSResGetForceLegionList.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            return iRet;
        }

        /// <summary>
        /// Packs the request member for setting a city's station legion.
        /// </summary>
        private static TdrError.ErrorType pack_stCSReqSetCityStationLegion(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSReqSetCityStationLegion)

            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            iRet = obj.stCSReqSetCityStationLegion.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            return iRet;
        }

        /// <summary>
        /// Packs the station legion response. The error returned for a null member is the same
        /// union-field code used by every pack helper, so callers cannot tell from the code alone
        /// which member was missing.
        /// </summary>
        private static TdrError.ErrorType pack_stCSResSetCityStationLegion(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSResSetCityStationLegion)

            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            iRet = obj.stCSResSetCityStationLegion.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            return iRet;
        }

        /// <summary>
        /// Packs the request member for replacing a city defender.
        /// </summary>
        private static TdrError.ErrorType pack_stCSReqReplaceCityDefender(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSReqReplaceCityDefender)

            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            iRet = obj.stCSReqReplaceCityDefender.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            return iRet;
        }

        /// <summary>
        /// Packs the replace-defender response with the shared null guard and delegation.
        /// </summary>
        private static TdrError.ErrorType pack_stCSResReplaceCityDefender(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSResReplaceCityDefender)

            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            iRet = obj.stCSResReplaceCityDefender.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            return iRet;
        }

        /// <summary>
        /// Packs the request member for the city output list.
        /// </summary>
        private static TdrError.ErrorType pack_stCSReqGetCityOutputList(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSReqGetCityOutputList)

            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            iRet = obj.stCSReqGetCityOutputList.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            return iRet;
        }

        /// <summary>
        /// Packs the city output list response. destBuf is shared by ref, so the bytes this member
        /// writes follow whatever the caller had already written into the same buffer.
        /// </summary>
        private static TdrError.ErrorType pack_stCSResGetCityOutputList(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSResGetCityOutputList)

            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            iRet = obj.stCSResGetCityOutputList.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            return iRet;
        }

        /// <summary>
        /// Packs the single city output request. It is distinct from the list request above because
        /// it reads its own member, stCSReqGetCityOutput.
        /// </summary>
        private static TdrError.ErrorType pack_stCSReqGetCityOutput(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSReqGetCityOutput)

            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            iRet = obj.stCSReqGetCityOutput.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            return iRet;
        }

        /// <summary>
        /// Packs the single city output response.
        /// </summary>
        private static TdrError.ErrorType pack_stCSResGetCityOutput(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSResGetCityOutput)

            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            iRet = obj.stCSResGetCityOutput.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            return iRet;
        }

        /// <summary>
        /// Packs the request member named stCSReqGetSgzKingHist.
        /// </summary>
        private static TdrError.ErrorType pack_stCSReqGetSgzKingHist(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSReqGetSgzKingHist)

            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            iRet = obj.stCSReqGetSgzKingHist.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            return iRet;
        }

        /// <summary>
        /// Packs the matching stCSResGetSgzKingHist response member.
        /// </summary>
        private static TdrError.ErrorType pack_stCSResGetSgzKingHist(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSResGetSgzKingHist)

            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            iRet = obj.stCSResGetSgzKingHist.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            return iRet;
        }

        /// <summary>
        /// Packs stCSReqCanBaiGuandu. The two helpers after it handle a separate request member and
        /// a notify member for CanBai info, each with its own field.
        /// </summary>
        private static TdrError.ErrorType pack_stCSReqCanBaiGuandu(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSReqCanBaiGuandu)

            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            iRet = obj.stCSReqCanBaiGuandu.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            return iRet;
        }

        /// <summary>
        /// Packs the CanBai info request member, stCSReqGuanduCanBaiInfo.
        /// </summary>
        private static TdrError.ErrorType pack_stCSReqGuanduCanBaiInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSReqGuanduCanBaiInfo)

            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            iRet = obj.stCSReqGuanduCanBaiInfo.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            return iRet;
        }

        /// <summary>
        /// Packs the notify member stCSNotifyGuanduCanBaiInfo. Notify helpers use the same null
        /// guard as the request and response helpers.
        /// </summary>
        private static TdrError.ErrorType pack_stCSNotifyGuanduCanBaiInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSNotifyGuanduCanBaiInfo)

            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            iRet = obj.stCSNotifyGuanduCanBaiInfo.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            return iRet;
        }

        /// <summary>
        /// Packs the job list request, the first of three request and response pairs for jobs:
        /// list, select and upgrade.
        /// </summary>
        private static TdrError.ErrorType pack_stCSReqListJob(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSReqListJob)

            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            iRet = obj.stCSReqListJob.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            return iRet;
        }

        /// <summary>
        /// Packs the job list response.
        /// </summary>
        private static TdrError.ErrorType pack_stCSResListJob(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSResListJob)

            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            iRet = obj.stCSResListJob.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            return iRet;
        }

        /// <summary>
        /// Packs the select job request member.
        /// </summary>
        private static TdrError.ErrorType pack_stCSReqSelectJob(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSReqSelectJob)

            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            iRet = obj.stCSReqSelectJob.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            return iRet;
        }

        /// <summary>
        /// Packs the select job response member.
        /// </summary>
        private static TdrError.ErrorType pack_stCSResSelectJob(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSResSelectJob)

            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            iRet = obj.stCSResSelectJob.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            return iRet;
        }

        /// <summary>
        /// Packs the upgrade job request member.
        /// </summary>
        private static TdrError.ErrorType pack_stCSReqUpgradeJob(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSReqUpgradeJob)

            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            iRet = obj.stCSReqUpgradeJob.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            return iRet;
        }

        /// <summary>
        /// Packs the upgrade job response member.
        /// </summary>
        private static TdrError.ErrorType pack_stCSResUpgradeJob(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSResUpgradeJob)

            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            iRet = obj.stCSResUpgradeJob.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            return iRet;
        }

        /// <summary>
        /// Packs stCSNotifyGuandubalance. The lowercase b in the field name is part of the member
        /// name and must match exactly.
        /// </summary>
        private static TdrError.ErrorType pack_stCSNotifyGuandubalance(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSNotifyGuandubalance)

            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            iRet = obj.stCSNotifyGuandubalance.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            return iRet;
        }

        /// <summary>
        /// Packs the battle field notify member.
        /// </summary>
        private static TdrError.ErrorType pack_stCSNotifyBattleField(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSNotifyBattleField)

            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            iRet = obj.stCSNotifyBattleField.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            return iRet;
        }

        /// <summary>
        /// Packs the job change notify member, stCSNotifyJobChg.
        /// </summary>
        private static TdrError.ErrorType pack_stCSNotifyJobChg(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSNotifyJobChg)

            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            iRet = obj.stCSNotifyJobChg.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            return iRet;
        }

        /// <summary>
        /// Packs the Guandu battle summary notify member.
        /// </summary>
        private static TdrError.ErrorType pack_stCSNotifyGuanduBattleSummary(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSNotifyGuanduBattleSummary)

            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            iRet = obj.stCSNotifyGuanduBattleSummary.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            return iRet;
        }

        /// <summary>
        /// Packs the response member for entering a Guandu battle. The helpers shown here include
        /// no request helper for it, so only this response side is packed in this group.
        /// </summary>
        private static TdrError.ErrorType pack_stCSResEnterGuanduBattle(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSResEnterGuanduBattle)

            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            iRet = obj.stCSResEnterGuanduBattle.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            return iRet;
        }

        /// <summary>
        /// Packs the Guandu rank info request member.
        /// </summary>
        private static TdrError.ErrorType pack_stCSReqGuanduRankInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSReqGuanduRankInfo)

            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            iRet = obj.stCSReqGuanduRankInfo.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            return iRet;
        }

        /// <summary>
        /// Packs the Guandu rank info response member.
        /// </summary>
        private static TdrError.ErrorType pack_stCSResGuanduRankInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSResGuanduRankInfo)

            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            iRet = obj.stCSResGuanduRankInfo.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            return iRet;
        }

        /// <summary>
        /// The ExpWish helpers drop the CS prefix from their member names (stReqGetExpWish and the
        /// rest). Their guard and delegation are otherwise the same as every other pack helper.
        /// </summary>
        private static TdrError.ErrorType pack_stReqGetExpWish(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stReqGetExpWish)

            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            iRet = obj.stReqGetExpWish.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            return iRet;
        }

        /// <summary>
        /// Packs stResGetExpWish, the response to the get request above.
        /// </summary>
        private static TdrError.ErrorType pack_stResGetExpWish(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stResGetExpWish)

            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            iRet = obj.stResGetExpWish.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            return iRet;
        }

        /// <summary>
        /// Packs stReqDoExpWish.
        /// </summary>
        private static TdrError.ErrorType pack_stReqDoExpWish(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stReqDoExpWish)

            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            iRet = obj.stReqDoExpWish.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            return iRet;
        }

        /// <summary>
        /// Packs stResDoExpWish.
        /// </summary>
        private static TdrError.ErrorType pack_stResDoExpWish(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stResDoExpWish)

            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            iRet = obj.stResDoExpWish.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            return iRet;
        }

        /// <summary>
        /// Packs stNotifyExpWish, the notify member of the ExpWish group.
        /// </summary>
        private static TdrError.ErrorType pack_stNotifyExpWish(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stNotifyExpWish)

            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            iRet = obj.stNotifyExpWish.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            return iRet;
        }

        /// <summary>
        /// Packs the role treasure map info notify member. It starts the treasure map group.
        /// </summary>
        private static TdrError.ErrorType pack_stCSNotifyRoleTreasureMapInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSNotifyRoleTreasureMapInfo)

            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            iRet = obj.stCSNotifyRoleTreasureMapInfo.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            return iRet;
        }

        /// <summary>
        /// Packs the treasure map upgrade request member.
        /// </summary>
        private static TdrError.ErrorType pack_stCSReqUpgradeTreasureMap(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSReqUpgradeTreasureMap)

            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            iRet = obj.stCSReqUpgradeTreasureMap.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            return iRet;
        }

        /// <summary>
        /// Treasure map responses use the Rsp spelling rather than Res. Each helper reads exactly
        /// one field, so the helper and the field must keep the same spelling.
        /// </summary>
        private static TdrError.ErrorType pack_stCSRspUpgradeTreasureMap(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSRspUpgradeTreasureMap)

            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            iRet = obj.stCSRspUpgradeTreasureMap.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            return iRet;
        }

        /// <summary>
        /// Packs the treasure hunt position request member.
        /// </summary>
        private static TdrError.ErrorType pack_stCSReqGetTreasureHuntPos(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSReqGetTreasureHuntPos)

            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            iRet = obj.stCSReqGetTreasureHuntPos.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            return iRet;
        }

        /// <summary>
        /// Packs the treasure hunt position response member, stCSRspGetTreasureHuntPos.
        /// </summary>
        private static TdrError.ErrorType pack_stCSRspGetTreasureHuntPos(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSRspGetTreasureHuntPos)

            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            iRet = obj.stCSRspGetTreasureHuntPos.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            return iRet;
        }

        /// <summary>
        /// Packs the treasure map event notify member.
        /// </summary>
        private static TdrError.ErrorType pack_stCSNotifyTreasureMapEvent(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSNotifyTreasureMapEvent)

            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            iRet = obj.stCSNotifyTreasureMapEvent.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            return iRet;
        }

        /// <summary>
        /// Packs the request to show a treasure map lottery award. It is a separate member from the
        /// request to get the award two helpers below.
        /// </summary>
        private static TdrError.ErrorType pack_stCSReqShowTreasureMapLotteryAward(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSReqShowTreasureMapLotteryAward)

            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            iRet = obj.stCSReqShowTreasureMapLotteryAward.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            return iRet;
        }

        /// <summary>
        /// Packs the response to the show-award request.
        /// </summary>
        private static TdrError.ErrorType pack_stCSRspShowTreasureMapLotteryAward(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSRspShowTreasureMapLotteryAward)

            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            iRet = obj.stCSRspShowTreasureMapLotteryAward.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            return iRet;
        }

        /// <summary>
        /// Packs the request member for getting a treasure map lottery award.
        /// </summary>
        private static TdrError.ErrorType pack_stCSReqGetTreasureMapLotteryAward(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSReqGetTreasureMapLotteryAward)

            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            iRet = obj.stCSReqGetTreasureMapLotteryAward.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            return iRet;
        }

        /// <summary>
        /// Packs the response member for getting the lottery award.
        /// </summary>
        private static TdrError.ErrorType pack_stCSRspGetTreasureMapLotteryAward(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSRspGetTreasureMapLotteryAward)

            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            iRet = obj.stCSRspGetTreasureMapLotteryAward.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            return iRet;
        }

        /// <summary>
        /// Packs the notify member stCSNotifyTreasureMapPWorldOpen.
        /// </summary>
        private static TdrError.ErrorType pack_stCSNotifyTreasureMapPWorldOpen(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSNotifyTreasureMapPWorldOpen)

            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            iRet = obj.stCSNotifyTreasureMapPWorldOpen.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            return iRet;
        }

        /// <summary>
        /// The member CSReqNanManLeaveBattleField has no st prefix, and the helper name follows it.
        /// It is otherwise handled exactly like the other pack helpers.
        /// </summary>
        private static TdrError.ErrorType pack_CSReqNanManLeaveBattleField(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.CSReqNanManLeaveBattleField)

            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            iRet = obj.CSReqNanManLeaveBattleField.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            return iRet;
        }

        /// <summary>
        /// Entry point for unpacking from a raw byte array. It checks the array, wraps it together
        /// with size in a TdrReadBuf, runs the buffer-based overload, and reports how much of the
        /// reader was used.
        /// </summary>
        public TdrError.ErrorType unpack(Int64 selector, ref byte[] buffer, Int32 size, ref Int32 usedSize, UInt32 cutVer)
        {
            // An empty array, or a size larger than the array, is rejected before any read. For
            // example, a 10-byte array with size 12 returns TDR_ERR_INVALID_BUFFER_PARAMETER and
            // leaves usedSize as it was.
            if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            // The reader is given size, not the array length, along with the array by ref.
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            // The selector and cutVer are forwarded unchanged; clamping the version is left to the
            // overload below.
            TdrError.ErrorType ret = this.unpack(selector, ref srcBuf, cutVer);
            // usedSize is read back whether ret is success or an error, so callers always get a
            // value and must check ret before relying on it.
            usedSize = srcBuf.getUsedSize();
            return ret;
        }

        /// <summary>
        /// Dispatches unpacking by selector. The selector chooses which union member to read, and
        /// the cut version is normalised before the member reads from srcBuf.
        /// </summary>
        public TdrError.ErrorType unpack(Int64 selector, ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            // A cutVer of 0, or one above CURRVERSION, is treated as CURRVERSION. For example, a
            // caller passing 0 gets CURRVERSION, which then goes through the BASEVERSION check
            // below.
            if (0 == cutVer || cutVer > CURRVERSION)
                cutVer = CURRVERSION;

            // This check runs after the clamp, so only an explicit nonzero version below
            // BASEVERSION reaches this error. srcBuf is not read on this path.
            if (cutVer < BASEVERSION)
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

            CSMsgBody.DelegateUnpack f = null;

            // TryGetValue leaves f null when the selector has no entry in unpackDict, and the next
            // check relies on that.
            unpackDict.TryGetValue(selector, out f);
            // An unknown selector is not an error. The method returns success without reading from
            // srcBuf and without filling any member, so callers cannot tell from the return code
            // alone that nothing was read.
            if (null == f)
                return TdrError.ErrorType.TDR_NO_ERROR;

            // The helper receives this body and the same srcBuf by ref, so the member reads
            // through the caller's buffer and the caller sees the buffer as the member left it.
            return f(this, ref srcBuf, cutVer);
        }

        /// <summary>
        /// Reads the stCSReqAccLogin member. Like every unpack helper here, it differs from the
        /// pack side by creating the member when it is null instead of failing, so a newly
        /// constructed body can be unpacked without members set up in advance.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqAccLogin(CSMsgBody obj, ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // An existing instance is reused and unpacked in place rather than replaced with a new
            // one.
            if (null == obj.stCSReqAccLogin)
            {
                obj.stCSReqAccLogin = new CSReqAccLogin();
            }

            // When reached through the dispatching unpack, cutVer has already been clamped, so the
            // member sees a version between BASEVERSION and CURRVERSION.
            iRet = obj.stCSReqAccLogin.unpack(ref srcBuf, cutVer);
            // The nested error code is returned as it is in both branches. The member stays
            // assigned to the body even when its read fails.
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            return iRet;
        }

        /// <summary>
        /// Reads the login response member. It is created on demand and then unpacked with the same
        /// buffer and cut version.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSResAccLogin(CSMsgBody obj, ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // A body that previously held another member still gets this one assigned. This helper
            // does not clear other members.
            if (null == obj.stCSResAccLogin)
            {
                obj.stCSResAccLogin = new CSResAccLogin();
            }

            iRet = obj.stCSResAccLogin.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            return iRet;
        }

        /// <summary>
        /// Reads the role list request member, following the same create-then-unpack steps as the
        /// login helpers.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqGetRoleList(CSMsgBody obj, ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSReqGetRoleList)
            {
                obj.stCSReqGetRoleList = new CSReqGetRoleList();
            }

            iRet = obj.stCSReqGetRoleList.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            return iRet;
        }

        /// <summary>
        /// Reads the role list response member. After it returns, stCSResGetRoleList is non-null
        /// whether or not the read succeeded.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSResGetRoleList(CSMsgBody obj, ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSResGetRoleList)
            {
                obj.stCSResGetRoleList = new CSResGetRoleList();
            }

            // srcBuf is passed by ref, so the caller's buffer reflects whatever this member read.
            iRet = obj.stCSResGetRoleList.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            return iRet;
        }


    }
}
