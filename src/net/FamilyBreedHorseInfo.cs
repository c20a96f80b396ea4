/*
 * Serialises a record made of two 16-bit counts, a signed 32-bit value, a list of up to 200
 * unsigned 64-bit IDs and a trailing byte. wAdoptedHorseNum is both a field and the length prefix
 * of aullAdoptHorseRoleID: pack and unpack write or read exactly that many entries, while load
 * always reads all 200 slots. The array-level methods check and wrap the buffer, then delegate to
 * the overload of the same name, which stops at the first error. The field order must stay
 * identical across pack, unpack, load and visualize.
 */
using UnityEngine;

namespace net
{
	public class FamilyBreedHorseInfo : IPackable, IUnpackable, tsf4g_csharp_interface
	{
        /// <summary>
        /// Written and read as an ordinary 16-bit field; nothing here ties it to the array length.
        /// </summary>
        public ushort wToBeAdoptedHorseNum;
        public int iLastStartTime;
        /// <summary>
        /// Number of valid entries in aullAdoptHorseRoleID for pack, unpack and visualize; values
        /// above 200 are rejected.
        /// </summary>
        public ushort wAdoptedHorseNum;
        /// <summary>
        /// Given 200 slots by the constructor; after unpack, only the first wAdoptedHorseNum
        /// entries come from the input.
        /// </summary>
        public ulong[] aullAdoptHorseRoleID;
        public byte bThiefBossKilled;
        /// <summary>
        /// Preallocates all 200 slots so the per-entry reads can fill the array without resizing.
        /// </summary>
        public FamilyBreedHorseInfo()
        {
            aullAdoptHorseRoleID = new ulong[200];
        }
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            return ret;
        }

        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null) || buffer.GetLength(0)==0 || (size > buffer.GetLength(0)))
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
        /// <summary>
        /// Writes the count before validating it, so when the count is over 200 or larger than the
        /// array, the error is returned after the count is already in destBuf.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CURRVERSION < cutVer) 
            { 
                cutVer = CURRVERSION;
            }

            if(BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            ret = destBuf.writeUInt16(wToBeAdoptedHorseNum);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = destBuf.writeInt32(iLastStartTime);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = destBuf.writeUInt16(wAdoptedHorseNum);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            // A count of 201 fails here; 200 is the largest count accepted.
            if(200 < wAdoptedHorseNum)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            // Catches an array that has been replaced by a shorter one, such as a count of 5 with
            // a 3-element array.
            if (aullAdoptHorseRoleID.Length < wAdoptedHorseNum)
            {
                return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
            }

            // Only the counted entries are written: with a count of 3, entries 0 to 2 go out and
            // the remaining slots are skipped.
            for(int i = 0; i < wAdoptedHorseNum; i++)
            {
                ret = destBuf.writeUInt64(aullAdoptHorseRoleID[i]);
                if(TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }

            ret = destBuf.writeUInt8(bThiefBossKilled);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            return ret;
        }

        /// <summary>
        /// usedSize is set even after a failed read.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null) || buffer.GetLength(0)==0 || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }
        /// <summary>
        /// Mirrors pack; a count above 200 in the input stops decoding before any array entry is
        /// read.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CURRVERSION < cutVer) 
            {
                cutVer = CURRVERSION;
            }

            if(BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            ret = srcBuf.readUInt16(ref wToBeAdoptedHorseNum);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref iLastStartTime);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt16(ref wAdoptedHorseNum);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            if(200 < wAdoptedHorseNum)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            // The array only ever grows, so with a count of 2 in a 200-slot array, slots 2 onward
            // keep whatever they held before.
            if (aullAdoptHorseRoleID.Length < wAdoptedHorseNum)
            {
                aullAdoptHorseRoleID = new ulong[wAdoptedHorseNum];
            }
            	
            for(int i = 0; i < wAdoptedHorseNum; i++)
            {
                ret = srcBuf.readUInt64(ref aullAdoptHorseRoleID[i]);
                if(TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }

            ret = srcBuf.readUInt8(ref bThiefBossKilled);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            return ret;
        }
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null) || buffer.GetLength(0)==0 || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }
        /// <summary>
        /// Unlike unpack, this reads a fixed block of 200 entries whatever wAdoptedHorseNum says,
        /// and it does not range-check the count first.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            srcBuf.disableEndian();

            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CURRVERSION < cutVer) 
            {
                cutVer = CURRVERSION;
            }

            if(BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            ret = srcBuf.readUInt16(ref wToBeAdoptedHorseNum);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref iLastStartTime);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt16(ref wAdoptedHorseNum);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            // Ensures that 200 slots exist so the fixed loop below stays within the array.
            if (aullAdoptHorseRoleID.Length < 200)
            {
                aullAdoptHorseRoleID = new ulong[200];
            }
            // With wAdoptedHorseNum at 4, for example, all 200 values are still consumed before
            // bThiefBossKilled is read.
            for(int i = 0; i < 200; i++)
            {
                ret = srcBuf.readUInt64(ref aullAdoptHorseRoleID[i]);
                if(TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }

            ret = srcBuf.readUInt8(ref bThiefBossKilled);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            return ret;
        }

        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();

            TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);

            buffer = destBuf.getVisualBuf();

            return iRet;
        }
        /// <summary>
        /// Applies the same count limit as pack, then prints the array as a printArray header
        /// followed by its values in one run.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wToBeAdoptedHorseNum]", "{0:d}", wToBeAdoptedHorseNum);
            if(ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLastStartTime]", "{0:d}", iLastStartTime);
            if(ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wAdoptedHorseNum]", "{0:d}", wAdoptedHorseNum);
            if(ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            if(200 < wAdoptedHorseNum)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            ret = TdrBufUtil.printArray(ref destBuf, indent, separator, "[aullAdoptHorseRoleID]", (int)wAdoptedHorseNum);
            if(ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            // For IDs 7 and 9 with a count of 2, this emits "7 9 " before the closing separator.
            for(int i = 0; i < wAdoptedHorseNum; i++)
            {
                ret = destBuf.sprintf("{0:d} ", aullAdoptHorseRoleID[i]);
                if(ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
            }
            // Each array element is printed followed by a space. A single separator after the last
            // one ends the array entry.
            ret = destBuf.sprintf("{0}", separator);
            if(ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            // This byte is printed in decimal, unlike the 0x hex style used for single-byte fields
            // in ElephantStatusInfo and FamilyBiaojuInfo.
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bThiefBossKilled]", "{0:d}", bThiefBossKilled);
            if(ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }

        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

            return iRet;
        }
        /// <summary>
        /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without setting sizeInfo.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
