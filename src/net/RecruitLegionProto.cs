/*
 * Defines four recruit-related messages, each able to turn its public fields into bytes and back,
 * and to render them as text. Every byte-array overload checks the buffer and size, wraps the
 * array in a read or write buffer object, and delegates to the buffer-based overload of the same
 * name. pack writes fields in declaration order. unpack reads them back in that order, including
 * length-prefixed strings and a counted entry array. load reads a fixed layout after calling
 * disableEndian on the source. unpack and load overwrite the instance's fields in place and may
 * swap in new arrays, so a failed read can leave an object partly updated.
 */
using behaviac;
using net;
using System;
namespace net
{
    // 征召信息
    public class CSRspRecruitLegionList : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        /// <summary>
        /// Written and read as an unsigned 16-bit value; together with wTotalPage it forms the
        /// first 4 bytes of the packed form.
        /// </summary>
        public ushort wPageNO = 0;
        public ushort wTotalPage = 0;
        /// <summary>
        /// Number of meaningful entries at the front of astLegionInfo; pack, unpack and visualize
        /// reject values above 10, while load reads it but does not use it to decide how many
        /// entries to read.
        /// </summary>
        public byte bLegionNum = 0;
        /// <summary>
        /// Preallocated with 10 entries so pack and visualize can index up to bLegionNum without
        /// hitting a null slot; slots past bLegionNum are not packed.
        /// </summary>
        public ClientRecruitLegionInfo[] astLegionInfo = new ClientRecruitLegionInfo[10];

        /// <summary>
        /// Fills all 10 slots so every index that a count of at most 10 can reach holds an object
        /// before the first pack or load.
        /// </summary>
        public CSRspRecruitLegionList()
        {
            for (int i = 0; i < 10; i++)
            {
                astLegionInfo[i] = new ClientRecruitLegionInfo();
            }
        }

        /// <summary>
        /// Lowest cutVer accepted; since CURRVERSION is also 1, the only effective version is 1.
        /// </summary>
        public static readonly uint BASEVERSION = 1;

        public static readonly uint CURRVERSION = 1;

