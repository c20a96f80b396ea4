/*
 * Defines three message types that convert themselves to and from byte buffers through the Tdr
 * buffer classes, plus a class of integer constants. Each message follows the same call pattern. A
 * byte-array overload checks the array and size, wraps the array in a TdrWriteBuf or TdrReadBuf,
 * and hands off to the buffer overload. That overload clamps cutVer to CURRVERSION and then writes
 * or reads the fields in declaration order. pack and unpack share one layout that uses counts and
 * length prefixes, while load reads a different layout of fixed-width fields after calling
 * disableEndian on the reader. visualize writes each field as labelled text into a TdrVisualBuf,
 * with array elements nested one indent level deeper.
 */
namespace net
{
    /// <summary>
    /// Holds a count plus an array of setting nodes. pack and unpack handle only the first
    /// iSettingCnt entries, and each entry goes through the node's own method of the same name with
    /// the same cutVer.
    /// </summary>
    public class CSUpdateClientSettingEx : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        /// <summary>
        /// Number of entries in astSettingNode that are in use. pack, unpack and visualize fail
        /// when it is below 0 or above 128.
        /// </summary>
        public int iSettingCnt;
        public ClientSettingNode[] astSettingNode;

        public CSUpdateClientSettingEx ()
        {
            // Fills all 128 slots with non-null nodes up front. Because counts above 128 are
            // rejected, the array normally never needs to grow.
            astSettingNode = new ClientSettingNode[128];
            for (int i=0; i<128; i++)
            {
                astSettingNode[i] = new ClientSettingNode();
            }
        }
    
    	/// <summary>
    	/// Every cutVer argument is clamped against these two values. A cutVer of 0, or one above
    	/// CURRVERSION, becomes CURRVERSION, so 0 and 7 both become 1. A cutVer below BASEVERSION
    	/// is rejected.
    	/// </summary>
    	public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;


    	/// <summary>
    	/// 设置对象本身数据为初始状态
    	/// </summary>
    	public TdrError.ErrorType construct()
    	{
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;


    		return ret;
    	}


        /// <summary>
    	/// 序列化对象本身数据为流数据
    	/// </summary>
    	public TdrError.ErrorType pack(ref byte []buffer, int size, ref int usedSize, uint cutVer)
        {
            // Fails on a null or empty array, or on a size larger than the array. A size smaller
            // than the array is allowed and limits the write to that prefix.
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
    
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // The writer is limited to the first size bytes of buffer, so a message that does not
            // fit fails inside the buffer overload instead of running past size.
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
    
            iRet = pack(ref destBuf, cutVer);
    
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                // buffer and usedSize are assigned only on success. After a failure the caller's
                // usedSize keeps its previous value.
                buffer = destBuf.getBeginPtr();
    		    usedSize = destBuf.getUsedSize();
            }
    
