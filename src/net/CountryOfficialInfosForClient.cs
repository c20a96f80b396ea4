/*
 * Converts a list of up to fifty CountryOfficialInfoForClient records, prefixed by a one-byte
 * count, to and from TDR buffers and renders it as indented text. The byte-array overloads build a
 * read, write or visual buffer and delegate to buffer-level overloads. Those handle bOfficialNum
 * and then call the same method on each record with the shared buffer. Both version limits are 1,
 * so every cut version is treated as 1.
 */
using System;
using tsf4g_tdr_csharp;
namespace net
{
	
	public class CountryOfficialInfosForClient: IPackable,IUnpackable , tsf4g_csharp_interface
	{
		/// <summary>
		/// Number of leading astCountryOfficialList entries handled by pack, unpack and visualize;
		/// values from 51 to 255 are rejected.
		/// </summary>
		public byte bOfficialNum;
		public CountryOfficialInfoForClient[] astCountryOfficialList;
		
		/// <summary>
		/// Starts with fifty records, the most the count allows and the number load always reads.
		/// </summary>
		public CountryOfficialInfosForClient()
		{
			astCountryOfficialList = new CountryOfficialInfoForClient[50];
			for(int i = 0;i<50;++i)
			{
				astCountryOfficialList[i] = new CountryOfficialInfoForClient();
			}
		}
		public readonly static UInt32 BASEVERSION = (UInt32)1;
		/// <summary>
		/// With both limits at 1, a cutVer of 0, 1 or anything larger is clamped to 1 before use.
		/// </summary>
		public readonly static UInt32 CURRVERSION = (UInt32)1;
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			return ret;
		}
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
		/// <summary>
		/// Writes the count as one byte and then that many records; a count of 3 writes a byte of 3
		/// and packs entries 0, 1 and 2 in turn, stopping at the first error.
		/// </summary>
		public TdrError.ErrorType pack( ref TdrWriteBuf destBuf, UInt32 cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if(0 == cutVer || CURRVERSION < cutVer)
				cutVer = CURRVERSION;
			if(BASEVERSION > cutVer)
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			ret = destBuf.writeUInt8(bOfficialNum);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			if(50 < bOfficialNum)
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			// Fails only when the list has been replaced by an array shorter than bOfficialNum.
			if(astCountryOfficialList.Length < bOfficialNum)
				return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
			for(int i0=0; i0<bOfficialNum; ++i0)
			{
				ret = astCountryOfficialList[i0].pack( ref destBuf,cutVer );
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
			// usedSize comes from the read buffer even if unpack returned an error.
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
			ret = srcBuf.readUInt8(ref bOfficialNum);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			if(50 < bOfficialNum)
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			// A new array of exactly bOfficialNum records is built only when the current one is
			// too short; otherwise entries past the count keep their previous contents.
			if(astCountryOfficialList.Length < bOfficialNum)
			{
				astCountryOfficialList = new CountryOfficialInfoForClient[(int)bOfficialNum];
				for(int i = 0;i<bOfficialNum;++i)
				{
					astCountryOfficialList[i] = new CountryOfficialInfoForClient();
				}
			}
			for(int i0=0; i0<bOfficialNum; ++i0)
			{
				ret = astCountryOfficialList[i0].unpack( ref srcBuf,cutVer );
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
		/// Reads the count byte and then always fifty records, so the input must hold the full
		/// fixed block; the count is neither validated nor used to limit the loop.
		/// </summary>
		public TdrError.ErrorType load( ref TdrReadBuf srcBuf,UInt32 cutVer)
		{
			srcBuf.disableEndian();
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if(0 == cutVer || CURRVERSION < cutVer)
				cutVer = CURRVERSION;
			if(BASEVERSION > cutVer)
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			ret = srcBuf.readUInt8(ref bOfficialNum);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// Any array shorter than fifty is replaced with fifty new records before the fixed
			// loop indexes all of them.
			if(astCountryOfficialList.Length < 50)
			{
				astCountryOfficialList = new CountryOfficialInfoForClient[50];
				for(int i = 0;i<50;++i)
				{
					astCountryOfficialList[i] = new CountryOfficialInfoForClient();
				}
			}
			for(int i0=0; i0<50; ++i0)
			{
				ret = astCountryOfficialList[i0].load( ref srcBuf,cutVer );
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
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			// Unlike the decimal counts in the city types, bOfficialNum is printed as two hex
			// digits, so 12 appears as 0x0c.
			ret = TdrBufUtil.printVariable( ref destBuf, indent, separator,"[bOfficialNum]", "0x{0:x2}",bOfficialNum);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			if(50 < bOfficialNum)
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			for(int i0=0; i0<bOfficialNum;++i0)
			{
				if(null == astCountryOfficialList[i0])
					continue;
				ret = TdrBufUtil.printVariable( ref destBuf, indent, separator,"[astCountryOfficialList]", i0, true );
				if(ret != TdrError.ErrorType.TDR_NO_ERROR)
					return ret;
				// Nested records print one level deeper, except that a negative indent is passed
				// down as is.
				if( 0 > indent )
					ret = astCountryOfficialList[i0].visualize( ref destBuf, indent, separator );
				else
					ret = astCountryOfficialList[i0].visualize( ref destBuf, indent+1, separator );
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
		/// Size information is never computed for this type; the result is always
		/// TDR_ERR_HAVE_NOT_SET_SIZEINFO.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo )
		{
				return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