        /// <summary>
        /// Returns success without resetting any field, so it cannot be used to clear a reused
        /// instance.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;
            return nRet;
        }

        /// <summary>
        /// Fails with an invalid-parameter result for a null or empty array or a size past its end;
        /// buffer and usedSize are only updated on success, so after a failure usedSize keeps the
        /// caller's value.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType nRet = pack(ref destBuf, cutVer);

            if (TdrError.ErrorType.TDR_NO_ERROR == nRet)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return nRet;
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;

            // Normalises the requested version: 0 or anything above 1 becomes 1, so after this
            // step cutVer is always 1 with the current constants.
            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            // Cannot trigger while both constants are 1, because the step above leaves cutVer
            // equal to CURRVERSION.
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }


            // Header layout is wPageNO (2 bytes), wTotalPage (2 bytes), bLegionNum (1 byte), so
            // the entries start 5 bytes in; with bLegionNum 3, three entry encodings follow those
            // 5 bytes.
            nRet = destBuf.writeUInt16(wPageNO);

            if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
            {
                return nRet;
            }

            nRet = destBuf.writeUInt16(wTotalPage);

            if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
            {
                return nRet;
            }

            nRet = destBuf.writeUInt8(bLegionNum);

            if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
            {
                return nRet;
            }

            // The count is written before it is checked, so a value such as 11 fails here after 5
            // header bytes are already in destBuf.
            if (bLegionNum > 10)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            // Catches a shorter array assigned to the public field from outside; the constructor's
            // array always has 10 slots.
            if (astLegionInfo.Length < bLegionNum)
            {
                return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
            }

            // Only the first bLegionNum entries are serialized, each with the same normalised
            // cutVer; a count of 0 ends the message right after the header.
            for (int i0 = 0; i0 < bLegionNum; i0++)
            {
                nRet = astLegionInfo[i0].pack(ref destBuf, cutVer);

                if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
                {
                    return nRet;
                }
            }

            return nRet;
        }

        /// <summary>
        /// Unlike pack, usedSize is set whether or not reading succeeded, so after an error it
        /// reports how many bytes were consumed before the failure.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType nRet = unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return nRet;
        }

        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;

            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // Reads in the same order pack writes: two 16-bit page values, then the 8-bit count,
            // each step overwriting the field before the next read.
            nRet = srcBuf.readUInt16(ref wPageNO);

            if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
            {
                return nRet;
            }

            nRet = srcBuf.readUInt16(ref wTotalPage);

            if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
            {
                return nRet;
            }

            nRet = srcBuf.readUInt8(ref bLegionNum);

            if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
            {
                return nRet;
            }

            // Rejected before the array is touched, but wPageNO, wTotalPage and bLegionNum already
            // hold the values read from the buffer.
            if (bLegionNum > 10)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            // Grows the array to exactly bLegionNum fresh entries when it is too short; otherwise
            // the existing objects are reused and slots past the count keep whatever they held
            // before.
            if (astLegionInfo.Length < bLegionNum)
            {
                astLegionInfo = new ClientRecruitLegionInfo[bLegionNum];
                for (int j2 = 0; j2 < bLegionNum; j2++)
                {
                    astLegionInfo[j2] = new ClientRecruitLegionInfo();
                }
            }

            // Each entry reads from where the previous one stopped, so a failure in entry k leaves
            // entries 0 to k-1 updated and the rest unchanged.
            for (int i0 = 0; i0 < bLegionNum; i0++)
            {
                nRet = astLegionInfo[i0].unpack(ref srcBuf, cutVer);

                if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
                {
                    return nRet;
                }
            }

            return nRet;
        }

        /// <summary>
        /// Same checks and usedSize behaviour as the unpack wrapper, but delegates to the
        /// fixed-layout load.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType nRet = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return nRet;
        }

        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Called on the caller's buffer object before any read, so its effect persists on
            // srcBuf after load returns.
            srcBuf.disableEndian();

            TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;

            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            nRet = srcBuf.readUInt16(ref wPageNO);

            if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
            {
                return nRet;
            }

            nRet = srcBuf.readUInt16(ref wTotalPage);

            if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
            {
                return nRet;
            }

            nRet = srcBuf.readUInt8(ref bLegionNum);

            if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
            {
                return nRet;
            }

            // load reads a fixed 10 entries, so the array is first ensured to have at least 10
            // slots, replacing it with fresh objects when shorter.
            if (astLegionInfo.Length < 10)
            {
                astLegionInfo = new ClientRecruitLegionInfo[10];
                for (int j2 = 0; j2 < 10; j2++)
                {
                    astLegionInfo[j2] = new ClientRecruitLegionInfo();
                }
            }

            // Always consumes all 10 entries whatever bLegionNum says; with bLegionNum 2, slots 2
            // to 9 are still read from the buffer.
            for (int i0 = 0; i0 < 10; i0++)
            {
                nRet = astLegionInfo[i0].load(ref srcBuf, cutVer);

                if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
                {
                    return nRet;
                }
            }

            return nRet;
        }

        /// <summary>
        /// The text is copied out even when an error is returned, so the caller gets whatever lines
        /// were produced before the failure.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType nRet = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();

            return nRet;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;


            // Each field is printed under its bracketed name using the {0:d} integer format.
            nRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wPageNO]", "{0:d}", wPageNO);

            if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
            {
                return nRet;
            }

            nRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wTotalPage]", "{0:d}", wTotalPage);

            if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
            {
                return nRet;
            }

            nRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bLegionNum]", "{0:d}", bLegionNum);

            if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
            {
                return nRet;
            }

            // Checked only after the three header lines are printed, so an out-of-range count
            // still leaves those lines in destBuf.
            if (bLegionNum > 10)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            for (int i0 = 0; i0 < bLegionNum; i0++)
            {
                // Null slots are skipped silently rather than reported, so the printed entry count
                // can be smaller than bLegionNum.
                if (null == astLegionInfo[i0])
                {
                    continue;
                }

                // Prints the array name with index i0 as a header line for the nested entry
                // printed next.
                nRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astLegionInfo]", i0, true);
                if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
                {
                    return nRet;
                }

                // A negative indent is passed through unchanged; otherwise nested entries go one
                // level deeper, for example indent 2 prints entries at 3.
                if (0 > indent)
                {
                    nRet = astLegionInfo[i0].visualize(ref destBuf, indent, separator);
                }
                else
                {
                    nRet = astLegionInfo[i0].visualize(ref destBuf, (indent + 1), separator);
                }

                if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
                {
                    return nRet;
                }
            }

            return nRet;
        }

        /// <summary>
        /// Checks length and size, then delegates; the delegate returns a fixed not-set result, so
        /// sizeInfo is never written and no size is produced.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(Byte[] buffer, int size, ref uint sizeInfo)
        {
            if ((0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType nRet = getSizeInfo(srcBuf, ref sizeInfo);

            return nRet;
        }

        /// <summary>
        /// Ignores srcBuf and returns the not-set result unconditionally.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }



    /// <summary>
    /// Request message whose whole packed form is one unsigned 64-bit identifier.
    /// </summary>
    public class CSReqRecruitLegion : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        /// <summary>
        /// The only payload field; pack, unpack and load each move it as a single 64-bit value.
        /// </summary>
        public System.UInt64 ullRecruitLegionGID = 0;

        public CSReqRecruitLegion()
        {
        }

        public static readonly uint BASEVERSION = 1;

        public static readonly uint CURRVERSION = 1;

        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;
            return nRet;
        }

        /// <summary>
        /// Same validation and success-only output rules as the other pack wrappers.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType nRet = pack(ref destBuf, cutVer);

            if (TdrError.ErrorType.TDR_NO_ERROR == nRet)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return nRet;
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;

            // With both version constants at 1, any requested cutVer ends up as 1 here.
            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }


            // The whole payload is this single 64-bit write; there is no count or length prefix to
            // check.
            nRet = destBuf.writeUInt64(ullRecruitLegionGID);

            if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
            {
                return nRet;
            }

            return nRet;
        }

        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType nRet = unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return nRet;
        }

        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;

            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }


            // unpack and load read the same single 64-bit value; load differs only in calling
            // disableEndian first.
            nRet = srcBuf.readUInt64(ref ullRecruitLegionGID);

            if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
            {
                return nRet;
            }

            return nRet;
        }

        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType nRet = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return nRet;
        }

        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Applied to the caller's srcBuf before reading, so it stays in effect after return.
            srcBuf.disableEndian();

            TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;

            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }


            nRet = srcBuf.readUInt64(ref ullRecruitLegionGID);

            if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
            {
                return nRet;
            }

            return nRet;
        }

        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType nRet = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();

            return nRet;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;


            // The identifier is printed as a decimal integer under its bracketed name.
            nRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullRecruitLegionGID]", "{0:d}", ullRecruitLegionGID);

            if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
            {
                return nRet;
            }

            return nRet;
        }

        /// <summary>
        /// Always ends with the not-set result from the delegate; sizeInfo is left as the caller
        /// passed it.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(Byte[] buffer, int size, ref uint sizeInfo)
        {
            if ((0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType nRet = getSizeInfo(srcBuf, ref sizeInfo);

            return nRet;
        }

        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }



    /// <summary>
    /// Response message carrying a single byte field, so its packed form is one byte.
    /// </summary>
    public class CSRspRecruitLegion : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        /// <summary>
        /// Carried through pack, unpack, load and visualize like any other field; nothing in this
        /// class reads it for meaning.
        /// </summary>
        public byte bReserve = 0;

        public CSRspRecruitLegion()
        {
        }

        public static readonly uint BASEVERSION = 1;

        public static readonly uint CURRVERSION = 1;

        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;
            return nRet;
        }

        /// <summary>
        /// Same wrapper rules: invalid array or size fails early, and buffer and usedSize change
        /// only on success.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType nRet = pack(ref destBuf, cutVer);

            if (TdrError.ErrorType.TDR_NO_ERROR == nRet)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return nRet;
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;

            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }


            // The payload is this one 8-bit write.
            nRet = destBuf.writeUInt8(bReserve);

            if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
            {
                return nRet;
            }

            return nRet;
        }

        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType nRet = unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return nRet;
        }

        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;

            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }


            // A buffer with no bytes left fails here and bReserve keeps its previous value.
            nRet = srcBuf.readUInt8(ref bReserve);

            if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
            {
                return nRet;
            }

            return nRet;
        }

        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType nRet = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return nRet;
        }

        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Same disableEndian call on the caller's buffer as in the other load methods.
            srcBuf.disableEndian();

            TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;

            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }


            nRet = srcBuf.readUInt8(ref bReserve);

            if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
            {
                return nRet;
            }

            return nRet;
        }

        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType nRet = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();

            return nRet;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;


            // Printed as a decimal integer using the same field-name format as the other messages.
            nRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bReserve]", "{0:d}", bReserve);

            if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
            {
                return nRet;
            }

            return nRet;
        }

        /// <summary>
        /// Produces no size; the delegate always returns the not-set result.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(Byte[] buffer, int size, ref uint sizeInfo)
        {
            if ((0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType nRet = getSizeInfo(srcBuf, ref sizeInfo);

            return nRet;
        }

        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }


    // 被征召的通知
    public class CSNotifyRecruitLegion : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        /// <summary>
        /// Written first, as a 64-bit value, before the two strings.
        /// </summary>
        public System.UInt64 ullLegionID = 0;
        /// <summary>
        /// Zero-terminated byte string with capacity 32; pack accepts at most 31 bytes before the
        /// first zero so the terminator fits.
        /// </summary>
        public Byte[] szLegionName = new Byte[32];
        /// <summary>
        /// Zero-terminated byte string with capacity 48; pack accepts at most 47 bytes before the
        /// first zero.
        /// </summary>
        public Byte[] szLegionMasterName = new Byte[48];

        public CSNotifyRecruitLegion()
        {
        }

        public static readonly uint BASEVERSION = 1;

        public static readonly uint CURRVERSION = 1;

        /// <summary>
        /// Upper bound unpack allows when it has to enlarge szLegionName; equals the initial array
        /// size.
        /// </summary>
        public static readonly uint LENGTH_szLegionName = 32;

        /// <summary>
        /// Upper bound unpack allows when it has to enlarge szLegionMasterName.
        /// </summary>
        public static readonly uint LENGTH_szLegionMasterName = 48;

        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;
            return nRet;
        }

        /// <summary>
        /// Same wrapper rules as the other messages; on success usedSize covers the 8-byte id plus
        /// both length-prefixed strings.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType nRet = pack(ref destBuf, cutVer);

            if (TdrError.ErrorType.TDR_NO_ERROR == nRet)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return nRet;
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;

            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }


            // Layout: 8-byte id, then for each string a 4-byte length followed by the bytes and
            // one terminating zero.
            nRet = destBuf.writeUInt64(ullLegionID);

            if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
            {
                return nRet;
            }

            // Records where the 4-byte length goes and reserves it, because the length is only
            // known after the string is written and is filled in afterwards.
            int writeLen0 = 0;
            int begin_pos_wz0 = destBuf.getUsedSize();
            nRet = destBuf.reserve(4);

            if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
            {
                return nRet;
            }

            int begin_pos0 = destBuf.getUsedSize();
            // Counts bytes before the first zero; a length of 32 or more means no zero within the
            // 32-byte capacity, or a replaced longer array, so the string is refused.
            int varLen0 = TdrTypeUtil.cstrlen(szLegionName);

            if (varLen0 >= 32)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }

            nRet = destBuf.writeCString(szLegionName, varLen0);

            if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
            {
                return nRet;
            }

            // The terminator is written explicitly because writeCString is given only the counted
            // bytes, without the zero.
            nRet = destBuf.writeUInt8(0);

            if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
            {
                return nRet;
            }

            // Back-fills the reserved slot with string bytes plus terminator; for "abc" varLen0 is
            // 3 and writeLen0 is 4, written at begin_pos_wz0.
            writeLen0 = destBuf.getUsedSize() - begin_pos0;
            nRet = destBuf.writeUInt32((uint)writeLen0, begin_pos_wz0);

            if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
            {
                return nRet;
            }

            // Same reserve-then-back-fill pattern for the second string, starting right after the
            // first string's terminator.
            int writeLen2 = 0;
            int begin_pos_wz2 = destBuf.getUsedSize();
            nRet = destBuf.reserve(4);

            if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
            {
                return nRet;
            }

            int begin_pos2 = destBuf.getUsedSize();
            int varLen2 = TdrTypeUtil.cstrlen(szLegionMasterName);

            // Limit is 47 visible bytes so that the terminator stays within the 48-byte capacity.
            if (varLen2 >= 48)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }

            nRet = destBuf.writeCString(szLegionMasterName, varLen2);

            if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
            {
                return nRet;
            }

            nRet = destBuf.writeUInt8(0);

            if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
            {
                return nRet;
            }

            // For a 5-byte master name the back-filled length is 6.
            writeLen2 = destBuf.getUsedSize() - begin_pos2;
            nRet = destBuf.writeUInt32((uint)writeLen2, begin_pos_wz2);

            if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
            {
                return nRet;
            }

            return nRet;
        }

        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType nRet = unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return nRet;
        }

        /// <summary>
        /// Reads what pack writes: the id, then for each string its 4-byte length followed by
        /// exactly that many bytes.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;

            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }


            nRet = srcBuf.readUInt64(ref ullLegionID);

            if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
            {
                return nRet;
            }

            UInt32 StringLen0 = 0;
            nRet = srcBuf.readUInt32(ref StringLen0);

            if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
            {
                return nRet;
            }

            // Refuses a declared length larger than the bytes remaining, before any array is
            // resized or read into.
            if (StringLen0 > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }

            // The array is only replaced when the declared length exceeds its current size and
            // stays within 32; a length of 40 fails with too-big, and arrays never shrink here.
            if (StringLen0 > szLegionName.GetLength(0))
            {
                if (StringLen0 <= LENGTH_szLegionName)
                {
                    szLegionName = new Byte[StringLen0];
                }
                else
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                }
            }

            // A length of 0 is rejected because even an empty string carries its terminator, so
            // the minimum is 1.
            if (1 > StringLen0)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }

            nRet = srcBuf.readCString(ref szLegionName, (int)StringLen0);

            if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
            {
                return nRet;
            }

            // The last byte read must be the terminator; a length of 4 with bytes 'a','b','c','d'
            // fails here.
            if (szLegionName[StringLen0 - 1] != 0)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            // Also rejects zeros inside the string: length 4 holding 'a',0,'b',0 gives cstrlen 1,
            // and 1+1 is not 4.
            if (StringLen0 != (TdrTypeUtil.cstrlen(szLegionName) + 1))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            UInt32 StringLen2 = 0;
            nRet = srcBuf.readUInt32(ref StringLen2);

            if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
            {
                return nRet;
            }

            if (StringLen2 > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }

            // Same sizing rule for the second string, capped at 48.
            if (StringLen2 > szLegionMasterName.GetLength(0))
            {
                if (StringLen2 <= LENGTH_szLegionMasterName)
                {
                    szLegionMasterName = new Byte[StringLen2];
                }
                else
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                }
            }

            if (1 > StringLen2)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }

            nRet = srcBuf.readCString(ref szLegionMasterName, (int)StringLen2);

            if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
            {
                return nRet;
            }

            // Same terminator and embedded-zero checks as for szLegionName, applied to the master
            // name.
            if (szLegionMasterName[StringLen2 - 1] != 0)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            if (StringLen2 != (TdrTypeUtil.cstrlen(szLegionMasterName) + 1))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            return nRet;
        }

        /// <summary>
        /// Same checks as the unpack wrapper, but delegates to the fixed-width load.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType nRet = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return nRet;
        }

        /// <summary>
        /// Fixed layout with no length prefixes: 8-byte id, 32 bytes of name, 48 bytes of master
        /// name, 88 bytes in all.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            srcBuf.disableEndian();

            TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;

            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }


            nRet = srcBuf.readUInt64(ref ullLegionID);

            if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
            {
                return nRet;
            }

            // Always reads 32 bytes; unlike unpack there is no terminator or embedded-zero check
            // on what is read.
            int readLen0 = 32;

            // Ensures room for the fixed 32-byte read by replacing a shorter array; a longer array
            // is kept, and only its first 32 bytes are filled.
            if (szLegionName.GetLength(0) < readLen0)
            {
                szLegionName = new Byte[LENGTH_szLegionName];
            }

            nRet = srcBuf.readCString(ref szLegionName, readLen0);

            if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
            {
                return nRet;
            }

            // The master name is read as a fixed 48-byte block directly after the 32-byte name.
            int readLen2 = 48;

            if (szLegionMasterName.GetLength(0) < readLen2)
            {
                szLegionMasterName = new Byte[LENGTH_szLegionMasterName];
            }

            nRet = srcBuf.readCString(ref szLegionMasterName, readLen2);

            if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
            {
                return nRet;
            }

            return nRet;
        }

        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType nRet = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();

            return nRet;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;


            // The id is printed as a decimal integer; the two byte strings follow through
            // printString.
            nRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullLegionID]", "{0:d}", ullLegionID);

            if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
            {
                return nRet;
            }

            // The byte array is handed to printString as is, so how text is produced from its
            // bytes is up to TdrBufUtil.
            nRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szLegionName]", szLegionName);

            if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
            {
                return nRet;
            }

            nRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szLegionMasterName]", szLegionMasterName);

            if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
            {
                return nRet;
            }

            return nRet;
        }

        /// <summary>
        /// Produces no size: the delegate always returns the not-set result and sizeInfo is not
        /// written.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(Byte[] buffer, int size, ref uint sizeInfo)
        {
            if ((0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType nRet = getSizeInfo(srcBuf, ref sizeInfo);

            return nRet;
        }

        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
