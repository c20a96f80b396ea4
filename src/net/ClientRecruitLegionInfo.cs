/*
 * Holds a record with a 64-bit id, three zero-terminated byte strings and two ints, and moves it
 * between its fields and a byte buffer in two layouts. pack and unpack use a length-prefixed form.
 * In it, each string is a 4-byte length followed by its bytes and a terminating zero, and unpack
 * checks that prefix against the bytes left, the field's maximum and the real terminator. load
 * instead reads each string as a fixed 32, 48 or 64 byte block with no prefix, so its input has a
 * different layout from what pack writes. The byte[] overloads wrap the array and hand off to the
 * wrapper overloads, and visualize renders the fields as labelled text.
 */
namespace net
{

    /// <summary>
    /// ClientRecruitLegionInfo
    /// </summary>
    public class ClientRecruitLegionInfo : IPackable,IUnpackable,tsf4g_csharp_interface
    {
        public ClientRecruitLegionInfo()
        {
            // Each string starts at its full maximum (32, 48, 64 bytes, matching the LENGTH_
            // constants). unpack and load therefore reallocate only when a shorter array has since
            // been assigned to one of these public fields.
            szLegionName = new byte[32];
            szLegionMasterName = new byte[48];
            szWorldName = new byte[64];
        }

        /// <summary>
        /// cutVer is clamped against these: 0 or anything above 1 becomes 1. While both are 1, the
        /// BASEVERSION check then passes.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        /// <summary>
        /// Maximum bytes per string, counting the terminating zero. load reads exactly these many
        /// bytes per string, and unpack uses them as the ceiling when it has to grow an array.
        /// </summary>
        public static readonly uint LENGTH_szLegionName = 32;
        public static readonly uint LENGTH_szLegionMasterName = 48;
        public static readonly uint LENGTH_szWorldName = 64;
        /// <summary>
        /// Packed from an empty buffer, ullLegionGID fills bytes 0-7 and the strings follow at
        /// offsets that depend on their contents. load instead expects the strings at fixed offsets
        /// 8, 40 and 88, and the two ints at 152 and 156, for 160 bytes in all.
        /// </summary>
        public ulong ullLegionGID;/* defalt:0,refer:None */
        public byte[] szLegionName; /*size:32 defalt:\0*/
        public byte[] szLegionMasterName; /*size:48 defalt:\0*/
        public byte[] szWorldName; /*size:64 defalt:\0*/
        public int iMemberNum;/* defalt:0,refer:None */
        public int iCityNum;/* defalt:0,refer:None */

        /// <summary>
        /// construct
        /// </summary>
        /// <returns>TdrError.ErrorType</returns>
        public TdrError.ErrorType construct()
        {
            // Changes no field, so the string arrays keep whatever they held, and returns
            // TDR_NO_ERROR.
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        /// <summary>
        /// pack
        /// </summary>
        /// <param name="buffer">byte[]</param>
        /// <param name="size">int</param>
        /// <param name="usedSize">int</param>
        /// <param name="cutVer">uint</param>
        /// <returns>TdrError.ErrorType</returns>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // Same buffer checks as the other byte[] overloads. buffer and usedSize change only
            // when pack succeeds.
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
            if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return iRet;
        }

