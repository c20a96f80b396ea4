/*
 * Encodes and decodes a record of six uint counters and one flag byte through the TDR buffer
 * interfaces. The fields go in a fixed order that pack, unpack and load each spell out separately.
 * The byte-array overloads validate the array, wrap it in a reader or writer, and delegate to the
 * stream overloads. The stream overloads clamp the cut version, then move each field in turn and
 * stop at the first failing call. visualize prints every field in decimal using the same order.
 */
namespace net
{
    public class NanmanBattleAttackerInfo : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        /// <summary>
        /// Wire order is the order in which the methods below name the fields: dwRobMusicianNum,
        /// dwRobTreasureNum, dwKillLocalNum, dwKuafuArmMerit, bRevivePointOccupied,
        /// dwMaxRobMusicianNum, dwMaxRobTreasureNum. Reordering these declarations alone does not
        /// change the encoding, but any change to one method's order must be repeated in the
        /// others.
        /// </summary>
        public uint dwRobMusicianNum;
        public uint dwRobTreasureNum;
        public uint dwKillLocalNum;
        public uint dwKuafuArmMerit;
        /// <summary>
        /// The only 8-bit field, and it sits between uint32 values. The code writes no padding, so
        /// a packed record takes 4·4 + 1 + 2·4 = 25 bytes at the written widths.
        /// </summary>
        public byte bRevivePointOccupied;
        public uint dwMaxRobMusicianNum;
        public uint dwMaxRobTreasureNum;

        public NanmanBattleAttackerInfo()
        {
        }

        /// <summary>
        /// Both versions are 1, so after clamping every cutVer becomes 1 (0 → 1, 5 → 1) and the
        /// too-small check below cannot fire with these values.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        /// <summary>
        /// Does nothing and reports success; all fields keep whatever values they already hold,
        /// which is 0 on a new instance.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            return iRet;
        }


        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // Null, empty, or a size beyond the array's length (e.g. size 30 for a 25-byte array)
            // is rejected before any writer is created.
            if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);

            TdrError.ErrorType iRet = pack(ref destBuf,cutVer);

            // On error buffer and usedSize are left as passed in, so the caller never sees the
            // bytes of a partial write.
            if(iRet == TdrError.ErrorType.TDR_NO_ERROR)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return iRet;
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // 0 or any version above CURRVERSION selects the current layout.
            if(0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if(BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // Every write is checked, and the method returns at the first failure. Fields written
            // before it stay in the writer; fields after it are not written.
            iRet = destBuf.writeUInt32(dwRobMusicianNum);
            if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
            {
                return iRet;
            }

            iRet = destBuf.writeUInt32(dwRobTreasureNum);
            if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
            {
                return iRet;
            }

            iRet = destBuf.writeUInt32(dwKillLocalNum);
            if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
            {
                return iRet;
            }

            iRet = destBuf.writeUInt32(dwKuafuArmMerit);
            if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
            {
                return iRet;
            }

            iRet = destBuf.writeUInt8(bRevivePointOccupied);
            if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
            {
                return iRet;
            }

            iRet = destBuf.writeUInt32(dwMaxRobMusicianNum);
            if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
            {
                return iRet;
            }

            iRet = destBuf.writeUInt32(dwMaxRobTreasureNum);
            if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
            {
                return iRet;
            }

            return iRet;
        }

        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);

            // usedSize comes from the reader even when unpacking fails, unlike pack which sets it
            // only on success.
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }


        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if(0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if(BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // Values are read straight into the fields. If a later read fails, the earlier fields
            // already hold new values and the later ones keep their old values, so the object can
            // end up mixing two records.
            iRet = srcBuf.readUInt32(ref dwRobMusicianNum);

            if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
            {
                return iRet;
            }

            iRet = srcBuf.readUInt32(ref dwRobTreasureNum);

            if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
            {
                return iRet;
            }

            iRet = srcBuf.readUInt32(ref dwKillLocalNum);

            if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
            {
                return iRet;
            }

            iRet = srcBuf.readUInt32(ref dwKuafuArmMerit);

            if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
            {
                return iRet;
            }

            iRet = srcBuf.readUInt8(ref bRevivePointOccupied);

            if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
            {
                return iRet;
            }

            iRet = srcBuf.readUInt32(ref dwMaxRobMusicianNum);

            if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
            {
                return iRet;
            }

            iRet = srcBuf.readUInt32(ref dwMaxRobTreasureNum);

            if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
            {
                return iRet;
            }

            return iRet;
        }


        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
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
            // The only difference from unpack is this call to disableEndian on the reader; the
            // field order and checks are the same.
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if(0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if(BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = srcBuf.readUInt32(ref dwRobMusicianNum);

            if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
            {
                return iRet;
            }

            iRet = srcBuf.readUInt32(ref dwRobTreasureNum);

            if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
            {
                return iRet;
            }

            iRet = srcBuf.readUInt32(ref dwKillLocalNum);

            if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
            {
                return iRet;
            }

            iRet = srcBuf.readUInt32(ref dwKuafuArmMerit);

            if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
            {
                return iRet;
            }

            iRet = srcBuf.readUInt8(ref bRevivePointOccupied);

            if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
            {
                return iRet;
            }

            iRet = srcBuf.readUInt32(ref dwMaxRobMusicianNum);

            if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
            {
                return iRet;
            }

            iRet = srcBuf.readUInt32(ref dwMaxRobTreasureNum);

            if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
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

            // Every field, including the byte bRevivePointOccupied, uses the decimal format {0:d}.
            // A flag of 1 therefore prints as 1 rather than 0x01.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[dwRobMusicianNum]","{0:d}",dwRobMusicianNum);
            if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[dwRobTreasureNum]","{0:d}",dwRobTreasureNum);
            if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[dwKillLocalNum]","{0:d}",dwKillLocalNum);
            if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[dwKuafuArmMerit]","{0:d}",dwKuafuArmMerit);
            if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[bRevivePointOccupied]","{0:d}",bRevivePointOccupied);
            if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[dwMaxRobMusicianNum]","{0:d}",dwMaxRobMusicianNum);
            if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[dwMaxRobTreasureNum]","{0:d}",dwMaxRobTreasureNum);
            if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
            {
                return iRet;
            }

            return iRet;
        }

        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            iRet = getSizeInfo(srcBuf, ref sizeInfo);

            return iRet;
        }

        /// <summary>
        /// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without touching srcBuf or sizeInfo, since no size
        /// field is defined for this record.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
  }
}
