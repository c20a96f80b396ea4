/*
 * Serialises a flat record of integer fields plus a nested XGPosition to and from Tdr byte
 * buffers, and renders it as indented text. Each array-level method checks the byte array, wraps
 * it in a TdrWriteBuf or TdrReadBuf and delegates to the overload of the same name. That overload
 * normalises cutVer, then handles the fields strictly in declaration order and passes stPos to its
 * own method of the same kind. pack, unpack, load and visualize share one field order, so any
 * added or reordered field must be mirrored in all four. Every step returns the first non-success
 * code at once.
 */
using UnityEngine;

namespace net
{
	/// <summary>
	/// BASEVERSION and CURRVERSION are both 8, so the serialising methods accept only a cutVer of 0
	/// or of at least 8.
	/// </summary>
	public class ElephantStatusInfo : IPackable, IUnpackable, tsf4g_csharp_interface
	{
        /// <summary>
        /// First field in the encoded form; written and read as an unsigned 64-bit value.
        /// </summary>
        public ulong ullNpcGid;
        /// <summary>
        /// Serialised with writeUInt32 and readUInt32 and printed in decimal.
        /// </summary>
        public uint iNpcID;
        /// <summary>
        /// Single byte; visualize shows it as two hex digits, so 1 prints as 0x01.
        /// </summary>
        public byte bIsTotalHurted;
        /// <summary>
        /// Signed 64-bit, so negative values survive a pack/unpack round trip.
        /// </summary>
        public long llHP;
        public uint dwRemainBloodPercent;
        public byte bCountryID;
        public int iMapStaticID;
        /// <summary>
        /// Nested structure encoded in place between iMapStaticID and dwZoneID; its bytes come from
        /// its own pack, unpack or load.
        /// </summary>
        public XGPosition stPos;
        public uint dwZoneID;
        public ulong ullRoleID;
        public byte bIsArrived;
        /// <summary>
        /// Last field; nothing follows it in the encoded form.
        /// </summary>
        public byte bIsGo;
        /// <summary>
        /// Allocates stPos up front because every serialising method and visualize calls into it
        /// without a null check.
        /// </summary>
        public ElephantStatusInfo()
        {
			stPos = new XGPosition();
        }
        public static readonly uint BASEVERSION = 8;
        public static readonly uint CURRVERSION = 8;
        /// <summary>
        /// Performs no initialisation and always reports success; field values are left as they
        /// are.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            return ret;
        }

        /// <summary>
        /// Encodes into a caller-supplied array, which must be non-null and non-empty, with size no
        /// larger than its length; size is handed to TdrWriteBuf along with the array.
        /// </summary>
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
                // buffer and usedSize are replaced only on success, with buffer taking whatever
                // getBeginPtr returns; after a failure the caller's reference and usedSize keep
                // their previous values.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return iRet;
        }
        /// <summary>
        /// Writes the fields in the fixed order shared with unpack and load; the first failing
        /// write aborts and its code is returned, so destBuf may already hold the earlier fields.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            // Normalises the requested version: 0 means current and anything newer is clamped, so
            // 0 and 12 both become 8, while 8 stays 8.
            if (0 == cutVer || CURRVERSION < cutVer) 
            { 
                cutVer = CURRVERSION;
            }

            // Runs after the clamping, so only requests from 1 to 7 reach this error.
            if(BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            ret = destBuf.writeUInt64(ullNpcGid);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = destBuf.writeUInt32(iNpcID);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = destBuf.writeUInt8(bIsTotalHurted);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = destBuf.writeInt64(llHP);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = destBuf.writeUInt32(dwRemainBloodPercent);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = destBuf.writeUInt8(bCountryID);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = destBuf.writeInt32(iMapStaticID);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            // The nested structure receives the cutVer that has already been normalised.
            ret = stPos.pack(ref destBuf,  cutVer);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = destBuf.writeUInt32(dwZoneID);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = destBuf.writeUInt64(ullRoleID);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = destBuf.writeUInt8(bIsArrived);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = destBuf.writeUInt8(bIsGo);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            // ret is TDR_NO_ERROR here, because every failure has already returned.
            return ret;
        }

        /// <summary>
        /// Applies the same buffer checks as pack, but usedSize is set whatever the result, so
        /// after a failure it shows how far srcBuf got.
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
        /// Reads the fields into this object in exactly pack's order; on a failure, the fields read
        /// so far hold new values and the rest keep their old ones.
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

            ret = srcBuf.readUInt64(ref ullNpcGid);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt32(ref iNpcID);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt8(ref bIsTotalHurted);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readInt64(ref llHP);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt32(ref dwRemainBloodPercent);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt8(ref bCountryID);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref iMapStaticID);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            // Fills the existing stPos object rather than creating a new one.
            ret = stPos.unpack(ref srcBuf, cutVer);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt32(ref dwZoneID);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt64(ref ullRoleID);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt8(ref bIsArrived);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt8(ref bIsGo);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            return ret;
        }
        /// <summary>
        /// Wrapper identical to unpack's, except that it routes to load.
        /// </summary>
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
        /// Decodes the same field sequence as unpack; the differences are the disableEndian call on
        /// srcBuf before any field is read, and reading stPos through its own load.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Made before the version check, so it happens even when the method then fails with
            // TDR_ERR_CUTVER_TOO_SMALL.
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

            ret = srcBuf.readUInt64(ref ullNpcGid);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt32(ref iNpcID);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt8(ref bIsTotalHurted);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readInt64(ref llHP);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt32(ref dwRemainBloodPercent);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt8(ref bCountryID);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref iMapStaticID);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = stPos.load(ref srcBuf, cutVer);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt32(ref dwZoneID);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt64(ref ullRoleID);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt8(ref bIsArrived);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt8(ref bIsGo);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            return ret;
        }

        /// <summary>
        /// Builds the text in a fresh TdrVisualBuf and returns its contents through buffer even
        /// when a print step failed, so a partial dump still comes back.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();

            TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);

            buffer = destBuf.getVisualBuf();

            return iRet;
        }
        /// <summary>
        /// Prints one labelled entry per field in the same order as the serialised form; wider
        /// integers use decimal and byte fields use 0x plus two hex digits. No version handling
        /// applies here.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullNpcGid]", "{0:d}", ullNpcGid);
            if(ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iNpcID]", "{0:d}", iNpcID);
            if(ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bIsTotalHurted]", "0x{0:x2}", bIsTotalHurted);
            if(ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[llHP]", "{0:d}", llHP);
            if(ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwRemainBloodPercent]", "{0:d}", dwRemainBloodPercent);
            if(ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bCountryID]", "0x{0:x2}", bCountryID);
            if(ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMapStaticID]", "{0:d}", iMapStaticID);
            if(ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            // Prints the label for the nested structure before its own fields.
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stPos]", true);
            if(ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            // A negative indent is passed through unchanged; otherwise the nested fields go one
            // level deeper, so indent 2 becomes 3.
            if (0 > indent)
            {
                ret = stPos.visualize(ref destBuf, indent, separator);
            }
            else
            {
                ret = stPos.visualize(ref destBuf, indent + 1, separator);
            }
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwZoneID]", "{0:d}", dwZoneID);
            if(ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullRoleID]", "{0:d}", ullRoleID);
            if(ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bIsArrived]", "0x{0:x2}", bIsArrived);
            if(ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bIsGo]", "0x{0:x2}", bIsGo);
            if(ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }

        /// <summary>
        /// Rejects an empty array or a size past its end, then defers to the overload below.
        /// </summary>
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
        /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo untouched, so callers
        /// cannot learn a record size here.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
