/*
 * Serializes a notice carrying a team ID, a member role ID and a member name to and from TDR byte
 * buffers, and renders it as text. Each byte-array entry point (pack, unpack, load, visualize)
 * first checks its arguments. It then wraps the array in a TdrWriteBuf, TdrReadBuf or TdrVisualBuf
 * and hands it to the overload of the same name. That overload walks the three fields in a fixed
 * order and returns the first non-success TdrError code. pack and unpack share one layout, with
 * the name sent as a 4-byte length followed by the name bytes and a zero. load instead reads the
 * name as a fixed 48-byte block, so the two layouts are not interchangeable.
 */
using System.Runtime.CompilerServices;
namespace net
{
	public class CSTeamMemberNameChangeNotify : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public ulong ullTeamID;
		public ulong ullMemberRoleID;
		/// <summary>
		/// Holds the name bytes up to the first zero. The array starts at 48 bytes, and pack
		/// refuses a name whose counted length reaches 48, which leaves room for the terminating
		/// zero.
		/// </summary>
		public byte[] szName;
		public static readonly uint BASEVERSION = 1u;
		public static readonly uint CURRVERSION = 1u;
		public static readonly uint LENGTH_szName = 48u;
		public CSTeamMemberNameChangeNotify()
		{
			this.szName = new byte[48];
		}
		public TdrError.ErrorType construct()
		{
			return TdrError.ErrorType.TDR_NO_ERROR;
		}
		/// <summary>
		/// Byte-array front end for pack. It rejects a null or empty buffer, or a size larger than
		/// the array, with TDR_ERR_INVALID_BUFFER_PARAMETER before any field is written.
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
				// buffer and usedSize are assigned only on success, so after a failure the
				// caller's usedSize keeps whatever value it had on entry.
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return result;
		}
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			// A cutVer of 0, or any value above CURRVERSION, is replaced by CURRVERSION. With both
			// versions at 1, cutVer 0 and cutVer 5 both continue as 1 and pass the base check.
			if (cutVer == 0u || net.CSTeamMemberNameChangeNotify.CURRVERSION < cutVer)
			{
				cutVer = net.CSTeamMemberNameChangeNotify.CURRVERSION;
			}
			if (net.CSTeamMemberNameChangeNotify.BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			result = destBuf.writeUInt64(this.ullTeamID);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			result = destBuf.writeUInt64(this.ullMemberRoleID);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			// usedSize marks where the 4-byte length slot begins. reserve skips over that slot so
			// the name can be written first and its length patched in afterwards.
			int usedSize = destBuf.getUsedSize();
			result = destBuf.reserve(4);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			int usedSize2 = destBuf.getUsedSize();
			// A counted length of 48 or more fails with TDR_ERR_STR_LEN_TOO_BIG before any name
			// byte is written, though the two IDs and the reserved slot are already in the buffer.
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
			// value counts the name bytes plus the zero just written. For example, the name Bob
			// gives 3 + 1 = 4, and writeUInt32 stores that at the reserved offset rather than at
			// the current end.
			int value = destBuf.getUsedSize() - usedSize2;
			result = destBuf.writeUInt32((uint)value, usedSize);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType result = this.unpack(ref srcBuf, cutVer);
			// Unlike pack, this sets usedSize even when unpack fails, reporting how far the reader
			// got.
			usedSize = srcBuf.getUsedSize();
			return result;
		}
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0u || net.CSTeamMemberNameChangeNotify.CURRVERSION < cutVer)
			{
				cutVer = net.CSTeamMemberNameChangeNotify.CURRVERSION;
			}
			if (net.CSTeamMemberNameChangeNotify.BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			result = srcBuf.readUInt64(ref this.ullTeamID);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			result = srcBuf.readUInt64(ref this.ullMemberRoleID);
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
			// The prefixed length must fit in what is left of the buffer, and this is checked
			// before anything is copied into szName.
			if ((long)((ulong)num) > (long)srcBuf.getLeftSize())
			{
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}
			// A length longer than the current array is accepted only up to LENGTH_szName (48),
			// and the array is then replaced by one of exactly that length. A length that fits
			// reuses the existing array.
			if ((long)((ulong)num) > (long)this.szName.GetLength(0))
			{
				if ((ulong)num <= (ulong)net.CSTeamMemberNameChangeNotify.LENGTH_szName)
				{
					this.szName = new byte[(ulong)num];
				}
				else
				{
					result = TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
					return result;
				}
			}
			// A zero length is rejected because the checks below need at least the terminating
			// zero to be present.
			if ((ulong)num < 1uL)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}
			result = srcBuf.readCString(ref this.szName, (int)num);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			// The last copied byte must be the zero that pack appends; for a length of 4 that is
			// szName[3].
			if (this.szName[(int)num - 1] != 0)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			// The first zero must also sit at the end. For example, bytes B, 0, b, 0 with length 4
			// give a cstrlen of 1, so 1 + 1 = 2 differs from 4 and the read fails with
			// TDR_ERR_STR_LEN_CONFLICT.
			int num2 = TdrTypeUtil.cstrlen(this.szName) + 1;
			if ((ulong)num != (ulong)((long)num2))
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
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
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// load is a separate read path. It calls disableEndian on the reader before anything
			// else and expects the name as a fixed block, with no length prefix and no terminator
			// checks.
			srcBuf.disableEndian();
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0u || net.CSTeamMemberNameChangeNotify.CURRVERSION < cutVer)
			{
				cutVer = net.CSTeamMemberNameChangeNotify.CURRVERSION;
			}
			if (net.CSTeamMemberNameChangeNotify.BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			result = srcBuf.readUInt64(ref this.ullTeamID);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			result = srcBuf.readUInt64(ref this.ullMemberRoleID);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			// Here the name always takes exactly 48 bytes. A shorter array is first replaced by
			// one of LENGTH_szName bytes so that readCString has room.
			int num = 48;
			if ((long)this.szName.GetLength(0) < (long)((ulong)num))
			{
				this.szName = new byte[(ulong)net.CSTeamMemberNameChangeNotify.LENGTH_szName];
			}
			result = srcBuf.readCString(ref this.szName, num);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType result = this.visualize(ref destBuf, indent, separator);
			// buffer receives the text even when a field fails to print, so it then holds only
			// what was gathered before the failure.
			buffer = destBuf.getVisualBuf();
			return result;
		}
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			result = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullTeamID]", "{0:d}", new object[]
			{
				this.ullTeamID
			});
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			result = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullMemberRoleID]", "{0:d}", new object[]
			{
				this.ullMemberRoleID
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
			return result;
		}
		/// <summary>
		/// Checks emptiness and size, then defers to the reader overload. sizeInfo is never
		/// assigned, so callers get either TDR_ERR_INVALID_BUFFER_PARAMETER or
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
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
