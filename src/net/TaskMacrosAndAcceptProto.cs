/*
 * Defines the task protocol's constant limits and codes, plus four records that are written and
 * read field by field in declaration order through TdrWriteBuf and TdrReadBuf: a progress pair, a
 * task record holding up to ten progress pairs, an accept-task request, and its response, which
 * embeds the task record. Each record has four operations: pack writes it, unpack reads the same
 * layout back, load reads with disableEndian called on the buffer first, and visualize builds a
 * labelled text dump. The byte-array overloads wrap the caller's array in a buffer and delegate to
 * the buffer overloads. Nested records are written into and read from the same buffer object in
 * turn, so the order of the calls fixes the layout. Every step stops at the first non-zero
 * TdrError code, and TaskInfo's load reads a fixed ten progress slots where pack and unpack follow
 * the step count.
 */
using System;

namespace net
{
    /// <summary>
    /// Holds the protocol's shared limits and code values as integer constants; codes within each
    /// group start at 1, except ENM_LIXIAN_EXP_TYPE_ALL, which sits apart at 99 from the 1 to 19
    /// run.
    /// </summary>
    public class MACROS_TASK_CS_PROTO
    {
        public const Int32 CS_MAX_AWARD_SELECT_NUM = 3;
        /// <summary>
        /// TaskInfo sizes astProgress and bounds bStepNum with the literal 10 rather than this
        /// constant, so the two have to be kept equal by hand.
        /// </summary>
        public const Int32 CS_MAX_TASK_STEP_NUM = 10;
        public const Int32 CS_MAX_ROLE_TASK_NUM = 30;
        public const Int32 JIMAO_ACT_TYPE_COMMIT = 1;
        public const Int32 JIMAO_ACT_TYPE_CHANGE = 2;
        public const Int32 CS_MAX_TASK_TICKER_NUM = 10;
        /// <summary>
        /// The numbered ENM_LIXIAN_EXP_TYPE_ codes run from 1 to 19 and so all stay below this
        /// value of 20; the value 99 does not.
        /// </summary>
        public const Int32 MAX_LIXIAN_EXP_TYPE_NUM = 20;
        public const Int32 MAX_TIME_STRING_LEN = 10;
        public const Int32 MAX_JIMAO_TIME_PAIR_NUM = 2;
        /// <summary>
        /// The TASK_STATUS_ and TAOFA_STATUS_ groups reuse the numbers 1 to 4 for their first four
        /// states, so a raw value alone does not say which group it came from.
        /// </summary>
        public const Int32 TASK_STATUS_CAN_ACCEPT = 1;
        public const Int32 TASK_STATUS_ACCEPTED = 2;
        public const Int32 TASK_STATUS_WAIT_COMMIT = 3;
        public const Int32 TASK_STATUS_COMMIT = 4;
        public const Int32 TASK_STATUS_CANNOT_ACCEPT = 5;
        public const Int32 TASK_STATUS_FAILED = 6;
        /// <summary>
        /// Task colours and JIMAO colours use the same numbering, 1 to 5, in the same order.
        /// </summary>
        public const Int32 ENM_TASK_COLOR_WHITE = 1;
        public const Int32 ENM_TASK_COLOR_BLUE = 2;
        public const Int32 ENM_TASK_COLOR_YELLOW = 3;
        public const Int32 ENM_TASK_COLOR_GREEN = 4;
        public const Int32 ENM_TASK_COLOR_PURPLE = 5;
        public const Int32 ENM_JIMAO_COLOR_WHITE = 1;
        public const Int32 ENM_JIMAO_COLOR_BLUE = 2;
        public const Int32 ENM_JIMAO_COLOR_YELLOW = 3;
        public const Int32 ENM_JIMAO_COLOR_GREEN = 4;
        public const Int32 ENM_JIMAO_COLOR_PURPLE = 5;
        public const Int32 ENM_LIXIAN_EXP_TYPE_HUANGBANG = 1;
        public const Int32 ENM_LIXIAN_EXP_TYPE_BIAOCHE = 2;
        public const Int32 ENM_LIXIAN_EXP_TYPE_JIMAO = 3;
        public const Int32 ENM_LIXIAN_EXP_TYPE_STEALPIG = 4;
        public const Int32 ENM_LIXIAN_EXP_TYPE_TOUJING = 5;
        public const Int32 ENM_LIXIAN_EXP_TYPE_GUAJI = 6;
        public const Int32 ENM_LIXIAN_EXP_TYPE_WENQUAN = 7;
        public const Int32 ENM_LIXIAN_EXP_TYPE_CANBAI = 8;
        public const Int32 ENM_LIXIAN_EXP_TYPE_FAMILY_FUBEN = 9;
        public const Int32 ENM_LIXIAN_EXP_TYPE_FAMILY_TAONI = 10;
        public const Int32 ENM_LIXIAN_EXP_TYPE_FAMILY_HEJIU = 11;
        public const Int32 ENM_LIXIAN_EXP_TYPE_DATI = 12;
        public const Int32 ENM_LIXIAN_EXP_TYPE_ZHANLONGMAI = 13;
        public const Int32 ENM_LIXIAN_EXP_TYPE_DONGZHUO = 14;
        public const Int32 ENM_LIXIAN_EXP_TYPE_TAOFA = 15;
        public const Int32 ENM_LIXIAN_EXP_TYPE_XINGXIU = 16;
        public const Int32 ENM_LIXIAN_EXP_TYPE_HULAO = 17;
        public const Int32 ENM_LIXIAN_EXP_TYPE_DANJI = 18;
        public const Int32 ENM_LIXIAN_EXP_TYPE_SHILIANTA = 19;
        public const Int32 ENM_LIXIAN_EXP_TYPE_ALL = 99;
        public const Int32 TAOFA_STATUS_CAN_ACCEPT = 1;
        public const Int32 TAOFA_STATUS_ACCEPTED = 2;
        public const Int32 TAOFA_STATUS_WAIT_COMMIT = 3;
        public const Int32 TAOFA_STATUS_COMMITED = 4;
        public const Int32 ENM_ACCEPT_JUNGONG_TYPE_ACCEPT = 1;
        public const Int32 ENM_ACCEPT_JUNGONG_TYPE_CHANGE = 2;
    };

