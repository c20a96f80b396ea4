/*
 * Serializes three message types built on the same pattern as FamilyFighting: a list of up to 30
 * family fighting entries with a count, a single state byte, and a command that carries a type, a
 * position, a command ID and up to 30 family IDs. pack and unpack write and read only the first
 * bCnt items after the one-byte count, with the range checked at 0 to 30. load ignores the count
 * and always reads all 30 slots in a fixed layout. Each byte[] overload checks the caller's buffer
 * and hands a TdrWriteBuf or TdrReadBuf to the buffer overload. The list type delegates each entry
 * to FamilyFighting's methods of the same name, so its wire size depends on the entries' layout.
 */
using System;
namespace net
{
    /// <summary>
    /// Holds a count byte and a fixed pool of 30 entries. Only the first bCnt entries take part in
    /// pack, unpack and visualize, while load fills all 30.
    /// </summary>
    public class CSResFamilyListInfo : IPackable,IUnpackable,tsf4g_csharp_interface
    {
        public CSResFamilyListInfo ()
        {
			// Thirty empty entries are created up front, so unpack and load can fill them in place
			// without allocating.
			stFightingList = new FamilyFighting[30];
            for (int i=0; i<30; ++i)
            {
            	stFightingList[i] = new FamilyFighting();
            }
        }

        public static readonly uint BASEVERSION = (uint)1;
        public static readonly uint CURRVERSION = (uint)1;
        /// <summary>
        /// Number of valid entries in stFightingList. pack, unpack and visualize require it to be
        /// between 0 and 30.
        /// </summary>
        public sbyte bCnt;
        public FamilyFighting[] stFightingList;
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        /// <summary>
        /// On failure the buffer and usedSize are left unchanged. On success usedSize is 1 plus the
        /// packed size of each of the first bCnt entries.
        /// </summary>
        public TdrError.ErrorType pack(
            ref byte[] buffer,
            int size,
            ref int usedSize,
            uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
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

        public TdrError.ErrorType pack(
            ref TdrWriteBuf destBuf,
            uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // The count byte is written before it is validated, so an invalid count has already
            // consumed one byte of destBuf when the checks below return an error.
            iRet = destBuf.writeInt8(bCnt);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
		    	return iRet;
		    }

            // A negative count and a count above 30 are rejected separately, so a caller can tell
            // the two cases apart by error code.
            if (0 > bCnt)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            if (30 < bCnt)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
    	    // The array may have been replaced with a shorter one. Packing more entries than it
    	    // holds would index past its end, so that case is reported as a conflict.
    	    if (stFightingList.Length < bCnt )
    	    {
	    	    return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
    	    }

            // Each entry writes its own length-prefixed name. For example, two entries named "abc"
            // add 2 × 25 bytes after the count byte, for 51 bytes in total.
            for (int i = 0; i < bCnt; ++i)
            {
                iRet = stFightingList[i].pack(ref destBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                	return iRet;
                }
            }

            return iRet;
        }

        public TdrError.ErrorType unpack(
            ref byte[] buffer,
            int size,
            ref int usedSize,
            uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
            // usedSize is reported even on failure, showing how many bytes were consumed before
            // the error.
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        public TdrError.ErrorType unpack(
            ref TdrReadBuf srcBuf,
            uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // The count is read and range-checked before any entry is read, so a bad count stops
            // decoding with nothing else consumed.
            iRet = srcBuf.readInt8(ref bCnt);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
		    	return iRet;
		    }

            if (0 > bCnt)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
           if (30 < bCnt)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
		    // The array is only grown, never shrunk. Entries at index bCnt and above keep whatever
		    // values they held before this call.
		    if (stFightingList.Length < bCnt)
		    {
			    stFightingList = new FamilyFighting[bCnt];
                for (int i=0; i<bCnt; ++i)
                {
            	    stFightingList[i] = new FamilyFighting();
                }
    		}
            // Entries are unpacked in order from the shared buffer. An error in entry i leaves
            // entries 0 to i−1 updated and the rest untouched.
            for (int i = 0; i < bCnt; ++i)
            {
                iRet = stFightingList[i].unpack(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                	return iRet;
                }
            }

            return iRet;
        }

