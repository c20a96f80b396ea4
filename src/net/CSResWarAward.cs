/*
 * Carries a single signed result byte, bResult, and converts it to and from TDR buffers. Each
 * byte-array overload validates the array and hands a TdrWriteBuf or TdrReadBuf to the overload of
 * the same name, which does the actual field work. Both pack and unpack clamp the requested
 * version before touching the field. load reads exactly like unpack after calling disableEndian on
 * the reader. visualize prints the byte in hex, and getSizeInfo answers only with a not-set error.
 */
using UnityEngine;

namespace net
{
	public class CSResWarAward : IPackable, IUnpackable, tsf4g_csharp_interface 
	{
		/// <summary>
		/// The whole payload; any change to its type must be matched in pack, unpack, load and
		/// visualize, which all name it.
		/// </summary>
		public sbyte bResult;
		public CSResWarAward()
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
			// A null or empty array, or a size past the array's end, fails here before any buffer
			// object is built.
			if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrWriteBuf _io_writer = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType _ret = pack( ref _io_writer, cutVer);
			if(TdrError.ErrorType.TDR_NO_ERROR == _ret)
			{
				// Copies the writer's buffer and used size back only on success; a failed pack
				// leaves usedSize untouched.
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
	
			// A requested version of 0 or one above CURRVERSION falls back to CURRVERSION; for
			// example, 0 or 5 both become 1 here.
			if(0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
	
			if(BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			// pack host version
			_ret = destBuf.writeInt8(bResult);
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
			// usedSize is written even when unpack returned an error, telling the caller how much
			// of the buffer was consumed before it stopped.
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
			_ret = srcBuf.readInt8(ref bResult);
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
			// Runs before the version check and the read, so it is applied even when load then
			// returns a version error.
			srcBuf.disableEndian();
			
			TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			if(0 == cutVer || CURRVERSION < cutVer) {
				cutVer = CURRVERSION;
			}
	
			if(BASEVERSION > cutVer) {
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			// load host version
			_ret = srcBuf.readInt8(ref bResult);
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
	
			// Prints bResult as 0x followed by two lowercase hex digits; a value of 1 prints as
			// 0x01.
			_ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bResult]", "0x{0:x2}", bResult);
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
			// Always this error, so the byte-array overload above can at most return the
			// invalid-buffer error or this one.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
