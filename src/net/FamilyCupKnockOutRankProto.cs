/*
 * Defines four binary message structures, each able to write itself into a byte buffer and read
 * itself back. The first carries one Int32, the fourth one Int16, the second a country byte plus
 * two length-prefixed, zero-terminated byte strings, and the third a signed count followed by up
 * to eight of those records. Every type follows the same path: an array-based wrapper checks the
 * caller's buffer, wraps it in a TdrWriteBuf or TdrReadBuf, and hands off to an overload that
 * handles each field in declaration order, stopping at the first non-success ErrorType. The
 * count-plus-records type forwards each of its pack, unpack, load and visualize calls to the
 * matching method on every record it holds. Before each encode or decode, the version argument is
 * normalised against BASEVERSION and CURRVERSION.
 */
using ErrorType = net.TdrError.ErrorType;
#pragma warning disable 1591

namespace net
{
    using System;
    using ErrorType = TdrError.ErrorType;


    /// <summary>
    /// Message with a single Int32 payload; its pack, unpack and load methods each move exactly
    /// that one field and nothing else.
    /// </summary>
    public class CSReqFamilyCupKnockOutRankInfo : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        /// <summary>
        /// Both bounds are 1, so after clamping, every cutVer a caller passes is treated as version
        /// 1.
        /// </summary>
        public static readonly UInt32 BASEVERSION = 1;
        public static readonly UInt32 CURRVERSION = 1;
        public Int32 iReserve;
        public CSReqFamilyCupKnockOutRankInfo()
        {
        }
        /// <summary>
        /// Does no work and reports success; fields keep the values the constructor or a previous
        /// decode left in them.
        /// </summary>
        public ErrorType construct()
        {
            ErrorType iRet = ErrorType.TDR_NO_ERROR;
            return iRet;
        }
        /// <summary>
        /// Rejects a null or empty array, and a size larger than the array. On success it writes
        /// the wrapper's begin pointer back into buffer and reports the bytes written in usedSize;
        /// on failure both stay as the caller passed them.
        /// </summary>
        public ErrorType pack(ref Byte[] buffer, Int32 size, ref Int32 usedSize, UInt32 cutVer)
        {
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > (buffer.GetLength(0))))
            {
                return ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            ErrorType iRet = this.pack(ref destBuf, cutVer);
            if (ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return iRet;
        }
        public ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
        {
            ErrorType iRet = ErrorType.TDR_NO_ERROR;
            // A cutVer of 0 means "current"; any value above CURRVERSION is also lowered to it.
            // For example, cutVer 0 and cutVer 5 both become 1 here.
            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            // Only a version below BASEVERSION is refused. With both constants at 1, a clamped
            // cutVer can never be below it.
            if (BASEVERSION > cutVer)
            {
                return ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            iRet = destBuf.writeInt32(this.iReserve);
            if (ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }
        /// <summary>
        /// Unlike the pack wrapper, it assigns usedSize even when decoding fails, so the caller
        /// learns how far reading got before the error.
        /// </summary>
        public ErrorType unpack(ref Byte[] buffer, Int32 size, ref Int32 usedSize, UInt32 cutVer)
        {
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > (buffer.GetLength(0))))
            {
                return ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            ErrorType iRet = this.unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
        public ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            ErrorType iRet = ErrorType.TDR_NO_ERROR;
            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            iRet = srcBuf.readInt32(ref this.iReserve);
            if (ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }
        /// <summary>
        /// Fixed-layout counterpart of unpack; its buffer checks and usedSize reporting match the
        /// unpack wrapper.
        /// </summary>
        public ErrorType load(ref Byte[] buffer, Int32 size, ref Int32 usedSize, UInt32 cutVer)
        {
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > (buffer.GetLength(0))))
            {
                return ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            ErrorType iRet = this.load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
        public ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            // This buffer setting is applied before any field is read and is the only step that
            // sets load apart from unpack for this type; both then read the same Int32.
            srcBuf.disableEndian();
            ErrorType iRet = ErrorType.TDR_NO_ERROR;
            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            iRet = srcBuf.readInt32(ref this.iReserve);
            if (ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }
        /// <summary>
        /// Builds a fresh TdrVisualBuf and returns its text through buffer even when the inner call
        /// stops with an error, so a partial dump can come back.
        /// </summary>
        public ErrorType visualize(ref System.String buffer, Int32 indent, Char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            ErrorType iRet = this.visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return iRet;
        }
        public ErrorType visualize(ref TdrVisualBuf destBuf, Int32 indent, Char separator)
        {
            ErrorType iRet = ErrorType.TDR_NO_ERROR;

            // The field is printed in decimal under its bracketed name.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iReserve]", "{0:d}", this.iReserve);
            if (ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }

        /// <summary>
        /// This wrapper checks only the array length and size before building a read buffer. Its
        /// result is whatever the buffer overload returns.
        /// </summary>
        public ErrorType getSizeInfo(Byte[] buffer, Int32 size, ref UInt32 sizeInfo)
        {
            if ((0 == buffer.GetLength(0)) || (size > (buffer.GetLength(0))))
            {
                return ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
        }
        /// <summary>
        /// Ignores srcBuf and always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO, so sizeInfo is never
        /// written.
        /// </summary>
        public ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
        {
            return (ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO);
        }
    }

    /// <summary>
    /// Record made of a country byte and two byte strings. pack and unpack give each string a
    /// UInt32 length prefix; load reads each as a fixed 48-byte block with no prefix.
    /// </summary>
    public class FamilyCupKnockOutRankInfoForClient : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        public static readonly UInt32 BASEVERSION = 1;
        public static readonly UInt32 CURRVERSION = 1;
        public byte bCountryID;
        public Byte[] szFamilyName;
        /// <summary>
        /// Upper bound used when unpack has to grow an array for an incoming string; a prefix above
        /// this value is refused.
        /// </summary>
        public static readonly UInt32 LENGTH_szFamilyName = 48;
        public Byte[] szMasterName;
        public static readonly UInt32 LENGTH_szMasterName = 48;
        public FamilyCupKnockOutRankInfoForClient()
        {
            // Both string arrays start at full capacity, so in the normal case unpack never
            // reallocates them.
            this.szFamilyName = new Byte[48];
            this.szMasterName = new Byte[48];
        }
        public ErrorType construct()
        {
            ErrorType iRet = ErrorType.TDR_NO_ERROR;
            return iRet;
        }
        public ErrorType pack(ref Byte[] buffer, Int32 size, ref Int32 usedSize, UInt32 cutVer)
        {
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > (buffer.GetLength(0))))
            {
                return ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            ErrorType iRet = this.pack(ref destBuf, cutVer);
            if (ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return iRet;
        }
        /// <summary>
        /// Writes the country byte, then each string as a prefix followed by its bytes and a
        /// terminator; the order of the two strings must match unpack.
        /// </summary>
        public ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
        {
            ErrorType iRet = ErrorType.TDR_NO_ERROR;
            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            iRet = destBuf.writeUInt8(this.bCountryID);
            if (ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // Remembers where the length prefix will go, because the string's encoded size is only
            // known after its bytes are written.
            int SizeInfoPosBegin_szFamilyName = destBuf.getUsedSize();
            // Leaves room for the UInt32 prefix now; it is filled in further down once the size is
            // known.
            iRet = destBuf.reserve(sizeof(UInt32));
            if (ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet; ;
            }
            int DataPosBegin_szFamilyName = destBuf.getUsedSize();
            // The string may use at most 47 bytes, so that with the terminator it fits the 48-byte
            // field. A 48-byte name with no zero inside gives a length of 48 and is refused.
            int lenBuf_szFamilyName = TdrTypeUtil.cstrlen(this.szFamilyName);
            if (lenBuf_szFamilyName >= 48)
            {
                return ErrorType.TDR_ERR_STR_LEN_TOO_BIG; ;
            }
            // Writes only the bytes before the terminator; the zero byte is written separately
            // just below.
            iRet = destBuf.writeCString(this.szFamilyName, lenBuf_szFamilyName);
            if (ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = destBuf.writeUInt8(0);
            if (ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // The measured size counts the terminator. For example, "abc" writes 3 bytes plus the
            // zero byte, so the prefix holds 4.
            int SizeInfo_szFamilyName = destBuf.getUsedSize() - DataPosBegin_szFamilyName;
            // Fills in the placeholder reserved earlier at its saved position; data already
            // written after it is left alone.
            iRet = destBuf.writeUInt32((uint)SizeInfo_szFamilyName, SizeInfoPosBegin_szFamilyName);
            if (ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // The second string goes through the same reserve, measure, write and back-fill steps,
            // in its own prefix slot.
            int SizeInfoPosBegin_szMasterName = destBuf.getUsedSize();
            iRet = destBuf.reserve(sizeof(UInt32));
            if (ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet; ;
            }
            int DataPosBegin_szMasterName = destBuf.getUsedSize();
            int lenBuf_szMasterName = TdrTypeUtil.cstrlen(this.szMasterName);
            if (lenBuf_szMasterName >= 48)
            {
                return ErrorType.TDR_ERR_STR_LEN_TOO_BIG; ;
            }
            iRet = destBuf.writeCString(this.szMasterName, lenBuf_szMasterName);
            if (ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = destBuf.writeUInt8(0);
            if (ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            int SizeInfo_szMasterName = destBuf.getUsedSize() - DataPosBegin_szMasterName;
            iRet = destBuf.writeUInt32((uint)SizeInfo_szMasterName, SizeInfoPosBegin_szMasterName);
            if (ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }
        public ErrorType unpack(ref Byte[] buffer, Int32 size, ref Int32 usedSize, UInt32 cutVer)
        {
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > (buffer.GetLength(0))))
            {
                return ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            ErrorType iRet = this.unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
        /// <summary>
        /// Reads fields in the same order pack writes them and checks each string prefix against
        /// the remaining input, the array capacity, and the bytes actually read.
        /// </summary>
        public ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            ErrorType iRet = ErrorType.TDR_NO_ERROR;
            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            iRet = srcBuf.readUInt8(ref this.bCountryID);
            if (ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            UInt32 SizeInfoszFamilyName = 0;
            // This prefix is the byte count of the string including its terminator, as written by
            // pack.
            iRet = srcBuf.readUInt32(ref SizeInfoszFamilyName);
            if (ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // A prefix larger than the unread input is refused before any string bytes are copied.
            if (SizeInfoszFamilyName > srcBuf.getLeftSize())
            {
                return ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            // The array is replaced only when it is smaller than the prefix. A prefix up to 48
            // gets an exactly sized array; anything larger fails. With the default 48-byte array,
            // a prefix of 49 reaches the else branch.
            if (SizeInfoszFamilyName > this.szFamilyName.GetLength(0))
            {
                if (SizeInfoszFamilyName <= FamilyCupKnockOutRankInfoForClient.LENGTH_szFamilyName)
                {
                    this.szFamilyName = new Byte[SizeInfoszFamilyName];
                }
                else
                {
                    return ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                }
            }
            // A zero prefix cannot hold even the terminator, and the index check below would go
            // out of range, so it is refused first.
            if (1 > SizeInfoszFamilyName)
            {
                return ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            iRet = srcBuf.readCString(ref this.szFamilyName, (int)SizeInfoszFamilyName);
            if (ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // The last byte covered by the prefix must be the zero terminator.
            if (0 != this.szFamilyName[SizeInfoszFamilyName - 1])
            {
                return ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            // The string's length plus one must equal the prefix. For "abc" read with prefix 4,
            // the length is 3, plus 1 is 4, so it passes. An early zero, as in "a\0c\0", gives 2
            // and fails.
            int actualLen_szFamilyName = TdrTypeUtil.cstrlen(this.szFamilyName) + 1;
            if (SizeInfoszFamilyName != actualLen_szFamilyName)
            {
                return ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            // The second string is checked the same way, using its own prefix and array.
            UInt32 SizeInfoszMasterName = 0;
            iRet = srcBuf.readUInt32(ref SizeInfoszMasterName);
            if (ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            if (SizeInfoszMasterName > srcBuf.getLeftSize())
            {
                return ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            if (SizeInfoszMasterName > this.szMasterName.GetLength(0))
            {
                if (SizeInfoszMasterName <= FamilyCupKnockOutRankInfoForClient.LENGTH_szMasterName)
                {
                    this.szMasterName = new Byte[SizeInfoszMasterName];
                }
                else
                {
                    return ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                }
            }
            if (1 > SizeInfoszMasterName)
            {
                return ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            iRet = srcBuf.readCString(ref this.szMasterName, (int)SizeInfoszMasterName);
            if (ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            if (0 != this.szMasterName[SizeInfoszMasterName - 1])
            {
                return ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            int actualLen_szMasterName = TdrTypeUtil.cstrlen(this.szMasterName) + 1;
            if (SizeInfoszMasterName != actualLen_szMasterName)
            {
                return ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            return iRet;
        }
        public ErrorType load(ref Byte[] buffer, Int32 size, ref Int32 usedSize, UInt32 cutVer)
        {
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > (buffer.GetLength(0))))
            {
                return ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            ErrorType iRet = this.load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
        /// <summary>
        /// Fixed-layout read: a country byte, then two 48-byte string blocks, with no length
        /// prefixes and no terminator checks.
        /// </summary>
        public ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            srcBuf.disableEndian();
            ErrorType iRet = ErrorType.TDR_NO_ERROR;
            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            iRet = srcBuf.readUInt8(ref this.bCountryID);
            if (ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // The block size is always 48, whatever the string's length; padding after the
            // terminator is read into the array as well.
            int SizeInfoszFamilyName = sizeof(Byte) * 48;
            // Restores a full 48-byte array if an earlier unpack left a shorter one, so the
            // fixed-size read has room.
            if (this.szFamilyName.GetLength(0) < SizeInfoszFamilyName)
            {
                this.szFamilyName = new Byte[FamilyCupKnockOutRankInfoForClient.LENGTH_szFamilyName];
            }
            iRet = srcBuf.readCString(ref this.szFamilyName, SizeInfoszFamilyName);
            if (ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // Same fixed 48-byte read for the second string, right after the first block.
            int SizeInfoszMasterName = sizeof(Byte) * 48;
            if (this.szMasterName.GetLength(0) < SizeInfoszMasterName)
            {
                this.szMasterName = new Byte[FamilyCupKnockOutRankInfoForClient.LENGTH_szMasterName];
            }
            iRet = srcBuf.readCString(ref this.szMasterName, SizeInfoszMasterName);
            if (ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }
        public ErrorType visualize(ref System.String buffer, Int32 indent, Char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            ErrorType iRet = this.visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return iRet;
        }
        public ErrorType visualize(ref TdrVisualBuf destBuf, Int32 indent, Char separator)
        {
            ErrorType iRet = ErrorType.TDR_NO_ERROR;

            // The country byte is printed as two-digit hex; for example 7 prints as 0x07.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bCountryID]", "0x{0:x2}", this.bCountryID);
            if (ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // Strings are printed through printString, which receives the whole array, including
            // any bytes after the terminator.
            iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szFamilyName]", this.szFamilyName);
            if (ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szMasterName]", this.szMasterName);
            if (ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }

        public ErrorType getSizeInfo(Byte[] buffer, Int32 size, ref UInt32 sizeInfo)
        {
            if ((0 == buffer.GetLength(0)) || (size > (buffer.GetLength(0))))
            {
                return ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
        }
        /// <summary>
        /// As in the other types, this always reports that size info is not set.
        /// </summary>
        public ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
        {
            return (ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO);
        }
    }
    /// <summary>
    /// Response-style container: a signed count followed by up to eight records. pack and unpack
    /// handle only the first nFamilyCount records; load always handles eight.
    /// </summary>
    public class CSResFamilyCupKnockOutRankInfo : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        public static readonly UInt32 BASEVERSION = 1;
        public static readonly UInt32 CURRVERSION = 1;
        public Int16 nFamilyCount;
        public FamilyCupKnockOutRankInfoForClient[] astFamilyCupGroupRankInfo;
        /// <summary>
        /// Pre-fills all eight slots with empty records so pack, load and visualize can index them
        /// without null checks.
        /// </summary>
        public CSResFamilyCupKnockOutRankInfo()
        {
            this.astFamilyCupGroupRankInfo = new FamilyCupKnockOutRankInfoForClient[8];
            for (int i = 0; i < 8; ++i)
            {
                this.astFamilyCupGroupRankInfo[i] = new FamilyCupKnockOutRankInfoForClient();
            }

        }
        public ErrorType construct()
        {
            ErrorType iRet = ErrorType.TDR_NO_ERROR;
            return iRet;
        }
        public ErrorType pack(ref Byte[] buffer, Int32 size, ref Int32 usedSize, UInt32 cutVer)
        {
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > (buffer.GetLength(0))))
            {
                return ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            ErrorType iRet = this.pack(ref destBuf, cutVer);
            if (ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return iRet;
        }
        /// <summary>
        /// Writes the count, validates it, then packs the first nFamilyCount records in index order
        /// using the same cutVer.
        /// </summary>
        public ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
        {
            ErrorType iRet = ErrorType.TDR_NO_ERROR;
            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // The count goes out before it is validated, so a rejected count still leaves its two
            // bytes in destBuf.
            iRet = destBuf.writeInt16(this.nFamilyCount);
            if (ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // Valid counts are 0 to 8. A negative value and a value above 8 give different errors.
            if (0 > nFamilyCount)
            {
                return (ErrorType.TDR_ERR_MINUS_REFER_VALUE);
            }
            if (8 < nFamilyCount)
            {
                return (ErrorType.TDR_ERR_REFER_SURPASS_COUNT);
            }
            // Also refuses a count larger than the array actually held, which can happen if an
            // earlier unpack shrank it.
            if (this.astFamilyCupGroupRankInfo.Length < nFamilyCount)
            {
                return (ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT);
            }
            // Records at index nFamilyCount and beyond are not written; with a count of 0, only
            // the count itself is packed.
            for (int i = 0; i < nFamilyCount; ++i)
            {
                iRet = this.astFamilyCupGroupRankInfo[i].pack(ref destBuf, cutVer);
                if (ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            return iRet;
        }
        public ErrorType unpack(ref Byte[] buffer, Int32 size, ref Int32 usedSize, UInt32 cutVer)
        {
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > (buffer.GetLength(0))))
            {
                return ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            ErrorType iRet = this.unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
        /// <summary>
        /// Reads the count, checks that it is in 0 to 8, makes sure enough records exist, then
        /// unpacks that many in order.
        /// </summary>
        public ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            ErrorType iRet = ErrorType.TDR_NO_ERROR;
            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            iRet = srcBuf.readInt16(ref this.nFamilyCount);
            if (ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            if (0 > nFamilyCount)
            {
                return (ErrorType.TDR_ERR_MINUS_REFER_VALUE);
            }
            if (8 < nFamilyCount)
            {
                return (ErrorType.TDR_ERR_REFER_SURPASS_COUNT);
            }
            // Reallocates only when the current array is shorter than the count, and then sizes it
            // to exactly the count; an array with eight slots is kept as is.
            if (this.astFamilyCupGroupRankInfo.Length < nFamilyCount)
            {
                this.astFamilyCupGroupRankInfo = new FamilyCupKnockOutRankInfoForClient[nFamilyCount];
                for (int i = 0; i < nFamilyCount; ++i)
                {
                    this.astFamilyCupGroupRankInfo[i] = new FamilyCupKnockOutRankInfoForClient();
                }
            }
            // Slots at or beyond the count are not touched and keep whatever a previous decode
            // left in them.
            for (int i = 0; i < nFamilyCount; ++i)
            {
                iRet = this.astFamilyCupGroupRankInfo[i].unpack(ref srcBuf, cutVer);
                if (ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            return iRet;
        }
        public ErrorType load(ref Byte[] buffer, Int32 size, ref Int32 usedSize, UInt32 cutVer)
        {
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > (buffer.GetLength(0))))
            {
                return ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            ErrorType iRet = this.load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
        /// <summary>
        /// Fixed-layout read of the count and exactly eight records, each through the record's own
        /// load.
        /// </summary>
        public ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            srcBuf.disableEndian();
            ErrorType iRet = ErrorType.TDR_NO_ERROR;
            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // Here the count is read but not range-checked; it does not decide how many records
            // are read.
            iRet = srcBuf.readInt16(ref this.nFamilyCount);
            if (ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // Brings the array back to eight records if an earlier unpack left it shorter, since
            // the loop below always indexes 0 to 7.
            if (this.astFamilyCupGroupRankInfo.Length < 8)
            {
                this.astFamilyCupGroupRankInfo = new FamilyCupKnockOutRankInfoForClient[8];
                for (int i = 0; i < 8; ++i)
                {
                    this.astFamilyCupGroupRankInfo[i] = new FamilyCupKnockOutRankInfoForClient();
                }
            }
            // Reads all eight records regardless of nFamilyCount, so the input must contain eight
            // fixed-size records.
            for (int i = 0; i < 8; ++i)
            {
                iRet = this.astFamilyCupGroupRankInfo[i].load(ref srcBuf, cutVer);
                if (ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            return iRet;
        }
        public ErrorType visualize(ref System.String buffer, Int32 indent, Char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            ErrorType iRet = this.visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return iRet;
        }
        /// <summary>
        /// Prints the count, applies the same 0 to 8 checks as pack, and then prints each of the
        /// first nFamilyCount records under an indexed heading.
        /// </summary>
        public ErrorType visualize(ref TdrVisualBuf destBuf, Int32 indent, Char separator)
        {
            ErrorType iRet = ErrorType.TDR_NO_ERROR;

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nFamilyCount]", "{0:d}", this.nFamilyCount);
            if (ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            if (0 > nFamilyCount)
            {
                return (ErrorType.TDR_ERR_MINUS_REFER_VALUE);
            }
            if (8 < nFamilyCount)
            {
                return (ErrorType.TDR_ERR_REFER_SURPASS_COUNT);
            }
            for (int i=0; i<nFamilyCount; i++)
            {
                // Null slots are skipped without output, so the printed list can have gaps in its
                // indices.
                if (null == this.astFamilyCupGroupRankInfo[i]) continue;
                iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astFamilyCupGroupRankInfo]", i, true);
                if (ErrorType.TDR_NO_ERROR != iRet )
                {
                    return iRet;
                }
                // A negative indent is passed to the records unchanged; otherwise each record is
                // printed one level deeper than the heading.
                if (0 > indent)
                {
                    iRet = this.astFamilyCupGroupRankInfo[i].visualize(ref destBuf, indent, separator); ;
                }
                else
                {
                    iRet = this.astFamilyCupGroupRankInfo[i].visualize(ref destBuf, indent + 1, separator); ;
                }
                if (ErrorType.TDR_NO_ERROR != iRet )
                {
                    return iRet;
                }
            }

            return iRet;
        }

        public ErrorType getSizeInfo(Byte[] buffer, Int32 size, ref UInt32 sizeInfo)
        {
            if ((0 == buffer.GetLength(0)) || (size > (buffer.GetLength(0))))
            {
                return ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
        }
        public ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
        {
            return (ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO);
        }
    }

    /// <summary>
    /// Message with a single Int16 field; all its methods follow the same one-field pattern as the
    /// Int32 type above.
    /// </summary>
    public class CSReqFamilyCupApplyFamilyInfo : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        public static readonly UInt32 BASEVERSION = 1;
        public static readonly UInt32 CURRVERSION = 1;
        public Int16 nPageIndex;
        public CSReqFamilyCupApplyFamilyInfo()
        {
        }
        public ErrorType construct()
        {
            ErrorType iRet = ErrorType.TDR_NO_ERROR;
            return iRet;
        }
        public ErrorType pack(ref Byte[] buffer, Int32 size, ref Int32 usedSize, UInt32 cutVer)
        {
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > (buffer.GetLength(0))))
            {
                return ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            ErrorType iRet = this.pack(ref destBuf, cutVer);
            if (ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return iRet;
        }
        /// <summary>
        /// With only one field, a successful pack writes two bytes for the Int16 and nothing else.
        /// </summary>
        public ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
        {
            ErrorType iRet = ErrorType.TDR_NO_ERROR;
            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            iRet = destBuf.writeInt16(this.nPageIndex);
            if (ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }
        public ErrorType unpack(ref Byte[] buffer, Int32 size, ref Int32 usedSize, UInt32 cutVer)
        {
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > (buffer.GetLength(0))))
            {
                return ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            ErrorType iRet = this.unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
        /// <summary>
        /// Reads the one Int16; as with every unpack here, cutVer is clamped to 1 before the read.
        /// </summary>
        public ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            ErrorType iRet = ErrorType.TDR_NO_ERROR;
            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            iRet = srcBuf.readInt16(ref this.nPageIndex);
            if (ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }
        public ErrorType load(ref Byte[] buffer, Int32 size, ref Int32 usedSize, UInt32 cutVer)
        {
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > (buffer.GetLength(0))))
            {
                return ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            ErrorType iRet = this.load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
        /// <summary>
        /// Same single Int16 read as unpack, after the same buffer setting used by every load in
        /// this file.
        /// </summary>
        public ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            srcBuf.disableEndian();
            ErrorType iRet = ErrorType.TDR_NO_ERROR;
            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            iRet = srcBuf.readInt16(ref this.nPageIndex);
            if (ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }
        public ErrorType visualize(ref System.String buffer, Int32 indent, Char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            ErrorType iRet = this.visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return iRet;
        }
        public ErrorType visualize(ref TdrVisualBuf destBuf, Int32 indent, Char separator)
        {
            ErrorType iRet = ErrorType.TDR_NO_ERROR;

            // The page index is printed in decimal.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nPageIndex]", "{0:d}", this.nPageIndex);
            if (ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }

        public ErrorType getSizeInfo(Byte[] buffer, Int32 size, ref UInt32 sizeInfo)
        {
            if ((0 == buffer.GetLength(0)) || (size > (buffer.GetLength(0))))
            {
                return ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
        }
        /// <summary>
        /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf.
        /// </summary>
        public ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
        {
            return (ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO);
        }
    }

}
#pragma warning restore 1591
