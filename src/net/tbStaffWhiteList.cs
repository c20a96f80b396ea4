 /*
  * Holds one record made of a time value, two fixed-capacity byte strings and an unsigned world
  * number, and converts it to and from TDR byte buffers. pack writes the fields in declaration
  * order, with each string written as a 4-byte length, then its characters, then a zero
  * terminator. unpack reads that same layout back and checks every string. load reads a second,
  * fixed-width layout in which each string fills its whole array with no length prefix. The
  * byte-array overloads check the array, wrap it in a TdrWriteBuf or TdrReadBuf, and hand off to
  * the overload that walks the fields. visualize renders the fields as text.
  */
 namespace net
{
public class tbStaffWhiteList : IPackable, IUnpackable, tsf4g_csharp_interface
{
        public tbStaffWhiteList ()
        {
            // Both arrays start zeroed at full capacity, so a fresh record packs both strings as
            // empty, each with a length prefix of 1. load can also read into these arrays without
            // replacing them.
            szOpenID = new byte[128 ];
            szQQ = new byte[32 ];
        }
        public int iTime;
    public byte[] szOpenID;
    public byte[] szQQ;
    public uint dwWorldID;

        /// <summary>
        /// Both versions are 1. After the cutVer normalisation in pack, unpack and load, every call
        /// goes on with cutVer 1, so the too-small branch is reached only if BASEVERSION is raised
        /// above CURRVERSION.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        /// <summary>
        /// These capacities include the terminator. pack accepts at most 127 characters for
        /// szOpenID and 31 for szQQ, and unpack accepts length prefixes up to 128 and 32.
        /// </summary>
        public static readonly uint LENGTH_szOpenID = 128;
        public static readonly uint LENGTH_szQQ = 32;

        /// <summary>
        /// Returns TDR_NO_ERROR without touching any field, because the constructor has already
        /// allocated both arrays.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;


            return iRet;
        }

        /// <summary>
        /// On success, buffer is replaced with the writer's begin pointer and usedSize gets the
        /// number of bytes written. On any error, both ref arguments keep their old values. size
        /// must not be larger than the array.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);


