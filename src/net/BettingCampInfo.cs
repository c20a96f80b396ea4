/*
 * Serializes one camp record in three forms. pack writes a compact form with a length-prefixed
 * name. unpack reads that form back and checks the prefix against the bytes it describes. load
 * reads a fixed layout that has a 48-byte name slot and no prefix. Each byte-array overload checks
 * the buffer, wraps it in a TdrWriteBuf or TdrReadBuf, and delegates to the buffer overload, which
 * clamps cutVer and then handles the fields in declaration order; visualize renders the same
 * fields as text.
 */
using System;

namespace net
{
    public class BettingCampInfo : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        public static readonly uint BASEVERSION = 0x00000001;
        public static readonly uint CURRVERSION = 0x00000001;
        /// <summary>
        /// Capacity of the name in bytes, counting its zero terminator. pack accepts at most 47
        /// name bytes, unpack accepts a prefix of at most 48, and load always reads a slot of
        /// exactly this size.
        /// </summary>
        public static readonly uint LENGTH_szCampName = 48;
        public UInt64 ullCampID;        /// 阵营ID
        /// <summary>
        /// Zero-terminated name bytes. The constructor sizes this array to LENGTH_szCampName, and
        /// unpack and load only ever replace it with a larger array.
        /// </summary>
        public byte[] szCampName;       
        /// <summary>
        /// pack, unpack and load all handle bResult, bLikeMoneyType and ullLikeMoneyCnt after the
        /// name, in this order, so reordering these fields changes the wire layout.
        /// </summary>
        public byte bResult;            
        public byte bLikeMoneyType; 
        public UInt64 ullLikeMoneyCnt;

        /// <summary>
        /// Allocates the 48-byte name buffer up front, so pack can measure it and unpack and load
        /// can normally read into it without reallocating.
        /// </summary>
        public BettingCampInfo()
        {
            szCampName = new byte[48];
        }
        /// <summary>
        /// Performs no initialization and always reports TDR_NO_ERROR.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType eRet = TdrError.ErrorType.TDR_NO_ERROR;

