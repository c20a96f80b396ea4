/*
 * Serializes four network messages: an add-member request and response, a nickname-change request,
 * and a nickname-change response. The add-member messages carry a count plus up to 40 nested
 * entries. The nickname request carries a 64-bit role id and a zero-terminated byte string of at
 * most 15 bytes, and the nickname response carries only a 32-bit result. In each class, pack
 * writes the fields in declaration order into a TdrWriteBuf, unpack reads them back in the same
 * order, load reads a fixed-size layout after calling disableEndian, and visualize renders them as
 * text. The byte-array overloads wrap the array in a buffer and delegate to the buffer overloads,
 * nested entries delegate to their own methods, and every step returns a TdrError.ErrorType that
 * stops the sequence at the first non-success code.
 */
using UnityEngine;

namespace net
{
    /// <summary>
    /// Add-member request: wMemberNum says how many leading entries of astMemberList pack and
    /// unpack handle, and the array itself serves as a reusable pool of entry objects.
    /// </summary>
    public  class CSReqAddJieYiMember : IPackable, IUnpackable, tsf4g_csharp_interface

{

/// <summary>
/// Preallocates all 40 entries so pack and unpack find an object at every index the 40 limit
/// allows, and unpack can decode into existing objects without allocating.
/// </summary>
public  CSReqAddJieYiMember()

    {

astMemberList = new CSJieYiCreateMemberInfo[40];

for(int i = 0;i< 40;++i)

{

astMemberList[i] = new CSJieYiCreateMemberInfo();

}

}

        /// <summary>
        /// Both versions are 1, so after the clamping in pack, unpack and load every cutVer ends up
        /// as 1: 0 becomes 1, 7 becomes 1, and 1 stays 1.
        /// </summary>
        public static readonly uint BASEVERSION = (uint)1;
        public static readonly uint CURRVERSION = (uint)1;
        /// <summary>
        /// Count of meaningful entries, carried on the wire as a 16-bit unsigned value; pack,
        /// unpack and visualize return TDR_ERR_REFER_SURPASS_COUNT for any value above 40.
        /// </summary>
        public  ushort wMemberNum;
        public  CSJieYiCreateMemberInfo[] astMemberList;
        /// <summary>
        /// Returns success without touching any field; all allocation is done by the constructor.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            return iRet;
        }
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // Rejects a null or empty array, and a size larger than the array, before wrapping it;
            // usedSize is only assigned when packing succeeds.
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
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
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // A cutVer of 0 means the current version, and anything above CURRVERSION is lowered
            // to it, so callers may pass 0 for the latest layout.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // The count is written before it is validated, so a count above 40 or above the array
            // length fails with the 2 count bytes already in destBuf.
            iRet = destBuf.writeUInt16((ushort)wMemberNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // 40 is the maximum entry count; a count of 41 returns TDR_ERR_REFER_SURPASS_COUNT.
            if (40 < wMemberNum)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            // Handles an array replaced by a shorter one: a 3-entry array with wMemberNum 5
            // returns TDR_ERR_VAR_ARRAY_CONFLICT instead of indexing past its end.
            if (astMemberList.Length < wMemberNum)
            {
                return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
            }
            // Only the first wMemberNum entries are written, so with a count of 0 the message is
            // just the 2-byte count.
            for (int i=0; i<wMemberNum; ++i)
            {
                iRet = astMemberList[i].pack(ref destBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                return iRet;
                }

            }
            return iRet;
        }
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
            // usedSize reports the read buffer's used size even when unpack failed, which tells
            // how far reading got.
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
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
            // The count read from the wire overwrites wMemberNum before it is checked, so after a
            // TDR_ERR_REFER_SURPASS_COUNT failure the field still holds the rejected value.
            iRet = srcBuf.readUInt16(ref wMemberNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            if (40 < wMemberNum)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            // The array only ever grows here: the constructor's 40 slots need no allocation for
            // any count up to 40, and an array replaced by a shorter one is rebuilt with exactly
            // wMemberNum fresh entries.
            if (astMemberList.Length < wMemberNum)
            {
                astMemberList = new CSJieYiCreateMemberInfo[wMemberNum];
                for (int i=0; i<wMemberNum; ++i)
                {
                    astMemberList[i] = new CSJieYiCreateMemberInfo();
                }

            }
            // Entries are decoded in place into existing objects; slots at or beyond the count
            // keep whatever they held before.
            for (int i=0; i<wMemberNum; ++i)
            {
                iRet = astMemberList[i].unpack(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                return iRet;
                }

            }
            return iRet;
        }
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }
        /// <summary>
        /// Reads a fixed layout: unlike unpack, it calls disableEndian on the buffer first, does
        /// not check wMemberNum against 40, and always reads all 40 entries, so the stream must
        /// hold 40 entry records whatever the count says.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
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
            iRet = srcBuf.readUInt16(ref wMemberNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // Ensures 40 slots exist, because the loop below indexes every one of them regardless
            // of wMemberNum.
            if (astMemberList.Length < 40)
            {
                astMemberList = new CSJieYiCreateMemberInfo[40];
                for (int i=0; i<40; ++i)
                {
                    astMemberList[i] = new CSJieYiCreateMemberInfo();
                }

            }
            for (int i=0; i<40; ++i)
            {
                iRet = astMemberList[i].load(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                return iRet;
                }

            }
            return iRet;
        }
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            // Renders into a fresh TdrVisualBuf and copies its text into buffer even when an error
            // stopped the rendering partway.
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return iRet;
        }
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // The count is printed before the 40 check, so an oversized count still shows in the
            // output ahead of the returned error.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wMemberNum]", "{0:d}", wMemberNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            if (40 < wMemberNum)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            for (int i = 0; i < wMemberNum; i++)
            {
                // Null slots are skipped rather than treated as errors, so a list with gaps still
                // renders its remaining entries.
                if (null == astMemberList[i])
                {
                continue;
                }
                iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astMemberList]", i, true);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
                // A negative indent is passed down unchanged, while a non-negative one grows by
                // one per nesting level, so entries under indent 2 are printed at indent 3.
                if (0 > indent)
                {
                    iRet = astMemberList[i].visualize(ref destBuf, indent, separator);
                }
                else
                {
                    iRet = astMemberList[i].visualize(ref destBuf, indent + 1, separator);
                }
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }

            }
            return iRet;
        }
        /// <summary>
        /// Validates the array like the other wrappers, then delegates; the buffer overload returns
        /// TDR_ERR_HAVE_NOT_SET_SIZEINFO for every input, so sizeInfo is never assigned.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

            return iRet;
        }
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }


    /// <summary>
    /// Add-member response: same layout rules as the request, but with a signed 32-bit iResult
    /// ahead of the count and CSJieYiMemberInfo entries in the list.
    /// </summary>
    public  class CSResAddJieYiMember : IPackable, IUnpackable, tsf4g_csharp_interface

