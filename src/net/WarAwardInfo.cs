/*
 * Describes one award as a type byte plus two 32-bit integers, an ID and a count, and serializes
 * them in the order type, ID, count. The byte-array overloads check and wrap the caller's array
 * and pass it on to the overloads that take a TdrWriteBuf or TdrReadBuf. WarAchieve calls those
 * buffer-object overloads for each of its five entries on one shared buffer object, so entries
 * follow one another without gaps. load reads exactly like unpack but first calls disableEndian.
 * visualize prints each field in decimal.
 */
using UnityEngine;

namespace net
{
	public class WarAwardInfo : IPackable, IUnpackable, tsf4g_csharp_interface 
	{
		public byte bAwardType;/*奖项类型*/
		/// <summary>
		/// Signed 32-bit; pack writes it with writeInt32 and unpack and load read it with
		/// readInt32, so all three must change together if its type changes.
		/// </summary>
		public int iAwardID;/*ID*/
		public int iAwardNum;/*数量*/
		public WarAwardInfo()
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
			// Rejects a null or empty array, or a size larger than the array, before building a
			// writer.
			if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrWriteBuf _io_writer = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType _ret = pack( ref _io_writer, cutVer);
			if(TdrError.ErrorType.TDR_NO_ERROR == _ret)
			{
				// Updated only after a successful pack; a failure leaves the caller's buffer
				// reference and usedSize as they were.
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
	
			// A version of 0 or above CURRVERSION is clamped to CURRVERSION; when called from
			// WarAchieve the value arrives already clamped and clamps again here against this
			// type's own constant.
			if(0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
	
			// With both version constants at 1, cutVer is 1 by the time it reaches this check, for
			// example after 0 or 3 was passed in.
			if(BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			// pack host version
			_ret = destBuf.writeUInt8(bAwardType);
			if(TdrError.ErrorType.TDR_NO_ERROR != _ret)
			{
				return _ret;
			}
			// pack host version
			_ret = destBuf.writeInt32(iAwardID);
			if(TdrError.ErrorType.TDR_NO_ERROR != _ret)
			{
				return _ret;
			}
			// pack host version
			_ret = destBuf.writeInt32(iAwardNum);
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
			// Filled in whether or not unpack succeeded, reflecting how far the reader advanced.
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
			_ret = srcBuf.readUInt8(ref bAwardType);
			if(TdrError.ErrorType.TDR_NO_ERROR != _ret)
			{
				return _ret;
			}
			// unpack host version
			_ret = srcBuf.readInt32(ref iAwardID);
			if(TdrError.ErrorType.TDR_NO_ERROR != _ret)
			{
				return _ret;
			}
			// unpack host version
			_ret = srcBuf.readInt32(ref iAwardNum);
			// Fields are assigned as they are read, so a failure on iAwardNum leaves bAwardType
			// and iAwardID already overwritten.
			if(TdrError.ErrorType.TDR_NO_ERROR != _ret)
			{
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
			// Called before the version check and before any field is read; otherwise load follows
			// the same read order as unpack.
			srcBuf.disableEndian();
			TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			if(0 == cutVer || CURRVERSION < cutVer) {
				cutVer = CURRVERSION;
			}
	
			if(BASEVERSION > cutVer) {
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			// load host version
			_ret = srcBuf.readUInt8(ref bAwardType);
			if(TdrError.ErrorType.TDR_NO_ERROR != _ret)
			{
				return _ret;
			}
			// load host version
			_ret = srcBuf.readInt32(ref iAwardID);
			if(TdrError.ErrorType.TDR_NO_ERROR != _ret)
			{
				return _ret;
			}
			// load host version
			_ret = srcBuf.readInt32(ref iAwardNum);
			// Same stop-at-first-error rule as unpack: an error here leaves the two earlier fields
			// holding the values just read.
			if(TdrError.ErrorType.TDR_NO_ERROR != _ret)
			{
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
	
			_ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bAwardType]", "{0:d}", bAwardType);
			if(TdrError.ErrorType.TDR_NO_ERROR != _ret) {
				return _ret;
			}
			
			// "{0:d}" prints the value in decimal, so an ID of 42 shows as 42 and a negative ID
			// keeps its minus sign.
			_ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAwardID]", "{0:d}", iAwardID);
			if(TdrError.ErrorType.TDR_NO_ERROR != _ret) {
				return _ret;
			}
			
			_ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAwardNum]", "{0:d}", iAwardNum);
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
			// Returns this error whatever srcBuf holds, so no size is ever reported for this type.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
