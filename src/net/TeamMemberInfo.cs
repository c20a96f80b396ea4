/*
 * Serializes a team member's record, made up of identity, name, combat and HP values, status
 * flags, and country and location IDs, to and from TDR byte buffers, and renders it as text. The
 * byte-array entry points validate their arguments, wrap the array in a reader, writer or visual
 * buffer, and call the matching overload. That overload walks every field in declaration order and
 * returns the first non-success TdrError code. pack and unpack agree on a layout where the name is
 * length-prefixed and zero-terminated. load reads the name as a fixed 48-byte block, so data
 * written by pack must go through unpack, not load.
 */
using System.Runtime.CompilerServices;
namespace net
{
	public class TeamMemberInfo : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		/// <summary>
		/// Field order here is the wire order used by pack, unpack and load, so all three must
		/// change together when a field is added or moved.
		/// </summary>
		public ulong ullRoleID;
		public sbyte chGender;
		/// <summary>
		/// Holds the name bytes up to the first zero in a 48-byte array. It is the only
		/// variable-length part of the record.
		/// </summary>
		public byte[] szName;
		public int iPower;
		public short iLevel;
		public byte bWork;
		public long llCurHp;
		public long llMaxHp;
		public byte bMemberFlag;
		public byte bOnlineFlag;
		public int iOfflineTm;
		public byte bFollowArmyState;
		public byte bCountryID;
		public byte bCurCountryID;
		public int iCurMapStaticID;
		public uint dwPWorldID;
		public int iCharacterType;
		public byte bBackflowFlag;
		/// <summary>
		/// With BASEVERSION and CURRVERSION both at 1, every accepted cutVer is treated as version
		/// 1, and pack and unpack have no version-dependent fields.
		/// </summary>
		public static readonly uint BASEVERSION = 1u;
		public static readonly uint CURRVERSION = 1u;
		public static readonly uint LENGTH_szName = 48u;
		public TeamMemberInfo()
		{
			this.szName = new byte[48];
		}
		public TdrError.ErrorType construct()
		{
			return TdrError.ErrorType.TDR_NO_ERROR;
		}
		/// <summary>
		/// Byte-array front end for pack. It rejects a null or empty buffer, or a size larger than
		/// the array, before writing anything.
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType result = this.pack(ref destBuf, cutVer);
			if (result == TdrError.ErrorType.TDR_NO_ERROR)
			{
				// The caller's buffer and usedSize change only when every field was written; on
				// failure usedSize keeps its entry value.
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return result;
		}
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			// A cutVer of 0, or any value above CURRVERSION, becomes CURRVERSION. For example, a
			// cutVer of 3 is packed as version 1.
			if (cutVer == 0u || net.TeamMemberInfo.CURRVERSION < cutVer)
			{
				cutVer = net.TeamMemberInfo.CURRVERSION;
			}
			if (net.TeamMemberInfo.BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			result = destBuf.writeUInt64(this.ullRoleID);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			// chGender goes out as a signed byte, matching readInt8 in unpack and load.
			result = destBuf.writeInt8(this.chGender);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			// usedSize remembers the offset of the 4-byte length slot that reserve skips. The slot
			// is filled only after the name has been written.
			int usedSize = destBuf.getUsedSize();
			result = destBuf.reserve(4);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			int usedSize2 = destBuf.getUsedSize();
			// The name is measured up to its first zero. A count of 48 or more fails with
			// TDR_ERR_STR_LEN_TOO_BIG, leaving the role ID, gender and reserved slot already in
			// the buffer.
			int num = TdrTypeUtil.cstrlen(this.szName);
			if ((long)num >= 48L)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			result = destBuf.writeCString(this.szName, num);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			result = destBuf.writeUInt8(0);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			// value is the name length plus its zero. For example, the name Ann gives 3 + 1 = 4,
			// which writeUInt32 stores in the slot reserved after chGender; writing then continues
			// at the end with iPower.
			int value = destBuf.getUsedSize() - usedSize2;
			result = destBuf.writeUInt32((uint)value, usedSize);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			// Everything after the name is fixed-width. Each write here pairs with a read of the
			// same width and signedness in unpack and load, for example writeInt16 for iLevel with
			// readInt16.
			result = destBuf.writeInt32(this.iPower);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			result = destBuf.writeInt16(this.iLevel);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			result = destBuf.writeUInt8(this.bWork);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			result = destBuf.writeInt64(this.llCurHp);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			result = destBuf.writeInt64(this.llMaxHp);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			result = destBuf.writeUInt8(this.bMemberFlag);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			result = destBuf.writeUInt8(this.bOnlineFlag);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			result = destBuf.writeInt32(this.iOfflineTm);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			result = destBuf.writeUInt8(this.bFollowArmyState);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			result = destBuf.writeUInt8(this.bCountryID);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			result = destBuf.writeUInt8(this.bCurCountryID);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			result = destBuf.writeInt32(this.iCurMapStaticID);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			result = destBuf.writeUInt32(this.dwPWorldID);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			result = destBuf.writeInt32(this.iCharacterType);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			// bBackflowFlag is the last field. A failure at any earlier write returns at once,
			// leaving the buffer partly written.
			result = destBuf.writeUInt8(this.bBackflowFlag);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}
		/// <summary>
		/// Byte-array front end for unpack, with the same argument checks as pack.
		/// </summary>
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType result = this.unpack(ref srcBuf, cutVer);
			// usedSize is set even on failure, reporting how far the reader got.
			usedSize = srcBuf.getUsedSize();
			return result;
		}
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0u || net.TeamMemberInfo.CURRVERSION < cutVer)
			{
				cutVer = net.TeamMemberInfo.CURRVERSION;
			}
			if (net.TeamMemberInfo.BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			// Fields are read straight into this object, so a failure midway leaves earlier fields
			// with new values and later ones unchanged.
			result = srcBuf.readUInt64(ref this.ullRoleID);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			result = srcBuf.readInt8(ref this.chGender);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			uint num = 0u;
			result = srcBuf.readUInt32(ref num);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			// The prefixed length must fit in the bytes remaining, checked before anything is
			// copied into szName.
			if ((long)((ulong)num) > (long)srcBuf.getLeftSize())
			{
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}
			// A length longer than the current array is allowed only up to LENGTH_szName (48), and
			// the array is then replaced by one of exactly that length. A length that fits reuses
			// the existing array.
			if ((long)((ulong)num) > (long)this.szName.GetLength(0))
			{
				if ((ulong)num <= (ulong)net.TeamMemberInfo.LENGTH_szName)
				{
					this.szName = new byte[(ulong)num];
				}
				else
				{
					result = TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
					return result;
				}
			}
			// A zero length fails because the checks below require at least the terminating zero.
			if ((ulong)num < 1uL)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}
			result = srcBuf.readCString(ref this.szName, (int)num);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			// The last byte covered by the prefix must be zero, as pack writes it. For a length of
			// 4, szName[3] must be 0.
			if (this.szName[(int)num - 1] != 0)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			// The first zero must be that last byte. For example, bytes A, 0, n, 0 with length 4
			// give cstrlen 1, so 2 differs from 4 and the read fails with
			// TDR_ERR_STR_LEN_CONFLICT.
			int num2 = TdrTypeUtil.cstrlen(this.szName) + 1;
			if ((ulong)num != (ulong)((long)num2))
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			// Reading resumes right after the name's zero, since the prefix said exactly how many
			// bytes the name took.
			result = srcBuf.readInt32(ref this.iPower);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			result = srcBuf.readInt16(ref this.iLevel);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			result = srcBuf.readUInt8(ref this.bWork);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			result = srcBuf.readInt64(ref this.llCurHp);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			result = srcBuf.readInt64(ref this.llMaxHp);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			result = srcBuf.readUInt8(ref this.bMemberFlag);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			result = srcBuf.readUInt8(ref this.bOnlineFlag);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			result = srcBuf.readInt32(ref this.iOfflineTm);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			result = srcBuf.readUInt8(ref this.bFollowArmyState);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			result = srcBuf.readUInt8(ref this.bCountryID);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			result = srcBuf.readUInt8(ref this.bCurCountryID);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			result = srcBuf.readInt32(ref this.iCurMapStaticID);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			result = srcBuf.readUInt32(ref this.dwPWorldID);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			result = srcBuf.readInt32(ref this.iCharacterType);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			result = srcBuf.readUInt8(ref this.bBackflowFlag);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType result = this.load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return result;
		}
		/// <summary>
		/// Separate read path with its own layout. It calls disableEndian on the reader before
		/// reading and does not use the length prefix or the terminator checks that unpack applies.
		/// </summary>
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			srcBuf.disableEndian();
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0u || net.TeamMemberInfo.CURRVERSION < cutVer)
			{
				cutVer = net.TeamMemberInfo.CURRVERSION;
			}
			if (net.TeamMemberInfo.BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			result = srcBuf.readUInt64(ref this.ullRoleID);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			result = srcBuf.readInt8(ref this.chGender);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			// The name here always takes exactly 48 bytes. A shorter array is first replaced by
			// one of LENGTH_szName bytes so readCString has room.
			int num = 48;
			if ((long)this.szName.GetLength(0) < (long)((ulong)num))
			{
				this.szName = new byte[(ulong)net.TeamMemberInfo.LENGTH_szName];
			}
			result = srcBuf.readCString(ref this.szName, num);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			// After the 48-byte name block, the remaining fields follow in the same order and
			// widths as in unpack.
			result = srcBuf.readInt32(ref this.iPower);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			result = srcBuf.readInt16(ref this.iLevel);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			result = srcBuf.readUInt8(ref this.bWork);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			result = srcBuf.readInt64(ref this.llCurHp);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			result = srcBuf.readInt64(ref this.llMaxHp);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			result = srcBuf.readUInt8(ref this.bMemberFlag);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			result = srcBuf.readUInt8(ref this.bOnlineFlag);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			result = srcBuf.readInt32(ref this.iOfflineTm);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			result = srcBuf.readUInt8(ref this.bFollowArmyState);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			result = srcBuf.readUInt8(ref this.bCountryID);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			result = srcBuf.readUInt8(ref this.bCurCountryID);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			result = srcBuf.readInt32(ref this.iCurMapStaticID);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			result = srcBuf.readUInt32(ref this.dwPWorldID);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			result = srcBuf.readInt32(ref this.iCharacterType);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			result = srcBuf.readUInt8(ref this.bBackflowFlag);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}
		/// <summary>
		/// buffer receives the gathered text even when a field fails to print, in which case it
		/// holds only the fields printed before the failure.
		/// </summary>
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType result = this.visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();
			return result;
		}
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			// Fields print in declaration order. Numbers use decimal, except chGender and
			// bBackflowFlag, which print as 0x followed by two hex digits.
			result = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullRoleID]", "{0:d}", new object[]
			{
				this.ullRoleID
			});
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			// As a signed byte, a chGender of -1 prints as 0xff and a chGender of 2 prints as
			// 0x02.
			result = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[chGender]", "0x{0:x2}", new object[]
			{
				this.chGender
			});
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			result = TdrBufUtil.printString(ref destBuf, indent, separator, "[szName]", this.szName);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			result = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPower]", "{0:d}", new object[]
			{
				this.iPower
			});
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			result = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLevel]", "{0:d}", new object[]
			{
				this.iLevel
			});
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			result = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bWork]", "{0:d}", new object[]
			{
				this.bWork
			});
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			result = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[llCurHp]", "{0:d}", new object[]
			{
				this.llCurHp
			});
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			result = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[llMaxHp]", "{0:d}", new object[]
			{
				this.llMaxHp
			});
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			result = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bMemberFlag]", "{0:d}", new object[]
			{
				this.bMemberFlag
			});
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			result = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bOnlineFlag]", "{0:d}", new object[]
			{
				this.bOnlineFlag
			});
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			result = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iOfflineTm]", "{0:d}", new object[]
			{
				this.iOfflineTm
			});
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			result = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bFollowArmyState]", "{0:d}", new object[]
			{
				this.bFollowArmyState
			});
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			result = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bCountryID]", "{0:d}", new object[]
			{
				this.bCountryID
			});
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			result = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bCurCountryID]", "{0:d}", new object[]
			{
				this.bCurCountryID
			});
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			result = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCurMapStaticID]", "{0:d}", new object[]
			{
				this.iCurMapStaticID
			});
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			result = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwPWorldID]", "{0:d}", new object[]
			{
				this.dwPWorldID
			});
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			result = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCharacterType]", "{0:d}", new object[]
			{
				this.iCharacterType
			});
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			result = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bBackflowFlag]", "0x{0:x2}", new object[]
			{
				this.bBackflowFlag
			});
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}
		/// <summary>
		/// Checks emptiness and size, then defers to the reader overload. sizeInfo is never
		/// assigned, so the result is either TDR_ERR_INVALID_BUFFER_PARAMETER or
		/// TDR_ERR_HAVE_NOT_SET_SIZEINFO.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			return this.getSizeInfo(srcBuf, ref sizeInfo);
		}
		/// <summary>
		/// This overload ignores both arguments and returns the same code on every call.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