{

/// <summary>
/// Preallocates all 40 entries so pack and unpack find an object at every index the 40 limit
/// allows.
/// </summary>
public  CSResAddJieYiMember()

    {

astMemberList = new CSJieYiMemberInfo[40];

for(int i = 0;i< 40;++i)

{

astMemberList[i] = new CSJieYiMemberInfo();

}

}

        public static readonly uint BASEVERSION = (uint)1;
        public static readonly uint CURRVERSION = (uint)1;
        /// <summary>
        /// Result code written and read first, as a signed 32-bit value, before the count and the
        /// entries.
        /// </summary>
        public  int iResult;
        public  ushort wMemberNum;
        public  CSJieYiMemberInfo[] astMemberList;
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            return iRet;
        }
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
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
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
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
            // Wire layout is iResult (4 bytes), wMemberNum (2 bytes), then wMemberNum entries;
            // with a count of 0 the message is 6 bytes.
            iRet = destBuf.writeInt32((int)iResult);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = destBuf.writeUInt16((ushort)wMemberNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // Both fields are already in destBuf when this check fails, so a rejected count leaves
            // 6 bytes written.
            if (40 < wMemberNum)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            // A 3-entry array with wMemberNum 5 returns TDR_ERR_VAR_ARRAY_CONFLICT rather than
            // reading past the array.
            if (astMemberList.Length < wMemberNum)
            {
                return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
            }
            for (int i=0; i<wMemberNum; ++i)
            {
                iRet = astMemberList[i].pack(ref destBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                return iRet;
                }

            }
            return iRet;
        }
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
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
            // Fields are read in the same order pack writes them; iResult and wMemberNum keep
            // their new values even when a later step fails.
            iRet = srcBuf.readInt32(ref iResult);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readUInt16(ref wMemberNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            if (40 < wMemberNum)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            // Grows the pool only when it is shorter than the count; with the constructor's 40
            // slots nothing is allocated.
            if (astMemberList.Length < wMemberNum)
            {
                astMemberList = new CSJieYiMemberInfo[wMemberNum];
                for (int i=0; i<wMemberNum; ++i)
                {
                    astMemberList[i] = new CSJieYiMemberInfo();
                }

            }
            // Decodes in place; entries past wMemberNum keep their earlier contents.
            for (int i=0; i<wMemberNum; ++i)
            {
                iRet = astMemberList[i].unpack(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                return iRet;
                }

            }
            return iRet;
        }
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }
        /// <summary>
        /// Fixed layout after disableEndian: iResult, the count, then all 40 entries regardless of
        /// wMemberNum, with no check of the count against 40.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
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
            iRet = srcBuf.readInt32(ref iResult);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readUInt16(ref wMemberNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // Rebuilds a 40-slot pool if the array is shorter, because the loop below reads every
            // slot.
            if (astMemberList.Length < 40)
            {
                astMemberList = new CSJieYiMemberInfo[40];
                for (int i=0; i<40; ++i)
                {
                    astMemberList[i] = new CSJieYiMemberInfo();
                }

            }
            for (int i=0; i<40; ++i)
            {
                iRet = astMemberList[i].load(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                return iRet;
                }

            }
            return iRet;
        }
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return iRet;
        }
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // iResult is printed first as a decimal, matching the order of the wire fields.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iResult]", "{0:d}", iResult);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wMemberNum]", "{0:d}", wMemberNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // The check comes after both fields are printed, so an oversized count is visible in
            // the output before the error returns.
            if (40 < wMemberNum)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            for (int i = 0; i < wMemberNum; i++)
            {
                // Null slots are skipped so the remaining entries still render.
                if (null == astMemberList[i])
                {
                continue;
                }
                iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astMemberList]", i, true);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
                // Negative indent stays as is; otherwise each nested entry is indented one level
                // deeper than the list.
                if (0 > indent)
                {
                    iRet = astMemberList[i].visualize(ref destBuf, indent, separator);
                }
                else
                {
                    iRet = astMemberList[i].visualize(ref destBuf, indent + 1, separator);
                }
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }

            }
            return iRet;
        }
        /// <summary>
        /// Validates the array and delegates; the buffer overload always returns
        /// TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unassigned.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

            return iRet;
        }
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }


    /// <summary>
    /// Nickname-change request: a 64-bit target role id plus a nickname held as a zero-terminated
    /// byte string of at most 15 bytes including the terminator.
    /// </summary>
    public  class CSReqChgJieYiNickName : IPackable, IUnpackable, tsf4g_csharp_interface

