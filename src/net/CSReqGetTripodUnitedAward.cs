/*
 * Holds four tripod message bodies: three one-byte requests (claiming the donation reward, asking
 * for the united information, opening the seal level) and the notification that answers with the
 * united information. Each class pairs byte[]-based entry points, which check the array and wrap
 * it in a TdrReadBuf or TdrWriteBuf, with buffer-based overloads that clamp cutVer and then move
 * fields in declaration order. CSNotifyTripodUnitedInfo is the one with real layout. Its pack
 * writes the king name after a 4-byte length slot that is filled in once the string is written,
 * its unpack checks that prefix against the bytes read, and its load reads the name as a fixed
 * 48-byte block instead. visualize turns any of them into indented text, and getSizeInfo is not
 * set up for any of them.
 */
namespace net
{
    /// <summary>
    /// 领取时空鼎捐赠奖励请求
    /// </summary>
    public class CSReqGetTripodUnitedAward : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        /// <summary>
        /// 系统保留
        /// </summary>
        public byte bReserve;
        
        /// <summary>
        /// Both layout versions are 1, so the clamp in pack, unpack and load always settles cutVer
        /// at 1 before the version check.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        
        public static readonly uint CURRVERSION = 1;
        
        /// <summary>
        /// The only field is a byte that needs no setup, so construct returns success without
        /// touching it.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;
            return _ret;
        }
        
        /// <summary>
        /// Entry point for callers holding a raw array; size must not exceed the array length.
        /// buffer and usedSize are written back only after a successful pack, so a failed call
        /// leaves usedSize as passed in.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (((buffer == null) 
                        || ((buffer.GetLength(0) == 0) 
                        || (size > buffer.GetLength(0)))))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrWriteBuf _destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType _ret = pack(ref _destBuf, cutVer);
            if ((_ret == TdrError.ErrorType.TDR_NO_ERROR))
            {
                buffer = _destBuf.getBeginPtr();
                usedSize = _destBuf.getUsedSize();
            }
            return _ret;
        }
        
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;
            // Clamping works like this: 0 asks for the current layout, and anything above
            // CURRVERSION is cut down to it, so 3 becomes 1.
            if (((cutVer == 0) 
                        || (CURRVERSION < cutVer)))
            {
                cutVer = CURRVERSION;
            }
            if ((BASEVERSION > cutVer))
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            _ret = destBuf.writeUInt8(this.bReserve);
            if ((_ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return _ret;
            }
            return _ret;
        }
        
        /// <summary>
        /// Validates the array the same way as pack, then reads the message through a TdrReadBuf
        /// built over it.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (((buffer == null) 
                        || ((buffer.GetLength(0) == 0) 
                        || (size > buffer.GetLength(0)))))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf _srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType _ret = unpack(ref _srcBuf, cutVer);
            // Assigned even on failure, so the caller sees how far reading got before an error.
            usedSize = _srcBuf.getUsedSize();
            return _ret;
        }
        
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (((cutVer == 0) 
                        || (CURRVERSION < cutVer)))
            {
                cutVer = CURRVERSION;
            }
            if ((BASEVERSION > cutVer))
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            _ret = srcBuf.readUInt8(ref this.bReserve);
            if ((_ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return _ret;
            }
            return _ret;
        }
        
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (((buffer == null) 
                        || ((buffer.GetLength(0) == 0) 
                        || (size > buffer.GetLength(0)))))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf _srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType _ret = load(ref _srcBuf, cutVer);
            usedSize = _srcBuf.getUsedSize();
            return _ret;
        }
        
        /// <summary>
        /// Reads the same single field as unpack; the difference is the disableEndian call made on
        /// the reader first.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            srcBuf.disableEndian();
            TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (((cutVer == 0) 
                        || (CURRVERSION < cutVer)))
            {
                cutVer = CURRVERSION;
            }
            if ((BASEVERSION > cutVer))
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            _ret = srcBuf.readUInt8(ref this.bReserve);
            if ((_ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return _ret;
            }
            return _ret;
        }
        
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            // The text is built in a new TdrVisualBuf and handed back through buffer whether or
            // not printing succeeded.
            TdrVisualBuf _destBuf = new TdrVisualBuf();
            TdrError.ErrorType _ret = visualize(ref _destBuf, indent, separator);
            buffer = _destBuf.getVisualBuf();
            return _ret;
        }
        
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;
            // The "{0:d}" format makes bReserve appear as a decimal number under the label
            // [bReserve].
            _ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bReserve]", "{0:d}", this.bReserve);
            if ((_ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return _ret;
            }
            return _ret;
        }
        
        /// <summary>
        /// After the length checks this defers to the overload below, whose result is fixed.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (((buffer.GetLength(0) == 0) 
                        || (size > buffer.GetLength(0))))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf _srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType _ret = getSizeInfo(_srcBuf, ref sizeInfo);
            return _ret;
        }
        
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            // Always TDR_ERR_HAVE_NOT_SET_SIZEINFO, because this message carries no size field to
            // report.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
    
    /// <summary>
    /// 请求时空鼎 申请获取联合信息
    /// </summary>
    public class CSReqTripodUnitedInfo : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        /// <summary>
        /// 系统保留
        /// </summary>
        public byte bReserve;
        
        /// <summary>
        /// BASEVERSION and CURRVERSION are equal, so there is only one layout to read or write.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        
        public static readonly uint CURRVERSION = 1;
        
        /// <summary>
        /// construct has nothing to prepare and returns TDR_NO_ERROR.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;
            return _ret;
        }
        
        /// <summary>
        /// Fails with TDR_ERR_INVALID_BUFFER_PARAMETER for a null or zero-length array, or when
        /// size is larger than the array. Otherwise it packs through a TdrWriteBuf and copies back
        /// the buffer and byte count on success.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (((buffer == null) 
                        || ((buffer.GetLength(0) == 0) 
                        || (size > buffer.GetLength(0)))))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrWriteBuf _destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType _ret = pack(ref _destBuf, cutVer);
            if ((_ret == TdrError.ErrorType.TDR_NO_ERROR))
            {
                buffer = _destBuf.getBeginPtr();
                usedSize = _destBuf.getUsedSize();
            }
            return _ret;
        }
        
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;
            // With CURRVERSION at 1, inputs 0, 1 and 2 all leave cutVer at 1.
            if (((cutVer == 0) 
                        || (CURRVERSION < cutVer)))
            {
                cutVer = CURRVERSION;
            }
            if ((BASEVERSION > cutVer))
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // The request carries just bReserve, and if the write fails its error is returned
            // unchanged.
            _ret = destBuf.writeUInt8(this.bReserve);
            if ((_ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return _ret;
            }
            return _ret;
        }
        
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (((buffer == null) 
                        || ((buffer.GetLength(0) == 0) 
                        || (size > buffer.GetLength(0)))))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf _srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType _ret = unpack(ref _srcBuf, cutVer);
            // Set regardless of _ret, unlike the usedSize in pack.
            usedSize = _srcBuf.getUsedSize();
            return _ret;
        }
        
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (((cutVer == 0) 
                        || (CURRVERSION < cutVer)))
            {
                cutVer = CURRVERSION;
            }
            if ((BASEVERSION > cutVer))
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            _ret = srcBuf.readUInt8(ref this.bReserve);
            if ((_ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return _ret;
            }
            return _ret;
        }
        
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (((buffer == null) 
                        || ((buffer.GetLength(0) == 0) 
                        || (size > buffer.GetLength(0)))))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf _srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType _ret = load(ref _srcBuf, cutVer);
            usedSize = _srcBuf.getUsedSize();
            return _ret;
        }
        
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // disableEndian is called before the version clamp, so it has already taken effect if
            // a later step fails.
            srcBuf.disableEndian();
            TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (((cutVer == 0) 
                        || (CURRVERSION < cutVer)))
            {
                cutVer = CURRVERSION;
            }
            if ((BASEVERSION > cutVer))
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            _ret = srcBuf.readUInt8(ref this.bReserve);
            if ((_ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return _ret;
            }
            return _ret;
        }
        
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            // Wraps the buffer-based visualize and returns its text through buffer.
            TdrVisualBuf _destBuf = new TdrVisualBuf();
            TdrError.ErrorType _ret = visualize(ref _destBuf, indent, separator);
            buffer = _destBuf.getVisualBuf();
            return _ret;
        }
        
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;
            _ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bReserve]", "{0:d}", this.bReserve);
            if ((_ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return _ret;
            }
            return _ret;
        }
        
        /// <summary>
        /// This byte[] overload only validates and wraps the array; the answer comes from the
        /// overload below.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (((buffer.GetLength(0) == 0) 
                        || (size > buffer.GetLength(0))))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf _srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType _ret = getSizeInfo(_srcBuf, ref sizeInfo);
            return _ret;
        }
        
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            // No size information is defined for this message.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
    
    /// <summary>
    /// 通知时空鼎 回应获取联合信息
    /// </summary>
    public class CSNotifyTripodUnitedInfo : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        /// <summary>
        /// 捐赠剩余时间(秒)
        /// </summary>
        public int iUnitedTime;
        
        /// <summary>
        /// 国家ID
        /// </summary>
        public byte bCountryID;
        
        /// <summary>
        /// 执掌者名字
        /// </summary>
        public byte[] szKingName;
        
        /// <summary>
        /// 执掌者职业
        /// </summary>
        public int iKingCharacterType;

        /// <summary>
        /// 是否在领取奖励的时间段内(1是  0否)
        /// </summary>
        public byte bIsInAwardTime;
        
        /// <summary>
        /// Only one layout version exists, so pack, unpack and load clamp any cutVer to 1.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        
        public static readonly uint CURRVERSION = 1;
        
        /// <summary>
        /// Capacity of szKingName in bytes, terminator included. pack accepts at most 47 name
        /// bytes, and unpack accepts a length prefix of at most 48.
        /// </summary>
        public static readonly uint LENGTH_szKingName = 48;
        
        /// <summary>
        /// Starts szKingName at the full 48 bytes, so unpack reallocates only if a caller has
        /// replaced it with a shorter array.
        /// </summary>
        public CSNotifyTripodUnitedInfo()
        {
            this.szKingName = new byte[48];
        }
        
        /// <summary>
        /// Fields keep their C# defaults, and construct does not reset them.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;
            return _ret;
        }
        
        /// <summary>
        /// Validates the array and packs through a TdrWriteBuf. Only on success does it hand back
        /// the buffer and the number of bytes written.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (((buffer == null) 
                        || ((buffer.GetLength(0) == 0) 
                        || (size > buffer.GetLength(0)))))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrWriteBuf _destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType _ret = pack(ref _destBuf, cutVer);
            if ((_ret == TdrError.ErrorType.TDR_NO_ERROR))
            {
                buffer = _destBuf.getBeginPtr();
                usedSize = _destBuf.getUsedSize();
            }
            return _ret;
        }
        
        /// <summary>
        /// Wire order is iUnitedTime, bCountryID, a 4-byte name length, the name bytes plus a zero
        /// terminator, iKingCharacterType, then bIsInAwardTime. unpack reads them back in the same
        /// order.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (((cutVer == 0) 
                        || (CURRVERSION < cutVer)))
            {
                cutVer = CURRVERSION;
            }
            if ((BASEVERSION > cutVer))
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            _ret = destBuf.writeInt32(this.iUnitedTime);
            if ((_ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return _ret;
            }
            _ret = destBuf.writeUInt8(this.bCountryID);
            if ((_ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return _ret;
            }
            // Remembers where the length prefix goes and reserves its 4 bytes now, because the
            // length is known only after the name is written.
            int sizePos = destBuf.getUsedSize();
            _ret = destBuf.reserve(4);
            if ((_ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return _ret;
            }
            int beginPos = destBuf.getUsedSize();
            // realSize is the C-string length from TdrTypeUtil.cstrlen. A value of 48 or more is
            // rejected, so the name plus its terminator fits in LENGTH_szKingName.
            int realSize = TdrTypeUtil.cstrlen(this.szKingName);
            if ((realSize >= 48))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            // Only realSize bytes are written, followed by an explicit zero byte, so the
            // terminator is on the wire even though cstrlen does not count it.
            _ret = destBuf.writeCString(this.szKingName, realSize);
            if ((_ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return _ret;
            }
            _ret = destBuf.writeUInt8(((byte)(0)));
            if ((_ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return _ret;
            }
            // strSize is realSize + 1; for example, a 5-byte name gives 6. That value goes into
            // the 4 bytes reserved at sizePos.
            int strSize = (destBuf.getUsedSize() - beginPos);
            _ret = destBuf.writeUInt32(((uint)(strSize)), sizePos);
            if ((_ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return _ret;
            }
            // The remaining fields follow the string directly, once the length prefix has been
            // filled in.
            _ret = destBuf.writeInt32(this.iKingCharacterType);
            if ((_ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return _ret;
            }
            _ret = destBuf.writeUInt8(this.bIsInAwardTime);
            if ((_ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return _ret;
            }
            return _ret;
        }
        
        /// <summary>
        /// Same checks as pack, but usedSize is reported even on failure.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (((buffer == null) 
                        || ((buffer.GetLength(0) == 0) 
                        || (size > buffer.GetLength(0)))))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf _srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType _ret = unpack(ref _srcBuf, cutVer);
            usedSize = _srcBuf.getUsedSize();
            return _ret;
        }
        
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (((cutVer == 0) 
                        || (CURRVERSION < cutVer)))
            {
                cutVer = CURRVERSION;
            }
            if ((BASEVERSION > cutVer))
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            _ret = srcBuf.readInt32(ref this.iUnitedTime);
            if ((_ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return _ret;
            }
            _ret = srcBuf.readUInt8(ref this.bCountryID);
            if ((_ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return _ret;
            }
            {
                // brsIndex is the length prefix that pack wrote: the name bytes plus the
                // terminator.
                uint brsIndex = 0;
                _ret = srcBuf.readUInt32(ref brsIndex);
                if ((_ret != TdrError.ErrorType.TDR_NO_ERROR))
                {
                    return _ret;
                }
                // The prefix must not claim more bytes than the reader still holds. For example, a
                // prefix of 20 with 10 bytes left fails with TDR_ERR_SHORT_BUF_FOR_READ.
                if (((int)(brsIndex) > srcBuf.getLeftSize()))
                {
                    return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
                }
                // The array is only ever grown, and only up to 48. A prefix above the current
                // length but within LENGTH_szKingName reallocates to exactly that size, while one
                // above 48 is rejected. A prefix at or below the current length reuses the array.
                if (((int)(brsIndex) > this.szKingName.GetLength(0)))
                {
                    if ((brsIndex <= LENGTH_szKingName))
                    {
                        this.szKingName = new byte[brsIndex];
                    }
                    else
                    {
                        return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                    }
                }
                // A zero prefix passes the checks above, so it is refused here, before readCString
                // and before indexing brsIndex - 1.
                if ((brsIndex <= 0))
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
                }
                _ret = srcBuf.readCString(ref this.szKingName, ((int)(brsIndex)));
                if ((_ret != TdrError.ErrorType.TDR_NO_ERROR))
                {
                    return _ret;
                }
                // The last byte read must be the terminator; for example, a prefix of 4 needs byte
                // 3 to be 0.
                if ((this.szKingName[(brsIndex - 1)] != 0))
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
                }
                // The first zero must also be that last byte. For bytes 'A','b','c',0, cstrlen is
                // 3, and 3 + 1 matches a prefix of 4. For 'A',0,'c',0 the sum is 2, and the name
                // is rejected as TDR_ERR_STR_LEN_CONFLICT.
                int cstrLen = (TdrTypeUtil.cstrlen(this.szKingName) + 1);
                if ((brsIndex != cstrLen))
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
                }
            }
            // Read after the string, matching the order that pack used.
            _ret = srcBuf.readInt32(ref this.iKingCharacterType);
            if ((_ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return _ret;
            }
            _ret = srcBuf.readUInt8(ref this.bIsInAwardTime);
            if ((_ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return _ret;
            }
            return _ret;
        }
        
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (((buffer == null) 
                        || ((buffer.GetLength(0) == 0) 
                        || (size > buffer.GetLength(0)))))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf _srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType _ret = load(ref _srcBuf, cutVer);
            usedSize = _srcBuf.getUsedSize();
            return _ret;
        }
        
        /// <summary>
        /// Fixed-layout reader: after disableEndian it reads the same fields as unpack, but the
        /// name has no length prefix and always takes 48 bytes.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            srcBuf.disableEndian();
            TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (((cutVer == 0) 
                        || (CURRVERSION < cutVer)))
            {
                cutVer = CURRVERSION;
            }
            if ((BASEVERSION > cutVer))
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            _ret = srcBuf.readInt32(ref this.iUnitedTime);
            if ((_ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return _ret;
            }
            _ret = srcBuf.readUInt8(ref this.bCountryID);
            if ((_ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return _ret;
            }
            // The fixed name width equals LENGTH_szKingName. The array is regrown to 48 if a
            // caller left a shorter one, so all 48 bytes fit.
            uint brsIndex = 48;
            if ((this.szKingName.GetLength(0) < brsIndex))
            {
                this.szKingName = new byte[LENGTH_szKingName];
            }
            // Unlike unpack, this path makes no terminator or length-conflict checks on the name.
            _ret = srcBuf.readCString(ref this.szKingName, ((int)(brsIndex)));
            if ((_ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return _ret;
            }
            _ret = srcBuf.readInt32(ref this.iKingCharacterType);
            if ((_ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return _ret;
            }
            _ret = srcBuf.readUInt8(ref this.bIsInAwardTime);
            if ((_ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return _ret;
            }
            return _ret;
        }
        
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            // Text goes through a new TdrVisualBuf and is returned through buffer even after a
            // failure.
            TdrVisualBuf _destBuf = new TdrVisualBuf();
            TdrError.ErrorType _ret = visualize(ref _destBuf, indent, separator);
            buffer = _destBuf.getVisualBuf();
            return _ret;
        }
        
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;
            _ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iUnitedTime]", "{0:d}", this.iUnitedTime);
            if ((_ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return _ret;
            }
            _ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bCountryID]", "{0:d}", this.bCountryID);
            if ((_ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return _ret;
            }
            // The name goes through printString, while the other four fields print as decimal
            // numbers with "{0:d}".
            _ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szKingName]", this.szKingName);
            if ((_ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return _ret;
            }
            _ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iKingCharacterType]", "{0:d}", this.iKingCharacterType);
            if ((_ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return _ret;
            }
            _ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bIsInAwardTime]", "{0:d}", this.bIsInAwardTime);
            if ((_ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return _ret;
            }
            return _ret;
        }
        
        /// <summary>
        /// Only validates the array and wraps it; the result is fixed by the overload below.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (((buffer.GetLength(0) == 0) 
                        || (size > buffer.GetLength(0))))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf _srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType _ret = getSizeInfo(_srcBuf, ref sizeInfo);
            return _ret;
        }
        
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            // No size information is defined for this message either.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
    
    /// <summary>
    /// 请求时空鼎 开启封印层
    /// </summary>
    public class CSReqTripodSealLevelOpen : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        /// <summary>
        /// 系统保留
        /// </summary>
        public byte bReserve;
        
        /// <summary>
        /// One layout version exists, so cutVer is clamped to 1 in every read and write path.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        
        public static readonly uint CURRVERSION = 1;
        
        /// <summary>
        /// Returns success without changing bReserve.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;
            return _ret;
        }
        
        /// <summary>
        /// Packs bReserve into the caller's array after the null, empty and oversize checks. On
        /// failure this wrapper assigns neither buffer nor usedSize.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (((buffer == null) 
                        || ((buffer.GetLength(0) == 0) 
                        || (size > buffer.GetLength(0)))))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrWriteBuf _destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType _ret = pack(ref _destBuf, cutVer);
            if ((_ret == TdrError.ErrorType.TDR_NO_ERROR))
            {
                buffer = _destBuf.getBeginPtr();
                usedSize = _destBuf.getUsedSize();
            }
            return _ret;
        }
        
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;
            // For example, cutVer 0 becomes 1, cutVer 1 stays 1, and cutVer 7 is cut down to 1.
            if (((cutVer == 0) 
                        || (CURRVERSION < cutVer)))
            {
                cutVer = CURRVERSION;
            }
            if ((BASEVERSION > cutVer))
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            _ret = destBuf.writeUInt8(this.bReserve);
            if ((_ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return _ret;
            }
            return _ret;
        }
        
        /// <summary>
        /// Reads bReserve from the array through a TdrReadBuf, after the same checks as pack.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (((buffer == null) 
                        || ((buffer.GetLength(0) == 0) 
                        || (size > buffer.GetLength(0)))))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf _srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType _ret = unpack(ref _srcBuf, cutVer);
            // usedSize is assigned whatever the outcome.
            usedSize = _srcBuf.getUsedSize();
            return _ret;
        }
        
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (((cutVer == 0) 
                        || (CURRVERSION < cutVer)))
            {
                cutVer = CURRVERSION;
            }
            if ((BASEVERSION > cutVer))
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            _ret = srcBuf.readUInt8(ref this.bReserve);
            if ((_ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return _ret;
            }
            return _ret;
        }
        
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (((buffer == null) 
                        || ((buffer.GetLength(0) == 0) 
                        || (size > buffer.GetLength(0)))))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf _srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType _ret = load(ref _srcBuf, cutVer);
            usedSize = _srcBuf.getUsedSize();
            return _ret;
        }
        
        /// <summary>
        /// Reads the one field like unpack, after calling disableEndian on the reader.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            srcBuf.disableEndian();
            TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (((cutVer == 0) 
                        || (CURRVERSION < cutVer)))
            {
                cutVer = CURRVERSION;
            }
            if ((BASEVERSION > cutVer))
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            _ret = srcBuf.readUInt8(ref this.bReserve);
            if ((_ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return _ret;
            }
            return _ret;
        }
        
        /// <summary>
        /// Builds the text in a new TdrVisualBuf and returns it through buffer, along with the
        /// result code.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf _destBuf = new TdrVisualBuf();
            TdrError.ErrorType _ret = visualize(ref _destBuf, indent, separator);
            buffer = _destBuf.getVisualBuf();
            return _ret;
        }
        
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;
            // Prints bReserve as a decimal number under the label [bReserve].
            _ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bReserve]", "{0:d}", this.bReserve);
            if ((_ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return _ret;
            }
            return _ret;
        }
        
        /// <summary>
        /// After the length checks, the call always ends in the fixed result below.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (((buffer.GetLength(0) == 0) 
                        || (size > buffer.GetLength(0))))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf _srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType _ret = getSizeInfo(_srcBuf, ref sizeInfo);
            return _ret;
        }
        
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            // Size information is not set for this request.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
