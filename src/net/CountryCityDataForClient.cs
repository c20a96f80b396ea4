/*
 * Converts one country's city data: a byte-sized country ID followed by two counted lists, up to
 * ten OccupyCityData and up to ten UnoccupyCityData records. Each entry point funnels into a
 * buffer-level pack, unpack, load or visualize. That method walks the fields in a fixed order: ID,
 * occupied count, occupied records, unoccupied count, unoccupied records. It threads one shared
 * buffer and the clamped cut version through each nested record. Any error from a field or nested
 * record stops the walk and is returned at once. AllCountryCityDataForClient calls these methods
 * for each of its entries.
 */
using System;
using tsf4g_tdr_csharp;
namespace net
{
	
	public class CountryCityDataForClient: IPackable,IUnpackable , tsf4g_csharp_interface
	{
		public byte bCountryID;
		/// <summary>
		/// Count of leading astOccupyCityData entries carried by pack and unpack; as a byte it
		/// cannot be negative, so only the upper limit of 10 is checked.
		/// </summary>
		public byte bOccupyCityNum;
		public OccupyCityData[] astOccupyCityData;
		public byte bUnoccupyCityNum;
		public UnoccupyCityData[] astUnoccupyCityData;
		
		/// <summary>
		/// Both lists start with ten ready records, matching the fixed blocks that load reads.
		/// </summary>
		public CountryCityDataForClient()
		{
			astOccupyCityData = new OccupyCityData[10];
			for(int i = 0;i<10;++i)
			{
				astOccupyCityData[i] = new OccupyCityData();
			}
			astUnoccupyCityData = new UnoccupyCityData[10];
			for(int i_1 = 0;i_1<10;++i_1)
			{
				astUnoccupyCityData[i_1] = new UnoccupyCityData();
			}
		}
		public readonly static UInt32 BASEVERSION = (UInt32)1;
		/// <summary>
		/// Same version window as the enclosing list type, so cut versions end up between 1 and 14.
		/// </summary>
		public readonly static UInt32 CURRVERSION = (UInt32)14;
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			return ret;
		}
		/// <summary>
		/// Buffer and usedSize are updated only when packing succeeds; size must not exceed the
		/// buffer's length.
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
		/// <summary>
		/// Writes bCountryID and bOccupyCityNum as single bytes, then that many occupied records,
		/// then the unoccupied count and its records; with counts 3 and 2 that is three byte fields
		/// and five nested pack calls.
		/// </summary>
		public TdrError.ErrorType pack( ref TdrWriteBuf destBuf, UInt32 cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if(0 == cutVer || CURRVERSION < cutVer)
				cutVer = CURRVERSION;
			if(BASEVERSION > cutVer)
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			ret = destBuf.writeUInt8(bCountryID);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = destBuf.writeUInt8(bOccupyCityNum);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// A count from 11 to 255 fits in the byte but exceeds the ten-record limit, so it is
			// rejected.
			if(10 < bOccupyCityNum)
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			if(astOccupyCityData.Length < bOccupyCityNum)
				return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
			for(int i0=0; i0<bOccupyCityNum; ++i0)
			{
				ret = astOccupyCityData[i0].pack( ref destBuf,cutVer );
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
					return ret;
			}
			ret = destBuf.writeUInt8(bUnoccupyCityNum);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			if(10 < bUnoccupyCityNum)
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			if(astUnoccupyCityData.Length < bUnoccupyCityNum)
				return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
			for(int i0_2=0; i0_2<bUnoccupyCityNum; ++i0_2)
			{
				ret = astUnoccupyCityData[i0_2].pack( ref destBuf,cutVer );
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
			usedSize = srcBuf.getUsedSize();
			return ret;
		}
		/// <summary>
		/// Reads fields in the same order pack writes them, so the two must change together; on a
		/// mid-way failure, the fields already read have been overwritten on this object.
		/// </summary>
		public TdrError.ErrorType unpack( ref TdrReadBuf srcBuf, UInt32 cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if(0 == cutVer || CURRVERSION < cutVer)
				cutVer = CURRVERSION;
			if(BASEVERSION > cutVer)
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			ret = srcBuf.readUInt8(ref bCountryID);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readUInt8(ref bOccupyCityNum);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			if(10 < bOccupyCityNum)
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			// This only grows the array, to exactly bOccupyCityNum entries; a count of 4 into the
			// default ten-slot array reuses the first four records and leaves the other six
			// untouched.
			if(astOccupyCityData.Length < bOccupyCityNum)
			{
				astOccupyCityData = new OccupyCityData[(int)bOccupyCityNum];
				for(int i = 0;i<bOccupyCityNum;++i)
				{
					astOccupyCityData[i] = new OccupyCityData();
				}
			}
			for(int i0=0; i0<bOccupyCityNum; ++i0)
			{
				ret = astOccupyCityData[i0].unpack( ref srcBuf,cutVer );
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
					return ret;
			}
			ret = srcBuf.readUInt8(ref bUnoccupyCityNum);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			if(10 < bUnoccupyCityNum)
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			// The unoccupied list follows the same reuse rule, decided by its own count alone.
			if(astUnoccupyCityData.Length < bUnoccupyCityNum)
			{
				astUnoccupyCityData = new UnoccupyCityData[(int)bUnoccupyCityNum];
				for(int i_2 = 0;i_2<bUnoccupyCityNum;++i_2)
				{
					astUnoccupyCityData[i_2] = new UnoccupyCityData();
				}
			}
			for(int i0_2=0; i0_2<bUnoccupyCityNum; ++i0_2)
			{
				ret = astUnoccupyCityData[i0_2].unpack( ref srcBuf,cutVer );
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
		/// Reads a fixed layout whatever either count holds: ID, occupied count, ten occupied
		/// records, unoccupied count, ten unoccupied records.
		/// </summary>
		public TdrError.ErrorType load( ref TdrReadBuf srcBuf,UInt32 cutVer)
		{
			srcBuf.disableEndian();
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if(0 == cutVer || CURRVERSION < cutVer)
				cutVer = CURRVERSION;
			if(BASEVERSION > cutVer)
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			ret = srcBuf.readUInt8(ref bCountryID);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = srcBuf.readUInt8(ref bOccupyCityNum);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// Replaces an array shorter than ten, such as one unpack sized to a small count, with
			// ten fresh records so the fixed loop can index every slot.
			if(astOccupyCityData.Length < 10)
			{
				astOccupyCityData = new OccupyCityData[10];
				for(int i = 0;i<10;++i)
				{
					astOccupyCityData[i] = new OccupyCityData();
				}
			}
			for(int i0=0; i0<10; ++i0)
			{
				ret = astOccupyCityData[i0].load( ref srcBuf,cutVer );
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
					return ret;
			}
			ret = srcBuf.readUInt8(ref bUnoccupyCityNum);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			if(astUnoccupyCityData.Length < 10)
			{
				astUnoccupyCityData = new UnoccupyCityData[10];
				for(int i_2 = 0;i_2<10;++i_2)
				{
					astUnoccupyCityData[i_2] = new UnoccupyCityData();
				}
			}
			for(int i0_2=0; i0_2<10; ++i0_2)
			{
				ret = astUnoccupyCityData[i0_2].load( ref srcBuf,cutVer );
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
		/// Prints each byte field in decimal and each list entry under its array name with its
		/// index; nested output goes one indent level deeper unless indent is negative.
		/// </summary>
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			ret = TdrBufUtil.printVariable( ref destBuf, indent, separator,"[bCountryID]", "{0:d}",bCountryID);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			ret = TdrBufUtil.printVariable( ref destBuf, indent, separator,"[bOccupyCityNum]", "{0:d}",bOccupyCityNum);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// The occupied count is checked against ten only after it is printed; failing here
			// stops before any unoccupied field is printed.
			if(10 < bOccupyCityNum)
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			for(int i0=0; i0<bOccupyCityNum;++i0)
			{
				// Null slots are skipped without output, so fewer entries than the count can
				// appear.
				if(null == astOccupyCityData[i0])
					continue;
				ret = TdrBufUtil.printVariable( ref destBuf, indent, separator,"[astOccupyCityData]", i0, true );
				if(ret != TdrError.ErrorType.TDR_NO_ERROR)
					return ret;
				if( 0 > indent )
					ret = astOccupyCityData[i0].visualize( ref destBuf, indent, separator );
				else
					ret = astOccupyCityData[i0].visualize( ref destBuf, indent+1, separator );
				if(ret != TdrError.ErrorType.TDR_NO_ERROR)
					return ret;
			}
			ret = TdrBufUtil.printVariable( ref destBuf, indent, separator,"[bUnoccupyCityNum]", "{0:d}",bUnoccupyCityNum);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			if(10 < bUnoccupyCityNum)
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			for(int i0_2=0; i0_2<bUnoccupyCityNum;++i0_2)
			{
				if(null == astUnoccupyCityData[i0_2])
					continue;
				ret = TdrBufUtil.printVariable( ref destBuf, indent, separator,"[astUnoccupyCityData]", i0_2, true );
				if(ret != TdrError.ErrorType.TDR_NO_ERROR)
					return ret;
				if( 0 > indent )
					ret = astUnoccupyCityData[i0_2].visualize( ref destBuf, indent, separator );
				else
					ret = astUnoccupyCityData[i0_2].visualize( ref destBuf, indent+1, separator );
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
		/// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo )
		{
				return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