{

public  CSReqChgJieYiNickName()

    {

// Starts with 15 bytes, the size load always reads and the most unpack accepts.
szNewNickName = new byte[15];

}

        public static readonly uint BASEVERSION = (uint)1;
        public static readonly uint CURRVERSION = (uint)1;
        public  ulong ullTargetRoleID;
        /// <summary>
        /// Capacity of szNewNickName including the trailing zero byte, so pack allows at most 14
        /// bytes of text.
        /// </summary>
        public static readonly uint LENGTH_szNewNickName = 15;
        public  byte[] szNewNickName;
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            return iRet;
        }
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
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
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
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
            // The 8-byte role id comes first, followed by a 4-byte length prefix, the string bytes
            // and one zero byte.
            iRet = destBuf.writeUInt64((ulong)ullTargetRoleID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // Remembers the offset of the length prefix and reserves its 4 bytes, so the prefix
            // can be back-filled once the string size is known.
            int iCurrDestSize1 = destBuf.getUsedSize();
            iRet = destBuf.reserve(4);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // Marks where the string bytes start, so their written size can be measured as a
            // difference afterwards.
            int iCurrSize1 = destBuf.getUsedSize();
            int iNewNickNameLen1 = TdrTypeUtil.cstrlen(szNewNickName);
            // The limit leaves room for the terminator: a 14-byte name becomes 15 bytes on the
            // wire, while a length of 15 fails with TDR_ERR_STR_LEN_TOO_BIG before anything is
            // copied.
            if (iNewNickNameLen1 >= 15)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            iRet = destBuf.writeCString(szNewNickName, ( int)iNewNickNameLen1);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // The terminator is written explicitly because only iNewNickNameLen1 bytes of the
            // array are copied above.
            iRet = destBuf.writeUInt8((byte)0);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // Starting from an empty buffer, the id fills offsets 0 to 7, the prefix 8 to 11, and
            // a 3-byte name plus its zero fills 12 to 15, so iCountSize1 is 4, 4 is written at
            // offset 8, and 16 bytes are used.
            int iCountSize1 = destBuf.getUsedSize() - iCurrSize1;
            iRet = destBuf.writeUInt32((uint)iCountSize1, iCurrDestSize1);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
            // usedSize is assigned even after a failed unpack, reporting how much was consumed.
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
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
            iRet = srcBuf.readUInt64(ref ullTargetRoleID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            uint iCountSize1 = 0;
            // Reads the 4-byte length prefix that pack back-filled; it counts the string bytes
            // including the zero terminator.
            iRet = srcBuf.readUInt32(ref iCountSize1);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // A prefix promising more bytes than remain fails with TDR_ERR_SHORT_BUF_FOR_READ
            // before any allocation or copy.
            if (iCountSize1 > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }

            // The array grows to exactly the prefix size only when the current one is too short
            // and the prefix is at most 15; a prefix of 16 or more returns
            // TDR_ERR_STR_LEN_TOO_BIG.
            if (iCountSize1 > szNewNickName.GetLength(0))
            {
                if (iCountSize1 <= LENGTH_szNewNickName)
                {
                    szNewNickName = new byte[iCountSize1];
                }
                else
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                }

            }
            // A zero prefix cannot hold even the terminator, and the unsigned index iCountSize1 -
            // 1 below would wrap around.
            if (1 > iCountSize1)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            iRet = srcBuf.readCString(ref szNewNickName, ( int)iCountSize1);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // The last byte read must be zero: a prefix of 4 followed by the bytes a, b, c and 0
            // passes this check.
            if (szNewNickName[iCountSize1 - 1] != 0)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            // The prefix must also equal cstrlen plus one, so a prefix of 4 passes only when
            // cstrlen reports 3, and reports of 1 or 2 fail with TDR_ERR_STR_LEN_CONFLICT.
            int iStringLen = TdrTypeUtil.cstrlen(szNewNickName) + 1;
            if (iCountSize1 != iStringLen)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }


            return iRet;
        }
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }
        /// <summary>
        /// Fixed layout after disableEndian: the 8-byte id followed by exactly 15 string bytes,
        /// with no length prefix and none of unpack's terminator checks.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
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
            iRet = srcBuf.readUInt64(ref ullTargetRoleID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            int iCountSize1 = 15;
            // Reallocates to the full 15 bytes when the array is shorter, since readCString below
            // fills 15 bytes.
            if (szNewNickName.GetLength(0) < iCountSize1)
            {
                szNewNickName = new byte[LENGTH_szNewNickName];

            }
            iRet = srcBuf.readCString(ref szNewNickName, ( int)iCountSize1);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return iRet;
        }
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // The role id is printed as a decimal before the nickname.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullTargetRoleID]", "{0:d}", ullTargetRoleID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // The nickname bytes are handed to printString, which renders the string field.
            iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szNewNickName]", szNewNickName);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            // Validates the array and delegates; the buffer overload always returns
            // TDR_ERR_HAVE_NOT_SET_SIZEINFO without assigning sizeInfo.
            if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

            return iRet;
        }
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }


    /// <summary>
    /// Nickname-change response: a single signed 32-bit iResult, so pack, unpack and load each move
    /// exactly 4 bytes.
    /// </summary>
    public  class CSResChgJieYiNickName : IPackable, IUnpackable, tsf4g_csharp_interface

