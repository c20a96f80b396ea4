 /*
  * Holds a record made of two byte strings and four 32-bit integers, and converts it to and from
  * TDR byte buffers. pack and unpack share a layout in which each string is a 4-byte length, its
  * characters and a zero terminator. The integers sit between and after the strings in declaration
  * order. load reads a second, fixed-width layout in which each string takes its full 32 bytes
  * with no prefix. The byte-array overloads check the array, wrap it in a reader or writer, and
  * delegate to the overload that walks the fields. visualize turns the fields into text.
  */
 namespace net
{
public class tb_NewXGame_onlinecnt : IPackable, IUnpackable, tsf4g_csharp_interface
{
        public tb_NewXGame_onlinecnt ()
        {
            // Both strings start as zeroed 32-byte arrays, so a fresh record packs each as an
            // empty string with a prefix of 1. load can also read into them without replacing
            // them.
            gameappid = new byte[32 ];
            gsid = new byte[32 ];
        }
        public byte[] gameappid;
    public int timekey;
    public byte[] gsid;
    public int onlinecntios;
    public int onlinecntandroid;
    public int zoneareaid;

        /// <summary>
        /// Both versions are 1. After the cutVer normalisation below, every call goes on with
        /// cutVer 1, so the too-small branch is reached only if BASEVERSION is raised above
        /// CURRVERSION.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        /// <summary>
        /// These limits include the terminator. A 31-character gameappid packs with a prefix of 32,
        /// while 32 characters are refused with TDR_ERR_STR_LEN_TOO_BIG.
        /// </summary>
        public static readonly uint LENGTH_gameappid = 32;
        public static readonly uint LENGTH_gsid = 32;

        /// <summary>
        /// Returns TDR_NO_ERROR without changing any field, because the constructor already sets up
        /// both arrays.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;


            return iRet;
        }

        /// <summary>
        /// On success, buffer is replaced with the writer's begin pointer and usedSize gets the
        /// number of bytes written. On error, both ref arguments keep their old values. size must
        /// not be larger than the array.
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
        /// Writes gameappid, timekey, gsid, onlinecntios, onlinecntandroid and zoneareaid in that
        /// order and returns at the first failed write. For gameappid "ab" and gsid "xyz", the
        /// output is (4+3) + 4 + (4+4) + 4 + 4 + 4 = 31 bytes.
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



                /* pack members which have not define version indicator or in current version. */
                {
                // Records where the 4-byte length belongs and reserves that space, then fills it
                // in once the string's length is known.
                int sizePos = destBuf.getUsedSize();
                iRet = destBuf.reserve(4);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }

                int begin = destBuf.getUsedSize();
	            int strLen1 = TdrTypeUtil.cstrlen(gameappid);
	            // cstrlen counts the bytes before the first zero. A count of 32 means the array
	            // holds no zero and no terminator would fit, so the record is refused before the
	            // characters are written.
	            if (strLen1 >= LENGTH_gameappid)
	            {
	                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
	            }
	            iRet = destBuf.writeCString(gameappid, strLen1);
	            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	            {
	                return iRet;
	            }
	            // The terminator is written separately because writeCString is given only the
	            // strLen1 character bytes.
	            iRet = destBuf.writeUInt8( 0 );
	            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	            {
	                return iRet;
	            }

