/*
 * Writes members of a CSMsgBody into a TdrVisualBuf text dump, with one static method per member,
 * and declares the delegate types for per-member construct, load, pack, unpack and visualize
 * routines. Each visualizer reads only the member it is named for. If that member is null, it
 * returns TDR_ERR_UNION_SELECTE_FIELD_IS_NULL without writing anything. Otherwise it writes a
 * bracketed label at the caller's indent and then has the member visualize itself one level
 * deeper. The first failing write ends the method, and its error code goes back to the caller
 * unchanged. The methods share no state beyond the buffer passed by ref, so the order a caller
 * runs them in is the order their text appears.
 */
namespace net
{
public partial class CSMsgBody
{
    /// <summary>
    /// Visualizes stCSResListJob. Its parameter list matches DelegateVisualize exactly. In the
    /// buffer the label always comes before the member's own lines, because the member is
    /// visualized only after the label write succeeds.
    /// </summary>
    private static TdrError.ErrorType visualize_stCSResListJob(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
    {
		// ret starts as TDR_NO_ERROR. When both writes succeed, the value returned is whatever the
		// member's visualize call left in ret.
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

		// The do/while(false) body runs exactly once. A break jumps straight to the single return,
		// with ret still holding the first failing code, so no later write is attempted.
		do
		{
            // Only null counts as absent. This path uses return instead of break because ret is
            // still TDR_NO_ERROR here, and breaking would report success for a member that was
            // never written.
            if (null == obj.stCSResListJob)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            
            // The label is written at the caller's indent, not the deeper one, so it sits as a
            // heading above the member's indented lines.
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResListJob]", true);
            // A failed label write stops the method before the member is visualized, so the dump
            // never shows member fields without their heading.
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {   
                break;
            }

            //当indent小于0时说明该tdr结构不是某一结构的子结构，否则则是，若是子结构则打印时需要缩进适当字符
            if(0 > indent)
            {
                // Example: called with indent -1, the member also receives -1, so both the label
                // and the member's lines keep the same flat layout.
                ret = obj.stCSResListJob.visualize(ref destBuf, indent, separator);
            }
            else
            {
                // Example: with indent 0 the label prints at level 0 and the member at level 1;
                // with indent 3 the member gets 4. Each nesting step adds exactly one level.
                ret = obj.stCSResListJob.visualize(ref destBuf, indent + 1, separator);
            }   
            // Whatever the member's visualize returns, success or error, becomes this method's
            // result. The break here and the loop's normal end both lead to the same return.
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                break;
            }
   		} while(false);  
        
        return ret;
    }