        public TdrError.ErrorType load(
            ref byte[] buffer,
            int size,
            ref int usedSize,
            uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        public TdrError.ErrorType load(
            ref TdrReadBuf srcBuf,
            uint cutVer)
        {
            // Endian handling is switched off before reading, and each FamilyFighting.load
            // switches it off again on the same buffer.
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // Unlike unpack, the count is not range-checked here, so any value read from the
            // buffer is stored as is.
            iRet = srcBuf.readInt8(ref bCnt);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
		    	return iRet;
		    }

		    // An array shorter than 30 is replaced with 30 fresh entries, because the fixed layout
		    // always supplies all 30 slots.
		    if (stFightingList.Length < 30)
		    {
			    stFightingList = new FamilyFighting[30];
                for (int i=0; i<30; ++i)
                {
            	    stFightingList[i] = new FamilyFighting();
                }
    		}
            // All 30 slots are read whatever bCnt says, each taking 65 bytes. The full layout is
            // therefore 1 + 30 × 65 = 1951 bytes.
            for (int i = 0; i < 30; ++i)
            {
                iRet = stFightingList[i].load(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                	return iRet;
                }
            }

            return iRet;
        }

        public TdrError.ErrorType visualize(
            ref String buffer,
            int indent,
            char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return iRet;
        }

        public TdrError.ErrorType visualize(
            ref TdrVisualBuf destBuf,
            int indent,
            char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

           	// The count is printed first, in two-digit hex, so a count of 3 appears as 0x03.
           	iRet = TdrBufUtil.printVariable(
				ref destBuf,
				indent,
				separator,"[bCnt]",
				"0x{0:x2}",
				bCnt);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
		    	return iRet;
		    }
            // The same 0 to 30 range as in pack is enforced before the loop, so the loop never
            // indexes past 30.
            if (0 > bCnt)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            if (30 < bCnt)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            for (int i = 0; i < bCnt; ++i)
            {
              		// Null slots are skipped without output, so the printed indexes may have gaps.
              		if (null != stFightingList[i])
                   	{
              			iRet = TdrBufUtil.printVariable(
			     		ref destBuf,
				 		indent,
				 		separator,
				 		"[stFightingList]",
				 		i,true);
		    			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    			{
		    				return iRet;
		    			}

                        // A negative indent is passed to the nested entry unchanged. A
                        // non-negative indent is increased by one, so each entry's fields print
                        // one level deeper than its index header.
                        if (0 > indent)
                        {
                            iRet = stFightingList[i].visualize(ref destBuf, indent, separator);
                        }
                        else 
                        {
                            iRet = stFightingList[i].visualize(ref destBuf, indent + 1, separator);
                        }
                        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    			{
		    				return iRet;
		    			}

                    }
            }

            return iRet;
        }

        public TdrError.ErrorType getSizeInfo(
            byte[] buffer,
            int size,
            ref uint sizeInfo)
        {
            // There is no null test on buffer here, unlike the other byte[] overloads, so only the
            // length and size checks run.
            if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
        }

