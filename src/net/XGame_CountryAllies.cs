/*
 * Defines four records for country alliance and military rank data that convert between fields and
 * TDR byte buffers. Each record has the same entry points: pack writes fields in declaration order
 * to a TdrWriteBuf, unpack reads them back in that order, and load is a second read path that
 * first calls disableEndian. Each byte[] overload checks the array, wraps it in a TDR buffer and
 * hands off to the buffer overload. Nested records therefore share one read or write position, as
 * when CountryAllies drives CountryAlly and CountryBaseAttrPair drives CountryBaseAttrValue. Every
 * pack, unpack and load maps a cutVer of zero or above CURRVERSION to CURRVERSION before touching
 * the buffer, and the type selector and ally count are handled before the data they govern.
 */
namespace net
{
    
    
    /// <summary>
    /// Pairs a type byte with a value whose encoding depends on it; bType must be set before pack,
    /// and after unpack or load it tells which part of stValue was filled.
    /// </summary>
    public class CountryBaseAttrPair : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        /// <summary>
        /// Selector for stValue: written as one unsigned byte ahead of the value and widened to
        /// long when handed to each stValue method.
        /// </summary>
        public byte bType;
        /// <summary>
        /// Created in the constructor so pack, unpack, load and visualize can call into it
        /// directly; each of its methods takes the selector as its first argument.
        /// </summary>
        public CountryBaseAttrValue stValue;

        public CountryBaseAttrPair()
        {
            this.stValue = new CountryBaseAttrValue();
        }

