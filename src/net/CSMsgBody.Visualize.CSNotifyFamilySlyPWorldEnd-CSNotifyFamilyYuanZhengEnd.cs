/*
 * Renders whichever CSMsgBody union member a helper is given as indented text in a TdrVisualBuf,
 * with one private static helper per member field and the TDR visualisation helpers imported here.
 * Each helper follows the same path. It rejects a null member with
 * TDR_ERR_UNION_SELECTE_FIELD_IS_NULL before writing anything. It then writes a bracketed label
 * naming the field through TdrBufUtil.printVariable, and hands the same buffer to the member's own
 * visualize one indent level deeper, unless indent is negative. Because destBuf is shared by ref
 * across both writes, the label must go first to appear above the member's text. The first
 * non-success code stops the helper and is returned unchanged.
 */
using tsf4g_tdr_csharp;

namespace net
{
    public partial class CSMsgBody
    {
            /// <summary>
            /// Writes the stCSNotifyFamilySlyPWorldEnd member of obj to destBuf as a bracketed
            /// label followed by that member's own visualize output. It returns TDR_NO_ERROR on
            /// success, or the first error code from the null check, the label write or the nested
            /// write. The helper reads only this one member of obj and assigns nothing back to obj.
            /// </summary>
            private static TdrError.ErrorType visualize_stCSNotifyFamilySlyPWorldEnd(CSMsgBody obj, ref TdrVisualBuf destBuf,  int indent, char separator)
	        {
		        // Starts as success, but each path below either returns a constant early or
		        // overwrites ret with a call result, so this initial value is never returned by
		        // itself.
		        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

		        // A null member is reported with the union-field error and stops the helper before
		        // it touches destBuf, so no label is left behind for a member that has nothing to
		        // show.
		        if (obj.stCSNotifyFamilySlyPWorldEnd == null)
		        {
			        return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		        }

		        // The label goes at the caller's own indent with the field name in square
		        // brackets. The same separator is passed here and to the nested call, so both
		        // parts use one delimiter.
		        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyFamilySlyPWorldEnd]", true);

		        // A failed label write returns at once, so the member is never rendered without
		        // its header.
		        if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
		        {
			        return ret;
		        }

		        // A negative indent is kept as it is rather than incremented. Example: indent 2
		        // puts the label at 2 and the member's fields at 3, while indent -1 passes -1 down
		        // unchanged. Adding 1 there would turn -1 into 0 and move nested output onto the
		        // non-negative path.
		        if (0 > indent)
		        {
			        ret = obj.stCSNotifyFamilySlyPWorldEnd.visualize(ref destBuf, indent, separator);
		        }
		        else
		        {
			        ret = obj.stCSNotifyFamilySlyPWorldEnd.visualize(ref destBuf, indent + 1, separator);
		        }

		        // Both this branch and the fall-through return ret, so the helper's result is
		        // exactly the nested visualize result. Nothing here removes the label already
		        // written to destBuf if that call fails.
		        if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
		        {
			        return ret;
		        }

		        return ret;
	         }


         /// <summary>
         /// Renders the stCSReqEnterFamilySlyPWorld member under the label
         /// [stCSReqEnterFamilySlyPWorld], using the same three steps: null check, label, nested
         /// visualize.
         /// </summary>
         private static TdrError.ErrorType visualize_stCSReqEnterFamilySlyPWorld(CSMsgBody obj, ref TdrVisualBuf destBuf,  int indent, char separator)
	        {
		        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

		        if (obj.stCSReqEnterFamilySlyPWorld == null)
		        {
			        return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		        }

		        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqEnterFamilySlyPWorld]", true);

		        if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
		        {
			        return ret;
		        }

		        // With indent 0 the label sits at level 0 and this member's own output starts at
		        // level 1.
		        if (0 > indent)
		        {
			        ret = obj.stCSReqEnterFamilySlyPWorld.visualize(ref destBuf, indent, separator);
		        }
		        else
		        {
			        ret = obj.stCSReqEnterFamilySlyPWorld.visualize(ref destBuf, indent + 1, separator);
		        }

		        if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
		        {
			        return ret;
		        }

