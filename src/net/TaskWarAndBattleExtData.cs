/*
 * Converts task progress and battle extension records to and from TDR byte buffers, and renders
 * them as indented text. TaskData and WarRoyalData each offer three symmetric paths: pack writes
 * count-prefixed variable-length arrays, unpack reads that same layout back, and load reads a
 * fixed layout in which every array occupies its full capacity. Each byte-array overload wraps the
 * buffer in a TdrWriteBuf or TdrReadBuf and delegates to the buffer overload, so fields must be
 * written and read in the same order. BattleExtData acts as a union that routes each call through
 * a numeric selector, and only selector 1 (WarRoyalData) carries data.
 */
using UnityEngine;

namespace net
{
    /// <summary>
    /// Holds three bounded collections, each paired with a short count field that states how many
    /// leading slots are meaningful, plus one plain int field.
    /// </summary>
    public class TaskData : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        /// <summary>
        /// Count of valid entries in astDoingTaskInfoList. pack, unpack and visualize accept 0 to
        /// 20 inclusive; load reads it without checking its range.
        /// </summary>
        public short shDoingTaskNum;
        /// <summary>
        /// Capacity is 20. pack and unpack use only the first shDoingTaskNum slots, while load
        /// always reads all 20 slots.
        /// </summary>
        public TaskBaseInfo[] astDoingTaskInfoList;
        /// <summary>
        /// Count of valid entries in astCycleTaskDone. pack, unpack and visualize accept 0 to 50
        /// inclusive.
        /// </summary>
        public short shDoneTaskNum;
        /// <summary>
        /// Capacity is 50 and works like astDoingTaskInfoList. Entries beyond shDoneTaskNum are
        /// ignored by pack but are filled by load.
        /// </summary>
        public TaskDoneInfo[] astCycleTaskDone;
        public int iHistoryMainTaskID;
        /// <summary>
        /// Count for aiHistoryBranchTask, limited to 0 to 20 in pack, unpack and visualize.
        /// </summary>
        public short shHistoryBranchTaskNum;
        public int[] aiHistoryBranchTask;
        /// <summary>
        /// Allocates every array at full capacity and fills every object slot, so load and the
        /// packing loops never hit a null element or an index that is too short.
        /// </summary>
        public TaskData()
        {
            astDoingTaskInfoList = new TaskBaseInfo[20];
            for( int i = 0; i < 20; i++)
            {
                astDoingTaskInfoList[i] = new TaskBaseInfo();
            }
            astCycleTaskDone = new TaskDoneInfo[50];
            for( int i = 0; i < 50; i++)
            {
                astCycleTaskDone[i] = new TaskDoneInfo();
            }
            aiHistoryBranchTask = new int[20];
        }
        /// <summary>
        /// Version window for cutVer. Every serializing method first clamps a cutVer of 0 or above
        /// CURRVERSION down to CURRVERSION. It then rejects any value below BASEVERSION: with both
        /// set to 1, a cutVer of 0 or 7 becomes 1 and passes.
        /// </summary>
        public static readonly uint BASEVERSION = 1u;
        public static readonly uint CURRVERSION = 1u;
        /// <summary>
        /// Does nothing beyond reporting success. The fields are already set up by the constructor.
        /// </summary>
        public TdrError.ErrorType construct() { var _ret = TdrError.ErrorType.TDR_NO_ERROR; return _ret; }
        /// <summary>
        /// Rejects a null buffer, an empty buffer, or a size larger than the array, and only then
        /// wraps the buffer for writing. buffer and usedSize are replaced only on success, so a
        /// failed pack leaves the caller's usedSize untouched.
        /// </summary>
        public TdrError.ErrorType pack( ref byte[] buffer, int size, ref int usedSize, uint cutVer )
        {
            if( ( null == buffer ) || ( 0 == buffer.GetLength(0) ) || (  size > buffer.GetLength(0) ) )
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrWriteBuf destBuf = new TdrWriteBuf( ref buffer, size );
            TdrError.ErrorType _ret = pack( ref destBuf, cutVer );
            if( TdrError.ErrorType.TDR_NO_ERROR == _ret )
            {
                // The buffer is taken back from the writer rather than kept as passed, because the
                // result is whatever getBeginPtr returns.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return _ret;
        }
        /// <summary>
        /// Writes shDoingTaskNum followed by that many TaskBaseInfo records, then shDoneTaskNum and
        /// its TaskDoneInfo records, then iHistoryMainTaskID, then shHistoryBranchTaskNum followed
        /// by that many Int32 values. unpack must read these fields in exactly this order.
        /// </summary>
        public TdrError.ErrorType pack( ref TdrWriteBuf destBuf, uint cutVer )
        {
            var _ret = TdrError.ErrorType.TDR_NO_ERROR;
            if( 0 == cutVer || CURRVERSION < cutVer )
            {
                cutVer = CURRVERSION;
            }
            if( BASEVERSION > cutVer )
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            _ret = destBuf.writeInt16(shDoingTaskNum);
            if( TdrError.ErrorType.TDR_NO_ERROR != _ret )
            {
                return _ret;
            }
            // Each count is written to the buffer first and only then range-checked. For example,
            // a shDoingTaskNum of 21 fails with REFER_SURPASS_COUNT, and -1 fails with
            // MINUS_REFER_VALUE.
            if( 0 > shDoingTaskNum)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            if( 20 < shDoingTaskNum)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            // Catches an array that a caller has swapped for a shorter one. A count of 5 against a
            // 3-element array returns VAR_ARRAY_CONFLICT instead of indexing past the end.
            if( astDoingTaskInfoList.Length < shDoingTaskNum )
            {
                return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
            }
            // Only the first shDoingTaskNum elements are serialized. The remaining slots add no
            // bytes, so the packed size depends on the counts.
            for( int i = 0; i < shDoingTaskNum; ++ i)
            {
                _ret = astDoingTaskInfoList[i].pack( ref destBuf, cutVer );
                if( TdrError.ErrorType.TDR_NO_ERROR != _ret )
                {
                    return _ret;
                }
            }
            _ret = destBuf.writeInt16(shDoneTaskNum);
            if( TdrError.ErrorType.TDR_NO_ERROR != _ret )
            {
                return _ret;
            }
            if( 0 > shDoneTaskNum)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            if( 50 < shDoneTaskNum)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            if( astCycleTaskDone.Length < shDoneTaskNum )
            {
                return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
            }
            for( int i = 0; i < shDoneTaskNum; ++ i)
            {
                _ret = astCycleTaskDone[i].pack( ref destBuf, cutVer );
                if( TdrError.ErrorType.TDR_NO_ERROR != _ret )
                {
                    return _ret;
                }
            }
            // iHistoryMainTaskID has no count attached and is always written as one Int32 between
            // the two counted sections.
            _ret = destBuf.writeInt32(iHistoryMainTaskID);
            if( TdrError.ErrorType.TDR_NO_ERROR != _ret )
            {
                return _ret;
            }
            _ret = destBuf.writeInt16(shHistoryBranchTaskNum);
            if( TdrError.ErrorType.TDR_NO_ERROR != _ret )
            {
                return _ret;
            }
            if( 0 > shHistoryBranchTaskNum)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            if( 20 < shHistoryBranchTaskNum)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            if( aiHistoryBranchTask.Length < shHistoryBranchTaskNum )
            {
                return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
            }
            // Branch tasks are raw Int32 values with no per-element wrapper, so each one adds
            // exactly four bytes to the stream through writeInt32.
            for( int i = 0; i < shHistoryBranchTaskNum; ++ i)
            {
                _ret = destBuf.writeInt32(aiHistoryBranchTask[i]);
                if( TdrError.ErrorType.TDR_NO_ERROR != _ret )
                {
                    return _ret;
                }
            }
            return _ret;
        }
        /// <summary>
        /// Applies the same buffer validation as pack. usedSize is always set from the reader, even
        /// when unpack fails partway through.
        /// </summary>
        public TdrError.ErrorType unpack( ref byte[] buffer, int size, ref int usedSize, uint cutVer )
        {
            if( ( null == buffer ) || ( 0 == buffer.GetLength(0) ) || (  size > buffer.GetLength(0) ) )
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf( ref buffer, size );
            TdrError.ErrorType _ret = unpack( ref srcBuf, cutVer );
            usedSize = srcBuf.getUsedSize();
            return _ret;
        }
        /// <summary>
        /// Reverses pack field by field, and each count is range-checked right after it is read and
        /// before any element is read.
        /// </summary>
        public TdrError.ErrorType unpack( ref TdrReadBuf srcBuf, uint cutVer )
        {
            var _ret = TdrError.ErrorType.TDR_NO_ERROR;
            if( 0 == cutVer || CURRVERSION < cutVer )
            {
                cutVer = CURRVERSION;
            }
            if( BASEVERSION > cutVer )
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            _ret = srcBuf.readInt16(ref shDoingTaskNum);
            if( TdrError.ErrorType.TDR_NO_ERROR != _ret )
            {
                return _ret;
            }
            if( 0 > shDoingTaskNum)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            if( 20 < shDoingTaskNum)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            // The array is reallocated only when it is too short for the count, and it is never
            // shrunk. With the default 20-slot array and a count of 5, the first 5 slots are
            // overwritten and slots 5 to 19 keep their previous contents.
            if( astDoingTaskInfoList.Length < shDoingTaskNum )
            {
                astDoingTaskInfoList = new TaskBaseInfo[shDoingTaskNum];
                for( int i1 = 0; i1 < shDoingTaskNum; i1++)
                {
                    astDoingTaskInfoList[i1] = new TaskBaseInfo();
                }
            }
            // Unpacks each element in place into the existing object, so any slot at or above the
            // count is not reset.
            for( int i = 0; i < shDoingTaskNum; ++ i)
            {
                _ret = astDoingTaskInfoList[i].unpack( ref srcBuf, cutVer );
                if( TdrError.ErrorType.TDR_NO_ERROR != _ret )
                {
                    return _ret;
                }
            }
            _ret = srcBuf.readInt16(ref shDoneTaskNum);
            if( TdrError.ErrorType.TDR_NO_ERROR != _ret )
            {
                return _ret;
            }
            if( 0 > shDoneTaskNum)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            if( 50 < shDoneTaskNum)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            // Same grow-only rule as the first array, applied with the 50-entry limit.
            if( astCycleTaskDone.Length < shDoneTaskNum )
            {
                astCycleTaskDone = new TaskDoneInfo[shDoneTaskNum];
                for( int i1 = 0; i1 < shDoneTaskNum; i1++)
                {
                    astCycleTaskDone[i1] = new TaskDoneInfo();
                }
            }
            for( int i = 0; i < shDoneTaskNum; ++ i)
            {
                _ret = astCycleTaskDone[i].unpack( ref srcBuf, cutVer );
                if( TdrError.ErrorType.TDR_NO_ERROR != _ret )
                {
                    return _ret;
                }
            }
            _ret = srcBuf.readInt32(ref iHistoryMainTaskID);
            if( TdrError.ErrorType.TDR_NO_ERROR != _ret )
            {
                return _ret;
            }
            _ret = srcBuf.readInt16(ref shHistoryBranchTaskNum);
            if( TdrError.ErrorType.TDR_NO_ERROR != _ret )
            {
                return _ret;
            }
            if( 0 > shHistoryBranchTaskNum)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            if( 20 < shHistoryBranchTaskNum)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            // The replacement int array starts zeroed, and all shHistoryBranchTaskNum entries are
            // then filled by the loop below.
            if( aiHistoryBranchTask.Length < shHistoryBranchTaskNum )
            {
                aiHistoryBranchTask = new int[shHistoryBranchTaskNum];
            }
            for( int i = 0; i < shHistoryBranchTaskNum; ++ i)
            {
                // Reads directly into the array slot by reference. A failure partway through
                // leaves the earlier slots already updated.
                _ret = srcBuf.readInt32(ref aiHistoryBranchTask[i]);
                if( TdrError.ErrorType.TDR_NO_ERROR != _ret )
                {
                    return _ret;
                }
            }
            return _ret;
        }
        /// <summary>
        /// Same validation and usedSize handling as unpack, but it delegates to the fixed-layout
        /// load.
        /// </summary>
        public TdrError.ErrorType load( ref byte[] buffer, int size, ref int usedSize, uint cutVer )
        {
            if( ( null == buffer ) || ( 0 == buffer.GetLength(0) ) || (  size > buffer.GetLength(0) ) )
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf( ref buffer, size );
            TdrError.ErrorType _ret = load( ref srcBuf, cutVer );
            usedSize = srcBuf.getUsedSize();
            return _ret;
        }
        /// <summary>
        /// Reads the fixed-capacity layout: each count is followed by all 20, 50 or 20 slots,
        /// whatever the count says. For this reason the counts are not range-checked here.
        /// </summary>
        public TdrError.ErrorType load( ref TdrReadBuf srcBuf, uint cutVer )
        {
            // Changes the reader's endian setting before any field is read. Since srcBuf is passed
            // by reference, this setting carries over to every nested load and to later reads on
            // the same reader.
            srcBuf.disableEndian();
            var _ret = TdrError.ErrorType.TDR_NO_ERROR;
            if( 0 == cutVer || CURRVERSION < cutVer )
            {
                cutVer = CURRVERSION;
            }
            if( BASEVERSION > cutVer )
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            _ret = srcBuf.readInt16(ref shDoingTaskNum);
            if( TdrError.ErrorType.TDR_NO_ERROR != _ret )
            {
                return _ret;
            }
            // The array is regrown to the full 20 if a caller has shortened it, because the loop
            // below indexes every one of the 20 slots.
            if( astDoingTaskInfoList.Length < 20 )
            {
                astDoingTaskInfoList = new TaskBaseInfo[20];
                for( int i1 = 0; i1 < 20; i1++)
                {
                    astDoingTaskInfoList[i1] = new TaskBaseInfo();
                }
            }
            // Every slot is loaded, including those past shDoingTaskNum, so the stream must
            // contain exactly 20 TaskBaseInfo records at this point.
            for( int i = 0; i < 20; ++ i)
            {
                _ret = astDoingTaskInfoList[i].load( ref srcBuf, cutVer );
                if( TdrError.ErrorType.TDR_NO_ERROR != _ret )
                {
                    return _ret;
                }
            }
            _ret = srcBuf.readInt16(ref shDoneTaskNum);
            if( TdrError.ErrorType.TDR_NO_ERROR != _ret )
            {
                return _ret;
            }
            // Ensures all 50 slots exist before the fixed 50-record read that follows.
            if( astCycleTaskDone.Length < 50 )
            {
                astCycleTaskDone = new TaskDoneInfo[50];
                for( int i1 = 0; i1 < 50; i1++)
                {
                    astCycleTaskDone[i1] = new TaskDoneInfo();
                }
            }
            for( int i = 0; i < 50; ++ i)
            {
                _ret = astCycleTaskDone[i].load( ref srcBuf, cutVer );
                if( TdrError.ErrorType.TDR_NO_ERROR != _ret )
                {
                    return _ret;
                }
            }
            _ret = srcBuf.readInt32(ref iHistoryMainTaskID);
            if( TdrError.ErrorType.TDR_NO_ERROR != _ret )
            {
                return _ret;
            }
            _ret = srcBuf.readInt16(ref shHistoryBranchTaskNum);
            if( TdrError.ErrorType.TDR_NO_ERROR != _ret )
            {
                return _ret;
            }
            // Regrows to 20 ints when needed. An array that is already longer is left as is, and
            // only its first 20 entries are read.
            if( aiHistoryBranchTask.Length < 20 )
            {
                aiHistoryBranchTask = new int[20];
            }
            for( int i = 0; i < 20; ++ i)
            {
                _ret = srcBuf.readInt32(ref aiHistoryBranchTask[i]);
                if( TdrError.ErrorType.TDR_NO_ERROR != _ret )
                {
                    return _ret;
                }
            }
            return _ret;
        }
        /// <summary>
        /// Renders into a fresh TdrVisualBuf and hands back its text even when rendering stopped on
        /// an error, so the caller may receive partial output.
        /// </summary>
        public TdrError.ErrorType visualize( ref string buffer, int indent, char separator )
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType _ret = visualize( ref destBuf, indent, separator );
            buffer = destBuf.getVisualBuf();
            return _ret;
        }
        /// <summary>
        /// Prints each field in packing order. Counts are range-checked before their elements are
        /// printed, so an invalid count stops the output just after that count's own line.
        /// </summary>
        public TdrError.ErrorType visualize( ref TdrVisualBuf destBuf, int indent, char separator )
        {
            var _ret = TdrError.ErrorType.TDR_NO_ERROR;
            _ret = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[shDoingTaskNum]", "{0:d}", shDoingTaskNum );
            if( TdrError.ErrorType.TDR_NO_ERROR != _ret )
            {
                return _ret;
            }
            if( 0 > shDoingTaskNum)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            if( 20 < shDoingTaskNum)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            for( int i1 = 0; i1 < shDoingTaskNum; ++i1)
            {
                // Null slots are skipped silently and their index line is omitted, unlike pack,
                // which would fail on them.
                if( null == astDoingTaskInfoList[i1] )
                {
                    continue;
                }
                // The index line for each element is printed at the parent's indent, and the
                // element body is printed one level deeper.
                _ret = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[astDoingTaskInfoList]", i1, true );
                if( TdrError.ErrorType.TDR_NO_ERROR != _ret )
                {
                    return _ret;
                }
                // A negative indent is passed to nested records unchanged rather than incremented,
                // so indentation never deepens in that mode.
                if( 0 > indent )
                {
                    _ret = astDoingTaskInfoList[i1].visualize( ref destBuf, indent, separator);
                }
                else
                {
                    _ret = astDoingTaskInfoList[i1].visualize( ref destBuf, indent+1, separator);
                }
                if( TdrError.ErrorType.TDR_NO_ERROR != _ret )
                {
                    return _ret;
                }
            }
            _ret = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[shDoneTaskNum]", "{0:d}", shDoneTaskNum );
            if( TdrError.ErrorType.TDR_NO_ERROR != _ret )
            {
                return _ret;
            }
            if( 0 > shDoneTaskNum)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            if( 50 < shDoneTaskNum)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            for( int i1 = 0; i1 < shDoneTaskNum; ++i1)
            {
                if( null == astCycleTaskDone[i1] )
                {
                    continue;
                }
                _ret = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[astCycleTaskDone]", i1, true );
                if( TdrError.ErrorType.TDR_NO_ERROR != _ret )
                {
                    return _ret;
                }
                if( 0 > indent )
                {
                    _ret = astCycleTaskDone[i1].visualize( ref destBuf, indent, separator);
                }
                else
                {
                    _ret = astCycleTaskDone[i1].visualize( ref destBuf, indent+1, separator);
                }
                if( TdrError.ErrorType.TDR_NO_ERROR != _ret )
                {
                    return _ret;
                }
            }
            _ret = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iHistoryMainTaskID]", "{0:d}", iHistoryMainTaskID );
            if( TdrError.ErrorType.TDR_NO_ERROR != _ret )
            {
                return _ret;
            }
            _ret = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[shHistoryBranchTaskNum]", "{0:d}", shHistoryBranchTaskNum );
            if( TdrError.ErrorType.TDR_NO_ERROR != _ret )
            {
                return _ret;
            }
            if( 0 > shHistoryBranchTaskNum)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            if( 20 < shHistoryBranchTaskNum)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            // Branch tasks are printed as one array header followed by space-separated values on a
            // single line, instead of one line per element.
            _ret = TdrBufUtil.printArray( ref destBuf, indent, separator, "[aiHistoryBranchTask]", shHistoryBranchTaskNum );
            if( TdrError.ErrorType.TDR_NO_ERROR != _ret )
            {
                return _ret;
            }
            for( int i1 = 0; i1 < shHistoryBranchTaskNum; ++i1)
            {
                _ret = destBuf.sprintf("{0:d} ", aiHistoryBranchTask[i1]);
                if( TdrError.ErrorType.TDR_NO_ERROR != _ret )
                {
                    return _ret;
                }
            }
            // Closes the branch-task line with the separator character, because the values above
            // are printed without one.
            _ret = destBuf.sprintf("{0}", separator);
            if( TdrError.ErrorType.TDR_NO_ERROR != _ret )
            {
                return _ret;
            }
            return _ret;
        }
        /// <summary>
        /// Checks the buffer's length, then delegates to the overload below, which has no size
        /// field to read.
        /// </summary>
        public TdrError.ErrorType getSizeInfo( byte[] buffer, int size, ref uint sizeInfo )
        {
            if( ( 0 == buffer.GetLength(0) ) || (  size > buffer.GetLength(0) ) )
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf( ref buffer, size );
            TdrError.ErrorType _ret = getSizeInfo( srcBuf, ref sizeInfo );
            return _ret;
        }
        /// <summary>
        /// Always returns HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged, so callers cannot
        /// obtain a length prefix from this type.
        /// </summary>
        public TdrError.ErrorType getSizeInfo( TdrReadBuf srcBuf, ref uint sizeInfo )
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
    /// <summary>
    /// Single-field record that is reachable through BattleExtData with selector 1. Its packed and
    /// loaded forms are both one Int32.
    /// </summary>
    public class WarRoyalData : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        public int iRoyalKillMonsterNum;
        public WarRoyalData()
        {
        }
        public static readonly uint BASEVERSION = 1u;
        public static readonly uint CURRVERSION = 1u;
        public TdrError.ErrorType construct() { var _ret = TdrError.ErrorType.TDR_NO_ERROR; return _ret; }
        /// <summary>
        /// Same wrapper contract as TaskData.pack: the buffer is validated, and buffer and usedSize
        /// are updated only on success.
        /// </summary>
        public TdrError.ErrorType pack( ref byte[] buffer, int size, ref int usedSize, uint cutVer )
        {
            if( ( null == buffer ) || ( 0 == buffer.GetLength(0) ) || (  size > buffer.GetLength(0) ) )
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrWriteBuf destBuf = new TdrWriteBuf( ref buffer, size );
            TdrError.ErrorType _ret = pack( ref destBuf, cutVer );
            if( TdrError.ErrorType.TDR_NO_ERROR == _ret )
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return _ret;
        }
        /// <summary>
        /// The whole encoding is iRoyalKillMonsterNum as one Int32, so a successful pack adds four
        /// bytes through writeInt32.
        /// </summary>
        public TdrError.ErrorType pack( ref TdrWriteBuf destBuf, uint cutVer )
        {
            var _ret = TdrError.ErrorType.TDR_NO_ERROR;
            if( 0 == cutVer || CURRVERSION < cutVer )
            {
                cutVer = CURRVERSION;
            }
            if( BASEVERSION > cutVer )
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            _ret = destBuf.writeInt32(iRoyalKillMonsterNum);
            if( TdrError.ErrorType.TDR_NO_ERROR != _ret )
            {
                return _ret;
            }
            return _ret;
        }
        /// <summary>
        /// usedSize is assigned from the reader whether or not the read succeeded.
        /// </summary>
        public TdrError.ErrorType unpack( ref byte[] buffer, int size, ref int usedSize, uint cutVer )
        {
            if( ( null == buffer ) || ( 0 == buffer.GetLength(0) ) || (  size > buffer.GetLength(0) ) )
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf( ref buffer, size );
            TdrError.ErrorType _ret = unpack( ref srcBuf, cutVer );
            usedSize = srcBuf.getUsedSize();
            return _ret;
        }
        /// <summary>
        /// Mirrors pack, reading the single Int32 back into iRoyalKillMonsterNum after the version
        /// check.
        /// </summary>
        public TdrError.ErrorType unpack( ref TdrReadBuf srcBuf, uint cutVer )
        {
            var _ret = TdrError.ErrorType.TDR_NO_ERROR;
            if( 0 == cutVer || CURRVERSION < cutVer )
            {
                cutVer = CURRVERSION;
            }
            if( BASEVERSION > cutVer )
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            _ret = srcBuf.readInt32(ref iRoyalKillMonsterNum);
            if( TdrError.ErrorType.TDR_NO_ERROR != _ret )
            {
                return _ret;
            }
            return _ret;
        }
        public TdrError.ErrorType load( ref byte[] buffer, int size, ref int usedSize, uint cutVer )
        {
            if( ( null == buffer ) || ( 0 == buffer.GetLength(0) ) || (  size > buffer.GetLength(0) ) )
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf( ref buffer, size );
            TdrError.ErrorType _ret = load( ref srcBuf, cutVer );
            usedSize = srcBuf.getUsedSize();
            return _ret;
        }
        /// <summary>
        /// Differs from unpack only by changing the reader's endian setting first. The field layout
        /// is identical, because there are no arrays to expand to full capacity.
        /// </summary>
        public TdrError.ErrorType load( ref TdrReadBuf srcBuf, uint cutVer )
        {
            srcBuf.disableEndian();
            var _ret = TdrError.ErrorType.TDR_NO_ERROR;
            if( 0 == cutVer || CURRVERSION < cutVer )
            {
                cutVer = CURRVERSION;
            }
            if( BASEVERSION > cutVer )
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            _ret = srcBuf.readInt32(ref iRoyalKillMonsterNum);
            if( TdrError.ErrorType.TDR_NO_ERROR != _ret )
            {
                return _ret;
            }
            return _ret;
        }
        public TdrError.ErrorType visualize( ref string buffer, int indent, char separator )
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType _ret = visualize( ref destBuf, indent, separator );
            buffer = destBuf.getVisualBuf();
            return _ret;
        }
        /// <summary>
        /// Prints the single field at the given indent. There are no nested records, so the indent
        /// is never adjusted.
        /// </summary>
        public TdrError.ErrorType visualize( ref TdrVisualBuf destBuf, int indent, char separator )
        {
            var _ret = TdrError.ErrorType.TDR_NO_ERROR;
            _ret = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iRoyalKillMonsterNum]", "{0:d}", iRoyalKillMonsterNum );
            if( TdrError.ErrorType.TDR_NO_ERROR != _ret )
            {
                return _ret;
            }
            return _ret;
        }
        /// <summary>
        /// Like TaskData's version, this validates the length and then reaches an overload that
        /// always reports the size info as unset.
        /// </summary>
        public TdrError.ErrorType getSizeInfo( byte[] buffer, int size, ref uint sizeInfo )
        {
            if( ( 0 == buffer.GetLength(0) ) || (  size > buffer.GetLength(0) ) )
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf( ref buffer, size );
            TdrError.ErrorType _ret = getSizeInfo( srcBuf, ref sizeInfo );
            return _ret;
        }
        public TdrError.ErrorType getSizeInfo( TdrReadBuf srcBuf, ref uint sizeInfo )
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
    /// <summary>
    /// Union wrapper: every operation takes a selector, and only the value 1 is mapped to a member
    /// (stWarRoyalData). Any other selector is treated as an empty branch that reads and writes
    /// nothing and reports success.
    /// </summary>
    public class BattleExtData
    {
        /// <summary>
        /// Starts as null and is created on demand by select, unpack or load when selector 1 is
        /// used.
        /// </summary>
        public WarRoyalData stWarRoyalData;
        public BattleExtData()
        {
        }
        public static readonly uint BASEVERSION = 1u;
        public static readonly uint CURRVERSION = 1u;
        /// <summary>
        /// Returns the member for the selector, creating stWarRoyalData the first time selector 1
        /// is asked for. Every other selector returns null, and callers treat that as nothing to
        /// do.
        /// </summary>
        public tsf4g_csharp_interface select( long selector )
        {
            if( 1 == selector )
            {
                if( null == stWarRoyalData )
                {
                    stWarRoyalData = new WarRoyalData();
                }
                return stWarRoyalData;
            }
            return null;
        }
        /// <summary>
        /// Because select creates the member, construct(1) always has an object to initialise. An
        /// unknown selector returns success without constructing anything.
        /// </summary>
        public TdrError.ErrorType construct( long selector )
        {
            var _ret = TdrError.ErrorType.TDR_NO_ERROR;
            tsf4g_csharp_interface selected = select(selector);
            if( null != selected )
            {
                return selected.construct();
            }
            return _ret;
        }
        /// <summary>
        /// Validates the buffer's length and size, delegates, and copies back buffer and usedSize
        /// only when packing succeeds.
        /// </summary>
        public TdrError.ErrorType pack( long selector, ref byte[] buffer, int size, ref int usedSize, uint cutVer )
        {
            if( ( 0 == buffer.GetLength(0) ) || (  size > buffer.GetLength(0) ) )
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrWriteBuf destBuf = new TdrWriteBuf( ref buffer, size );
            TdrError.ErrorType _ret = pack( selector, ref destBuf, cutVer );
            if( TdrError.ErrorType.TDR_NO_ERROR == _ret )
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return _ret;
        }
        /// <summary>
        /// Unlike select-based methods, pack never creates the member. Selector 1 with a null
        /// stWarRoyalData fails with UNION_SELECTE_FIELD_IS_NULL, and selector 2, for example,
        /// writes zero bytes and succeeds.
        /// </summary>
        public TdrError.ErrorType pack( long selector, ref TdrWriteBuf destBuf, uint cutVer )
        {
            if( 0 == cutVer || CURRVERSION < cutVer )
            {
                cutVer = CURRVERSION;
            }
            if( BASEVERSION > cutVer )
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            var _ret = TdrError.ErrorType.TDR_NO_ERROR;
            if( 1 == selector )
            {
                if( null == stWarRoyalData )
                {
                    return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
                }
                _ret = stWarRoyalData.pack( ref destBuf, cutVer );
                if( TdrError.ErrorType.TDR_NO_ERROR != _ret )
                {
                    return _ret;
                }
            }
            return _ret;
        }
        /// <summary>
        /// Sets usedSize from the reader on both success and failure. For an unknown selector this
        /// reflects no bytes consumed.
        /// </summary>
        public TdrError.ErrorType unpack( long selector, ref byte[] buffer, int size, ref int usedSize, uint cutVer )
        {
            if( ( 0 == buffer.GetLength(0) ) || (  size > buffer.GetLength(0) ) )
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf( ref buffer, size );
            TdrError.ErrorType _ret = unpack( selector, ref srcBuf, cutVer );
            usedSize = srcBuf.getUsedSize();
            return _ret;
        }
        /// <summary>
        /// Creates stWarRoyalData if needed and unpacks into it. Any selector other than 1 consumes
        /// nothing and returns success.
        /// </summary>
        public TdrError.ErrorType unpack( long selector, ref TdrReadBuf srcBuf, uint cutVer )
        {
            if( 0 == cutVer || CURRVERSION < cutVer )
            {
                cutVer = CURRVERSION;
            }
            if( BASEVERSION > cutVer )
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            var _ret = TdrError.ErrorType.TDR_NO_ERROR;
            if( 1 == selector )
            {
                if( null == stWarRoyalData )
                {
                    stWarRoyalData = new WarRoyalData();
                }
                _ret = stWarRoyalData.unpack( ref srcBuf, cutVer );
                if( TdrError.ErrorType.TDR_NO_ERROR != _ret )
                {
                    return _ret;
                }
            }
            return _ret;
        }
        /// <summary>
        /// Same validation as the other wrappers, delegating to the fixed-layout load.
        /// </summary>
        public TdrError.ErrorType load( long selector, ref byte[] buffer, int size, ref int usedSize, uint cutVer )
        {
            if( ( 0 == buffer.GetLength(0) ) || (  size > buffer.GetLength(0) ) )
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf( ref buffer, size );
            TdrError.ErrorType _ret = load( selector, ref srcBuf, cutVer );
            usedSize = srcBuf.getUsedSize();
            return _ret;
        }
        /// <summary>
        /// The reader's endian setting is changed even when the selector matches nothing. Dispatch
        /// then goes through select, so selector 1 creates the member before loading into it.
        /// </summary>
        public TdrError.ErrorType load( long selector, ref TdrReadBuf srcBuf, uint cutVer )
        {
            srcBuf.disableEndian();
            if( 0 == cutVer || CURRVERSION < cutVer )
            {
                cutVer = CURRVERSION;
            }
            if( BASEVERSION > cutVer )
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            var _ret = TdrError.ErrorType.TDR_NO_ERROR;
            var selected = select(selector);
            if( null != selected )
            {
                return selected.load( ref srcBuf, cutVer );
            }
            return _ret;
        }
        /// <summary>
        /// Always returns the rendered text, which is empty when the selector matches nothing.
        /// </summary>
        public TdrError.ErrorType visualize( long selector, ref string buffer, int indent, char separator )
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType _ret = visualize( selector, ref destBuf, indent, separator );
            buffer = destBuf.getVisualBuf();
            return _ret;
        }
        /// <summary>
        /// Uses select for dispatch, so rendering with selector 1 creates stWarRoyalData if it was
        /// null and prints its default value.
        /// </summary>
        public TdrError.ErrorType visualize( long selector, ref TdrVisualBuf destBuf, int indent, char separator )
        {
            var _ret = TdrError.ErrorType.TDR_NO_ERROR;
            var selected = select(selector);
            if( null != selected )
            {
                return selected.visualize( ref destBuf, indent, separator );
            }
            return _ret;
        }
    }
}