        public TdrError.ErrorType getSizeInfo(
            TdrReadBuf srcBuf,
            ref uint sizeInfo)
        {
            // This overload returns TDR_ERR_HAVE_NOT_SET_SIZEINFO for any input, and sizeInfo is
            // left as the caller passed it.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
    /// <summary>
    /// Carries a single signed state byte. pack, unpack and load each move exactly one byte.
    /// </summary>
    public class CSNotifyCommandState : IPackable,IUnpackable,tsf4g_csharp_interface
    {
        public CSNotifyCommandState ()
        {
        }

        public static readonly uint BASEVERSION = (uint)1;
        public static readonly uint CURRVERSION = (uint)1;
        public sbyte bState;
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        public TdrError.ErrorType pack(
            ref byte[] buffer,
            int size,
            ref int usedSize,
            uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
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

        public TdrError.ErrorType pack(
            ref TdrWriteBuf destBuf,
            uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // The whole packed message is this one byte, so on success usedSize is 1.
            iRet = destBuf.writeInt8(bState);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
		    	return iRet;
		    }

            return iRet;
        }

        public TdrError.ErrorType unpack(
            ref byte[] buffer,
            int size,
            ref int usedSize,
            uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        public TdrError.ErrorType unpack(
            ref TdrReadBuf srcBuf,
            uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // Reading the byte is the only step. A buffer with no bytes left fails here with the
            // error the read buffer reports.
            iRet = srcBuf.readInt8(ref bState);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
		    	return iRet;
		    }

            return iRet;
        }

        public TdrError.ErrorType load(
            ref byte[] buffer,
            int size,
            ref int usedSize,
            uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        public TdrError.ErrorType load(
            ref TdrReadBuf srcBuf,
            uint cutVer)
        {
            // Endian handling is switched off before the read. The one-byte value is read with
            // readInt8, as in unpack.
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = srcBuf.readInt8(ref bState);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
		    	return iRet;
		    }

            return iRet;
        }

        public TdrError.ErrorType visualize(
            ref String buffer,
            int indent,
            char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return iRet;
        }

        public TdrError.ErrorType visualize(
            ref TdrVisualBuf destBuf,
            int indent,
            char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
           	// The state is printed as two hex digits, so a state of 10 appears as 0x0a.
           	iRet = TdrBufUtil.printVariable(
				ref destBuf,
				indent,
				separator,"[bState]",
				"0x{0:x2}",
				bState);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
		    	return iRet;
		    }

            return iRet;
        }

        public TdrError.ErrorType getSizeInfo(
            byte[] buffer,
            int size,
            ref uint sizeInfo)
        {
            if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
        }

        public TdrError.ErrorType getSizeInfo(
            TdrReadBuf srcBuf,
            ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
    /// <summary>
    /// Carries a command type, X and Z coordinates, a command ID, and a counted list of up to 30
    /// 64-bit family IDs.
    /// </summary>
    public class CSReqFamilyCmd : IPackable,IUnpackable,tsf4g_csharp_interface
    {
        public CSReqFamilyCmd ()
        {
			// Thirty ID slots are allocated up front, matching the 30 slots that load always
			// reads.
			ullFamilyList = new UInt64[30];
        }

        public static readonly uint BASEVERSION = (uint)1;
        public static readonly uint CURRVERSION = (uint)1;
        public sbyte iType;
        public int iPosX;
        public int iPosZ;
        public sbyte iCmdID;
        public sbyte bCnt;
        public ulong[] ullFamilyList;
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        public TdrError.ErrorType pack(
            ref byte[] buffer,
            int size,
            ref int usedSize,
            uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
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

        public TdrError.ErrorType pack(
            ref TdrWriteBuf destBuf,
            uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // Wire order is type (1 byte), X (4), Z (4), command ID (1), count (1), then bCnt IDs
            // of 8 bytes each. For example, bCnt = 2 packs to 11 + 16 = 27 bytes.
            iRet = destBuf.writeInt8(iType);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
		    	return iRet;
		    }

            iRet = destBuf.writeInt32(iPosX);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
		    	return iRet;
		    }

            iRet = destBuf.writeInt32(iPosZ);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
		    	return iRet;
		    }

            iRet = destBuf.writeInt8(iCmdID);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
		    	return iRet;
		    }

            iRet = destBuf.writeInt8(bCnt);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
		    	return iRet;
		    }

            // The count is checked after it has been written, so an out-of-range count returns an
            // error with the fixed fields and the count byte already in destBuf.
            if (0 > bCnt)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            if (30 < bCnt)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
    	    // This guards against a caller-supplied array with fewer than bCnt slots. With the
    	    // 30-slot array from the constructor it cannot trigger, because the check above
    	    // rejects any count over 30.
    	    if (ullFamilyList.Length < bCnt )
    	    {
	    	    return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
    	    }

            // Only the first bCnt IDs are written. Slots from bCnt to 29 are left out of the
            // message entirely.
            for (int i = 0; i < bCnt; ++i)
            {
                iRet = destBuf.writeUInt64(ullFamilyList[i]);
			    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			    {
			    	return iRet;
			    }
            }

