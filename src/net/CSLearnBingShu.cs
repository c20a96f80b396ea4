/*
 * Defines four message records that turn their public fields into a TDR byte stream and back. Each
 * one has the same layout of methods. The byte-array overloads of pack, unpack and load check the
 * buffer, wrap it in a TdrWriteBuf or TdrReadBuf, and hand it to the buffer-level overload. That
 * overload clamps the requested version and then writes or reads each field in declaration order,
 * stopping at the first result other than TDR_NO_ERROR. CSNotifyLearnBingShuList nests up to eight
 * CSBingShuNode records by calling their own pack, unpack, load and visualize on the same shared
 * buffer, so they share one read or write position.
 */
using System;

namespace net
{
	/// <summary>
	/// Result record with four fields: an Int32, two Int16 values and a byte, handled in that order
	/// by pack, unpack, load and visualize.
	/// </summary>
	public class CSLearnBingShuRes : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		/// <summary>
		/// Both version constants are 1, so after clamping cutVer is always 1. For example, a
		/// cutVer of 0 or 7 becomes 1, and 1 stays 1.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public CSLearnBingShuRes ()
		{
		}
		/// <summary>
		/// Does no work and reports success; the fields keep their C# defaults (zero) or whatever
		/// was last assigned.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}
		
		/// <summary>
		/// Rejects a null or empty array, or a size larger than the array, before any writing. A
		/// size equal to the array length is accepted.
		/// </summary>
		public TdrError.ErrorType pack( ref   byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrWriteBuf destBuf_  = new TdrWriteBuf( ref buffer , size);
			TdrError.ErrorType iRet = this.pack(ref destBuf_, cutVer);
			if(iRet == TdrError.ErrorType.TDR_NO_ERROR)
			{
				// buffer and usedSize are assigned only on success. On any error both ref
				// arguments keep the values the caller passed in.
				buffer = destBuf_.getBeginPtr();
				usedSize = destBuf_.getUsedSize();
			}
			
			return iRet;
		}
		