            return iRet;
        }


        /// <summary>
    	/// 序列化对象本身数据为流数据
    	/// </summary>
    	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
    	{
    		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
    
    		// Both 0 and any version newer than this type knows fall back to the current layout,
    		// so callers can pass 0 to mean "latest".
    		if ((0 == cutVer) || (CURRVERSION < cutVer))
    		{
    			cutVer = CURRVERSION;
    		}


    		// Rejects a clamped version that is older than the oldest layout this type can write.
    		if (BASEVERSION > cutVer)
    		{
    			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
    		}

    
    		// The count is written as a signed 32-bit value before any range check runs. If the
    		// count is then rejected, destBuf already holds these four bytes.
    		ret = destBuf.writeInt32(iSettingCnt); 
    		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    		{ 
    			return ret; 
    		}


            {
                // A negative count cannot describe how many nodes follow, so packing stops with a
                // dedicated error.
                if ( 0 > iSettingCnt )
                {
                    return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
                }

                // 128 is the fixed capacity shared by the constructor, unpack and load. A count of
                // 129 fails here even if the array happens to be longer.
                if (128 < iSettingCnt)
                {
                    return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
                }
                // Covers an array that was swapped for a shorter one. pack never grows the array;
                // it fails instead.
                if (astSettingNode.Length < iSettingCnt)
                {
                    return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
                }


                // Nodes are packed in index order. The first failing node stops the loop and its
                // error is returned, so later nodes are not written.
                for (int i = 0; i < iSettingCnt; i++)
                {
        			ret = astSettingNode[i].pack(ref destBuf, cutVer);
        			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        			{ 
        				return ret; 
        			}
                }
            }


    		return ret;
        }


        /// <summary>
    	/// 从流数据中反序列化出该对象本身
    	/// </summary>
    	public TdrError.ErrorType unpack(ref byte []buffer, int size, ref int usedSize, uint cutVer)
        {
            // Same argument checks as pack. Here size limits how many bytes the reader may
            // consume.
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
    
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
    
            iRet = unpack(ref srcBuf, cutVer);
    
            // usedSize is assigned whatever the result, unlike pack, which only sets it on
            // success.
            usedSize = srcBuf.getUsedSize();
    
            return iRet;
        }


        /// <summary>
    	/// 从流数据中反序列化出该对象本身
    	/// </summary>
    	public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
    	{
    		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
    
    		// Same version clamping as pack, so the version given to the nodes matches what a pack
    		// call with the same argument would have used.
    		if ((0 == cutVer) || (CURRVERSION < cutVer))
    		{
    			cutVer = CURRVERSION;
    		}


    		if (BASEVERSION > cutVer)
    		{
    			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
    		}


    		// The count is read straight into the field. If a later check or node fails,
    		// iSettingCnt already holds the new value while the nodes may hold a mix of old and
    		// new data.
    		ret = srcBuf.readInt32(ref iSettingCnt);
    		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    		{ 
    			return ret; 
    		}


            {
                // Rejects a negative count read from the stream before it can size any allocation
                // or loop.
                if ( 0 > iSettingCnt )
                {
                    return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
                }


                if (128 < iSettingCnt)
                {
                    return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
                }
                // Grows the array only when the incoming count is larger than its length. The new
                // array is sized exactly to the count and filled with fresh nodes. With the
                // 128-slot array from the constructor and the 128 limit above, this runs only if
                // astSettingNode was replaced with a shorter array.
                if (astSettingNode.Length < iSettingCnt)
                {
                    astSettingNode = new ClientSettingNode[iSettingCnt];
                    for (int i = 0; i<iSettingCnt; i++)
                    {
                        astSettingNode[i] = new ClientSettingNode();
                    }
                }


                // Nodes are unpacked in place into the existing objects. Slots at or beyond
                // iSettingCnt keep whatever they held before.
                for (int i = 0; i < iSettingCnt; i++)
                {
        			ret = astSettingNode[i].unpack(ref srcBuf, cutVer);
        			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        			{ 
        				return ret; 
        			}
                }
            }


    		return ret;
        }


        /// <summary>
    	/// 从原始流数据中加载出该对象本身
    	/// </summary>
    	public TdrError.ErrorType load(ref byte []buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
    
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
    
            iRet = load(ref srcBuf, cutVer);
    
            usedSize = srcBuf.getUsedSize();


            return iRet;
        }


        /// <summary>
    	/// 从原始流数据中加载出该对象本身
    	/// </summary>
    	public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
    	{
    		// disableEndian is called on the caller's reader before anything is read. It therefore
    		// applies to every read below, including the nested node loads.
    		srcBuf.disableEndian();
    
    		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
    
    		// Same clamping rule as pack and unpack.
    		if ((0 == cutVer) || (CURRVERSION < cutVer))
    		{
    			cutVer = CURRVERSION;
    		}
    
    
    		if (BASEVERSION > cutVer)
    		{
    			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
    		}

    
    		// load does not range-check the count. The value is stored as read, and exactly 128
    		// node records are read afterwards whatever the count is. The expected raw layout is
    		// therefore a 4-byte count followed by 128 node records.
    		ret = srcBuf.readInt32(ref iSettingCnt);
    		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    		{ 
    			return ret; 
    		}


            {
                // Makes sure at least 128 slots exist, because the loop below indexes every slot
                // from 0 to 127 whatever the count.
                if (astSettingNode.Length < 128)
                {
                    astSettingNode = new ClientSettingNode[128];
                    for (int i = 0; i<128; i++)
                    {
                        astSettingNode[i] = new ClientSettingNode();
                    }
                }


                // Stops at the first node that fails. Nodes before it are already overwritten and
                // nodes after it are untouched.
                for (int i = 0; i < 128; i++)
                {
        			ret = astSettingNode[i].load(ref srcBuf, cutVer);
        			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        			{ 
        				return ret; 
        			}
                }
            }


    		return ret;
        }
    
    
        /// <summary>
    	/// 打印对象内容为可视化字符串
    	/// </summary>
    	public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            // Each call starts from an empty visual buffer, so the returned string holds only this
            // object's output.
            TdrVisualBuf destBuf = new TdrVisualBuf();
    
            TdrError.ErrorType iRet =  visualize(ref destBuf, indent, separator);
    
            // The text is assigned even when rendering failed, so the caller receives whatever was
            // printed before the error.
            buffer = destBuf.getVisualBuf();
    
            return iRet;
        }


        /// <summary>
    	/// 打印对象内容为可视化字符串
    	/// </summary>
    	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
    	{
    		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;


    		// The count is printed before it is range-checked, so an out-of-range count still
    		// shows up in the output just before the error is returned.
    		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSettingCnt]", "{0:d}", iSettingCnt);
    		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    		{ 
    			return ret; 
    		}


            if (0 > iSettingCnt)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }


            if (128 < iSettingCnt)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }


            // Only the first iSettingCnt slots are printed, so stale entries beyond the count
            // never show up.
            for (int i = 0; i < iSettingCnt; i++)
            {
                // Null slots are skipped silently and their index header is not printed.
                if (null == astSettingNode[i])
                {
                    continue;
                }

        		// Prints a header line tagged with the element index. The node's own fields follow
        		// beneath it.
        		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astSettingNode]", i, true);
        		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        		{ 
        			return ret; 
        		}
    
    
        		// A negative indent is passed to the nodes unchanged. Zero or a positive indent
        		// nests each node one level deeper; for example, indent 2 gives the node indent 3.
        		if (0 > indent)
        		{
        			ret = astSettingNode[i].visualize(ref destBuf, indent, separator);
        		}
        		else
        		{
        			ret = astSettingNode[i].visualize(ref destBuf, (indent + 1), separator);
        		}
        
        		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        		{ 
        			return ret; 
        		}
            }

    
    		return ret;
        }


        /// <summary>
        /// 获得对象序列化之后的大小信息
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte []buffer, int size, ref uint sizeInfo)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            
            iRet = getSizeInfo(srcBuf, ref sizeInfo);
            
            return iRet;
        }
        
        
        /// <summary>
        /// 获得对象序列化之后的大小信息
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
        
    }
}