                // The prefix counts the characters plus the terminator: "ab" gives 3. It is
                // written back at sizePos, the slot reserved above.
                int iRet00 = destBuf.getUsedSize() - begin;
                iRet = destBuf.writeUInt32((uint)iRet00, sizePos);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
                }
                // timekey sits between the two strings, so unpack and load must read the fields in
                // this exact order. Reordering the fields here without changing both readers
                // breaks the layout.
                iRet = destBuf.writeInt32(timekey);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
                /* pack members which have not define version indicator or in current version. */
                {
                int sizePos = destBuf.getUsedSize();
                iRet = destBuf.reserve(4);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }

                // gsid uses the same prefix, characters and terminator scheme as gameappid.
                int begin = destBuf.getUsedSize();
	            int strLen1 = TdrTypeUtil.cstrlen(gsid);
	            if (strLen1 >= LENGTH_gsid)
	            {
	                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
	            }
	            iRet = destBuf.writeCString(gsid, strLen1);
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
                // The three counters follow as plain 4-byte integers with no prefix.
                iRet = destBuf.writeInt32(onlinecntios);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
                iRet = destBuf.writeInt32(onlinecntandroid);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
                iRet = destBuf.writeInt32(zoneareaid);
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
        /// fields may already hold new values when an error is returned.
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
	                // LENGTH_gameappid. A shorter string keeps the larger existing array.
	                if ((int)strLen1 > gameappid.GetLength(0))
	                {
		                if ((int)strLen1 <= LENGTH_gameappid)
	                    {
	                        gameappid = new byte[(int)strLen1];
	                    }
	                    else
	                    {
	                        return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
	                    }
	                }

	                // A prefix of 0 is refused because an empty string still carries its
	                // terminator and packs with a prefix of 1.
	                if (1 > strLen1)
	                {
	                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
	                }

	                iRet = srcBuf.readCString(ref gameappid, (int)strLen1);
	                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
	                {
	                    return iRet;
	                }
	                /* string should be null-terminated */
	                if (0 != gameappid[(int)strLen1 - 1])
	                {
	                    return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
	                }
	                // This rejects a string with an early zero. The bytes a, b, zero give cstrlen
	                // 2, and 2 + 1 = 3 matches a prefix of 3. The bytes a, zero, b, zero give 1 +
	                // 1 = 2, which fails with TDR_ERR_STR_LEN_CONFLICT.
	                int iLen = TdrTypeUtil.cstrlen(gameappid) + 1;
	                if ((uint)strLen1 != iLen)
	                {
	                    return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
	                }
	            }
                // timekey is read between the two strings, matching the order pack writes them in.
                iRet = srcBuf.readInt32(ref timekey);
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

	                if ((int)strLen1 > srcBuf.getLeftSize())
	                {
	                    return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
	                }

	                // gsid gets the same growth and length checks as gameappid, with the limit set
	                // by LENGTH_gsid.
	                if ((int)strLen1 > gsid.GetLength(0))
	                {
		                if ((int)strLen1 <= LENGTH_gsid)
	                    {
	                        gsid = new byte[(int)strLen1];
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

	                iRet = srcBuf.readCString(ref gsid, (int)strLen1);
	                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
	                {
	                    return iRet;
	                }
	                /* string should be null-terminated */
	                if (0 != gsid[(int)strLen1 - 1])
	                {
	                    return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
	                }
	                int iLen = TdrTypeUtil.cstrlen(gsid) + 1;
	                if ((uint)strLen1 != iLen)
	                {
	                    return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
	                }
	            }
                // The three counters are read as plain 4-byte integers in the order pack wrote
                // them.
                iRet = srcBuf.readInt32(ref onlinecntios);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
                iRet = srcBuf.readInt32(ref onlinecntandroid);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
                iRet = srcBuf.readInt32(ref zoneareaid);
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
        /// Reads a fixed 80-byte layout: 32 bytes of gameappid, 4 of timekey, 32 of gsid, then 4
        /// each for the three counters. There are no length prefixes and no terminator checks.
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


            {
                int usedSize_gameappid1 = (32);
                // The array is replaced with a full 32-byte one only when it is shorter than the
                // 32 bytes about to be read into it.
                if (gameappid.GetLength(0) < usedSize_gameappid1)
                {
                    gameappid = new byte[LENGTH_gameappid ];
                }
                // Always reads 32 bytes, however long the text inside them is.
                iRet = srcBuf.readCString(ref gameappid, usedSize_gameappid1);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
                iRet = srcBuf.readInt32(ref timekey);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            {
                int usedSize_gsid8 = (32);
                if (gsid.GetLength(0) < usedSize_gsid8)
                {
                    gsid = new byte[LENGTH_gsid ];
                }
                iRet = srcBuf.readCString(ref gsid, usedSize_gsid8);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
                iRet = srcBuf.readInt32(ref onlinecntios);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
                iRet = srcBuf.readInt32(ref onlinecntandroid);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
                iRet = srcBuf.readInt32(ref zoneareaid);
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
        /// Prints each field under its bracketed name in declaration order, with strings through
        /// printString and integers through {0:d}, and returns at the first failure.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // visualize simple member 
            iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[gameappid]", this.gameappid); 
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // visualize simple member
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[timekey]", "{0:d}", timekey);    
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // visualize simple member 
            iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[gsid]", this.gsid); 
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // visualize simple member
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[onlinecntios]", "{0:d}", onlinecntios);    
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // visualize simple member
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[onlinecntandroid]", "{0:d}", onlinecntandroid);    
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // visualize simple member
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[zoneareaid]", "{0:d}", zoneareaid);    
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            return iRet;
        }

	/// <summary>
	/// Checks the array, then delegates. The result can only be the invalid-buffer error or the
	/// fixed code returned by the overload below.
	/// </summary>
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
	/// Every call returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }	
}
}
