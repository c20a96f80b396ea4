/*
 * Serializes a player's voice-room state to and from TDR buffers. The state is a status byte, a
 * 64-bit room id, a 32-bit member id, a 64-bit key, up to 16 access addresses with matching ports,
 * and four 32-bit times, the last of which was added at version 4. pack and unpack use a variable
 * layout in which the single count bAccessIPCnt decides how many entries of both the address array
 * and the port array are present. load reads a fixed layout that always holds all 16 of each, with
 * byte-order conversion off, and visualize renders the same fields as text.
 */
namespace net {
    using System.Net.Sockets;


    /// <summary>
    /// The address and port arrays are parallel: entry i of each belongs to the same access point,
    /// and both are sized by bAccessIPCnt.
    /// </summary>
    public class PlayerVoiceRoomData : IPackable,IUnpackable,tsf4g_csharp_interface
    {
        /// <summary>
        /// Both arrays start at the maximum of 16 entries. For any count up to 16, pack therefore
        /// never hits the array-length check.
        /// </summary>
        public PlayerVoiceRoomData()
        {
            aAccessIPList = new int[16];
            aAccessPortList = new short[16];
        }
        public static readonly uint BASEVERSION = 1;
        /// <summary>
        /// CURRVERSION 4 equals VERSION_iEnterNanManRoomTime. That time is included at the default
        /// version and left out for cutVer 1 to 3.
        /// </summary>
        public static readonly uint CURRVERSION = 4;
        public byte bRoomStatus;
        public ulong ullRoomID;
        public uint dwMemberID;
        public long ullRoomKey;
        /// <summary>
        /// This count is an unsigned byte, so it cannot be negative; the code checks only its upper
        /// bound of 16.
        /// </summary>
        public byte bAccessIPCnt;
        public int[] aAccessIPList;
        public short[] aAccessPortList;
        public int iEnterCountryRoomTime;
        public int iLastBeautyTalkTime;
        public int iEnterBeautyRoomTime;
        public int iEnterNanManRoomTime;
        public static readonly uint VERSION_iEnterNanManRoomTime = 4;
        #region tsf4g_csharp_interface部分
        /// <summary>
        /// All fields get their defaults from the constructor and field initialisation, so this
        /// only reports success.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            return ret;
        }
		
        /// <summary>
        /// buffer and usedSize are updated only when packing succeeds.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf srcBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType ret = this.pack(ref srcBuf, cutVer);
            if (ret == TdrError.ErrorType.TDR_NO_ERROR)
            {
                buffer = srcBuf.getBeginPtr();
                usedSize = srcBuf.getUsedSize();
            }

