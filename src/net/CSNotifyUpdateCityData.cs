using System.Xml.Serialization;
using System.Xml.Schema;
using tsf4g_tdr_csharp;


namespace net
{
	/// <summary>
	/// Notice that wraps a single city's data. The wire bytes are exactly those of
	/// stCountryCityData, with nothing added before or after.
	/// </summary>
	public class CSNotifyUpdateCityData : IPackable, IUnpackable, tsf4g_csharp_interface 
	{
		public CSNotifyUpdateCityData ()
		{
			stCountryCityData = new  CountryCityDataForClient();
		}
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 14;
		public CountryCityDataForClient stCountryCityData;
		
		/// <summary>
		/// Does nothing and always reports success.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			return iRet;
		}
		
		
		/// <summary>
		/// funciton: pack a tdr message.
		/// param [out]	buffer
		///		  [out]	usedSize
		///       [in]	size
		///		  [in]	cutVer
		/// </summary>		
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			// The buffer must be non-empty, and size must not exceed its length.
			if (buffer == null
			    || buffer.GetLength(0) == 0
			    || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrWriteBuf dstBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType iRet = this.pack(ref dstBuf, cutVer);
			if(TdrError.ErrorType.TDR_NO_ERROR == iRet)
			{
				// The caller's array and usedSize are replaced only when packing succeeds.
				buffer = dstBuf.getBeginPtr();
				usedSize = dstBuf.getUsedSize();
			}
			
			return iRet;
		}
		
		/// <summary>
		/// funciton: pack a tdr message.
		/// param [in,out]	TdrWritBuf
		///		  [in]	cutVer
		/// </summary>		
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			// A cutVer of 0, or one above CURRVERSION, falls back to the current version, and the
			// nested data is packed with the same value.
			if (0 == cutVer || cutVer > CURRVERSION)
			{
				cutVer = CURRVERSION;
			}
			
			if (cutVer < BASEVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			iRet = stCountryCityData.pack(ref destBuf,cutVer);
                      if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            	{
			return iRet;
		}
				
			
			return iRet;
		}
		
		
		/// <summary>
		/// funciton: unpack a tdr message.
		/// param [out]	buffer
		///		  [out]	usedSize
		///       [in]	size
		///		  [in]	cutVer
		/// </summary>		
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null
			    || buffer.GetLength(0) == 0
			    || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			
			TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
			// usedSize is updated even on failure, so it marks where reading stopped.
			usedSize = srcBuf.getUsedSize();
			
			return iRet;
		}
		
		/// <summary>
		/// funciton: unpack a tdr message.
		/// param [in,out]	TdrReadBuf
		///		  [in]	cutVer
		/// </summary>		
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (0 == cutVer || cutVer > CURRVERSION)
			{
				cutVer = CURRVERSION;
			}
			
			if (cutVer < BASEVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			iRet = stCountryCityData.unpack(ref srcBuf,cutVer);
                      if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            	{
			return iRet;
		}
				
			
			return iRet;
		}

		/// <summary>
		/// funciton: load tdr message without packing-alignment.
		/// param [out]	buffer
		///		  [out]	usedSize
		///       [in]	size
		///		  [in]	cutVer
		/// </summary>
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null
			    || buffer.GetLength(0) == 0
			    || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();

			return iRet;
		}

		/// <summary>
		/// funciton: load tdr message without packing-alignment.
		/// param [in,out]	TdrReadBuf
		///		  [in]	cutVer
		/// </summary>
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// Turns off endian conversion on the shared reader before the nested load, so the
			// whole read uses the unconverted layout.
			srcBuf.disableEndian();
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (0 == cutVer || cutVer > CURRVERSION)
			{
				cutVer = CURRVERSION;
			}
			
			if (cutVer < BASEVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			iRet = stCountryCityData.load(ref srcBuf,cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
				
			
			return iRet;
		}
		
		
		/// <summary>
		/// funciton: output tdr to string buffer.
		/// param [out]	buffer
		///		  [in]	separator		
		/// </summary>		
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf dstBuf = new TdrVisualBuf();
			
			TdrError.ErrorType iRet = visualize(ref dstBuf, indent, separator);
			
			buffer = dstBuf.getVisualBuf();

			return iRet;
		}
		
		/// <summary>
		/// funciton: output tdr to string buffer.
		/// param [in,out]	TdrVisualBuf
		///		  [in]	separator			
		/// </summary>		
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator
						, "[stCountryCityData]", true);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			// A negative indent is kept as is; otherwise the nested data is indented one level
			// deeper.
			if(indent < 0)
			{
				iRet = stCountryCityData.visualize(ref destBuf,indent,separator);
			}
			else
			{
				iRet = stCountryCityData.visualize(ref destBuf,indent+1,separator);
			}
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
				
			
			return iRet;
		}
		
		/// <summary>
		/// funciton: get sizeinfo from defGroupBinBuf.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if (buffer.GetLength(0) == 0
			    || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
			
			return iRet;
		}
		
		/// <summary>
		/// funciton: get sizeinfo from TdrReadBuf.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			// No size field exists here, so this always reports that size info is not set.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}

					
	}
}
