/*
 * Defines five message records that convert between their public fields and a byte stream through
 * the TDR read and write buffers. Each record offers the same surface: byte-array wrappers for
 * pack, unpack and load check the array, wrap it in a TdrWriteBuf or TdrReadBuf, and pass it to
 * buffer overloads. Those overloads clamp cutVer and then move each field in declaration order.
 * CSResCWMemberList is the only nested record: it writes a count, bCnt, followed by that many
 * CWPointInfo entries, and each entry uses the same buffer and version. visualize renders the
 * fields as text, and getSizeInfo is refused by every record. Reading must use the same field
 * order and widths as writing, or every later field shifts.
 */
using System;

namespace net
{
    // 行会据点信息
    // 原型: typedef struct{    int    bCnt; /* DESCEND EntryNum = bCnt at 500 406 NULL by CWPointInfo*/    CWPointInfo    stCWPointInfo[ 500 ]; }CSResCWMemberList
    public class CSResCWMemberList : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        /// <summary>
        /// Fills all 500 slots up front so pack, unpack and load can index any entry below bCnt
        /// without creating it first. The slots hold default CWPointInfo values until a read
        /// overwrites them.
        /// </summary>
        public CSResCWMemberList ()
        {
            this.stCWPointInfo = new CWPointInfo[500];
            for (int i = 0; i < 500; i++)
            {
                this.stCWPointInfo[i] = new CWPointInfo();
            }
        }

        /// <summary>
        /// Version window for cutVer. A request of 0, or one above CURRVERSION, is clamped to
        /// CURRVERSION, and a value below BASEVERSION is rejected. With both set to 1, every
        /// accepted call works at version 1.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        /// <summary>
        /// Number of meaningful entries in stCWPointInfo. pack and unpack accept only 0 to 500, and
        /// entries at or past bCnt are not part of the stream they produce or consume.
        /// </summary>
        public Int32 bCnt = 0;
        /// <summary>
        /// Entry storage, 500 long from the constructor. unpack replaces it with an array of
        /// exactly bCnt entries when the current one is too short. load grows it back to 500 when
        /// it is shorter than that.
        /// </summary>
        public CWPointInfo[] stCWPointInfo;

        /// <summary>
        /// Returns TDR_NO_ERROR without touching any field; defaults come only from the field
        /// initialisers and the constructor.
        /// </summary>
        public TdrError.ErrorType construct() 
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
    