namespace net
{
    /// <summary>
    /// Holds three zero-terminated byte strings and a one-byte type. pack writes each string as a
    /// 4-byte length followed by its content bytes and a zero. unpack checks that prefix against
    /// the bytes and the terminator. load instead reads fixed-width fields of 32, 24, 1 and 512
    /// bytes.
    /// </summary>
    public class CSReqFeedback : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        /// <summary>
        /// All three byte arrays are treated as C strings: the content ends at the first zero byte.
        /// pack requires the content length to be less than the array's nominal capacity so the
        /// terminator fits.
        /// </summary>
        public byte[] szAccount;
        public byte[] szPhoneNo;
        public byte bFeedbackType;
        public byte[] szFeedback;

        public CSReqFeedback ()
        {
            // These sizes match the LENGTH_ constants below, which unpack and load use as upper
            // bounds when they replace an array.
            szAccount = new byte[32];
    
            szPhoneNo = new byte[24];
    
            szFeedback = new byte[512];
    
        }


    	public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;


    	/// <summary>
    	/// The largest array each string field may be given. It also limits a string's length
    	/// prefix in unpack and sets the field width read by load.
    	/// </summary>
    	public static readonly uint LENGTH_szAccount= 32;
    	public static readonly uint LENGTH_szPhoneNo= 24;
    	public static readonly uint LENGTH_szFeedback= 512;


    	/// <summary>
    	/// 设置对象本身数据为初始状态
    	/// </summary>
    	public TdrError.ErrorType construct()
    	{
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;


    		return ret;
    	}


        /// <summary>
    	/// 序列化对象本身数据为流数据
    	/// </summary>
    	public TdrError.ErrorType pack(ref byte []buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
    
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
    
            iRet = pack(ref destBuf, cutVer);
    
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = destBuf.getBeginPtr();
    		    usedSize = destBuf.getUsedSize();
            }
    
