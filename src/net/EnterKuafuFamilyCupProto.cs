/*
 * Serializes three message structures to and from byte buffers through the Tdr buffer helpers: a
 * request with a world ID and family GID, a notification with host and guest world, country, GID
 * and name fields, and a response that adds an instance ID, a zone ID and a nested XGPosition. In
 * each class, the byte-array overloads of pack, unpack and load check the array, wrap it in a
 * TdrWriteBuf or TdrReadBuf and call the buffer overload. The buffer overload writes or reads the
 * fields in declaration order and returns the first code that is not TDR_NO_ERROR. pack and unpack
 * write each name as a 4-byte length prefix followed by its zero-terminated bytes. load calls
 * disableEndian and then reads each name as a fixed 48-byte block with no prefix, so unpack and
 * load expect different byte streams. visualize renders the fields as text, and getSizeInfo always
 * reports that no size information is set.
 */
namespace net
{
    /// <summary>
    /// Request of two fixed-width fields. pack, unpack and load all handle them in the same order:
    /// a 4-byte iWorldID, then an 8-byte ullFamilyGID, 12 bytes in total.
    /// </summary>
    public class CSReqEnterKuafuFamilyCup : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        /// <summary>
        /// The field order is written out by hand in pack, unpack, load and visualize, so adding or
        /// reordering a field means changing all four methods the same way.
        /// </summary>
        public int iWorldID;
        public ulong ullFamilyGID;
        /// <summary>
        /// Does no initialization and always returns TDR_NO_ERROR. The fields keep their C# default
        /// of zero until a read fills them.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType ret_ = TdrError.ErrorType.TDR_NO_ERROR;