        /// <summary>
        /// pack
        /// </summary>
        /// <param name="destBuf">TdrWriteBuf</param>
        /// <param name="cutVer">uint</param>
        /// <returns>TdrError.ErrorType</returns>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // The id goes first as 8 bytes, ahead of the variable-length strings.
            iRet = destBuf.writeUInt64(ullLegionGID);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            // Saves the offset where the 4-byte length prefix will go and reserves room for it.
            // The real length is only known after the string and its terminator are written, so it
            // is filled in afterwards at this saved offset.
            int iBeginUsedsize_szLegionName = destBuf.getUsedSize();
            iRet = destBuf.reserve(sizeof(uint));
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            // The value starts after the reserved prefix, and the prefix later measures from here.
            int iBeginUsedsize_szLegionName_Value = destBuf.getUsedSize();
            int szLegionName_len = TdrTypeUtil.cstrlen(this.szLegionName);
            // cstrlen counts the bytes before the first zero. A count of 32 or more leaves no room
            // for the terminator within the 32-byte maximum, so it fails with
            // TDR_ERR_STR_LEN_TOO_BIG. The 4 reserved bytes are already in destBuf by then.
            if (szLegionName_len >= 32)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            // Only the len bytes before the first zero are written, so anything after the zero in
            // the 32-byte array is not sent.
            iRet = destBuf.writeCString(this.szLegionName, szLegionName_len);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            // The terminator is written separately because writeCString was given only the bytes
            // before the zero.
            iRet = destBuf.writeUInt8(0);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            // The prefix is the bytes written since the value start, which is len + 1, and it is
            // written back at the reserved offset. For a name of 3 characters the prefix is 4 and
            // the field takes 4 + 4 = 8 bytes. An empty name gives a prefix of 1 and 5 bytes in
            // all.
            int iCurObjLen_szLegionName = destBuf.getUsedSize() - iBeginUsedsize_szLegionName_Value;
            iRet = destBuf.writeUInt32((uint)iCurObjLen_szLegionName, iBeginUsedsize_szLegionName);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            // szLegionMasterName uses the same reserve, write, terminate and back-fill steps, with
            // 48 as the limit.
            int iBeginUsedsize_szLegionMasterName = destBuf.getUsedSize();
            iRet = destBuf.reserve(sizeof(uint));
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            int iBeginUsedsize_szLegionMasterName_Value = destBuf.getUsedSize();
            int szLegionMasterName_len = TdrTypeUtil.cstrlen(this.szLegionMasterName);
            if (szLegionMasterName_len >= 48)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            iRet = destBuf.writeCString(this.szLegionMasterName, szLegionMasterName_len);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            iRet = destBuf.writeUInt8(0);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            int iCurObjLen_szLegionMasterName = destBuf.getUsedSize() - iBeginUsedsize_szLegionMasterName_Value;
            iRet = destBuf.writeUInt32((uint)iCurObjLen_szLegionMasterName, iBeginUsedsize_szLegionMasterName);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            // szWorldName does the same with 64 as the limit. With all three strings empty, the
            // record packs to 8 + 3 × 5 + 4 + 4 = 31 bytes.
            int iBeginUsedsize_szWorldName = destBuf.getUsedSize();
            iRet = destBuf.reserve(sizeof(uint));
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            int iBeginUsedsize_szWorldName_Value = destBuf.getUsedSize();
            int szWorldName_len = TdrTypeUtil.cstrlen(this.szWorldName);
            if (szWorldName_len >= 64)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            iRet = destBuf.writeCString(this.szWorldName, szWorldName_len);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            iRet = destBuf.writeUInt8(0);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            int iCurObjLen_szWorldName = destBuf.getUsedSize() - iBeginUsedsize_szWorldName_Value;
            iRet = destBuf.writeUInt32((uint)iCurObjLen_szWorldName, iBeginUsedsize_szWorldName);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            // The two ints follow the last string, so their offsets move with the string lengths.
            iRet = destBuf.writeInt32(this.iMemberNum);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            iRet = destBuf.writeInt32(this.iCityNum);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            return iRet;
        }