        /// <summary>
        /// Does no work and always reports TDR_NO_ERROR; the only setup, creating stValue, happens
        /// in the constructor.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
            return error;
        }

        /// <summary>
        /// Rejects a null or empty array or a size larger than the array, then writes through a
        /// TdrWriteBuf limited to size bytes; buffer and usedSize are reassigned only when packing
        /// succeeds, so after an error the caller's usedSize keeps its old value.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (((buffer == null) || (buffer.GetLength(0) == 0)) || (size > buffer.GetLength(0)))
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

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // A cutVer of 0 means the current version, and a request newer than CURRVERSION is
            // lowered to it: with CURRVERSION 1, both cutVer 0 and cutVer 7 become 1.
            if (((cutVer == 0) || (CURRVERSION < cutVer)))
            {
                cutVer = CURRVERSION;
            }
            if ((BASEVERSION > cutVer))
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // The selector goes out first so a reader learns which union member follows before
            // decoding it.
            iRet = destBuf.writeUInt8(this.bType);
            if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return iRet;
            }
            // bType is widened through int to long, so a byte of 200 becomes selector 200 and
            // never a negative number.
            long union_selector_type = ((int)(this.bType));
            iRet = this.stValue.pack(union_selector_type, ref destBuf, cutVer);
            if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return iRet;
            }
            return iRet;
        }

        /// <summary>
        /// usedSize is set whether or not decoding succeeds, so after a failure it shows how many
        /// bytes were consumed before the error.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (((buffer == null) || (buffer.GetLength(0) == 0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (((cutVer == 0) || (CURRVERSION < cutVer)))
            {
                cutVer = CURRVERSION;
            }
            if ((BASEVERSION > cutVer))
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // bType has to be read before stValue because the selector taken from it decides how
            // stValue.unpack reads the bytes that follow.
            iRet = srcBuf.readUInt8(ref this.bType);
            if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return iRet;
            }
            long union_selector_type = ((int)(this.bType));
            iRet = this.stValue.unpack(union_selector_type, ref srcBuf, cutVer);
            if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return iRet;
            }
            return iRet;
        }

        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (((buffer == null) || (buffer.GetLength(0) == 0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        /// <summary>
        /// Alternative decoder: calls disableEndian on the buffer before reading, then follows the
        /// same selector-first order as unpack but hands off to stValue.load.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (((cutVer == 0) || (CURRVERSION < cutVer)))
            {
                cutVer = CURRVERSION;
            }
            if ((BASEVERSION > cutVer))
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            iRet = srcBuf.readUInt8(ref this.bType);
            if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return iRet;
            }
            long union_selector_type = ((int)(this.bType));
            iRet = this.stValue.load(union_selector_type, ref srcBuf, cutVer);
            if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return iRet;
            }
            return iRet;
        }

        /// <summary>
        /// Renders into a fresh TdrVisualBuf and hands back its text even when rendering stops with
        /// an error, so buffer may hold partial output.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return iRet;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // The selector prints in decimal with the {0:d} format, so a bType of 3 shows as 3.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bType]", "{0:d}", bType);
            if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return iRet;
            }
            // Prints the [stValue] heading before the union body, which is rendered below using
            // the same selector as pack.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stValue]", true);
            if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return iRet;
            }
            long union_selector_type = ((int)(this.bType));
            // A negative indent is passed to the nested value unchanged, while zero or above goes
            // one level deeper: indent 2 nests at 3, indent -1 stays -1.
            if ((0 > indent))
            {
                iRet = this.stValue.visualize(union_selector_type, ref destBuf, indent, separator);
            }
            else
            {
                iRet = this.stValue.visualize(union_selector_type, ref destBuf, (indent + 1), separator);
            }
            if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return iRet;
            }
            return iRet;
        }

        /// <summary>
        /// Checks only that the array is non-empty and covers size, then forwards to the buffer
        /// overload, so the result is either TDR_ERR_INVALID_BUFFER_PARAMETER or that overload's
        /// code.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0))))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
        }

        /// <summary>
        /// Never computes a size: sizeInfo is left untouched and the call always reports
        /// TDR_ERR_HAVE_NOT_SET_SIZEINFO.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }

    /// <summary>
    /// Flat record of three unsigned fields with a fixed wire size of 6 bytes (1 + 1 + 4), which
    /// lets CountryAllies pack a known count of them back to back.
    /// </summary>
    public class CountryAlly : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        /// <summary>
        /// Written as one byte and shown by visualize in two-digit hex, so 12 appears as 0x0c.
        /// </summary>
        public byte bCountryID;
        public byte bAllyState;
        /// <summary>
        /// Packed as a 4-byte unsigned value after the two single-byte fields and shown in decimal
        /// by visualize.
        /// </summary>
        public uint dwAllyEstablishTime;

        public CountryAlly()
        {
        }

        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
            return error;
        }

        /// <summary>
        /// Same guard and write-back as the other byte[] pack wrappers; a successful call on a
        /// fresh buffer leaves usedSize at 6 for this record.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (((buffer == null) 
                        || ((buffer.GetLength(0) == 0) 
                        || (size > buffer.GetLength(0)))))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
            if ((iRet == TdrError.ErrorType.TDR_NO_ERROR))
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return iRet;
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (((cutVer == 0) 
                        || (CURRVERSION < cutVer)))
            {
                cutVer = CURRVERSION;
            }
            if ((BASEVERSION > cutVer))
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // Field order must match unpack and load exactly: country, state, then time.
            // Reordering would shift every later byte in a packed list of allies.
            iRet = destBuf.writeUInt8(this.bCountryID);
            if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return iRet;
            }
            iRet = destBuf.writeUInt8(this.bAllyState);
            if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return iRet;
            }
            // The time is the only multi-byte field, and it brings the record to its 6 bytes.
            iRet = destBuf.writeUInt32(this.dwAllyEstablishTime);
            if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return iRet;
            }
            return iRet;
        }

        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (((buffer == null) 
                        || ((buffer.GetLength(0) == 0) 
                        || (size > buffer.GetLength(0)))))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        /// <summary>
        /// Reads the three fields in pack order; on a short buffer the failing read's error is
        /// returned, and fields read before it keep their new values.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (((cutVer == 0) || (CURRVERSION < cutVer)))
            {
                cutVer = CURRVERSION;
            }
            if ((BASEVERSION > cutVer))
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            iRet = srcBuf.readUInt8(ref this.bCountryID);
            if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return iRet;
            }
            iRet = srcBuf.readUInt8(ref this.bAllyState);
            if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return iRet;
            }
            iRet = srcBuf.readUInt32(ref this.dwAllyEstablishTime);
            if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return iRet;
            }
            return iRet;
        }

        /// <summary>
        /// Like unpack, this sets usedSize even on failure; a complete record advances it by 6.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (((buffer == null) 
                        || ((buffer.GetLength(0) == 0) 
                        || (size > buffer.GetLength(0)))))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        /// <summary>
        /// Reads the same three fields in the same order as unpack after calling disableEndian;
        /// CountryAllies.load calls this once for each of its two slots.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (((cutVer == 0) 
                        || (CURRVERSION < cutVer)))
            {
                cutVer = CURRVERSION;
            }
            if ((BASEVERSION > cutVer))
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            iRet = srcBuf.readUInt8(ref this.bCountryID);
            if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return iRet;
            }
            iRet = srcBuf.readUInt8(ref this.bAllyState);
            if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return iRet;
            }
            iRet = srcBuf.readUInt32(ref this.dwAllyEstablishTime);
            if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return iRet;
            }
            return iRet;
        }

        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return iRet;
        }

        /// <summary>
        /// Prints both byte fields in two-digit hex and the time in decimal, stopping at the first
        /// print that fails.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bCountryID]", "0x{0:x2}", bCountryID);
            if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bAllyState]", "0x{0:x2}", bAllyState);
            if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwAllyEstablishTime]", "{0:d}", dwAllyEstablishTime);
            if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return iRet;
            }
            return iRet;
        }

        /// <summary>
        /// Forwards to the overload below once the array covers size, so a valid array still yields
        /// TDR_ERR_HAVE_NOT_SET_SIZEINFO.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (((buffer.GetLength(0) == 0) 
                        || (size > buffer.GetLength(0))))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
        }

        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }

    /// <summary>
    /// Holds up to two allies: bAllyNum says how many leading entries of astAllyList count for
    /// pack, unpack and visualize, while load always fills both slots.
    /// </summary>
    public class CountryAllies : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        /// <summary>
        /// Number of valid entries; pack, unpack and visualize reject any value above 2 with
        /// TDR_ERR_REFER_SURPASS_COUNT.
        /// </summary>
        public byte bAllyNum;
        /// <summary>
        /// Fixed capacity of two; unpack and load may replace this array with a new one, so callers
        /// should not keep a reference to the old one across a decode.
        /// </summary>
        public CountryAlly[] astAllyList;

        public CountryAllies()
        {
            // Allocating both slots here lets callers set fields on astAllyList[0] and
            // astAllyList[1] directly before packing, without null checks.
            this.astAllyList = new CountryAlly[2];
            int i;
            for (i = 0; (i < 2); i = (i + 1))
            {
                this.astAllyList[i] = new CountryAlly();
            }
        }

        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
            return error;
        }

        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (((buffer == null) 
                        || ((buffer.GetLength(0) == 0) 
                        || (size > buffer.GetLength(0)))))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
            if ((iRet == TdrError.ErrorType.TDR_NO_ERROR))
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return iRet;
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            int i;
            if (((cutVer == 0) || (CURRVERSION < cutVer)))
            {
                cutVer = CURRVERSION;
            }
            if ((BASEVERSION > cutVer))
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // The count byte goes out before the range check, so with a count of 3 destBuf has
            // already advanced one byte when TDR_ERR_REFER_SURPASS_COUNT is returned; the byte[]
            // wrapper then leaves buffer and usedSize unchanged.
            iRet = destBuf.writeUInt8(this.bAllyNum);
            if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return iRet;
            }
            if ((2 < this.bAllyNum))
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            // Stops a caller-set array shorter than the count, such as a one-element array with
            // bAllyNum 2, before the loop would index past its end.
            if ((this.astAllyList.Length < this.bAllyNum))
            {
                return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
            }
            // Only the first bAllyNum entries are written, 6 bytes each: bAllyNum 2 produces 1 + 2
            // × 6 = 13 bytes, and bAllyNum 0 produces just the count byte.
            for (i = 0; (i < this.bAllyNum); i = (i + 1))
            {
                iRet = this.astAllyList[i].pack(ref destBuf, cutVer);
                if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
                {
                    return iRet;
                }
            }
            return iRet;
        }

        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (((buffer == null) 
                        || ((buffer.GetLength(0) == 0) 
                        || (size > buffer.GetLength(0)))))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            int i;
            if (((cutVer == 0) || (CURRVERSION < cutVer)))
            {
                cutVer = CURRVERSION;
            }
            if ((BASEVERSION > cutVer))
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            iRet = srcBuf.readUInt8(ref this.bAllyNum);
            if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return iRet;
            }
            // The limit is checked before any allocation, so a count byte of 255 is refused
            // without creating any objects.
            if ((2 < this.bAllyNum))
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            // A too-short array is replaced by one sized exactly to the count, with fresh entries,
            // and its old contents are dropped. An array that is long enough is reused, and
            // entries past the count keep their previous contents.
            if ((this.astAllyList.Length < this.bAllyNum))
            {
                this.astAllyList = new CountryAlly[this.bAllyNum];
                for (i = 0; (i < this.bAllyNum); i = (i + 1))
                {
                    this.astAllyList[i] = new CountryAlly();
                }
            }
            // Each entry consumes its 6 bytes from the shared srcBuf in turn, so entries come back
            // in the order pack wrote them.
            for (i = 0; (i < this.bAllyNum); i = (i + 1))
            {
                iRet = this.astAllyList[i].unpack(ref srcBuf, cutVer);
                if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
                {
                    return iRet;
                }
            }
            return iRet;
        }

        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (((buffer == null) 
                        || ((buffer.GetLength(0) == 0) 
                        || (size > buffer.GetLength(0)))))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        /// <summary>
        /// Fixed layout: the count byte is followed by both slots whatever its value, so a complete
        /// load reads 1 + 2 × 6 = 13 bytes and does not range-check bAllyNum.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            int i;
            if (((cutVer == 0) || (CURRVERSION < cutVer)))
            {
                cutVer = CURRVERSION;
            }
            if ((BASEVERSION > cutVer))
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            iRet = srcBuf.readUInt8(ref this.bAllyNum);
            if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return iRet;
            }
            // Unlike unpack, the array is grown to the full capacity of 2, because the loop below
            // fills both slots.
            if ((this.astAllyList.Length < 2))
            {
                this.astAllyList = new CountryAlly[2];
                for (i = 0; (i < 2); i = (i + 1))
                {
                    this.astAllyList[i] = new CountryAlly();
                }
            }
            for (i = 0; (i < 2); i = (i + 1))
            {
                iRet = this.astAllyList[i].load(ref srcBuf, cutVer);
                if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
                {
                    return iRet;
                }
            }
            return iRet;
        }

        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return iRet;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            int i;
            // The count prints in two-digit hex, so 2 shows as 0x02.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bAllyNum]", "0x{0:x2}", bAllyNum);
            if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return iRet;
            }
            if ((2 < this.bAllyNum))
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            // Entries at or past bAllyNum are not shown, and a null entry below it is skipped
            // rather than treated as an error.
            for (i = 0; (i < this.bAllyNum); i = (i + 1))
            {
                if ((this.astAllyList[i] != null))
                {
                    // Prints the [astAllyList] label together with the index i, so each entry's
                    // fields follow their own numbered heading.
                    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astAllyList]", i, true);
                    if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
                    {
                        return iRet;
                    }
                    if ((0 > indent))
                    {
                        iRet = this.astAllyList[i].visualize(ref destBuf, indent, separator);
                    }
                    else
                    {
                        iRet = this.astAllyList[i].visualize(ref destBuf, (indent + 1), separator);
                    }
                    if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
                    {
                        return iRet;
                    }
                }
            }
            return iRet;
        }

        /// <summary>
        /// Accepts any non-empty array that covers size and then returns whatever the overload
        /// below reports.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (((buffer.GetLength(0) == 0) 
                        || (size > buffer.GetLength(0))))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
        }

        /// <summary>
        /// No size calculation exists for this list; sizeInfo stays as the caller passed it.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }

    /// <summary>
    /// Two zero-terminated byte strings of 48-byte capacity plus a score. pack and unpack send each
    /// string with a 4-byte length prefix, while load reads fixed 48-byte blocks.
    /// </summary>
    public class MilitaryRankData : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        /// <summary>
        /// Capacity in bytes including the terminator, so pack accepts at most 47 content bytes;
        /// unpack uses it as the ceiling when it has to grow the array.
        /// </summary>
        public static readonly uint LENGTH_FamilyName = 48;
        public static readonly uint LENGTH_RoleName = 48;
        /// <summary>
        /// Only the bytes that cstrlen counts, plus one zero byte, are packed; anything stored
        /// after them in the array is not sent.
        /// </summary>
        public byte[] FamilyName;
        /// <summary>
        /// 玩家名
        /// </summary>
        public byte[] RoleName;
        /// <summary>
        /// Written as a 4-byte unsigned value after both strings and shown in decimal.
        /// </summary>
        public uint Score;

        /// <summary>
        /// Both arrays start at full 48-byte capacity and zero-filled, so load can read into them
        /// without reallocating.
        /// </summary>
        public MilitaryRankData()
        {
            this.FamilyName = new byte[48];
            this.RoleName = new byte[48];
        }

        /// <summary>
        /// 对象创建
        /// </summary>
        /// <returns>成功返回TDR_NO_ERROR，失败返回错误码</returns>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
            return error;
        }

        /// <summary>
        /// 序列化打包函数
        /// </summary>
        /// <param name = "buffer">输出缓冲区指针，用于存放序列化字符串</param>
        /// <param name = "size">缓冲区可写大小</param>
        /// <param name = "usedSize">序列化字符串长度</param>
        /// <param name = "cutVer">裁减版本号</param>
        /// <returns>成功返回TDR_NO_ERROR，失败返回错误码</returns>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (((buffer == null) 
                        || ((buffer.GetLength(0) == 0) 
                        || (size > buffer.GetLength(0)))))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
            if ((iRet == TdrError.ErrorType.TDR_NO_ERROR))
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return iRet;
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (((cutVer == 0) 
                        || (CURRVERSION < cutVer)))
            {
                cutVer = CURRVERSION;
            }
            if ((BASEVERSION > cutVer))
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // Saves where the length prefix goes and reserves 4 bytes for it, because the prefix
            // can only be filled in once the string has been written.
            int FamilyName_size_info_pos = destBuf.getUsedSize();
            iRet = destBuf.reserve(4);
            if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return iRet;
            }
            int tmp_pos = destBuf.getUsedSize();
            int FamilyName_byte_count = TdrTypeUtil.cstrlen(this.FamilyName);
            // A count of 48 or more leaves no room for the terminator within the 48-byte capacity,
            // so it is refused; 47 is the largest accepted.
            if ((FamilyName_byte_count >= 48))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            iRet = destBuf.writeCString(this.FamilyName, FamilyName_byte_count);
            if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return iRet;
            }
            // The terminator is written as a separate byte rather than copied from the array, so
            // the packed string always ends in zero.
            iRet = destBuf.writeUInt8(((byte)(0)));
            if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return iRet;
            }
            // The prefix counts the bytes written after the reserved slot, content plus
            // terminator: for the three bytes abc it is 4.
            uint FamilyName_size_info_value = ((uint)((destBuf.getUsedSize() - tmp_pos)));
            // Back-fills the value into the 4 bytes reserved at the saved position.
            iRet = destBuf.writeUInt32(FamilyName_size_info_value, FamilyName_size_info_pos);
            if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return iRet;
            }
            // RoleName repeats the reserve, write, terminate and back-fill steps; with FamilyName
            // abc and an empty RoleName the record is 4 + 4 + 4 + 1 + 4 = 17 bytes.
            int RoleName_size_info_pos = destBuf.getUsedSize();
            iRet = destBuf.reserve(4);
            if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return iRet;
            }
            int RoleName_tmp_pos = destBuf.getUsedSize();
            int RoleName_byte_count = TdrTypeUtil.cstrlen(this.RoleName);
            if ((RoleName_byte_count >= 48))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            iRet = destBuf.writeCString(this.RoleName, RoleName_byte_count);
            if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return iRet;
            }
            iRet = destBuf.writeUInt8(((byte)(0)));
            if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return iRet;
            }
            uint RoleName_size_info_value = ((uint)((destBuf.getUsedSize() - RoleName_tmp_pos)));
            iRet = destBuf.writeUInt32(RoleName_size_info_value, RoleName_size_info_pos);
            if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return iRet;
            }
            // Score follows the second string, so its offset depends on both string lengths.
            iRet = destBuf.writeUInt32(this.Score);
            if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return iRet;
            }
            return iRet;
        }

        /// <summary>
        /// usedSize reports the bytes consumed even when a later string check fails partway
        /// through.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (((buffer == null) || ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (((cutVer == 0) || (CURRVERSION < cutVer)))
            {
                cutVer = CURRVERSION;
            }
            if ((BASEVERSION > cutVer))
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            uint get_var_FamilyName_size = 0;
            // The prefix gives the string size including its terminator, as pack wrote it.
            iRet = srcBuf.readUInt32(ref get_var_FamilyName_size);
            if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return iRet;
            }
            // Refuses a prefix larger than what is left in srcBuf before allocating anything; a
            // prefix of 40 with 10 bytes left fails here.
            if (((int)(get_var_FamilyName_size) > srcBuf.getLeftSize()))
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            // The array is grown only when it is smaller than the incoming size, and then to
            // exactly that size; a size over 48 is rejected. A grown array can be shorter than 48
            // bytes, which load replaces later.
            if (((int)(get_var_FamilyName_size) > this.FamilyName.GetLength(0)))
            {
                if (((int)(get_var_FamilyName_size) <= LENGTH_FamilyName))
                {
                    this.FamilyName = new byte[get_var_FamilyName_size];
                }
                else
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                }
            }
            // A size of 0 cannot hold even the terminator, so it is rejected before reading.
            if ((1 > get_var_FamilyName_size))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            iRet = srcBuf.readCString(ref this.FamilyName, ((int)(get_var_FamilyName_size)));
            if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return iRet;
            }
            // Two consistency checks follow: the last byte must be zero, and cstrlen plus one must
            // equal the prefix. A prefix of 4 holding ab and two zeros passes the first check but
            // gives 3 against 4 and fails the second.
            if ((this.FamilyName[(get_var_FamilyName_size - 1)] != 0))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            int FamilyName_actual_size = (TdrTypeUtil.cstrlen(this.FamilyName) + 1);
            if ((get_var_FamilyName_size != FamilyName_actual_size))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            // RoleName goes through the same size, capacity and terminator checks, and Score is
            // then read from the 4 bytes after it.
            uint get_var_RoleName_size = 0;
            iRet = srcBuf.readUInt32(ref get_var_RoleName_size);
            if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return iRet;
            }
            if (((int)(get_var_RoleName_size) > srcBuf.getLeftSize()))
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            if (((int)(get_var_RoleName_size) > this.RoleName.GetLength(0)))
            {
                if (((int)(get_var_RoleName_size) <= LENGTH_RoleName))
                {
                    this.RoleName = new byte[get_var_RoleName_size];
                }
                else
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                }
            }
            if ((1 > get_var_RoleName_size))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            iRet = srcBuf.readCString(ref this.RoleName, ((int)(get_var_RoleName_size)));
            if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return iRet;
            }
            if ((this.RoleName[(get_var_RoleName_size - 1)] != 0))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            int RoleName_actual_size = (TdrTypeUtil.cstrlen(this.RoleName) + 1);
            if ((get_var_RoleName_size != RoleName_actual_size))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            iRet = srcBuf.readUInt32(ref this.Score);
            if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return iRet;
            }
            return iRet;
        }

        /// <summary>
        /// A complete load consumes 48 + 48 + 4 bytes, so usedSize is 100 on success.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (((buffer == null) 
                        || ((buffer.GetLength(0) == 0) 
                        || (size > buffer.GetLength(0)))))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Fixed layout with no length prefixes: each string is read as a whole 48-byte block,
            // and unlike unpack its terminator is not checked.
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (((cutVer == 0) 
                        || (CURRVERSION < cutVer)))
            {
                cutVer = CURRVERSION;
            }
            if ((BASEVERSION > cutVer))
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            int get_var_FamilyName_size = 48;
            // An array that unpack shrank to its exact string size is replaced with a full 48-byte
            // one so the whole block fits; its old contents are dropped.
            if ((this.FamilyName.GetLength(0) < get_var_FamilyName_size))
            {
                this.FamilyName = new byte[LENGTH_FamilyName];
            }
            iRet = srcBuf.readCString(ref this.FamilyName, get_var_FamilyName_size);
            if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return iRet;
            }
            int get_var_RoleName_size = 48;
            if ((this.RoleName.GetLength(0) < get_var_RoleName_size))
            {
                this.RoleName = new byte[LENGTH_RoleName];
            }
            iRet = srcBuf.readCString(ref this.RoleName, get_var_RoleName_size);
            if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return iRet;
            }
            // Score sits at byte offset 96 in this layout, right after the two string blocks.
            iRet = srcBuf.readUInt32(ref this.Score);
            if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return iRet;
            }
            return iRet;
        }

        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return iRet;
        }

        /// <summary>
        /// Prints both strings with printString from their byte arrays and the score in decimal, in
        /// field order, stopping at the first failure.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[FamilyName]", this.FamilyName);
            if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return iRet;
            }
            iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[RoleName]", this.RoleName);
            if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[Score]", "{0:d}", Score);
            if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return iRet;
            }
            return iRet;
        }

        /// <summary>
        /// Only the array and size are checked here; the overload below always declines to report a
        /// size.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (((buffer.GetLength(0) == 0) 
                        || (size > buffer.GetLength(0))))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
        }

        /// <summary>
        /// sizeInfo is never written; callers get TDR_ERR_HAVE_NOT_SET_SIZEINFO every time.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
