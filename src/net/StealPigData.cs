/*
 * Holds five values, a UInt32, an Int32 and three bytes, and converts them to and from a TDR
 * binary buffer or labelled text. The byte[] overloads of pack, unpack and load check and wrap the
 * array before handing off to the buffer overloads. Those overloads clamp cutVer and then handle
 * dwNpcNo, bAwardTipsClose, iTaskID, bPigCountryID and bWithPigLogout in that order. load matches
 * unpack except that it first calls disableEndian on the buffer, and visualize prints the integers
 * in decimal and the byte fields in two-digit hex.
 */
using System;

namespace net
{
	public class StealPigData : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public UInt32 dwNpcNo;
		public byte bAwardTipsClose;
		public Int32 iTaskID;
		public byte bPigCountryID;
		public byte bWithPigLogout;


		/// <summary>
		/// Both versions are 1, so every accepted cutVer ends up as 1 and the same five fields are
		/// always handled.
		/// </summary>
		public static readonly UInt32 BASEVERSION = (UInt32)1;
		public static readonly UInt32 CURRVERSION = (UInt32)1;
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
		{
			// Rejects a null or empty array and a size larger than the array; a smaller size is
			// what the write buffer is created with.
			if (null == buffer || (0 == buffer.GetLength(0)) || size > buffer.GetLength(0))
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
			// buffer and usedSize are replaced only on success; a failed pack leaves both as the
			// caller passed them.
			if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}

			return iRet;
		}

		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			// A cutVer of 0 or above CURRVERSION becomes CURRVERSION, e.g. 0 → 1 and 9 → 1, so the
			// too-small check below cannot trigger with both constants at 1.
			if (0 == cutVer || CURRVERSION < cutVer)
				cutVer = CURRVERSION;

			if (BASEVERSION > cutVer)
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

			// The byte fields sit between and after the wider integers rather than grouped, and
			// this exact sequence is the layout unpack and load expect.
			iRet = destBuf.writeUInt32((UInt32)dwNpcNo);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			iRet = destBuf.writeUInt8((byte)bAwardTipsClose);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			iRet = destBuf.writeInt32((Int32)iTaskID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			iRet = destBuf.writeUInt8((byte)bPigCountryID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			iRet = destBuf.writeUInt8((byte)bWithPigLogout);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			return iRet;
		}

		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) ||
			    size > buffer.GetLength(0))
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
			// usedSize is set from the read buffer whatever iRet is.
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}

		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (0 == cutVer || CURRVERSION < cutVer)
				cutVer = CURRVERSION;

			if (BASEVERSION > cutVer)
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

			// Each read writes straight into the field, so on a failure the fields read so far
			// hold new values and the rest keep their old ones.
			iRet = srcBuf.readUInt32(ref dwNpcNo);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			iRet = srcBuf.readUInt8(ref bAwardTipsClose);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			iRet = srcBuf.readInt32(ref iTaskID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			iRet = srcBuf.readUInt8(ref bPigCountryID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			iRet = srcBuf.readUInt8(ref bWithPigLogout);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			return iRet;
		}


		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) ||
			    size > buffer.GetLength(0))
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}

		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
		{
			// This call is the only difference from unpack; the field reads that follow are
			// identical and in the same order.
			srcBuf.disableEndian();

			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (0 == cutVer || CURRVERSION < cutVer)
				cutVer = CURRVERSION;

			if (BASEVERSION > cutVer)
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

			iRet = srcBuf.readUInt32(ref dwNpcNo);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			iRet = srcBuf.readUInt8(ref bAwardTipsClose);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			iRet = srcBuf.readInt32(ref iTaskID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			iRet = srcBuf.readUInt8(ref bPigCountryID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			iRet = srcBuf.readUInt8(ref bWithPigLogout);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			return iRet;
		}

		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			// Uses a fresh TdrVisualBuf for each call; buffer receives its text even when iRet
			// reports an error.
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();
			return iRet;
		}

		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwNpcNo]", "{0:d}", dwNpcNo);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			// Byte fields use 0x{0:x2}, so a value of 1 prints as 0x01 and 255 as 0xff, unlike the
			// decimal format used for dwNpcNo and iTaskID.
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bAwardTipsClose]", "0x{0:x2}", bAwardTipsClose);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iTaskID]", "{0:d}", iTaskID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bPigCountryID]", "0x{0:x2}", bPigCountryID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bWithPigLogout]", "0x{0:x2}", bWithPigLogout);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			return iRet;
		}

		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
		{
			if ((0 == buffer.GetLength(0)) ||
			    size > buffer.GetLength(0))
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);

			return iRet;
		}

		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
		{

			// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged, so
			// callers of either overload never receive a size from this type.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