            return iRet;
        }

        /// <summary>
        /// Byte-array entry point. It rejects a null or empty array, or a size larger than the
        /// array, and then packs through a TdrWriteBuf limited to size bytes. It copies back the
        /// buffer and the count of bytes written only on success, so on failure usedSize keeps its
        /// incoming value.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);

            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                // The array returned by getBeginPtr is assigned to the ref parameter, so the
                // caller sees whichever array the write buffer holds after packing.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return iRet;
        }

        /// <summary>
        /// Writes bCnt as a 32-bit integer, then entries 0 to bCnt-1 in order, each packing itself
        /// into the same buffer at the clamped version. Example: bCnt 3 writes the count and then
        /// three CWPointInfo records, and slots 3 to 499 are not written at all.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer) 
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
    
            // Clamp example: a cutVer of 0 or 7 becomes 1, and a cutVer of 1 stays 1; the check
            // that follows then compares against BASEVERSION.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if(BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }


            // The count is written before the range checks below. If bCnt is then rejected,
            // destBuf already holds the count and the call returns an error after a partial write.
            iRet = destBuf.writeInt32(this.bCnt);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            

            #region
            // Count rules: a negative count is rejected, so is one above 500, and the array must
            // hold at least bCnt entries so the loop below cannot index past its end.
            if (0 > this.bCnt)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            if (500 < this.bCnt)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            if (this.stCWPointInfo.Length < this.bCnt)
            {
                return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
            }
            #endregion
            
            // Stops at the first entry that fails and returns that entry's error; entries before
            // it remain written in destBuf.
            for (int i = 0; i < this.bCnt; i++)
            {
                iRet = this.stCWPointInfo[i].pack(ref destBuf, cutVer);
                if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            

            return iRet;
        }
        
        /// <summary>
        /// Unlike the pack wrapper, this sets usedSize from the read buffer whether or not
        /// unpacking succeeded, so after a failure it reports how far reading got.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) 
        {
            if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);

            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        /// <summary>
        /// Reads bCnt, checks it against 0 to 500, makes sure the array is long enough, and then
        /// unpacks exactly bCnt entries in order. Entries past bCnt keep whatever values they held
        /// before the call.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer) 
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
    
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            
            if(BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }


            // bCnt is overwritten from the stream before it is checked, so a rejected value stays
            // in the field after the error return.
            iRet = srcBuf.readInt32(ref this.bCnt);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            

            #region
            if (0 > this.bCnt)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            if (500 < this.bCnt)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            // Only reached with 0 <= bCnt <= 500. If the array is shorter than bCnt, it is
            // replaced by a fresh array of exactly bCnt default entries; otherwise the existing
            // entries are reused and overwritten in place. Example: a 10-entry array with bCnt 40
            // becomes a new 40-entry array.
            if (this.stCWPointInfo.Length < this.bCnt)
            {
                this.stCWPointInfo = new CWPointInfo[this.bCnt];
                for (int i = 0; i < this.bCnt; i++)
                {
                    this.stCWPointInfo[i] = new CWPointInfo();
                }
            }
            #endregion
            
            // A failing entry ends the read. Entries before it have already been updated, and the
            // ones after it are unchanged.
            for (int i = 0; i < this.bCnt; i++)
            {
                iRet = this.stCWPointInfo[i].unpack(ref srcBuf, cutVer);
                if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            
    
            return iRet;
        }
        

        /// <summary>
        /// Same wrapper shape as the unpack wrapper, including setting usedSize on failure, but it
        /// delegates to load, the fixed-layout reader.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer) 
        {
            if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);

            usedSize = srcBuf.getUsedSize();

            return iRet;
        }


        /// <summary>
        /// Calls disableEndian on the read buffer before anything else. It then reads bCnt and
        /// loads all 500 slots regardless of bCnt, so the input must hold every one of the 500
        /// entries; each entry's own load receives the same buffer and version.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer) 
        {
            srcBuf.disableEndian();
            
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
    
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            
            if(BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }


            // Unlike unpack, this method does not range-check the count it reads. The value is
            // stored as read and does not limit the loop below.
            iRet = srcBuf.readInt32(ref this.bCnt);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            

            #region
            // Replaces an array shorter than 500 with 500 fresh default entries, dropping its old
            // contents, so the fixed loop can address every slot.
            if (this.stCWPointInfo.Length < 500)
            {
                this.stCWPointInfo = new CWPointInfo[500];
                for (int i = 0; i < 500; i++)
                {
                    this.stCWPointInfo[i] = new CWPointInfo();
                }
            }
            #endregion
            
            // Loads every slot from 0 to 499; the first slot that fails ends the call with its
            // error, and later slots keep their previous values.
            for (int i = 0; i < 500; i++)
            {
                iRet = this.stCWPointInfo[i].load(ref srcBuf, cutVer);
                if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            
    
            return iRet;
        }
        

        /// <summary>
        /// Builds the text in a fresh TdrVisualBuf and assigns it to buffer even when visualization
        /// stopped partway, so the string may hold a partial dump.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator) 
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();

            TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);

            buffer = destBuf.getVisualBuf();

            return iRet;
        }

        /// <summary>
        /// Prints bCnt in decimal and checks it against 0 to 500. It then prints each non-null
        /// entry below bCnt under an indexed [stCWPointInfo] label, followed by that entry's own
        /// fields.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator) 
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bCnt]", "{0:d}", this.bCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
		        return iRet;
		    }
            

            #region
            // Same range rules as pack, but applied after bCnt has already been printed, so a
            // rejected count still appears in the output.
            if (0 > this.bCnt)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            if (500 < this.bCnt)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            #endregion
            
            for (int i = 0; i < this.bCnt; i++)
            {
                // Null slots are skipped without output, so the dump can list fewer entries than
                // bCnt.
                if (null == this.stCWPointInfo[i])
                {
                    continue;
                }

                iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCWPointInfo]", i, true);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		        {
		            return iRet;
		        }

                // A negative indent is passed through unchanged, while a non-negative one is
                // raised by one so entries appear one level deeper than the count. Example: indent
                // 2 renders entries at 3, and indent -1 stays -1.
                if (0 > indent)
                {
                    iRet = this.stCWPointInfo[i].visualize(ref destBuf, indent, separator);
                }
                else
                {
                    iRet = this.stCWPointInfo[i].visualize(ref destBuf, (indent + 1), separator);
                }

                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		        {
		            return iRet;
		        }
            }
            
            return iRet;
        }


        /// <summary>
        /// Checks only the array's length against size, wraps the array in a TdrReadBuf, and
        /// returns whatever the buffer overload decides.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

            return iRet;
        }

        /// <summary>
        /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged; each record
        /// here answers size requests the same way.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }

    // 通知城门守卫剩余时间
    // 原型: typedef struct{    char   iLeftTime;    }CSNotifyDoorLeftTime
    public class CSNotifyDoorLeftTime : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        /// <summary>
        /// Same version window as the other records; with both values at 1, every accepted cutVer
        /// ends up as 1.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        /// <summary>
        /// The record's only field, a signed byte, so it holds values from -128 to 127.
        /// </summary>
        public sbyte iLeftTime = 0;

        public TdrError.ErrorType construct() 
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
    
            return iRet;
        }

        /// <summary>
        /// Reports the buffer and usedSize back only when packing succeeds; the checks on the array
        /// and size match the other records.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);

            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return iRet;
        }

        /// <summary>
        /// After the version clamp, writes iLeftTime with writeInt8 and returns the buffer's result
        /// directly.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer) 
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
    
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if(BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }


            iRet = destBuf.writeInt8(this.iLeftTime);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            return iRet;
        }
        
        /// <summary>
        /// usedSize is updated even when the inner unpack fails, matching the other read wrappers.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) 
        {
            if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);

            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        /// <summary>
        /// Reverses pack: after the same version clamp, a single readInt8 into iLeftTime.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer) 
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
    
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            
            if(BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }


            iRet = srcBuf.readInt8(ref this.iLeftTime);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
    
            return iRet;
        }
        

        /// <summary>
        /// Same checks as the unpack wrapper, delegating to the load overload.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer) 
        {
            if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);

            usedSize = srcBuf.getUsedSize();

            return iRet;
        }


        /// <summary>
        /// Reads the same single field as unpack; the only difference is the disableEndian call on
        /// the read buffer before reading.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer) 
        {
            srcBuf.disableEndian();
            
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
    
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            
            if(BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }


            iRet = srcBuf.readInt8(ref this.iLeftTime);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
    
            return iRet;
        }
        

        /// <summary>
        /// Returns the rendered text through buffer whatever the result of the inner call.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator) 
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();

            TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);

            buffer = destBuf.getVisualBuf();

            return iRet;
        }

        /// <summary>
        /// Prints iLeftTime with a two-digit hex format string rather than in decimal.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator) 
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLeftTime]", "0x{0:x2}", this.iLeftTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
		        return iRet;
		    }
            
            return iRet;
        }


        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

            return iRet;
        }

        /// <summary>
        /// Refuses every size request and leaves sizeInfo unchanged.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }

    // 请求开启场景竞赛
    // 原型: typedef struct{    char   iType;    }CSReqOpenManor
    public class CSReqOpenManor : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        /// <summary>
        /// Version window clamps any cutVer of 0, or above 1, down to 1.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        /// <summary>
        /// Signed byte that is passed unchanged between pack and unpack; none of the code here
        /// checks its value.
        /// </summary>
        public sbyte iType = 0;

        public TdrError.ErrorType construct() 
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
    
            return iRet;
        }

        /// <summary>
        /// Copies back buffer and usedSize only when the inner pack succeeds.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);

            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return iRet;
        }

        /// <summary>
        /// After the version clamp, a single writeInt8 of iType; any error from the buffer is
        /// returned as-is.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer) 
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
    
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if(BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }


            iRet = destBuf.writeInt8(this.iType);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            return iRet;
        }
        
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) 
        {
            if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);

            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        /// <summary>
        /// Mirrors pack: after the clamp, one readInt8 into iType.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer) 
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
    
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            
            if(BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }


            iRet = srcBuf.readInt8(ref this.iType);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
    
            return iRet;
        }
        

        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer) 
        {
            if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);

            usedSize = srcBuf.getUsedSize();

            return iRet;
        }


        /// <summary>
        /// Calls disableEndian on the buffer first and then reads iType exactly as unpack does.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer) 
        {
            srcBuf.disableEndian();
            
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
    
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            
            if(BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }


            iRet = srcBuf.readInt8(ref this.iType);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
    
            return iRet;
        }
        

        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator) 
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();

            TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);

            buffer = destBuf.getVisualBuf();

            return iRet;
        }

        /// <summary>
        /// Prints iType as two-digit hex under the label [iType].
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator) 
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iType]", "0x{0:x2}", this.iType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
		        return iRet;
		    }
            
            return iRet;
        }


        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

            return iRet;
        }

        /// <summary>
        /// Always refuses with TDR_ERR_HAVE_NOT_SET_SIZEINFO.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }

    // 开启场景竞赛应答
    // 原型: typedef struct{    char   iType;    int    iResult;    }CSResOpenManor
    public class CSResOpenManor : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        /// <summary>
        /// The same clamp rules as the other records apply to this two-field record.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        /// <summary>
        /// Field order is the wire order: iType as one signed byte first.
        /// </summary>
        public sbyte iType = 0;
        /// <summary>
        /// iResult follows iType as a 32-bit integer; pack, unpack, load and visualize all handle
        /// it second.
        /// </summary>
        public Int32 iResult = 0;

        public TdrError.ErrorType construct() 
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
    
            return iRet;
        }

        /// <summary>
        /// On failure, buffer and usedSize are left as the caller passed them.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);

            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return iRet;
        }

        /// <summary>
        /// Writes iType and then iResult. If the byte write fails, iResult is never written and
        /// that error is returned.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer) 
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
    
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if(BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }


            iRet = destBuf.writeInt8(this.iType);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            

            iRet = destBuf.writeInt32(this.iResult);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            return iRet;
        }
        
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) 
        {
            if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);

            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        /// <summary>
        /// Reads in the same order as pack. If iType is read but iResult fails, iType has already
        /// been overwritten when the error returns.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer) 
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
    
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            
            if(BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }


            iRet = srcBuf.readInt8(ref this.iType);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            

            iRet = srcBuf.readInt32(ref this.iResult);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
    
            return iRet;
        }
        

        /// <summary>
        /// Read wrapper that sets usedSize from the buffer even when load fails.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer) 
        {
            if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);

            usedSize = srcBuf.getUsedSize();

            return iRet;
        }


        /// <summary>
        /// Reads the two fields in the same order as unpack, after calling disableEndian on the
        /// buffer.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer) 
        {
            srcBuf.disableEndian();
            
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
    
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            
            if(BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }


            iRet = srcBuf.readInt8(ref this.iType);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            

            iRet = srcBuf.readInt32(ref this.iResult);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
    
            return iRet;
        }
        

        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator) 
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();

            TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);

            buffer = destBuf.getVisualBuf();

            return iRet;
        }

        /// <summary>
        /// Prints iType as two-digit hex and iResult in decimal, each under its bracketed name,
        /// stopping at the first failure.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator) 
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iType]", "0x{0:x2}", this.iType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
		        return iRet;
		    }
            

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iResult]", "{0:d}", this.iResult);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
		        return iRet;
		    }
            
            return iRet;
        }


        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

            return iRet;
        }

        /// <summary>
        /// Refuses every size request; sizeInfo is not written.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }

    //请求奖励
    // 原型: typedef struct{    char   iReseve;    }CSReqFamilyTreeAward
    public class CSReqFamilyTreeAward : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        /// <summary>
        /// Same version window; any accepted cutVer becomes 1.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        /// <summary>
        /// The only field, one signed byte. The same spelling is used in the visualize label, so a
        /// rename would change the dump text.
        /// </summary>
        public sbyte iReseve = 0;

        public TdrError.ErrorType construct() 
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
    
            return iRet;
        }

        /// <summary>
        /// Validates the array and size, packs, and reports usedSize only on success.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);

            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return iRet;
        }

        /// <summary>
        /// After the clamp, writes iReseve with writeInt8; this single byte is all that pack writes
        /// for this record.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer) 
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
    
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if(BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }


            iRet = destBuf.writeInt8(this.iReseve);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            return iRet;
        }
        
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) 
        {
            if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);

            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        /// <summary>
        /// Reverses pack with one readInt8 into iReseve after the same version clamp.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer) 
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
    
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            
            if(BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }


            iRet = srcBuf.readInt8(ref this.iReseve);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
    
            return iRet;
        }
        

        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer) 
        {
            if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);

            usedSize = srcBuf.getUsedSize();

            return iRet;
        }


        /// <summary>
        /// Calls disableEndian on the buffer and then reads iReseve exactly as unpack does.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer) 
        {
            srcBuf.disableEndian();
            
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
    
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            
            if(BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }


            iRet = srcBuf.readInt8(ref this.iReseve);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
    
            return iRet;
        }
        

        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator) 
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();

            TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);

            buffer = destBuf.getVisualBuf();

            return iRet;
        }

        /// <summary>
        /// Prints iReseve in two-digit hex under the label [iReseve].
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator) 
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iReseve]", "0x{0:x2}", this.iReseve);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
		        return iRet;
		    }
            
            return iRet;
        }


        /// <summary>
        /// Checks the array length against size and then defers to the buffer overload, which
        /// refuses.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

            return iRet;
        }

        /// <summary>
        /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and never sets sizeInfo, like every other
        /// record here.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