            return ret;
            
        }
		
        /// <summary>
        /// Wire order is status, room id, member id, key, count, count addresses, count ports,
        /// three times, then the version-4 time. Example: count 2 at cutVer 4 gives
        /// 1+8+4+8+1+2×4+2×2+3×4+4 = 50 bytes. At cutVer 3 the final 4 bytes are dropped, giving
        /// 46.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (cutVer == 0 || cutVer > CURRVERSION)
            {
                cutVer = CURRVERSION;
            }
            if (cutVer < BASEVERSION)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            ret = destBuf.writeUInt8(bRoomStatus);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = destBuf.writeUInt64(ullRoomID);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = destBuf.writeUInt32(dwMemberID);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = destBuf.writeInt64(ullRoomKey);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = destBuf.writeUInt8(bAccessIPCnt);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            // Counts above 16 are refused, and each array must hold at least count entries. Both
            // arrays are checked against the same count.
            if (bAccessIPCnt > 16)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            if (aAccessIPList.Length < bAccessIPCnt)
            {
                return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
            }
            for (int i0=0; i0< bAccessIPCnt; ++i0)
            {
                ret = destBuf.writeInt32(aAccessIPList[i0]);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
            }
            if (bAccessIPCnt > 16)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            if (aAccessPortList.Length < bAccessIPCnt)
            {
                return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
            }
            // The ports follow all the addresses as a separate block rather than interleaved with
            // them, so a reader must take count addresses before any port.
            for (int i1=0; i1< bAccessIPCnt; ++i1)
            {
                ret = destBuf.writeInt16(aAccessPortList[i1]);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
            }
            ret = destBuf.writeInt32(iEnterCountryRoomTime);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = destBuf.writeInt32(iLastBeautyTalkTime);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = destBuf.writeInt32(iEnterBeautyRoomTime);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            // Only this last time is version-dependent. The three times before it are always
            // written.
            if (cutVer >= VERSION_iEnterNanManRoomTime)
            {
                ret = destBuf.writeInt32(iEnterNanManRoomTime);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
            }

            return ret;
        }
		
        /// <summary>
        /// usedSize is reported even when decoding fails partway.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = this.unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return ret;
        }
		
        /// <summary>
        /// Mirrors pack field by field, so the two methods must change together.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (cutVer == 0 || cutVer > CURRVERSION)
            {
                cutVer = CURRVERSION;
            }
            if (cutVer < BASEVERSION)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            ret = srcBuf.readUInt8(ref bRoomStatus);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readUInt64(ref ullRoomID);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readUInt32(ref dwMemberID);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readInt64(ref ullRoomKey);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readUInt8(ref bAccessIPCnt);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            if (bAccessIPCnt > 16)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            // Each array is replaced only when it is too short for the count. A longer existing
            // array is kept, and its entries past the count keep earlier values.
            if (aAccessIPList.Length < bAccessIPCnt)
            {
                aAccessIPList = new int[bAccessIPCnt];
            }
            for (int i0=0; i0< bAccessIPCnt; ++i0)
            {
                ret = srcBuf.readInt32(ref aAccessIPList[i0]);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
            }
            if (bAccessIPCnt > 16)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            if (aAccessPortList.Length < bAccessIPCnt)
            {
                aAccessPortList = new short[bAccessIPCnt];
            }
            for (int i1=0; i1< bAccessIPCnt; ++i1)
            {
                ret = srcBuf.readInt16(ref aAccessPortList[i1]);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
            }
            ret = srcBuf.readInt32(ref iEnterCountryRoomTime);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref iLastBeautyTalkTime);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref iEnterBeautyRoomTime);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            if (cutVer >= VERSION_iEnterNanManRoomTime)
            {
                ret = srcBuf.readInt32(ref iEnterNanManRoomTime);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
            }
            else
            {
                // At versions below 4 the field is not in the stream, so it is reset to 0 here.
                iEnterNanManRoomTime = 0;
            }

            return ret;

        }
        
        /// <summary>
        /// Routes to load, which reads in native byte order, and reports usedSize either way.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = this.load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return ret;
        }
        //从TdrBuf的当前位置读取数据
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // This fixed-image form reads the count byte, then all 16 addresses and all 16 ports
            // whatever the count is, so the layout length never depends on it. The count is not
            // range-checked here.
            srcBuf.disableEndian();//load时关闭字节序转换

            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (cutVer == 0 || cutVer > CURRVERSION)
            {
                cutVer = CURRVERSION;
            }
            if (cutVer < BASEVERSION)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            ret = srcBuf.readUInt8(ref bRoomStatus);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readUInt64(ref ullRoomID);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readUInt32(ref dwMemberID);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readInt64(ref ullRoomKey);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readUInt8(ref bAccessIPCnt);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            // Makes sure 16 entries exist before the fixed loop, since the loop writes every index
            // up to 15.
            if (aAccessIPList.Length < 16)
            {
                aAccessIPList = new int[16];
            }
            for (int i0=0; i0< 16; ++i0)
            {
                ret = srcBuf.readInt32(ref aAccessIPList[i0]);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
            }
            // The same guard applies to the port array, whose 16 entries follow all 16 addresses.
            if (aAccessPortList.Length < 16)
            {
                aAccessPortList = new short[16];
            }
            for (int i1=0; i1< 16; ++i1)
            {
                ret = srcBuf.readInt16(ref aAccessPortList[i1]);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
            }
            ret = srcBuf.readInt32(ref iEnterCountryRoomTime);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref iLastBeautyTalkTime);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref iEnterBeautyRoomTime);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            if (cutVer >= VERSION_iEnterNanManRoomTime)
            {
                ret = srcBuf.readInt32(ref iEnterNanManRoomTime);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
            }
            else
            {
                // As in unpack, the version-4 time is reset to 0 when it is absent.
                iEnterNanManRoomTime = 0;
            }

            return ret;

        }
        
        /// <summary>
        /// Returns the dump text through buffer even when printing stopped early with an error.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType ret = this.visualize(ref destBuf, indent, separator);

            buffer = destBuf.getVisualBuf();

            return ret;
        }
        
        /// <summary>
        /// Prints each field by name. The status and count use two hex digits, so a count of 12
        /// appears as 0x0c, while the ids, key and times are printed in decimal.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;


            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bRoomStatus]", "0x{0:x2}", bRoomStatus);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullRoomID]", "{0:d}", ullRoomID);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwMemberID]", "{0:d}", dwMemberID);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullRoomKey]", "{0:d}", ullRoomKey);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bAccessIPCnt]", "0x{0:x2}", bAccessIPCnt);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            // The count is range-checked only after it has been printed, so an out-of-range value
            // still appears before the error.
            if (bAccessIPCnt > 16)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            // Each array is printed as a header carrying the count, then count decimal values each
            // followed by a space, then the separator. With count 2, the address line body is two
            // values with trailing spaces, then the separator.
            ret = TdrBufUtil.printArray(ref destBuf, indent, separator, "[aAccessIPList]", bAccessIPCnt);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            for (int i0=0; i0< bAccessIPCnt; ++i0)
            {
                ret = destBuf.sprintf("{0:d} ", aAccessIPList[i0]);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
            }
            ret = destBuf.sprintf("{0}", separator);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            if (bAccessIPCnt > 16)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            ret = TdrBufUtil.printArray(ref destBuf, indent, separator, "[aAccessPortList]", bAccessIPCnt);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            for (int i0=0; i0< bAccessIPCnt; ++i0)
            {
                ret = destBuf.sprintf("{0:d} ", aAccessPortList[i0]);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
            }
            ret = destBuf.sprintf("{0}", separator);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iEnterCountryRoomTime]", "{0:d}", iEnterCountryRoomTime);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLastBeautyTalkTime]", "{0:d}", iLastBeautyTalkTime);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iEnterBeautyRoomTime]", "{0:d}", iEnterBeautyRoomTime);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            // Printed whatever the version, so after a decode below version 4 it shows the reset
            // value 0.
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iEnterNanManRoomTime]", "{0:d}", iEnterNanManRoomTime);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }


        /// <summary>
        /// Delegates to the overload below, so the result is always the not-set error.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = this.getSizeInfo(srcBuf, ref sizeInfo);

            return ret;
        }

        /// <summary>
        /// No size-info field is defined for this type, so this always returns
        /// TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
        #endregion

	}
}
