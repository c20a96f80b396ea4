/*
 * Serializes a two-byte team setting, holding an experience-share type and a join type, to and
 * from TDR byte buffers, and renders it as text. The byte-array entry points validate their
 * arguments, wrap the array in a reader, writer or visual buffer, and call the overload of the
 * same name. That overload handles chExpShareType and then chJoinTeamType, stopping at the first
 * non-success code. pack, unpack and load all use the same two-byte layout, since there is no
 * string field to be laid out differently.
 */
using System.Runtime.CompilerServices;
namespace net
{
	public class TeamSetting : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		/// <summary>
		/// No constructor is declared, so both fields start at 0, and construct leaves them as they
		/// are.
		/// </summary>
		public sbyte chExpShareType;
		public sbyte chJoinTeamType;
		public static readonly uint BASEVERSION = 1u;
		public static readonly uint CURRVERSION = 1u;
		public TdrError.ErrorType construct()
		{
			return TdrError.ErrorType.TDR_NO_ERROR;
		}
		/// <summary>
		/// Byte-array front end for pack. buffer and usedSize are updated only when both bytes were
		/// written.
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
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return result;
		}
		/// <summary>
		/// The whole wire form is two signed bytes, chExpShareType followed by chJoinTeamType, with
		/// no length prefix. A cutVer of 0 or above 1 is treated as 1.
		/// </summary>
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0u || net.TeamSetting.CURRVERSION < cutVer)
			{
				cutVer = net.TeamSetting.CURRVERSION;
			}
			if (net.TeamSetting.BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			result = destBuf.writeInt8(this.chExpShareType);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			result = destBuf.writeInt8(this.chJoinTeamType);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}
		/// <summary>
		/// Byte-array front end for unpack. usedSize is set whether or not the read succeeded.
		/// </summary>
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType result = this.unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return result;
		}
		/// <summary>
		/// If the second read fails, chExpShareType already holds its new value while
		/// chJoinTeamType keeps its old one.
		/// </summary>
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0u || net.TeamSetting.CURRVERSION < cutVer)
			{
				cutVer = net.TeamSetting.CURRVERSION;
			}
			if (net.TeamSetting.BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			result = srcBuf.readInt8(ref this.chExpShareType);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			result = srcBuf.readInt8(ref this.chJoinTeamType);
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
		/// Apart from the disableEndian call made before reading, this reads the same two bytes in
		/// the same order as unpack.
		/// </summary>
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			srcBuf.disableEndian();
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0u || net.TeamSetting.CURRVERSION < cutVer)
			{
				cutVer = net.TeamSetting.CURRVERSION;
			}
			if (net.TeamSetting.BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			result = srcBuf.readInt8(ref this.chExpShareType);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			result = srcBuf.readInt8(ref this.chJoinTeamType);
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
			buffer = destBuf.getVisualBuf();
			return result;
		}
		/// <summary>
		/// Both values print as 0x followed by two hex digits. For example, a chJoinTeamType of 1
		/// prints as 0x01, and -1 prints as 0xff.
		/// </summary>
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			result = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[chExpShareType]", "0x{0:x2}", new object[]
			{
				this.chExpShareType
			});
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			result = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[chJoinTeamType]", "0x{0:x2}", new object[]
			{
				this.chJoinTeamType
			});
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}
		/// <summary>
		/// Checks emptiness and size, then defers to the reader overload. sizeInfo is never
		/// assigned, so the result is TDR_ERR_INVALID_BUFFER_PARAMETER or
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
		/// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO on every call, without looking at srcBuf.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