            iRet = this.pack(ref destBuf, cutVer);

            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }


            return iRet;
        }

        /// <summary>
        /// Writes iTime, szOpenID, szQQ and dwWorldID in that order and returns at the first
        /// failing write, so a failure can leave a partly written buffer. For szOpenID "abc" and an
        /// empty szQQ, the output is 4 + (4+4) + (4+1) + 4 = 21 bytes.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // A cutVer of 0, or one above the current version, means "use the current version".
            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }


                iRet = destBuf.writeInt32(iTime);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
                /* pack members which have not define version indicator or in current version. */
                {
                // Records where the 4-byte length belongs and reserves that space. The length is
                // filled in only after the string is written, because it is not known before then.
                int sizePos = destBuf.getUsedSize();
                iRet = destBuf.reserve(4);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }

                int begin = destBuf.getUsedSize();
	            int strLen1 = TdrTypeUtil.cstrlen(szOpenID);
	            // cstrlen counts the bytes before the first zero. A count of 128 means the array
	            // holds no zero, leaving no room for a terminator, so the record is refused before
	            // any characters are written.
	            if (strLen1 >= LENGTH_szOpenID)
	            {
	                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
	            }
	            iRet = destBuf.writeCString(szOpenID, strLen1);
	            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	            {
	                return iRet;
	            }
	            // The terminator is written separately because writeCString is handed only the
	            // strLen1 character bytes.
	            iRet = destBuf.writeUInt8( 0 );
	            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	            {
	                return iRet;
	            }

                // The prefix counts the characters plus the terminator: "abc" gives 3 + 1 = 4.
                // That value is written back into the reserved slot at sizePos.
                int iRet00 = destBuf.getUsedSize() - begin;
                iRet = destBuf.writeUInt32((uint)iRet00, sizePos);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
                }
                /* pack members which have not define version indicator or in current version. */
                {
                int sizePos = destBuf.getUsedSize();
                iRet = destBuf.reserve(4);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }

                int begin = destBuf.getUsedSize();
	            int strLen1 = TdrTypeUtil.cstrlen(szQQ);
	            if (strLen1 >= LENGTH_szQQ)
	            {
	                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
	            }
	            iRet = destBuf.writeCString(szQQ, strLen1);
	            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	            {
	                return iRet;
	            }
	            iRet = destBuf.writeUInt8( 0 );
	            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	            {
	                return iRet;
	            }

                int iRet10 = destBuf.getUsedSize() - begin;
                iRet = destBuf.writeUInt32((uint)iRet10, sizePos);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
                }
                // dwWorldID closes the record as a plain 4-byte value with no prefix.
                iRet = destBuf.writeUInt32(dwWorldID);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }

            return iRet;
        }

        /// <summary>
        /// Unlike pack, this sets usedSize even when unpacking fails, reporting how far the reader
        /// got.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            iRet = this.unpack(ref srcBuf, cutVer);


            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        /// <summary>
        /// Reads the layout pack writes, field by field, and stops at the first error. Earlier
        /// fields may therefore already hold new values when an error is returned.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

                iRet = srcBuf.readInt32(ref iTime);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }


                /* unpack members which have not define version indicator or in current version. */
	            {
	                uint strLen1 = 0;

	                iRet = srcBuf.readUInt32(ref strLen1);
	                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	                {
	                    return iRet;
	                }

	                // The prefix is checked against the bytes left before any allocation, so a
	                // truncated buffer fails with TDR_ERR_SHORT_BUF_FOR_READ.
	                if ((int)strLen1 > srcBuf.getLeftSize())
	                {
	                    return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
	                }

	                // The array is only ever grown, to exactly the prefix length and never past
	                // LENGTH_szOpenID. A shorter string keeps the larger existing array.
	                if ((int)strLen1 > szOpenID.GetLength(0))
	                {
		                if ((int)strLen1 <= LENGTH_szOpenID)
	                    {
	                        szOpenID = new byte[(int)strLen1];
	                    }
	                    else
	                    {
	                        return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
	                    }
	                }

	                // A zero prefix is refused because even an empty string carries its
	                // terminator, which gives a prefix of 1.
	                if (1 > strLen1)
	                {
	                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
	                }

	                iRet = srcBuf.readCString(ref szOpenID, (int)strLen1);
	                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
	                {
	                    return iRet;
	                }
	                /* string should be null-terminated */
	                if (0 != szOpenID[(int)strLen1 - 1])
	                {
	                    return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
	                }
	                // Together with the terminator check above, this rejects embedded zeros. The
	                // bytes a, b, c, zero give cstrlen 3, and 3 + 1 = 4 matches a prefix of 4. The
	                // bytes a, zero, c, zero give 1 + 1 = 2, which fails with
	                // TDR_ERR_STR_LEN_CONFLICT.
	                int iLen = TdrTypeUtil.cstrlen(szOpenID) + 1;
	                if ((uint)strLen1 != iLen)
	                {
	                    return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
	                }
	            }
                /* unpack members which have not define version indicator or in current version. */
	            {
	                uint strLen1 = 0;

	                iRet = srcBuf.readUInt32(ref strLen1);
	                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	                {
	                    return iRet;
	                }

	                if ((int)strLen1 > srcBuf.getLeftSize())
	                {
	                    return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
	                }

	                // szQQ gets the same checks as szOpenID, with the limit set by LENGTH_szQQ,
	                // which is 32.
	                if ((int)strLen1 > szQQ.GetLength(0))
	                {
		                if ((int)strLen1 <= LENGTH_szQQ)
	                    {
	                        szQQ = new byte[(int)strLen1];
	                    }
	                    else
	                    {
	                        return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
	                    }
	                }

	                if (1 > strLen1)
	                {
	                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
	                }

	                iRet = srcBuf.readCString(ref szQQ, (int)strLen1);
	                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
	                {
	                    return iRet;
	                }
	                /* string should be null-terminated */
	                if (0 != szQQ[(int)strLen1 - 1])
	                {
	                    return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
	                }
	                int iLen = TdrTypeUtil.cstrlen(szQQ) + 1;
	                if ((uint)strLen1 != iLen)
	                {
	                    return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
	                }
	            }
                iRet = srcBuf.readUInt32(ref dwWorldID);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }

            return iRet;
        }

        /// <summary>
        /// Wraps the array the same way as unpack. usedSize is set whatever the result.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);


            iRet = this.load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        /// <summary>
        /// Reads a fixed 168-byte layout: 4 bytes of iTime, 128 of szOpenID, 32 of szQQ and 4 of
        /// dwWorldID. There are no length prefixes and no terminator checks.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // disableEndian is called on the reader before the first read, so this path reads
            // integers with the buffer's endian handling switched off, unlike unpack.
            srcBuf.disableEndian( );
            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }


                iRet = srcBuf.readInt32(ref iTime);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            {
                int usedSize_szOpenID1 = (128);
                // The array is replaced with a full-capacity one only when it is shorter than the
                // 128 bytes about to be read into it.
                if (szOpenID.GetLength(0) < usedSize_szOpenID1)
                {
                    szOpenID = new byte[LENGTH_szOpenID ];
                }
                iRet = srcBuf.readCString(ref szOpenID, usedSize_szOpenID1);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            {
                int usedSize_szQQ3 = (32);
                if (szQQ.GetLength(0) < usedSize_szQQ3)
                {
                    szQQ = new byte[LENGTH_szQQ ];
                }
                // Always reads 32 bytes, whatever the length of the text they hold.
                iRet = srcBuf.readCString(ref szQQ, usedSize_szQQ3);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
                iRet = srcBuf.readUInt32(ref dwWorldID);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }

            return iRet;
        }

        /// <summary>
        /// The rendered text is copied into buffer even when an error stops rendering partway.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf visualBuf = new TdrVisualBuf();

            TdrError.ErrorType iRet = this.visualize(ref visualBuf, indent, separator);

            buffer = visualBuf.getVisualBuf();

            return iRet;
        }

        /// <summary>
        /// Prints each field under its bracketed name in declaration order, with integers formatted
        /// through {0:d}, and returns at the first failure.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // visualize simple member
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iTime]", "{0:d}", iTime);    
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // visualize simple member 
            iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szOpenID]", this.szOpenID); 
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // visualize simple member 
            iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szQQ]", this.szQQ); 
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // visualize simple member
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwWorldID]", "{0:d}", dwWorldID);    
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

            TdrError.ErrorType ret = this.getSizeInfo(srcBuf, ref sizeInfo);
            return ret;
        }


	/// <summary>
	/// Every call returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged. The
	/// byte-array overload can therefore return only this code or the invalid-buffer error.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }	
}
}
