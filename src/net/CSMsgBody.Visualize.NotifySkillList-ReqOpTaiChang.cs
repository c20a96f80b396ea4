/*
 * Renders one member of a CSMsgBody as indented text in a TdrVisualBuf, with one private static
 * helper per member. Each helper checks that its member is non-null, writes a bracketed label
 * through TdrBufUtil.printVariable at the given indent, and then has the member visualize itself
 * one level deeper; a negative indent is passed on unchanged instead. The first non-success code
 * from the label or the member stops the helper and is returned. The buffer is passed by reference
 * through every call, so output builds up in call order, and the helpers share no other state.
 */
namespace net
{
    public partial class CSMsgBody
    {
        /// <summary>
        /// Prints the stNotifySkillList member of obj as a labelled block, with the label line
        /// first and then the member's own fields, and returns TDR_NO_ERROR or the first error met;
        /// obj is only read.
        /// </summary>
        private static TdrError.ErrorType visualize_stNotifySkillList(CSMsgBody obj,ref TdrVisualBuf destBuf, int indent, char separator)
        {
            // ret starts as success, but the label call below overwrites it before it is ever
            // read, so this initial value never reaches a return.
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            // A null member gives the union error at once, and nothing is written to destBuf, so
            // the caller gets no label for an unset member.
            if (null == obj.stNotifySkillList)
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            // The label is the member name in square brackets, written at the caller's indent; the
            // later indent+1 places the member's fields one level under it.
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[stNotifySkillList]",true);
            // If the label cannot be written, the member is never visualized, so a failure here
            // never leaves fields in the buffer without their label.
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            // Indent is incremented only when it is zero or more. With indent 2 the label prints
            // at 2 and the fields at 3; with indent -1 both get -1, so a negative value reaches
            // every nested level unchanged.
            if ( 0 > indent )
            {
                ret = obj.stNotifySkillList.visualize(ref destBuf, indent, separator);
            }
            else
            {
                // indent+1 uses C#'s default unchecked int arithmetic, so an indent of
                // int.MaxValue would wrap to int.MinValue and send the member down the negative
                // path.
                ret = obj.stNotifySkillList.visualize(ref destBuf,indent+1, separator);
            }
            // Both this early return and the final one give back ret, so once the label succeeds
            // the helper's result is exactly the member's visualize result.
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
           
            return ret;
            
        }
        
        /// <summary>
        /// obj itself must be non-null: reading obj.stRequestStopSkill on a null obj throws
        /// NullReferenceException before any error code can be returned.
        /// </summary>
        private static TdrError.ErrorType visualize_stRequestStopSkill(CSMsgBody obj,ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stRequestStopSkill)
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            // The bracketed text is a fixed literal, so renaming the stRequestStopSkill field
            // would leave the printed label unchanged unless this string is edited as well.
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[stRequestStopSkill]",true);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            if ( 0 > indent )
            {
                ret = obj.stRequestStopSkill.visualize(ref destBuf, indent, separator);
            }
            else
            {
                ret = obj.stRequestStopSkill.visualize(ref destBuf,indent+1, separator);
            }
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
           
            return ret;
            
        }
        
        private static TdrError.ErrorType visualize_stNotifyStopSkill(CSMsgBody obj,ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stNotifyStopSkill)
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            // The separator given here is the same one passed unchanged to the member's visualize,
            // so the label and the fields use one separator character.
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[stNotifyStopSkill]",true);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            if ( 0 > indent )
            {
                ret = obj.stNotifyStopSkill.visualize(ref destBuf, indent, separator);
            }
            else
            {
                // With indent 0 the label is at 0 and the stNotifyStopSkill fields are at 1,
                // because 0 fails the negative test and takes this incrementing branch.
                ret = obj.stNotifyStopSkill.visualize(ref destBuf,indent+1, separator);
            }
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
           