    /// <summary>
    /// Visualizes stCSReqSelectJob in the same three steps: null check, label, then the member's
    /// own visualize. The first result other than TDR_NO_ERROR is what the caller receives.
    /// </summary>
    private static TdrError.ErrorType visualize_stCSReqSelectJob(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
    {
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

		do
		{
            // A member that is present but holds only default values still gets its label and full
            // dump; only a null reference is rejected.
            if (null == obj.stCSReqSelectJob)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            
            // The label is a string literal, so renaming the member leaves the dump text unchanged
            // unless this literal is edited as well.
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqSelectJob]", true);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {   
                break;
            }

            //当indent小于0时说明该tdr结构不是某一结构的子结构，否则则是，若是子结构则打印时需要缩进适当字符
            if(0 > indent)
            {
                ret = obj.stCSReqSelectJob.visualize(ref destBuf, indent, separator);
            }
            else
            {
                // Example: indent 1 gives the member 2. Negative indents skip the increment, so -1
                // stays -1 rather than becoming 0.
                ret = obj.stCSReqSelectJob.visualize(ref destBuf, indent + 1, separator);
            }   
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                break;
            }
   		} while(false);  
        
        return ret;
    }
    
    /// <summary>
    /// Visualizes stCSResSelectJob. A null member returns TDR_ERR_UNION_SELECTE_FIELD_IS_NULL and
    /// the buffer is left as it was; otherwise the label and then the member are written.
    /// </summary>
    private static TdrError.ErrorType visualize_stCSResSelectJob(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
    {
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

		do
		{
            if (null == obj.stCSResSelectJob)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            
            // destBuf is passed by ref here and to the member, so the label and the member's text
            // go into the same buffer one after the other.
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResSelectJob]", true);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {   
                break;
            }

            //当indent小于0时说明该tdr结构不是某一结构的子结构，否则则是，若是子结构则打印时需要缩进适当字符
            if(0 > indent)
            {
                ret = obj.stCSResSelectJob.visualize(ref destBuf, indent, separator);
            }
            else
            {
                // The member is one level deeper than its label; for example, indent 2 here gives
                // 3 below.
                ret = obj.stCSResSelectJob.visualize(ref destBuf, indent + 1, separator);
            }   
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                break;
            }
   		} while(false);  
        
        return ret;
    }

    /// <summary>
    /// Visualizes stCSReqUpgradeJob. The label write and the member write each get their result
    /// checked, and a failure in either is returned at once.
    /// </summary>
    private static TdrError.ErrorType visualize_stCSReqUpgradeJob(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
    {
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

		do
		{
            // Returns before touching destBuf, so a caller that receives this error can rely on
            // nothing having been appended for this member.
            if (null == obj.stCSReqUpgradeJob)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqUpgradeJob]", true);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {   
                break;
            }

            //当indent小于0时说明该tdr结构不是某一结构的子结构，否则则是，若是子结构则打印时需要缩进适当字符
            if(0 > indent)
            {
                ret = obj.stCSReqUpgradeJob.visualize(ref destBuf, indent, separator);
            }
            else
            {
                // Only a non-negative indent is incremented; the check is 0 > indent, so an indent
                // of exactly 0 takes this branch and passes 1.
                ret = obj.stCSReqUpgradeJob.visualize(ref destBuf, indent + 1, separator);
            }   
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                break;
            }
   		} while(false);  
        
        return ret;
    }

    /// <summary>
    /// Visualizes stCSResUpgradeJob with the same label-then-member order. An error from the label
    /// means the member is never visited.
    /// </summary>
    private static TdrError.ErrorType visualize_stCSResUpgradeJob(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
    {
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

		do
		{
            if (null == obj.stCSResUpgradeJob)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResUpgradeJob]", true);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {   
                break;
            }

            //当indent小于0时说明该tdr结构不是某一结构的子结构，否则则是，若是子结构则打印时需要缩进适当字符
            if(0 > indent)
            {
                ret = obj.stCSResUpgradeJob.visualize(ref destBuf, indent, separator);
            }
            else
            {
                ret = obj.stCSResUpgradeJob.visualize(ref destBuf, indent + 1, separator);
            }   
            // The member's error is passed through as is; no code is translated or wrapped on the
            // way out.
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                break;
            }
   		} while(false);  
        
        return ret;
    }

	/// <summary>
	/// Visualizes stCSNotifyGuandubalance, using the same early null return and single-pass loop as
	/// the methods above.
	/// </summary>
	private static TdrError.ErrorType visualize_stCSNotifyGuandubalance(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
    {
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

		do
		{
            if (null == obj.stCSNotifyGuandubalance)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            
            // The literal keeps the member's exact spelling, including its lowercase "balance", so
            // a text search over the dump must use that spelling.
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyGuandubalance]", true);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {   
                break;
            }

            //当indent小于0时说明该tdr结构不是某一结构的子结构，否则则是，若是子结构则打印时需要缩进适当字符
            if(0 > indent)
            {
                ret = obj.stCSNotifyGuandubalance.visualize(ref destBuf, indent, separator);
            }
            else
            {
                // Example: indent 4 here gives the member 5, while indent -2 passes -2 unchanged.
                ret = obj.stCSNotifyGuandubalance.visualize(ref destBuf, indent + 1, separator);
            }   
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                break;
            }
   		} while(false);  
        
        return ret;
    }

	/// <summary>
	/// Visualizes stCSNotifyBattleField. A non-null member produces a bracketed heading line
	/// followed by the member's own output one level in.
	/// </summary>
	private static TdrError.ErrorType visualize_stCSNotifyBattleField(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
    {
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

		do
		{
            if (null == obj.stCSNotifyBattleField)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            
            // If this write fails, ret carries that error to the return and the member's visualize
            // is skipped.
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyBattleField]", true);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {   
                break;
            }

            //当indent小于0时说明该tdr结构不是某一结构的子结构，否则则是，若是子结构则打印时需要缩进适当字符
            if(0 > indent)
            {
                ret = obj.stCSNotifyBattleField.visualize(ref destBuf, indent, separator);
            }
            else
            {
                ret = obj.stCSNotifyBattleField.visualize(ref destBuf, indent + 1, separator);
            }   
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                break;
            }
   		} while(false);  
        
        return ret;
    }

	/// <summary>
	/// Visualizes stCSNotifyJobChg. The method only reads obj; it never assigns to the member or to
	/// any other field.
	/// </summary>
	private static TdrError.ErrorType visualize_stCSNotifyJobChg(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
    {
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

		do
		{
            if (null == obj.stCSNotifyJobChg)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            
            // The trailing true is passed on every label write in this file, so all member
            // headings are printed the same way.
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyJobChg]", true);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {   
                break;
            }

            //当indent小于0时说明该tdr结构不是某一结构的子结构，否则则是，若是子结构则打印时需要缩进适当字符
            if(0 > indent)
            {
                ret = obj.stCSNotifyJobChg.visualize(ref destBuf, indent, separator);
            }
            else
            {
                ret = obj.stCSNotifyJobChg.visualize(ref destBuf, indent + 1, separator);
            }   
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                break;
            }
   		} while(false);  
        
        return ret;
    }

    /// <summary>
    /// Visualizes stCSNotifyGuanduBattleSummary. It returns the null-member error without writing,
    /// or else the first failing code from the label or the member.
    /// </summary>
    private static TdrError.ErrorType visualize_stCSNotifyGuanduBattleSummary(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
    {
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

		do
		{
            if (null == obj.stCSNotifyGuanduBattleSummary)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyGuanduBattleSummary]", true);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {   
                break;
            }

            //当indent小于0时说明该tdr结构不是某一结构的子结构，否则则是，若是子结构则打印时需要缩进适当字符
            if(0 > indent)
            {
                ret = obj.stCSNotifyGuanduBattleSummary.visualize(ref destBuf, indent, separator);
            }
            else
            {
                // Nesting depth example: if an outer dump called this at indent 1, the label is at
                // 1 and the summary's fields start at 2.
                ret = obj.stCSNotifyGuanduBattleSummary.visualize(ref destBuf, indent + 1, separator);
            }   
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                break;
            }
   		} while(false);  
        
        return ret;
    }

    /// <summary>
    /// Visualizes stCSResEnterGuanduBattle in the same null check, label, member order as every
    /// other visualizer here.
    /// </summary>
    private static TdrError.ErrorType visualize_stCSResEnterGuanduBattle(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
    {
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

		do
		{
            // Checking for null first stops the member's visualize from being called on a null
            // reference.
            if (null == obj.stCSResEnterGuanduBattle)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResEnterGuanduBattle]", true);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {   
                break;
            }

            //当indent小于0时说明该tdr结构不是某一结构的子结构，否则则是，若是子结构则打印时需要缩进适当字符
            if(0 > indent)
            {
                ret = obj.stCSResEnterGuanduBattle.visualize(ref destBuf, indent, separator);
            }
            else
            {
                ret = obj.stCSResEnterGuanduBattle.visualize(ref destBuf, indent + 1, separator);
            }   
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                break;
            }
   		} while(false);  
        
        return ret;
    }

	/// <summary>
	/// Visualizes stCSReqGuanduRankInfo. Success means both the heading line and the member's own
	/// visualize returned TDR_NO_ERROR.
	/// </summary>
	private static TdrError.ErrorType visualize_stCSReqGuanduRankInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
    {
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

		do
		{
            if (null == obj.stCSReqGuanduRankInfo)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqGuanduRankInfo]", true);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {   
                break;
            }

            //当indent小于0时说明该tdr结构不是某一结构的子结构，否则则是，若是子结构则打印时需要缩进适当字符
            if(0 > indent)
            {
                ret = obj.stCSReqGuanduRankInfo.visualize(ref destBuf, indent, separator);
            }
            else
            {
                ret = obj.stCSReqGuanduRankInfo.visualize(ref destBuf, indent + 1, separator);
            }   
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                break;
            }
   		} while(false);  
        
        return ret;
    }

    /// <summary>
    /// Visualizes stCSResGuanduRankInfo. It pairs with the request visualizer above only by naming;
    /// the code of the two methods does not depend on each other.
    /// </summary>
    private static TdrError.ErrorType visualize_stCSResGuanduRankInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
    {
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

		do
		{
            if (null == obj.stCSResGuanduRankInfo)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResGuanduRankInfo]", true);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {   
                break;
            }

            //当indent小于0时说明该tdr结构不是某一结构的子结构，否则则是，若是子结构则打印时需要缩进适当字符
            if(0 > indent)
            {
                ret = obj.stCSResGuanduRankInfo.visualize(ref destBuf, indent, separator);
            }
            else
            {
                // Example: indent 0 gives the member 1, and indent -1 stays -1.
                ret = obj.stCSResGuanduRankInfo.visualize(ref destBuf, indent + 1, separator);
            }   
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                break;
            }
   		} while(false);  
        
        return ret;
    }
    
	/// <summary>
	/// Visualizes stReqGetExpWish. Its parameter list is spread over several lines but is the same
	/// as DelegateVisualize, so it fits that delegate like the rest.
	/// </summary>
	private static TdrError.ErrorType visualize_stReqGetExpWish(CSMsgBody obj
                                           , ref TdrVisualBuf destBuf
                                           , int              indent
                                           , char             separator)
    {
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

		do
		{
            // The member name has no CS prefix, and this check and the label use exactly that
            // name.
            if (null == obj.stReqGetExpWish)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stReqGetExpWish]", true);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {   
                break;
            }

            //当indent小于0时说明该tdr结构不是某一结构的子结构，否则则是，若是子结构则打印时需要缩进适当字符
            if(0 > indent)
            {
                ret = obj.stReqGetExpWish.visualize(ref destBuf, indent, separator);
            }
            else
            {
                ret = obj.stReqGetExpWish.visualize(ref destBuf, indent + 1, separator);
            }   
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                break;
            }
   		} while(false);  
        
        return ret;
    }

	/// <summary>
	/// Visualizes stResGetExpWish. A null member is reported, and a present one is written as a
	/// heading plus its nested dump.
	/// </summary>
	private static TdrError.ErrorType visualize_stResGetExpWish(CSMsgBody obj
                                           , ref TdrVisualBuf destBuf
                                           , int              indent
                                           , char             separator)
    {
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

		do
		{
            if (null == obj.stResGetExpWish)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stResGetExpWish]", true);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {   
                break;
            }

            //当indent小于0时说明该tdr结构不是某一结构的子结构，否则则是，若是子结构则打印时需要缩进适当字符
            if(0 > indent)
            {
                ret = obj.stResGetExpWish.visualize(ref destBuf, indent, separator);
            }
            else
            {
                // Only non-negative indents increase; with indent 5 the member receives 6.
                ret = obj.stResGetExpWish.visualize(ref destBuf, indent + 1, separator);
            }   
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                break;
            }
   		} while(false);  
        
        return ret;
    }

	/// <summary>
	/// Visualizes stReqDoExpWish. Errors stop output at the point of failure, so a partial dump
	/// ends exactly where the failing write was.
	/// </summary>
	private static TdrError.ErrorType visualize_stReqDoExpWish(CSMsgBody obj
                                           , ref TdrVisualBuf destBuf
                                           , int              indent
                                           , char             separator)
    {
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

		do
		{
            if (null == obj.stReqDoExpWish)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            
            // The heading is written before the member so that the member's lines in the buffer
            // are read as belonging to it.
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stReqDoExpWish]", true);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {   
                break;
            }

            //当indent小于0时说明该tdr结构不是某一结构的子结构，否则则是，若是子结构则打印时需要缩进适当字符
            if(0 > indent)
            {
                ret = obj.stReqDoExpWish.visualize(ref destBuf, indent, separator);
            }
            else
            {
                ret = obj.stReqDoExpWish.visualize(ref destBuf, indent + 1, separator);
            }   
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                break;
            }
   		} while(false);  
        
        return ret;
    }

	/// <summary>
	/// Visualizes stResDoExpWish with the same flow: early return on null, then the label and
	/// member writes inside the single-pass loop.
	/// </summary>
	private static TdrError.ErrorType visualize_stResDoExpWish(CSMsgBody obj
                                           , ref TdrVisualBuf destBuf
                                           , int              indent
                                           , char             separator)
    {
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

		do
		{
            if (null == obj.stResDoExpWish)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stResDoExpWish]", true);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {   
                break;
            }

            //当indent小于0时说明该tdr结构不是某一结构的子结构，否则则是，若是子结构则打印时需要缩进适当字符
            if(0 > indent)
            {
                ret = obj.stResDoExpWish.visualize(ref destBuf, indent, separator);
            }
            else
            {
                ret = obj.stResDoExpWish.visualize(ref destBuf, indent + 1, separator);
            }   
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                break;
            }
   		} while(false);  
        
        return ret;
    }

	/// <summary>
	/// Visualizes stNotifyExpWish. The result is TDR_NO_ERROR only when the member exists and both
	/// writes succeed.
	/// </summary>
	private static TdrError.ErrorType visualize_stNotifyExpWish(CSMsgBody obj
                                           , ref TdrVisualBuf destBuf
                                           , int              indent
                                           , char             separator)
    {
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

		do
		{
            if (null == obj.stNotifyExpWish)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stNotifyExpWish]", true);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {   
                break;
            }

            //当indent小于0时说明该tdr结构不是某一结构的子结构，否则则是，若是子结构则打印时需要缩进适当字符
            if(0 > indent)
            {
                ret = obj.stNotifyExpWish.visualize(ref destBuf, indent, separator);
            }
            else
            {
                ret = obj.stNotifyExpWish.visualize(ref destBuf, indent + 1, separator);
            }   
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                break;
            }
   		} while(false);  
        
        return ret;
    }

	/// <summary>
	/// Visualizes stCSNotifyRoleTreasureMapInfo. The member decides its own field layout; this
	/// method adds only the heading and the extra indent level.
	/// </summary>
	private static TdrError.ErrorType visualize_stCSNotifyRoleTreasureMapInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
    {
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

		do
		{
            if (null == obj.stCSNotifyRoleTreasureMapInfo)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyRoleTreasureMapInfo]", true);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {   
                break;
            }

            //当indent小于0时说明该tdr结构不是某一结构的子结构，否则则是，若是子结构则打印时需要缩进适当字符
            if(0 > indent)
            {
                ret = obj.stCSNotifyRoleTreasureMapInfo.visualize(ref destBuf, indent, separator);
            }
            else
            {
                ret = obj.stCSNotifyRoleTreasureMapInfo.visualize(ref destBuf, indent + 1, separator);
            }   
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                break;
            }
   		} while(false);  
        
        return ret;
    }

	/// <summary>
	/// Visualizes stCSReqUpgradeTreasureMap. A null member returns before the loop, so no heading
	/// appears for it.
	/// </summary>
	private static TdrError.ErrorType visualize_stCSReqUpgradeTreasureMap(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
    {
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

		do
		{
            if (null == obj.stCSReqUpgradeTreasureMap)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqUpgradeTreasureMap]", true);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {   
                break;
            }

            //当indent小于0时说明该tdr结构不是某一结构的子结构，否则则是，若是子结构则打印时需要缩进适当字符
            if(0 > indent)
            {
                ret = obj.stCSReqUpgradeTreasureMap.visualize(ref destBuf, indent, separator);
            }
            else
            {
                ret = obj.stCSReqUpgradeTreasureMap.visualize(ref destBuf, indent + 1, separator);
            }   
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                break;
            }
   		} while(false);  
        
        return ret;
    }

	/// <summary>
	/// Visualizes stCSRspUpgradeTreasureMap. The Rsp prefix is copied exactly into the label, so
	/// the dump shows "[stCSRspUpgradeTreasureMap]".
	/// </summary>
	private static TdrError.ErrorType visualize_stCSRspUpgradeTreasureMap(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
    {
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

		do
		{
            if (null == obj.stCSRspUpgradeTreasureMap)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSRspUpgradeTreasureMap]", true);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {   
                break;
            }

            //当indent小于0时说明该tdr结构不是某一结构的子结构，否则则是，若是子结构则打印时需要缩进适当字符
            if(0 > indent)
            {
                ret = obj.stCSRspUpgradeTreasureMap.visualize(ref destBuf, indent, separator);
            }
            else
            {
                ret = obj.stCSRspUpgradeTreasureMap.visualize(ref destBuf, indent + 1, separator);
            }   
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                break;
            }
   		} while(false);  
        
        return ret;
    }

	/// <summary>
	/// Visualizes stCSReqGetTreasureHuntPos. The member's visualize is given the same buffer and
	/// separator, so its lines follow the heading directly.
	/// </summary>
	private static TdrError.ErrorType visualize_stCSReqGetTreasureHuntPos(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
    {
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

		do
		{
            if (null == obj.stCSReqGetTreasureHuntPos)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqGetTreasureHuntPos]", true);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {   
                break;
            }

            //当indent小于0时说明该tdr结构不是某一结构的子结构，否则则是，若是子结构则打印时需要缩进适当字符
            if(0 > indent)
            {
                ret = obj.stCSReqGetTreasureHuntPos.visualize(ref destBuf, indent, separator);
            }
            else
            {
                // Example: indent 2 gives the member 3. Leaving out the +1 would print the
                // member's fields at the same depth as their heading.
                ret = obj.stCSReqGetTreasureHuntPos.visualize(ref destBuf, indent + 1, separator);
            }   
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                break;
            }
   		} while(false);  
        
        return ret;
    }

	/// <summary>
	/// Visualizes stCSRspGetTreasureHuntPos. The first error, whether from the heading or from the
	/// member, is the one returned.
	/// </summary>
	private static TdrError.ErrorType visualize_stCSRspGetTreasureHuntPos(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
    {
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

		do
		{
            if (null == obj.stCSRspGetTreasureHuntPos)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSRspGetTreasureHuntPos]", true);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {   
                break;
            }

            //当indent小于0时说明该tdr结构不是某一结构的子结构，否则则是，若是子结构则打印时需要缩进适当字符
            if(0 > indent)
            {
                ret = obj.stCSRspGetTreasureHuntPos.visualize(ref destBuf, indent, separator);
            }
            else
            {
                ret = obj.stCSRspGetTreasureHuntPos.visualize(ref destBuf, indent + 1, separator);
            }   
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                break;
            }
   		} while(false);  
        
        return ret;
    }

	/// <summary>
	/// Visualizes stCSNotifyTreasureMapEvent in the usual order: null check, heading at the given
	/// indent, then the member one level deeper.
	/// </summary>
	private static TdrError.ErrorType visualize_stCSNotifyTreasureMapEvent(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
    {
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

		do
		{
            if (null == obj.stCSNotifyTreasureMapEvent)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyTreasureMapEvent]", true);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {   
                break;
            }

            //当indent小于0时说明该tdr结构不是某一结构的子结构，否则则是，若是子结构则打印时需要缩进适当字符
            if(0 > indent)
            {
                ret = obj.stCSNotifyTreasureMapEvent.visualize(ref destBuf, indent, separator);
            }
            else
            {
                ret = obj.stCSNotifyTreasureMapEvent.visualize(ref destBuf, indent + 1, separator);
            }   
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                break;
            }
   		} while(false);  
        
        return ret;
    }

    /// <summary>
    /// Visualizes stCSReqShowTreasureMapLotteryAward. The steps and results are the same as in the
    /// methods above, only formatted with spaces instead of tabs.
    /// </summary>
    private static TdrError.ErrorType visualize_stCSReqShowTreasureMapLotteryAward(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        do
        {
            if (null == obj.stCSReqShowTreasureMapLotteryAward)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            // If the heading write fails, the lottery member is never visualized and this failure
            // code is returned.
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqShowTreasureMapLotteryAward]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                break;
            }

            //当indent小于0时说明该tdr结构不是某一结构的子结构，否则则是，若是子结构则打印时需要缩进适当字符
            if (0 > indent)
            {
                ret = obj.stCSReqShowTreasureMapLotteryAward.visualize(ref destBuf, indent, separator);
            }
            else
            {
                ret = obj.stCSReqShowTreasureMapLotteryAward.visualize(ref destBuf, indent + 1, separator);
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                break;
            }
        } while (false);

        return ret;
    }

    /// <summary>
    /// Visualizes stCSRspShowTreasureMapLotteryAward. The null member error is returned before
    /// anything is written to destBuf.
    /// </summary>
    private static TdrError.ErrorType visualize_stCSRspShowTreasureMapLotteryAward(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        do
        {
            if (null == obj.stCSRspShowTreasureMapLotteryAward)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSRspShowTreasureMapLotteryAward]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                break;
            }

            //当indent小于0时说明该tdr结构不是某一结构的子结构，否则则是，若是子结构则打印时需要缩进适当字符
            if (0 > indent)
            {
                ret = obj.stCSRspShowTreasureMapLotteryAward.visualize(ref destBuf, indent, separator);
            }
            else
            {
                // Example: indent 1 gives 2 for the member, and indent -1 gives -1.
                ret = obj.stCSRspShowTreasureMapLotteryAward.visualize(ref destBuf, indent + 1, separator);
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                break;
            }
        } while (false);

        return ret;
    }

    /// <summary>
    /// Visualizes stCSReqGetTreasureMapLotteryAward. A successful result means both its heading and
    /// its nested dump were written.
    /// </summary>
    private static TdrError.ErrorType visualize_stCSReqGetTreasureMapLotteryAward(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        do
        {
            if (null == obj.stCSReqGetTreasureMapLotteryAward)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqGetTreasureMapLotteryAward]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                break;
            }

            //当indent小于0时说明该tdr结构不是某一结构的子结构，否则则是，若是子结构则打印时需要缩进适当字符
            if (0 > indent)
            {
                ret = obj.stCSReqGetTreasureMapLotteryAward.visualize(ref destBuf, indent, separator);
            }
            else
            {
                ret = obj.stCSReqGetTreasureMapLotteryAward.visualize(ref destBuf, indent + 1, separator);
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                break;
            }
        } while (false);

        return ret;
    }

    /// <summary>
    /// Visualizes stCSRspGetTreasureMapLotteryAward. The member's own visualize decides what
    /// appears below the heading.
    /// </summary>
    private static TdrError.ErrorType visualize_stCSRspGetTreasureMapLotteryAward(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        do
        {
            if (null == obj.stCSRspGetTreasureMapLotteryAward)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSRspGetTreasureMapLotteryAward]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                break;
            }

            //当indent小于0时说明该tdr结构不是某一结构的子结构，否则则是，若是子结构则打印时需要缩进适当字符
            if (0 > indent)
            {
                ret = obj.stCSRspGetTreasureMapLotteryAward.visualize(ref destBuf, indent, separator);
            }
            else
            {
                ret = obj.stCSRspGetTreasureMapLotteryAward.visualize(ref destBuf, indent + 1, separator);
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                break;
            }
        } while (false);

        return ret;
    }

    /// <summary>
    /// Visualizes stCSNotifyTreasureMapPWorldOpen. It reads only this member and writes only to
    /// destBuf.
    /// </summary>
    private static TdrError.ErrorType visualize_stCSNotifyTreasureMapPWorldOpen(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        do
        {
            if (null == obj.stCSNotifyTreasureMapPWorldOpen)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            // The literal keeps the member name's mixed case, "PWorld", exactly as it appears in
            // the field name.
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyTreasureMapPWorldOpen]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                break;
            }

            //当indent小于0时说明该tdr结构不是某一结构的子结构，否则则是，若是子结构则打印时需要缩进适当字符
            if (0 > indent)
            {
                ret = obj.stCSNotifyTreasureMapPWorldOpen.visualize(ref destBuf, indent, separator);
            }
            else
            {
                ret = obj.stCSNotifyTreasureMapPWorldOpen.visualize(ref destBuf, indent + 1, separator);
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                break;
            }
        } while (false);

        return ret;
    }

	/// <summary>
	/// Visualizes CSReqNanManLeaveBattleField. Unlike its neighbours, this member has no st prefix,
	/// and both the check and the label use the name as it is.
	/// </summary>
	private static TdrError.ErrorType visualize_CSReqNanManLeaveBattleField(CSMsgBody obj
                                           , ref TdrVisualBuf destBuf
                                           , int              indent
                                           , char             separator)
    {
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

		do
		{
            if (null == obj.CSReqNanManLeaveBattleField)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            
            // The heading omits the st prefix to match the member name, so text searches over the
            // dump must use "[CSReqNanManLeaveBattleField]".
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[CSReqNanManLeaveBattleField]", true);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {   
                break;
            }

            //当indent小于0时说明该tdr结构不是某一结构的子结构，否则则是，若是子结构则打印时需要缩进适当字符
            if(0 > indent)
            {
                ret = obj.CSReqNanManLeaveBattleField.visualize(ref destBuf, indent, separator);
            }
            else
            {
                // Example: indent 0 here gives 1 for the member, so its lines sit one level under
                // the heading.
                ret = obj.CSReqNanManLeaveBattleField.visualize(ref destBuf, indent + 1, separator);
            }   
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                break;
            }
   		} while(false);  
        
        return ret;
    }

    /// <summary>
    /// DelegateConstruct takes only the owning CSMsgBody, so a routine of this type can act on
    /// nothing but that object and reports a TdrError code.
    /// </summary>
    private delegate TdrError.ErrorType DelegateConstruct(CSMsgBody obj);
    /// <summary>
    /// DelegateLoad receives the read buffer by ref, so any change the routine makes to the
    /// caller's buffer variable is seen after the call; cutVer is passed along with each call.
    /// </summary>
    private delegate TdrError.ErrorType DelegateLoad(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer);
    /// <summary>
    /// DelegatePack writes through a TdrWriteBuf passed by ref and takes the same cutVer argument
    /// as the load and unpack delegates.
    /// </summary>
    private delegate TdrError.ErrorType DelegatePack(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer);
    /// <summary>
    /// DelegateUnpack has the same parameter list as DelegateLoad, so a method that fits one also
    /// fits the other; only the type name tells them apart.
    /// </summary>
    private delegate TdrError.ErrorType DelegateUnpack(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer);
    /// <summary>
    /// Every visualize_ method above has exactly this signature, so any of them can be assigned to
    /// a variable of this delegate type.
    /// </summary>
    private delegate TdrError.ErrorType DelegateVisualize(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator);
}
}