    /// <summary>
    /// Pair of Int32 counters that forms the smallest record here; it is the element type of
    /// TaskInfo.astProgress and has no nested members of its own.
    /// </summary>
    public class TaskProgressInfo : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        /// <summary>
        /// Every codec method clamps its cutVer to CURRVERSION and then checks it against
        /// BASEVERSION; with both at 1, every call ends up working at version 1.
        /// </summary>
        public static readonly UInt32 BASEVERSION = 1;
        public static readonly UInt32 CURRVERSION = 1;

        #region 成员变量
	    public Int32    iCurrProgress;
	    public Int32    iTotalProgress;

        #endregion

        #region 构造函数
        /// <summary>
        /// Does no work and always returns TDR_NO_ERROR; it does not reset any field, so a reused
        /// object keeps its previous values.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            return iRet;
        }
        #endregion

        #region 报文打包接口
        /// <summary>
        /// Rejects a null or empty array, or a size larger than the array, and then packs through a
        /// TdrWriteBuf built from buffer and size. Buffer and usedSize are reassigned from the
        /// write buffer only when packing returns 0; on error, usedSize keeps the caller's value.
        /// </summary>
        public TdrError.ErrorType pack(ref Byte[] buffer, Int32 size, ref Int32 usedSize, UInt32 cutVer)
        {
             if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);

            if ((int)iRet == 0)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }    

            return iRet;
        }

        /// <summary>
        /// Writes iCurrProgress and then iTotalProgress; any reader has to consume them in this
        /// same order.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // A cutVer of 0, or one above CURRVERSION, is treated as CURRVERSION; for example,
            // both 0 and 7 become 1.
            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            // After the clamp, cutVer lies between 1 and CURRVERSION, so with BASEVERSION at 1
            // this return can be reached only if BASEVERSION is raised above 1.
            if (TaskProgressInfo.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            if (true)
            {
                // A non-zero code from the writer is returned at once, and iTotalProgress is then
                // not written.
                iRet = destBuf.writeInt32(this.iCurrProgress);  
                if ((int)iRet != 0)
                {
                    return iRet;
                }

            }

            if (true)
            {
                iRet = destBuf.writeInt32(this.iTotalProgress);  
                if ((int)iRet != 0)
                {
                    return iRet;
                }

            }

            return iRet;
        }
        #endregion

        #region 报文解包接口
        /// <summary>
        /// Uses the same argument checks as pack, but usedSize takes srcBuf.getUsedSize() whether
        /// or not unpack succeeds, unlike pack, which sets it only on success.
        /// </summary>
        public TdrError.ErrorType unpack(ref Byte[] buffer, Int32 size, ref Int32 usedSize, UInt32 cutVer)
        {
             if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);

            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        /// <summary>
        /// Reads the two values through ref straight into the fields, in pack's order, so if the
        /// second read fails, iCurrProgress has already been overwritten.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            if (TaskProgressInfo.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            if (true)
            {
                iRet = srcBuf.readInt32(ref this.iCurrProgress);
                if ((int)iRet != 0)
                {
                    return iRet;
                }
            }

            if (true)
            {
                iRet = srcBuf.readInt32(ref this.iTotalProgress);
                if ((int)iRet != 0)
                {
                    return iRet;
                }
            }

            return iRet;
        }
        #endregion

        #region 加载接口
        /// <summary>
        /// Takes the same arguments as unpack and likewise sets usedSize on both success and
        /// failure.
        /// </summary>
        public TdrError.ErrorType load(ref Byte[] buffer, Int32 size, ref Int32 usedSize, UInt32 cutVer)
        {
            if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);

            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        /// <summary>
        /// Reads the same two fields in the same order as unpack; the only difference is the
        /// disableEndian call on srcBuf before any read.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            srcBuf.disableEndian();  // 加载量本机版本，跳过网络序转换。
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            if (TaskProgressInfo.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            if (true)
            {
                iRet = srcBuf.readInt32(ref this.iCurrProgress);
                if ((int)iRet != 0)
                {
                    return iRet;
                }
            }

            if (true)
            {
                iRet = srcBuf.readInt32(ref this.iTotalProgress);
                if ((int)iRet != 0)
                {
                    return iRet;
                }
            }

            return iRet;
        }
        #endregion


        #region 可视化
        /// <summary>
        /// Builds a fresh TdrVisualBuf, fills it through the overload below, and hands back its
        /// text even when visualize stopped on an error, so buffer may hold a partial dump.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, Int32 indent, Char separator)
        {   
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
	        return iRet;
        }   
        

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, Int32 indent, Char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

	        if (true)
	        {
                // Each value is boxed into an object array for the "{0:d}" format, where d is the
                // .NET decimal integer specifier, and printed after its bracketed label.
                iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[iCurrProgress]", "{0:d}", new object[] {this.iCurrProgress});

                if ((int)iRet != 0)
                {
                    return iRet;
                }
            }


 	        if (true)
	        {
                iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[iTotalProgress]", "{0:d}", new object[] {this.iTotalProgress});

                if ((int)iRet != 0)
                {
                    return iRet;
                }
            }

            return iRet;
        }
        #endregion
        
        #region sizeinfo
        /// <summary>
        /// Checks only the array length and size, then defers to the overload below, so once the
        /// checks pass, the result is TDR_ERR_HAVE_NOT_SET_SIZEINFO and sizeInfo is left unchanged.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(Byte[] buffer, Int32 size, ref UInt32 sizeInfo)
        {
	        if ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
	        {   
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
	        }   
                        
	        TdrReadBuf	srcBuf = new TdrReadBuf(ref buffer, size);
	        TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
	        
	        return iRet;
        }
        
        
        /// <summary>
        /// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf or touching sizeInfo.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
        {   
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
        #endregion

    }

    /// <summary>
    /// Task record made of an id, a step count with up to ten progress pairs, a status byte and a
    /// commit count. Pack and unpack carry only bStepNum progress entries, while load always reads
    /// ten.
    /// </summary>
    public class TaskInfo : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        public static readonly UInt32 BASEVERSION = 1;
        public static readonly UInt32 CURRVERSION = 1;

        #region 成员变量
	    public Int32    iTaskID;
	    /// <summary>
	    /// Although it is a byte, only 0 to 10 are accepted: pack, unpack and visualize return
	    /// TDR_ERR_REFER_SURPASS_COUNT for anything above 10.
	    /// </summary>
	    public Byte    bStepNum;
	    /// <summary>
	    /// The constructor fixes the capacity at ten; pack and unpack use only the first bStepNum
	    /// entries.
	    /// </summary>
	    public TaskProgressInfo[]    astProgress;
	    public Byte    bStatus;
	    public Int32    iCommitNum;

        /// <summary>
        /// Fills all ten slots with empty TaskProgressInfo objects, so the per-entry calls in pack,
        /// unpack and load find an object in every slot.
        /// </summary>
        public TaskInfo()
        {
            this.astProgress = new TaskProgressInfo[10];
            for( int i = 0; i < 10; i++)
            {
                this.astProgress[i] = new TaskProgressInfo();
            }
        }
        #endregion

        #region 构造函数
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            return iRet;
        }
        #endregion

        #region 报文打包接口
        /// <summary>
        /// Same wrapper as TaskProgressInfo.pack: the argument checks come first, and buffer and
        /// usedSize are updated only on success.
        /// </summary>
        public TdrError.ErrorType pack(ref Byte[] buffer, Int32 size, ref Int32 usedSize, UInt32 cutVer)
        {
             if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);

            if ((int)iRet == 0)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }    

            return iRet;
        }

        /// <summary>
        /// Layout for bStepNum = 3: iTaskID, the bStepNum byte, three progress pairs (six Int32
        /// values), bStatus, then iCommitNum; entries 3 to 9 are not written.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            if (TaskInfo.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            if (true)
            {
                iRet = destBuf.writeInt32(this.iTaskID);  
                if ((int)iRet != 0)
                {
                    return iRet;
                }

            }

            if (true)
            {
                // The count byte is written before it is range-checked, so a count above 10 fails
                // after data has already gone into destBuf.
                iRet = destBuf.writeUInt8(this.bStepNum);  
                if ((int)iRet != 0)
                {
                    return iRet;
                }

            }

            // The limit of 10 matches the array size the constructor allocates; a count of 0
            // writes no progress entries at all.
            if( 10 < this.bStepNum ) 
            {    
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;    
            }    
            // Pack refuses an astProgress shorter than bStepNum instead of growing it, whereas
            // unpack reallocates in that case.
            if(this.astProgress.Length < this.bStepNum)    
            {    
                return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;   
            }    
            if(true)    
            {    
                for(int i1 = 0; i1 < this.bStepNum; i1++)
                {    
                    // Each entry packs itself into the same destBuf with the same cutVer, so the
                    // entries follow one another directly.
                    iRet = this.astProgress[(int)i1].pack(ref destBuf, cutVer);  
                    if ((int)iRet != 0)    
                    {    
                        return iRet;    
                    }    
                }    
            }    

            if (true)
            {
                // Written after the progress entries, so its position in the stream depends on
                // bStepNum.
                iRet = destBuf.writeUInt8(this.bStatus);  
                if ((int)iRet != 0)
                {
                    return iRet;
                }

            }

            if (true)
            {
                iRet = destBuf.writeInt32(this.iCommitNum);  
                if ((int)iRet != 0)
                {
                    return iRet;
                }

            }

            return iRet;
        }
        #endregion

        #region 报文解包接口
        /// <summary>
        /// Same wrapper as the other unpack overloads; usedSize is always set from srcBuf.
        /// </summary>
        public TdrError.ErrorType unpack(ref Byte[] buffer, Int32 size, ref Int32 usedSize, UInt32 cutVer)
        {
             if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);

            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        /// <summary>
        /// Mirrors pack field for field; the decoded bStepNum decides how many progress entries are
        /// read next.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            if (TaskInfo.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            if (true)
            {
                iRet = srcBuf.readInt32(ref this.iTaskID);
                if ((int)iRet != 0)
                {
                    return iRet;
                }
            }

            if (true)
            {
                // The byte is stored in bStepNum before the range check, so after a
                // TDR_ERR_REFER_SURPASS_COUNT return the object holds the out-of-range count.
                iRet = srcBuf.readUInt8(ref this.bStepNum);
                if ((int)iRet != 0)
                {
                    return iRet;
                }
            }

            if( 10 < this.bStepNum ) 
            {    
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;    
            }    
            // Normally skipped, because the constructor's array has ten slots and bStepNum is at
            // most 10 here; if astProgress was replaced by a shorter array, it is swapped for a
            // new one exactly bStepNum long, and the old entries are dropped.
            if (this.astProgress.Length < this.bStepNum)
            {
                this.astProgress = new TaskProgressInfo[this.bStepNum];
                for (int i2 = 0; i2 < this.bStepNum; i2++)
                {
                    this.astProgress[i2] = new TaskProgressInfo();
                }
            }
            if(true)    
            {    
                // Only the first bStepNum entries are overwritten, and later slots keep whatever
                // an earlier call left there; for example, unpacking a 3-step task after a 5-step
                // one leaves the old values in slots 3 and 4.
                for(int i3 = 0; i3 < this.bStepNum; i3++)
                {    
                    iRet = this.astProgress[(int)i3].unpack(ref srcBuf, cutVer);
                    if ((int)iRet != 0)    
                    {    
                        return iRet;    
                    }    
                }    
            }    

            if (true)
            {
                // Read only after all bStepNum progress entries, matching pack's order.
                iRet = srcBuf.readUInt8(ref this.bStatus);
                if ((int)iRet != 0)
                {
                    return iRet;
                }
            }

            if (true)
            {
                iRet = srcBuf.readInt32(ref this.iCommitNum);
                if ((int)iRet != 0)
                {
                    return iRet;
                }
            }

            return iRet;
        }
        #endregion

        #region 加载接口
        /// <summary>
        /// Same wrapper as unpack's, delegating to the fixed-layout load below; usedSize is set
        /// from srcBuf either way.
        /// </summary>
        public TdrError.ErrorType load(ref Byte[] buffer, Int32 size, ref Int32 usedSize, UInt32 cutVer)
        {
            if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);

            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        /// <summary>
        /// Unlike unpack, load ignores bStepNum when deciding how much to read and applies no range
        /// check to it. The layout is iTaskID, bStepNum, all ten progress pairs, bStatus and
        /// iCommitNum, so for bStepNum = 3, unpack reads three pairs but load reads ten.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            srcBuf.disableEndian();  // 加载量本机版本，跳过网络序转换。
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            if (TaskInfo.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            if (true)
            {
                iRet = srcBuf.readInt32(ref this.iTaskID);
                if ((int)iRet != 0)
                {
                    return iRet;
                }
            }

            if (true)
            {
                iRet = srcBuf.readUInt8(ref this.bStepNum);
                if ((int)iRet != 0)
                {
                    return iRet;
                }
            }

            // Makes sure there are at least ten slots before the fixed-count loop; a longer array
            // keeps its extra entries untouched.
            if (this.astProgress.Length < 10)
            {
                this.astProgress = new TaskProgressInfo[10];
                for (int i2 = 0; i2 < 10; i2++)
                {
                    this.astProgress[i2] = new TaskProgressInfo();
                }
            }
            if(true)    
            {    
                for(int i3 = 0; i3 < 10; i3++)
                {    
                    // Each entry's own load calls disableEndian on the same srcBuf again before
                    // its reads.
                    iRet = this.astProgress[(int)i3].load(ref srcBuf, cutVer);
                    if ((int)iRet != 0)    
                    {    
                        return iRet;    
                    }    
                }    
            }    

            if (true)
            {
                // Read at a fixed position after the ten pairs, whatever value bStepNum holds.
                iRet = srcBuf.readUInt8(ref this.bStatus);
                if ((int)iRet != 0)
                {
                    return iRet;
                }
            }

            if (true)
            {
                iRet = srcBuf.readInt32(ref this.iCommitNum);
                if ((int)iRet != 0)
                {
                    return iRet;
                }
            }

            return iRet;
        }
        #endregion


        #region 可视化
        /// <summary>
        /// Same wrapper as the other visualize overloads; the text is returned even after an error.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, Int32 indent, Char separator)
        {   
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
	        return iRet;
        }   
        

        /// <summary>
        /// Prints the scalar fields directly, and for each of the first bStepNum progress entries
        /// prints an indexed [astProgress] header followed by that entry's own fields.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, Int32 indent, Char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

	        if (true)
	        {
                iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[iTaskID]", "{0:d}", new object[] {this.iTaskID});

                if ((int)iRet != 0)
                {
                    return iRet;
                }
            }

 	        if (true)
	        {
                iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[bStepNum]", "{0:d}", new object[] {this.bStepNum});

                if ((int)iRet != 0)
                {
                    return iRet;
                }
            }

            // Output stops here for a count above 10, so bStatus and iCommitNum are not printed in
            // that case.
            if( 10 < this.bStepNum ) 
            {    
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;    
            }    
            for(int i1 = 0; i1 < this.bStepNum; i1++)
            {    
                // Null slots are skipped without output, so the printed indices can have gaps.
                if (this.astProgress[(int)i1] == null)
                {
                    continue;
                }

                
                // Passes the index i1 and true instead of a format string and value, unlike the
                // scalar fields.
                iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[astProgress]", i1, true);
                if ((int)iRet != 0)
                {
                    return iRet;
                } 
                
                // A negative indent is passed down unchanged, while a non-negative one grows by
                // one per nesting level; for example, indent 0 prints the entry's fields at indent
                // 1.
                if (0 > indent)
                {
	                iRet = this.astProgress[(int)i1].visualize(ref destBuf, indent, separator);
                }
                else
                {
	                iRet = this.astProgress[(int)i1].visualize(ref destBuf, indent+1, separator);
                }
                if ((int)iRet != 0)
                {
                    return iRet;
                }
            }
 	        if (true)
	        {
                iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[bStatus]", "{0:d}", new object[] {this.bStatus});

                if ((int)iRet != 0)
                {
                    return iRet;
                }
            }


 	        if (true)
	        {
                iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[iCommitNum]", "{0:d}", new object[] {this.iCommitNum});

                if ((int)iRet != 0)
                {
                    return iRet;
                }
            }

            return iRet;
        }
        #endregion
        
        #region sizeinfo
        /// <summary>
        /// Same as TaskProgressInfo.getSizeInfo: after the length checks, the result is always
        /// TDR_ERR_HAVE_NOT_SET_SIZEINFO.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(Byte[] buffer, Int32 size, ref UInt32 sizeInfo)
        {
	        if ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
	        {   
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
	        }   
                        
	        TdrReadBuf	srcBuf = new TdrReadBuf(ref buffer, size);
	        TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
	        
	        return iRet;
        }
        
        
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
        {   
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
        #endregion

    }

    /// <summary>
    /// Request record carrying dwNPCID and then iTaskID; it has no nested members, and all four
    /// codecs keep this two-field order.
    /// </summary>
    public class CSRequestAcceptTask : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        public static readonly UInt32 BASEVERSION = 1;
        public static readonly UInt32 CURRVERSION = 1;

        #region 成员变量
	    /// <summary>
	    /// Goes through the UInt32 reader and writer, while iTaskID uses the Int32 ones; swapping
	    /// the calls would change how the value is read back.
	    /// </summary>
	    public UInt32    dwNPCID;
	    public Int32    iTaskID;

        #endregion

        #region 构造函数
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            return iRet;
        }
        #endregion

        #region 报文打包接口
        /// <summary>
        /// Same pack wrapper as the other records: argument checks first, then buffer and usedSize
        /// are set only on success.
        /// </summary>
        public TdrError.ErrorType pack(ref Byte[] buffer, Int32 size, ref Int32 usedSize, UInt32 cutVer)
        {
             if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);

            if ((int)iRet == 0)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }    

            return iRet;
        }

        /// <summary>
        /// Writes dwNPCID then iTaskID after the usual cutVer clamp; the first failed write ends
        /// the call.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            if (CSRequestAcceptTask.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            if (true)
            {
                iRet = destBuf.writeUInt32(this.dwNPCID);  
                if ((int)iRet != 0)
                {
                    return iRet;
                }

            }

            if (true)
            {
                iRet = destBuf.writeInt32(this.iTaskID);  
                if ((int)iRet != 0)
                {
                    return iRet;
                }

            }

            return iRet;
        }
        #endregion

        #region 报文解包接口
        /// <summary>
        /// Same unpack wrapper as the other records; usedSize is set whether or not decoding
        /// succeeds.
        /// </summary>
        public TdrError.ErrorType unpack(ref Byte[] buffer, Int32 size, ref Int32 usedSize, UInt32 cutVer)
        {
             if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);

            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        /// <summary>
        /// Reads in pack's order straight into the fields, so a failure on iTaskID leaves dwNPCID
        /// already updated.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            if (CSRequestAcceptTask.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            if (true)
            {
                iRet = srcBuf.readUInt32(ref this.dwNPCID);
                if ((int)iRet != 0)
                {
                    return iRet;
                }
            }

            if (true)
            {
                iRet = srcBuf.readInt32(ref this.iTaskID);
                if ((int)iRet != 0)
                {
                    return iRet;
                }
            }

            return iRet;
        }
        #endregion

        #region 加载接口
        public TdrError.ErrorType load(ref Byte[] buffer, Int32 size, ref Int32 usedSize, UInt32 cutVer)
        {
            if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);

            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        /// <summary>
        /// Same two reads as unpack, preceded by disableEndian on srcBuf.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            srcBuf.disableEndian();  // 加载量本机版本，跳过网络序转换。
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            if (CSRequestAcceptTask.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            if (true)
            {
                iRet = srcBuf.readUInt32(ref this.dwNPCID);
                if ((int)iRet != 0)
                {
                    return iRet;
                }
            }

            if (true)
            {
                iRet = srcBuf.readInt32(ref this.iTaskID);
                if ((int)iRet != 0)
                {
                    return iRet;
                }
            }

            return iRet;
        }
        #endregion


        #region 可视化
        public TdrError.ErrorType visualize(ref string buffer, Int32 indent, Char separator)
        {   
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
	        return iRet;
        }   
        

        /// <summary>
        /// Prints both fields with the "{0:d}" format, stopping at the first non-zero code.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, Int32 indent, Char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

	        if (true)
	        {
                iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[dwNPCID]", "{0:d}", new object[] {this.dwNPCID});

                if ((int)iRet != 0)
                {
                    return iRet;
                }
            }


 	        if (true)
	        {
                iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[iTaskID]", "{0:d}", new object[] {this.iTaskID});

                if ((int)iRet != 0)
                {
                    return iRet;
                }
            }

            return iRet;
        }
        #endregion
        
        #region sizeinfo
        /// <summary>
        /// After the length checks, always yields TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo
        /// untouched.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(Byte[] buffer, Int32 size, ref UInt32 sizeInfo)
        {
	        if ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
	        {   
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
	        }   
                        
	        TdrReadBuf	srcBuf = new TdrReadBuf(ref buffer, size);
	        TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
	        
	        return iRet;
        }
        
        
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
        {   
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
        #endregion

    }

    /// <summary>
    /// Response record: an Int32 iResult followed by a complete TaskInfo written inline in the same
    /// buffer, so the response length depends on stTaskInfo.bStepNum when pack and unpack are used.
    /// </summary>
    public class CSResponseAcceptTask : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        public static readonly UInt32 BASEVERSION = 1;
        public static readonly UInt32 CURRVERSION = 1;

        #region 成员变量
	    public Int32    iResult;
	    public TaskInfo    stTaskInfo;

        /// <summary>
        /// Creates stTaskInfo up front; unpack and load then decode into that existing object
        /// instead of replacing it, so its unused progress slots keep earlier values.
        /// </summary>
        public CSResponseAcceptTask()
        {
            this.stTaskInfo = new TaskInfo();
        }
        #endregion

        #region 构造函数
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            return iRet;
        }
        #endregion

        #region 报文打包接口
        public TdrError.ErrorType pack(ref Byte[] buffer, Int32 size, ref Int32 usedSize, UInt32 cutVer)
        {
             if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);

            if ((int)iRet == 0)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }    

            return iRet;
        }

        /// <summary>
        /// Writes iResult, then lets stTaskInfo pack itself into the same destBuf with the
        /// already-clamped cutVer; any error from the nested record, such as a step count above 10,
        /// is returned unchanged.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            if (CSResponseAcceptTask.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            if (true)
            {
                iRet = destBuf.writeInt32(this.iResult);  
                if ((int)iRet != 0)
                {
                    return iRet;
                }

            }

            if (true)
            {
                iRet = this.stTaskInfo.pack(ref destBuf, cutVer);  
                if ((int)iRet != 0)
                {
                    return iRet;
                }

            }

            return iRet;
        }
        #endregion

        #region 报文解包接口
        public TdrError.ErrorType unpack(ref Byte[] buffer, Int32 size, ref Int32 usedSize, UInt32 cutVer)
        {
             if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);

            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        /// <summary>
        /// Decodes in the same order as pack; a failure inside stTaskInfo leaves iResult already
        /// updated.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            if (CSResponseAcceptTask.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            if (true)
            {
                iRet = srcBuf.readInt32(ref this.iResult);
                if ((int)iRet != 0)
                {
                    return iRet;
                }
            }

            if (true)
            {
                iRet = this.stTaskInfo.unpack(ref srcBuf, cutVer);
                if ((int)iRet != 0)
                {
                    return iRet;
                }
            }

            return iRet;
        }
        #endregion

        #region 加载接口
        public TdrError.ErrorType load(ref Byte[] buffer, Int32 size, ref Int32 usedSize, UInt32 cutVer)
        {
            if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);

            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        /// <summary>
        /// Loads stTaskInfo through its own load, so a response read this way uses TaskInfo's fixed
        /// ten-slot layout rather than the bStepNum-driven one from unpack, and the two cannot be
        /// mixed for the same bytes unless bStepNum is 10.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            srcBuf.disableEndian();  // 加载量本机版本，跳过网络序转换。
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            if (CSResponseAcceptTask.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            if (true)
            {
                iRet = srcBuf.readInt32(ref this.iResult);
                if ((int)iRet != 0)
                {
                    return iRet;
                }
            }

            if (true)
            {
                iRet = this.stTaskInfo.load(ref srcBuf, cutVer);
                if ((int)iRet != 0)
                {
                    return iRet;
                }
            }

            return iRet;
        }
        #endregion


        #region 可视化
        public TdrError.ErrorType visualize(ref string buffer, Int32 indent, Char separator)
        {   
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
	        return iRet;
        }   
        

        /// <summary>
        /// Prints iResult, then a [stTaskInfo] header followed by the nested record's dump, which
        /// in turn nests its progress entries one level deeper when indent is non-negative.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, Int32 indent, Char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

	        if (true)
	        {
                iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[iResult]", "{0:d}", new object[] {this.iResult});

                if ((int)iRet != 0)
                {
                    return iRet;
                }
            }

 	        if (true)
	        {
                // This call passes only a label and true, with no value, before the nested record
                // prints its own fields.
                iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[stTaskInfo]", true);
                if ((int)iRet != 0)
                {
                    return iRet;
                } 
                
                if (0 > indent)
                {
	                iRet = this.stTaskInfo.visualize(ref destBuf, indent, separator);
                }
                else
                {
	                iRet = this.stTaskInfo.visualize(ref destBuf, indent+1, separator);
                }
                if ((int)iRet != 0)
                {
                    return iRet;
                }
            }

            return iRet;
        }
        #endregion
        
        #region sizeinfo
        /// <summary>
        /// After the length checks, always yields TDR_ERR_HAVE_NOT_SET_SIZEINFO, as the overload
        /// below returns that code without reading.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(Byte[] buffer, Int32 size, ref UInt32 sizeInfo)
        {
	        if ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
	        {   
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
	        }   
                        
	        TdrReadBuf	srcBuf = new TdrReadBuf(ref buffer, size);
	        TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
	        
	        return iRet;
        }
        
        
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
        {   
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
        #endregion

    }

}