            return ret;
            
        }
        
        private static TdrError.ErrorType visualize_stCSInstallSkillReq(CSMsgBody obj,ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSInstallSkillReq)
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            // destBuf is passed by reference to the label call and then to the member, so the
            // member writes after whatever the label call left in the buffer.
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[stCSInstallSkillReq]",true);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            if ( 0 > indent )
            {
                ret = obj.stCSInstallSkillReq.visualize(ref destBuf, indent, separator);
            }
            else
            {
                ret = obj.stCSInstallSkillReq.visualize(ref destBuf,indent+1, separator);
            }
            // A failure from the member is returned unchanged, with no code of this helper's own
            // added, so the returned value alone does not show whether the label or the member
            // failed.
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
           
            return ret;
            
        }
        
        private static TdrError.ErrorType visualize_stCSInstallSkillRes(CSMsgBody obj,ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            // The null test is the only check made on stCSInstallSkillRes here; its contents are
            // left entirely to its own visualize call.
            if (null == obj.stCSInstallSkillRes)
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[stCSInstallSkillRes]",true);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            // When the label was written at a negative indent, the member is given that same
            // negative indent; for example -1 is used for both.
            if ( 0 > indent )
            {
                ret = obj.stCSInstallSkillRes.visualize(ref destBuf, indent, separator);
            }
            else
            {
                ret = obj.stCSInstallSkillRes.visualize(ref destBuf,indent+1, separator);
            }
            // If the member fails after the label was written, nothing in this helper removes the
            // label from destBuf.
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
           
            return ret;
            
        }
        
        private static TdrError.ErrorType visualize_stCSNotifyInstalledSkillList(CSMsgBody obj,ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            // Calling this helper for a body whose stCSNotifyInstalledSkillList is unset yields
            // the union error rather than an empty labelled block.
            if (null == obj.stCSNotifyInstalledSkillList)
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[stCSNotifyInstalledSkillList]",true);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            if ( 0 > indent )
            {
                ret = obj.stCSNotifyInstalledSkillList.visualize(ref destBuf, indent, separator);
            }
            else
            {
                // With indent 4 the label is at 4 and the list member's fields are at 5.
                ret = obj.stCSNotifyInstalledSkillList.visualize(ref destBuf,indent+1, separator);
            }
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
           
            return ret;
            
        }
        
        private static TdrError.ErrorType visualize_stCSNotifyClearSkillResult(CSMsgBody obj,ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            // The braceless if covers only the return, so a non-null stCSNotifyClearSkillResult
            // falls through to the label write.
            if (null == obj.stCSNotifyClearSkillResult)
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[stCSNotifyClearSkillResult]",true);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            if ( 0 > indent )
            {
                ret = obj.stCSNotifyClearSkillResult.visualize(ref destBuf, indent, separator);
            }
            else
            {
                // The helper adds exactly one level here; any nesting the member prints below that
                // is decided inside its own visualize.
                ret = obj.stCSNotifyClearSkillResult.visualize(ref destBuf,indent+1, separator);
            }
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
           
            return ret;
            
        }
        
        /// <summary>
        /// Prints stCSQueryActorHpReq under its label; the helper never assigns to obj or to the
        /// member, it only reads them.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSQueryActorHpReq(CSMsgBody obj,ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSQueryActorHpReq)
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[stCSQueryActorHpReq]",true);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            if ( 0 > indent )
            {
                ret = obj.stCSQueryActorHpReq.visualize(ref destBuf, indent, separator);
            }
            else
            {
                // With indent 1 the label is at 1 and the stCSQueryActorHpReq fields are at 2.
                ret = obj.stCSQueryActorHpReq.visualize(ref destBuf,indent+1, separator);
            }
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
           
            return ret;
            
        }
        
        private static TdrError.ErrorType visualize_stCSQueryActorHpRes(CSMsgBody obj,ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSQueryActorHpRes)
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            // The label result is checked before the member is visualized, so any failure in
            // printVariable leaves stCSQueryActorHpRes unprinted.
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[stCSQueryActorHpRes]",true);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            if ( 0 > indent )
            {
                ret = obj.stCSQueryActorHpRes.visualize(ref destBuf, indent, separator);
            }
            else
            {
                ret = obj.stCSQueryActorHpRes.visualize(ref destBuf,indent+1, separator);
            }
            // Whether this branch returns or control reaches the final return, the value is the
            // same ret from the member's visualize.
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
           
            return ret;
            
        }
        
        private static TdrError.ErrorType visualize_stCSNotifySkillConjureMonsterInfo(CSMsgBody obj,ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            // A null obj throws NullReferenceException on this read; only a null member is turned
            // into the union error code.
            if (null == obj.stCSNotifySkillConjureMonsterInfo)
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[stCSNotifySkillConjureMonsterInfo]",true);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            if ( 0 > indent )
            {
                // The test is 0 > indent, so indent 0 itself is not treated as negative and goes
                // to the branch that adds one.
                ret = obj.stCSNotifySkillConjureMonsterInfo.visualize(ref destBuf, indent, separator);
            }
            else
            {
                ret = obj.stCSNotifySkillConjureMonsterInfo.visualize(ref destBuf,indent+1, separator);
            }
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
           
            return ret;
            
        }
        
        private static TdrError.ErrorType visualize_stCSReportHeroSpecialSceneHpReq(CSMsgBody obj,ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSReportHeroSpecialSceneHpReq)
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            // The label literal has to match the field name by hand; changing one does not change
            // the other.
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[stCSReportHeroSpecialSceneHpReq]",true);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            if ( 0 > indent )
            {
                ret = obj.stCSReportHeroSpecialSceneHpReq.visualize(ref destBuf, indent, separator);
            }
            else
            {
                // The indent is not clamped, so with indent 10 the member prints at 11, and each
                // level of nesting through a helper like this adds one more.
                ret = obj.stCSReportHeroSpecialSceneHpReq.visualize(ref destBuf,indent+1, separator);
            }
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
           
            return ret;
            
        }
        
        /// <summary>
        /// Prints stCSNotifyAddAdvanceSkill; the return is success only when both the label and the
        /// member's own visualize succeed.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSNotifyAddAdvanceSkill(CSMsgBody obj,ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSNotifyAddAdvanceSkill)
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[stCSNotifyAddAdvanceSkill]",true);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            if ( 0 > indent )
            {
                ret = obj.stCSNotifyAddAdvanceSkill.visualize(ref destBuf, indent, separator);
            }
            else
            {
                ret = obj.stCSNotifyAddAdvanceSkill.visualize(ref destBuf,indent+1, separator);
            }
            // The member's error code is passed straight back, so the caller handles a member
            // failure and a label failure the same way.
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
           
            return ret;
            
        }
        
        private static TdrError.ErrorType visualize_stCliNotitySvrSeq(CSMsgBody obj,ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCliNotitySvrSeq)
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            // The label is printed with the member name spelled exactly as the field,
            // stCliNotitySvrSeq, so the text matches the field as it stands.
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[stCliNotitySvrSeq]",true);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            // With a negative indent the label and the stCliNotitySvrSeq fields share one indent
            // value, since no level is added on this branch.
            if ( 0 > indent )
            {
                ret = obj.stCliNotitySvrSeq.visualize(ref destBuf, indent, separator);
            }
            else
            {
                ret = obj.stCliNotitySvrSeq.visualize(ref destBuf,indent+1, separator);
            }
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
           
            return ret;
            
        }
        
        private static TdrError.ErrorType visualize_stReqGetCountryInfo(CSMsgBody obj,ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            // The union error is returned before any output, so destBuf is left as it was when
            // stReqGetCountryInfo is null.
            if (null == obj.stReqGetCountryInfo)
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[stReqGetCountryInfo]",true);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            if ( 0 > indent )
            {
                ret = obj.stReqGetCountryInfo.visualize(ref destBuf, indent, separator);
            }
            else
            {
                // With indent 3 the label is at 3 and the stReqGetCountryInfo fields are at 4.
                ret = obj.stReqGetCountryInfo.visualize(ref destBuf,indent+1, separator);
            }
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
           
            return ret;
            
        }
        
        private static TdrError.ErrorType visualize_stResGetCountryInfo(CSMsgBody obj,ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stResGetCountryInfo)
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            // The label and the member get the same destBuf reference in order; swapping these two
            // steps would print the fields before their label.
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[stResGetCountryInfo]",true);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            if ( 0 > indent )
            {
                ret = obj.stResGetCountryInfo.visualize(ref destBuf, indent, separator);
            }
            else
            {
                // With indent 0 this branch gives the stResGetCountryInfo fields indent 1.
                ret = obj.stResGetCountryInfo.visualize(ref destBuf,indent+1, separator);
            }
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
           
            return ret;
            
        }
        
        private static TdrError.ErrorType visualize_stNotifyUpdateCountryInfo(CSMsgBody obj,ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            // obj must not be null; only the member stNotifyUpdateCountryInfo is tested here.
            if (null == obj.stNotifyUpdateCountryInfo)
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[stNotifyUpdateCountryInfo]",true);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            if ( 0 > indent )
            {
                ret = obj.stNotifyUpdateCountryInfo.visualize(ref destBuf, indent, separator);
            }
            else
            {
                ret = obj.stNotifyUpdateCountryInfo.visualize(ref destBuf,indent+1, separator);
            }
            // On member failure the label line already written stays in destBuf, and this code is
            // passed back to the caller.
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
           
            return ret;
            
        }
        
        private static TdrError.ErrorType visualize_stReqFormAlly(CSMsgBody obj,ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            // An unset stReqFormAlly stops the helper with the union error before the label is
            // printed.
            if (null == obj.stReqFormAlly)
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[stReqFormAlly]",true);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            if ( 0 > indent )
            {
                ret = obj.stReqFormAlly.visualize(ref destBuf, indent, separator);
            }
            else
            {
                // The member is printed one level under its label; with indent 2 that is level 3.
                ret = obj.stReqFormAlly.visualize(ref destBuf,indent+1, separator);
            }
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
           
            return ret;
            
        }
        
        private static TdrError.ErrorType visualize_stResFormAlly(CSMsgBody obj,ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stResFormAlly)
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            // If printVariable fails, stResFormAlly's visualize is not called, so the buffer holds
            // at most what the label call wrote.
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[stResFormAlly]",true);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            if ( 0 > indent )
            {
                ret = obj.stResFormAlly.visualize(ref destBuf, indent, separator);
            }
            else
            {
                // With a non-negative indent n, the stResFormAlly fields are printed at n+1.
                ret = obj.stResFormAlly.visualize(ref destBuf,indent+1, separator);
            }
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
           
            return ret;
            
        }
        
        private static TdrError.ErrorType visualize_stNotifyFromAllyInvitaion(CSMsgBody obj,ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stNotifyFromAllyInvitaion)
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            // The label uses the member name exactly as spelled in the field,
            // stNotifyFromAllyInvitaion, so renaming the field also needs this literal changed.
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[stNotifyFromAllyInvitaion]",true);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            if ( 0 > indent )
            {
                // A negative indent is handed to the member unchanged, with no level added.
                ret = obj.stNotifyFromAllyInvitaion.visualize(ref destBuf, indent, separator);
            }
            else
            {
                ret = obj.stNotifyFromAllyInvitaion.visualize(ref destBuf,indent+1, separator);
            }
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
           
            return ret;
            
        }
        
        private static TdrError.ErrorType visualize_stReqFormAllyAnswer(CSMsgBody obj,ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            // A null stReqFormAllyAnswer gives the union error and no output, the same as every
            // helper here.
            if (null == obj.stReqFormAllyAnswer)
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[stReqFormAllyAnswer]",true);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            if ( 0 > indent )
            {
                ret = obj.stReqFormAllyAnswer.visualize(ref destBuf, indent, separator);
            }
            else
            {
                // With indent 5 the label is at 5 and the stReqFormAllyAnswer fields are at 6.
                ret = obj.stReqFormAllyAnswer.visualize(ref destBuf,indent+1, separator);
            }
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
           
            return ret;
            
        }
        
        private static TdrError.ErrorType visualize_stNotifyAllyChange(CSMsgBody obj,ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stNotifyAllyChange)
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            // The separator is used for the label and then handed to the member unchanged, so it
            // is not switched between levels.
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[stNotifyAllyChange]",true);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            if ( 0 > indent )
            {
                ret = obj.stNotifyAllyChange.visualize(ref destBuf, indent, separator);
            }
            else
            {
                // With indent 1 the label is at 1 and the stNotifyAllyChange fields are at 2.
                ret = obj.stNotifyAllyChange.visualize(ref destBuf,indent+1, separator);
            }
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
           
            return ret;
            
        }
        
        /// <summary>
        /// Prints stReqDismissAlly; as with every helper here, the only state touched is destBuf,
        /// through its reference.
        /// </summary>
        private static TdrError.ErrorType visualize_stReqDismissAlly(CSMsgBody obj,ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stReqDismissAlly)
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[stReqDismissAlly]",true);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            // Only the sign of indent picks the branch; its size does not matter.
            if ( 0 > indent )
            {
                ret = obj.stReqDismissAlly.visualize(ref destBuf, indent, separator);
            }
            else
            {
                ret = obj.stReqDismissAlly.visualize(ref destBuf,indent+1, separator);
            }
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
           
            return ret;
            
        }
        
        private static TdrError.ErrorType visualize_stReqAnnounce(CSMsgBody obj,ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stReqAnnounce)
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            // The label is written before the member is visualized, so a reader of the buffer sees
            // [stReqAnnounce] before its fields.
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[stReqAnnounce]",true);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            if ( 0 > indent )
            {
                ret = obj.stReqAnnounce.visualize(ref destBuf, indent, separator);
            }
            else
            {
                ret = obj.stReqAnnounce.visualize(ref destBuf,indent+1, separator);
            }
            // If stReqAnnounce's visualize fails, its code is returned as is, after the label was
            // already written.
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
           
            return ret;
            
        }
        
        private static TdrError.ErrorType visualize_stReqAppointOfficial(CSMsgBody obj,ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            // This null check comes before any output, so an unset stReqAppointOfficial never adds
            // anything to destBuf.
            if (null == obj.stReqAppointOfficial)
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[stReqAppointOfficial]",true);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            if ( 0 > indent )
            {
                ret = obj.stReqAppointOfficial.visualize(ref destBuf, indent, separator);
            }
            else
            {
                // With indent 0 the label is at 0 and the stReqAppointOfficial fields are at 1.
                ret = obj.stReqAppointOfficial.visualize(ref destBuf,indent+1, separator);
            }
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
           
            return ret;
            
        }
        
        private static TdrError.ErrorType visualize_stReqDeposeOfficial(CSMsgBody obj,ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stReqDeposeOfficial)
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            // A label failure ends the helper here, with stReqDeposeOfficial left unprinted.
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[stReqDeposeOfficial]",true);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            if ( 0 > indent )
            {
                // With indent -2 the stReqDeposeOfficial fields are printed at -2 as well, because
                // no level is added on this branch.
                ret = obj.stReqDeposeOfficial.visualize(ref destBuf, indent, separator);
            }
            else
            {
                ret = obj.stReqDeposeOfficial.visualize(ref destBuf,indent+1, separator);
            }
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
           
            return ret;
            
        }
        
        private static TdrError.ErrorType visualize_stNotifyOfficialChange(CSMsgBody obj,ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            // obj must not be null; a null obj throws on this read instead of returning an error
            // code.
            if (null == obj.stNotifyOfficialChange)
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[stNotifyOfficialChange]",true);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            if ( 0 > indent )
            {
                ret = obj.stNotifyOfficialChange.visualize(ref destBuf, indent, separator);
            }
            else
            {
                // With indent 6 the stNotifyOfficialChange fields are at 7.
                ret = obj.stNotifyOfficialChange.visualize(ref destBuf,indent+1, separator);
            }
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
           
            return ret;
            
        }
        
        private static TdrError.ErrorType visualize_stReqSeeMilitaryRank(CSMsgBody obj,ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stReqSeeMilitaryRank)
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            // The label text is a fixed literal and is unaffected if the stReqSeeMilitaryRank
            // field is renamed.
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[stReqSeeMilitaryRank]",true);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            if ( 0 > indent )
            {
                ret = obj.stReqSeeMilitaryRank.visualize(ref destBuf, indent, separator);
            }
            else
            {
                ret = obj.stReqSeeMilitaryRank.visualize(ref destBuf,indent+1, separator);
            }
            // Both returns give ret, so once the label succeeds the result is the member's own
            // result.
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
           
            return ret;
            
        }
        
        private static TdrError.ErrorType visualize_stResSeeMilitaryRank(CSMsgBody obj,ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stResSeeMilitaryRank)
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            // The label and the member share one destBuf reference, so the member writes after the
            // label call.
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[stResSeeMilitaryRank]",true);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            if ( 0 > indent )
            {
                ret = obj.stResSeeMilitaryRank.visualize(ref destBuf, indent, separator);
            }
            else
            {
                // With indent 2 the label is at 2 and the stResSeeMilitaryRank fields are at 3.
                ret = obj.stResSeeMilitaryRank.visualize(ref destBuf,indent+1, separator);
            }
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
           
            return ret;
            
        }
        
        private static TdrError.ErrorType visualize_stNotifyAnnounce(CSMsgBody obj,ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            // An unset stNotifyAnnounce yields the union error and writes nothing.
            if (null == obj.stNotifyAnnounce)
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[stNotifyAnnounce]",true);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            if ( 0 > indent )
            {
                ret = obj.stNotifyAnnounce.visualize(ref destBuf, indent, separator);
            }
            else
            {
                // The indent is increased by exactly one, so each helper-to-member step adds a
                // single level.
                ret = obj.stNotifyAnnounce.visualize(ref destBuf,indent+1, separator);
            }
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
           
            return ret;
            
        }
        
        private static TdrError.ErrorType visualize_stReqSetCountryStateTime(CSMsgBody obj,ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stReqSetCountryStateTime)
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            // A label failure means stReqSetCountryStateTime is never visualized.
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[stReqSetCountryStateTime]",true);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            if ( 0 > indent )
            {
                ret = obj.stReqSetCountryStateTime.visualize(ref destBuf, indent, separator);
            }
            else
            {
                // With indent 0 the stReqSetCountryStateTime fields are at 1; a negative indent
                // would skip this branch.
                ret = obj.stReqSetCountryStateTime.visualize(ref destBuf,indent+1, separator);
            }
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
           
            return ret;
            
        }
        
        private static TdrError.ErrorType visualize_stReqGetNoRedKillInfo(CSMsgBody obj,ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            // The union error is returned before the label call, so nothing is printed for a null
            // stReqGetNoRedKillInfo.
            if (null == obj.stReqGetNoRedKillInfo)
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[stReqGetNoRedKillInfo]",true);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            if ( 0 > indent )
            {
                // Here the negative indent is passed on as is, so the label and the fields share
                // it.
                ret = obj.stReqGetNoRedKillInfo.visualize(ref destBuf, indent, separator);
            }
            else
            {
                ret = obj.stReqGetNoRedKillInfo.visualize(ref destBuf,indent+1, separator);
            }
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
           
            return ret;
            
        }
        
        private static TdrError.ErrorType visualize_stResGetNoRedKillInfo(CSMsgBody obj,ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stResGetNoRedKillInfo)
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            // printVariable receives the caller's indent unchanged; only the member gets the
            // adjusted indent.
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[stResGetNoRedKillInfo]",true);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            if ( 0 > indent )
            {
                ret = obj.stResGetNoRedKillInfo.visualize(ref destBuf, indent, separator);
            }
            else
            {
                // With indent 8 the stResGetNoRedKillInfo fields are at 9.
                ret = obj.stResGetNoRedKillInfo.visualize(ref destBuf,indent+1, separator);
            }
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
           
            return ret;
            
        }
        
        private static TdrError.ErrorType visualize_stCSNotifyToujingStatus(CSMsgBody obj,ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSNotifyToujingStatus)
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            // The label uses the field name as spelled, stCSNotifyToujingStatus.
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[stCSNotifyToujingStatus]",true);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            if ( 0 > indent )
            {
                ret = obj.stCSNotifyToujingStatus.visualize(ref destBuf, indent, separator);
            }
            else
            {
                ret = obj.stCSNotifyToujingStatus.visualize(ref destBuf,indent+1, separator);
            }
            // A member failure is returned after the label was already written to destBuf.
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
           
            return ret;
            
        }
        
        private static TdrError.ErrorType visualize_stReqDepositCountrySilver(CSMsgBody obj,ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            // A null stReqDepositCountrySilver gives the union error before any output.
            if (null == obj.stReqDepositCountrySilver)
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[stReqDepositCountrySilver]",true);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            if ( 0 > indent )
            {
                ret = obj.stReqDepositCountrySilver.visualize(ref destBuf, indent, separator);
            }
            else
            {
                // With indent 1 the stReqDepositCountrySilver fields are printed at 2.
                ret = obj.stReqDepositCountrySilver.visualize(ref destBuf,indent+1, separator);
            }
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
           
            return ret;
            
        }
        
        private static TdrError.ErrorType visualize_stReqWithdrawCountrySilver(CSMsgBody obj,ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stReqWithdrawCountrySilver)
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            // If the label fails, stReqWithdrawCountrySilver is not visualized and the label's
            // error is returned.
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[stReqWithdrawCountrySilver]",true);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            if ( 0 > indent )
            {
                ret = obj.stReqWithdrawCountrySilver.visualize(ref destBuf, indent, separator);
            }
            else
            {
                // With indent 0 the label is at 0 and the stReqWithdrawCountrySilver fields are at
                // 1.
                ret = obj.stReqWithdrawCountrySilver.visualize(ref destBuf,indent+1, separator);
            }
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
           
            return ret;
            
        }
        
        /// <summary>
        /// Prints stReqOpTaiChang under its label, following the same order as every other helper
        /// here: null check, then the label, then the member.
        /// </summary>
        private static TdrError.ErrorType visualize_stReqOpTaiChang(CSMsgBody obj,ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            // obj must be non-null; only the member is tested, and an unset member gives the union
            // error.
            if (null == obj.stReqOpTaiChang)
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[stReqOpTaiChang]",true);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            if ( 0 > indent )
            {
                ret = obj.stReqOpTaiChang.visualize(ref destBuf, indent, separator);
            }
            else
            {
                // With indent 3 the label is at 3 and the stReqOpTaiChang fields are at 4; at
                // int.MaxValue the addition would wrap to a negative value.
                ret = obj.stReqOpTaiChang.visualize(ref destBuf,indent+1, separator);
            }
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
           
            return ret;
            
        }
                        
    }
}
