/*
 * Defines a record of an unsigned item number and a signed item count, and moves it between
 * objects and TDR byte buffers in a fixed field order. The byte-array overloads of pack, unpack
 * and load check the array, wrap it in a TdrWriteBuf or TdrReadBuf, and hand off to the buffer
 * overloads. The buffer overloads normalize cutVer, then handle dwItemNo before iItemCount. load
 * works like unpack except that it first calls disableEndian on the read buffer. visualize prints
 * both fields as text, and getSizeInfo always reports that no size info is set.
 */
using System;
namespace net 
{
	public class AwardItemBrief : IPackable,IUnpackable, tsf4g_csharp_interface
	{
		//version info
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
	
		//entry data
		public uint 	dwItemNo;		//(下标0)
		public Int32 	iItemCount;		//(下标1)
	
	
		//(0)construct
		public TdrError.ErrorType construct()
		{
			// No field needs setup, so construct always reports TDR_NO_ERROR.
			TdrError.ErrorType	iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}
	
		//(1)pack
		public TdrError.ErrorType pack(ref byte[] buffer,int size,ref int  usedSize,uint cutVer)
		{
			// A null or empty array fails here, and so does a size larger than the array; size is
			// the length given to TdrWriteBuf.
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
	
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
			{
				// The caller's buffer and usedSize are updated only on success; after a failed
				// pack, usedSize keeps the value it had before the call.
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
	
			return iRet;
		}
	
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf,uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
	
			// A cutVer of 0, or one above CURRVERSION, becomes CURRVERSION. With both constants at
			// 1, inputs 0 and 7 both become 1, so the BASEVERSION check below passes.
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
	
			// Fields are written in the same order unpack and load read them. Swapping them here
			// alone would make a reader take the count for the item number.
			iRet = destBuf.writeUInt32(dwItemNo);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = destBuf.writeInt32(iItemCount);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			return iRet;
		}
	
		//(2)unpack
		public TdrError.ErrorType unpack(ref byte[] buffer,int size,ref int  usedSize,uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
	
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
			// usedSize is copied from the read buffer whether or not unpack succeeded.
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}
	
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf,uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
	
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
	
			// Fields are assigned one at a time. A failed read of iItemCount returns with dwItemNo
			// already overwritten.
			iRet = srcBuf.readUInt32(ref this.dwItemNo);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = srcBuf.readInt32(ref this.iItemCount);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			return iRet;
		}
	
		//(3)load
		public TdrError.ErrorType load(ref byte[] buffer,int size,ref int  usedSize,uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
	
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}
	
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf,uint cutVer)
		{
			// disableEndian is the only step that makes load differ from unpack. It is called
			// before the version checks, so it runs even when load then returns an error.
			srcBuf.disableEndian();
	
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
	
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
	
			iRet = srcBuf.readUInt32(ref this.dwItemNo);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = srcBuf.readInt32(ref this.iItemCount);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			return iRet;
		}
	
		//(4)visualize
		public TdrError.ErrorType visualize(ref string buffer,int indent,char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();
			return iRet;
		}
	
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf,int indent,char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
	
			// Each field is printed under its bracketed name with the "{0:d}" format. The first
			// print that fails ends visualize, and later fields are not printed.
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwItemNo]", "{0:d}", (uint)this.dwItemNo);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iItemCount]", "{0:d}", (Int32)this.iItemCount);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			return iRet;
		}
	
		//(5)get_sizeinfo
		public TdrError.ErrorType getSizeInfo(byte[] buffer,int size,ref uint sizeInfo)
		{
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
	
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
			return iRet;
		}
	
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf,ref uint sizeInfo)
		{
			// No size-info field is defined for this record, so this overload always returns
			// TDR_ERR_HAVE_NOT_SET_SIZEINFO. The byte-array overload only adds its empty-array and
			// size check before calling here.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
