/*
 * Converts a response listing up to 22 FamilyBriefInfo entries, preceded by a one-byte count, to
 * and from bytes. pack and unpack handle only the first bListCnt entries. They call each entry's
 * own pack or unpack with the same cutVer on the shared buffer, so the entries follow the count
 * byte one after another. load reads the count but then loads all 22 entries, after calling
 * disableEndian on the reader. visualize prints the count and then each listed entry.
 */
using System;

using scg = global::System.Collections.Generic;
namespace net
{
    public class CSRspSearchFamilyByName : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        public static readonly UInt32 BASEVERSION = 1;
        public static readonly UInt32 CURRVERSION = 1;

        /// <summary>
        /// Number of entries in use. Only the first bListCnt slots of astFamilyList are packed,
        /// unpacked or printed, and pack, unpack and visualize all refuse a count above 22.
        /// </summary>
        public byte bListCnt;
        /// <summary>
        /// The constructor fills all 22 slots with new objects, so the per-entry calls find an
        /// object in each slot. unpack may replace the array with one of exactly bListCnt fresh
        /// entries.
        /// </summary>
        public FamilyBriefInfo[] astFamilyList;

        public CSRspSearchFamilyByName()
        {
			astFamilyList = new FamilyBriefInfo[22];
			for (int i=0; i<22; ++i)
			{
				astFamilyList[i] = new FamilyBriefInfo();
			}
        }

        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;
            return nRet;
        }

        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if ((null == buffer) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

            TdrError.ErrorType nRet = pack(ref destBuf, cutVer);
            // The caller's buffer and usedSize change only if the count and every listed entry
            // packed without error.
            if (TdrError.ErrorType.TDR_NO_ERROR == nRet)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return nRet;
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
        {
            TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;

            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            nRet = destBuf.writeUInt8(bListCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
            {
                    return nRet;
            }

			// A count of 23 or more fails as surpassing the 22-entry limit. A count within 22 but
			// larger than the array gives an array conflict.
			if (22 < bListCnt)
			{
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			
			if (astFamilyList.Length < bListCnt)
            {
                return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
            }

            // Entries are packed in index order right after the count. With bListCnt 0, only the
            // count byte is written.
            for (int i=0; i<bListCnt; ++i)
            {
                nRet = astFamilyList[i].pack(ref destBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
                {
                    return nRet;
                }
            }

            return nRet;
        }

        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if ((null == buffer) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType nRet = unpack(ref srcBuf, cutVer);
            // usedSize is set even when decoding fails.
            usedSize = srcBuf.getUsedSize();

            return nRet;
        }

        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;

			if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

			if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

			nRet = srcBuf.readUInt8(ref bListCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
            {
                return nRet;
            }

			// The same 22-entry limit is applied to the decoded count before any entry is read.
			if (22 < bListCnt)
			{
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			
			// If the array is shorter than the count, it is replaced with exactly bListCnt fresh
			// entries and the old ones are dropped. Otherwise the existing entry objects are
			// reused and overwritten in place, and slots past the count keep their earlier
			// contents.
			if (astFamilyList.Length < bListCnt)
			{
			        astFamilyList = new FamilyBriefInfo[bListCnt];
			        for (int i=0; i<bListCnt; ++i)
			        {
				        astFamilyList[i] = new FamilyBriefInfo();
			        }
			}

            // Each entry reads from where the previous one stopped, so an error in one entry stops
            // decoding of the rest.
            for (int i=0; i<bListCnt; ++i)
            {
                nRet = astFamilyList[i].unpack(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
                {
                    return nRet;
                }
            }

            return nRet;
        }

        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if ((null == buffer) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType nRet = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return nRet;
        }

        /// <summary>
        /// Unlike unpack, this always reads 22 entries whatever bListCnt holds, and it does not
        /// compare the count with 22.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            srcBuf.disableEndian();
            TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;

			if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

			if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            nRet = srcBuf.readUInt8(ref bListCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
            {
                return nRet;
            }

			// An array shorter than 22 is replaced with 22 new entries so that every slot can be
			// loaded.
			if (astFamilyList.Length < 22)
			{
			        astFamilyList = new FamilyBriefInfo[22];
			        for (int i=0; i<22; ++i)
			        {
				        astFamilyList[i] = new FamilyBriefInfo();
			        }
			}

            for (int i=0; i<22; ++i)
            {
                nRet = astFamilyList[i].load(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
                {
                    return nRet;
                }
            }

            return nRet;
        }

        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf tmpBuf = new TdrVisualBuf();

            TdrError.ErrorType nRet = visualize(ref tmpBuf, indent, separator);
            buffer = tmpBuf.getVisualBuf();

            return nRet;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;

            // The count is printed in hex, so 5 appears as 0x05.
            nRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bListCnt]", "0x{0:x2}", bListCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
            {
                    return nRet;
            }

			if (22 < bListCnt)
			{
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			
            for (int i=0; i<bListCnt; ++i)
            {
                // Null slots are skipped. Each remaining entry gets an index header and then its
                // own fields one indent level deeper; a negative indent is passed through
                // unchanged instead of being incremented.
                if (astFamilyList[i] != null)
                {
                    nRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astFamilyList]", i, true);
                    if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
                    {
                        return nRet;
                    }
                    if (0 > indent)
                    {
                        nRet = astFamilyList[i].visualize(ref destBuf, indent, separator);
                    }
                    else
                    {
                        nRet = astFamilyList[i].visualize(ref destBuf, indent + 1, separator);
                    }

                    if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
                    {
                        return nRet;
                    }
                }
            }

            return nRet;
        }

        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
        {
            if ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType nRet = getSizeInfo(srcBuf, ref sizeInfo);

            return nRet;
        }

        /// <summary>
        /// Always returns the not-set code.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
        {
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    } // public class CSRspSearchFamilyByName : IPackable, IUnpackable, tsf4g_csharp_interface
	
} // namespace net
