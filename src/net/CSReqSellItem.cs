/*
 * Pairs an ItemPos with a count and converts both to and from a byte stream, with the position
 * first. The byte[] overloads of pack, unpack and load check the array, wrap it in a TdrWriteBuf
 * or TdrReadBuf and delegate to the buffer overloads. Those pass the same buffer and the
 * normalized cutVer down to ItemPos. visualize writes a header for the position, then its fields
 * one indent level deeper, then the count.
 */
namespace net
{
	using tsf4g_tdr_csharp = net;
	using System;
	using System.Runtime.InteropServices;

	using tsf4g_tdr_csharp;

	//CS_REQ_SELL_ITEM, 出售物品
	[System.Serializable]
	public class CSReqSellItem : IPackable, IUnpackable, tsf4g_csharp_interface
	{
	
		/// <summary>
		/// Built with the object, so the serializing methods can call into it without a null check.
		/// </summary>
		public ItemPos	stItemPos = new ItemPos();	//物品位置信息, CS_REQ_CHECK_DROP_EQUIP 时 ItemPos的 wNumOffset用做需要Check的位数 wNumOffset: 1-1 2-10 3-100 4-1000 5-10000
		/// <summary>
		/// Written and read as a signed 32-bit value right after stItemPos; the code puts no range
		/// on it, so zero or negative counts pass through unchanged.
		/// </summary>
		[MarshalAs(UnmanagedType.I4)]
		public int	iCount;	//物品个数

	
		/// <summary>
		/// Both 1: cutVer 0 or above 1 becomes 1, and 1 passes, so the version check never fails.
		/// </summary>
		public static readonly  UInt32 BASEVERSION = 1;
		public static readonly  UInt32 CURRVERSION = 1;
	
		/// <summary>
		/// No setup; always TDR_NO_ERROR.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;
		
			return terr;
		}
	
		public  TdrError.ErrorType pack(ref byte[] buffer, int size,ref int usedSize, UInt32 cutVer)
		{
			// A null or empty array, or a size past the array end, yields
			// TDR_ERR_INVALID_BUFFER_PARAMETER; e.g. size 10 on an 8-byte array.
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrWriteBuf hostBuf = new TdrWriteBuf(ref buffer,size);
			TdrError.ErrorType iRet = pack(ref hostBuf,cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
			{
				// Written back only on success, so a failed pack leaves usedSize as passed in.
				buffer = hostBuf.getBeginPtr();
				usedSize = hostBuf.getUsedSize();
			}
			
			return iRet;
		}
	
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
		{
			TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;
		
			if (0 == cutVer || CURRVERSION < cutVer )
			{
				cutVer = CURRVERSION;
			}
			if( BASEVERSION > cutVer )
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			// If the position fails to pack, the method returns before iCount is written.
			terr = stItemPos.pack(ref destBuf,cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}
		
			terr = destBuf.writeInt32(iCount);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}
		
			return terr;
		}
	
	
		public TdrError.ErrorType unpack(ref byte[] buffer,int size,ref int usedSize,UInt32 cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf hostBuf = new TdrReadBuf(ref buffer,size);
			TdrError.ErrorType iRet = unpack(ref hostBuf,cutVer);
			// Set even when unpacking fails, unlike in pack.
			usedSize = hostBuf.getUsedSize();
			
			return iRet;
		}
	
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
		{
			TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;
		
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if( BASEVERSION > cutVer )
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			// A failure in the nested read returns before iCount is read, leaving iCount at its
			// previous value.
			terr = stItemPos.unpack(ref srcBuf,cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}
			
			terr = srcBuf.readInt32(ref iCount);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}
			
			return terr;
		}
	
		public TdrError.ErrorType load(ref byte[] buffer, int size,ref int usedSize, UInt32 cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf hostBuf = new TdrReadBuf(ref buffer,size);
			TdrError.ErrorType iRet = load(ref hostBuf,cutVer);
			usedSize = hostBuf.getUsedSize();
			
			return iRet;
		}
	
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
		{
			// Sole difference from unpack, applied to the caller's buffer before stItemPos.load
			// runs.
			srcBuf.disableEndian();
			
			TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;
		
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if( BASEVERSION > cutVer )
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			terr = stItemPos.load(ref srcBuf,cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}
			
			terr = srcBuf.readInt32(ref iCount);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}
			
			return terr;
		}
	
		public TdrError.ErrorType visualize(ref string buffer,int indent,char separator)
		{
			TdrVisualBuf vBuf = new TdrVisualBuf();
			TdrError.ErrorType terr = visualize(ref vBuf, indent, separator);
			// Assigned even after a print error, so it may hold partial text.
			buffer = vBuf.getVisualBuf();
			return terr;
		}
	
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;
		
			terr = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[stItemPos]",true);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}
			// A negative indent passes through as is; otherwise the nested block is one level
			// deeper, e.g. 0 becomes 1.
			if (0 > indent)
			{
				terr = stItemPos.visualize(ref destBuf,indent,separator);
			}
			else
			{
				terr = stItemPos.visualize(ref destBuf,indent + 1,separator);
			}
			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}
		
			terr = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iCount]","{0:d}",iCount);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}
		
			return terr;
		}
		
		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer,int size, ref uint sizeInfo)
		{
			if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf hostBuff = new TdrReadBuf(ref buffer,size);
			
			TdrError.ErrorType ret = getSizeInfo(hostBuff,ref sizeInfo);
			
			return ret;
		}
		
		/// <summary>
		/// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and never assigns sizeInfo.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
