/*
 * Serializes four social messages to and from byte buffers using the Tdr read, write and visual
 * buffer helpers: a friend online-status list, a player search by name, that search's result list,
 * and a friend level list. Each byte-array entry point checks the buffer, wraps it in a
 * TdrWriteBuf or TdrReadBuf, and delegates to the buffer-level overload. That overload in turn
 * calls the element types' own pack, unpack, load or visualize. The list messages write a 16-bit
 * count before their elements, so a reader must take the count first. unpack bounds that count by
 * the array capacity, while load calls disableEndian and then reads every slot of the capacity.
 */
using System;

namespace net
{
    /// <summary>
    /// * tolua_export
    /// </summary>
    public class CSNotifyFriendOnlineInfo : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        /// <summary>
        /// Fills all 50 slots with fresh objects so pack, unpack and load can index any slot up to
        /// the capacity without a null check; visualize is the only method here that skips null
        /// slots.
        /// </summary>
        public CSNotifyFriendOnlineInfo()
        {
            this.astFriendOnlineInfo = new OneFriendOnlineInfo[50];
            for (int i1 = 0;i1 < 50;i1++)
            {
                this.astFriendOnlineInfo[i1] = new OneFriendOnlineInfo();
            }
        }
        /// <summary>
        /// Both versions are 1, so the clamping in pack, unpack and load turns every cutVer,
        /// whether 0, 1 or larger, into 1, and while they stay equal no input reaches the too-small
        /// return.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        /// <summary>
        /// Number of valid entries at the front of astFriendOnlineInfo; pack, unpack and visualize
        /// accept only 0 through 50, while load stores whatever value it reads.
        /// </summary>
        public short iFriendCnt;

        /// <summary>
        /// Capacity starts at 50; unpack replaces the array only when it is shorter than the
        /// incoming count, so unpack never shrinks it and slots past the count keep their earlier
        /// contents.
        /// </summary>
        public  OneFriendOnlineInfo[] astFriendOnlineInfo;            //* [大小由下面的变量决定 自动生成][   iFriendCnt][ - 0]


