/*
 * Defines two records that move between fields and TDR byte buffers. RoleIDTimeData holds one
 * entry: ullRoleID, dwTime, iLevel, llFightingPower, a zero-terminated szName of up to 48 bytes,
 * iFlag and two byte flags. RoleIDData holds a bCount byte plus an array of RoleIDTimeData that
 * starts with six slots. Its pack, unpack, load and visualize call the matching method on each
 * entry with the same buffer, so entries follow one another after the count byte. pack and unpack
 * carry szName with a length prefix and bound the entry count by bCount, while load reads a fixed
 * 48-byte name and all six entries.
 */
using System;
using System.Security.Cryptography;

namespace net
{
	public class RoleIDTimeData : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		/// <summary>
		/// Allocates szName at LENGTH_szName bytes, so pack, unpack and load all start with a
		/// 48-byte name array.
		/// </summary>
		public RoleIDTimeData()
		{
			szName = new Byte[48];
		}
		public static readonly UInt32 BASEVERSION = 1;
		public static readonly UInt32 CURRVERSION = 1;
		#region Define
		/// <summary>
		/// pack, unpack and load all handle these fields in declaration order, with szName between
		/// llFightingPower and iFlag.
		/// </summary>
		public UInt64 ullRoleID;
		public UInt32 dwTime;
		public Int32 iLevel;
		public Int64 llFightingPower;
		/// <summary>
		/// LENGTH_szName caps the name: pack allows at most 47 name bytes plus the terminator,
		/// unpack refuses a length prefix above it, and load reads exactly this many bytes.
		/// </summary>
		public static readonly UInt32 LENGTH_szName = 48;
		public Byte[] szName;
		public Int32 iFlag;
		public Byte bGameCenterFlag;
		public Byte bUsedGameCenterFlag;
		#endregion
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			return ret;
		}

		/// <summary>
		/// Same wrapper contract as ItemPos: buffer and usedSize are updated only when packing
		/// succeeds.
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
		{
			if(buffer==null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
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

		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			// Clamps cutVer to CURRVERSION when it is 0 or too high; the value is then passed
			// unchanged to nothing else in this record.
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			ret = destBuf.writeUInt64(ullRoleID);

			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;


			ret = destBuf.writeUInt32(dwTime);

			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;


			ret = destBuf.writeInt32(iLevel);

			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;


			ret = destBuf.writeInt64(llFightingPower);

			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;

			// szName is written as a 4-byte length prefix followed by the name bytes and a zero
			// terminator. The prefix slot is reserved first at szName_pos, szName_l marks where
			// the name starts, and after the bytes go out the growth in used size is written back
			// into the reserved slot.
			Int32 szName_l;
			Int32 szName_pos;

			szName_pos = destBuf.getUsedSize();
			ret = destBuf.reserve(4);

			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;

			szName_l = destBuf.getUsedSize();
			int iszName = TdrTypeUtil.cstrlen(szName);
			// A length of 48 or more from cstrlen is refused, because the terminator must also fit
			// within the 48-byte field.
			if (48 <= iszName)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}

			ret = destBuf.writeCString(szName, iszName);

			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;
			ret = destBuf.writeUInt8((Byte)('\0'));

			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;



			// Example: if cstrlen returns 3, three name bytes plus the terminator are written, so
			// szName_l becomes 4 and 4 is patched into the prefix at szName_pos.
			szName_l = destBuf.getUsedSize() - szName_l;
			ret = destBuf.writeUInt32((UInt32)szName_l, szName_pos);

			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;


			ret = destBuf.writeInt32(iFlag);

			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;


			ret = destBuf.writeUInt8(bGameCenterFlag);

			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;


			ret = destBuf.writeUInt8(bUsedGameCenterFlag);

			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;


			return ret;
		}

		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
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

		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			ret = srcBuf.readUInt64(ref ullRoleID);

			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;
			ret = srcBuf.readUInt32(ref dwTime);

			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;
			ret = srcBuf.readInt32(ref iLevel);

			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;
			ret = srcBuf.readInt64(ref llFightingPower);

			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;

			// The length prefix includes the terminator, and it is checked against the bytes left
			// in srcBuf before any name bytes are read.
			UInt32 szName_l = 0;
			ret = srcBuf.readUInt32(ref szName_l);

			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;
			if (szName_l > srcBuf.getLeftSize())
			{
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}
			// If the prefix exceeds the current array, szName is replaced by an array of exactly
			// that size when the prefix is at most 48; a longer prefix fails. A prefix no larger
			// than the array reuses the array as it is.
			if (szName_l > szName.GetLength(0))
			{
				if (szName_l <= LENGTH_szName)
					szName = new Byte[szName_l];
				else
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
				}
			}
			// A zero prefix cannot even hold the terminator, so it is rejected.
			if (1 > szName_l)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}
			ret = srcBuf.readCString(ref szName, (int)szName_l);

			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;
			// The last byte read must be zero, and the cstrlen result plus one must equal the
			// prefix, so the bytes read must form exactly one terminated string.
			if ('\0' != szName[szName_l  - 1])
			{
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
				}
			}
			int iszName = TdrTypeUtil.cstrlen(szName) + 1;
			if (szName_l != iszName)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			ret = srcBuf.readInt32(ref iFlag);

			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;
			ret = srcBuf.readUInt8(ref bGameCenterFlag);

			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;
			ret = srcBuf.readUInt8(ref bUsedGameCenterFlag);

			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;
			return ret;
		}

		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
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
		/// Reads the same fields as unpack, but in a fixed layout: after disableEndian, szName is
		/// read as exactly 48 bytes with no length prefix, and none of unpack's length or
		/// terminator checks are applied.
		/// </summary>
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
		{
			srcBuf.disableEndian();

			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			ret = srcBuf.readUInt64(ref ullRoleID);

			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;
			ret = srcBuf.readUInt32(ref dwTime);

			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;
			ret = srcBuf.readInt32(ref iLevel);

			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;
			ret = srcBuf.readInt64(ref llFightingPower);

			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;
			// sznamelen plus sznameoff is 48, so the array is replaced by a fresh 48-byte one only
			// when it is shorter than the 48 bytes that readCString is asked to fill.
			int sznameoff = 4;
			int sznamelen = 48 - 4;
			if(szName.GetLength(0) < sznamelen + sznameoff)
			{
				szName = new Byte[LENGTH_szName];
			}
			ret = srcBuf.readCString(ref szName, 48);

			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;
			ret = srcBuf.readInt32(ref iFlag);

			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;
			ret = srcBuf.readUInt8(ref bGameCenterFlag);

			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;
			ret = srcBuf.readUInt8(ref bUsedGameCenterFlag);

			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;
			return ret;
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
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullRoleID]", "{0:d}", ullRoleID);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;

			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwTime]", "{0:d}", dwTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;

			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLevel]", "{0:d}", iLevel);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;

			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[llFightingPower]", "{0:d}", llFightingPower);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;

			// szName goes through printString with the byte array itself, instead of
			// printVariable.
			ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szName]", szName);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;

			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iFlag]", "{0:d}", iFlag);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;

			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bGameCenterFlag]", "{0:d}", bGameCenterFlag);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;

			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bUsedGameCenterFlag]", "{0:d}", bUsedGameCenterFlag);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;

			return ret;
		}

		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
		{
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

			return iRet;
		}

		/// <summary>
		/// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}//RoleIDTimeData

	/// <summary>
	/// The constructor fills all six slots, so no entry is null before the first pack, load or
	/// visualize.
	/// </summary>
	public class RoleIDData : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public RoleIDData()
		{
			astRoleIDList = new RoleIDTimeData[6];
			for( int i = 0; i < 6; i++ )
			astRoleIDList[i] = new RoleIDTimeData();
		}
		public static readonly UInt32 BASEVERSION = 1;
		public static readonly UInt32 CURRVERSION = 1;
		#region Define
		public Byte bCount;
		public RoleIDTimeData[] astRoleIDList;
		#endregion
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			return ret;
		}

		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
		{
			if(buffer==null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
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

		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			// The count byte is written first and then checked: a value above 6 or above
			// astRoleIDList.Length ends the call, and only the first bCount entries are packed, in
			// array order.
			ret = destBuf.writeUInt8(bCount);

			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;

			if (6 < bCount)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			if (astRoleIDList.Length < bCount)
			{
				return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
			}

			// Each entry packs into the same destBuf with the already clamped cutVer, so its
			// fields follow the previous entry's.
			for (int i = 0; i < bCount; ++i)
			{
				ret = astRoleIDList[i].pack(ref destBuf, cutVer);

				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
					return ret;
			}



			return ret;
		}

		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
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

		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			ret = srcBuf.readUInt8(ref bCount);

			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;
			// Counts above 6 are refused. When the array is shorter than bCount, it is replaced by
			// bCount fresh entries; otherwise existing entries are reused. For example, bCount 2
			// with the six-slot array unpacks into slots 0 and 1 and leaves slots 2 to 5 as they
			// were.
			if (6 < bCount)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			if (astRoleIDList.Length < bCount)
			{
				astRoleIDList = new RoleIDTimeData[bCount];
				for (int j = 0; j < bCount; j++) {
					astRoleIDList[j] = new RoleIDTimeData();
				}
			}

			for (int i = 0; i < bCount; ++i)
			{
				ret = astRoleIDList[i].unpack(ref srcBuf, cutVer);

				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
					return ret;
			}

			return ret;
		}

		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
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

		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
		{
			// load does not size anything by bCount: it makes sure six entries exist and loads all
			// six through RoleIDTimeData.load.
			srcBuf.disableEndian();

			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			ret = srcBuf.readUInt8(ref bCount);

			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;
			if (astRoleIDList.Length < 6)
			{
				astRoleIDList = new RoleIDTimeData[6];
				for (int j = 0; j < 6; j++) {
					astRoleIDList[j] = new RoleIDTimeData();
				}
			}

			for (int i = 0; i < 6; ++i)
			{
				ret = astRoleIDList[i].load(ref srcBuf, cutVer);

				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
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

		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			// bCount is printed in two-digit hex, so a count of 3 shows as 0x03.
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bCount]", "0x{0:x2}", bCount);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;
			if (6 < bCount)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			for (int i = 0; i < bCount ; ++i)
			{
				// Null slots are skipped; for each other slot, the index i is printed before that
				// entry's fields.
				if (null == astRoleIDList[i])
					continue;

				ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astRoleIDList]", i, true);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
					return ret;
				// Entries are indented one level deeper, except that a negative indent is passed
				// through unchanged.
				if (0 > indent)
				{
					ret = astRoleIDList[i].visualize(ref destBuf, indent, separator);
				}
				else
				{
					ret = astRoleIDList[i].visualize(ref destBuf, indent + 1, separator);
				}
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
					return ret;
			}

			return ret;
		}

		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
		{
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

			return iRet;
		}

		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}//RoleIDData
}