{

/// <summary>
/// Nothing to allocate, because the only field is a value type.
/// </summary>
public  CSResChgJieYiNickName()

    {

}

        public static readonly uint BASEVERSION = (uint)1;
        public static readonly uint CURRVERSION = (uint)1;
        public  int iResult;
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            return iRet;
        }
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            // usedSize is set only when packing succeeds; a successful pack of this message
            // reports 4 more bytes.
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return iRet;
        }
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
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
            // The only field on the wire; a buffer with fewer than 4 bytes of room makes this
            // write return its error.
            iRet = destBuf.writeInt32((int)iResult);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            // usedSize is assigned whether or not reading iResult succeeded.
            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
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
            // Reads back the 4 bytes pack wrote; a shorter input returns the read error and leaves
            // the rest of the object untouched.
            iRet = srcBuf.readInt32(ref iResult);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Same 4-byte read as unpack, but disableEndian is called on the buffer first.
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
            iRet = srcBuf.readInt32(ref iResult);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return iRet;
        }
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // Prints the result as a decimal under the [iResult] label.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iResult]", "{0:d}", iResult);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            // Validates the array and delegates; the buffer overload returns
            // TDR_ERR_HAVE_NOT_SET_SIZEINFO for every input.
            if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

            return iRet;
        }
        /// <summary>
        /// No size-info field is defined for this message, so every call returns
        /// TDR_ERR_HAVE_NOT_SET_SIZEINFO and sizeInfo stays as passed.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