		/// <summary>
		/// Writes the four fields in the same order that unpack and load read them, so changing the
		/// order here breaks the round trip unless it changes there too.
		/// </summary>
		public TdrError.ErrorType pack(  ref  TdrWriteBuf destBuf,  uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			// A cutVer of 0 means "use the current version", and a newer-than-known version is cut
			// down to CURRVERSION.
			if(0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			
			//当前结构体版本小于最小版本
			if (BASEVERSION > cutVer)
			{
				// With BASEVERSION and CURRVERSION both 1, the clamped cutVer can never be below
				// BASEVERSION, so this return is not taken while the constants stay equal.
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			// Each write returns an error code instead of throwing. Any failure returns at once,
			// so fields written before it stay in destBuf while later ones are skipped.
			iRet = destBuf.writeInt32 (this.iBingshuNo);
			
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{			
				return iRet;
			}
		
			iRet = destBuf.writeInt16 (this.iBingshuChapterNo);
			
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{			
				return iRet;
			}
		
			iRet = destBuf.writeInt16 (this.iBingshuStepNo);
			
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{			
				return iRet;
			}
		
			iRet = destBuf.writeUInt8 (this.bResult);
			
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{			
				return iRet;
			}
		
			return iRet;
		}
		
		/// <summary>
		/// Unlike pack, usedSize is set even when reading fails. It then shows how many bytes the
		/// reader had consumed before the error.
		/// </summary>
		public TdrError.ErrorType unpack( ref  byte[] buffer, int size,ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf_  = new TdrReadBuf( ref buffer , size);
			TdrError.ErrorType iRet = this.unpack(ref srcBuf_, cutVer);
			
			usedSize = srcBuf_.getUsedSize();
			
			return iRet;
		}
		
		/// <summary>
		/// Fills this instance's fields in place from srcBuf. If a read fails partway, the fields
		/// read before it keep their new values and the rest keep their old ones.
		/// </summary>
		public TdrError.ErrorType unpack(  ref  TdrReadBuf srcBuf,  uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			if(0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			
			//当前结构体版本小于最小版本
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			iRet = srcBuf.readInt32 (ref   this .iBingshuNo);
			
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{			
				return iRet;
			}
		
			iRet = srcBuf.readInt16 (ref   this .iBingshuChapterNo);
			
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{			
				return iRet;
			}
		
			iRet = srcBuf.readInt16 (ref   this .iBingshuStepNo);
			
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{			
				return iRet;
			}
		
			iRet = srcBuf.readUInt8 (ref   this .bResult);
			
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{			
				return iRet;
			}
		
			return iRet;
		}
		
		/// <summary>
		/// Same checks and usedSize handling as unpack; only the buffer-level load it calls
		/// differs.
		/// </summary>
		public TdrError.ErrorType load( ref  byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf_  = new TdrReadBuf( ref buffer , size);
			TdrError.ErrorType iRet = this.load(ref srcBuf_, cutVer);
			usedSize = srcBuf_.getUsedSize();
			return iRet;
		}
		
		/// <summary>
		/// Reads the same fields in the same order as unpack. The difference is that it first calls
		/// disableEndian on the reader, and that change stays on the caller's reader after return.
		/// </summary>
		public TdrError.ErrorType load(  ref  TdrReadBuf srcBuf,  uint cutVer)
		{
			srcBuf.disableEndian();
			
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			//如果该版本号为0 或者 大于当前的版本号， 那么就将当前版本号赋予它
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			
			//当前结构体版本小于最小版本
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			iRet = srcBuf.readInt32 (ref   this .iBingshuNo);
			
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{			
				return iRet;
			}
		
			iRet = srcBuf.readInt16 (ref   this .iBingshuChapterNo);
			
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{			
				return iRet;
			}
		
			iRet = srcBuf.readInt16 (ref   this .iBingshuStepNo);
			
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{			
				return iRet;
			}
		
			iRet = srcBuf.readUInt8 (ref   this .bResult);
			
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{			
				return iRet;
			}
		
			return iRet;
		}
		
		/// <summary>
		/// buffer is always replaced with the text gathered so far, even on error, so a failed call
		/// can still return partial output.
		/// </summary>
		public TdrError.ErrorType visualize (ref  string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
			
			buffer = destBuf.getVisualBuf();
			
		
			return iRet;
		}
		
		/// <summary>
		/// Prints each field under a bracketed name with the "{0:d}" format, passing indent and
		/// separator through unchanged.
		/// </summary>
		public TdrError.ErrorType visualize (  ref  TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iBingshuNo]", "{0:d}",  this.iBingshuNo);
			
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{			
				return iRet;
			}
		
			iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iBingshuChapterNo]", "{0:d}",  this.iBingshuChapterNo);
			
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{			
				return iRet;
			}
		
			iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iBingshuStepNo]", "{0:d}",  this.iBingshuStepNo);
			
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{			
				return iRet;
			}
		
			iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[bResult]", "{0:d}",  this.bResult);
			
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{			
				return iRet;
			}
		
			return iRet;
		}
		
