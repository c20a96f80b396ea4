/*
 * Defines six fixed-layout message records, each holding one to three public numeric fields, and
 * gives each the same set of operations. pack writes the fields in declaration order into a
 * TdrWriteBuf. unpack and load read them back in that same order from a TdrReadBuf, and visualize
 * prints them as labelled text. The byte-array overloads check the array and size, wrap the array
 * in a buffer object, delegate to the buffer overload and report the bytes used through usedSize.
 * Every field step returns a TdrError.ErrorType, and the first non-success code ends the sequence
 * and becomes the result.
 */
namespace net
{
	/// <summary>
	/// Request record with one byte-typed field, bOpType, and no header or length prefix, so its
	/// packed form is that single byte. Every value from 0 to 255 is written and read alike, and no
	/// method here checks what the value means.
	/// </summary>
	public class CSReqConfirmEngageReady : IPackable,IUnpackable,tsf4g_csharp_interface
	{
		/// <summary>
		/// Set by the caller before pack; replaced by a successful unpack or load.
		/// </summary>
		public byte bOpType;
		/// <summary>
		/// Together with CURRVERSION this bounds the cutVer accepted by pack, unpack and load. Both
		/// are 1, so the accepted range is that single version.
		/// </summary>
		public static readonly uint BASEVERSION = (uint)(1);
		public static readonly uint CURRVERSION = (uint)(1);
		//construct
		public TdrError.ErrorType
		construct()
		{
			// Sets no field and cannot fail, so bOpType keeps whatever it held, such as 0 on a new
			// instance.
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			return ret;
		}
		// 打包 pack the data buffer
		public TdrError.ErrorType
			pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			// The null test must come first: || stops there, so GetLength is never called on null.
			// A zero-length array is rejected, and so is a size beyond the array, e.g. size 8 with
			// a 4-byte array. All of this happens before any buffer object is built.
			if ( (buffer==null || buffer.GetLength(0)==0) ||
				size > buffer.GetLength(0) )
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			TdrWriteBuf dstBufObj = new TdrWriteBuf(ref buffer, size);
			// Delegates to the buffer overload, which settles cutVer and writes the field.
			TdrError.ErrorType iRet = this.pack(ref dstBufObj, cutVer);
			if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
			{
				// buffer and usedSize are assigned only on success. After an error the caller's
				// usedSize keeps its earlier value and must not be read as a byte count.
				buffer = dstBufObj.getBeginPtr();
				usedSize = dstBufObj.getUsedSize();
			}
			return iRet;
		}
		public TdrError.ErrorType
			pack( ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			// cutVer 0 and any value above CURRVERSION are both replaced, so 0 or 7 becomes 1,
			// while 1 is kept as is. TDR_ERR_CUTVER_TOO_SMALL comes back only for a value below
			// BASEVERSION, and with BASEVERSION at 1 the first test already catches 0.
			if (cutVer==0 || CURRVERSION<cutVer) //取被依赖数据的版本(或)取自身的版本
			{
				cutVer = CURRVERSION;
			}
			else if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			
			// The write's status is the method's result; the settled cutVer does not change what
			// is written.
			ret = destBuf.writeUInt8( bOpType );
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;
		}
		//解包 unpack the data buffer
		public TdrError.ErrorType
			unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			// Same argument rules as the pack wrapper, here guarding construction of a TdrReadBuf
			// over the first size bytes.
			if ( (buffer==null || buffer.GetLength(0)==0) ||
				size > buffer.GetLength(0) )
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			TdrReadBuf srcBufObj = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = this.unpack(ref srcBufObj, cutVer);
			// Unlike pack, usedSize is assigned whether or not unpack succeeded, so after an error
			// it holds whatever the read buffer reports at that point.
			usedSize = srcBufObj.getUsedSize();
			return iRet;
		}
		
		public TdrError.ErrorType
			unpack( ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer==0 || CURRVERSION<cutVer) //取被依赖数据的版本(或)取自身的版本
			{
				cutVer = CURRVERSION;
			}
			else if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			
			// Reads back the byte pack wrote; any error from readUInt8 is returned unchanged.
			ret = srcBuf.readUInt8( ref bOpType );
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;
		}
		//load 加载
		public TdrError.ErrorType
			load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if ( (buffer==null || buffer.GetLength(0)==0) ||
				size > buffer.GetLength(0) )
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			// load's wrapper mirrors unpack's, including setting usedSize on failure.
			TdrReadBuf srcBufObj = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = this.load( ref srcBufObj, cutVer);
			usedSize = srcBufObj.getUsedSize();
			return iRet;
		}
		
		
		public TdrError.ErrorType
			load( ref TdrReadBuf srcBuf, uint cutVer)
		{
			// The only difference from unpack: disableEndian is called on srcBuf before the
			// version check, so it runs even when the version is rejected. The fields and their
			// order are the same as in unpack.
			srcBuf.disableEndian();
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer==0 || CURRVERSION<cutVer) //取被依赖数据的版本(或)取自身的版本
			{
				cutVer = CURRVERSION;
			}
			else if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			ret = srcBuf.readUInt8( ref bOpType );
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;
		}
		public TdrError.ErrorType
			visualize( ref string buffer,int indent,char separator)
		{
			// A fresh TdrVisualBuf collects the text. buffer receives its contents even if
			// printing stopped with an error, so the caller may get a partial string together with
			// that error code.
			TdrVisualBuf destBufObj = new TdrVisualBuf();
			TdrError.ErrorType iRet = this.visualize( ref destBufObj,indent,separator);
			buffer = destBufObj.getVisualBuf();
			return iRet;
		}
		public TdrError.ErrorType
			visualize( ref TdrVisualBuf destBuf,int indent,char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			// Prints one entry labelled with the field name in brackets, using the "{0:d}" decimal
			// format; indent and separator are passed through unchanged.
			ret = TdrBufUtil.printVariable( ref destBuf,indent,separator,"[bOpType]","{0:d}",bOpType);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;
		}
		public TdrError.ErrorType
			getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			// An invalid array still yields TDR_ERR_INVALID_BUFFER_PARAMETER here; only a valid
			// one reaches the overload below.
			if ( (buffer==null || buffer.GetLength(0)==0) ||
				size > buffer.GetLength(0) )
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
			return iRet;
		}
		public TdrError.ErrorType
			getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			// No size-info field is defined for this record, so this returns
			// TDR_ERR_HAVE_NOT_SET_SIZEINFO for any input and never assigns sizeInfo.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
	/// <summary>
	/// Notification record whose layout and methods match CSReqConfirmEngageReady exactly. The two
	/// differ only in type name, so bytes packed by either can be unpacked by the other.
	/// </summary>
	public class CSNotifyConfirmEngageReady : IPackable,IUnpackable,tsf4g_csharp_interface
	{
		/// <summary>
		/// One byte on the wire; filled by unpack or load, or set by the caller before pack.
		/// </summary>
		public byte bOpType;
		public static readonly uint BASEVERSION = (uint)(1);
		public static readonly uint CURRVERSION = (uint)(1);
		//construct
		public TdrError.ErrorType
		construct()
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			return ret;
		}
		// 打包 pack the data buffer
		public TdrError.ErrorType
			pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if ( (buffer==null || buffer.GetLength(0)==0) ||
				size > buffer.GetLength(0) )
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			// The write buffer is created only after the argument check has passed.
			TdrWriteBuf dstBufObj = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType iRet = this.pack(ref dstBufObj, cutVer);
			if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
			{
				// getBeginPtr's array replaces the caller's reference through ref, so code holding
				// the old reference should re-read buffer after the call.
				buffer = dstBufObj.getBeginPtr();
				usedSize = dstBufObj.getUsedSize();
			}
			return iRet;
		}
		public TdrError.ErrorType
			pack( ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			// Version settling is identical in pack, unpack and load, so a cutVer accepted by one
			// is accepted by all three.
			if (cutVer==0 || CURRVERSION<cutVer) //取被依赖数据的版本(或)取自身的版本
			{
				cutVer = CURRVERSION;
			}
			else if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			
			// Single write, so a failure leaves nothing further to undo.
			ret = destBuf.writeUInt8( bOpType );
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;
		}
		//解包 unpack the data buffer
		public TdrError.ErrorType
			unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if ( (buffer==null || buffer.GetLength(0)==0) ||
				size > buffer.GetLength(0) )
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			TdrReadBuf srcBufObj = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = this.unpack(ref srcBufObj, cutVer);
			// Set even on error, as in every unpack wrapper in this file.
			usedSize = srcBufObj.getUsedSize();
			return iRet;
		}
		
		public TdrError.ErrorType
			unpack( ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer==0 || CURRVERSION<cutVer) //取被依赖数据的版本(或)取自身的版本
			{
				cutVer = CURRVERSION;
			}
			else if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			
			// bOpType is replaced only by this read; the version check above returns before
			// touching it.
			ret = srcBuf.readUInt8( ref bOpType );
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;
		}
		//load 加载
		public TdrError.ErrorType
			load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if ( (buffer==null || buffer.GetLength(0)==0) ||
				size > buffer.GetLength(0) )
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			TdrReadBuf srcBufObj = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = this.load( ref srcBufObj, cutVer);
			usedSize = srcBufObj.getUsedSize();
			return iRet;
		}
		
		
		public TdrError.ErrorType
			load( ref TdrReadBuf srcBuf, uint cutVer)
		{
			// As in every load here, this call precedes both the version check and the read.
			srcBuf.disableEndian();
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer==0 || CURRVERSION<cutVer) //取被依赖数据的版本(或)取自身的版本
			{
				cutVer = CURRVERSION;
			}
			else if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			ret = srcBuf.readUInt8( ref bOpType );
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;
		}
		public TdrError.ErrorType
			visualize( ref string buffer,int indent,char separator)
		{
			TdrVisualBuf destBufObj = new TdrVisualBuf();
			// The string overload is a thin adapter over the TdrVisualBuf overload, which does the
			// formatting.
			TdrError.ErrorType iRet = this.visualize( ref destBufObj,indent,separator);
			buffer = destBufObj.getVisualBuf();
			return iRet;
		}
		public TdrError.ErrorType
			visualize( ref TdrVisualBuf destBuf,int indent,char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			// Same single-entry output as the request record, label "[bOpType]".
			ret = TdrBufUtil.printVariable( ref destBuf,indent,separator,"[bOpType]","{0:d}",bOpType);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;
		}
		public TdrError.ErrorType
			getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if ( (buffer==null || buffer.GetLength(0)==0) ||
				size > buffer.GetLength(0) )
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			// The array is wrapped in a TdrReadBuf only to be handed to an overload that does not
			// read it.
			TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
			return iRet;
		}
		public TdrError.ErrorType
			getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			// Unconditional error result; sizeInfo is left as passed.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
	/// <summary>
	/// Request record with one 32-bit signed field, iReserve, so the packed form is four bytes. No
	/// method here reads or sets iReserve outside serialization and printing.
	/// </summary>
	public class CSReqCompleteEngage : IPackable,IUnpackable,tsf4g_csharp_interface
	{
		/// <summary>
		/// Any int, negative values included, round-trips through pack and unpack.
		/// </summary>
		public int iReserve;
		public static readonly uint BASEVERSION = (uint)(1);
		public static readonly uint CURRVERSION = (uint)(1);
		//construct
		public TdrError.ErrorType
		construct()
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			return ret;
		}
		// 打包 pack the data buffer
		public TdrError.ErrorType
			pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if ( (buffer==null || buffer.GetLength(0)==0) ||
				size > buffer.GetLength(0) )
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			// size is handed to TdrWriteBuf as the writable length, which may be shorter than the
			// array.
			TdrWriteBuf dstBufObj = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType iRet = this.pack(ref dstBufObj, cutVer);
			if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
			{
				buffer = dstBufObj.getBeginPtr();
				usedSize = dstBufObj.getUsedSize();
			}
			return iRet;
		}
		public TdrError.ErrorType
			pack( ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			// cutVer is settled but does not affect which fields are written; every accepted
			// version gives the same four bytes.
			if (cutVer==0 || CURRVERSION<cutVer) //取被依赖数据的版本(或)取自身的版本
			{
				cutVer = CURRVERSION;
			}
			else if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			
			// The whole record is this one Int32 write; its status is returned directly.
			ret = destBuf.writeInt32( iReserve );
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;
		}
		//解包 unpack the data buffer
		public TdrError.ErrorType
			unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if ( (buffer==null || buffer.GetLength(0)==0) ||
				size > buffer.GetLength(0) )
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			TdrReadBuf srcBufObj = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = this.unpack(ref srcBufObj, cutVer);
			// Reports the read position even when the version check rejected cutVer before any
			// read took place.
			usedSize = srcBufObj.getUsedSize();
			return iRet;
		}
		
		public TdrError.ErrorType
			unpack( ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer==0 || CURRVERSION<cutVer) //取被依赖数据的版本(或)取自身的版本
			{
				cutVer = CURRVERSION;
			}
			else if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			
			// Must read the same type pack wrote; reading a different width would desynchronise
			// the stream for the caller.
			ret = srcBuf.readInt32( ref iReserve );
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;
		}
		//load 加载
		public TdrError.ErrorType
			load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if ( (buffer==null || buffer.GetLength(0)==0) ||
				size > buffer.GetLength(0) )
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			TdrReadBuf srcBufObj = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = this.load( ref srcBufObj, cutVer);
			usedSize = srcBufObj.getUsedSize();
			return iRet;
		}
		
		
		public TdrError.ErrorType
			load( ref TdrReadBuf srcBuf, uint cutVer)
		{
			// Applied to the caller's buffer object, before any field is read.
			srcBuf.disableEndian();
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer==0 || CURRVERSION<cutVer) //取被依赖数据的版本(或)取自身的版本
			{
				cutVer = CURRVERSION;
			}
			else if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			// Same single Int32 read as unpack.
			ret = srcBuf.readInt32( ref iReserve );
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;
		}
		public TdrError.ErrorType
			visualize( ref string buffer,int indent,char separator)
		{
			TdrVisualBuf destBufObj = new TdrVisualBuf();
			TdrError.ErrorType iRet = this.visualize( ref destBufObj,indent,separator);
			buffer = destBufObj.getVisualBuf();
			return iRet;
		}
		public TdrError.ErrorType
			visualize( ref TdrVisualBuf destBuf,int indent,char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			// "{0:d}" prints the signed value in decimal, so -5 shows as -5.
			ret = TdrBufUtil.printVariable( ref destBuf,indent,separator,"[iReserve]","{0:d}",iReserve);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;
		}
		public TdrError.ErrorType
			getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if ( (buffer==null || buffer.GetLength(0)==0) ||
				size > buffer.GetLength(0) )
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
			return iRet;
		}
		public TdrError.ErrorType
			getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			// Returns the size-info error for any buffer contents.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
	/// <summary>
	/// Notification record with one 32-bit signed field, iResult. Its packed bytes are laid out
	/// exactly as CSReqCompleteEngage's; only the field name and printed label differ.
	/// </summary>
	public class CSNotifyCompleteEngage : IPackable,IUnpackable,tsf4g_csharp_interface
	{
		/// <summary>
		/// Its meaning is left to callers; this code only moves it between the object, buffers and
		/// text.
		/// </summary>
		public int iResult;
		public static readonly uint BASEVERSION = (uint)(1);
		public static readonly uint CURRVERSION = (uint)(1);
		//construct
		public TdrError.ErrorType
		construct()
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			return ret;
		}
		// 打包 pack the data buffer
		public TdrError.ErrorType
			pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if ( (buffer==null || buffer.GetLength(0)==0) ||
				size > buffer.GetLength(0) )
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			TdrWriteBuf dstBufObj = new TdrWriteBuf(ref buffer, size);
			// No bytes are reported until the buffer overload returns success.
			TdrError.ErrorType iRet = this.pack(ref dstBufObj, cutVer);
			if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
			{
				buffer = dstBufObj.getBeginPtr();
				usedSize = dstBufObj.getUsedSize();
			}
			return iRet;
		}
		public TdrError.ErrorType
			pack( ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer==0 || CURRVERSION<cutVer) //取被依赖数据的版本(或)取自身的版本
			{
				cutVer = CURRVERSION;
			}
			else if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			
			// Four bytes, the entire packed record.
			ret = destBuf.writeInt32( iResult );
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;
		}
		//解包 unpack the data buffer
		public TdrError.ErrorType
			unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if ( (buffer==null || buffer.GetLength(0)==0) ||
				size > buffer.GetLength(0) )
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			TdrReadBuf srcBufObj = new TdrReadBuf(ref buffer, size);
			// The buffer overload settles cutVer before reading.
			TdrError.ErrorType iRet = this.unpack(ref srcBufObj, cutVer);
			usedSize = srcBufObj.getUsedSize();
			return iRet;
		}
		
		public TdrError.ErrorType
			unpack( ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer==0 || CURRVERSION<cutVer) //取被依赖数据的版本(或)取自身的版本
			{
				cutVer = CURRVERSION;
			}
			else if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			
			// iResult is overwritten only when the version check passes.
			ret = srcBuf.readInt32( ref iResult );
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;
		}
		//load 加载
		public TdrError.ErrorType
			load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if ( (buffer==null || buffer.GetLength(0)==0) ||
				size > buffer.GetLength(0) )
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			TdrReadBuf srcBufObj = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = this.load( ref srcBufObj, cutVer);
			usedSize = srcBufObj.getUsedSize();
			return iRet;
		}
		
		
		public TdrError.ErrorType
			load( ref TdrReadBuf srcBuf, uint cutVer)
		{
			// Called first, as in every load method here.
			srcBuf.disableEndian();
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer==0 || CURRVERSION<cutVer) //取被依赖数据的版本(或)取自身的版本
			{
				cutVer = CURRVERSION;
			}
			else if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			// Reads the same single Int32 as unpack.
			ret = srcBuf.readInt32( ref iResult );
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;
		}
		public TdrError.ErrorType
			visualize( ref string buffer,int indent,char separator)
		{
			TdrVisualBuf destBufObj = new TdrVisualBuf();
			TdrError.ErrorType iRet = this.visualize( ref destBufObj,indent,separator);
			buffer = destBufObj.getVisualBuf();
			return iRet;
		}
		public TdrError.ErrorType
			visualize( ref TdrVisualBuf destBuf,int indent,char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			// Output label is "[iResult]", so printed text from this record and from
			// CSReqCompleteEngage can be told apart.
			ret = TdrBufUtil.printVariable( ref destBuf,indent,separator,"[iResult]","{0:d}",iResult);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;
		}
		public TdrError.ErrorType
			getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if ( (buffer==null || buffer.GetLength(0)==0) ||
				size > buffer.GetLength(0) )
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
			return iRet;
		}
		public TdrError.ErrorType
			getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			// Size info is not supported for this record either.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
	/// <summary>
	/// Request record with one unsigned 64-bit field, ullOtherRoleID, packing to eight bytes with
	/// no header.
	/// </summary>
	public class CSReqCancelEngage : IPackable,IUnpackable,tsf4g_csharp_interface
	{
		/// <summary>
		/// Any ulong value, up to ulong.MaxValue, is carried unchanged by pack and unpack.
		/// </summary>
		public ulong ullOtherRoleID;
		public static readonly uint BASEVERSION = (uint)(1);
		public static readonly uint CURRVERSION = (uint)(1);
		//construct
		public TdrError.ErrorType
		construct()
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			return ret;
		}
		// 打包 pack the data buffer
		public TdrError.ErrorType
			pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if ( (buffer==null || buffer.GetLength(0)==0) ||
				size > buffer.GetLength(0) )
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			TdrWriteBuf dstBufObj = new TdrWriteBuf(ref buffer, size);
			// The same wrapper pattern, now carrying eight bytes.
			TdrError.ErrorType iRet = this.pack(ref dstBufObj, cutVer);
			if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
			{
				buffer = dstBufObj.getBeginPtr();
				usedSize = dstBufObj.getUsedSize();
			}
			return iRet;
		}
		public TdrError.ErrorType
			pack( ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			// As in the other records, 0 and oversized values settle to 1.
			if (cutVer==0 || CURRVERSION<cutVer) //取被依赖数据的版本(或)取自身的版本
			{
				cutVer = CURRVERSION;
			}
			else if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			
			// Written as UInt64, so reading it back with a signed or narrower read would misplace
			// the value.
			ret = destBuf.writeUInt64( ullOtherRoleID );
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;
		}
		//解包 unpack the data buffer
		public TdrError.ErrorType
			unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if ( (buffer==null || buffer.GetLength(0)==0) ||
				size > buffer.GetLength(0) )
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			TdrReadBuf srcBufObj = new TdrReadBuf(ref buffer, size);
			// The buffer overload below does the version check and the UInt64 read.
			TdrError.ErrorType iRet = this.unpack(ref srcBufObj, cutVer);
			usedSize = srcBufObj.getUsedSize();
			return iRet;
		}
		
		public TdrError.ErrorType
			unpack( ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer==0 || CURRVERSION<cutVer) //取被依赖数据的版本(或)取自身的版本
			{
				cutVer = CURRVERSION;
			}
			else if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			
			// Reads exactly the type pack wrote for this field.
			ret = srcBuf.readUInt64( ref ullOtherRoleID );
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;
		}
		//load 加载
		public TdrError.ErrorType
			load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if ( (buffer==null || buffer.GetLength(0)==0) ||
				size > buffer.GetLength(0) )
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			TdrReadBuf srcBufObj = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = this.load( ref srcBufObj, cutVer);
			usedSize = srcBufObj.getUsedSize();
			return iRet;
		}
		
		
		public TdrError.ErrorType
			load( ref TdrReadBuf srcBuf, uint cutVer)
		{
			// Set on the caller's buffer object before reading begins.
			srcBuf.disableEndian();
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer==0 || CURRVERSION<cutVer) //取被依赖数据的版本(或)取自身的版本
			{
				cutVer = CURRVERSION;
			}
			else if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			// Same UInt64 read as unpack; the two methods differ only in the call above.
			ret = srcBuf.readUInt64( ref ullOtherRoleID );
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;
		}
		public TdrError.ErrorType
			visualize( ref string buffer,int indent,char separator)
		{
			TdrVisualBuf destBufObj = new TdrVisualBuf();
			TdrError.ErrorType iRet = this.visualize( ref destBufObj,indent,separator);
			buffer = destBufObj.getVisualBuf();
			return iRet;
		}
		public TdrError.ErrorType
			visualize( ref TdrVisualBuf destBuf,int indent,char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			// Passed to the "{0:d}" format as a ulong, so large values print in full without a
			// sign.
			ret = TdrBufUtil.printVariable( ref destBuf,indent,separator,"[ullOtherRoleID]","{0:d}",ullOtherRoleID);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;
		}
		public TdrError.ErrorType
			getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if ( (buffer==null || buffer.GetLength(0)==0) ||
				size > buffer.GetLength(0) )
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
			return iRet;
		}
		public TdrError.ErrorType
			getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			// Always reports that no size info is set.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
	/// <summary>
	/// Notification record with three fields packed back to back in declaration order: iResult (4
	/// bytes), ullOtherRoleID (8) and iReason (4), 16 bytes in all. pack, unpack and load each
	/// follow this same order.
	/// </summary>
	public class CSNotifyCancelEngage : IPackable,IUnpackable,tsf4g_csharp_interface
	{
		/// <summary>
		/// First on the wire; a read or write failure here stops before the other two fields.
		/// </summary>
		public int iResult;
		public ulong ullOtherRoleID;
		/// <summary>
		/// Last on the wire; its four bytes come right after the 64-bit id.
		/// </summary>
		public int iReason;
		public static readonly uint BASEVERSION = (uint)(1);
		public static readonly uint CURRVERSION = (uint)(1);
		//construct
		public TdrError.ErrorType
		construct()
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			return ret;
		}
		// 打包 pack the data buffer
		public TdrError.ErrorType
			pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if ( (buffer==null || buffer.GetLength(0)==0) ||
				size > buffer.GetLength(0) )
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			TdrWriteBuf dstBufObj = new TdrWriteBuf(ref buffer, size);
			// On any failure among the three writes, buffer and usedSize stay as the caller passed
			// them.
			TdrError.ErrorType iRet = this.pack(ref dstBufObj, cutVer);
			if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
			{
				buffer = dstBufObj.getBeginPtr();
				usedSize = dstBufObj.getUsedSize();
			}
			return iRet;
		}
		public TdrError.ErrorType
			pack( ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer==0 || CURRVERSION<cutVer) //取被依赖数据的版本(或)取自身的版本
			{
				cutVer = CURRVERSION;
			}
			else if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			
			// This order is the wire order. Moving any write, or the matching read in unpack or
			// load, shifts every later field; swapping the first two would make a reader take the
			// id's first four bytes as iResult.
			ret = destBuf.writeInt32( iResult );
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			// If this write fails, iResult's bytes are already in destBuf, but the wrapper still
			// reports only the error.
			ret = destBuf.writeUInt64( ullOtherRoleID );
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			// A success code is returned only once all three writes have succeeded.
			ret = destBuf.writeInt32( iReason );
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;
		}
		//解包 unpack the data buffer
		public TdrError.ErrorType
			unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if ( (buffer==null || buffer.GetLength(0)==0) ||
				size > buffer.GetLength(0) )
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			TdrReadBuf srcBufObj = new TdrReadBuf(ref buffer, size);
			// On error usedSize may cover only the fields read before the failure.
			TdrError.ErrorType iRet = this.unpack(ref srcBufObj, cutVer);
			usedSize = srcBufObj.getUsedSize();
			return iRet;
		}
		
		public TdrError.ErrorType
			unpack( ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer==0 || CURRVERSION<cutVer) //取被依赖数据的版本(或)取自身的版本
			{
				cutVer = CURRVERSION;
			}
			else if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			
			// Reads mirror the write order in pack exactly.
			ret = srcBuf.readInt32( ref iResult );
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			// If this read fails, iResult already holds the newly read value, so after an error
			// the object can mix new and old field values.
			ret = srcBuf.readUInt64( ref ullOtherRoleID );
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			// Success here means all three fields were read.
			ret = srcBuf.readInt32( ref iReason );
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;
		}
		//load 加载
		public TdrError.ErrorType
			load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if ( (buffer==null || buffer.GetLength(0)==0) ||
				size > buffer.GetLength(0) )
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			TdrReadBuf srcBufObj = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = this.load( ref srcBufObj, cutVer);
			usedSize = srcBufObj.getUsedSize();
			return iRet;
		}
		
		
		public TdrError.ErrorType
			load( ref TdrReadBuf srcBuf, uint cutVer)
		{
			// The setting is changed before the version check and the three reads.
			srcBuf.disableEndian();
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer==0 || CURRVERSION<cutVer) //取被依赖数据的版本(或)取自身的版本
			{
				cutVer = CURRVERSION;
			}
			else if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			// load follows the same three-step read order as unpack.
			ret = srcBuf.readInt32( ref iResult );
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			// Same partial-update behaviour on failure as in unpack.
			ret = srcBuf.readUInt64( ref ullOtherRoleID );
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			// Final read; its status becomes load's result.
			ret = srcBuf.readInt32( ref iReason );
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;
		}
		public TdrError.ErrorType
			visualize( ref string buffer,int indent,char separator)
		{
			TdrVisualBuf destBufObj = new TdrVisualBuf();
			TdrError.ErrorType iRet = this.visualize( ref destBufObj,indent,separator);
			buffer = destBufObj.getVisualBuf();
			return iRet;
		}
		public TdrError.ErrorType
			visualize( ref TdrVisualBuf destBuf,int indent,char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			// Prints the three fields as three entries in wire order; an error on one skips the
			// entries after it.
			ret = TdrBufUtil.printVariable( ref destBuf,indent,separator,"[iResult]","{0:d}",iResult);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			// The 64-bit id uses the same "{0:d}" format as the two ints.
			ret = TdrBufUtil.printVariable( ref destBuf,indent,separator,"[ullOtherRoleID]","{0:d}",ullOtherRoleID);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			// Last entry printed, labelled "[iReason]".
			ret = TdrBufUtil.printVariable( ref destBuf,indent,separator,"[iReason]","{0:d}",iReason);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;
		}
		public TdrError.ErrorType
			getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if ( (buffer==null || buffer.GetLength(0)==0) ||
				size > buffer.GetLength(0) )
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
			return iRet;
		}
		public TdrError.ErrorType
			getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			// Returns the size-info error regardless of the buffer passed in.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
