/*
 * Holds one NPC record (iNpcNO, a NUL-terminated name of at most 48 bytes, ullGid, iGameID,
 * dwRemainBloodPercent and a nested Point2D) and converts it between fields and bytes through the
 * Tdr buffer types. Each byte[] overload checks its arguments, wraps the array in a TdrReadBuf or
 * TdrWriteBuf and calls the buffer overload, which handles the fields in one fixed order and
 * returns at the first error code. pack puts a 4-byte length before the name, which unpack reads
 * back and validates, while load reads the name with no length in front.
 */
namespace net
{
    public class CSGuanduBattleNpcInfo : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        /// <summary>
        /// Allocates the 48-byte name and the position object up front, so load and unpack fill
        /// existing objects and nPosition is not null when its own load, unpack, pack or visualize
        /// runs.
        /// </summary>
        public CSGuanduBattleNpcInfo()
        {
            szNpcName = new byte[48];
            nPosition = new Point2D();
        }
        /// <summary>
        /// Version bounds for cutVer; both are 1, so after the clamp in each method any requested
        /// version becomes 1, for example 0 or 5.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        public static readonly uint LENGTH_szNpcName = 48;

        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;


            return error;
        }

        /// <summary>
        /// Returns TDR_ERR_INVALID_BUFFER_PARAMETER for a null or empty array or a size larger than
        /// the array. Otherwise usedSize is set whether or not load succeeds, so after a failure it
        /// shows how far reading got.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrReadBuf rootBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = load(ref rootBuf, cutVer);
            usedSize = rootBuf.getUsedSize();
            return ret;
        }

        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            srcBuf.disableEndian();

            TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
            // A cutVer of 0 or one above CURRVERSION is replaced by CURRVERSION.
            if(0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            // Rejects a cutVer below BASEVERSION; with both constants at 1 the clamp above already
            // leaves cutVer at 1.
            if(BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            error = srcBuf.readInt32(ref iNpcNO);
            if(TdrError.ErrorType.TDR_NO_ERROR != error)
            {
                return error;
            }

            // The public array may have been replaced by a shorter one, so it is reallocated to 48
            // bytes, at least the limit passed to readCString.
            int max_num_szNpcName = 48;
            if(szNpcName.GetLength(0) < max_num_szNpcName)
            {
                szNpcName = new byte[LENGTH_szNpcName];
            }

            // No length field precedes the name in this layout, unlike the one pack writes and
            // unpack reads.
            error = srcBuf.readCString(ref szNpcName, max_num_szNpcName);
            if(TdrError.ErrorType.TDR_NO_ERROR != error)
            {
                return error;
            }

            error = srcBuf.readUInt64(ref ullGid);
            if(TdrError.ErrorType.TDR_NO_ERROR != error)
            {
                return error;
            }

            error = srcBuf.readUInt32(ref iGameID);
            if(TdrError.ErrorType.TDR_NO_ERROR != error)
            {
                return error;
            }

            error = srcBuf.readUInt32(ref dwRemainBloodPercent);
            if(TdrError.ErrorType.TDR_NO_ERROR != error)
            {
                return error;
            }

            error = nPosition.load(ref srcBuf, cutVer );
            if(TdrError.ErrorType.TDR_NO_ERROR != error)
            {
                return error;
            }

            return error;
        }

        /// <summary>
        /// Same argument checks and usedSize reporting as the load wrapper, but decodes the
        /// length-prefixed layout that pack produces.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrReadBuf rootBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = unpack(ref rootBuf, cutVer);
            usedSize = rootBuf.getUsedSize();
            return ret;
        }

        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {

            TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
            if(0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if(BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            error = srcBuf.readInt32(ref iNpcNO);
            if(TdrError.ErrorType.TDR_NO_ERROR != error)
            {
                return error;
            }

            {
                uint string_szNpcName_count = 0;
                // Reads the name's 4-byte length, which counts the terminating NUL: pack writes 4
                // for the text abc.
                error = srcBuf.readUInt32(ref string_szNpcName_count);
                if (TdrError.ErrorType.TDR_NO_ERROR != error)
                {
                    return error;
                }

                // The length is compared with the bytes left before any allocation, so an
                // oversized length fails with TDR_ERR_SHORT_BUF_FOR_READ and allocates nothing.
                if(string_szNpcName_count > srcBuf.getLeftSize())
                {
                    return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
                }

                // An array at least as long as the length is reused; a shorter one is replaced by
                // one of exactly that many bytes, but only up to LENGTH_szNpcName (48), beyond
                // which TDR_ERR_STR_LEN_TOO_BIG is returned.
                if(string_szNpcName_count > szNpcName.GetLength(0))
                {
                    if (string_szNpcName_count <= LENGTH_szNpcName)
                    {
                        szNpcName = new byte[string_szNpcName_count];
                    }
                    else
                    {
                        return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                    }
                }

                // A length of 0 is refused: there is no room for a terminator, and the check on
                // szNpcName[length - 1] below needs at least one byte.
                if (1 > string_szNpcName_count)
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
                }

                error = srcBuf.readCString(ref szNpcName, (int)string_szNpcName_count);
                if(TdrError.ErrorType.TDR_NO_ERROR != error)
                {
                    return error;
                }

                // The last byte covered by the length must be the NUL terminator.
                if(0 != szNpcName[string_szNpcName_count - 1])
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
                }

                // Text length plus terminator must equal the decoded length, which rejects an
                // embedded NUL: abc then 0 with length 4 passes (3 + 1 = 4), but ab, 0, c, 0 with
                // length 5 fails (2 + 1 = 3).
                int strlenSzNpcName = TdrTypeUtil.cstrlen(szNpcName);
                ++strlenSzNpcName;
                if (string_szNpcName_count != strlenSzNpcName)
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
                }
            }

            error = srcBuf.readUInt64(ref ullGid);
            if(TdrError.ErrorType.TDR_NO_ERROR != error)
            {
                return error;
            }

            error = srcBuf.readUInt32(ref iGameID);
            if(TdrError.ErrorType.TDR_NO_ERROR != error)
            {
                return error;
            }

            error = srcBuf.readUInt32(ref dwRemainBloodPercent);
            if(TdrError.ErrorType.TDR_NO_ERROR != error)
            {
                return error;
            }

            error = nPosition.unpack(ref srcBuf, cutVer);
            if(TdrError.ErrorType.TDR_NO_ERROR != error)
            {
                return error;
            }

            return error;
        }

        /// <summary>
        /// Same argument checks as the read wrappers. Only when pack succeeds are buffer replaced
        /// with the write buffer's begin pointer and usedSize set; on failure both keep the
        /// caller's values.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrWriteBuf rootBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType ret = pack(ref rootBuf, cutVer);
            if(TdrError.ErrorType.TDR_NO_ERROR == ret)
            {
                buffer = rootBuf.getBeginPtr();
                usedSize = rootBuf.getUsedSize();
            }
            return ret;

        }
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {

            TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
            if(0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if(BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            error = destBuf.writeInt32(iNpcNO);
            if(TdrError.ErrorType.TDR_NO_ERROR != error)
            {
                return error;
            }

            {
                // Records where the 4-byte length goes and reserves it, then writes the text and
                // terminator, measures how many bytes they took and writes that number back into
                // the reserved slot.
                int string_szNpcName_sizeInfo_pos_begin = destBuf.getUsedSize();
                {
                    error = destBuf.reserve(4);
                    if (TdrError.ErrorType.TDR_NO_ERROR != error)
                    {
                        return error;
                    }

                    int string_szNpcName_begin_pos = destBuf.getUsedSize();
                    // The text length is counted up to the first NUL; 48 or more is refused so
                    // text plus terminator fits 48 bytes, making 47 text bytes (encoded length 48)
                    // the longest accepted.
                    int string_szNpcName_len = TdrTypeUtil.cstrlen(szNpcName);
                    if(string_szNpcName_len >= 48)
                    {
                        return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                    }

                    error = destBuf.writeCString(szNpcName, string_szNpcName_len);
                    if(TdrError.ErrorType.TDR_NO_ERROR != error)
                    {
                        return error;
                    }

                    {
                        // The terminator is written separately because writeCString is given only
                        // the text length; unpack requires this trailing 0.
                        error = destBuf.writeUInt8(0);
                        if (TdrError.ErrorType.TDR_NO_ERROR != error)
                        {
                            return error;
                        }
                    }

                    int string_szNpcName_end_pos = destBuf.getUsedSize();
                     
                    // Bytes written since the reserved slot: for abc, 3 text bytes + 1 terminator
                    // = 4, the value unpack checks against cstrlen + 1.
                    uint string_szNpcName_unitInfo = (uint)(string_szNpcName_end_pos - string_szNpcName_begin_pos);
                    // Passes the offset recorded before reserve, so the length goes into the
                    // reserved slot.
                    error = destBuf.writeUInt32(string_szNpcName_unitInfo, string_szNpcName_sizeInfo_pos_begin); 
                    if (TdrError.ErrorType.TDR_NO_ERROR != error)
                    {
                        return error;
                    }
                }
            }

            error = destBuf.writeUInt64(ullGid);
            if(TdrError.ErrorType.TDR_NO_ERROR != error)
            {
                return error;
            }

            error = destBuf.writeUInt32(iGameID);
            if(TdrError.ErrorType.TDR_NO_ERROR != error)
            {
                return error;
            }

            error = destBuf.writeUInt32(dwRemainBloodPercent);
            if(TdrError.ErrorType.TDR_NO_ERROR != error)
            {
                return error;
            }

            error = nPosition.pack(ref destBuf, cutVer);
            if(TdrError.ErrorType.TDR_NO_ERROR != error)
            {
                return error;
            }

            return error;
        }

        /// <summary>
        /// Renders into a new TdrVisualBuf and copies its text to buffer even when an error stopped
        /// rendering part way.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf visualBuf = new TdrVisualBuf();
            TdrError.ErrorType ret = visualize(ref visualBuf, indent, separator);
            buffer = visualBuf.getVisualBuf();
            return ret;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {

            TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
            error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iNpcNO]", "{0:d}", iNpcNO);
            if(TdrError.ErrorType.TDR_NO_ERROR != error)
            {
                return error;
            }

            error = TdrBufUtil.printString(ref destBuf, indent, separator, "[szNpcName]", szNpcName);
            if(TdrError.ErrorType.TDR_NO_ERROR != error)
            {
                return error;
            }

            error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullGid]", "{0:d}", ullGid);
            if(TdrError.ErrorType.TDR_NO_ERROR != error)
            {
                return error;
            }

            error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iGameID]", "{0:d}", iGameID);
            if(TdrError.ErrorType.TDR_NO_ERROR != error)
            {
                return error;
            }

            error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwRemainBloodPercent]", "{0:d}", dwRemainBloodPercent);
            if(TdrError.ErrorType.TDR_NO_ERROR != error)
            {
                return error;
            }

            // Prints a header for the nested position, which is then rendered one indent level
            // deeper; a negative indent is passed on unchanged.
            error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nPosition]", true);
            if(TdrError.ErrorType.TDR_NO_ERROR != error)
            {
                return error;
            }

            if(0 > indent)
              error = nPosition.visualize(ref destBuf, indent, separator);
            else
              error = nPosition.visualize(ref destBuf, indent+1, separator);

            if(TdrError.ErrorType.TDR_NO_ERROR != error)
            {
                return error;
            }

            return error;
        }
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrReadBuf rootBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = this.getSizeInfo(rootBuf, ref sizeInfo);
            return ret;

        }

        /// <summary>
        /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf or changing
        /// sizeInfo.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {

            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }

        public int iNpcNO;

        /// <summary>
        /// NUL-terminated name bytes; pack accepts at most 47 text bytes, and unpack may swap in an
        /// array sized exactly to the decoded length.
        /// </summary>
        public byte[] szNpcName;
        public ulong ullGid;

        public uint iGameID;

        public uint dwRemainBloodPercent;

        public Point2D nPosition;

    }
}
