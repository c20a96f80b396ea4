/*
 * Serializes a player's list of up to three SuiteStrengthenData entries, prefixed by a one-byte
 * count bNum. pack and unpack write or read the count, then exactly bNum entries through the
 * shared buffer; load reads the count and then always three entries; visualize prints the count
 * and the first bNum entries. Byte-array overloads validate the array, wrap it in a TdrWriteBuf or
 * TdrReadBuf and delegate. Both version constants are 8, so after clamping only cutVer 8 is
 * accepted: 0 or anything above 8 becomes 8, and 1 through 7 fail with TDR_ERR_CUTVER_TOO_SMALL.
 */
using System;

namespace net
{
    /// <summary>
    /// Container whose bNum must stay within 0..3 and, when packing, no larger than the array
    /// length.
    /// </summary>
    public class PlayerSuiteStrengthenData : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        /// <summary>
        /// Base and current versions are equal, so this type has a single accepted layout version.
        /// </summary>
        public static readonly uint BASEVERSION = 8;
        public static readonly uint CURRVERSION = 8;
        /// <summary>
        /// Unsigned byte count, so it can never be negative; only the upper bound 3 is enforced.
        /// </summary>
        public byte bNum;
        /// <summary>
        /// Holds three entries from construction; unpack grows it to bNum entries only if it has
        /// fewer.
        /// </summary>
        public SuiteStrengthenData[] stSuiteStrengthenData;


        public PlayerSuiteStrengthenData()
        {
            // Preallocates three entries so the fixed three-slot load and the counted pack/unpack
            // can index without creating objects.
            stSuiteStrengthenData = new SuiteStrengthenData[3];
            for (int i = 0; i < 3; ++i)
            {
                stSuiteStrengthenData[i] = new SuiteStrengthenData();
            }
        }

        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }
        public TdrError.ErrorType pack(ref byte[] buffer, Int32 size, ref Int32 usedSize, uint cutVer)
        {
            // Validation runs before the write buffer is built; buffer and usedSize are changed
            // only if pack succeeds.
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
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

            if ((0 == cutVer || CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            // Example: cutVer 5 is within range, so the clamp leaves it at 5 and it fails here;
            // cutVer 0 becomes 8 and passes.
            if (BASEVERSION > cutVer)
            {

                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            //write members

            iRet = destBuf.writeUInt8((byte)(bNum));
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // The count byte is already written when this check runs; a bNum of 4 or more returns
            // TDR_ERR_REFER_SURPASS_COUNT before any entry is written.
            if (3 < bNum)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            // Covers an array replaced by a shorter one, returning TDR_ERR_VAR_ARRAY_CONFLICT
            // instead of throwing an index exception.
            if (stSuiteStrengthenData.Length < bNum)
            {

                return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
            }
            // The loop counter is a byte like bNum; with bNum at most 3 it cannot wrap.
            for (byte i = 0; i < bNum; ++i)
            {

                iRet = stSuiteStrengthenData[i].pack(ref destBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;

                }
            }

            return iRet;
        }
        public TdrError.ErrorType unpack(ref byte[] buffer, Int32 size, ref Int32 usedSize, uint cutVer)
        {
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {

                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);

            // usedSize is set even when unpack fails.
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if ((0 == cutVer || CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {

                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            //read members

            iRet = srcBuf.readUInt8(ref bNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // A count above 3 from the stream is rejected before any entry is read, and bNum keeps
            // the rejected value.
            if (3 < bNum)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            // Entries are reused when the array is long enough; slots past bNum keep their earlier
            // contents.
            if (stSuiteStrengthenData.Length < bNum)
            {
                stSuiteStrengthenData = new SuiteStrengthenData[bNum];
                for (int i = 0; i < bNum; ++i)
                {
                    stSuiteStrengthenData[i] = new SuiteStrengthenData();
                }
            }
            for (byte i = 0; i < bNum; ++i)
            {

                iRet = stSuiteStrengthenData[i].unpack(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;

                }
            }

            return iRet;
        }
        public TdrError.ErrorType load(ref byte[] buffer, Int32 size, ref Int32 usedSize, uint cutVer)
        {
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {

                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

            }

            TdrReadBuf destBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = load(ref destBuf, cutVer);

            usedSize = destBuf.getUsedSize();

            return iRet;
        }
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Unlike unpack, load calls disableEndian on the read buffer before reading.
            srcBuf.disableEndian();

            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if ((0 == cutVer || CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {

                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            //load members

            iRet = srcBuf.readUInt8(ref bNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // load reads three entries after the count whatever bNum holds, so its layout is one
            // count byte plus three fixed records.
            if (stSuiteStrengthenData.Length < 3)
            {
                stSuiteStrengthenData = new SuiteStrengthenData[3];
                for (int i = 0; i < 3; ++i)
                {
                    stSuiteStrengthenData[i] = new SuiteStrengthenData();
                }
            }
            for (int i = 0; i < 3; ++i)
            {

                iRet = stSuiteStrengthenData[i].load(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;

                }
            }

            return iRet;
        }
        public TdrError.ErrorType visualize(ref string buffer, Int32 indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return iRet;
        }
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, Int32 indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bNum]", "{0:d}", bNum);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            // If bNum exceeds 3, output stops after the count line and an error is returned.
            if (3 < bNum)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            for (byte i = 0; i < bNum; ++i)
            {
                if (null == stSuiteStrengthenData[i])
                {
                    continue;
                }

                iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stSuiteStrengthenData]", i, true);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }


                // A negative indent passes through unchanged; otherwise entries print one level
                // deeper, so indent 0 puts entry fields at indent 1.
                if (0 > indent)
                {
                    iRet = stSuiteStrengthenData[i].visualize(ref destBuf, indent, separator);
                }
                else
                {
                    iRet = stSuiteStrengthenData[i].visualize(ref destBuf, indent + 1, separator);
                }

                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }

            }


            return iRet;
        }

        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            // Checks length and size, then delegates; the result comes from the overload below.
            if ((0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {

                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

            return iRet;

        }
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            // Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