            return eRet;
        }

        /// <summary>
        /// Rejects a null or empty array, or a size larger than the array, before wrapping it.
        /// buffer and usedSize are updated only on success, so after a failure usedSize keeps the
        /// caller's value.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
	
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

            TdrError.ErrorType eRet = pack(ref destBuf, cutVer);

            if (TdrError.ErrorType.TDR_NO_ERROR == eRet)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return eRet;
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType eRet = TdrError.ErrorType.TDR_NO_ERROR;

            // Clamps the requested version: 0, or anything above CURRVERSION, becomes CURRVERSION,
            // so cutVer 0 and cutVer 7 both become 1. The clamped value is then compared with
            // BASEVERSION.
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }


            eRet = destBuf.writeUInt64(ullCampID);
            if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
            {
                return eRet;
            }

            // Remembers where the 4-byte length prefix goes and reserves room for it, because the
            // length is known only after the name is written; the later writeUInt32 at curSizePos
            // patches it in place.
            int curSizePos = destBuf.getUsedSize();

            eRet = destBuf.reserve((int)sizeof(uint));
            if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
            {
                return eRet;
            }

            // curUsedSize marks the first name byte, so the prefix counts the name and its
            // terminator but not the prefix itself.
            int curUsedSize = destBuf.getUsedSize();

            // A length of 48 or more is rejected so that the terminator written next still fits
            // within LENGTH_szCampName.
            int csize = TdrTypeUtil.cstrlen(szCampName);
            if (csize >= LENGTH_szCampName)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }

            eRet = destBuf.writeCString(szCampName, csize);
            if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
            {
                return eRet;
            }

            // Writes the terminator explicitly, because unpack requires the last prefixed byte to
            // be zero and the prefix to equal the string length plus one.
            eRet = destBuf.writeUInt8(0);
            if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
            {
                return eRet;
            }

            // Worked example, with writeCString emitting the csize name bytes: a 5-byte name gives
            // u32Count 6, and the whole record is 8 + 4 + 6 + 1 + 1 + 8 = 28 bytes.
            uint u32Count = (uint)(destBuf.getUsedSize() - curUsedSize);
            eRet = destBuf.writeUInt32(u32Count, curSizePos);
            if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
            {
                return eRet;
            }

            eRet = destBuf.writeUInt8(bResult);
            if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
            {
                return eRet;
            }

            eRet = destBuf.writeUInt8(bLikeMoneyType);
            if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
            {
                return eRet;
            }

            eRet = destBuf.writeUInt64(ullLikeMoneyCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
            {
                return eRet;
            }



            return eRet;
        }

        /// <summary>
        /// Unlike pack, this assigns usedSize even when decoding fails, reporting how far the
        /// reader got.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
	
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType eRet = unpack(ref srcBuf, cutVer);

            usedSize = srcBuf.getUsedSize();

            return eRet;
        }

        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType eRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }


            eRet = srcBuf.readUInt64(ref ullCampID);
            if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
            {
                return eRet;
            }


            // majorVersion holds the name's length prefix read from the buffer, not a version
            // number.
            uint majorVersion = 0;

            eRet = srcBuf.readUInt32(ref majorVersion);
            if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
            {
                return eRet;
            }
  
            // The prefix may not exceed the unread bytes, so a corrupt prefix fails before any
            // allocation or string read.
            if ((int)majorVersion > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }


            // A name array that is too small is replaced by one of exactly the prefix length, up
            // to the 48-byte limit. A longer prefix is rejected, and an array that is already
            // large enough is reused as is.
            if ((int)majorVersion > szCampName.GetLength(0))
            {
                if (majorVersion <= LENGTH_szCampName)
                {
                    szCampName = new byte[majorVersion];
                }
                else
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                }
            }

            // A zero prefix is rejected: it leaves no room for the terminator, and the checks
            // below index majorVersion - 1.
            if (1 > majorVersion)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            eRet = srcBuf.readCString(ref szCampName, (int)majorVersion);
            if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
            {
                return eRet;
            }

            if ('\0' != (char)szCampName[(int)majorVersion - 1] )
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            // The string must end exactly at the prefix. For prefix 6, the bytes abcde plus a zero
            // give 5 + 1 = 6 and pass. The bytes ab, a zero, de and a zero give 2 + 1 = 3 and fail
            // with TDR_ERR_STR_LEN_CONFLICT.
            int csize = TdrTypeUtil.cstrlen(szCampName) + 1;
            if (majorVersion != csize)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            eRet = srcBuf.readUInt8(ref bResult);
            if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
            {
                return eRet;
            }

            eRet = srcBuf.readUInt8(ref bLikeMoneyType);
            if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
            {
                return eRet;
            }

            eRet = srcBuf.readUInt64(ref ullLikeMoneyCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
            {
                return eRet;
            }



            return eRet;
        }

        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
 
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType eRet = load(ref srcBuf, cutVer);

            usedSize = srcBuf.getUsedSize();

            return eRet;
        }


        /// <summary>
        /// Reads the fixed layout with no length prefix: an 8-byte ID, a 48-byte name slot, two
        /// bytes and an 8-byte count, which is 66 bytes if readCString consumes the whole slot.
        /// disableEndian is called on the reader before the first field is read.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            srcBuf.disableEndian();

            TdrError.ErrorType eRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }


            eRet = srcBuf.readUInt64(ref ullCampID);
            if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
            {
                return eRet;
            }

            // The name slot always has size LENGTH_szCampName, whatever the string's length, and a
            // shorter array is replaced so that the read fits.
            int majorVersion = (int)LENGTH_szCampName;
            if (szCampName.GetLength(0) < majorVersion)
            {
                szCampName = new byte[LENGTH_szCampName];
            }

            eRet = srcBuf.readCString(ref szCampName,  majorVersion );
            if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
            {
                return eRet;
            }


            eRet = srcBuf.readUInt8(ref bResult);
            if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
            {
                return eRet;
            }

            eRet = srcBuf.readUInt8(ref bLikeMoneyType);
            if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
            {
                return eRet;
            }

            eRet = srcBuf.readUInt64(ref ullLikeMoneyCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
            {
                return eRet;
            }



            return eRet;
        }

        public TdrError.ErrorType visualize(ref String buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();

            TdrError.ErrorType eRet = visualize( ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();

            return eRet;
        }

        /// <summary>
        /// Prints each field through TdrBufUtil in wire order and stops at the first error. 64-bit
        /// values appear in decimal and byte fields as two hex digits, so bResult 5 shows as 0x05.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType eRet = TdrError.ErrorType.TDR_NO_ERROR;



            eRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullCampID]", "{0:d}", ullCampID);
            if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
            {
                return eRet;
            }

            eRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szCampName]", szCampName);
            if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
            {
                return eRet;
            }

            eRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bResult]", "0x{0:x2}", bResult);
            if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
            {
                return eRet;
            }

            eRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bLikeMoneyType]", "0x{0:x2}", bLikeMoneyType);
            if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
            {
                return eRet;
            }

            eRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullLikeMoneyCnt]", "{0:d}", ullLikeMoneyCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
            {
                return eRet;
            }

            return eRet;
        }
		
        /// <summary>
        /// Checks the array length against size, then defers to the reader overload.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType eRet = getSizeInfo(srcBuf, ref sizeInfo);

            return eRet;
        }

        /// <summary>
        /// sizeInfo is never assigned; this type always answers TDR_ERR_HAVE_NOT_SET_SIZEINFO.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
