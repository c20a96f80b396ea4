/*
 * Groups an honor ID and honor level with exactly five WarAwardInfo entries and serializes them in
 * a fixed order: the two bytes first, then each entry by index. Each entry is handled by calling
 * that entry's own pack, unpack or load on the same buffer object, so the entries follow one
 * another in the stream. The byte-array overloads only validate and wrap the caller's array; the
 * buffer-object overloads do the work. Every child receives the version already normalized here,
 * and the first error from a field or a child stops the whole operation. visualize prints the two
 * bytes and then each entry one indent level deeper.
 */
using UnityEngine;

namespace net
{
	public class WarAchieve : IPackable, IUnpackable, tsf4g_csharp_interface 
	{
		public byte bHonorID;
		public byte bHonorLevel;
		/// <summary>
		/// Five slots; the loops in pack, unpack, load and visualize all run i from 0 to 4, so a
		/// replacement array needs at least five elements or indexing throws.
		/// </summary>
		public WarAwardInfo[] stWarAwardInfo = new WarAwardInfo[5];
		public WarAchieve()
		{
			// Fills every slot so the serialization loops can call into each entry without
			// checking for null first.
			for (int i=0; i<5; ++i) {
				stWarAwardInfo[i] = new WarAwardInfo();
			}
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
			// Fails fast on a null or empty array, or a size beyond its length, leaving buffer and
			// usedSize unchanged.
			if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrWriteBuf _io_writer = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType _ret = pack( ref _io_writer, cutVer);
			if(TdrError.ErrorType.TDR_NO_ERROR == _ret)
			{
				// Reached only on success; on any failure, including one inside a child entry,
				// usedSize keeps the caller's value.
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
	
			// Clamps the requested version: 0 or a value above CURRVERSION becomes CURRVERSION,
			// and that clamped value is what each child entry receives.
			if(0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
	
			if(BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			// pack host version
			_ret = destBuf.writeUInt8(bHonorID);
			if(TdrError.ErrorType.TDR_NO_ERROR != _ret)
			{
				return _ret;
			}
			// pack host version
			_ret = destBuf.writeUInt8(bHonorLevel);
			if(TdrError.ErrorType.TDR_NO_ERROR != _ret)
			{
				return _ret;
			}
			// Entries go out back to back in index order 0 to 4, and unpack and load read them in
			// the same order; changing the order in one loop and not the others breaks the layout.
			for (int i=0; i<5; i++)
			{
				_ret = stWarAwardInfo[i].pack( ref destBuf, cutVer );
				if( TdrError.ErrorType.TDR_NO_ERROR != _ret )
				{
					return _ret;
				}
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
			// Set even after a failed unpack, so it shows how many bytes were consumed before the
			// error.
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
			_ret = srcBuf.readUInt8(ref bHonorID);
			if(TdrError.ErrorType.TDR_NO_ERROR != _ret)
			{
				return _ret;
			}
			// unpack host version
			_ret = srcBuf.readUInt8(ref bHonorLevel);
			if(TdrError.ErrorType.TDR_NO_ERROR != _ret)
			{
				return _ret;
			}
			// Fields are overwritten as they are read: if entry 2 fails, both bytes and entries 0
			// and 1 already hold new values while entries 3 and 4 keep their old ones.
			for (int i=0; i<5; i++)
			{
				_ret = stWarAwardInfo[i].unpack( ref srcBuf, cutVer );
				if( TdrError.ErrorType.TDR_NO_ERROR != _ret )
				{
					return _ret;
				}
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
			// disableEndian is called on the reader here and again inside each child's load before
			// that child reads.
			srcBuf.disableEndian();
			
			TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			if(0 == cutVer || CURRVERSION < cutVer) {
				cutVer = CURRVERSION;
			}
	
			if(BASEVERSION > cutVer) {
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			// load host version
			_ret = srcBuf.readUInt8(ref bHonorID);
			if(TdrError.ErrorType.TDR_NO_ERROR != _ret)
			{
				return _ret;
			}
			// load host version
			_ret = srcBuf.readUInt8(ref bHonorLevel);
			if(TdrError.ErrorType.TDR_NO_ERROR != _ret)
			{
				return _ret;
			}
			for (int i=0; i<5; i++)
			{
				_ret = stWarAwardInfo[i].load( ref srcBuf, cutVer );
				if( TdrError.ErrorType.TDR_NO_ERROR != _ret )
				{
					return _ret;
				}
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
	
			_ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bHonorID]", "{0:d}", bHonorID);
			if(TdrError.ErrorType.TDR_NO_ERROR != _ret) {
				return _ret;
			}
			
			_ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bHonorLevel]", "{0:d}", bHonorLevel);
			if(TdrError.ErrorType.TDR_NO_ERROR != _ret) {
				return _ret;
			}
			
			for (int i=0; i<5; i++) {
				// A slot set to null is skipped, so neither its header nor its fields are printed.
				if (null == stWarAwardInfo[i])
					continue;
				// Emits a labelled line for the entry with its index i before the entry's own
				// fields are printed.
				_ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stWarAwardInfo]", i, true);
				if(TdrError.ErrorType.TDR_NO_ERROR != _ret) {
					return _ret;
				}
			
				// A negative indent is passed through unchanged; otherwise children go one level
				// deeper, so indent 0 prints entries at 1 and indent -1 keeps them at -1.
				if (0 > indent)	
				{
					_ret = stWarAwardInfo[i].visualize(ref destBuf, indent, separator);
				}
				else
				{
					_ret = stWarAwardInfo[i].visualize(ref destBuf, indent+1, separator);
				}

				if(TdrError.ErrorType.TDR_NO_ERROR != _ret) {
					return _ret;
				}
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
			// Always this error; the byte-array overload returns either it or the invalid-buffer
			// error.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