            return iRet;
        }


        /// <summary>
    	/// 序列化对象本身数据为流数据
    	/// </summary>
    	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
    	{
    		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
    
    		if ((0 == cutVer) || (CURRVERSION < cutVer))
    		{
    			cutVer = CURRVERSION;
    		}


    		if (BASEVERSION > cutVer)
    		{
    			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
    		}


            {
                // The length-prefix pattern works in three steps. First it notes where the prefix
                // goes and reserves 4 bytes there. Then it writes the string and terminator. Last
                // it writes the number of bytes written since the reservation back into the
                // reserved slot.
                int iLenPos;
        		int iBegPos;
        		int iDataLen;
                iLenPos = destBuf.getUsedSize();
        
        		ret = destBuf.reserve(sizeof(uint));
        		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        		{ 
        			return ret; 
        		}
                iBegPos = destBuf.getUsedSize();


                {
                    // cstrlen counts the bytes before the first zero.
                    int i = TdrTypeUtil.cstrlen(szAccount);

                    // A content length of 31 is the largest accepted, which gives a data length of
                    // 32 including the terminator. A length of 32 or more leaves no room for the
                    // zero and fails.
                    if (i >= 32) return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;

		    ret = destBuf.writeCString(szAccount, i);
		    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		    {
			return ret;
		    }

		    // writeCString is given only the content length i, so the terminator is appended
		    // separately and is included in the prefix. For example, "abc" writes 3 bytes plus a
		    // zero, and the prefix is 4.
		    ret = destBuf.writeUInt8(0);
		    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		    {
			return ret;
		    }
                }


        		// Measured from the position just after the reserved slot, so the prefix counts
        		// the string bytes and terminator but not the prefix itself.
        		iDataLen = destBuf.getUsedSize() - iBegPos;
        
        		// The position overload overwrites the reserved 4 bytes without moving the write
        		// position.
        		ret = destBuf.writeUInt32((uint)iDataLen, iLenPos);
        		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        		{ 
        			return ret; 
        		}
    
            }


            {
                int iLenPos;
        		int iBegPos;
        		int iDataLen;
                iLenPos = destBuf.getUsedSize();
        
        		ret = destBuf.reserve(sizeof(uint));
        		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        		{ 
        			return ret; 
        		}
                iBegPos = destBuf.getUsedSize();


                {
                    int i = TdrTypeUtil.cstrlen(szPhoneNo);

                    // Same rule for a 24-byte capacity: at most 23 content bytes, so the prefix is
                    // at most 24.
                    if (i >= 24) return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;

		    ret = destBuf.writeCString(szPhoneNo, i);
		    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		    {
			return ret;
		    }

		    ret = destBuf.writeUInt8(0);
		    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		    {
			return ret;
		    }
                }


        		iDataLen = destBuf.getUsedSize() - iBegPos;
        
        		ret = destBuf.writeUInt32((uint)iDataLen, iLenPos);
        		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        		{ 
        			return ret; 
        		}
    
            }


    		// The type byte goes out raw, with no prefix, between the phone field and the feedback
    		// field. unpack and load read it at the same point.
    		ret = destBuf.writeUInt8(bFeedbackType); 
    		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    		{ 
    			return ret; 
    		}


            {
                int iLenPos;
        		int iBegPos;
        		int iDataLen;
                iLenPos = destBuf.getUsedSize();
        
        		ret = destBuf.reserve(sizeof(uint));
        		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        		{ 
        			return ret; 
        		}
                iBegPos = destBuf.getUsedSize();


                {
                    int i = TdrTypeUtil.cstrlen(szFeedback);

                    // The largest feedback is 511 content bytes, which gives a prefix of 512.
                    if (i >= 512) return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;

		    ret = destBuf.writeCString(szFeedback, i);
		    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		    {
			return ret;
		    }

		    ret = destBuf.writeUInt8(0);
		    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		    {
			return ret;
		    }
                }


        		iDataLen = destBuf.getUsedSize() - iBegPos;
        
        		// After this backfill the message layout is: prefix and account, prefix and phone,
        		// one type byte, prefix and feedback.
        		ret = destBuf.writeUInt32((uint)iDataLen, iLenPos);
        		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        		{ 
        			return ret; 
        		}
    
            }


    		return ret;
        }


        /// <summary>
    	/// 从流数据中反序列化出该对象本身
    	/// </summary>
    	public TdrError.ErrorType unpack(ref byte []buffer, int size, ref int usedSize, uint cutVer)
        {
            // Same argument checks as pack. size limits the reader.
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
    
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
    
            iRet = unpack(ref srcBuf, cutVer);
    
            // usedSize is assigned whatever the result, so it also reflects a read that failed
            // partway.
            usedSize = srcBuf.getUsedSize();
    
            return iRet;
        }


        /// <summary>
    	/// 从流数据中反序列化出该对象本身
    	/// </summary>
    	public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
    	{
    		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
    
    		if ((0 == cutVer) || (CURRVERSION < cutVer))
    		{
    			cutVer = CURRVERSION;
    		}


    		if (BASEVERSION > cutVer)
    		{
    			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
    		}

            // One variable is reused for all three string prefixes, and each read overwrites it.
            uint iUnpackLen = 0;

            {
    		    ret = srcBuf.readUInt32(ref iUnpackLen);
    		    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    		    { 
                    return ret; 
    		    }


                // The prefix is checked against the bytes left in the reader before anything is
                // allocated or copied, so a claimed length longer than the remaining data fails
                // early.
                if ((int)iUnpackLen > srcBuf.getLeftSize())
                {
                    return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
                }

                // When the prefix exceeds the current array, the array is replaced by one of
                // exactly the prefix length, but only if that stays within LENGTH_szAccount. For
                // example, a prefix of 40 fails with TDR_ERR_STR_LEN_TOO_BIG.
                if ((int)iUnpackLen > szAccount.GetLength(0))
                {
                    if (iUnpackLen <= LENGTH_szAccount)
                    {
                        szAccount = new byte[iUnpackLen];
                    }
                    else
                    {
                        return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                    }
                }

                // A zero-length prefix is rejected because even an empty string carries its
                // terminator, so a valid prefix is always at least 1.
                if (1 > iUnpackLen)
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
                }

                // Only the prefix's byte count is copied. Bytes of the array beyond it keep their
                // previous values.
                ret = srcBuf.readCString(ref szAccount, (int)iUnpackLen);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }

                // The last byte covered by the prefix must be the terminator.
                if (0 != szAccount[iUnpackLen - 1])
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
                }
                else
                {
                    // The terminator must also be the first zero. For example, a prefix of 4 with
                    // bytes "ab", zero, zero passes the check above, but cstrlen gives 2, and 2 +
                    // 1 = 3 does not equal 4, so the read fails.
                    int iRealLen = TdrTypeUtil.cstrlen(szAccount) + 1;
                    if (iUnpackLen != iRealLen )
                    {
                        return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
                    }
                }
            }


            {
    		    ret = srcBuf.readUInt32(ref iUnpackLen);
    		    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    		    { 
                    return ret; 
    		    }


                // Same checks as for the account, with the phone field's 24-byte limit: the prefix
                // must fit the remaining input, be at least 1, and end at the first zero.
                if ((int)iUnpackLen > srcBuf.getLeftSize())
                {
                    return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
                }

                if ((int)iUnpackLen > szPhoneNo.GetLength(0))
                {
                    if (iUnpackLen <= LENGTH_szPhoneNo)
                    {
                        szPhoneNo = new byte[iUnpackLen];
                    }
                    else
                    {
                        return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                    }
                }

                if (1 > iUnpackLen)
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
                }

                ret = srcBuf.readCString(ref szPhoneNo, (int)iUnpackLen);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }

                if (0 != szPhoneNo[iUnpackLen - 1])
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
                }
                else
                {
                    int iRealLen = TdrTypeUtil.cstrlen(szPhoneNo) + 1;
                    if (iUnpackLen != iRealLen )
                    {
                        return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
                    }
                }
            }


    		// Read between the phone and feedback strings, matching the order pack writes them in.
    		ret = srcBuf.readUInt8(ref bFeedbackType);
    		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    		{ 
    			return ret; 
    		}


            {
    		    ret = srcBuf.readUInt32(ref iUnpackLen);
    		    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    		    { 
                    return ret; 
    		    }


                // Same checks again, limited to 512 bytes for the feedback.
                if ((int)iUnpackLen > srcBuf.getLeftSize())
                {
                    return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
                }

                if ((int)iUnpackLen > szFeedback.GetLength(0))
                {
                    if (iUnpackLen <= LENGTH_szFeedback)
                    {
                        szFeedback = new byte[iUnpackLen];
                    }
                    else
                    {
                        return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                    }
                }

                if (1 > iUnpackLen)
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
                }

                ret = srcBuf.readCString(ref szFeedback, (int)iUnpackLen);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }

                if (0 != szFeedback[iUnpackLen - 1])
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
                }
                else
                {
                    int iRealLen = TdrTypeUtil.cstrlen(szFeedback) + 1;
                    if (iUnpackLen != iRealLen )
                    {
                        return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
                    }
                }
            }


    		// If any field fails, the fields before it already hold the new values and the fields
    		// after it keep their old ones.
    		return ret;
        }


        /// <summary>
    	/// 从原始流数据中加载出该对象本身
    	/// </summary>
    	public TdrError.ErrorType load(ref byte []buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
    
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
    
            iRet = load(ref srcBuf, cutVer);
    
            usedSize = srcBuf.getUsedSize();


            return iRet;
        }


        /// <summary>
    	/// 从原始流数据中加载出该对象本身
    	/// </summary>
    	public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
    	{
    		// The raw layout has no length prefixes: 32 + 24 + 1 + 512 = 569 bytes. disableEndian
    		// is set on the caller's reader first.
    		srcBuf.disableEndian();
    
    		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
    
    		if ((0 == cutVer) || (CURRVERSION < cutVer))
    		{
    			cutVer = CURRVERSION;
    		}
    
    
    		if (BASEVERSION > cutVer)
    		{
    			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
    		}

    
            {
                int iByteSize = 32;
                // Replaces the array with a full-capacity one if it is shorter than the fixed
                // field width, so the read below has room for all 32 bytes.
                if (iByteSize > szAccount.GetLength(0))
                {
                    szAccount = new byte[LENGTH_szAccount];
                }
                
    		    // Copies all 32 bytes whether or not a zero appears earlier. Unlike unpack, the
    		    // contents are not checked.
    		    ret = srcBuf.readCString(ref szAccount, iByteSize);
    		    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    		    { 
    			    return ret; 
    		    }
            }


            {
                // Same fixed-width read for the 24-byte phone field.
                int iByteSize = 24;
                if (iByteSize > szPhoneNo.GetLength(0))
                {
                    szPhoneNo = new byte[LENGTH_szPhoneNo];
                }
                
    		    ret = srcBuf.readCString(ref szPhoneNo, iByteSize);
    		    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    		    { 
    			    return ret; 
    		    }
            }


    		ret = srcBuf.readUInt8(ref bFeedbackType);
    		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    		{ 
    			return ret; 
    		}


            {
                // Same fixed-width read for the 512-byte feedback field.
                int iByteSize = 512;
                if (iByteSize > szFeedback.GetLength(0))
                {
                    szFeedback = new byte[LENGTH_szFeedback];
                }
                
    		    ret = srcBuf.readCString(ref szFeedback, iByteSize);
    		    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    		    { 
    			    return ret; 
    		    }
            }


    		return ret;
        }
    
    
        /// <summary>
    	/// 打印对象内容为可视化字符串
    	/// </summary>
    	public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
    
            TdrError.ErrorType iRet =  visualize(ref destBuf, indent, separator);
    
            buffer = destBuf.getVisualBuf();
    
            return iRet;
        }


        /// <summary>
    	/// 打印对象内容为可视化字符串
    	/// </summary>
    	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
    	{
    		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;


    		// Strings are printed from the byte arrays, while the type byte below is printed as a
    		// decimal number.
    		ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szAccount]", szAccount);
    		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    		{ 
    			return ret; 
    		}


    		ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szPhoneNo]", szPhoneNo);
    		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    		{ 
    			return ret; 
    		}


    		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bFeedbackType]", "{0:d}", bFeedbackType);
    		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    		{ 
    			return ret; 
    		}


    		ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szFeedback]", szFeedback);
    		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    		{ 
    			return ret; 
    		}

    
    		return ret;
        }


        /// <summary>
        /// 获得对象序列化之后的大小信息
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte []buffer, int size, ref uint sizeInfo)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            
            iRet = getSizeInfo(srcBuf, ref sizeInfo);
            
            return iRet;
        }
        
        
        /// <summary>
        /// 获得对象序列化之后的大小信息
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
        
    }
}

