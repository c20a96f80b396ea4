/*
 * Holds a message with one signed byte field, bReserve, and converts it between object form, a
 * byte buffer and a readable text dump. Each byte-array method checks its arguments, wraps the
 * array in a TdrWriteBuf or TdrReadBuf, and hands off to the overload that takes that wrapper.
 * That overload normalizes cutVer and then writes or reads the single byte. load follows the same
 * path as unpack, but first calls disableEndian on the reader.
 */
namespace net
{
	public class CSNotifyLeaveWarBattle : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		/// <summary>
		/// BASEVERSION and CURRVERSION bound the cutVer accepted by pack, unpack and load. Both are
		/// 1, so every call ends up working at version 1.
		/// </summary>
		public static readonly uint BASEVERSION = 1u;
		public static readonly uint CURRVERSION = 1u;
		public sbyte bReserve;
		public CSNotifyLeaveWarBattle()
		{
		}
		public TdrError.ErrorType construct()
		{
			return TdrError.ErrorType.TDR_NO_ERROR;
		}
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			// Rejects a null or empty array, or a size larger than the array, with an error code
			// before any wrapper is built.
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrWriteBuf tdrWriteBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType result = this.pack(ref tdrWriteBuf, cutVer);
			// buffer and usedSize are replaced only on success. On any error the caller's array
			// and count stay as they were.
			if (result == TdrError.ErrorType.TDR_NO_ERROR)
			{
				buffer = tdrWriteBuf.getBeginPtr();
				usedSize = tdrWriteBuf.getUsedSize();
			}
			return result;
		}
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			// A cutVer of 0, or one above CURRVERSION, falls back to CURRVERSION, so an input of 0
			// or 7 both become 1 here.
			if (cutVer == 0u || CSNotifyLeaveWarBattle.CURRVERSION < cutVer)
			{
				cutVer = CSNotifyLeaveWarBattle.CURRVERSION;
			}
			if (CSNotifyLeaveWarBattle.BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			result = destBuf.writeInt8(this.bReserve);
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
			TdrReadBuf tdrReadBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType result = this.unpack(ref tdrReadBuf, cutVer);
			// usedSize is set even when the read fails, reporting how far the reader got before
			// stopping.
			usedSize = tdrReadBuf.getUsedSize();
			return result;
		}
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0u || CSNotifyLeaveWarBattle.CURRVERSION < cutVer)
			{
				cutVer = CSNotifyLeaveWarBattle.CURRVERSION;
			}
			if (CSNotifyLeaveWarBattle.BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			result = srcBuf.readInt8(ref this.bReserve);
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
			TdrReadBuf tdrReadBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType result = this.load(ref tdrReadBuf, cutVer);
			usedSize = tdrReadBuf.getUsedSize();
			return result;
		}
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			srcBuf.disableEndian();
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0u || CSNotifyLeaveWarBattle.CURRVERSION < cutVer)
			{
				cutVer = CSNotifyLeaveWarBattle.CURRVERSION;
			}
			if (CSNotifyLeaveWarBattle.BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			result = srcBuf.readInt8(ref this.bReserve);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}
		/// <summary>
		/// A fresh TdrVisualBuf is built for each call, so the returned string holds only this
		/// message's text. It is assigned even if printing failed.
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
			result = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bReserve]", "0x{0:x2}", new object[]
			{
				this.bReserve
			});
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType sizeInfo2 = this.getSizeInfo(srcBuf, ref sizeInfo);
			return sizeInfo2;
		}
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and never assigns sizeInfo, so no size
			// can be obtained for this message.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