        /// <summary>
        /// Performs no initialisation and always returns TDR_NO_ERROR, because the constructor has
        /// already allocated every slot.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        /// <summary>
        /// Rejects a null or empty buffer, or a size larger than the buffer, before wrapping it
        /// with size as the write limit. On success, buffer is taken back from getBeginPtr and
        /// usedSize gets the bytes written. On failure, neither ref argument is changed.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
	        if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)  )
            {
		        return  TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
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
        /// Output is the 16-bit count followed by the first iFriendCnt entries in index order.
        /// Packing stops at the first element that reports an error.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
	        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

	        //* 版本号判断处理
	        if (0 == cutVer || CURRVERSION < cutVer) 
	        {
		        // Example: a cutVer of 0 or 7 becomes 1 here, so callers can pass 0 to mean the
		        // current version.
		        cutVer = CURRVERSION;
	        }

	        if (BASEVERSION > cutVer)
	        {
		        return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
	        }
	

	        //* 主机序转为网络序

            iRet = destBuf.writeInt16(iFriendCnt);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // The range checks run after the count has been written, so on these errors destBuf
            // already holds the two count bytes.
            if (0 > iFriendCnt)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }

            // 50 is the capacity set by the constructor; for example, a count of 51 fails here
            // before any element is packed.
            if (iFriendCnt > 50)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            // Catches an array that was replaced from outside with fewer entries than the count;
            // pack never resizes the array, unlike unpack.
            if (astFriendOnlineInfo.Length < iFriendCnt)
            {
                return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
            }
	        // Entries at and past iFriendCnt are not written, so a count of 0 produces only the
	        // two count bytes.
	        for (int i1 = 0; i1 < iFriendCnt; i1++)
	        {
		        iRet = astFriendOnlineInfo[i1].pack(ref destBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		        {
			        return iRet;
		        }
	        }
	        return iRet;
        }


        /// <summary>
        /// Applies the same buffer checks as pack. usedSize is set from the read buffer even when
        /// unpacking fails, so it shows how far reading got.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
	        if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)  )
            {
		        return  TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

	        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
	        TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
	        usedSize = srcBuf.getUsedSize();
	        return iRet;
        }

        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
	        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

	        //* 版本号判断处理
	        if (0 == cutVer || CURRVERSION < cutVer)
	        {
		        cutVer = CURRVERSION;
	        }

	        if (BASEVERSION > cutVer)
	        {
		        return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
	        }
	
	        //* 网络序转为主机序

	        iRet = srcBuf.readInt16(ref iFriendCnt);
	        if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
		        return iRet;
	        }

	        // The count from the input is stored into iFriendCnt before it is validated, so a
	        // rejected negative or over-50 value stays in the field after the error.
	        if(0 > iFriendCnt)
	        {
		        return  TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
	        }

	        if(50 < iFriendCnt) 
	        {
		        return  TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
	        }

            // Example: with a 20-entry array and a count of 30, this builds a new 30-entry array
            // and drops the old objects; with a count of 10, the existing entries are reused.
            if (astFriendOnlineInfo.Length < iFriendCnt)
            {
                astFriendOnlineInfo = new OneFriendOnlineInfo[iFriendCnt];
                for (int i1 = 0; i1 < iFriendCnt; i1++)
                {
                    astFriendOnlineInfo[i1] = new OneFriendOnlineInfo();
                }
            }
	        // Elements unpack in place from the shared srcBuf, so each one starts where the
	        // previous one ended. An error leaves the earlier entries updated and the later ones
	        // untouched.
	        for (int i1 = 0; i1 < iFriendCnt; i1++)
	        {
		        iRet = astFriendOnlineInfo[i1].unpack(ref srcBuf, cutVer);
		        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		        {
			        return iRet;
		        }
	        }
	
	        return iRet;
        }

        /// <summary>
        /// Byte-array entry for load, with the same checks and the same usedSize reporting as
        /// unpack.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
	        if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)  )
            {
		        return  TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
	        }

	        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
	        TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
	        usedSize = srcBuf.getUsedSize();
	        return iRet;
        }

        /// <summary>
        /// Reads the fixed-capacity layout: a 16-bit count and then all 50 element records, with no
        /// validation of the count.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
	        // Calls disableEndian on the read buffer before the first read, a step that unpack
	        // does not take.
	        srcBuf.disableEndian();	
	        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

	        //* 版本号判断处理
	        if (0 == cutVer || CURRVERSION < cutVer)
	        {
		        cutVer = CURRVERSION;
	        }

	        if (BASEVERSION > cutVer)
	        {
		        return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
	        }
	
	        // Unlike unpack, this count is neither range-checked nor used to decide how many
	        // elements are read.
	        iRet = srcBuf.readInt16(ref iFriendCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
		        return iRet;
	        }

            // Makes sure all 50 slots exist by replacing a shorter array with 50 fresh entries.
            if (astFriendOnlineInfo.Length < 50)
            {
                astFriendOnlineInfo = new OneFriendOnlineInfo[50];
                for (int i1 = 0; i1 < 50; i1++)
                {
                    astFriendOnlineInfo[i1] = new OneFriendOnlineInfo();
                }
            }
	        // Reads all 50 slots whatever iFriendCnt holds, so the input must contain the full
	        // fixed layout; for example, a count of 3 still consumes 50 element records.
	        for (int i1 = 0; i1 < 50; i1++)
	        {
		        iRet = astFriendOnlineInfo[i1].load(ref srcBuf, cutVer);
		        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		        {
			        return iRet;
		        }
	        }
	
	        return iRet;
        }


        /// <summary>
        /// Renders into a fresh TdrVisualBuf and copies its text into buffer even when rendering
        /// fails, so buffer can hold partial output.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf visualBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref visualBuf, indent, separator);
            buffer = visualBuf.getVisualBuf();
            return iRet;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator) 
        {
	        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

	        //* 可视化成员
	        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iFriendCnt]", "{0:d}", new object[]{iFriendCnt});
	        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
		        return iRet;
	        }

	        // The count is printed before it is checked, so an out-of-range count appears in the
	        // text ahead of the returned error.
	        if (0 > iFriendCnt)
	        {
		        return  TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
	        }

	        if (50 < iFriendCnt) 
	        {
		        return  TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
	        }

	        for (int i1 = 0; i1 < iFriendCnt; i1++)
	        {
                // A null slot is skipped without printing its index line.
                if (null == astFriendOnlineInfo[i1])
                {
                    continue;
                }
                iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astFriendOnlineInfo]", i1, true);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		        {
			        return iRet;
		        }

		        // A negative indent is passed to the element unchanged. Zero or more is raised by
		        // one so each element prints one level deeper; for example, indent 2 renders
		        // elements at 3.
		        if (0 > indent)
		        {
                    iRet = astFriendOnlineInfo[i1].visualize(ref destBuf, indent, separator);
		        }
		        else
		        {
                    iRet = astFriendOnlineInfo[i1].visualize(ref destBuf, indent + 1, separator);
		        }

                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		        {
			        return iRet;
		        }
	        }

	        return iRet;
        }

        /// <summary>
        /// Checks the buffer length and size like the other entries, then delegates to the overload
        /// below, which always returns the not-set code.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
        }

        /// <summary>
        /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged, so this type
        /// never reports a message size.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }

    }



    /// <summary>
    /// * tolua_export
    /// </summary>
    public class CSFriendQueryPlayerInfoByNameReq : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        /// <summary>
        /// Allocates the 48-byte name field, which pack reads as zero-terminated bytes and which
        /// unpack and load fill.
        /// </summary>
        public CSFriendQueryPlayerInfoByNameReq()
        {
            this.szSearchName = new byte[48];
        }
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        /// <summary>
        /// Capacity of szSearchName including the terminating zero, so the longest name pack
        /// accepts is 47 bytes.
        /// </summary>
        public static readonly uint LENGTH_szSearchName = 48;

        /// <summary>
        /// Name bytes up to the first zero byte; pack ignores anything after that terminator.
        /// </summary>
        public byte[] szSearchName;


        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        /// <summary>
        /// Same buffer validation and result handling as the list messages' byte-array pack.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
	        if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)  )
            {
		        return  TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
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
        /// Output is a 4-byte length prefix, then the name bytes, then one zero byte. The prefix is
        /// reserved first and filled in at the end, because its value depends on what follows it.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

	        //* 版本号判断处理
	        if (0 == cutVer || CURRVERSION < cutVer) 
	        {
		        cutVer = CURRVERSION;
	        }

	        if (BASEVERSION > cutVer)
	        {
		        return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
	        }
	
            // Records where the prefix starts so the length can be written back at that offset
            // afterwards.
            int nSaveBufUsedSize = destBuf.getUsedSize();
            TdrError.ErrorType nRet = destBuf.reserve(4);

            if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
            {
                return nRet;
            }
            // Position just past the reserved prefix; the stored length counts bytes from this
            // point.
            int nLenUsedSize = destBuf.getUsedSize(); 
	
	        // A name length of 48 or more is rejected so that the name plus its terminator fits
	        // the 48-byte field. On this error the 4 reserved bytes are already in destBuf.
	        int iLen = TdrTypeUtil.cstrlen(szSearchName);
	        if (iLen >= 48)
	        {
		        return  TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
	        }

	        // Writes only the iLen name bytes; the terminator is appended by the next call.
	        iRet = destBuf.writeCString(szSearchName, iLen);

	        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
		        return iRet;
	        }

	        iRet = destBuf.writeUInt8((byte)0);

	        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
		        return iRet;
	        }
	        //* 主机序转为网络序

            {
                // Example: for the name "Bob", iLen is 3, then 3 bytes plus the zero are written,
                // so iUsedlen is 4 and the whole message is 8 bytes including the prefix.
                int iUsedlen = destBuf.getUsedSize() - nLenUsedSize;
                // Fills the 4 bytes reserved at nSaveBufUsedSize instead of appending to the end.
                nRet = destBuf.writeUInt32((uint)iUsedlen, nSaveBufUsedSize);
                if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
                {
                    return nRet;
                }
            }
               
                            

	        return iRet;
        }

        /// <summary>
        /// Same buffer checks as pack; usedSize is reported even when unpacking fails.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
	        if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)  )
            {
		        return  TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

	        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
	        TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
	        usedSize = srcBuf.getUsedSize();
	        return iRet;
        }

        /// <summary>
        /// Reads the length-prefixed string that pack writes and checks that it holds exactly one
        /// terminator, placed at its end.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
	        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

	        //* 版本号判断处理
	        if (0 == cutVer || CURRVERSION < cutVer)
	        {
		        cutVer = CURRVERSION;
	        }

	        if (BASEVERSION > cutVer)
	        {
		        return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
	        }
	
	        //* 网络序转为主机序

            UInt32 nLenUsedSize = 0;
	        // The prefix gives the string length including its terminator, matching what pack
	        // writes.
	        iRet = srcBuf.readUInt32(ref nLenUsedSize);
	        if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
		        return iRet;
	        }

            // A length larger than the bytes left is rejected before any allocation or copy.
            if (nLenUsedSize > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }

            // Grows szSearchName only when it is too short, and only up to 48 bytes. For example,
            // length 60 fails as too big, while length 30 against a 20-byte array gets a new
            // 30-byte array. A longer array is kept as it is.
            if (nLenUsedSize > (UInt32)szSearchName.GetLength(0))
            {
                if (nLenUsedSize <= LENGTH_szSearchName)
                {
                    szSearchName = new byte[nLenUsedSize];
                }
                else
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                }
            }

            // A length of 0 is rejected because at least the terminator byte has to be present.
            if (1 > nLenUsedSize)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }

	        iRet = srcBuf.readCString(ref szSearchName, (int)nLenUsedSize);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
		        return iRet;
	        }

            // The last byte read must be zero; for example, length 3 with the bytes a, b, c fails
            // here.
            if (0 != szSearchName[nLenUsedSize - 1])
	        {
		        return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
	
	        // The first zero must also be the last byte read. For example, length 4 with the bytes
	        // a, 0, c, 0 gives cstrlen 1, plus 1 is 2, which is not 4, so it fails.
	        int iLen = TdrTypeUtil.cstrlen(szSearchName) + 1;
            if (nLenUsedSize != iLen)
	        {
		        return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
	        }


	        return iRet;
        }

        /// <summary>
        /// Byte-array entry for load, with the same checks and usedSize reporting as unpack.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
	        if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)  )
            {
		        return  TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
	        }

	        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
	        TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
	        usedSize = srcBuf.getUsedSize();
	        return iRet;
        }

        /// <summary>
        /// Reads the name as a fixed 48-byte field instead of a length-prefixed string, after
        /// calling disableEndian.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
	        srcBuf.disableEndian();	
	        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

	        //* 版本号判断处理
	        if (0 == cutVer || CURRVERSION < cutVer)
	        {
		        cutVer = CURRVERSION;
	        }

	        if (BASEVERSION > cutVer)
	        {
		        return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
	        }
	
	        // The read length is always the full 48 bytes, and no terminator or length consistency
	        // check follows.
	        int nLenUsedSize = 48;

	        // Replaces a shorter array with a fresh 48-byte one so that the read has room for all
	        // 48 bytes.
	        if(szSearchName.GetLength(0) < nLenUsedSize)
	        {
		        szSearchName = new byte[LENGTH_szSearchName];
	        }

            iRet = srcBuf.readCString(ref szSearchName, nLenUsedSize);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
		        return iRet;
	        }
	
	        return iRet;
        }


        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf visualBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref visualBuf, indent, separator);
            buffer = visualBuf.getVisualBuf();
            return iRet;
        }

        /// <summary>
        /// Prints the name through printString, without the length or terminator checks that unpack
        /// applies.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator) 
        {
	        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

	        //* 可视化成员
	        iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szSearchName]", szSearchName);
	        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
		        return iRet;
	        }

	        return iRet;
        }

        /// <summary>
        /// Validates the buffer like the other byte-array entries, then delegates to the overload
        /// below.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
        }

        /// <summary>
        /// Always returns the not-set code and leaves sizeInfo unchanged.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }

    }



    /// <summary>
    /// * tolua_export
    /// </summary>
    public class CSFriendQueryPlayerInfoByNameRes : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        /// <summary>
        /// Preallocates 10 result entries, the most this message can carry, so every method can
        /// index any slot without null checks except visualize.
        /// </summary>
        public CSFriendQueryPlayerInfoByNameRes()
        {
            this.astSearchList = new CSSearchFriendInfo[10];
            for (int i1 = 0;i1 < 10;i1++)
            {
                this.astSearchList[i1] = new CSSearchFriendInfo();
            }
        }
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        /// <summary>
        /// Number of valid results at the front of astSearchList; pack, unpack and visualize accept
        /// 0 through 10, while load stores the value unchecked.
        /// </summary>
        public short iCnt;

        /// <summary>
        /// Capacity starts at 10; as with the other lists, only unpack may replace the array, and
        /// only with a longer one.
        /// </summary>
        public  CSSearchFriendInfo[] astSearchList;            //* [大小由下面的变量决定 自动生成][   iCnt][ - 0]


        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        /// <summary>
        /// Rejects a null, empty or too-small buffer; buffer and usedSize are updated only on
        /// success.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
	        if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)  )
            {
		        return  TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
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
        /// Uses the same layout as the other list messages: a 16-bit count, then iCnt
        /// CSSearchFriendInfo records, each packed by the element itself.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
	        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

	        //* 版本号判断处理
	        if (0 == cutVer || CURRVERSION < cutVer) 
	        {
		        cutVer = CURRVERSION;
	        }

	        if (BASEVERSION > cutVer)
	        {
		        return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
	        }
	

	        //* 主机序转为网络序

            iRet = destBuf.writeInt16(iCnt);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            if (0 > iCnt)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }

            // The limit here is 10, this message's capacity; for example, iCnt 11 fails before any
            // result is packed, but after the count bytes are written.
            if (iCnt > 10)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            // Only an array replaced from outside can be shorter than iCnt here; pack reports that
            // instead of resizing.
            if (astSearchList.Length < iCnt)
            {
                return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
            }
	        for (int i1 = 0; i1 < iCnt; i1++)
	        {
		        iRet = astSearchList[i1].pack(ref destBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		        {
			        return iRet;
		        }
	        }
	        return iRet;
        }


        /// <summary>
        /// usedSize is set from the read buffer whatever unpack returns.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
	        if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)  )
            {
		        return  TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

	        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
	        TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
	        usedSize = srcBuf.getUsedSize();
	        return iRet;
        }

        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
	        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

	        //* 版本号判断处理
	        if (0 == cutVer || CURRVERSION < cutVer)
	        {
		        cutVer = CURRVERSION;
	        }

	        if (BASEVERSION > cutVer)
	        {
		        return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
	        }
	
	        //* 网络序转为主机序

	        iRet = srcBuf.readInt16(ref iCnt);
	        if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
		        return iRet;
	        }

	        // The value just read stays in iCnt even when one of these two range checks rejects
	        // it.
	        if(0 > iCnt)
	        {
		        return  TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
	        }

	        if(10 < iCnt) 
	        {
		        return  TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
	        }

            // A new array is built only when the current one is shorter than iCnt. Results past
            // iCnt from an earlier message stay in the array but are not part of this one.
            if (astSearchList.Length < iCnt)
            {
                astSearchList = new CSSearchFriendInfo[iCnt];
                for (int i1 = 0; i1 < iCnt; i1++)
                {
                    astSearchList[i1] = new CSSearchFriendInfo();
                }
            }
	        // Each result unpacks from the shared read position in order; the first failure stops
	        // the loop with the earlier results already filled.
	        for (int i1 = 0; i1 < iCnt; i1++)
	        {
		        iRet = astSearchList[i1].unpack(ref srcBuf, cutVer);
		        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		        {
			        return iRet;
		        }
	        }
	
	        return iRet;
        }

        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
	        if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)  )
            {
		        return  TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
	        }

	        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
	        TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
	        usedSize = srcBuf.getUsedSize();
	        return iRet;
        }

        /// <summary>
        /// Reads a 16-bit count and then exactly 10 result records, with disableEndian applied and
        /// no count validation.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
	        srcBuf.disableEndian();	
	        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

	        //* 版本号判断处理
	        if (0 == cutVer || CURRVERSION < cutVer)
	        {
		        cutVer = CURRVERSION;
	        }

	        if (BASEVERSION > cutVer)
	        {
		        return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
	        }
	
	        iRet = srcBuf.readInt16(ref iCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
		        return iRet;
	        }

            // Restores the full 10 slots if the array was shortened, so the fixed-length read
            // below can fill every slot.
            if (astSearchList.Length < 10)
            {
                astSearchList = new CSSearchFriendInfo[10];
                for (int i1 = 0; i1 < 10; i1++)
                {
                    astSearchList[i1] = new CSSearchFriendInfo();
                }
            }
	        // Consumes 10 result records no matter what iCnt holds.
	        for (int i1 = 0; i1 < 10; i1++)
	        {
		        iRet = astSearchList[i1].load(ref srcBuf, cutVer);
		        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		        {
			        return iRet;
		        }
	        }
	
	        return iRet;
        }


        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf visualBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref visualBuf, indent, separator);
            buffer = visualBuf.getVisualBuf();
            return iRet;
        }

        /// <summary>
        /// Prints iCnt, checks it against 0 through 10, then prints each non-null result under its
        /// index.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator) 
        {
	        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

	        //* 可视化成员
	        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCnt]", "{0:d}", new object[]{iCnt});
	        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
		        return iRet;
	        }

	        if (0 > iCnt)
	        {
		        return  TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
	        }

	        if (10 < iCnt) 
	        {
		        return  TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
	        }

	        for (int i1 = 0; i1 < iCnt; i1++)
	        {
                if (null == astSearchList[i1])
                {
                    continue;
                }
                iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astSearchList]", i1, true);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		        {
			        return iRet;
		        }

		        // Same indent rule as the other lists: a negative indent is passed through,
		        // otherwise results are rendered one level deeper.
		        if (0 > indent)
		        {
                    iRet = astSearchList[i1].visualize(ref destBuf, indent, separator);
		        }
		        else
		        {
                    iRet = astSearchList[i1].visualize(ref destBuf, indent + 1, separator);
		        }

                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		        {
			        return iRet;
		        }
	        }

	        return iRet;
        }

        /// <summary>
        /// Checks the buffer length and size, then delegates to the overload that always reports
        /// size info as not set.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
        }

        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }

    }

    /// <summary>
    /// * tolua_export
    /// </summary>
    public class CSNotifyFriendLevelInfo : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        /// <summary>
        /// Preallocates 50 level entries, the same capacity as the online-status list, so the
        /// methods can index any slot.
        /// </summary>
        public CSNotifyFriendLevelInfo()
        {
            this.astFriendLevelInfo = new OneFriendLevelInfo[50];
            for (int i1 = 0;i1 < 50;i1++)
            {
                this.astFriendLevelInfo[i1] = new OneFriendLevelInfo();
            }
        }
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        /// <summary>
        /// Count of valid level entries; pack, unpack and visualize accept 0 through 50, while load
        /// keeps whatever it reads.
        /// </summary>
        public short iCnt;

        public  OneFriendLevelInfo[] astFriendLevelInfo;            //* [大小由下面的变量决定 自动生成][   iCnt][ - 0]


        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        /// <summary>
        /// Same checks as the other byte-array pack entries; the ref arguments change only when
        /// packing succeeds.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
	        if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)  )
            {
		        return  TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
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
        /// Writes the 16-bit count, then each of the first iCnt OneFriendLevelInfo records.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
	        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

	        //* 版本号判断处理
	        if (0 == cutVer || CURRVERSION < cutVer) 
	        {
		        cutVer = CURRVERSION;
	        }

	        if (BASEVERSION > cutVer)
	        {
		        return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
	        }
	

	        //* 主机序转为网络序

            iRet = destBuf.writeInt16(iCnt);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // Like the other lists, the count has already been written when this check or the next
            // one fails.
            if (0 > iCnt)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }

            if (iCnt > 50)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            // Reports an array that is shorter than the count, since pack never reallocates.
            if (astFriendLevelInfo.Length < iCnt)
            {
                return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
            }
	        for (int i1 = 0; i1 < iCnt; i1++)
	        {
		        iRet = astFriendLevelInfo[i1].pack(ref destBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		        {
			        return iRet;
		        }
	        }
	        return iRet;
        }


        /// <summary>
        /// usedSize is filled in even on failure, so it shows how many bytes were consumed before
        /// the error.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
	        if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)  )
            {
		        return  TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

	        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
	        TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
	        usedSize = srcBuf.getUsedSize();
	        return iRet;
        }

        /// <summary>
        /// Reads the count, rejects anything outside 0 through 50, then unpacks that many level
        /// records in order.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
	        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

	        //* 版本号判断处理
	        if (0 == cutVer || CURRVERSION < cutVer)
	        {
		        cutVer = CURRVERSION;
	        }

	        if (BASEVERSION > cutVer)
	        {
		        return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
	        }
	
	        //* 网络序转为主机序

	        iRet = srcBuf.readInt16(ref iCnt);
	        if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
		        return iRet;
	        }

	        if(0 > iCnt)
	        {
		        return  TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
	        }

	        if(50 < iCnt) 
	        {
		        return  TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
	        }

            // Grows the array to exactly iCnt fresh entries when it is too short; a shorter count
            // reuses the existing entries and leaves the rest unchanged.
            if (astFriendLevelInfo.Length < iCnt)
            {
                astFriendLevelInfo = new OneFriendLevelInfo[iCnt];
                for (int i1 = 0; i1 < iCnt; i1++)
                {
                    astFriendLevelInfo[i1] = new OneFriendLevelInfo();
                }
            }
	        for (int i1 = 0; i1 < iCnt; i1++)
	        {
		        iRet = astFriendLevelInfo[i1].unpack(ref srcBuf, cutVer);
		        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		        {
			        return iRet;
		        }
	        }
	
	        return iRet;
        }

        /// <summary>
        /// Byte-array entry for load, with the same buffer checks and usedSize reporting as unpack.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
	        if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)  )
            {
		        return  TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
	        }

	        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
	        TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
	        usedSize = srcBuf.getUsedSize();
	        return iRet;
        }

        /// <summary>
        /// Fixed-size read: the count, then all 50 level records, after disableEndian.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
	        srcBuf.disableEndian();	
	        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

	        //* 版本号判断处理
	        if (0 == cutVer || CURRVERSION < cutVer)
	        {
		        cutVer = CURRVERSION;
	        }

	        if (BASEVERSION > cutVer)
	        {
		        return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
	        }
	
	        // The count is stored without a range check and does not limit the loop below.
	        iRet = srcBuf.readInt16(ref iCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
		        return iRet;
	        }

            // A shorter array is swapped for 50 fresh entries so that every record has a slot.
            if (astFriendLevelInfo.Length < 50)
            {
                astFriendLevelInfo = new OneFriendLevelInfo[50];
                for (int i1 = 0; i1 < 50; i1++)
                {
                    astFriendLevelInfo[i1] = new OneFriendLevelInfo();
                }
            }
	        // Always reads 50 level records, so the input must hold the complete fixed layout.
	        for (int i1 = 0; i1 < 50; i1++)
	        {
		        iRet = astFriendLevelInfo[i1].load(ref srcBuf, cutVer);
		        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		        {
			        return iRet;
		        }
	        }
	
	        return iRet;
        }


        /// <summary>
        /// Copies whatever text was rendered into buffer, even when an error is returned.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf visualBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref visualBuf, indent, separator);
            buffer = visualBuf.getVisualBuf();
            return iRet;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator) 
        {
	        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

	        //* 可视化成员
	        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCnt]", "{0:d}", new object[]{iCnt});
	        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
		        return iRet;
	        }

	        // The count has already been printed when these checks reject it.
	        if (0 > iCnt)
	        {
		        return  TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
	        }

	        if (50 < iCnt) 
	        {
		        return  TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
	        }

	        // Only slots below iCnt are printed; null ones are skipped without printing their
	        // index.
	        for (int i1 = 0; i1 < iCnt; i1++)
	        {
                if (null == astFriendLevelInfo[i1])
                {
                    continue;
                }
                iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astFriendLevelInfo]", i1, true);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		        {
			        return iRet;
		        }

		        // A negative indent is passed through unchanged; otherwise elements go one level
		        // deeper than the count.
		        if (0 > indent)
		        {
                    iRet = astFriendLevelInfo[i1].visualize(ref destBuf, indent, separator);
		        }
		        else
		        {
                    iRet = astFriendLevelInfo[i1].visualize(ref destBuf, indent + 1, separator);
		        }

                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		        {
			        return iRet;
		        }
	        }

	        return iRet;
        }

        /// <summary>
        /// Validates the buffer length and size, then defers to the overload below.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
        }

        /// <summary>
        /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without touching sizeInfo.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }

    }

}