            return ret_;
        }

        /// <summary>
        /// BASEVERSION and CURRVERSION bound the cut version accepted by every pack, unpack and
        /// load overload. Both are 1, so this class has a single layout version.
        /// </summary>
        public static readonly uint BASEVERSION = 1;

        public static readonly uint CURRVERSION = 1;

        /// <summary>
        /// Byte-array entry point for packing. It returns TDR_ERR_INVALID_BUFFER_PARAMETER for a
        /// null or empty array, or for a size larger than the array, before anything is written. On
        /// success it sets buffer from the write buffer's begin pointer and usedSize to the number
        /// of bytes written; on failure it leaves both unchanged.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf_ = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType ret_ = this.pack(ref destBuf_, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == ret_)
            {
                buffer = destBuf_.getBeginPtr();
                usedSize = destBuf_.getUsedSize();
            }

            return ret_;
        }

        /// <summary>
        /// Writes the fields to destBuf in declaration order. On an error it returns at once, and
        /// any bytes already written stay in the buffer.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType ret_ = TdrError.ErrorType.TDR_NO_ERROR;

            // Normalizes cutVer: 0, or anything above CURRVERSION, becomes CURRVERSION. With both
            // constants at 1, a requested version of 0, 1 or 7 all ends up as 1, so the too-small
            // check below passes.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer )
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            ret_ = destBuf.writeInt32(this.iWorldID);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret_)
            {
                return ret_;
            }
            
            ret_ = destBuf.writeUInt64(this.ullFamilyGID);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret_)
            {
                return ret_;
            }
            
            return ret_;
        }

        /// <summary>
        /// Byte-array entry point for unpacking, with the same argument checks as pack. usedSize is
        /// set from the read buffer even when the inner unpack fails, so after an error it shows
        /// how far reading got.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf_ = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret_ = this.unpack(ref srcBuf_, cutVer);
            usedSize = srcBuf_.getUsedSize();

            return ret_;
        }

        /// <summary>
        /// Reads the fields back in the order pack wrote them. Each read fills its field directly
        /// by ref, so after a failure the earlier fields already hold new values and the later ones
        /// keep their old values.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer )
        {
            TdrError.ErrorType ret_ = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            
            if (BASEVERSION > cutVer )
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            ret_ = srcBuf.readInt32(ref this.iWorldID);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret_)
            {
                return ret_;
            }

            ret_ = srcBuf.readUInt64(ref this.ullFamilyGID);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret_)
            {
                return ret_;
            }

            return ret_;
        }

        /// <summary>
        /// Same argument checks and the same usedSize rule as the byte-array unpack, but delegates
        /// to the load overload.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf_ = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret_ = this.load(ref srcBuf_, cutVer);
            usedSize = srcBuf_.getUsedSize();

            return ret_;
        }

        /// <summary>
        /// Reads the same two fields as unpack. For this class, the only difference is the
        /// disableEndian call on srcBuf before any read.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // srcBuf is passed by ref, so whatever disableEndian changes on it stays in effect for
            // the caller after load returns.
            srcBuf.disableEndian();
            TdrError.ErrorType ret_ = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            
            if (BASEVERSION > cutVer )
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
            ret_ = srcBuf.readInt32(ref this.iWorldID);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret_)
            {
                return ret_;
            }
            
            ret_ = srcBuf.readUInt64(ref this.ullFamilyGID);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret_)
            {
                return ret_;
            }
            
            return ret_;            
        }

        /// <summary>
        /// Renders into a new TdrVisualBuf and returns its text through buffer. The text is
        /// assigned even if rendering stopped early with an error.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf_ = new TdrVisualBuf();
            TdrError.ErrorType ret_ = this.visualize(ref destBuf_, indent, separator);
            buffer = destBuf_.getVisualBuf();
            return ret_;
        }

        /// <summary>
        /// Emits each field through printVariable with its bracketed name and the "{0:d}" decimal
        /// format, stopping at the first error.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret_ = TdrError.ErrorType.TDR_NO_ERROR;
            
            ret_ = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iWorldID]", "{0:d}", this.iWorldID);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret_)
            {
                return ret_;
            }
            
            ret_ = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullFamilyGID]", "{0:d}", this.ullFamilyGID);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret_)
            {
                return ret_;
            }
            
            return ret_;
        }

        /// <summary>
        /// Checks size against the array, wraps the array in a TdrReadBuf and returns whatever the
        /// overload below returns.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
    
            TdrReadBuf srcBuf_ = new TdrReadBuf(ref buffer, size);
    
            TdrError.ErrorType ret_ = this.getSizeInfo(srcBuf_, ref sizeInfo);
            return ret_;
        }

        /// <summary>
        /// Ignores srcBuf and always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO, so neither overload
        /// ever writes sizeInfo.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }

    }


    /// <summary>
    /// Notification with a host side and a guest side. Each side has a world ID, a country ID, a
    /// family GID and a zero-terminated name held in a byte array of LENGTH_szHostFamilyName or
    /// LENGTH_szGuestFamilyName bytes.
    /// </summary>
    public class CSNotifyKuafuFamilyCupWorldID : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        public int iHostWorldID;
        public int iHostCountryID;
        public ulong ullHostFamilyGID;
        /// <summary>
        /// The name is raw bytes ending in a zero. pack sends only the bytes before the first zero
        /// plus one terminator, so anything after that zero in the array is not sent.
        /// </summary>
        public byte[] szHostFamilyName;
        public int iGuestWorldID;
        public int iGuestCountryID;
        public ulong ullGuestFamilyGID;
        public byte[] szGuestFamilyName;
        /// <summary>
        /// Allocates both name arrays at their full 48-byte capacity. unpack and load reuse these
        /// arrays in place when the incoming data fits.
        /// </summary>
        public CSNotifyKuafuFamilyCupWorldID()
        {
            this.szHostFamilyName= new byte[48];
            this.szGuestFamilyName= new byte[48];
        }

        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType ret_ = TdrError.ErrorType.TDR_NO_ERROR;

            return ret_;
        }

        public static readonly uint BASEVERSION = 1;

        public static readonly uint CURRVERSION = 1;

        /// <summary>
        /// Capacity of each name array, terminator included. unpack refuses a length prefix above
        /// this value. pack and load use the literal 48 instead of these constants, so a change in
        /// capacity has to be made in those places too.
        /// </summary>
        public static readonly uint LENGTH_szHostFamilyName = 48;

        public static readonly uint LENGTH_szGuestFamilyName = 48;

        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf_ = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType ret_ = this.pack(ref destBuf_, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == ret_)
            {
                buffer = destBuf_.getBeginPtr();
                usedSize = destBuf_.getUsedSize();
            }

            return ret_;
        }

        /// <summary>
        /// Writes the host fields, then the guest fields. Each name is written as a 4-byte slot
        /// that is filled in afterwards with the byte count, followed by the name bytes and a
        /// single zero. Example: host name "abc" and guest name "xy" give 16 + 4 + 4 = 24 bytes for
        /// the host half and 16 + 4 + 3 = 23 for the guest half, 47 bytes in all.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType ret_ = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer )
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            ret_ = destBuf.writeInt32(this.iHostWorldID);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret_)
            {
                return ret_;
            }
            
            ret_ = destBuf.writeInt32(this.iHostCountryID);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret_)
            {
                return ret_;
            }
            
            ret_ = destBuf.writeUInt64(this.ullHostFamilyGID);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret_)
            {
                return ret_;
            }
            
            // Records where the length slot starts, reserves its 4 bytes, then records where the
            // name itself begins in iSzRef0_. The count is known only after the name has been
            // written.
            int iSzOff0_ = destBuf.getUsedSize();
            ret_ = destBuf.reserve(4);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret_)
            {
                return ret_;
            }

            int iSzRef0_ = destBuf.getUsedSize();
            
            // cstrlen counts the bytes before the first zero. A result of 48 or more fails with
            // TDR_ERR_STR_LEN_TOO_BIG instead of being cut short, so at most 47 name bytes plus
            // the terminator are sent, which fits the 48-byte capacity unpack allows.
            int iStrInfo0_ = TdrTypeUtil.cstrlen(this.szHostFamilyName);
            if (iStrInfo0_ >= 48)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }

            ret_ = destBuf.writeCString(this.szHostFamilyName, iStrInfo0_);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret_)
            {
                return ret_;
            }
            // The terminator is written separately, so the counted bytes always include it. For
            // "abc", writeCString writes 3 bytes and this call writes the 4th.
            ret_ = destBuf.writeUInt8(0);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret_)
            {
                return ret_;
            }
            
            int iCurPos_ = destBuf.getUsedSize();
            // Bytes written since iSzRef0_, which is the name length plus one: 4 for "abc". The
            // value is written into the slot reserved at iSzOff0_, in front of the name.
            int iSzCount0_ = iCurPos_ - iSzRef0_;

            ret_ = destBuf.writeUInt32((uint)iSzCount0_, iSzOff0_);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret_)
            {
                return ret_;
            }
            
            ret_ = destBuf.writeInt32(this.iGuestWorldID);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret_)
            {
                return ret_;
            }
            
            ret_ = destBuf.writeInt32(this.iGuestCountryID);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret_)
            {
                return ret_;
            }
            
            ret_ = destBuf.writeUInt64(this.ullGuestFamilyGID);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret_)
            {
                return ret_;
            }
            
            // The guest name uses the same length-prefix scheme as the host name, with its own
            // offset variables.
            int iSzOff1_ = destBuf.getUsedSize();
            ret_ = destBuf.reserve(4);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret_)
            {
                return ret_;
            }

            int iSzRef1_ = destBuf.getUsedSize();
            
            int iStrInfo1_ = TdrTypeUtil.cstrlen(this.szGuestFamilyName);
            if (iStrInfo1_ >= 48)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }

            ret_ = destBuf.writeCString(this.szGuestFamilyName, iStrInfo1_);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret_)
            {
                return ret_;
            }
            ret_ = destBuf.writeUInt8(0);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret_)
            {
                return ret_;
            }
            
            int iCurPos2_ = destBuf.getUsedSize();
            int iSzCount1_ = iCurPos2_ - iSzRef1_;

            ret_ = destBuf.writeUInt32((uint)iSzCount1_, iSzOff1_);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret_)
            {
                return ret_;
            }
            
            return ret_;
        }

        /// <summary>
        /// Byte-array wrapper with the same checks as pack. usedSize is reported whether the inner
        /// unpack succeeds or fails.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf_ = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret_ = this.unpack(ref srcBuf_, cutVer);
            usedSize = srcBuf_.getUsedSize();

            return ret_;
        }

        /// <summary>
        /// Mirrors pack. Each name is read as a 4-byte count followed by that many bytes. The count
        /// is checked against the remaining input, the 48-byte capacity and a minimum of 1, and the
        /// bytes are checked for a final zero and for where the first zero falls.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer )
        {
            TdrError.ErrorType ret_ = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            
            if (BASEVERSION > cutVer )
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            ret_ = srcBuf.readInt32(ref this.iHostWorldID);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret_)
            {
                return ret_;
            }

            ret_ = srcBuf.readInt32(ref this.iHostCountryID);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret_)
            {
                return ret_;
            }

            ret_ = srcBuf.readUInt64(ref this.ullHostFamilyGID);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret_)
            {
                return ret_;
            }

            uint iCountVar0_ = 0;
            ret_ = srcBuf.readUInt32(ref iCountVar0_);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret_)
            {
                return ret_;
            }
            
            // A count that claims more bytes than remain in the input is rejected before any
            // allocation or copy.
            if ((int)iCountVar0_ > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }

            // The array is replaced only when the count is larger than its current length. With
            // the 48-byte array from the constructor, every count up to 48 fits in place, and the
            // bytes past the count keep their earlier contents. A count above
            // LENGTH_szHostFamilyName fails with TDR_ERR_STR_LEN_TOO_BIG.
            if ((int)iCountVar0_ > this.szHostFamilyName.GetLength(0))
            {
                if ((int)iCountVar0_ <= LENGTH_szHostFamilyName)
                {
                    this.szHostFamilyName = new byte[(int)iCountVar0_];
                }
                else
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                }
            }
            // A count of 0 cannot hold even the terminator. This check also keeps iCountVar0_ - 1
            // below from wrapping around as an unsigned index.
            if (1 > iCountVar0_)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            ret_ = srcBuf.readCString(ref this.szHostFamilyName, (int)iCountVar0_);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret_)
            {
                return ret_;
            }

            // The last byte of the counted block must be the terminator that pack writes.
            if (this.szHostFamilyName[iCountVar0_ - 1] != '\0')
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            // cstrlen stops at the first zero, so the count must equal that length plus one, which
            // rules out a zero inside the name. Example: count 4 with bytes 'a', 0, 'b', 0 passes
            // the check above, but cstrlen gives 1 and 1 + 1 = 2 is not 4, so the result is
            // TDR_ERR_STR_LEN_CONFLICT.
            int iLenVerify0_ = TdrTypeUtil.cstrlen(this.szHostFamilyName) +1;
            if (iCountVar0_ != iLenVerify0_)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            
            ret_ = srcBuf.readInt32(ref this.iGuestWorldID);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret_)
            {
                return ret_;
            }

            ret_ = srcBuf.readInt32(ref this.iGuestCountryID);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret_)
            {
                return ret_;
            }

            ret_ = srcBuf.readUInt64(ref this.ullGuestFamilyGID);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret_)
            {
                return ret_;
            }

            // The guest name goes through the same count, capacity, minimum, terminator and
            // first-zero checks as the host name.
            uint iCountVar1_ = 0;
            ret_ = srcBuf.readUInt32(ref iCountVar1_);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret_)
            {
                return ret_;
            }
            
            if ((int)iCountVar1_ > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }

            if ((int)iCountVar1_ > this.szGuestFamilyName.GetLength(0))
            {
                if ((int)iCountVar1_ <= LENGTH_szGuestFamilyName)
                {
                    this.szGuestFamilyName = new byte[(int)iCountVar1_];
                }
                else
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                }
            }
            if (1 > iCountVar1_)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            ret_ = srcBuf.readCString(ref this.szGuestFamilyName, (int)iCountVar1_);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret_)
            {
                return ret_;
            }

            if (this.szGuestFamilyName[iCountVar1_ - 1] != '\0')
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            int iLenVerify1_ = TdrTypeUtil.cstrlen(this.szGuestFamilyName) +1;
            if (iCountVar1_ != iLenVerify1_)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            
            return ret_;
        }

        /// <summary>
        /// Same argument checks and usedSize rule as the byte-array unpack, but delegates to load.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf_ = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret_ = this.load(ref srcBuf_, cutVer);
            usedSize = srcBuf_.getUsedSize();

            return ret_;
        }

        /// <summary>
        /// Reads a different layout from unpack. Each name is a fixed 48-byte block with no length
        /// prefix, read straight into the array with no terminator or length checks. Bytes produced
        /// by pack, which puts a length in front of each name, are read by unpack and not by load.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            srcBuf.disableEndian();
            TdrError.ErrorType ret_ = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            
            if (BASEVERSION > cutVer )
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            ret_ = srcBuf.readInt32(ref this.iHostWorldID);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret_)
            {
                return ret_;
            }
            
            ret_ = srcBuf.readInt32(ref this.iHostCountryID);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret_)
            {
                return ret_;
            }
            
            ret_ = srcBuf.readUInt64(ref this.ullHostFamilyGID);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret_)
            {
                return ret_;
            }
            
            // The block size is always 48, whatever the name holds. An array shorter than that,
            // which is possible because the field is public, is first replaced by a new
            // LENGTH_szHostFamilyName-byte array so the read has room.
            int iCountVar0_ = 48;
            if (this.szHostFamilyName.GetLength(0) < iCountVar0_)
            {
                this.szHostFamilyName = new byte[(int)LENGTH_szHostFamilyName];
            }
            ret_ = srcBuf.readCString(ref this.szHostFamilyName, iCountVar0_);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret_)
            {
                return ret_;
            }
            
            ret_ = srcBuf.readInt32(ref this.iGuestWorldID);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret_)
            {
                return ret_;
            }
            
            ret_ = srcBuf.readInt32(ref this.iGuestCountryID);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret_)
            {
                return ret_;
            }
            
            ret_ = srcBuf.readUInt64(ref this.ullGuestFamilyGID);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret_)
            {
                return ret_;
            }
            
            // The guest name block is read the same way: exactly 48 bytes, after making sure the
            // array is at least that long.
            int iCountVar1_ = 48;
            if (this.szGuestFamilyName.GetLength(0) < iCountVar1_)
            {
                this.szGuestFamilyName = new byte[(int)LENGTH_szGuestFamilyName];
            }
            ret_ = srcBuf.readCString(ref this.szGuestFamilyName, iCountVar1_);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret_)
            {
                return ret_;
            }
            
            return ret_;            
        }

        /// <summary>
        /// Renders into a new TdrVisualBuf and hands back its text even when an error stopped
        /// rendering partway.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf_ = new TdrVisualBuf();
            TdrError.ErrorType ret_ = this.visualize(ref destBuf_, indent, separator);
            buffer = destBuf_.getVisualBuf();
            return ret_;
        }

        /// <summary>
        /// Numeric fields go through printVariable with "{0:d}", and the name arrays go through
        /// printString. The order is host then guest, matching the declarations.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret_ = TdrError.ErrorType.TDR_NO_ERROR;
            
            ret_ = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iHostWorldID]", "{0:d}", this.iHostWorldID);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret_)
            {
                return ret_;
            }
            
            ret_ = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iHostCountryID]", "{0:d}", this.iHostCountryID);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret_)
            {
                return ret_;
            }
            
            ret_ = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullHostFamilyGID]", "{0:d}", this.ullHostFamilyGID);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret_)
            {
                return ret_;
            }
            
            ret_ = TdrBufUtil.printString(ref destBuf, indent, separator, "[szHostFamilyName]", this.szHostFamilyName);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret_)
            {
                return ret_;
            }
            
            ret_ = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iGuestWorldID]", "{0:d}", this.iGuestWorldID);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret_)
            {
                return ret_;
            }
            
            ret_ = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iGuestCountryID]", "{0:d}", this.iGuestCountryID);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret_)
            {
                return ret_;
            }
            
            ret_ = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullGuestFamilyGID]", "{0:d}", this.ullGuestFamilyGID);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret_)
            {
                return ret_;
            }
            
            ret_ = TdrBufUtil.printString(ref destBuf, indent, separator, "[szGuestFamilyName]", this.szGuestFamilyName);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret_)
            {
                return ret_;
            }
            
            return ret_;
        }

        /// <summary>
        /// Checks the array and size, then returns the overload's result, which is always
        /// TDR_ERR_HAVE_NOT_SET_SIZEINFO.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
    
            TdrReadBuf srcBuf_ = new TdrReadBuf(ref buffer, size);
    
            TdrError.ErrorType ret_ = this.getSizeInfo(srcBuf_, ref sizeInfo);
            return ret_;
        }

        /// <summary>
        /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf or writing sizeInfo.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }

    }

    /// <summary>
    /// Response with an instance ID, a zone ID, a nested XGPosition, then the host and guest GIDs
    /// and names. Like the notification, its names use the length-prefixed layout in pack and
    /// unpack and the fixed 48-byte layout in load.
    /// </summary>
    public class CSResEnterKuafuFamilyCup : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        public ulong ullPWorldInstID;
        public uint dwZoneID;
        /// <summary>
        /// pack, unpack, load and visualize handle this nested structure through its own methods,
        /// at its place in the field order. The constructor allocates it, and every one of those
        /// calls dereferences it, so it must not be set to null.
        /// </summary>
        public XGPosition stPos;
        public ulong ullHostFamilyGID;
        public byte[] szHostFamilyName;
        public ulong ullGuestFamilyGID;
        public byte[] szGuestFamilyName;
        /// <summary>
        /// Allocates stPos and both 48-byte name arrays before any read or write.
        /// </summary>
        public CSResEnterKuafuFamilyCup()
        {
            this.stPos= new XGPosition();
            this.szHostFamilyName= new byte[48];
            this.szGuestFamilyName= new byte[48];
        }

        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType ret_ = TdrError.ErrorType.TDR_NO_ERROR;

            return ret_;
        }

        public static readonly uint BASEVERSION = 1;

        public static readonly uint CURRVERSION = 1;

        public static readonly uint LENGTH_szHostFamilyName = 48;

        public static readonly uint LENGTH_szGuestFamilyName = 48;

        /// <summary>
        /// Same byte-array packing wrapper as the other classes: the arguments are checked first,
        /// and buffer and usedSize change only on success.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf_ = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType ret_ = this.pack(ref destBuf_, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == ret_)
            {
                buffer = destBuf_.getBeginPtr();
                usedSize = destBuf_.getUsedSize();
            }

            return ret_;
        }

        /// <summary>
        /// Write order: ullPWorldInstID (8 bytes), dwZoneID (4), stPos as its own pack writes it,
        /// ullHostFamilyGID (8), the host name with its 4-byte prefix, ullGuestFamilyGID (8), then
        /// the guest name with its prefix. Unlike the notification, no world or country IDs sit
        /// between the names.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType ret_ = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer )
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            ret_ = destBuf.writeUInt64(this.ullPWorldInstID);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret_)
            {
                return ret_;
            }
            
            ret_ = destBuf.writeUInt32(this.dwZoneID);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret_)
            {
                return ret_;
            }
            
            // stPos receives the already normalized cutVer and writes into the same destBuf, so
            // its bytes sit between dwZoneID and ullHostFamilyGID. Its error code is passed
            // straight back.
            ret_ = stPos.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret_)
            {
                return ret_;
            }
            
            ret_ = destBuf.writeUInt64(this.ullHostFamilyGID);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret_)
            {
                return ret_;
            }
            
            // Host name prefix: reserve 4 bytes, write the name and its zero, then fill in the
            // count. For "abc" the count is 4.
            int iSzOff0_ = destBuf.getUsedSize();
            ret_ = destBuf.reserve(4);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret_)
            {
                return ret_;
            }

            int iSzRef0_ = destBuf.getUsedSize();
            
            // The same 48-byte limit as in the notification: a name of 48 or more bytes before the
            // first zero fails instead of being cut short.
            int iStrInfo0_ = TdrTypeUtil.cstrlen(this.szHostFamilyName);
            if (iStrInfo0_ >= 48)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }

            ret_ = destBuf.writeCString(this.szHostFamilyName, iStrInfo0_);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret_)
            {
                return ret_;
            }
            ret_ = destBuf.writeUInt8(0);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret_)
            {
                return ret_;
            }
            
            int iCurPos_ = destBuf.getUsedSize();
            int iSzCount0_ = iCurPos_ - iSzRef0_;

            ret_ = destBuf.writeUInt32((uint)iSzCount0_, iSzOff0_);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret_)
            {
                return ret_;
            }
            
            ret_ = destBuf.writeUInt64(this.ullGuestFamilyGID);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret_)
            {
                return ret_;
            }
            
            // The guest name uses the same reserve, write and fill-in sequence, with its own
            // offsets.
            int iSzOff1_ = destBuf.getUsedSize();
            ret_ = destBuf.reserve(4);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret_)
            {
                return ret_;
            }

            int iSzRef1_ = destBuf.getUsedSize();
            
            int iStrInfo1_ = TdrTypeUtil.cstrlen(this.szGuestFamilyName);
            if (iStrInfo1_ >= 48)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }

            ret_ = destBuf.writeCString(this.szGuestFamilyName, iStrInfo1_);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret_)
            {
                return ret_;
            }
            ret_ = destBuf.writeUInt8(0);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret_)
            {
                return ret_;
            }
            
            int iCurPos2_ = destBuf.getUsedSize();
            int iSzCount1_ = iCurPos2_ - iSzRef1_;

            ret_ = destBuf.writeUInt32((uint)iSzCount1_, iSzOff1_);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret_)
            {
                return ret_;
            }
            
            return ret_;
        }

        /// <summary>
        /// Byte-array unpacking wrapper. usedSize is reported even when the inner unpack fails.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf_ = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret_ = this.unpack(ref srcBuf_, cutVer);
            usedSize = srcBuf_.getUsedSize();

            return ret_;
        }

        /// <summary>
        /// Reads in pack order. stPos.unpack consumes its own bytes from the shared srcBuf before
        /// the host GID is read, so any change to XGPosition's layout moves every later field.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer )
        {
            TdrError.ErrorType ret_ = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            
            if (BASEVERSION > cutVer )
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            ret_ = srcBuf.readUInt64(ref this.ullPWorldInstID);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret_)
            {
                return ret_;
            }

            ret_ = srcBuf.readUInt32(ref this.dwZoneID);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret_)
            {
                return ret_;
            }

            ret_ = stPos.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret_)
            {
                return ret_;
            }

            ret_ = srcBuf.readUInt64(ref this.ullHostFamilyGID);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret_)
            {
                return ret_;
            }

            uint iCountVar0_ = 0;
            ret_ = srcBuf.readUInt32(ref iCountVar0_);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret_)
            {
                return ret_;
            }
            
            if ((int)iCountVar0_ > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }

            // Same in-place reuse and capacity limit as in the notification: counts up to 48 fit
            // the constructor's array, and larger counts fail.
            if ((int)iCountVar0_ > this.szHostFamilyName.GetLength(0))
            {
                if ((int)iCountVar0_ <= LENGTH_szHostFamilyName)
                {
                    this.szHostFamilyName = new byte[(int)iCountVar0_];
                }
                else
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                }
            }
            // A zero count is rejected before the terminator check indexes iCountVar0_ - 1.
            if (1 > iCountVar0_)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            ret_ = srcBuf.readCString(ref this.szHostFamilyName, (int)iCountVar0_);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret_)
            {
                return ret_;
            }

            if (this.szHostFamilyName[iCountVar0_ - 1] != '\0')
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            // The count must be the string length plus one, so a block with an early zero fails
            // with TDR_ERR_STR_LEN_CONFLICT.
            int iLenVerify0_ = TdrTypeUtil.cstrlen(this.szHostFamilyName) +1;
            if (iCountVar0_ != iLenVerify0_)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            
            ret_ = srcBuf.readUInt64(ref this.ullGuestFamilyGID);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret_)
            {
                return ret_;
            }

            // The guest name prefix is read and checked in the same way as the host one.
            uint iCountVar1_ = 0;
            ret_ = srcBuf.readUInt32(ref iCountVar1_);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret_)
            {
                return ret_;
            }
            
            if ((int)iCountVar1_ > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }

            if ((int)iCountVar1_ > this.szGuestFamilyName.GetLength(0))
            {
                if ((int)iCountVar1_ <= LENGTH_szGuestFamilyName)
                {
                    this.szGuestFamilyName = new byte[(int)iCountVar1_];
                }
                else
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                }
            }
            if (1 > iCountVar1_)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            ret_ = srcBuf.readCString(ref this.szGuestFamilyName, (int)iCountVar1_);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret_)
            {
                return ret_;
            }

            if (this.szGuestFamilyName[iCountVar1_ - 1] != '\0')
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            int iLenVerify1_ = TdrTypeUtil.cstrlen(this.szGuestFamilyName) +1;
            if (iCountVar1_ != iLenVerify1_)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            
            return ret_;
        }

        /// <summary>
        /// Wrapper for load with the same checks, reporting usedSize whatever the result.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf_ = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret_ = this.load(ref srcBuf_, cutVer);
            usedSize = srcBuf_.getUsedSize();

            return ret_;
        }

        /// <summary>
        /// Fixed-layout read: disableEndian on srcBuf, the scalar fields, stPos via its own load,
        /// then each name as a 48-byte block with no prefix.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            srcBuf.disableEndian();
            TdrError.ErrorType ret_ = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            
            if (BASEVERSION > cutVer )
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
            ret_ = srcBuf.readUInt64(ref this.ullPWorldInstID);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret_)
            {
                return ret_;
            }
            
            ret_ = srcBuf.readUInt32(ref this.dwZoneID);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret_)
            {
                return ret_;
            }
            
            // stPos is read with load rather than unpack, so the nested structure follows its own
            // fixed layout on the buffer that already had disableEndian called.
            ret_ = stPos.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret_)
            {
                return ret_;
            }
            
            ret_ = srcBuf.readUInt64(ref this.ullHostFamilyGID);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret_)
            {
                return ret_;
            }
            
            // Exactly 48 bytes are read for the name, after making sure the array has at least
            // that many.
            int iCountVar0_ = 48;
            if (this.szHostFamilyName.GetLength(0) < iCountVar0_)
            {
                this.szHostFamilyName = new byte[(int)LENGTH_szHostFamilyName];
            }
            ret_ = srcBuf.readCString(ref this.szHostFamilyName, iCountVar0_);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret_)
            {
                return ret_;
            }
            
            ret_ = srcBuf.readUInt64(ref this.ullGuestFamilyGID);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret_)
            {
                return ret_;
            }
            
            int iCountVar1_ = 48;
            if (this.szGuestFamilyName.GetLength(0) < iCountVar1_)
            {
                this.szGuestFamilyName = new byte[(int)LENGTH_szGuestFamilyName];
            }
            ret_ = srcBuf.readCString(ref this.szGuestFamilyName, iCountVar1_);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret_)
            {
                return ret_;
            }
            
            return ret_;            
        }

        /// <summary>
        /// Renders into a new TdrVisualBuf and returns its text through buffer whatever the result
        /// code.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf_ = new TdrVisualBuf();
            TdrError.ErrorType ret_ = this.visualize(ref destBuf_, indent, separator);
            buffer = destBuf_.getVisualBuf();
            return ret_;
        }

        /// <summary>
        /// Prints the fields in declaration order, with stPos rendered as a nested block between
        /// dwZoneID and the host GID.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret_ = TdrError.ErrorType.TDR_NO_ERROR;
            
            ret_ = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullPWorldInstID]", "{0:d}", this.ullPWorldInstID);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret_)
            {
                return ret_;
            }
            
            ret_ = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwZoneID]", "{0:d}", this.dwZoneID);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret_)
            {
                return ret_;
            }
            
            // Prints a header entry for stPos, using the overload that takes a bool, and then its
            // fields. A non-negative indent goes up by one for the nested fields; a negative
            // indent is passed through unchanged.
            ret_ = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stPos]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret_)
            {
                return ret_;
            }
            if (0 > indent)
            {
                ret_ = this.stPos.visualize(ref destBuf, indent, separator);
            }
            else
            {
                ret_ = this.stPos.visualize(ref destBuf, indent+1, separator);
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != ret_)
            {
                return ret_;
            }
            
            ret_ = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullHostFamilyGID]", "{0:d}", this.ullHostFamilyGID);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret_)
            {
                return ret_;
            }
            
            ret_ = TdrBufUtil.printString(ref destBuf, indent, separator, "[szHostFamilyName]", this.szHostFamilyName);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret_)
            {
                return ret_;
            }
            
            ret_ = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullGuestFamilyGID]", "{0:d}", this.ullGuestFamilyGID);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret_)
            {
                return ret_;
            }
            
            ret_ = TdrBufUtil.printString(ref destBuf, indent, separator, "[szGuestFamilyName]", this.szGuestFamilyName);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret_)
            {
                return ret_;
            }
            
            return ret_;
        }

        /// <summary>
        /// Checks the array and size, wraps them and returns the overload's code, which is always
        /// TDR_ERR_HAVE_NOT_SET_SIZEINFO.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
    
            TdrReadBuf srcBuf_ = new TdrReadBuf(ref buffer, size);
    
            TdrError.ErrorType ret_ = this.getSizeInfo(srcBuf_, ref sizeInfo);
            return ret_;
        }

        /// <summary>
        /// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without touching srcBuf or sizeInfo.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }

    }
}