namespace net
{
    /// <summary>
    /// A fixed-size reply of one byte and one signed 32-bit integer, so both layouts are 5 bytes.
    /// pack, unpack and load all use the same field order; load differs from unpack only in calling
    /// disableEndian first.
    /// </summary>
    public class CSResFeedback : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        public byte bResult;
        public int iLeftoverTime;

    	public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;


    	/// <summary>
    	/// 设置对象本身数据为初始状态
    	/// </summary>
    	public TdrError.ErrorType construct()
    	{
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;


    		return ret;
    	}


        /// <summary>
    	/// 序列化对象本身数据为流数据
    	/// </summary>
    	public TdrError.ErrorType pack(ref byte []buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
    
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // The writer is limited to the first size bytes of the caller's array.
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
    
            iRet = pack(ref destBuf, cutVer);
    
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = destBuf.getBeginPtr();
    		    usedSize = destBuf.getUsedSize();
            }
    
            return iRet;
        }


        /// <summary>
    	/// 序列化对象本身数据为流数据
    	/// </summary>
    	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
    	{
    		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
    
    		if ((0 == cutVer) || (CURRVERSION < cutVer))
    		{
    			cutVer = CURRVERSION;
    		}


    		if (BASEVERSION > cutVer)
    		{
    			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
    		}


    		// The byte comes first and the integer second. unpack and load read them back in the
    		// same order.
    		ret = destBuf.writeUInt8(bResult); 
    		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    		{ 
    			return ret; 
    		}


    		ret = destBuf.writeInt32(iLeftoverTime); 
    		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    		{ 
    			return ret; 
    		}


    		return ret;
        }


        /// <summary>
    	/// 从流数据中反序列化出该对象本身
    	/// </summary>
    	public TdrError.ErrorType unpack(ref byte []buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
    
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
    
            iRet = unpack(ref srcBuf, cutVer);
    
            // usedSize is assigned whatever the result. After a complete read it is 5 bytes past
            // the reader's start.
            usedSize = srcBuf.getUsedSize();
    
            return iRet;
        }


        /// <summary>
    	/// 从流数据中反序列化出该对象本身
    	/// </summary>
    	public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
    	{
    		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
    
    		if ((0 == cutVer) || (CURRVERSION < cutVer))
    		{
    			cutVer = CURRVERSION;
    		}


    		if (BASEVERSION > cutVer)
    		{
    			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
    		}


    		// On a failure of the second read, bResult already holds the new value.
    		ret = srcBuf.readUInt8(ref bResult);
    		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    		{ 
    			return ret; 
    		}


    		ret = srcBuf.readInt32(ref iLeftoverTime);
    		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    		{ 
    			return ret; 
    		}


    		return ret;
        }


        /// <summary>
    	/// 从原始流数据中加载出该对象本身
    	/// </summary>
    	public TdrError.ErrorType load(ref byte []buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
    
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
    
            iRet = load(ref srcBuf, cutVer);
    
            usedSize = srcBuf.getUsedSize();


            return iRet;
        }


        /// <summary>
    	/// 从原始流数据中加载出该对象本身
    	/// </summary>
    	public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
    	{
    		// Applies to the caller's reader, so any later reads through srcBuf are affected as
    		// well.
    		srcBuf.disableEndian();
    
    		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
    
    		if ((0 == cutVer) || (CURRVERSION < cutVer))
    		{
    			cutVer = CURRVERSION;
    		}
    
    
    		if (BASEVERSION > cutVer)
    		{
    			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
    		}

    
    		ret = srcBuf.readUInt8(ref bResult);
    		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    		{ 
    			return ret; 
    		}


    		ret = srcBuf.readInt32(ref iLeftoverTime);
    		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    		{ 
    			return ret; 
    		}


    		return ret;
        }
    
    
        /// <summary>
    	/// 打印对象内容为可视化字符串
    	/// </summary>
    	public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
    
            // Builds into a new visual buffer; the string is returned even when rendering failed
            // partway.
            TdrError.ErrorType iRet =  visualize(ref destBuf, indent, separator);
    
            buffer = destBuf.getVisualBuf();
    
            return iRet;
        }


        /// <summary>
    	/// 打印对象内容为可视化字符串
    	/// </summary>
    	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
    	{
    		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;


    		// Both fields are printed in decimal, one labelled line each, in field order.
    		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bResult]", "{0:d}", bResult);
    		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    		{ 
    			return ret; 
    		}


    		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLeftoverTime]", "{0:d}", iLeftoverTime);
    		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    		{ 
    			return ret; 
    		}

    
    		return ret;
        }


        /// <summary>
        /// 获得对象序列化之后的大小信息
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte []buffer, int size, ref uint sizeInfo)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            
            iRet = getSizeInfo(srcBuf, ref sizeInfo);
            
            return iRet;
        }
        
        
        /// <summary>
        /// 获得对象序列化之后的大小信息
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
        
    }
}