		/// <summary>
		/// Validates the array and wraps it in a reader, but the result depends only on the
		/// overload below.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf( ref buffer , size);
			TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
			return iRet;
		}
		
		/// <summary>
		/// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged; srcBuf is
		/// not read.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
		/// <summary>
		/// First field on the wire, as a signed 32-bit value.
		/// </summary>
		public Int32 iBingshuNo;
		/// <summary>
		/// Second field, signed 16-bit.
		/// </summary>
		public Int16 iBingshuChapterNo;
		/// <summary>
		/// Third field, signed 16-bit.
		/// </summary>
		public Int16 iBingshuStepNo;
		/// <summary>
		/// Last field, written and read with the unsigned 8-bit calls.
		/// </summary>
		public byte bResult;
	}

	/// <summary>
	/// Request record holding just one Int32 field, iBingshuNo. Its serialized form is that single
	/// value.
	/// </summary>
	public class CSQueryBingShuLearnInfoReq : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public CSQueryBingShuLearnInfoReq ()
		{
		}
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}
		
		/// <summary>
		/// Same buffer checks and success-only output as the other records' pack.
		/// </summary>
		public TdrError.ErrorType pack( ref   byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrWriteBuf destBuf_  = new TdrWriteBuf( ref buffer , size);
			TdrError.ErrorType iRet = this.pack(ref destBuf_, cutVer);
			if(iRet == TdrError.ErrorType.TDR_NO_ERROR)
			{
				buffer = destBuf_.getBeginPtr();
				usedSize = destBuf_.getUsedSize();
			}
			
			return iRet;
		}
		
		/// <summary>
		/// After version clamping, the whole body is one writeInt32 of iBingshuNo.
		/// </summary>
		public TdrError.ErrorType pack(  ref  TdrWriteBuf destBuf,  uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			if(0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			
			//当前结构体版本小于最小版本
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			// Any write error is passed straight back; there is nothing after this field to skip.
			iRet = destBuf.writeInt32 (this.iBingshuNo);
			
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{			
				return iRet;
			}
		
			return iRet;
		}
		
		/// <summary>
		/// usedSize is reported even on failure, as in the other unpack wrappers.
		/// </summary>
		public TdrError.ErrorType unpack( ref  byte[] buffer, int size,ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf_  = new TdrReadBuf( ref buffer , size);
			TdrError.ErrorType iRet = this.unpack(ref srcBuf_, cutVer);
			
			usedSize = srcBuf_.getUsedSize();
			
			return iRet;
		}
		
		/// <summary>
		/// Reads back exactly the single Int32 that pack writes.
		/// </summary>
		public TdrError.ErrorType unpack(  ref  TdrReadBuf srcBuf,  uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			if(0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			
			//当前结构体版本小于最小版本
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			iRet = srcBuf.readInt32 (ref   this .iBingshuNo);
			
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{			
				return iRet;
			}
		
			return iRet;
		}
		
		public TdrError.ErrorType load( ref  byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf_  = new TdrReadBuf( ref buffer , size);
			TdrError.ErrorType iRet = this.load(ref srcBuf_, cutVer);
			usedSize = srcBuf_.getUsedSize();
			return iRet;
		}
		
		/// <summary>
		/// Calls disableEndian on the reader and then reads the one Int32, as unpack does.
		/// </summary>
		public TdrError.ErrorType load(  ref  TdrReadBuf srcBuf,  uint cutVer)
		{
			srcBuf.disableEndian();
			
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			//如果该版本号为0 或者 大于当前的版本号， 那么就将当前版本号赋予它
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			
			//当前结构体版本小于最小版本
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			iRet = srcBuf.readInt32 (ref   this .iBingshuNo);
			
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{			
				return iRet;
			}
		
			return iRet;
		}
		
		public TdrError.ErrorType visualize (ref  string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
			
			buffer = destBuf.getVisualBuf();
			
		
			return iRet;
		}
		
		/// <summary>
		/// Prints only iBingshuNo; there are no nested records to indent.
		/// </summary>
		public TdrError.ErrorType visualize (  ref  TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iBingshuNo]", "{0:d}",  this.iBingshuNo);
			
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{			
				return iRet;
			}
		
			return iRet;
		}
		
		/// <summary>
		/// Wraps the array only to call the overload below, which does not look at it.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf( ref buffer , size);
			TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
			return iRet;
		}
		
		/// <summary>
		/// Size info is not supported for this record; the error code is returned unconditionally.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
		/// <summary>
		/// The record's only field, serialized as a signed 32-bit value.
		/// </summary>
		public Int32 iBingshuNo;
	}

	/// <summary>
	/// List element: the same first three fields as CSLearnBingShuRes, without the trailing byte.
	/// CSNotifyLearnBingShuList packs, reads and prints these through its own methods.
	/// </summary>
	public class CSBingShuNode : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public CSBingShuNode ()
		{
		}
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}
		
		/// <summary>
		/// Usually reached through the list's buffer-level calls, but it can also pack a single
		/// node into a byte array.
		/// </summary>
		public TdrError.ErrorType pack( ref   byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrWriteBuf destBuf_  = new TdrWriteBuf( ref buffer , size);
			TdrError.ErrorType iRet = this.pack(ref destBuf_, cutVer);
			if(iRet == TdrError.ErrorType.TDR_NO_ERROR)
			{
				buffer = destBuf_.getBeginPtr();
				usedSize = destBuf_.getUsedSize();
			}
			
			return iRet;
		}
		
		/// <summary>
		/// Writes three values per node. The list calls this once per entry on one shared writer,
		/// so the nodes end up back to back.
		/// </summary>
		public TdrError.ErrorType pack(  ref  TdrWriteBuf destBuf,  uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			if(0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			
			//当前结构体版本小于最小版本
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			// Field order must match unpack and load, because the list reads nodes back one after
			// another with no separators.
			iRet = destBuf.writeInt32 (this.iBingshuNo);
			
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{			
				return iRet;
			}
		
			iRet = destBuf.writeInt16 (this.iBingshuChapterNo);
			
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{			
				return iRet;
			}
		
			iRet = destBuf.writeInt16 (this.iBingshuStepNo);
			
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{			
				return iRet;
			}
		
			return iRet;
		}
		
		public TdrError.ErrorType unpack( ref  byte[] buffer, int size,ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf_  = new TdrReadBuf( ref buffer , size);
			TdrError.ErrorType iRet = this.unpack(ref srcBuf_, cutVer);
			
			usedSize = srcBuf_.getUsedSize();
			
			return iRet;
		}
		
		/// <summary>
		/// Reads the three fields into this node; on a failed read, earlier fields are already
		/// overwritten.
		/// </summary>
		public TdrError.ErrorType unpack(  ref  TdrReadBuf srcBuf,  uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			if(0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			
			//当前结构体版本小于最小版本
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			iRet = srcBuf.readInt32 (ref   this .iBingshuNo);
			
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{			
				return iRet;
			}
		
			iRet = srcBuf.readInt16 (ref   this .iBingshuChapterNo);
			
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{			
				return iRet;
			}
		
			iRet = srcBuf.readInt16 (ref   this .iBingshuStepNo);
			
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{			
				return iRet;
			}
		
			return iRet;
		}
		
		public TdrError.ErrorType load( ref  byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf_  = new TdrReadBuf( ref buffer , size);
			TdrError.ErrorType iRet = this.load(ref srcBuf_, cutVer);
			usedSize = srcBuf_.getUsedSize();
			return iRet;
		}
		
		/// <summary>
		/// Also calls disableEndian, which the list's load has already done on the same shared
		/// reader.
		/// </summary>
		public TdrError.ErrorType load(  ref  TdrReadBuf srcBuf,  uint cutVer)
		{
			srcBuf.disableEndian();
			
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			//如果该版本号为0 或者 大于当前的版本号， 那么就将当前版本号赋予它
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			
			//当前结构体版本小于最小版本
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			iRet = srcBuf.readInt32 (ref   this .iBingshuNo);
			
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{			
				return iRet;
			}
		
			iRet = srcBuf.readInt16 (ref   this .iBingshuChapterNo);
			
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{			
				return iRet;
			}
		
			iRet = srcBuf.readInt16 (ref   this .iBingshuStepNo);
			
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{			
				return iRet;
			}
		
			return iRet;
		}
		
		public TdrError.ErrorType visualize (ref  string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
			
			buffer = destBuf.getVisualBuf();
			
		
			return iRet;
		}
		
		/// <summary>
		/// The list calls this with indent one deeper than its own, unless the list's indent is
		/// negative.
		/// </summary>
		public TdrError.ErrorType visualize (  ref  TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iBingshuNo]", "{0:d}",  this.iBingshuNo);
			
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{			
				return iRet;
			}
		
			iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iBingshuChapterNo]", "{0:d}",  this.iBingshuChapterNo);
			
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{			
				return iRet;
			}
		
			iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iBingshuStepNo]", "{0:d}",  this.iBingshuStepNo);
			
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{			
				return iRet;
			}
		
			return iRet;
		}
		
		/// <summary>
		/// Checks the array, then defers to the overload that always reports size info as unset.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf( ref buffer , size);
			TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
			return iRet;
		}
		
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
		/// <summary>
		/// First node field, signed 32-bit.
		/// </summary>
		public Int32 iBingshuNo;
		/// <summary>
		/// Second node field, signed 16-bit.
		/// </summary>
		public Int16 iBingshuChapterNo;
		/// <summary>
		/// Third node field, signed 16-bit.
		/// </summary>
		public Int16 iBingshuStepNo;
	}

	/// <summary>
	/// Variable-length list: an Int16 count iCnt followed by node records. pack and unpack handle
	/// only iCnt nodes, while load always reads eight.
	/// </summary>
	public class CSNotifyLearnBingShuList : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public CSNotifyLearnBingShuList ()
		{
		// Allocates eight nodes up front, so pack, load and visualize can index entries 0..7
		// without a null check on a new instance.
		astLearnList = new CSBingShuNode[8];
		for (int i = 0; i < 8; ++i){
			astLearnList[i] =new CSBingShuNode();
		}
		}
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}
		
		public TdrError.ErrorType pack( ref   byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrWriteBuf destBuf_  = new TdrWriteBuf( ref buffer , size);
			TdrError.ErrorType iRet = this.pack(ref destBuf_, cutVer);
			if(iRet == TdrError.ErrorType.TDR_NO_ERROR)
			{
				buffer = destBuf_.getBeginPtr();
				usedSize = destBuf_.getUsedSize();
			}
			
			return iRet;
		}
		
		public TdrError.ErrorType pack(  ref  TdrWriteBuf destBuf,  uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			if(0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			
			//当前结构体版本小于最小版本
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			// The count is written before it is validated. If a later check fails, the count may
			// already be in destBuf, but the byte-array pack then leaves usedSize unchanged.
			iRet = destBuf.writeInt16 (this.iCnt);
			
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{			
				return iRet;
			}
		
			// The count must be in 0..8. For example, iCnt = -1 gives TDR_ERR_MINUS_REFER_VALUE
			// and iCnt = 9 gives TDR_ERR_REFER_SURPASS_COUNT.
			if(0 > iCnt)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
		
			if(8 < iCnt)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
		
			// Catches a replaced astLearnList that is shorter than iCnt, so the loop below never
			// indexes past its end.
			if(astLearnList.Length < iCnt)
			{
				return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
			}
		
			// Only the first iCnt nodes are written. With iCnt = 3 the stream holds the count,
			// then nodes 0, 1 and 2, and entries 3..7 are ignored.
			for(int i = 0; i < iCnt; i++)
			{
				iRet = astLearnList[i].pack(ref destBuf, cutVer);
				if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}
			}
		
			return iRet;
		}
		
		public TdrError.ErrorType unpack( ref  byte[] buffer, int size,ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf_  = new TdrReadBuf( ref buffer , size);
			TdrError.ErrorType iRet = this.unpack(ref srcBuf_, cutVer);
			
			usedSize = srcBuf_.getUsedSize();
			
			return iRet;
		}
		
		public TdrError.ErrorType unpack(  ref  TdrReadBuf srcBuf,  uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			if(0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			
			//当前结构体版本小于最小版本
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			// The count comes first in the stream and decides how many nodes follow.
			iRet = srcBuf.readInt16 (ref   this .iCnt);
			
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{			
				return iRet;
			}
		
			// The same 0..8 range check as pack is applied to the count just read, before any node
			// is touched.
			if(0 > iCnt)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
		
			if(8 < iCnt)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
		
			// The array only grows, to exactly iCnt, and never shrinks. Entries at index iCnt and
			// above keep whatever earlier calls left in them.
			if(astLearnList.Length < iCnt)
			{
				astLearnList = new CSBingShuNode[iCnt];
				for (int i = 0; i < iCnt; ++i){
					astLearnList[i] =new CSBingShuNode();
				}
			}
		
			// Each node reads from the shared srcBuf in turn, so node i starts where node i-1
			// stopped.
			for(int i = 0; i < iCnt; i++)
			{
				iRet = astLearnList[i].unpack(ref srcBuf, cutVer);
				if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}
			}
		
			return iRet;
		}
		
		public TdrError.ErrorType load( ref  byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf_  = new TdrReadBuf( ref buffer , size);
			TdrError.ErrorType iRet = this.load(ref srcBuf_, cutVer);
			usedSize = srcBuf_.getUsedSize();
			return iRet;
		}
		
		/// <summary>
		/// Expects a fixed-size layout, unlike unpack: the count followed by eight nodes regardless
		/// of iCnt's value. iCnt is not range-checked here.
		/// </summary>
		public TdrError.ErrorType load(  ref  TdrReadBuf srcBuf,  uint cutVer)
		{
			srcBuf.disableEndian();
			
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			//如果该版本号为0 或者 大于当前的版本号， 那么就将当前版本号赋予它
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			
			//当前结构体版本小于最小版本
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			iRet = srcBuf.readInt16 (ref   this .iCnt);
			
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{			
				return iRet;
			}
		
			// Makes sure eight entries exist before the fixed eight-node loop below indexes them.
			if(astLearnList.Length < 8)
			{
				astLearnList = new CSBingShuNode[8];
				for (int i = 0; i < 8; ++i){
					astLearnList[i] =new CSBingShuNode();
				}
			}
		
			// Loops eight times, not iCnt times. With iCnt = 2, all eight nodes are still read,
			// and nodes 2..7 take whatever values the stream holds for them.
			for(int i = 0; i < 8; i++)
			{
				iRet = astLearnList[i].load(ref srcBuf, cutVer);
				if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}
			}
		
			return iRet;
		}
		
		public TdrError.ErrorType visualize (ref  string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
			
			buffer = destBuf.getVisualBuf();
			
		
			return iRet;
		}
		
		/// <summary>
		/// Prints iCnt, range-checks it, then prints a labelled header and the body for each of the
		/// first iCnt nodes.
		/// </summary>
		public TdrError.ErrorType visualize (  ref  TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iCnt]", "{0:d}",  this.iCnt);
			
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{			
				return iRet;
			}
		
			// As in pack, an out-of-range count ends printing after the count line, with an error.
			if(0 > iCnt)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
		
			if(8 < iCnt)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
		
			for(int i = 0; i < iCnt; ++i)
			{
				// A null entry is skipped silently, so it prints no header and no fields.
				if(astLearnList[i] == null)
				{
					continue;
				}
				
				// Prints the list's name together with the index i as a header line for the node
				// that follows.
				iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[astLearnList]", i, true);
				
				if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return  iRet;
				}

				// A negative indent is passed down unchanged, while a non-negative one is
				// increased by one so node fields nest under the header.
				if(0 > indent)
				{
					iRet = astLearnList[i].visualize(ref destBuf, indent, separator);
				}
				else
				{
					iRet = astLearnList[i].visualize(ref destBuf, indent + 1, separator);
				}
				
				if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}
			}
		
			return iRet;
		}
		
		/// <summary>
		/// Validates the array, but the overload it calls never reads from the reader.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf( ref buffer , size);
			TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
			return iRet;
		}
		
		/// <summary>
		/// Like the other records, this always reports that size info is not set.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
		/// <summary>
		/// Number of valid entries at the front of astLearnList. pack and unpack require it to be
		/// within 0..8.
		/// </summary>
		public Int16 iCnt;
		/// <summary>
		/// Holds eight nodes after construction or load, or iCnt nodes after unpack had to grow it.
		/// Only the first iCnt entries are meaningful to pack and visualize.
		/// </summary>
		public CSBingShuNode[] astLearnList;
	}
}
