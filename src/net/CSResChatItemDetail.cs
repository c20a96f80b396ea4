/*
 * Wraps a single CSItemDetail and forwards every serialization step to it. The byte[] overloads
 * check the array, wrap it in a TdrWriteBuf or TdrReadBuf and call the buffer overloads. Those
 * normalize cutVer and pass the buffer and version straight to the nested object, so this class
 * writes nothing beyond that object's encoding. load calls disableEndian before delegating to
 * CSItemDetail.load. visualize prints a header and then the nested object's fields one level
 * deeper.
 */
namespace net
{
	using tsf4g_tdr_csharp = net;
	using System;

	using tsf4g_tdr_csharp;

	//请求物品详情的响应命令字,ID为CS_RES_ITEM_DETAIL
	[System.Serializable]
	public class CSResChatItemDetail : IPackable, IUnpackable, tsf4g_csharp_interface
	{
	
		/// <summary>
		/// Created with the object; every method reaches it without a null check, so assigning null
		/// makes them throw NullReferenceException.
		/// </summary>
		public CSItemDetail	stItemDetail = new CSItemDetail();	//物品详情

	
		/// <summary>
		/// Both 1, so cutVer always ends as 1 before it reaches stItemDetail: 0 or e.g. 3 become 1.
		/// </summary>
		public static readonly  UInt32 BASEVERSION = 1;
		public static readonly  UInt32 CURRVERSION = 1;
	
		public TdrError.ErrorType construct()
		{
			// Does not touch stItemDetail and always reports TDR_NO_ERROR.
			TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;
		
			return terr;
		}
	
		public  TdrError.ErrorType pack(ref byte[] buffer, int size,ref int usedSize, UInt32 cutVer)
		{
			// A null or empty array, or a size greater than the array length, fails before
			// anything is written.
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrWriteBuf hostBuf = new TdrWriteBuf(ref buffer,size);
			TdrError.ErrorType iRet = pack(ref hostBuf,cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
			{
				// Updated only when packing succeeded.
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
			
			// The whole result of pack is the nested object's result.
			terr = stItemDetail.pack(ref destBuf,cutVer);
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
			// Assigned regardless of the unpack result.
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
			
			terr = stItemDetail.unpack(ref srcBuf,cutVer);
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
			// Applied to the caller's buffer before the nested load reads from it.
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
			
			terr = stItemDetail.load(ref srcBuf,cutVer);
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
			// Set even if printing failed, so it may be partial.
			buffer = vBuf.getVisualBuf();
			return terr;
		}
	
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;
		
			terr = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[stItemDetail]",true);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}
			// A negative indent is passed through; otherwise the nested fields print one level
			// deeper, e.g. indent 1 gives 2.
			if (0 > indent)
			{
				terr = stItemDetail.visualize(ref destBuf,indent,separator);
			}
			else
			{
				terr = stItemDetail.visualize(ref destBuf,indent + 1,separator);
			}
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
		/// Always TDR_ERR_HAVE_NOT_SET_SIZEINFO with sizeInfo unassigned; the byte[] overload can
		/// add only the invalid-buffer error.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