namespace net {
	/// <summary>
	/// Holds only public const integers. Because they are const, their values are copied into the
	/// code that uses them when it is compiled, so changing one requires rebuilding that code. The
	/// MAX_ entries are counts, and the ENM_ entries are code values grouped by shared prefix.
	/// </summary>
	public class MACROS_SGZ_CS_PROTO
	{
		public const int ENM_LEGION_RED_POINT_TYPE_NUM = 10;//军团红点类型
		public const int MAX_SGZ_CITY_ARM_BUFF_COUNT = 2;
		public const int MAX_SGZ_BATTE_OUT_GATE_NUM = 2;		// 外门个数
		public const int MAX_SGZ_BATTE_INNER_GATE_NUM = 3;	// 内门个数
		public const int MAX_SGZ_BATTE_SQC_NUM = 6;	// 瞭望塔个数
		public const int MAX_SGZ_BATTLE_KILL_REC_NUM = 10;	// 最多查询最近10来死亡的玩家ID
		public const int MAX_CLIENT_SGZ_KING_HISTORY_REC_CNT = 50;

		/// <summary>
		/// The only LEGION_RED_POINT code defined here. Its value, 1, is below the type count on
		/// the first line.
		/// </summary>
		public const int ENM_LEGION_RED_POINT_NEW_APPLY = 1;//军团新的申请