            return iRet;
        }

        public TdrError.ErrorType unpack(
            ref byte[] buffer,
            int size,
            ref int usedSize,
            uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        public TdrError.ErrorType unpack(
            ref TdrReadBuf srcBuf,
            uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = srcBuf.readInt8(ref iType);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
		    	return iRet;
		    }

            iRet = srcBuf.readInt32(ref iPosX);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
		    	return iRet;
		    }

            iRet = srcBuf.readInt32(ref iPosZ);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
		    	return iRet;
		    }

            iRet = srcBuf.readInt8(ref iCmdID);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
		    	return iRet;
		    }

            iRet = srcBuf.readInt8(ref bCnt);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
		    	return iRet;
		    }

            if (0 > bCnt)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
           if (30 < bCnt)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
		    // The array is only grown, never shrunk, so IDs at index bCnt and above keep their
		    // earlier values after unpacking.
		    if (ullFamilyList.Length < bCnt)
		    {
			    ullFamilyList = new UInt64[bCnt];
    		}
            for (int i = 0; i < bCnt; ++i)
            {
                // Each ID is read straight into its array slot by ref. A read error leaves earlier
                // slots already updated.
                iRet = srcBuf.readUInt64(ref ullFamilyList[i]);
			    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			    {
			    	return iRet;
			    }
            }

            return iRet;
        }

        public TdrError.ErrorType load(
            ref byte[] buffer,
            int size,
            ref int usedSize,
            uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        public TdrError.ErrorType load(
            ref TdrReadBuf srcBuf,
            uint cutVer)
        {
            // Endian handling is switched off on the caller's read buffer before any field is
            // read.
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = srcBuf.readInt8(ref iType);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
		    	return iRet;
		    }

            iRet = srcBuf.readInt32(ref iPosX);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
		    	return iRet;
		    }

            iRet = srcBuf.readInt32(ref iPosZ);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
		    	return iRet;
		    }

            iRet = srcBuf.readInt8(ref iCmdID);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
		    	return iRet;
		    }

            // As in the list type's load, the count is stored without a range check, and the loop
            // below does not depend on it.
            iRet = srcBuf.readInt8(ref bCnt);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
		    	return iRet;
		    }

		    // A shorter array is replaced by a 30-slot one, because the fixed layout always
		    // carries 30 IDs.
		    if (ullFamilyList.Length < 30)
		    {
			    ullFamilyList = new UInt64[30];
    		}
            // All 30 IDs are read whatever the count says. The fixed layout is 11 + 30 × 8 = 251
            // bytes.
            for (int i = 0; i < 30; ++i)
            {
                iRet = srcBuf.readUInt64(ref ullFamilyList[i]);
			    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			    {
			    	return iRet;
			    }
            }

            return iRet;
        }

        public TdrError.ErrorType visualize(
            ref String buffer,
            int indent,
            char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return iRet;
        }

        public TdrError.ErrorType visualize(
            ref TdrVisualBuf destBuf,
            int indent,
            char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
           	iRet = TdrBufUtil.printVariable(
				ref destBuf,
				indent,
				separator,"[iType]",
				"0x{0:x2}",
				iType);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
		    	return iRet;
		    }

           	iRet = TdrBufUtil.printVariable(
				ref destBuf,
				indent,
				separator,"[iPosX]",
				"{0:d}",
				iPosX);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
		    	return iRet;
		    }

           	iRet = TdrBufUtil.printVariable(
				ref destBuf,
				indent,
				separator,"[iPosZ]",
				"{0:d}",
				iPosZ);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
		    	return iRet;
		    }

           	iRet = TdrBufUtil.printVariable(
				ref destBuf,
				indent,
				separator,"[iCmdID]",
				"0x{0:x2}",
				iCmdID);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
		    	return iRet;
		    }

           	// The count is printed before it is validated, so an out-of-range count still shows up
           	// in the output before the error is returned.
           	iRet = TdrBufUtil.printVariable(
				ref destBuf,
				indent,
				separator,"[bCnt]",
				"0x{0:x2}",
				bCnt);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
		    	return iRet;
		    }
            if (0 > bCnt)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            if (30 < bCnt)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
		   	// printArray writes the array's label together with the count. The loop below then
		   	// appends the values themselves.
		   	iRet = TdrBufUtil.printArray(
				ref destBuf,
				indent,
				separator,
				"[ullFamilyList]",
				bCnt);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
		    	return iRet;
		    }
	   		for (int i = 0; i < bCnt; ++i)
	   		{
		    	// Each ID is printed in decimal followed by a space. For example, IDs 7 and 9
		    	// appear as "7 9 ".
		    	iRet = destBuf.sprintf("{0:d} ",ullFamilyList[i]);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
            }
    		// The separator is appended once after the last ID. It ends the array line even when
    		// bCnt is 0.
    		iRet = destBuf.sprintf("{0}",separator);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

            return iRet;
        }

        public TdrError.ErrorType getSizeInfo(
            byte[] buffer,
            int size,
            ref uint sizeInfo)
        {
            if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
        }

        public TdrError.ErrorType getSizeInfo(
            TdrReadBuf srcBuf,
            ref uint sizeInfo)
        {
            // This overload returns TDR_ERR_HAVE_NOT_SET_SIZEINFO for any input, and sizeInfo is
            // left as the caller passed it.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
