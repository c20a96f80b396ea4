/*
 * Holds one signed byte, bReserve, as a message body and moves it to and from TDR buffers. The
 * byte-array entry points (pack, unpack, load, getSizeInfo) check the caller's array, wrap it in a
 * TdrWriteBuf or TdrReadBuf, and pass it to the same-named overload that takes that buffer object.
 * pack writes the byte and unpack reads it back. load reads it the same way but first calls
 * disableEndian on the reader. visualize renders the field as text, and getSizeInfo only ever
 * reports that no size info is set.
 */
using UnityEngine;

namespace net
{
	public class CSReqWarAward : IPackable, IUnpackable, tsf4g_csharp_interface 
	{
		/// <summary>
		/// The only payload field; pack, unpack, load and visualize each handle this single value
		/// and nothing else.
		/// </summary>
		public sbyte bReserve;
		public CSReqWarAward()
		{
		}

		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;

		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;

			return _ret;
		}

		public TdrError.ErrorType pack(
			ref byte[] buffer,
			int size,
			ref int usedSize,
			uint cutVer)
		{
			// Rejects a null or empty array, or a size larger than the array; on that path buffer
			// and usedSize keep the caller's values.
			if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrWriteBuf _io_writer = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType _ret = pack( ref _io_writer, cutVer);
			if(TdrError.ErrorType.TDR_NO_ERROR == _ret)
			{
				// buffer and usedSize change only when packing succeeded, so after a failed pack
				// usedSize still holds whatever the caller passed in.
				buffer = _io_writer.getBeginPtr(); 
				usedSize = _io_writer.getUsedSize();
			}

			return _ret;
		}

		public TdrError.ErrorType pack(
			ref TdrWriteBuf destBuf,
			uint cutVer)
		{
			TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;
	
			// Normalizes the requested version so 0 or anything above CURRVERSION becomes
			// CURRVERSION; with both constants at 1, cutVer 0 and cutVer 9 both end up as 1.
			if(0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
	
			if(BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			// pack host version
			_ret = destBuf.writeInt8(bReserve);
			if(TdrError.ErrorType.TDR_NO_ERROR != _ret)
			{
				return _ret;
			}
			
	
			return _ret;
		}

		public TdrError.ErrorType unpack(
			ref byte[] buffer,
			int size,
			ref int usedSize,
			uint cutVer)
		{
			if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf _io_reader = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType _ret = unpack( ref _io_reader, cutVer);
			// Set whether or not unpack succeeded, so after a failed read it reports how far the
			// reader got.
			usedSize = _io_reader.getUsedSize();

			return _ret;
		}

		public TdrError.ErrorType unpack(
			ref TdrReadBuf srcBuf,
			uint cutVer)
		{
			TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			if(0 == cutVer || CURRVERSION < cutVer) {
				cutVer = CURRVERSION;
			}
	
			if(BASEVERSION > cutVer) {
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			// unpack host version
			_ret = srcBuf.readInt8(ref bReserve);
			if(TdrError.ErrorType.TDR_NO_ERROR != _ret) {
				return _ret;
			}
			
	
			return _ret;
		}

		public TdrError.ErrorType load(
			ref byte[] buffer,
			int size,
			ref int usedSize,
			uint cutVer)
		{
			if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf _io_reader = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType _ret = load( ref _io_reader, cutVer);
			usedSize = _io_reader.getUsedSize();

			return _ret;
		}

		public TdrError.ErrorType load(
			ref TdrReadBuf srcBuf,
			uint cutVer)
		{
			// Called on the reader before any read; this call is the one step that sets load apart
			// from unpack.
			srcBuf.disableEndian();
			
			TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			if(0 == cutVer || CURRVERSION < cutVer) {
				cutVer = CURRVERSION;
			}
	
			if(BASEVERSION > cutVer) {
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			// load host version
			_ret = srcBuf.readInt8(ref bReserve);
			if(TdrError.ErrorType.TDR_NO_ERROR != _ret) {
				return _ret;
			}
			
	
			return _ret;
		}

		public TdrError.ErrorType visualize(
			ref string buffer,
			int indent,
			char separator)
		{
			TdrVisualBuf _io_vstream = new TdrVisualBuf();
			TdrError.ErrorType _ret = visualize( ref _io_vstream, indent, separator);
			buffer = _io_vstream.getVisualBuf();

			return _ret;
		}

		public TdrError.ErrorType visualize(
			ref TdrVisualBuf destBuf,
			int indent,
			char separator)
		{
			TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;	
	
			// The format string asks for two lowercase hex digits after 0x, so a value of 10
			// prints as 0x0a.
			_ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bReserve]", "0x{0:x2}", bReserve);
			if(TdrError.ErrorType.TDR_NO_ERROR != _ret) {
				return _ret;
			}
			
	
			return _ret;
		}

		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if(0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{ 
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf _io_reader = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType _ret = getSizeInfo( _io_reader, ref sizeInfo);

			return _ret;		
		}

		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{	
			// Returns this error whatever the buffer holds, so a caller never gets a size from
			// this type.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