		        return ret;
	         }


          /// <summary>
          /// Renders stCSNotifyOpenerFamilySlyPworldOpen. Here the field and its label spell Pworld
          /// with a lowercase w, unlike the SlyPWorld helpers above, and the label string repeats
          /// that spelling exactly.
          /// </summary>
          private static TdrError.ErrorType visualize_stCSNotifyOpenerFamilySlyPworldOpen(CSMsgBody obj, ref TdrVisualBuf destBuf,  int indent, char separator)
	        {
		        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

		        // Checked before any output, so a null member leaves destBuf exactly as the caller
		        // passed it.
		        if (obj.stCSNotifyOpenerFamilySlyPworldOpen == null)
		        {
			        return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		        }

		        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyOpenerFamilySlyPworldOpen]", true);

		        if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
		        {
			        return ret;
		        }

		        if (0 > indent)
		        {
			        ret = obj.stCSNotifyOpenerFamilySlyPworldOpen.visualize(ref destBuf, indent, separator);
		        }
		        else
		        {
			        ret = obj.stCSNotifyOpenerFamilySlyPworldOpen.visualize(ref destBuf, indent + 1, separator);
		        }

		        // An error from the member's own visualize passes through unchanged, so the caller
		        // sees the nested code rather than a replacement.
		        if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
		        {
			        return ret;
		        }

		        return ret;
	         }

         /// <summary>
         /// Renders stCSReqApplyTripod. The helper itself only reads obj.stCSReqApplyTripod and
         /// writes nothing back to obj, whatever the result.
         /// </summary>
         private static TdrError.ErrorType visualize_stCSReqApplyTripod(CSMsgBody obj, ref TdrVisualBuf destBuf,  int indent, char separator)
	        {
		        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

		        if (obj.stCSReqApplyTripod == null)
		        {
			        return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		        }

		        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqApplyTripod]", true);

		        if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
		        {
			        return ret;
		        }

		        // Example: indent 5 gives the label at 5 and the member at 6, while indent -3
		        // gives both at -3.
		        if (0 > indent)
		        {
			        ret = obj.stCSReqApplyTripod.visualize(ref destBuf, indent, separator);
		        }
		        else
		        {
			        ret = obj.stCSReqApplyTripod.visualize(ref destBuf, indent + 1, separator);
		        }

		        if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
		        {
			        return ret;
		        }

		        return ret;
	         }


          /// <summary>
          /// Renders stCSReqGetTripodAward under [stCSReqGetTripodAward]. The label is written
          /// before the member so the field name precedes its content in destBuf.
          /// </summary>
          private static TdrError.ErrorType visualize_stCSReqGetTripodAward(CSMsgBody obj, ref TdrVisualBuf destBuf,  int indent, char separator)
	        {
		        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

		        // TDR_ERR_UNION_SELECTE_FIELD_IS_NULL is the only code this helper produces on its
		        // own; any other error comes from printVariable or from the member's visualize.
		        if (obj.stCSReqGetTripodAward == null)
		        {
			        return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		        }

		        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqGetTripodAward]", true);

		        if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
		        {
			        return ret;
		        }

		        if (0 > indent)
		        {
			        ret = obj.stCSReqGetTripodAward.visualize(ref destBuf, indent, separator);
		        }
		        else
		        {
			        ret = obj.stCSReqGetTripodAward.visualize(ref destBuf, indent + 1, separator);
		        }

		        if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
		        {
			        return ret;
		        }

		        return ret;
	         }


           /// <summary>
           /// Renders stCSReqTripodMacheInfo, using the field name as spelled both in the null
           /// check and in the bracketed label.
           /// </summary>
           private static TdrError.ErrorType visualize_stCSReqTripodMacheInfo(CSMsgBody obj, ref TdrVisualBuf destBuf,  int indent, char separator)
	        {
		        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

		        if (obj.stCSReqTripodMacheInfo == null)
		        {
			        return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		        }

		        // destBuf is passed by ref to this call and to the nested one, so whatever state
		        // printVariable leaves in the buffer is what the member's visualize continues
		        // from.
		        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqTripodMacheInfo]", true);

		        if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
		        {
			        return ret;
		        }

		        if (0 > indent)
		        {
			        ret = obj.stCSReqTripodMacheInfo.visualize(ref destBuf, indent, separator);
		        }
		        else
		        {
			        ret = obj.stCSReqTripodMacheInfo.visualize(ref destBuf, indent + 1, separator);
		        }

		        if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
		        {
			        return ret;
		        }

		        return ret;
	         }



             /// <summary>
             /// Renders stCSNotifyTripodMacheInfo. It shares a stem with the stCSReqTripodMacheInfo
             /// helper above but is independent of it, since each checks and prints only its own
             /// member.
             /// </summary>
             private static TdrError.ErrorType visualize_stCSNotifyTripodMacheInfo(CSMsgBody obj, ref TdrVisualBuf destBuf,  int indent, char separator)
	        {
		        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

		        if (obj.stCSNotifyTripodMacheInfo == null)
		        {
			        return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		        }

		        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyTripodMacheInfo]", true);

		        if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
		        {
			        return ret;
		        }

		        // The sign test uses the caller's indent. printVariable receives indent by value,
		        // so the label write cannot change which branch is taken here.
		        if (0 > indent)
		        {
			        ret = obj.stCSNotifyTripodMacheInfo.visualize(ref destBuf, indent, separator);
		        }
		        else
		        {
			        ret = obj.stCSNotifyTripodMacheInfo.visualize(ref destBuf, indent + 1, separator);
		        }

		        if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
		        {
			        return ret;
		        }

		        return ret;
	         }


              /// <summary>
              /// Renders stCSReqGetTripodBaseInfo with the same null check, label and nested call
              /// as the helpers around it, in the same order.
              /// </summary>
              private static TdrError.ErrorType visualize_stCSReqGetTripodBaseInfo(CSMsgBody obj, ref TdrVisualBuf destBuf,  int indent, char separator)
	          {
		          TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

		          // A null member is an error, not an empty result: the caller gets
		          // TDR_ERR_UNION_SELECTE_FIELD_IS_NULL rather than TDR_NO_ERROR with no text.
		          if (obj.stCSReqGetTripodBaseInfo == null)
		          {
			          return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		          }

		          ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqGetTripodBaseInfo]", true);

		          if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
		          {
			          return ret;
		          }

		        if (0 > indent)
		        {
			        ret = obj.stCSReqGetTripodBaseInfo.visualize(ref destBuf, indent, separator);
		        }
		        else
		        {
			        ret = obj.stCSReqGetTripodBaseInfo.visualize(ref destBuf, indent + 1, separator);
		        }

		          if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
		          {
			          return ret;
		          }

		          return ret;
	         }


               /// <summary>
               /// Renders stCSRspGetTripodBaseInfo under [stCSRspGetTripodBaseInfo]. It handles its
               /// member independently of the stCSReqGetTripodBaseInfo helper just above.
               /// </summary>
               private static TdrError.ErrorType visualize_stCSRspGetTripodBaseInfo(CSMsgBody obj, ref TdrVisualBuf destBuf,  int indent, char separator)
	        {
		        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

		        if (obj.stCSRspGetTripodBaseInfo == null)
		        {
			        return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		        }

		        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSRspGetTripodBaseInfo]", true);

		        if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
		        {
			        return ret;
		        }

		        // In an unchecked context, indent + 1 changes sign only at int.MaxValue, where it
		        // wraps to int.MinValue. Any smaller non-negative indent simply grows by one.
		        if (0 > indent)
		        {
			        ret = obj.stCSRspGetTripodBaseInfo.visualize(ref destBuf, indent, separator);
		        }
		        else
		        {
			        ret = obj.stCSRspGetTripodBaseInfo.visualize(ref destBuf, indent + 1, separator);
		        }

		        if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
		        {
			        return ret;
		        }

		        return ret;
	         }


                 /// <summary>
                 /// Renders stCSReqDonateTripodBase as its label line followed by the member's own
                 /// output, returning the first failure met along the way.
                 /// </summary>
                 private static TdrError.ErrorType visualize_stCSReqDonateTripodBase(CSMsgBody obj, ref TdrVisualBuf destBuf,  int indent, char separator)
	        {
		        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

		        // Only null is rejected. A non-null member whose fields hold default values is
		        // still labelled and passed to its visualize.
		        if (obj.stCSReqDonateTripodBase == null)
		        {
			        return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		        }

		        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqDonateTripodBase]", true);

		        if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
		        {
			        return ret;
		        }

		        if (0 > indent)
		        {
			        ret = obj.stCSReqDonateTripodBase.visualize(ref destBuf, indent, separator);
		        }
		        else
		        {
			        ret = obj.stCSReqDonateTripodBase.visualize(ref destBuf, indent + 1, separator);
		        }

		        if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
		        {
			        return ret;
		        }

		        return ret;
	         }


                  /// <summary>
                  /// Renders stCSReqGetTripodUnitedAward under [stCSReqGetTripodUnitedAward],
                  /// stopping at the first non-success code.
                  /// </summary>
                  private static TdrError.ErrorType visualize_stCSReqGetTripodUnitedAward(CSMsgBody obj, ref TdrVisualBuf destBuf,  int indent, char separator)
	        {
		        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

		        if (obj.stCSReqGetTripodUnitedAward == null)
		        {
			        return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		        }

		        // The label text is a string literal, not derived from the field. If the field is
		        // renamed, this string must be edited too for the output to keep naming it.
		        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqGetTripodUnitedAward]", true);

		        if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
		        {
			        return ret;
		        }

		        if (0 > indent)
		        {
			        ret = obj.stCSReqGetTripodUnitedAward.visualize(ref destBuf, indent, separator);
		        }
		        else
		        {
			        ret = obj.stCSReqGetTripodUnitedAward.visualize(ref destBuf, indent + 1, separator);
		        }

		        if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
		        {
			        return ret;
		        }

		        return ret;
	         }



                 /// <summary>
                 /// Renders stCSReqTripodUnitedInfo. On success the returned TDR_NO_ERROR is the
                 /// value produced by the member's visualize, not the initial one.
                 /// </summary>
                 private static TdrError.ErrorType visualize_stCSReqTripodUnitedInfo(CSMsgBody obj, ref TdrVisualBuf destBuf,  int indent, char separator)
	        {
		        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

		        if (obj.stCSReqTripodUnitedInfo == null)
		        {
			        return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		        }

		        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqTripodUnitedInfo]", true);

		        if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
		        {
			        return ret;
		        }

		        // Example: indent 1 gives the label at 1 and the nested output at 2.
		        if (0 > indent)
		        {
			        ret = obj.stCSReqTripodUnitedInfo.visualize(ref destBuf, indent, separator);
		        }
		        else
		        {
			        ret = obj.stCSReqTripodUnitedInfo.visualize(ref destBuf, indent + 1, separator);
		        }

		        if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
		        {
			        return ret;
		        }

		        return ret;
	         }


                  /// <summary>
                  /// Renders stCSNotifyTripodUnitedInfo in the same label-then-member order,
                  /// independent of the stCSReqTripodUnitedInfo helper.
                  /// </summary>
                  private static TdrError.ErrorType visualize_stCSNotifyTripodUnitedInfo(CSMsgBody obj, ref TdrVisualBuf destBuf,  int indent, char separator)
	        {
		        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

		        if (obj.stCSNotifyTripodUnitedInfo == null)
		        {
			        return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		        }

		        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyTripodUnitedInfo]", true);

		        if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
		        {
			        return ret;
		        }

		        if (0 > indent)
		        {
			        ret = obj.stCSNotifyTripodUnitedInfo.visualize(ref destBuf, indent, separator);
		        }
		        else
		        {
			        ret = obj.stCSNotifyTripodUnitedInfo.visualize(ref destBuf, indent + 1, separator);
		        }

		        // The enum is cast to int for the comparison, and any value other than
		        // TDR_NO_ERROR counts as failure here.
		        if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
		        {
			        return ret;
		        }

		        return ret;
	         }



                   /// <summary>
                   /// Renders stCSReqTripodSealLevelOpen. The null check, the label string and both
                   /// visualize calls all name this one field.
                   /// </summary>
                   private static TdrError.ErrorType visualize_stCSReqTripodSealLevelOpen(CSMsgBody obj, ref TdrVisualBuf destBuf,  int indent, char separator)
	        {
		        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

		        if (obj.stCSReqTripodSealLevelOpen == null)
		        {
			        return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		        }

		        // If this write fails, the member's visualize is never called, so the caller gets
		        // the label-write error and no member text from this helper.
		        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqTripodSealLevelOpen]", true);

		        if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
		        {
			        return ret;
		        }

		        if (0 > indent)
		        {
			        ret = obj.stCSReqTripodSealLevelOpen.visualize(ref destBuf, indent, separator);
		        }
		        else
		        {
			        ret = obj.stCSReqTripodSealLevelOpen.visualize(ref destBuf, indent + 1, separator);
		        }

		        if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
		        {
			        return ret;
		        }

		        return ret;
	         }



                    /// <summary>
                    /// Renders stCSRspTripodSealLevelOpen. It and the stCSReqTripodSealLevelOpen
                    /// helper above do not call each other.
                    /// </summary>
                    private static TdrError.ErrorType visualize_stCSRspTripodSealLevelOpen(CSMsgBody obj, ref TdrVisualBuf destBuf,  int indent, char separator)
	        {
		        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

		        if (obj.stCSRspTripodSealLevelOpen == null)
		        {
			        return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		        }

		        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSRspTripodSealLevelOpen]", true);

		        if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
		        {
			        return ret;
		        }

		        // Passing a negative indent unchanged keeps the same value at this depth, so a
		        // caller that starts below zero hands that same number to the member's visualize.
		        if (0 > indent)
		        {
			        ret = obj.stCSRspTripodSealLevelOpen.visualize(ref destBuf, indent, separator);
		        }
		        else
		        {
			        ret = obj.stCSRspTripodSealLevelOpen.visualize(ref destBuf, indent + 1, separator);
		        }

		        if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
		        {
			        return ret;
		        }

		        return ret;
	         }




                     /// <summary>
                     /// Renders stCSReqGetBackflowActAward under [stCSReqGetBackflowActAward],
                     /// using the shared null, label and nested steps.
                     /// </summary>
                     private static TdrError.ErrorType visualize_stCSReqGetBackflowActAward(CSMsgBody obj, ref TdrVisualBuf destBuf,  int indent, char separator)
	        {
		        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

		        // Checked before printVariable, so a null member yields one error code and no
		        // label.
		        if (obj.stCSReqGetBackflowActAward == null)
		        {
			        return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		        }

		        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqGetBackflowActAward]", true);

		        if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
		        {
			        return ret;
		        }

		        if (0 > indent)
		        {
			        ret = obj.stCSReqGetBackflowActAward.visualize(ref destBuf, indent, separator);
		        }
		        else
		        {
			        ret = obj.stCSReqGetBackflowActAward.visualize(ref destBuf, indent + 1, separator);
		        }

		        if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
		        {
			        return ret;
		        }

		        return ret;
	         }



                      /// <summary>
                      /// Renders stCSResGetBackflowActAward. This field uses the Res prefix, and
                      /// the label repeats it as written.
                      /// </summary>
                      private static TdrError.ErrorType visualize_stCSResGetBackflowActAward(CSMsgBody obj, ref TdrVisualBuf destBuf,  int indent, char separator)
	        {
		        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

		        if (obj.stCSResGetBackflowActAward == null)
		        {
			        return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		        }

		        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResGetBackflowActAward]", true);

		        if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
		        {
			        return ret;
		        }

		        // Example: indent 3 gives the label at 3 and the member at 4.
		        if (0 > indent)
		        {
			        ret = obj.stCSResGetBackflowActAward.visualize(ref destBuf, indent, separator);
		        }
		        else
		        {
			        ret = obj.stCSResGetBackflowActAward.visualize(ref destBuf, indent + 1, separator);
		        }

		        if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
		        {
			        return ret;
		        }

		        return ret;
	         }



            /// <summary>
            /// Renders stCSNotifyBackflowActInfoUpdate with the same null check, label and nested
            /// visualize as the other helpers.
            /// </summary>
            private static TdrError.ErrorType visualize_stCSNotifyBackflowActInfoUpdate(CSMsgBody obj, ref TdrVisualBuf destBuf,  int indent, char separator)
	        {
		        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

		        if (obj.stCSNotifyBackflowActInfoUpdate == null)
		        {
			        return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		        }

		        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyBackflowActInfoUpdate]", true);

		        if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
		        {
			        return ret;
		        }

		        if (0 > indent)
		        {
			        ret = obj.stCSNotifyBackflowActInfoUpdate.visualize(ref destBuf, indent, separator);
		        }
		        else
		        {
			        ret = obj.stCSNotifyBackflowActInfoUpdate.visualize(ref destBuf, indent + 1, separator);
		        }

		        // The member's visualize result becomes the helper's result whether it succeeds or
		        // fails.
		        if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
		        {
			        return ret;
		        }

		        return ret;
	         }


                       /// <summary>
                       /// Renders stCSReqStatistics under [stCSReqStatistics], returning the first
                       /// failure or the nested success code.
                       /// </summary>
                       private static TdrError.ErrorType visualize_stCSReqStatistics(CSMsgBody obj, ref TdrVisualBuf destBuf,  int indent, char separator)
	        {
		        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

		        if (obj.stCSReqStatistics == null)
		        {
			        return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		        }

		        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqStatistics]", true);

		        if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
		        {
			        return ret;
		        }

		        // A negative indent is forwarded as is, so the member renders at the same value as
		        // its label.
		        if (0 > indent)
		        {
			        ret = obj.stCSReqStatistics.visualize(ref destBuf, indent, separator);
		        }
		        else
		        {
			        ret = obj.stCSReqStatistics.visualize(ref destBuf, indent + 1, separator);
		        }

		        if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
		        {
			        return ret;
		        }

		        return ret;
	         }

         /// <summary>
         /// Renders stCSNotifyShenBingBreedActState: a null check, then the label at indent, then
         /// the member at indent + 1, or at indent when that is negative.
         /// </summary>
         private static TdrError.ErrorType visualize_stCSNotifyShenBingBreedActState(CSMsgBody obj, ref TdrVisualBuf destBuf,  int indent, char separator)
            {
                TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

                // A null member ends the helper with the union-field error and leaves destBuf
                // untouched.
                if (obj.stCSNotifyShenBingBreedActState == null)
                {
                    return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
                }

                ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyShenBingBreedActState]", true);

                if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }

                if (0 > indent)
                {
                    ret = obj.stCSNotifyShenBingBreedActState.visualize(ref destBuf, indent, separator);
                }
                else
                {
                    ret = obj.stCSNotifyShenBingBreedActState.visualize(ref destBuf, indent + 1, separator);
                }

                if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }

                return ret;
            }

            /// <summary>
            /// Renders stCSReqGetShenBingBreedActData under [stCSReqGetShenBingBreedActData].
            /// </summary>
            private static TdrError.ErrorType visualize_stCSReqGetShenBingBreedActData(CSMsgBody obj, ref TdrVisualBuf destBuf,  int indent, char separator)
            {
                TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

                if (obj.stCSReqGetShenBingBreedActData == null)
                {
                    return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
                }

                // Written first so the member's output follows its name in destBuf, and a failure
                // here skips the member entirely.
                ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqGetShenBingBreedActData]", true);

                if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }

                if (0 > indent)
                {
                    ret = obj.stCSReqGetShenBingBreedActData.visualize(ref destBuf, indent, separator);
                }
                else
                {
                    ret = obj.stCSReqGetShenBingBreedActData.visualize(ref destBuf, indent + 1, separator);
                }

                if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }

                return ret;
            }

            /// <summary>
            /// Renders stCSResGetShenBingBreedActData, independent of the
            /// stCSReqGetShenBingBreedActData helper above.
            /// </summary>
            private static TdrError.ErrorType visualize_stCSResGetShenBingBreedActData(CSMsgBody obj, ref TdrVisualBuf destBuf,  int indent, char separator)
            {
                TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

                if (obj.stCSResGetShenBingBreedActData == null)
                {
                    return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
                }

                ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResGetShenBingBreedActData]", true);

                if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }

                // Example: indent 0 puts the label at 0 and this member at 1.
                if (0 > indent)
                {
                    ret = obj.stCSResGetShenBingBreedActData.visualize(ref destBuf, indent, separator);
                }
                else
                {
                    ret = obj.stCSResGetShenBingBreedActData.visualize(ref destBuf, indent + 1, separator);
                }

                if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }

                return ret;
            }

            /// <summary>
            /// Renders stCSReqGetShenBingBreedActAward, returning as is any non-success code from
            /// either of its two calls.
            /// </summary>
            private static TdrError.ErrorType visualize_stCSReqGetShenBingBreedActAward(CSMsgBody obj, ref TdrVisualBuf destBuf,  int indent, char separator)
            {
                TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

                if (obj.stCSReqGetShenBingBreedActAward == null)
                {
                    return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
                }

                // The bracketed literal is the only text this helper writes itself; everything
                // after it comes from the member's visualize.
                ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqGetShenBingBreedActAward]", true);

                if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }

                if (0 > indent)
                {
                    ret = obj.stCSReqGetShenBingBreedActAward.visualize(ref destBuf, indent, separator);
                }
                else
                {
                    ret = obj.stCSReqGetShenBingBreedActAward.visualize(ref destBuf, indent + 1, separator);
                }

                if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }

                return ret;
            }

            /// <summary>
            /// Renders stCSResGetShenBingBreedActAward under its bracketed label, in the shared
            /// three-step order.
            /// </summary>
            private static TdrError.ErrorType visualize_stCSResGetShenBingBreedActAward(CSMsgBody obj, ref TdrVisualBuf destBuf,  int indent, char separator)
            {
                TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

                if (obj.stCSResGetShenBingBreedActAward == null)
                {
                    return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
                }

                ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResGetShenBingBreedActAward]", true);

                if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }

                // Example: indent -2 leaves both the label and the member at -2.
                if (0 > indent)
                {
                    ret = obj.stCSResGetShenBingBreedActAward.visualize(ref destBuf, indent, separator);
                }
                else
                {
                    ret = obj.stCSResGetShenBingBreedActAward.visualize(ref destBuf, indent + 1, separator);
                }

                if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }

                return ret;
            }

            /// <summary>
            /// Renders stCSReqGetFamilyYuanzhengInfo. This field and its label spell Yuanzheng with
            /// a lowercase z, as do the Time and Apply helpers that follow.
            /// </summary>
            private static TdrError.ErrorType visualize_stCSReqGetFamilyYuanzhengInfo(CSMsgBody obj, ref TdrVisualBuf destBuf,  int indent, char separator)
	            {
		            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

		            if (obj.stCSReqGetFamilyYuanzhengInfo == null)
		            {
			            return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		            }

		            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqGetFamilyYuanzhengInfo]", true);

		            if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
		            {
			            return ret;
		            }

		            // Example: indent 4 gives the label at 4 and the member at 5.
		            if (0 > indent)
		            {
			            ret = obj.stCSReqGetFamilyYuanzhengInfo.visualize(ref destBuf, indent, separator);
		            }
		            else
		            {
			            ret = obj.stCSReqGetFamilyYuanzhengInfo.visualize(ref destBuf, indent + 1, separator);
		            }

		            if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
		            {
			            return ret;
		            }

		            return ret;
	            }

            /// <summary>
            /// Renders stCSResGetFamilyYuanzhengInfo under [stCSResGetFamilyYuanzhengInfo].
            /// </summary>
            private static TdrError.ErrorType visualize_stCSResGetFamilyYuanzhengInfo(CSMsgBody obj, ref TdrVisualBuf destBuf,  int indent, char separator)
	            {
		            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

		            // Null stops the helper before the label, keeping destBuf as it was and
		            // returning the union-field error.
		            if (obj.stCSResGetFamilyYuanzhengInfo == null)
		            {
			            return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		            }

		            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResGetFamilyYuanzhengInfo]", true);

		            if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
		            {
			            return ret;
		            }

		            if (0 > indent)
		            {
			            ret = obj.stCSResGetFamilyYuanzhengInfo.visualize(ref destBuf, indent, separator);
		            }
		            else
		            {
			            ret = obj.stCSResGetFamilyYuanzhengInfo.visualize(ref destBuf, indent + 1, separator);
		            }

		            if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
		            {
			            return ret;
		            }

		            return ret;
	            }


            /// <summary>
            /// Renders stCSReqGetFamilyYuanzhengTime with the shared null, label and nested
            /// sequence.
            /// </summary>
            private static TdrError.ErrorType visualize_stCSReqGetFamilyYuanzhengTime(CSMsgBody obj, ref TdrVisualBuf destBuf,  int indent, char separator)
	            {
		            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

		            if (obj.stCSReqGetFamilyYuanzhengTime == null)
		            {
			            return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		            }

		            // The caller's separator goes unchanged to both the label write and the
		            // member's visualize.
		            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqGetFamilyYuanzhengTime]", true);

		            if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
		            {
			            return ret;
		            }

		            if (0 > indent)
		            {
			            ret = obj.stCSReqGetFamilyYuanzhengTime.visualize(ref destBuf, indent, separator);
		            }
		            else
		            {
			            ret = obj.stCSReqGetFamilyYuanzhengTime.visualize(ref destBuf, indent + 1, separator);
		            }

		            if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
		            {
			            return ret;
		            }

		            return ret;
	            }


            /// <summary>
            /// Renders stCSResGetFamilyYuanzhengTime. The first failing step's code is returned and
            /// any later steps are skipped.
            /// </summary>
            private static TdrError.ErrorType visualize_stCSResGetFamilyYuanzhengTime(CSMsgBody obj, ref TdrVisualBuf destBuf,  int indent, char separator)
	            {
		            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

		            if (obj.stCSResGetFamilyYuanzhengTime == null)
		            {
			            return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		            }

		            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResGetFamilyYuanzhengTime]", true);

		            if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
		            {
			            return ret;
		            }

		            // A non-negative indent n puts this member at n + 1, one level under its
		            // label.
		            if (0 > indent)
		            {
			            ret = obj.stCSResGetFamilyYuanzhengTime.visualize(ref destBuf, indent, separator);
		            }
		            else
		            {
			            ret = obj.stCSResGetFamilyYuanzhengTime.visualize(ref destBuf, indent + 1, separator);
		            }

		            if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
		            {
			            return ret;
		            }

		            return ret;
	            }


            /// <summary>
            /// Renders stCSReqApplyFamilyYuanzheng under [stCSReqApplyFamilyYuanzheng].
            /// </summary>
            private static TdrError.ErrorType visualize_stCSReqApplyFamilyYuanzheng(CSMsgBody obj, ref TdrVisualBuf destBuf,  int indent, char separator)
	            {
		            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

		            if (obj.stCSReqApplyFamilyYuanzheng == null)
		            {
			            return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		            }

		            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqApplyFamilyYuanzheng]", true);

		            if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
		            {
			            return ret;
		            }

		            // Example: indent 2 gives the label at 2 and the member at 3, while indent -1
		            // gives both at -1.
		            if (0 > indent)
		            {
			            ret = obj.stCSReqApplyFamilyYuanzheng.visualize(ref destBuf, indent, separator);
		            }
		            else
		            {
			            ret = obj.stCSReqApplyFamilyYuanzheng.visualize(ref destBuf, indent + 1, separator);
		            }

		            if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
		            {
			            return ret;
		            }

		            return ret;
	            }


            /// <summary>
            /// Renders stCSResApplyFamilyYuanzheng, independent of the stCSReqApplyFamilyYuanzheng
            /// helper above.
            /// </summary>
            private static TdrError.ErrorType visualize_stCSResApplyFamilyYuanzheng(CSMsgBody obj, ref TdrVisualBuf destBuf,  int indent, char separator)
	            {
		            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

		            if (obj.stCSResApplyFamilyYuanzheng == null)
		            {
			            return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		            }

		            // A printVariable failure here is returned without calling the member's
		            // visualize.
		            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResApplyFamilyYuanzheng]", true);

		            if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
		            {
			            return ret;
		            }

		            if (0 > indent)
		            {
			            ret = obj.stCSResApplyFamilyYuanzheng.visualize(ref destBuf, indent, separator);
		            }
		            else
		            {
			            ret = obj.stCSResApplyFamilyYuanzheng.visualize(ref destBuf, indent + 1, separator);
		            }

		            if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
		            {
			            return ret;
		            }

		            return ret;
	            }


            /// <summary>
            /// Renders stCSNotifyFamilyYuanZhengPersonalGoal. From here on the names spell
            /// YuanZheng with a capital Z, and each label repeats that exactly.
            /// </summary>
            private static TdrError.ErrorType visualize_stCSNotifyFamilyYuanZhengPersonalGoal(CSMsgBody obj, ref TdrVisualBuf destBuf,  int indent, char separator)
	            {
		            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

		            if (obj.stCSNotifyFamilyYuanZhengPersonalGoal == null)
		            {
			            return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		            }

		            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyFamilyYuanZhengPersonalGoal]", true);

		            if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
		            {
			            return ret;
		            }

		            // Example: indent 1 puts this member's output at 2.
		            if (0 > indent)
		            {
			            ret = obj.stCSNotifyFamilyYuanZhengPersonalGoal.visualize(ref destBuf, indent, separator);
		            }
		            else
		            {
			            ret = obj.stCSNotifyFamilyYuanZhengPersonalGoal.visualize(ref destBuf, indent + 1, separator);
		            }

		            if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
		            {
			            return ret;
		            }

		            return ret;
	            }


            /// <summary>
            /// Renders stCSNotifyFamilyYuanZhengFamilyGoal in the same label-then-member order as
            /// the stCSNotifyFamilyYuanZhengPersonalGoal helper above.
            /// </summary>
            private static TdrError.ErrorType visualize_stCSNotifyFamilyYuanZhengFamilyGoal(CSMsgBody obj, ref TdrVisualBuf destBuf,  int indent, char separator)
	            {
		            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

		            if (obj.stCSNotifyFamilyYuanZhengFamilyGoal == null)
		            {
			            return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		            }

		            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyFamilyYuanZhengFamilyGoal]", true);

		            if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
		            {
			            return ret;
		            }

		            if (0 > indent)
		            {
			            ret = obj.stCSNotifyFamilyYuanZhengFamilyGoal.visualize(ref destBuf, indent, separator);
		            }
		            else
		            {
			            ret = obj.stCSNotifyFamilyYuanZhengFamilyGoal.visualize(ref destBuf, indent + 1, separator);
		            }

		            // Any failure from the member's visualize is returned directly, without a
		            // wrapping code.
		            if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
		            {
			            return ret;
		            }

		            return ret;
	            }


                /// <summary>
                /// Renders stCSNotifyFamilyYuanZhengEnd, the last helper in this section, with the
                /// same null, label and nested steps as the rest.
                /// </summary>
                private static TdrError.ErrorType visualize_stCSNotifyFamilyYuanZhengEnd(CSMsgBody obj, ref TdrVisualBuf destBuf,  int indent, char separator)
	            {
		            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

		            // As in every helper here, the null check comes before the label, so a missing
		            // member writes nothing.
		            if (obj.stCSNotifyFamilyYuanZhengEnd == null)
		            {
			            return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		            }

		            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyFamilyYuanZhengEnd]", true);

		            if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
		            {
			            return ret;
		            }

		            // Example: indent 0 puts the label at 0 and this member at 1, while a negative
		            // indent stays the same for both.
		            if (0 > indent)
		            {
			            ret = obj.stCSNotifyFamilyYuanZhengEnd.visualize(ref destBuf, indent, separator);
		            }
		            else
		            {
			            ret = obj.stCSNotifyFamilyYuanZhengEnd.visualize(ref destBuf, indent + 1, separator);
		            }

		            if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret)
		            {
			            return ret;
		            }

		            // On success this returns TDR_NO_ERROR as produced by the member's own
		            // visualize.
		            return ret;
	            }

    }
}
