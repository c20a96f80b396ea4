/*
 * Renders individual members of CSMsgBody as indented text into a TdrVisualBuf, with one private
 * static helper per member. Every helper follows the same path. It first rejects a null member
 * with TDR_ERR_UNION_SELECTE_FIELD_IS_NULL before writing anything. It then prints the member's
 * bracketed name through TdrBufUtil.printVariable and calls the member's own visualize method one
 * indent level deeper. The buffer is passed by ref through both calls, so the header and the
 * nested output land in the caller's buffer in that order. The first non-success code from either
 * step is returned at once, and no further step runs.
 */
using System.Runtime;

namespace net {
    public partial class CSMsgBody {
        /// <summary>
        /// Writes the stReqBanSpeak member as a bracketed header followed by that object's own
        /// fields. Only obj.stReqBanSpeak is read, so the other members of obj may be null without
        /// affecting this call. obj itself is dereferenced without a check and must not be null.
        /// </summary>
        private static TdrError.ErrorType visualize_stReqBanSpeak(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // The check runs before any output, so a null member leaves destBuf exactly as the
            // caller passed it instead of leaving a label with no body.
            if (null == obj.stReqBanSpeak) {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
    
            // The label is a literal copy of the field name in brackets. Renaming the field does
            // not update this string, so the two must be kept in step by hand.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stReqBanSpeak]", true);
    
            // Returning here means the nested visualize is never reached, so the child's fields
            // are never written without their header.
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }

            // A non-negative indent is raised by one for the child, so a header at 2 puts the
            // child's fields at 3. A negative indent is passed on unchanged, so it keeps the same
            // value at every nesting depth.
            if (0 > indent) {
                iRet = obj.stReqBanSpeak.visualize(ref destBuf, indent, separator);
            }
            else {
                iRet = obj.stReqBanSpeak.visualize(ref destBuf, indent + 1, separator);
            }

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            return iRet;
        }
        /// <summary>
        /// Writes stNotifyUpdateCityData the same way. TDR_NO_ERROR comes back only when both the
        /// header write and the child's visualize succeed. Otherwise the first failing code is
        /// passed up as received, with no mapping.
        /// </summary>
        private static TdrError.ErrorType visualize_stNotifyUpdateCityData(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stNotifyUpdateCityData) {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
    
            // The header uses the caller's indent as given. Only the nested call below gets the
            // adjusted value.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stNotifyUpdateCityData]", true);
    
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }

            // With indent 0, the header is printed at 0 and the child at 1. With indent -1, both
            // calls receive -1.
            if (0 > indent) {
                iRet = obj.stNotifyUpdateCityData.visualize(ref destBuf, indent, separator);
            }
            else {
                iRet = obj.stNotifyUpdateCityData.visualize(ref destBuf, indent + 1, separator);
            }

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            return iRet;
        }
        /// <summary>
        /// Writes stReqModifyTaxRate. destBuf is passed by ref into both printVariable and
        /// visualize, so whatever either call leaves in the variable is what the next step and the
        /// caller see.
        /// </summary>
        private static TdrError.ErrorType visualize_stReqModifyTaxRate(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // A null member yields TDR_ERR_UNION_SELECTE_FIELD_IS_NULL rather than an empty entry,
            // so a missing member is reported instead of printed.
            if (null == obj.stReqModifyTaxRate) {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
    
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stReqModifyTaxRate]", true);
    
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }

