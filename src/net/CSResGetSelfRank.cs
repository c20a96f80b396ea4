/*
 * Holds dwRankType, bRankScope and nCurrRank and converts them to and from a byte buffer. The
 * fields take 4, 1 and 2 bytes, 7 bytes in that order. The array overloads check the array, wrap
 * it in a TdrWriteBuf or TdrReadBuf and call the buffer overloads. pack, unpack and load handle
 * the three fields in the same order and stop at the first error code. load differs from unpack
 * only by calling disableEndian first, and visualize prints the fields as text.
 */
using System;
namespace net
{
	public class CSResGetSelfRank : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public uint dwRankType;
		public byte bRankScope;
		public ushort nCurrRank;
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		/// <summary>
		/// Returns success without touching any field.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			return ret;
		}
		/// <summary>
		/// Checks the array before writing. usedSize and the buffer reference change only when pack
		/// succeeds, so after a failure they still hold the caller's values.
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if( buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);
			TdrError.ErrorType ret = pack(ref destBuf, cutVer);
			if( TdrError.ErrorType.TDR_NO_ERROR == ret )
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return ret;
		}
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			// A cutVer of 0 or above 1 becomes 1, and 1 stays 1, so with BASEVERSION also 1 the
			// next check cannot return. After this step the field writes do not use cutVer.
			if( cutVer == 0 || CURRVERSION < cutVer)
				cutVer = CURRVERSION;
			if( BASEVERSION > cutVer )
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			ret = destBuf.writeUInt32((UInt32)dwRankType);
			if( TdrError.ErrorType.TDR_NO_ERROR != ret )
				return ret;
			ret = destBuf.writeUInt8((byte)bRankScope);
			if( TdrError.ErrorType.TDR_NO_ERROR != ret )
				return ret;
			// nCurrRank is written as an unsigned 16-bit value after the single scope byte, and
			// readers must take it from that position.
			ret = destBuf.writeUInt16((UInt16)nCurrRank);
			if( TdrError.ErrorType.TDR_NO_ERROR != ret )
				return ret;
			return ret;
		}
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if( buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
			TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);
			// usedSize is assigned whether or not unpack succeeded.
			usedSize = srcBuf.getUsedSize();
			return ret;
		}
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if( cutVer == 0 || CURRVERSION < cutVer)
				cutVer = CURRVERSION;
			if( BASEVERSION > cutVer )
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			ret = srcBuf.readUInt32(ref dwRankType);
			if( TdrError.ErrorType.TDR_NO_ERROR != ret )
				return ret;
			ret = srcBuf.readUInt8(ref bRankScope);
			if( TdrError.ErrorType.TDR_NO_ERROR != ret )
				return ret;
			ret = srcBuf.readUInt16(ref nCurrRank);
			if( TdrError.ErrorType.TDR_NO_ERROR != ret )
				return ret;
			return ret;
		}
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if( buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
			TdrError.ErrorType ret = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return ret;
		}
		/// <summary>
		/// Makes the same reads as unpack in the same order, after calling disableEndian on the
		/// buffer.
		/// </summary>
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			srcBuf.disableEndian();
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if( cutVer == 0 || CURRVERSION < cutVer)
				cutVer = CURRVERSION;
			if( BASEVERSION > cutVer )
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			ret = srcBuf.readUInt32(ref dwRankType);
			if( TdrError.ErrorType.TDR_NO_ERROR != ret )
				return ret;
			ret = srcBuf.readUInt8(ref bRankScope);
			if( TdrError.ErrorType.TDR_NO_ERROR != ret )
				return ret;
			ret = srcBuf.readUInt16(ref nCurrRank);
			if( TdrError.ErrorType.TDR_NO_ERROR != ret )
				return ret;
			return ret;
		}
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType ret = visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();
			return ret;
		}
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwRankType]", "{0:d}", dwRankType);
			if( TdrError.ErrorType.TDR_NO_ERROR != ret )
				return ret;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bRankScope]", "0x{0:x2}", bRankScope);
			if( TdrError.ErrorType.TDR_NO_ERROR != ret )
				return ret;
			// nCurrRank prints in decimal, and bRankScope prints as a two-digit hex value, such as
			// 0x0a for 10.
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nCurrRank]", "{0:d}", nCurrRank);
			if( TdrError.ErrorType.TDR_NO_ERROR != ret )
				return ret;
			return ret;
		}
		public TdrError.ErrorType getSizeInfo( byte[] buffer , int size ,ref UInt32 sizeInfo)
		{
			if( buffer.GetLength(0) == 0|| size > buffer.GetLength(0) )
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
			TdrError.ErrorType ret = getSizeInfo( srcBuf, ref sizeInfo);
			return ret;
		}
		public TdrError.ErrorType getSizeInfo( TdrReadBuf srcBuf, ref UInt32 sizeInfo)
		{
			// Returns this error without reading the buffer, so sizeInfo keeps its incoming value.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	};
}
