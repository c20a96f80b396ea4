/*
 * Converts a list of up to five CountryCityDataForClient records to and from TDR buffers and
 * renders it as text. Each byte-array overload wraps the caller's array in a TdrWriteBuf or
 * TdrReadBuf, or creates a TdrVisualBuf, and hands it to a buffer-level overload. That overload
 * clamps the cut version, handles iCountryNum, and then gives the same buffer and version to each
 * nested record in index order. pack and unpack handle only the first iCountryNum records, while
 * load always reads a fixed block of five.
 */
using System;
using tsf4g_tdr_csharp;
namespace net
{
	
	public class AllCountryCityDataForClient: IPackable,IUnpackable , tsf4g_csharp_interface
	{
		/// <summary>
		/// Number of leading astCountryCityData entries that pack, unpack and visualize act on; a
		/// value below 0 or above 5 makes them return an error.
		/// </summary>
		public Int32 iCountryNum;
		public CountryCityDataForClient[] astCountryCityData;
		
		/// <summary>
		/// All five slots are filled at once, so nested calls can index any entry below five
		/// without meeting null.
		/// </summary>
		public AllCountryCityDataForClient()
		{
			astCountryCityData = new CountryCityDataForClient[5];
			for(int i = 0;i<5;++i)
			{
				astCountryCityData[i] = new CountryCityDataForClient();
			}
		}
		public readonly static UInt32 BASEVERSION = (UInt32)1;
		public readonly static UInt32 CURRVERSION = (UInt32)14;
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			return ret;
		}
		/// <summary>
		/// Returns TDR_ERR_INVALID_BUFFER_PARAMETER for a null or empty buffer or a size larger
		/// than it; buffer and usedSize are replaced only when packing succeeds.
		/// </summary>
		public TdrError.ErrorType pack( ref byte []buffer, int size, ref int usedSize, UInt32 cutVer)
		{
			if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);
			TdrError.ErrorType ret = this.pack( ref destBuf,cutVer);
			if(ret == TdrError.ErrorType.TDR_NO_ERROR)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return ret;
		}
		public TdrError.ErrorType pack( ref TdrWriteBuf destBuf, UInt32 cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			// A cutVer of 0 or above 14 becomes 14: 20 packs as 14, while 5 stays 5 and is passed
			// to every nested record.
			if(0 == cutVer || CURRVERSION < cutVer)
				cutVer = CURRVERSION;
			if(BASEVERSION > cutVer)
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			ret = destBuf.writeInt32(iCountryNum);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			if(0 > iCountryNum)
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			if(5 < iCountryNum)
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			if(astCountryCityData.Length < iCountryNum)
				return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
			for(int i0=0; i0<iCountryNum; ++i0)
			{
				ret = astCountryCityData[i0].pack( ref destBuf,cutVer );
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
					return ret;
			}
			return ret;
		}
		public TdrError.ErrorType unpack( ref byte []buffer, int size, ref int usedSize, UInt32 cutVer)
		{
			if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
			TdrError.ErrorType ret = this.unpack( ref srcBuf,cutVer);
			// usedSize is taken from the read buffer whether or not unpack succeeded.
			usedSize = srcBuf.getUsedSize();
			return ret;
		}
		public TdrError.ErrorType unpack( ref TdrReadBuf srcBuf, UInt32 cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if(0 == cutVer || CURRVERSION < cutVer)
				cutVer = CURRVERSION;
			if(BASEVERSION > cutVer)
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			ret = srcBuf.readInt32(ref iCountryNum);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			if(0 > iCountryNum)
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			if(5 < iCountryNum)
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			// Only a too-short array is replaced, by one of exactly iCountryNum records; a longer
			// one is reused, so slots at and past the count keep their earlier contents.
			if(astCountryCityData.Length < iCountryNum)
			{
				astCountryCityData = new CountryCityDataForClient[iCountryNum];
				for(int i = 0;i<iCountryNum;++i)
				{
					astCountryCityData[i] = new CountryCityDataForClient();
				}
			}
			for(int i0=0; i0<iCountryNum; ++i0)
			{
				ret = astCountryCityData[i0].unpack( ref srcBuf,cutVer );
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
					return ret;
			}
			return ret;
		}
		public TdrError.ErrorType load( ref byte []buffer, int size, ref int usedSize, UInt32 cutVer)
		{
			if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
			TdrError.ErrorType ret = this.load( ref srcBuf,cutVer);
			usedSize = srcBuf.getUsedSize();
			return ret;
		}
		/// <summary>
		/// Unlike unpack, this reads the count and then always five records, one per slot; the
		/// count is neither range-checked nor used to limit the loop.
		/// </summary>
		public TdrError.ErrorType load( ref TdrReadBuf srcBuf,UInt32 cutVer)
		{
			// Applied before the first read, so the count and all five records are read with the
			// setting disableEndian selects.
			srcBuf.disableEndian();
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if(0 == cutVer || CURRVERSION < cutVer)
				cutVer = CURRVERSION;
			if(BASEVERSION > cutVer)
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			ret = srcBuf.readInt32(ref iCountryNum);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			if(astCountryCityData.Length < 5)
			{
				astCountryCityData = new CountryCityDataForClient[5];
				for(int i = 0;i<5;++i)
				{
					astCountryCityData[i] = new CountryCityDataForClient();
				}
			}
			for(int i0=0; i0<5; ++i0)
			{
				ret = astCountryCityData[i0].load( ref srcBuf,cutVer );
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
					return ret;
			}
			return ret;
		}
		public TdrError.ErrorType visualize(ref string buffer,  int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType ret = this.visualize( ref destBuf,indent,separator );
			buffer = destBuf.getVisualBuf();
			return ret;
		}
		/// <summary>
		/// Prints the count first and checks its range afterward, so an out-of-range count still
		/// appears in the output before the error returns; null entries are skipped.
		/// </summary>
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			ret = TdrBufUtil.printVariable( ref destBuf, indent, separator,"[iCountryNum]", "{0:d}",iCountryNum);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			if(0 > iCountryNum)
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			if(5 < iCountryNum)
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			for(int i0=0; i0<iCountryNum;++i0)
			{
				if(null == astCountryCityData[i0])
					continue;
				ret = TdrBufUtil.printVariable( ref destBuf, indent, separator,"[astCountryCityData]", i0, true );
				if(ret != TdrError.ErrorType.TDR_NO_ERROR)
					return ret;
				// A negative indent passes down unchanged; otherwise nested records go one level
				// deeper, so indent 2 becomes 3.
				if( 0 > indent )
					ret = astCountryCityData[i0].visualize( ref destBuf, indent, separator );
				else
					ret = astCountryCityData[i0].visualize( ref destBuf, indent+1, separator );
				if(ret != TdrError.ErrorType.TDR_NO_ERROR)
					return ret;
			}
			return  ret;
		}
		public TdrError.ErrorType getSizeInfo(byte []buffer, int size, ref UInt32 sizeInfo )
		{
			if( 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
			TdrError.ErrorType ret = this.getSizeInfo( srcBuf,ref sizeInfo);
			return ret;
		}
		/// <summary>
		/// Size information is not supported here: the result is always
		/// TDR_ERR_HAVE_NOT_SET_SIZEINFO.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo )
		{
				return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