        /// <summary>
        /// unpack
        /// </summary>
        /// <param name="buffer">byte[]</param>
        /// <param name="size">int</param>
        /// <param name="usedSize">int</param>
        /// <param name="cutVer">uint</param>
        /// <returns>TdrError.ErrorType</returns>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.unpack(ref srcBuf,cutVer);
            // usedSize is set even when unpack fails, showing how far reading got.
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        /// <summary>
        /// unpack
        /// </summary>
        /// <param name="srcBuf">TdrReadBuf</param>
        /// <param name="cutVer">uint</param>
        /// <returns>TdrError.ErrorType</returns>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // Reads in pack's order: the id, then each string as a uint32 count followed by count
            // bytes.
            iRet = srcBuf.readUInt64(ref this.ullLegionGID);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            {
                uint szLegionName_count = 0;

                iRet = srcBuf.readUInt32(ref szLegionName_count);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }
                // A count larger than the bytes left is refused before any array is allocated. For
                // example, a count of 1000 with 20 bytes left fails here with
                // TDR_ERR_SHORT_BUF_FOR_READ.
                if (szLegionName_count > srcBuf.getLeftSize())
			    {
				    return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			    }
                // The array grows only when it is shorter than count, and then only if count is
                // within LENGTH_szLegionName. With the 32-byte array from the constructor, a count
                // up to 32 skips this block and a count of 33 returns TDR_ERR_STR_LEN_TOO_BIG. An
                // array already longer than count is kept as it is.
                if (szLegionName_count > this.szLegionName.GetLength(0))
                {
                    if (szLegionName_count <= LENGTH_szLegionName)
                    {
                        // The new array is exactly count bytes rather than the 32-byte maximum.
                        this.szLegionName = new byte[szLegionName_count];
                    }
                    else
			        {
				        return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			        }
                }
                // A count of 0 is refused, since a valid string needs at least its terminating
                // zero. This check comes after the size checks, which a 0 passes.
                if (1 > szLegionName_count)
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
                }
                // Reads count bytes into the start of the array.
                iRet = srcBuf.readCString(ref this.szLegionName,(int)szLegionName_count);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }
                // The last byte read must be the terminator, and cstrlen + 1 must equal count,
                // which rules out an earlier zero. Examples with count 4: "abc" plus a zero
                // passes; "ab" plus two zeros fails the second check (3 is not 4); "abcd" fails
                // this first check.
                if (this.szLegionName[szLegionName_count - sizeof(byte)] != 0)
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
                }
                int szLegionName_len = TdrTypeUtil.cstrlen(this.szLegionName) + 1;
                if (szLegionName_count != szLegionName_len)
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
                }
            }

            {
                // szLegionMasterName goes through the same reads and checks, with 48 as its
                // ceiling.
                uint szLegionMasterName_count = 0;

                iRet = srcBuf.readUInt32(ref szLegionMasterName_count);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }
                if (szLegionMasterName_count > srcBuf.getLeftSize())
			    {
				    return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			    }
                if (szLegionMasterName_count > this.szLegionMasterName.GetLength(0))
                {
                    if (szLegionMasterName_count <= LENGTH_szLegionMasterName)
                    {
                        this.szLegionMasterName = new byte[szLegionMasterName_count];
                    }
                    else
			        {
				        return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			        }
                }
                if (1 > szLegionMasterName_count)
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
                }
                iRet = srcBuf.readCString(ref this.szLegionMasterName,(int)szLegionMasterName_count);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }
                if (this.szLegionMasterName[szLegionMasterName_count - sizeof(byte)] != 0)
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
                }
                int szLegionMasterName_len = TdrTypeUtil.cstrlen(this.szLegionMasterName) + 1;
                if (szLegionMasterName_count != szLegionMasterName_len)
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
                }
            }

            {
                // szWorldName goes through the same reads and checks, with 64 as its ceiling.
                uint szWorldName_count = 0;

                iRet = srcBuf.readUInt32(ref szWorldName_count);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }
                if (szWorldName_count > srcBuf.getLeftSize())
			    {
				    return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			    }
                if (szWorldName_count > this.szWorldName.GetLength(0))
                {
                    if (szWorldName_count <= LENGTH_szWorldName)
                    {
                        this.szWorldName = new byte[szWorldName_count];
                    }
                    else
			        {
				        return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			        }
                }
                if (1 > szWorldName_count)
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
                }
                iRet = srcBuf.readCString(ref this.szWorldName,(int)szWorldName_count);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }
                if (this.szWorldName[szWorldName_count - sizeof(byte)] != 0)
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
                }
                int szWorldName_len = TdrTypeUtil.cstrlen(this.szWorldName) + 1;
                if (szWorldName_count != szWorldName_len)
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
                }
            }
            // The ints are read only once all three strings have passed their checks.
            iRet = srcBuf.readInt32(ref this.iMemberNum);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref this.iCityNum);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            return iRet;
        }

        /// <summary>
        /// load
        /// </summary>
        /// <param name="buffer">byte[]</param>
        /// <param name="size">int</param>
        /// <param name="usedSize">int</param>
        /// <param name="cutVer">uint</param>
        /// <returns>TdrError.ErrorType</returns>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.load(ref srcBuf,cutVer);
            // usedSize is set even on failure.
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        /// <summary>
        /// load
        /// </summary>
        /// <param name="srcBuf">TdrReadBuf</param>
        /// <param name="cutVer">uint</param>
        /// <returns>TdrError.ErrorType</returns>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // load calls disableEndian on the caller's srcBuf, which is passed by ref, so the
            // setting stays with it after return. unpack makes no such call.
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            iRet = srcBuf.readUInt64(ref this.ullLegionGID);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            {
                // Reads exactly 32 bytes for the name, with no prefix and wherever its zero falls,
                // so the read position moves by 32 for any content. The array is replaced by a
                // fresh 32-byte one only if it is shorter.
                int szLegionName_count = 32;
                if (this.szLegionName.GetLength(0) < szLegionName_count)
                {
                    this.szLegionName = new byte[LENGTH_szLegionName];
                }
                iRet = srcBuf.readCString(ref this.szLegionName,szLegionName_count);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }
            }
            {
                // szLegionMasterName is read the same way as a fixed 48-byte block.
                int szLegionMasterName_count = 48;
                if (this.szLegionMasterName.GetLength(0) < szLegionMasterName_count)
                {
                    this.szLegionMasterName = new byte[LENGTH_szLegionMasterName];
                }
                iRet = srcBuf.readCString(ref this.szLegionMasterName,szLegionMasterName_count);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }
            }
            {
                // szWorldName is read as a fixed 64-byte block, so the ints start 8 + 32 + 48 + 64
                // = 152 bytes into the record.
                int szWorldName_count = 64;
                if (this.szWorldName.GetLength(0) < szWorldName_count)
                {
                    this.szWorldName = new byte[LENGTH_szWorldName];
                }
                iRet = srcBuf.readCString(ref this.szWorldName,szWorldName_count);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }
            }
            iRet = srcBuf.readInt32(ref this.iMemberNum);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref this.iCityNum);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            return iRet;
        }

        /// <summary>
        /// visualize
        /// </summary>
        /// <param name="buffer">string</param>
        /// <param name="indent">int</param>
        /// <param name="separator">char</param>
        /// <returns>TdrError.ErrorType</returns>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
            // buffer receives the text built so far even when a field fails to print.
            buffer = destBuf.getVisualBuf();
            return iRet;
        }

        /// <summary>
        /// visualize
        /// </summary>
        /// <param name="destBuf">TdrVisualBuf</param>
        /// <param name="indent">int</param>
        /// <param name="separator">char</param>
        /// <returns>TdrError.ErrorType</returns>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // The id and the ints print through printVariable with {0:d}. The three byte strings
            // go through printString instead, all in pack's field order.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullLegionGID]", "{0:d}", this.ullLegionGID);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szLegionName]", this.szLegionName);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szLegionMasterName]", this.szLegionMasterName);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szWorldName]", this.szWorldName);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMemberNum]", "{0:d}", this.iMemberNum);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCityNum]", "{0:d}", this.iCityNum);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            return iRet;
        }

        /// <summary>
        /// getSizeInfo
        /// </summary>
        /// <param name="buffer">byte[]</param>
        /// <param name="size">int</param>
        /// <param name="sizeInfo">uint</param>
        /// <returns>TdrError.ErrorType</returns>
        public TdrError.ErrorType getSizeInfo(byte[] buffer,int size, ref uint sizeInfo)
        {
            // Returns TDR_ERR_INVALID_BUFFER_PARAMETER for an empty array or an oversized size.
            // Otherwise it returns what the wrapper overload returns, so sizeInfo is left as
            // passed in.
            if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
        }

        /// <summary>
        /// getSizeInfo
        /// </summary>
        /// <param name="srcBuf">TdrReadBuf</param>
        /// <param name="sizeInfo">uint</param>
        /// <returns>TdrError.ErrorType</returns>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            {
                // Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf.
                return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
            }
        }
    }
}
