/*
 * Serializes a record of a ushort id, a signed byte, ten 16-bit values and three trailing fields
 * that depend on the version, for a binary wire format. Each byte[] entry point checks the buffer
 * and delegates to the reader or writer overload. Those overloads handle the fields one by one in
 * a fixed order and stop at the first error. cutVer is first clamped to the range from BASEVERSION
 * to CURRVERSION. Only when it reaches the version constant of a trailing field is that field
 * written or read. Fields that are skipped on a read are set to zero, so a record decoded at an
 * older version has no stale values. visualize prints every field, whatever the version.
 */
namespace net
{
    public class RideMedalAttr : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        /// <summary>
        /// Leaves every field at its default of zero.
        /// </summary>
        public RideMedalAttr()
        {
        }

        public TdrError.ErrorType construct()
        {
            return TdrError.ErrorType.TDR_NO_ERROR;
        }

        /// <summary>
        /// Rejects an empty buffer or a size larger than the buffer, then delegates.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf buf = new TdrReadBuf(ref buffer, size);
            return this.getSizeInfo(buf, ref sizeInfo);
        }

        /// <summary>
        /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO; no size info is defined for this record.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }

        /// <summary>
        /// usedSize is written whether or not load succeeds, showing how far reading got.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            TdrError.ErrorType errorType;
            if (((buffer == null) || (buffer.GetLength(0) == 0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            errorType = this.load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return errorType;
        }

        /// <summary>
        /// Calls disableEndian on the reader before the first field; apart from that, load reads
        /// exactly what unpack reads.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            srcBuf.disableEndian();
            TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
            // Normalizes the version: 0 and anything above 14 become 14. For example, cutVer 20
            // becomes 14, while 10 stays 10 and leaves out the trailing fields.
            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            // BASEVERSION is 1, so after the clamp above this branch runs only when it is set
            // higher.
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // Field order must match pack exactly. The first 23 bytes are iRideID (2), bGender (1)
            // and ten 16-bit values (20).
            errorType = srcBuf.readUInt16(ref this.iRideID);
            if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return errorType;
            }
            errorType = srcBuf.readInt8(ref this.bGender);
            if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return errorType;
            }
            errorType = srcBuf.readInt16(ref this.iBornStrength);
            if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return errorType;
            }
            errorType = srcBuf.readInt16(ref this.iBornAgility);
            if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return errorType;
            }
            errorType = srcBuf.readInt16(ref this.iBornIntelligence);
            if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return errorType;
            }
            errorType = srcBuf.readInt16(ref this.iBornSpirit);
            if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return errorType;
            }
            errorType = srcBuf.readInt16(ref this.iBornPhysique);
            if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return errorType;
            }
            errorType = srcBuf.readInt16(ref this.iStrengthAddition);
            if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return errorType;
            }
            errorType = srcBuf.readInt16(ref this.iAgilityAddition);
            if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return errorType;
            }
            errorType = srcBuf.readInt16(ref this.iIntelligenceAddition);
            if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return errorType;
            }
            errorType = srcBuf.readInt16(ref this.iSpiritAddition);
            if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return errorType;
            }
            errorType = srcBuf.readInt16(ref this.iPhysiqueAddition);
            if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return errorType;
            }
            // All three trailing fields are gated at version 14. At cutVer 14 the record is 23 + 1
            // + 4 + 1 = 29 bytes; at cutVer 1 to 13 it stays 23 bytes.
            if (VERSION_bGrowthStarLevel <= cutVer)
            {
                errorType = srcBuf.readUInt8(ref this.bGrowthStarLevel);
                if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return errorType;
                }
            }
            else
            {
                // Zeroing the field when it is absent keeps a reused instance from keeping a value
                // from an earlier, newer read.
                this.bGrowthStarLevel = 0;
            }
            if (VERSION_iCurXiLianProgress <= cutVer)
            {
                errorType = srcBuf.readInt32(ref this.iCurXiLianProgress);
                if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return errorType;
                }
            }
            else
            {
                this.iCurXiLianProgress = 0;
            }
            if (VERSION_bHasOdd <= cutVer)
            {
                errorType = srcBuf.readUInt8(ref this.bHasOdd);
                if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return errorType;
                }
            }
            else
            {
                this.bHasOdd = 0;
            }
            return errorType;
        }

        /// <summary>
        /// On success, buffer becomes the writer's begin pointer and usedSize its byte count; on
        /// failure both stay as they were.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            TdrError.ErrorType errorType;
            if (((buffer == null) || (buffer.GetLength(0) == 0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            errorType = this.pack(ref destBuf, cutVer);
            if (errorType == TdrError.ErrorType.TDR_NO_ERROR)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return errorType;
        }

        /// <summary>
        /// Writes the same fields in the same order and with the same widths as unpack reads them,
        /// so a value packed at a given cutVer unpacks at that same cutVer.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
            // Same clamp as in load: 0 or anything above 14 becomes 14, and anything between 1 and
            // 14 is kept.
            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            error = destBuf.writeUInt16(this.iRideID);
            if (error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error;
            }
            error = destBuf.writeInt8(this.bGender);
            if (error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error;
            }
            error = destBuf.writeInt16(this.iBornStrength);
            if (error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error;
            }
            error = destBuf.writeInt16(this.iBornAgility);
            if (error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error;
            }
            error = destBuf.writeInt16(this.iBornIntelligence);
            if (error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error;
            }
            error = destBuf.writeInt16(this.iBornSpirit);
            if (error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error;
            }
            error = destBuf.writeInt16(this.iBornPhysique);
            if (error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error;
            }
            error = destBuf.writeInt16(this.iStrengthAddition);
            if (error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error;
            }
            error = destBuf.writeInt16(this.iAgilityAddition);
            if (error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error;
            }
            error = destBuf.writeInt16(this.iIntelligenceAddition);
            if (error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error;
            }
            error = destBuf.writeInt16(this.iSpiritAddition);
            if (error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error;
            }
            error = destBuf.writeInt16(this.iPhysiqueAddition);
            if (error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error;
            }
            // Below version 14 the trailing fields are not written at all, and pack leaves their
            // values as they are; only the reading side zeroes them.
            if (VERSION_bGrowthStarLevel <= cutVer)
            {
                error = destBuf.writeUInt8(this.bGrowthStarLevel);
                if (error != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return error;
                }
            }
            if (VERSION_iCurXiLianProgress <= cutVer)
            {
                error = destBuf.writeInt32(this.iCurXiLianProgress);
                if (error != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return error;
                }
            }
            if (VERSION_bHasOdd <= cutVer)
            {
                error = destBuf.writeUInt8(this.bHasOdd);
                if (error != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return error;
                }
            }
            return error;
        }

        /// <summary>
        /// usedSize is written even on failure, giving the bytes consumed before the error.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            TdrError.ErrorType errorType;
            if (((buffer == null) || (buffer.GetLength(0) == 0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            errorType = this.unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return errorType;
        }

        /// <summary>
        /// Same sequence as load but without the disableEndian call on the reader.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            errorType = srcBuf.readUInt16(ref this.iRideID);
            if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return errorType;
            }
            errorType = srcBuf.readInt8(ref this.bGender);
            if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return errorType;
            }
            errorType = srcBuf.readInt16(ref this.iBornStrength);
            if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return errorType;
            }
            errorType = srcBuf.readInt16(ref this.iBornAgility);
            if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return errorType;
            }
            errorType = srcBuf.readInt16(ref this.iBornIntelligence);
            if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return errorType;
            }
            errorType = srcBuf.readInt16(ref this.iBornSpirit);
            if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return errorType;
            }
            errorType = srcBuf.readInt16(ref this.iBornPhysique);
            if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return errorType;
            }
            errorType = srcBuf.readInt16(ref this.iStrengthAddition);
            if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return errorType;
            }
            errorType = srcBuf.readInt16(ref this.iAgilityAddition);
            if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return errorType;
            }
            errorType = srcBuf.readInt16(ref this.iIntelligenceAddition);
            if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return errorType;
            }
            errorType = srcBuf.readInt16(ref this.iSpiritAddition);
            if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return errorType;
            }
            errorType = srcBuf.readInt16(ref this.iPhysiqueAddition);
            if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return errorType;
            }
            // With cutVer below 14 the reader stops after the 23 fixed bytes and the three
            // trailing fields are set to zero.
            if (VERSION_bGrowthStarLevel <= cutVer)
            {
                errorType = srcBuf.readUInt8(ref this.bGrowthStarLevel);
                if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return errorType;
                }
            }
            else
            {
                this.bGrowthStarLevel = 0;
            }
            if (VERSION_iCurXiLianProgress <= cutVer)
            {
                errorType = srcBuf.readInt32(ref this.iCurXiLianProgress);
                if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return errorType;
                }
            }
            else
            {
                this.iCurXiLianProgress = 0;
            }
            if (VERSION_bHasOdd <= cutVer)
            {
                errorType = srcBuf.readUInt8(ref this.bHasOdd);
                if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return errorType;
                }
            }
            else
            {
                this.bHasOdd = 0;
            }
            return errorType;
        }

        /// <summary>
        /// Returns the collected text even when visualizing stops early on an error.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType errorType = this.visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return errorType;
        }

        /// <summary>
        /// Prints every field, including the three gated at version 14, so output for an older
        /// record shows them as zero.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
            // Numeric fields use "{0:d}" and print in decimal; the byte-sized fields below use
            // "0x{0:x2}" and print as two hex digits.
            error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRideID]", "{0:d}", new object[] { this.iRideID });
            if (error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error;
            }
            // bGender is signed but is printed in the two-digit hex format.
            error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bGender]", "0x{0:x2}", new object[] { this.bGender });
            if (error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error;
            }
            error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBornStrength]", "{0:d}", new object[] { this.iBornStrength });
            if (error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error;
            }
            error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBornAgility]", "{0:d}", new object[] { this.iBornAgility });
            if (error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error;
            }
            error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBornIntelligence]", "{0:d}", new object[] { this.iBornIntelligence });
            if (error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error;
            }
            error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBornSpirit]", "{0:d}", new object[] { this.iBornSpirit });
            if (error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error;
            }
            error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBornPhysique]", "{0:d}", new object[] { this.iBornPhysique });
            if (error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error;
            }
            error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iStrengthAddition]", "{0:d}", new object[] { this.iStrengthAddition });
            if (error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error;
            }
            error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAgilityAddition]", "{0:d}", new object[] { this.iAgilityAddition });
            if (error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error;
            }
            error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIntelligenceAddition]", "{0:d}", new object[] { this.iIntelligenceAddition });
            if (error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error;
            }
            error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSpiritAddition]", "{0:d}", new object[] { this.iSpiritAddition });
            if (error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error;
            }
            error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPhysiqueAddition]", "{0:d}", new object[] { this.iPhysiqueAddition });
            if (error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error;
            }
            // The trailing fields are printed in their wire order, after the ten 16-bit values.
            error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bGrowthStarLevel]", "0x{0:x2}", new object[] { this.bGrowthStarLevel });
            if (error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error;
            }
            error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCurXiLianProgress]", "{0:d}", new object[] { this.iCurXiLianProgress });
            if (error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error;
            }
            error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bHasOdd]", "0x{0:x2}", new object[] { this.bHasOdd });
            if (error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error;
            }
            return error;
        }

        /// <summary>
        /// Lowest cutVer accepted; anything below it fails with TDR_ERR_CUTVER_TOO_SMALL.
        /// </summary>
        public static readonly uint BASEVERSION = 1;

        /// <summary>
        /// Highest layout version; cutVer 0 and larger values are clamped to it.
        /// </summary>
        public static readonly uint CURRVERSION = 14;

        /// <summary>
        /// bGrowthStarLevel is serialized only when the clamped cutVer is at least this value.
        /// </summary>
        public static readonly uint VERSION_bGrowthStarLevel = 14;

        /// <summary>
        /// Two-byte unsigned id, the first field on the wire.
        /// </summary>
        public ushort iRideID;

        /// <summary>
        /// One signed byte, read and written with the Int8 calls.
        /// </summary>
        public sbyte bGender;

        /// <summary>
        /// First of ten consecutive 16-bit signed fields; all ten are always serialized, at every
        /// accepted version.
        /// </summary>
        public short iBornStrength;

        public short iBornAgility;

        public short iBornIntelligence;

        public short iBornSpirit;

        public short iBornPhysique;

        public short iStrengthAddition;

        public short iAgilityAddition;

        public short iIntelligenceAddition;

        public short iSpiritAddition;

        public short iPhysiqueAddition;

        /// <summary>
        /// One-byte trailing field, present on the wire only from version 14.
        /// </summary>
        public byte bGrowthStarLevel;

        /// <summary>
        /// Four-byte signed trailing field, present only from version 14 and placed after
        /// bGrowthStarLevel.
        /// </summary>
        public int iCurXiLianProgress;

        /// <summary>
        /// Gate for iCurXiLianProgress; it has the same value as the other two gates, so all three
        /// trailing fields are either present together or absent together.
        /// </summary>
        public static readonly uint VERSION_iCurXiLianProgress = 14;

        /// <summary>
        /// Last field on the wire, one byte, present only from version 14.
        /// </summary>
        public byte bHasOdd;

        /// <summary>
        /// Gate for bHasOdd; raising it above CURRVERSION would keep the field off the wire at
        /// every accepted cutVer.
        /// </summary>
        public static readonly uint VERSION_bHasOdd = 14;
    }
}