		/// <summary>
		/// The three ROB_STATUS codes run from 1 to 3 with no zero value.
		/// </summary>
		public const int ENM_SGZ_ROB_STATUS_GEN = 1;// 以跟随者状态存在
		public const int ENM_SGZ_ROB_STATUS_IN_BATTLE = 2;	// 集结出发后，以将领的形态存在，在战斗列表中
		public const int ENM_SGZ_ROB_STATUS_END = 3;	// 未知状态（原地战斗结束）
		/// <summary>
		/// The CITY_CLIENT_STATUS codes run consecutively from 0 to 4.
		/// </summary>
		public const int ENM_SGZ_CITY_CLIENT_STATUS_INIT = 0;// 初始化状态，连上玩家自己还没有被打开该城池
		public const int ENM_SGZ_CITY_CLIENT_STATUS_PRE_WAR_PREPARE = 1;// 准备阶段
		public const int ENM_SGZ_CITY_CLIENT_STATUS_PRE_WAR_NTF = 2;// 已经出发，但是还没有交战
		public const int ENM_SGZ_CITY_CLIENT_STATUS_IN_BATTLE = 3;// 战斗阶段
		public const int ENM_SGZ_CITY_CLIENT_STATUS_END = 4;// 结束状态
		/// <summary>
		/// The BATTLE_SGZ_STATUS codes run consecutively from 0 to 2.
		/// </summary>
		public const int ENM_CS_BATTLE_SGZ_STATUS_INIT = 0;
		public const int ENM_CS_BATTLE_SGZ_STATUS_OUTGATE_HP_50 = 1;
		public const int ENM_CS_BATTLE_SGZ_STATUS_OUTGATE_KILLED = 2;
		/// <summary>
		/// The two recruit type codes start at 1.
		/// </summary>
		public const int ENM_SGZ_RECRUIT_MINGJIANG_TYPE_NORMAL = 1;//普通招募
		public const int ENM_SGZ_RECRUIT_MINGJIANG_TYPE_ADVANCE = 2;//高级招募
	}
}