            if (0 > indent) {
                iRet = obj.stReqModifyTaxRate.visualize(ref destBuf, indent, separator);
            }
            else {
                // The nested output goes one level deeper than the label: a label at 1 puts the
                // member's fields at 2.
                iRet = obj.stReqModifyTaxRate.visualize(ref destBuf, indent + 1, separator);
            }

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            return iRet;
        }
        /// <summary>
        /// Writes stCSReqCityTaxRate. Because the helper is static, it receives the owning
        /// CSMsgBody as obj rather than using this. separator is forwarded unchanged to both calls,
        /// so one character is used through the whole subtree.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSReqCityTaxRate(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSReqCityTaxRate) {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
    
            // The same separator given to the header is later handed to the child, so the label
            // and its fields are formatted with one shared character.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqCityTaxRate]", true);
    
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }

            // 0 counts as non-negative and becomes 1. Only -1 and below take the unchanged path.
            if (0 > indent) {
                iRet = obj.stCSReqCityTaxRate.visualize(ref destBuf, indent, separator);
            }
            else {
                iRet = obj.stCSReqCityTaxRate.visualize(ref destBuf, indent + 1, separator);
            }

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            return iRet;
        }
        /// <summary>
        /// Writes stCSResCityTaxRate. If the child's visualize fails after the header was printed,
        /// nothing in this helper removes the header, so destBuf may end with a label whose fields
        /// are only partly written.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSResCityTaxRate(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSResCityTaxRate) {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
    
            // The header comes first and the fields follow. The order matters because the nested
            // call writes into destBuf after whatever the header left there.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResCityTaxRate]", true);
    
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }

            if (0 > indent) {
                iRet = obj.stCSResCityTaxRate.visualize(ref destBuf, indent, separator);
            }
            else {
                iRet = obj.stCSResCityTaxRate.visualize(ref destBuf, indent + 1, separator);
            }

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            return iRet;
        }
        /// <summary>
        /// Writes stCSReqOfficialOnlineInfo. There are three ways out: the null-member code with no
        /// output, a printVariable error with no child output, or whatever the child's visualize
        /// returns after the header.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSReqOfficialOnlineInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSReqOfficialOnlineInfo) {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
    
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqOfficialOnlineInfo]", true);
    
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }

            // Negative indents are not incremented, so a caller passing -1 gets the same value at
            // this level and inside the child.
            if (0 > indent) {
                iRet = obj.stCSReqOfficialOnlineInfo.visualize(ref destBuf, indent, separator);
            }
            else {
                iRet = obj.stCSReqOfficialOnlineInfo.visualize(ref destBuf, indent + 1, separator);
            }

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            return iRet;
        }
        /// <summary>
        /// Writes stCSResOfficialOnlineInfo. The returned TdrError.ErrorType is this helper's only
        /// failure signal; a null member is reported through it rather than by throwing.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSResOfficialOnlineInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // Only the member reference is checked here. Anything inside the member is left to the
            // member's own visualize.
            if (null == obj.stCSResOfficialOnlineInfo) {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
    
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResOfficialOnlineInfo]", true);
    
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }

            if (0 > indent) {
                iRet = obj.stCSResOfficialOnlineInfo.visualize(ref destBuf, indent, separator);
            }
            else {
                iRet = obj.stCSResOfficialOnlineInfo.visualize(ref destBuf, indent + 1, separator);
            }

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            return iRet;
        }
        /// <summary>
        /// Writes stCSReqEmigrateCost. A new member of this kind needs this exact shape: the null
        /// check, the bracketed label, the indent rule, and then the child call, with each step
        /// returning early on failure.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSReqEmigrateCost(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSReqEmigrateCost) {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
    
            // Every helper in this group passes true as the last argument. Changing it for one
            // member would make that header's call differ from all its siblings.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqEmigrateCost]", true);
    
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }

            if (0 > indent) {
                iRet = obj.stCSReqEmigrateCost.visualize(ref destBuf, indent, separator);
            }
            else {
                iRet = obj.stCSReqEmigrateCost.visualize(ref destBuf, indent + 1, separator);
            }

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            return iRet;
        }
        /// <summary>
        /// Writes stCSResEmigrateCost. iRet starts as TDR_NO_ERROR but is overwritten by each call,
        /// so once past the null check the value returned always comes from the last call that ran.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSResEmigrateCost(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSResEmigrateCost) {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
    
            // With indent 3, the label prints at 3 and the child below starts at 4.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResEmigrateCost]", true);
    
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }

            if (0 > indent) {
                iRet = obj.stCSResEmigrateCost.visualize(ref destBuf, indent, separator);
            }
            else {
                iRet = obj.stCSResEmigrateCost.visualize(ref destBuf, indent + 1, separator);
            }

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            return iRet;
        }
        /// <summary>
        /// Writes stCSReqDoEmigrate. The helper keeps no state of its own between calls. It reads
        /// obj and writes destBuf, so separate helpers affect one another only through the shared
        /// buffer.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSReqDoEmigrate(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSReqDoEmigrate) {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
    
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqDoEmigrate]", true);
    
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }

            // Negative values are kept fixed here. If -1 were incremented, it would become 0 and
            // switch the child onto the non-negative path.
            if (0 > indent) {
                iRet = obj.stCSReqDoEmigrate.visualize(ref destBuf, indent, separator);
            }
            else {
                iRet = obj.stCSReqDoEmigrate.visualize(ref destBuf, indent + 1, separator);
            }

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            return iRet;
        }
        /// <summary>
        /// Writes stCSResDoEmigrate. The label string and the field being read must name the same
        /// member; otherwise one name would be printed over another member's data.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSResDoEmigrate(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSResDoEmigrate) {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
    
            // The label carries the field name exactly, so the output can be matched back to the
            // member that produced it.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResDoEmigrate]", true);
    
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }

            if (0 > indent) {
                iRet = obj.stCSResDoEmigrate.visualize(ref destBuf, indent, separator);
            }
            else {
                iRet = obj.stCSResDoEmigrate.visualize(ref destBuf, indent + 1, separator);
            }

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            return iRet;
        }
        /// <summary>
        /// Writes stCSReqGetAvailableCountrySilver. Each non-success code is returned at the point
        /// it appears, so later steps never run after the buffer has already reported an error.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSReqGetAvailableCountrySilver(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSReqGetAvailableCountrySilver) {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
    
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqGetAvailableCountrySilver]", true);
    
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }

            // A caller passing a negative indent sees that same value reach this member's own
            // visualize.
            if (0 > indent) {
                iRet = obj.stCSReqGetAvailableCountrySilver.visualize(ref destBuf, indent, separator);
            }
            else {
                iRet = obj.stCSReqGetAvailableCountrySilver.visualize(ref destBuf, indent + 1, separator);
            }

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            return iRet;
        }
        /// <summary>
        /// Writes stCSResGetAvailableCountrySilver under a label that repeats the C# field name
        /// exactly. The null check, header and child call follow the shared order.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSResGetAvailableCountrySilver(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSResGetAvailableCountrySilver) {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
    
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResGetAvailableCountrySilver]", true);
    
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }

            // Incrementing only non-negative indents keeps 0 and above growing by one per level,
            // while negative input never changes sign.
            if (0 > indent) {
                iRet = obj.stCSResGetAvailableCountrySilver.visualize(ref destBuf, indent, separator);
            }
            else {
                iRet = obj.stCSResGetAvailableCountrySilver.visualize(ref destBuf, indent + 1, separator);
            }

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            return iRet;
        }
        /// <summary>
        /// Writes stCSReqGetCountrySilverDetails. The child also receives destBuf by ref, so its
        /// writes land in the caller's variable, not in a local copy.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSReqGetCountrySilverDetails(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSReqGetCountrySilverDetails) {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
    
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqGetCountrySilverDetails]", true);
    
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }

            // With indent 5, the header is printed at 5 and this member's fields at 6.
            if (0 > indent) {
                iRet = obj.stCSReqGetCountrySilverDetails.visualize(ref destBuf, indent, separator);
            }
            else {
                iRet = obj.stCSReqGetCountrySilverDetails.visualize(ref destBuf, indent + 1, separator);
            }

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            return iRet;
        }
        /// <summary>
        /// Writes stCSResGetCountrySilverDetails. The field is read again for the null check and
        /// for the nested call; no local copy is taken.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSResGetCountrySilverDetails(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSResGetCountrySilverDetails) {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
    
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResGetCountrySilverDetails]", true);
    
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }

            // This is the same indent rule as every sibling helper, so output depth stays
            // consistent across all members.
            if (0 > indent) {
                iRet = obj.stCSResGetCountrySilverDetails.visualize(ref destBuf, indent, separator);
            }
            else {
                iRet = obj.stCSResGetCountrySilverDetails.visualize(ref destBuf, indent + 1, separator);
            }

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            return iRet;
        }
        /// <summary>
        /// Writes stCSReqGetCountryOfficialSalaryRate. The null test covers only the member
        /// reference, so a non-null member with nothing set still gets its header and runs its own
        /// visualize.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSReqGetCountryOfficialSalaryRate(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSReqGetCountryOfficialSalaryRate) {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
    
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqGetCountryOfficialSalaryRate]", true);
    
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }

            // The branch leaves -1 as -1 but turns 4 into 5 for the child.
            if (0 > indent) {
                iRet = obj.stCSReqGetCountryOfficialSalaryRate.visualize(ref destBuf, indent, separator);
            }
            else {
                iRet = obj.stCSReqGetCountryOfficialSalaryRate.visualize(ref destBuf, indent + 1, separator);
            }

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            return iRet;
        }
        /// <summary>
        /// Writes stCSResGetCountryOfficialSalaryRate. This helper only reads obj; the member
        /// object is handed to its own visualize method unchanged.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSResGetCountryOfficialSalaryRate(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSResGetCountryOfficialSalaryRate) {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
    
            // The header is printed once per call, before the member's fields.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResGetCountryOfficialSalaryRate]", true);
    
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }

            if (0 > indent) {
                iRet = obj.stCSResGetCountryOfficialSalaryRate.visualize(ref destBuf, indent, separator);
            }
            else {
                iRet = obj.stCSResGetCountryOfficialSalaryRate.visualize(ref destBuf, indent + 1, separator);
            }

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            return iRet;
        }
        /// <summary>
        /// Writes stCSReqChangeCountryOfficialSalaryRate. As a precondition, obj must be non-null.
        /// A null stCSReqChangeCountryOfficialSalaryRate does not throw here but returns the union
        /// error code.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSReqChangeCountryOfficialSalaryRate(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSReqChangeCountryOfficialSalaryRate) {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
    
            // The bracketed label is written even if the member has nothing to show, because only
            // a null reference skips it.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqChangeCountryOfficialSalaryRate]", true);
    
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }

            if (0 > indent) {
                iRet = obj.stCSReqChangeCountryOfficialSalaryRate.visualize(ref destBuf, indent, separator);
            }
            else {
                iRet = obj.stCSReqChangeCountryOfficialSalaryRate.visualize(ref destBuf, indent + 1, separator);
            }

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            return iRet;
        }
        /// <summary>
        /// Writes stCSNotifyCountryLevel. Result codes pass through unchanged, so callers can
        /// compare them directly against TdrError.ErrorType values.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSNotifyCountryLevel(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSNotifyCountryLevel) {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
    
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyCountryLevel]", true);
    
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }

            // Indent -2 stays -2 for the child, while indent 2 becomes 3.
            if (0 > indent) {
                iRet = obj.stCSNotifyCountryLevel.visualize(ref destBuf, indent, separator);
            }
            else {
                iRet = obj.stCSNotifyCountryLevel.visualize(ref destBuf, indent + 1, separator);
            }

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            return iRet;
        }
        /// <summary>
        /// Writes stCSReqUpgradeYuXi. This helper handles exactly one field, so within its call
        /// destBuf receives only this member's label followed by its own output.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSReqUpgradeYuXi(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSReqUpgradeYuXi) {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
    
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqUpgradeYuXi]", true);
    
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }

            // Negative input reaches the child unchanged. Any other value is raised by exactly
            // one.
            if (0 > indent) {
                iRet = obj.stCSReqUpgradeYuXi.visualize(ref destBuf, indent, separator);
            }
            else {
                iRet = obj.stCSReqUpgradeYuXi.visualize(ref destBuf, indent + 1, separator);
            }

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            return iRet;
        }
        /// <summary>
        /// Writes stCSCountryNotifyPlayerPosScrollInfo. On success, the header and the member's own
        /// output are both written to the same destBuf, in that order.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSCountryNotifyPlayerPosScrollInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSCountryNotifyPlayerPosScrollInfo) {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
    
            // The full field name is passed as the label without shortening, matching the pattern
            // of the other helpers.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSCountryNotifyPlayerPosScrollInfo]", true);
    
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }

            if (0 > indent) {
                iRet = obj.stCSCountryNotifyPlayerPosScrollInfo.visualize(ref destBuf, indent, separator);
            }
            else {
                iRet = obj.stCSCountryNotifyPlayerPosScrollInfo.visualize(ref destBuf, indent + 1, separator);
            }

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            return iRet;
        }
        /// <summary>
        /// Writes stReqSwitchPKModel. Apart from what lands in destBuf, the returned code is the
        /// only result of the call.
        /// </summary>
        private static TdrError.ErrorType visualize_stReqSwitchPKModel(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stReqSwitchPKModel) {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
    
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stReqSwitchPKModel]", true);
    
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }

            // When indent is negative, the header and the child share the same indent value.
            if (0 > indent) {
                iRet = obj.stReqSwitchPKModel.visualize(ref destBuf, indent, separator);
            }
            else {
                iRet = obj.stReqSwitchPKModel.visualize(ref destBuf, indent + 1, separator);
            }

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            return iRet;
        }
        /// <summary>
        /// Writes stCSNotifyLianZhan. For non-negative input, the header and the child differ by
        /// exactly one indent step, because indent is raised only once here.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSNotifyLianZhan(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSNotifyLianZhan) {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
    
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyLianZhan]", true);
    
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }

            // Worked case: indent 1 gives a header at 1 and the member's fields at 2.
            if (0 > indent) {
                iRet = obj.stCSNotifyLianZhan.visualize(ref destBuf, indent, separator);
            }
            else {
                iRet = obj.stCSNotifyLianZhan.visualize(ref destBuf, indent + 1, separator);
            }

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            return iRet;
        }
        /// <summary>
        /// Writes stCSNotifyHelpKilled. A printVariable failure leaves iRet holding that code, and
        /// the helper returns it before the child is touched.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSNotifyHelpKilled(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSNotifyHelpKilled) {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
    
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyHelpKilled]", true);
    
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }

            // Only the sign of indent decides the branch; its size does not matter.
            if (0 > indent) {
                iRet = obj.stCSNotifyHelpKilled.visualize(ref destBuf, indent, separator);
            }
            else {
                iRet = obj.stCSNotifyHelpKilled.visualize(ref destBuf, indent + 1, separator);
            }

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            return iRet;
        }
        /// <summary>
        /// Writes stCSNotifyEnemyLianZhan. A null member returns immediately, so neither
        /// printVariable nor the child's visualize is called.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSNotifyEnemyLianZhan(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSNotifyEnemyLianZhan) {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
    
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyEnemyLianZhan]", true);
    
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }

            // Both branches call the same visualize and differ only in the indent they pass.
            if (0 > indent) {
                iRet = obj.stCSNotifyEnemyLianZhan.visualize(ref destBuf, indent, separator);
            }
            else {
                iRet = obj.stCSNotifyEnemyLianZhan.visualize(ref destBuf, indent + 1, separator);
            }

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            return iRet;
        }
        /// <summary>
        /// Writes stCSReqUseItem. Whatever code the child's visualize returns, success or failure,
        /// becomes this helper's result.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSReqUseItem(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSReqUseItem) {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
    
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqUseItem]", true);
    
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }

            // With indent -1, the child receives -1 rather than 0, so it stays on the negative
            // path.
            if (0 > indent) {
                iRet = obj.stCSReqUseItem.visualize(ref destBuf, indent, separator);
            }
            else {
                iRet = obj.stCSReqUseItem.visualize(ref destBuf, indent + 1, separator);
            }

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            return iRet;
        }
        /// <summary>
        /// Writes stCSResUseItem. The helper must be given the CSMsgBody that holds the member,
        /// since it reads obj.stCSResUseItem and nothing else.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSResUseItem(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSResUseItem) {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
    
            // If this write fails, the code is returned and the member's fields are not written at
            // all.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResUseItem]", true);
    
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }

            if (0 > indent) {
                iRet = obj.stCSResUseItem.visualize(ref destBuf, indent, separator);
            }
            else {
                iRet = obj.stCSResUseItem.visualize(ref destBuf, indent + 1, separator);
            }

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            return iRet;
        }
        /// <summary>
        /// Writes stCSReqMoveItem. The null check comes first so that a missing member is reported
        /// before any output is produced.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSReqMoveItem(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSReqMoveItem) {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
    
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqMoveItem]", true);
    
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }

            // For non-negative indents, the child is one level deeper than the header written just
            // above.
            if (0 > indent) {
                iRet = obj.stCSReqMoveItem.visualize(ref destBuf, indent, separator);
            }
            else {
                iRet = obj.stCSReqMoveItem.visualize(ref destBuf, indent + 1, separator);
            }

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            return iRet;
        }
        /// <summary>
        /// Writes stCSResMoveItem. The steps run strictly in order: check, label, nested fields. An
        /// early return at any step skips all later ones.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSResMoveItem(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSResMoveItem) {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
    
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResMoveItem]", true);
    
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }

            // Indent 0 gives the child 1; indent -3 gives the child -3.
            if (0 > indent) {
                iRet = obj.stCSResMoveItem.visualize(ref destBuf, indent, separator);
            }
            else {
                iRet = obj.stCSResMoveItem.visualize(ref destBuf, indent + 1, separator);
            }

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            return iRet;
        }
        /// <summary>
        /// Writes stCSNotifyItems. Success requires a non-null member, a successful header write,
        /// and a successful nested visualize.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSNotifyItems(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSNotifyItems) {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
    
            // The bracketed name is the only text this helper writes itself. Everything after it
            // comes from the member.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyItems]", true);
    
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }

            if (0 > indent) {
                iRet = obj.stCSNotifyItems.visualize(ref destBuf, indent, separator);
            }
            else {
                iRet = obj.stCSNotifyItems.visualize(ref destBuf, indent + 1, separator);
            }

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            return iRet;
        }
        /// <summary>
        /// Writes stCSReqDropItem. obj is not null-checked, only its stCSReqDropItem field, so a
        /// null obj would throw a NullReferenceException on the first read.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSReqDropItem(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSReqDropItem) {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
    
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqDropItem]", true);
    
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }

            // The nested call gets the adjusted indent so that the member's fields appear under
            // its label.
            if (0 > indent) {
                iRet = obj.stCSReqDropItem.visualize(ref destBuf, indent, separator);
            }
            else {
                iRet = obj.stCSReqDropItem.visualize(ref destBuf, indent + 1, separator);
            }

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            return iRet;
        }
        /// <summary>
        /// Writes stCSResDropItem. A child failure is returned after the header has already been
        /// written to destBuf.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSResDropItem(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSResDropItem) {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
    
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResDropItem]", true);
    
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }

            // A non-negative indent of n becomes n + 1 here, for example 2 to 3.
            if (0 > indent) {
                iRet = obj.stCSResDropItem.visualize(ref destBuf, indent, separator);
            }
            else {
                iRet = obj.stCSResDropItem.visualize(ref destBuf, indent + 1, separator);
            }

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            return iRet;
        }
        /// <summary>
        /// Writes stCSReqUnlockBagSlot. The helper follows the shared order exactly, so its output
        /// and error codes match those of every sibling helper.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSReqUnlockBagSlot(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSReqUnlockBagSlot) {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
    
            // Passing indent unchanged to the header and indent + 1 to the child is what makes the
            // fields appear nested under this label.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqUnlockBagSlot]", true);
    
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }

            if (0 > indent) {
                iRet = obj.stCSReqUnlockBagSlot.visualize(ref destBuf, indent, separator);
            }
            else {
                iRet = obj.stCSReqUnlockBagSlot.visualize(ref destBuf, indent + 1, separator);
            }

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            return iRet;
        }
        /// <summary>
        /// Writes stCSResUnlockBagSlot. A null member produces no output and returns the union
        /// error code; a non-null member is always labelled before its fields.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSResUnlockBagSlot(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSResUnlockBagSlot) {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
    
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResUnlockBagSlot]", true);
    
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }

            // A negative indent is forwarded as is, so it does not turn into a non-negative depth
            // inside the child.
            if (0 > indent) {
                iRet = obj.stCSResUnlockBagSlot.visualize(ref destBuf, indent, separator);
            }
            else {
                iRet = obj.stCSResUnlockBagSlot.visualize(ref destBuf, indent + 1, separator);
            }

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            return iRet;
        }
        /// <summary>
        /// Writes stCSNotifyBagSlotLockInfo. The first non-success code from the null check, the
        /// header or the child's visualize is what the caller gets back.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSNotifyBagSlotLockInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSNotifyBagSlotLockInfo) {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
    
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyBagSlotLockInfo]", true);
    
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }

            // With indent 4, the header is at 4 and this member's fields at 5; with -1, both are
            // at -1.
            if (0 > indent) {
                iRet = obj.stCSNotifyBagSlotLockInfo.visualize(ref destBuf, indent, separator);
            }
            else {
                iRet = obj.stCSNotifyBagSlotLockInfo.visualize(ref destBuf, indent + 1, separator);
            }

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            return iRet;
        }
    }
}
